using System;
using System.Collections.Generic;
using System.Text;
using Garnorex.WebView;
using UnityEngine;

/// <summary>
/// プラグイン管理クラス
/// </summary>
public class PluginController : MonoBehaviour {
    #region static関数

    /// <summary> アプリ情報 </summary>
    private static PackageInfo _packageInfo;
    /// <summary>
    /// アプリ情報
    /// </summary>
    public static PackageInfo PackageInfo {
        // Created on first read and kept for the life of the process, so every caller shares one
        // instance.
        get {
            if (_packageInfo == null) {
                _packageInfo = new PackageInfo();
            }

            return _packageInfo;
        }
    }

    /// <summary> 認証情報 </summary>
    private static AuthInfo _authInfo;
    /// <summary>
    /// 認証情報
    /// </summary>
    public static AuthInfo AuthInfo {
        // Lazily created in the same way as PackageInfo, so this getter never returns null.
        get {
            if (_authInfo == null) {
                _authInfo = new AuthInfo();
            }

            return _authInfo;
        }
    }

    #endregion // static関数

    #region MonoBehaviourを上書き

    /// <summary>
    /// 更新処理
    /// </summary>
    private void Update() {
        WebViewPlugin.Update();
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    private void OnDestroy() {
        WebViewPlugin.OnDestroy();
    }

    #endregion // MonoBehaviourを上書き

    #region ネイティブからの通知

    /// <summary>
    /// ページ読込開始
    /// </summary>
    /// <param name="message">webviewID</param>
    private void OnPageStarted(string message) {
        WebViewPlugin.OnPageStarted(message);
    }

    /// <summary>
    /// ページ読込終了
    /// </summary>
    /// <param name="message">webviewID</param>
    private void OnPageFinished(string message) {
        WebViewPlugin.OnPageFinished(message);
    }

    /// <summary>
    /// ページ読込エラー
    /// </summary>
    /// <param name="message">webviewID</param>
    private void OnReceivedError(string message) {
        WebViewPlugin.OnReceivedError(message);
    }

    /// <summary>
    /// ページ遷移可否
    /// </summary>
    /// <param name="message">webviewID+ページ遷移先URL</param>
    private void OnShouldOverrideUrlLoading(string message) {
        WebViewPlugin.OnShouldOverrideUrlLoading(message);
    }

    #endregion // ネイティブからの通知

    /// <summary>
    /// ネイティブプラグイン(WebView)呼び出しクラス
    /// </summary>
    public class WebViewPlugin {
        #region const値

        /// <summary> 無効値 </summary>
        public const int INVALID_ID = -1;

        #endregion // const値

        #region メンバ変数

        /// <summary> メッセージ通知アクション </summary>
        private static Action<string> messageReceiver = (message) =>
        {
        };
        /// <summary> WebView管理用 </summary>
        private static Dictionary<int, WebViewObject> webViewObjList = new Dictionary<int, WebViewObject>();
        /// <summary> Action管理 </summary>
        private static Queue<Action> actionQueue = new Queue<Action>();
#if UNITY_ANDROID
        /// <summary> Android WebView管理用 </summary>
        private static Dictionary<int, AndroidWebView> androidWebViewList = new Dictionary<int, AndroidWebView>();
        /// <summary> 追加スキーマ(生成するwebviewにも設定する) </summary>
        private static List<string> schemaList = new List<string>();
#endif

        #endregion // メンバ変数

        #region プロパティ

        /// <summary> 実行結果情報 </summary>
        private static Result _resultInfo;
        /// <summary>
        /// 実行結果情報
        /// </summary>
        public static Result ResultInfo {
            // Never null: before any Create call it holds a Result with INVALID_ID and NONE.
            get {
                if (_resultInfo == null) {
                    _resultInfo = new Result();
                }

                return _resultInfo;
            }

            private set {
                _resultInfo = value;
            }
        }

        #endregion // プロパティ

        #region static関数

        /// <summary>
        /// 更新処理
        /// </summary>
        public static void Update() {
            // 残りのアクションを実行
            while (actionQueue.Count != 0) {
                // キューの先頭に処理の内容が入っている
                Action action = actionQueue.Dequeue();
                // 処理の実行
                action();
            }
        }

        /// <summary>
        /// インスタンス破棄時処理
        /// </summary>
        public static void OnDestroy() {
            // 残りのアクションを実行
            while (actionQueue.Count != 0) {
                // キューの先頭に処理の内容が入っている
                Action action = actionQueue.Dequeue();
                // 処理の実行
                action();
            }
        }

        /// <summary>
        /// webview生成
        /// </summary>
        /// <param name="url">作成時URL</param>
        /// <returns>webviewオブジェクト</returns>
        public static WebViewObject Create(string url) {
            // Assigned by _Create through out, so it always holds a value when building the result
            // below.
            int id;
            WebViewObject webViewObj = null;

            // バリデート
            if (string.IsNullOrEmpty(url)) {
                // Rejected before the native call; ResultInfo is overwritten, so callers must read
                // it right after Create.
                ResultInfo = new Result(INVALID_ID, Result.RESULT_TYPE.FAILURE_URL_NULL_OR_EMPTY);
                return null;
            }

            // webview作成
            Result.RESULT_TYPE result = _Create(out id, url);
            // Only a SUCCESS with a real id is registered. Any other outcome returns null, but
            // ResultInfo still records the id and result type.
            if (result == Result.RESULT_TYPE.SUCCESS) {
                if (id != INVALID_ID) {
                    // リストに格納
                    webViewObj = new WebViewObject(id, url);
                    // Indexer assignment replaces any earlier object under the same id rather than
                    // throwing on a duplicate.
                    webViewObjList[id] = webViewObj;
                }
            }

            // Overwritten on every call, so it reflects only the most recent Create.
            ResultInfo = new Result(id, result);

            return webViewObj;
        }

        /// <summary>
        /// webview生成
        /// </summary>
        /// <param name="url">作成時URL</param>
        /// <param name="rect">webviewサイズ、座標(実ピクセルサイズ)</param>
        /// <returns>webviewオブジェクト</returns>
        public static WebViewObject Create(string url, Rect rect) {
            int id;
            WebViewObject webViewObj = null;

            // バリデート
            if (string.IsNullOrEmpty(url)) {
                // Same validation as the url-only overload; the rect is not checked.
                ResultInfo = new Result(INVALID_ID, Result.RESULT_TYPE.FAILURE_URL_NULL_OR_EMPTY);
                return null;
            }

            // webview作成
            Result.RESULT_TYPE result = _Create(out id, url, rect);
            if (result == Result.RESULT_TYPE.SUCCESS) {
                if (id != INVALID_ID) {
                    // リストに格納
                    webViewObj = new WebViewObject(id, url);
                    // Registering the object is what lets the native page events below find it by
                    // id.
                    webViewObjList[id] = webViewObj;
                }
            }

            ResultInfo = new Result(id, result);

            return webViewObj;
        }

        /// <summary>
        /// webview破棄(削除)
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void Destroy(int id) {
            // Removed at once so page events arriving for this id are ignored from now on, even
            // though the native view lives until the queue is drained.
            if (webViewObjList.ContainsKey(id)) {
                webViewObjList.Remove(id);
            }

            // Native destroy is deferred to the next Update or OnDestroy instead of running here.
            actionQueue.Enqueue(() =>
            {
                _Destroy(id);
            });
        }

        /// <summary>
        /// webviewURL読込
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="url">読込先URL</param>
        public static void LoadURL(int id, string url) {
            // Null or empty URLs are ignored silently; ResultInfo is not touched.
            if (string.IsNullOrEmpty(url)) {
                return;
            }

            _LoadURL(id, url);
        }

        /// <summary>
        /// webviewデータ(html)読込
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="data">読込html</param>
        /// <param name="mime">mime指定</param>
        /// <param name="encording">エンコード指定</param>
        public static void LoadData(int id, string data, string mime, string encording) {
            // Empty data is ignored silently; mime and encoding are passed through without checks.
            if (string.IsNullOrEmpty(data)) {
                return;
            }

            _LoadData(id, data, mime, encording);
        }

        /// <summary>
        /// webviewサイズ変更
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="left">x座標</param>
        /// <param name="top">y座標</param>
        /// <param name="width">横幅</param>
        /// <param name="height">高さ</param>
        public static void SetRect(int id, int left, int top, int width, int height) {
            _SetRect(id, left, top, width, height);
        }

        /// <summary>
        /// webview表示/非表示設定
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="visibility">表示/非表示(true=表示)</param>
        public static void SetVisibility(int id, bool visibility) {
            _SetVisibility(id, visibility);
        }

        /// <summary>
        /// webview一つ戻るページ遷移
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void GoBackPage(int id) {
            _GoBackPage(id);
        }

        /// <summary>
        /// webview一つ進むページ遷移
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void GoForwardPage(int id) {
            _GoForwardPage(id);
        }

        /// <summary>
        /// webviewページ再読み込み
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void ReloadPage(int id) {
            _ReloadPage(id);
        }

        /// <summary>
        /// webviewPOST処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="url">POST対象URL</param>
        /// <param name="postData">POSTデータ</param>
        public static void PostURL(int id, string url, string postData) {
            _PostURL(id, url, postData);
        }

        /// <summary>
        /// スキーマ設定
        /// </summary>
        /// <param name="schema">追加スキーマ</param>
        public static void AddSchema(string schema) {
            _AddSchema(schema);
        }

        /// <summary>
        /// スキーマ削除
        /// </summary>
        /// <param name="schema">削除スキーマ</param>
        public static void RemoveSchema(string schema) {
            _RemoveSchema(schema);
        }

        /// <summary>
        /// ページ読込開始
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void OnPageStarted(string id) {
            int _id;
            WebViewObject webViewObj;
            // Called with the id as text. Unparsable ids, ids not in the list, or ids already
            // destroyed are dropped without error.
            if (int.TryParse(id, out _id)) {
                if (webViewObjList.TryGetValue(_id, out webViewObj)) {
                    if (webViewObj != null) {
                        webViewObj.OnPageStarted();
                    }
                }
            }
        }

        /// <summary>
        /// ページ読込終了
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void OnPageFinished(string id) {
            int _id;
            WebViewObject webViewObj;
            if (int.TryParse(id, out _id)) {
                if (webViewObjList.TryGetValue(_id, out webViewObj)) {
                    if (webViewObj != null) {
                        webViewObj.OnPageFinished();
                    }
                }
            }
        }

        /// <summary>
        /// ページ読込エラー
        /// </summary>
        /// <param name="id">webviewID</param>
        public static void OnReceivedError(string id) {
            int _id;
            WebViewObject webViewObj;
            if (int.TryParse(id, out _id)) {
                if (webViewObjList.TryGetValue(_id, out webViewObj)) {
                    if (webViewObj != null) {
                        webViewObj.OnReceivedError();
                    }
                }
            }
        }

        /// <summary>
        /// ページ遷移可否
        /// </summary>
        /// <param name="message">webviewID+ページ遷移先URL</param>
        public static void OnShouldOverrideUrlLoading(string message) {
            // {id}url

            int index = message.IndexOf("}");
            // Expects a message of the form "{id}url" with "{" as the first character: the id
            // length is the index of "}" minus one. For "{12}page", "}" is at 3, so the id is "12"
            // and the url is "page". A message without "}" or with text before "{" does not parse
            // this way.
            string id = message.Substring(message.IndexOf("{") + 1, index-1);
            string url = message.Substring(index+1);


            int _id;
            WebViewObject webViewObj;
            if (int.TryParse(id, out _id)) {
                if (webViewObjList.TryGetValue(_id, out webViewObj)) {
                    if (webViewObj != null) {
                        webViewObj.OnShouldOverrideUrlLoading(url);
                    }
                }
            }
        }



        #endregion // static関数

        #region プラットフォーム別処理

        /// <summary>
        /// webview生成処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="url">作成時URL</param>
        /// <returns>実行結果</returns>
        private static Result.RESULT_TYPE _Create(out int id, string url) {
#if UNITY_ANDROID
            CreateAndroidWebView(out id).LoadURL(url);
            return Result.RESULT_TYPE.SUCCESS;
#else
            // ※使用時は上書きする
            messageReceiver("_Create : Platform is unknown");
            // With no platform handling the id stays INVALID_ID and the result is NONE, so Create
            // returns null and registers nothing.
            id = INVALID_ID;
            return Result.RESULT_TYPE.NONE;
#endif
        }

        /// <summary>
        /// webview生成処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="url">作成時URL</param>
        /// <param name="rect">webviewサイズ、座標(実ピクセルサイズ)</param>
        /// <returns>実行結果</returns>
        private static Result.RESULT_TYPE _Create(out int id, string url, Rect rect) {
#if UNITY_ANDROID
            AndroidWebView webView = CreateAndroidWebView(out id);
            webView.SetRect((int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
            webView.LoadURL(url);
            return Result.RESULT_TYPE.SUCCESS;
#else
            // ※使用時は上書きする
            messageReceiver("Create : Platform is unknown");
            id = INVALID_ID;
            return Result.RESULT_TYPE.NONE;
#endif
        }

        /// <summary>
        /// webview破棄(削除)処理
        /// </summary>
        /// <param name="id">webviewID</param>
        private static void _Destroy(int id) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.Dispose();
            androidWebViewList.Remove(id);
#else
            // ※使用時は上書きする
            messageReceiver("_Destroy : Platform is unknown");
#endif
        }

        /// <summary>
        /// webviewURL読込処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="url">読込先URL</param>
        private static void _LoadURL(int id, string url) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.LoadURL(url);
#else
            // ※使用時は上書きする
            messageReceiver("_LoadURL : Platform is unknown");
#endif
        }

        /// <summary>
        /// webviewデータ(html)読込処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="data">読込html</param>
        /// <param name="mime">mime指定</param>
        /// <param name="encording">エンコード指定</param>
        private static void _LoadData(int id, string data, string mime, string encording) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.LoadData(data, mime, encording);
#else
            // ※使用時は上書きする
            messageReceiver("_LoadData : Platform is unknown");
#endif
        }

        /// <summary>
        /// webviewサイズ変更処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="left">x座標</param>
        /// <param name="top">y座標</param>
        /// <param name="width">横幅</param>
        /// <param name="height">高さ</param>
        private static void _SetRect(int id, int left, int top, int width, int height) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.SetRect(left, top, width, height);
#else
            // ※使用時は上書きする
            messageReceiver("_SetRect : Platform is unknown");
#endif
        }

