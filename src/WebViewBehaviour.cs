using UnityEngine;

/// <summary>
/// WebView提供クラス
/// </summary>
public class WebViewBehaviour : MonoBehaviour {
    #region メンバ変数

    /// <summary> url </summary>
    [SerializeField]
    private string url;
    /// <summary>
    /// url
    /// </summary>
    public string URL {
        // Reads from webViewObj, so this throws until a view exists through Awake with isOpenStart
        // or through CreateWebView.
        get
        {
            return webViewObj.URL;
        }

        private set
        {
            // The serialized field is updated as well, so a later CreateWebView uses the new
            // address.
            url = value;
            if (webViewObj != null) {
                webViewObj.URL = value;
            }
        }
    }

    /// <summary> 起動時のwebview生成フラグ </summary>
    [SerializeField]
    private bool isOpenStart;

    /// <summary> 座標/サイズ、座標/サイズrate値指定フラグ </summary>
    [SerializeField]
    private bool isSizeAbsolute;
    /// <summary> 座標/サイズ、 座標/サイズrate値指定フラグ</summary>
    [SerializeField]
    private bool isPositionAbsolute;

    /// <summary> サイズ </summary>
    [SerializeField]
    private Vector2 size = new Vector2(1.0f, 1.0f);
    /// <summary>
    /// サイズ
    /// </summary>
    public Vector2 Size {
        get
        {
            return webViewObj.Size;
        }

        set
        {
            // isSizeAbsolute decides whether value is in pixels or a 0..1 share of the screen. The
            // field keeps the raw value, which CreateWebView reads with the same flag, so before a
            // view exists only the field is set.
            if (isSizeAbsolute) {
                size = value;
                webViewObj?.SetSize(value);
            } else {
                size = value;
                webViewObj?.SetSizeRate(value);
            }
        }
    }

    /// <summary> 表示座標 </summary>
    [SerializeField]
    private Vector2 position = Vector2.zero;
    /// <summary>
    /// 表示座標
    /// </summary>
    public Vector2 Position {
        get {
            return webViewObj.Position;
        }
        set {
            // Same rule as Size: pixels when isPositionAbsolute, otherwise a 0..1 share of the
            // screen.
            if (isPositionAbsolute) {
                position = value;
                webViewObj?.SetPosition(value);
            } else {
                position = value;
                webViewObj?.SetPositionRate(value);
            }
        }
    }

    /// <summary> アプリ生成webviewオブジェクト </summary>
    private WebViewObject webViewObj;
    /// <summary>
    /// アプリ生成webviewオブジェクト
    /// </summary>
    public WebViewObject WebViewObj {
        get
        {
            return webViewObj;
        }

        private set
        {
            webViewObj = value;
        }
    }

    #endregion // メンバ変数

    #region MonoBehaviourを上書き

    /// <summary>
    /// 初期化処理
    /// </summary>
    private void Awake() {
        // 起動時生成がONの場合は、生成処理を行う
        if (isOpenStart) {
            // The view's page events are handed to the overridable On* methods below.
            webViewObj = WebViewObject.CreateWebViewObject(url, position, size, OnPageStarted, OnPageFinished, OnReceivedError, (msg) =>
            {
            }, isPositionAbsolute, isSizeAbsolute);
        }
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    private void OnDestroy() {
        // Nothing was created when isOpenStart was off and CreateWebView was never called.
        if(webViewObj == null) {
            return;
        }

        // 破棄
        webViewObj.Dispose();
    }
    

    #endregion // MonoBehaviourを上書き

    #region メンバ関数

    /// <summary>
    /// inspectorを利用して生成する場合に使用する
    /// </summary>
    /// <returns>生成に成功した場合true</returns>
    public bool CreateWebView() {
        // WebView生成
        webViewObj = WebViewObject.CreateWebViewObject(url, position, size, OnPageStarted, OnPageFinished, OnReceivedError, (msg) =>
        {
        }, isPositionAbsolute, isSizeAbsolute);
        // 生成失敗
        if (webViewObj == null) {
            // Failure details are in PluginController.WebViewPlugin.ResultInfo.
            return false;
        }

        return true;
    }


    #region プロトタイプ

    protected virtual void OnPageStarted() {
    }

    protected virtual void OnPageFinished() {
    }

    protected virtual void OnReceivedError() {
    }

    #endregion // プロトタイプ

    #endregion // メンバ関数
}
