/*
 * Wraps one native webview id and forwards each call to PluginController.WebViewPlugin under that
 * id. The CreateWebViewObject factories turn position and size into a pixel Rect, ask
 * WebViewPlugin.Create for a registered object, and on success call SetUp to store that rect and
 * the page callbacks. Position and size setters store their half and then resend the whole rect
 * through SetRect. Page events reach the virtual On* methods after WebViewPlugin finds this object
 * by id, and they invoke the stored actions. Dispose and the finalizer go through Close, which
 * queues the native destroy and resets ID to INVALID_ID, so a repeat call skips the destroy.
 */
using System;
using UnityEngine;

/// <summary>
/// WebView提供クラス
/// </summary>
public class WebViewObject : IDisposable {
    #region プロパティ

    /// <summary> webviewアドレス </summary>
    private string url;

    /// <summary>
    /// webviewアドレス取得/設定処理
    /// </summary>
    public string URL {
        get {
            // Holds the last address given to LoadURL or to the two-argument Post, not one read
            // back from the native view.
            return url;
        }
        set {
            // LoadURL stores the value before WebViewPlugin.LoadURL drops null or empty strings,
            // so an empty value still replaces URL although no load is sent.
            LoadURL(value);
        }
    }

    /// <summary> 座標 </summary>
    private Vector2 position = Vector2.zero;

    /// <summary>
    /// 座標取得/設定
    /// </summary>
    public Vector2 Position {
        get
        {
            // Always in pixels: SetPositionRate converts shares to pixels before storing.
            return position;
        }

        set
        {
            // Treats the value as absolute pixels; a 0..1 screen share must go through
            // SetPositionRate.
            SetPosition(value);
        }
    }

    /// <summary> サイズ </summary>
    private Vector2 size = new Vector2(1.0f, 1.0f);

    /// <summary>
    /// サイズ取得/設定
    /// </summary>
    public Vector2 Size {
        get
        {
            return size;
        }

        set
        {
            // Absolute pixels, as with Position; SetSizeRate takes a 0..1 share instead.
            SetSize(value);
        }
    }

    /// <summary>webviewID</summary>
    private int id = PluginController.WebViewPlugin.INVALID_ID;

    /// <summary>
    /// webviewID
    /// </summary>
    public int ID {
        get
        {
            // Becomes INVALID_ID after Close, and forwarded calls still pass it on.
            return id;
        }

        private set
        {
            id = value;
        }
    }

    /// <summary>表示フラグ</summary>
    private bool isShow;

    /// <summary>
    /// 表示/非表示判定
    /// </summary>
    public bool IsShow {
        get
        {
            // Records only the last value this object set (SetUp, SetVisibility, Close), not a
            // state read from the native view.
            return isShow;
        }

        private set
        {
            isShow = value;
        }
    }

    /// <summary>ページ開始時</summary>
    public Action PageStarted { get; set; }
    /// <summary>ページ終了時</summary>
    public Action PageFinished { get; set; }
    /// <summary>ページエラー時</summary>
    public Action ReceivedError { get; set; }
    /// <summary>ページ遷移時</summary>
    public Action<string> ShouldOverrideUrlLoading { get; set; }

    #endregion // プロパティ

    #region メンバ関数

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="id">webviewID</param>
    /// <param name="url">生成時url</param>
    public WebViewObject(int id, string url) {
        // Called by WebViewPlugin.Create with the id it registered; position and size keep their
        // field defaults until SetUp runs.
        this.id = id;
        this.url = url;

        // 通知先未設定時のダミーアクション
        PageStarted = () =>
        {
        };
        // No-op defaults let the On* methods invoke the actions without a null check when no
        // callback is supplied.
        PageFinished = () =>
        {
        };
        ReceivedError = () =>
        {
        };
        ShouldOverrideUrlLoading = (msg) =>
        {
        };
    }

    /// <summary>
    /// WebViewオブジェクト生成処理
    /// </summary>
    /// <param name="url">生成時url</param>
    /// <returns>総オブジェクト</returns>
    public static WebViewObject CreateWebViewObject(string url) {
        // No rect is sent and SetUp is not called, so Position stays zero, Size stays 1 by 1 and
        // IsShow stays false. On failure this returns null and WebViewPlugin.ResultInfo holds the
        // reason.
        WebViewObject obj = PluginController.WebViewPlugin.Create(url);
        return obj;
    }