        /// <summary>
        /// webview表示/非表示設定処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="visibility">表示/非表示(true=表示)</param>
        private static void _SetVisibility(int id, bool visibility) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.SetVisibility(visibility);
#else
            // ※使用時は上書きする
            messageReceiver("_SetVisibility : Platform is unknown");
#endif
        }

        /// <summary>
        /// webview一つ戻るページ遷移処理
        /// </summary>
        /// <param name="id">webviewID</param>
        private static void _GoBackPage(int id) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.GoBackPage();
#else
            // ※使用時は上書きする
            messageReceiver("_GoBackPage : Platform is unknown");
#endif
        }

        /// <summary>
        /// webview一つ進むページ遷移処理
        /// </summary>
        /// <param name="id">webviewID</param>
        private static void _GoForwardPage(int id) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.GoForwardPage();
#else
            // ※使用時は上書きする
            messageReceiver("_GoForwardPage : Platform is unknown");
#endif
        }

        /// <summary>
        /// webviewページ再読込処理
        /// </summary>
        /// <param name="id">webviewID</param>
        private static void _ReloadPage(int id) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.ReloadPage();
#else
            // ※使用時は上書きする
            messageReceiver("_ReloadPage : Platform is unknown");
#endif
        }

        /// <summary>
        /// webviewPOST処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <param name="url">POST対象URL</param>
        /// <param name="postData">POSTデータ</param>
        private static void _PostURL(int id, string url, string postData) {
#if UNITY_ANDROID
            GetAndroidWebView(id)?.PostURL(url, Encoding.UTF8.GetBytes(postData));
#else
            // ※使用時は上書きする
            messageReceiver("_PostURL : Platform is unknown");
#endif
        }

        /// <summary>
        /// スキーマ追加処理
        /// </summary>
        /// <param name="schema">追加スキーマ</param>
        private static void _AddSchema(string schema) {
#if UNITY_ANDROID
            schemaList.Add(schema);
            foreach (AndroidWebView webView in androidWebViewList.Values) {
                webView.AddSchema(schema);
            }
#else
            // ※使用時は上書きする
            messageReceiver("_AddSchema : Platform is unknown");
#endif
        }

        /// <summary>
        /// スキーマ削除処理
        /// </summary>
        /// <param name="schema">削除スキーマ</param>
        private static void _RemoveSchema(string schema) {
#if UNITY_ANDROID
            schemaList.Remove(schema);
            foreach (AndroidWebView webView in androidWebViewList.Values) {
                webView.RemoveSchema(schema);
            }
#else
            // ※使用時は上書きする
            messageReceiver("_RemoveSchema : Platform is unknown");
#endif
        }