    /// <summary>
    /// WebView生成処理
    /// </summary>
    /// <param name="url">生成時URL</param>
    /// <param name="position">表示座標 x,y</param>
    /// <param name="size">ビュー横幅, 高さ</param>
    /// <param name="isPositionAbsolute">表示座標制御,true=絶対値指定/false=画面全体の割合で指定/デフォルトfalse</param>
    /// <returns></returns>
    public static WebViewObject CreateWebViewObject(string url, Vector2 position, Vector2 size, bool isPositionAbsolute = false, bool isSizeAbsolute = false) {
        // 座標とサイズを計算
        Rect rect = CalculatRect(position, size, isPositionAbsolute, isSizeAbsolute);

        // WebViewObjectを生成
        WebViewObject obj = PluginController.WebViewPlugin.Create(url, rect);

        // 生成されていた場合
        if (obj != null) {
            // アクション通知先は未設定のため、ダミーアクションを設定
            // 通知設定がない場合は、onPageStartedをはじめとするoverrideメソッドは通信されてこないので、初回は何も設定して置かないとエラーになる。
            obj.SetUp(rect, () =>
            {
            }, () =>
            {
            }, () =>
            {
            }, (msg) =>
            {
            });

        }

        // webviewObjectを返却
        return obj;
    }

    /// <summary>
    /// WebView生成処理
    /// </summary>
    /// <param name="url">生成時URL</param>
    /// <param name="position">表示座標 x,y</param>
    /// <param name="size">ビュー横幅, 高さ</param>
    /// <param name="pageStarted">ページ読込開始時</param>
    /// <param name="pageFinished">ページ読込終了時</param>
    /// <param name="receivedError">ページ読込エラー時</param>
    /// <param name="shouldOverrideUrlLoading">ページ遷移時</param>
    /// <param name="isPositionAbsolute">表示座標制御,true=絶対値指定/false=画面全体の割合で指定/デフォルトfalse</param>
    /// <returns></returns>
    public static WebViewObject CreateWebViewObject(string url, Vector2 position, Vector2 size,
                                                    Action pageStarted, Action pageFinished,
                                                    Action receivedError, Action<string> shouldOverrideUrlLoading,
                                                    bool isPositionAbsolute = false, bool isSizeAbsolute = false) {
        // 座標とサイズを計算
        Rect rect = CalculatRect(position, size, isPositionAbsolute, isSizeAbsolute);

        // WebViewObjectを生成
        WebViewObject obj = PluginController.WebViewPlugin.Create(url, rect);

        // 生成されていた場合
        if (obj != null) {
            // SetUp replaces the no-op defaults with these actions as given, so they must be
            // non-null: the On* methods invoke them without checking.
            obj.SetUp(rect, pageStarted, pageFinished, receivedError, shouldOverrideUrlLoading);
        }
        
        // webviewObjectを返却
        return obj;
    }

    /// <summary>
    /// デストラクタ
    /// </summary>
    ~WebViewObject() {
        // Dispose does not suppress finalization, so this also runs after an explicit Dispose;
        // Close then finds INVALID_ID and skips the destroy.
        Dispose();
    }

    #region サイズ座標変更

    /// <summary>
    /// 座標変更(Absolute=値で直接設定）
    /// </summary>
    /// <param name="position">座標</param>
    public void SetPosition(Vector2 position) {
        this.position = position;
        // The whole rect is resent with the stored size; the int casts truncate, so 10.7 becomes
        // 10.
        PluginController.WebViewPlugin.SetRect(ID, (int)this.position.x, (int)this.position.y, (int)size.x, (int)size.y);
    }

    /// <summary>
    /// 座標変更(スクリーンに対しての割合で直接設定)
    /// </summary>
    /// <param name="positionRate"></param>
    public void SetPositionRate(Vector2 positionRate) {
        // 割合はmax1,min0
        positionRate.x = Mathf.Clamp(positionRate.x, 0.0f, 1.0f);
        // Shares are clamped, so 1.5 becomes 1.0 and -0.2 becomes 0.0, keeping the origin on
        // screen.
        positionRate.y = Mathf.Clamp(positionRate.y, 0.0f, 1.0f);

        // Converted to pixels before storing: on a 1080-wide screen a share of 0.5 stores x = 540.
        this.position.x = Screen.width * positionRate.x;
        this.position.y = Screen.height * positionRate.y;
        // Size is left as stored; only the position half of the rect changes.
        PluginController.WebViewPlugin.SetRect(ID, (int)position.x, (int)position.y, (int)size.x, (int)size.y);
    }

    /// <summary>
    /// サイズ変更(Absolute=値で直接設定)
    /// </summary>
    /// <param name="size">サイズ</param>
    public void SetSize(Vector2 size) {
        this.size = size;
        // Position is resent unchanged, so the view keeps its origin while resizing.
        PluginController.WebViewPlugin.SetRect(ID, (int)position.x, (int)position.y, (int)this.size.x, (int)this.size.y);
    }

    /// <summary>
    /// サイズ変更(スクリーンに対しての割合で直接設定)
    /// </summary>
    /// <param name="sizeRate">サイズ割合</param>
    public void SetSizeRate(Vector2 sizeRate) {
        sizeRate.x = Mathf.Clamp(sizeRate.x, 0.0f, 1.0f);
        sizeRate.y = Mathf.Clamp(sizeRate.y, 0.0f, 1.0f);
        // For example, a share of (1, 0.25) on a 1080 by 1920 screen stores a size of 1080 by 480.
        this.size.x = Screen.width * sizeRate.x;
        this.size.y = Screen.height * sizeRate.y;

        PluginController.WebViewPlugin.SetRect(ID, (int)position.x, (int)position.y, (int)size.x, (int)size.y);
    }

    #endregion // サイズ座標変更

    /// <summary>
    /// サイズ座標計算
    /// </summary>
    private static Rect CalculatRect(Vector2 position, Vector2 size, bool isPositionAbsolute, bool isSizeAbsolute) {
        // Absolute values pass through without clamping, so they may place the view partly off
        // screen.
        float x = position.x;
        float y = position.y;
        // 座標がスクリーンに対する割合での指定なら
        if (isPositionAbsolute == false) {
            // 割合はmax1,min0
            x = Mathf.Clamp(x, 0.0f, 1.0f);
            y = Mathf.Clamp(y, 0.0f, 1.0f);

            // 実サイズを計算
            x = Screen.width * x;
            // For example, (0.5, 0.1) on a 1080 by 1920 screen gives x = 540 and y = 192.
            y = Screen.height * y;
        }

        float w = size.x;
        float h = size.y;
        // サイズがスクリーンに対する割合での指定なら
        if (isSizeAbsolute == false) {
            // Each flag is checked on its own, so an absolute position can be mixed with a
            // share-based size.
            w = Mathf.Clamp(w, 0.0f, 1.0f);
            h = Mathf.Clamp(h, 0.0f, 1.0f);

            // 実サイズを計算
            w = Screen.width * w;
            h = Screen.height * h;
        }
        // The Rect keeps float values; they are truncated to int only when WebViewPlugin sends
        // them on.
        Rect rect = new Rect(x, y, w, h);

        // そのままの座標で表示(表示される画面解像度は画面解像度によって座標が変わる)
        return rect;
    }

    /// <summary>
    /// webviewアドレス読込処理
    /// </summary>
    /// <param name="url">読込アドレス</param>
    public void LoadURL(string url) {
        // The field is set before the call, so a later Post(postData) targets this address.
        this.url = url;
        PluginController.WebViewPlugin.LoadURL(this.ID, this.url);
    }

    /// <summary>
    /// webviewデータ読込処理
    /// </summary>
    /// <param name="data">取込html</param>
    /// <param name="mime">mimeタイプ</param>
    /// <param name="encording">エンコード</param>
    public void LoadData(string data, string mime, string encording) {
        // Data is not cached and URL is left unchanged, so Post afterwards still targets the last
        // URL.
        PluginController.WebViewPlugin.LoadData(this.ID, data, mime, encording);
    }

    /// <summary>
    /// webview POST処理
    /// </summary>
    /// <param name="postData">POSTデータ</param>
    public void Post(string postData) {
        // Posts to the current URL; the string is UTF-8 encoded further down on Android.
        PluginController.WebViewPlugin.PostURL(this.ID, this.URL, postData);
    }

    /// <summary>
    /// webview POST処理
    /// </summary>
    /// <param name="url">呼出先url(ドメインが別の場合)</param>
    /// <param name="postData">POSTデータ</param>
    public void Post(string url, string postData) {
        // Replaces the stored address without a separate load; later calls to Post(postData) reuse
        // it.
        this.url = url;
        PluginController.WebViewPlugin.PostURL(this.ID, this.URL, postData);
    }

    /// <summary>
    /// スキーマ追加処理
    /// </summary>
    /// <param name="schema">追加スキーマ</param>
    public static void AddSchema(string schema) {
        // Static because the schema applies to every webview: on Android it is kept in a list,
        // added to existing views and also given to views created later.
        PluginController.WebViewPlugin.AddSchema(schema);
    }