#if UNITY_ANDROID
        /// <summary>
        /// Android webview生成処理(空いているIDで生成し、追加済みスキーマを設定する)
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <returns>Android webview</returns>
        private static AndroidWebView CreateAndroidWebView(out int id) {
            id = 0;
            while (androidWebViewList.ContainsKey(id)) {
                id++;
            }

            // ネイティブからの通知はPluginControllerが受け取る
            AndroidWebView webView = new AndroidWebView(nameof(PluginController));
            foreach (string schema in schemaList) {
                webView.AddSchema(schema);
            }
            androidWebViewList[id] = webView;
            return webView;
        }

        /// <summary>
        /// Android webview取得処理
        /// </summary>
        /// <param name="id">webviewID</param>
        /// <returns>Android webview(破棄済みの場合null)</returns>
        private static AndroidWebView GetAndroidWebView(int id) {
            AndroidWebView webView;
            androidWebViewList.TryGetValue(id, out webView);
            return webView;
        }
#endif

        #endregion // プラットフォーム別処理

        /// <summary>
        /// 実行結果
        /// </summary>
        public class Result {
            /// <summary> webviewID </summary>
            public readonly int id;
            /// <summary>
            /// 実行結果 
            /// NONE=初期値 SUCCESS=成功 FAILURE_CREATE_PC=PCでの実行 FAILURE_COUNT_MAX=同時生成数上限 FAILURE_URL_NULL_OR_EMPTY=URL未設定 FAILURE_UNKNOWN=想定外の失敗
            /// </summary>
            public readonly RESULT_TYPE resultType;

            /// <summary>
            /// コンストラクタ
            /// 前提として初期化前に返却される
            /// </summary>
            public Result() {
                // 初期化前に返却される
                this.id = INVALID_ID;
                // NONE with INVALID_ID marks a result read before any Create ran.
                this.resultType = RESULT_TYPE.NONE;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Result(int id, RESULT_TYPE resultType) {
                this.id = id;
                this.resultType = resultType;
            }

            

            /// <summary> 実行結果 </summary>
            public enum RESULT_TYPE {
                /// <summary>初期値</summary>
                NONE = 0,
                ///<summary>成功</summary>
                SUCCESS = 1,
                /// <summary>PCでの実行</summary>
                FAILURE_CREATE_PC = -1,
                /// <summary>同時生成数上限</summary>
                FAILURE_COUNT_MAX = -2,
                /// <summary>URL未設定</summary>
                FAILURE_URL_NULL_OR_EMPTY = -3,
                /// <summary>想定外の失敗</summary>
                FAILURE_UNKNOWN = -4,
            }
        }
    }
}

/// <summary>
/// アプリ情報のクラス。
/// </summary>
public class PackageInfo {

    /// <summary>
    //パッケージ名
    /// </summary>
    public string packageName;

    /// <summary>
    //バージョン情報バージョンコード
    /// </summary>
    public int versionCode;

	/// <summary>
	//バージョン情報バージョンネーム
	/// </summary>
	public string versionName = "1.0.4";

    //----------- Constructor & Destructor.

    /// <summary>
    /// Constructor.
    /// </summary>
    internal PackageInfo() { }
}