    /// <summary>
    /// スキーマ削除処理
    /// </summary>
    /// <param name="schema">削除スキーマ</param>
    public static void RemoveSchema(string schema) {
        // Removes the schema from the shared list and from every existing Android view.
        PluginController.WebViewPlugin.RemoveSchema(schema);
    }

    /// <summary>
    /// Webview表示/非表示設定
    /// </summary>
    /// <param name="visibility">表示/非表示(true=表示)</param>
    public void SetVisibility(bool visibility) {
        // isShow is updated even when ID is INVALID_ID and the native call finds no view.
        PluginController.WebViewPlugin.SetVisibility(this.ID, visibility);

        // 表示/非表示を切り替える
        this.isShow = visibility;
    }

    /// <summary>
    /// webview一つ戻ページ遷移処理
    /// </summary>
    public void GoBackPage() {
        // On Android an unknown or destroyed id finds no view, and the call does nothing.
        PluginController.WebViewPlugin.GoBackPage(this.ID);
    }

    /// <summary>
    /// webview一つ進むページ遷移処理
    /// </summary>
    public void GoForwardPage() {
        PluginController.WebViewPlugin.GoForwardPage(this.ID);
    }

    /// <summary>
    /// webviewページ再読込処理
    /// </summary>
    public void ReloadPage() {
        PluginController.WebViewPlugin.ReloadPage(this.ID);
    }

    /// <summary>
    /// IDispose実装部
    /// </summary>
    public void Dispose() {
        // Calling Dispose more than once queues only one destroy, since Close resets ID after the
        // first.
        Close();
    }

    /// <summary>
    /// 閉じる処理
    /// </summary>
    private void Close() {
        // 非表示にする
        this.isShow = false;

        // Objects already closed skip the destroy; isShow is still cleared above.
        if(ID == PluginController.WebViewPlugin.INVALID_ID) {
            return;
        }

        // 壊す
        PluginController.WebViewPlugin.Destroy(ID);
        // Reset after queuing Destroy so later calls pass INVALID_ID, which WebViewPlugin never
        // registers.
        ID = PluginController.WebViewPlugin.INVALID_ID;
    }

    #region overrideメソッド

    /// <summary>
    /// ページ読込開始
    /// </summary>
    public virtual void OnPageStarted() {
        // 設定されている情報を通知する
        PageStarted();
    }

    /// <summary>
    /// ページ読込終了
    /// </summary>
    public virtual void OnPageFinished() {
        // 設定されている情報を通知する
        PageFinished();
    }

    /// <summary>
    /// ページ読込エラー
    /// </summary>
    public virtual void OnReceivedError() {
        // 設定されている情報を通知する
        ReceivedError();
    }

    /// <summary>
    /// ページ遷移開始
    /// </summary>
    /// <param name="url">遷移先URL</param>
    public virtual void OnShouldOverrideUrlLoading(string url) {
        // 設定されている情報を通知する
        ShouldOverrideUrlLoading(url);
    }
    #endregion // overrideメソッド

    #region 初期化メンバ

    /// <summary>
    /// 値設定
    /// </summary>
    /// <param name="rect">座標(x,y,w,h)</param>
    /// <param name="pageStarted">ページ読込開始時</param>
    /// <param name="pageFinished">ページ読込終了時</param>
    /// <param name="receivedError">ページ読込エラー時</param>
    /// <param name="shouldOverrideUrlLoading">ページ遷移時</param>
    private void SetUp(Rect rect, Action pageStarted, Action pageFinished, Action receivedError, Action<string> shouldOverrideUrlLoading) {
        // 座標サイズ
        this.position = new Vector2(rect.x, rect.y);
        // The stored rect is the one computed in pixels, so Position and Size report pixels even
        // when shares were given.
        this.size = new Vector2(rect.width, rect.height);

        // 通知先設定
        this.PageStarted = pageStarted;
        this.PageFinished = pageFinished;
        this.ReceivedError = receivedError;
        // Called only after a successful Create with a rect, so IsShow starts true for those
        // factories and false for the url-only one.
        this.ShouldOverrideUrlLoading = shouldOverrideUrlLoading;
        
        // 作成者で表示非表示をいじっていないかをカウントとらないので、白紙から始まる場合は、生成されたらすぐに表示しているだろうという想定で実装
        this.isShow = true;
    }
    #endregion // 初期化メンバ

    #endregion // メンバ関数
}
