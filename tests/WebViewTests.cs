using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Result = PluginController.WebViewPlugin.Result;

// The plug-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WebViewTests : IDisposable {
    private const string Java = "[Java] com.garnorex.webView.AndroidWebView.";
    private readonly PluginController controller = new PluginController();

    public WebViewTests() {
        Screen.SetResolution(1000, 2000, false);
    }

    public void Dispose() {
        controller.SendMessage("OnDestroy");
    }

    /// <summary>
    /// Runs the action and returns the lines it wrote to standard output.
    /// </summary>
    internal static string[] OutputLines(Action action) {
        TextWriter original = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try {
            action();
        } finally {
            Console.SetOut(original);
        }
        return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    private static WebViewObject Create() {
        return WebViewObject.CreateWebViewObject("https://example.com/", Vector2.zero, new Vector2(1.0f, 1.0f));
    }

    [Fact]
    public void CreateMakesTheJavaViewWithItsRectAndLoadsTheUrl() {
        WebViewObject view = null;
        Assert.Equal(new[] {
            "[Java] new com.garnorex.webView.AndroidWebView()",
            Java + "create(PluginController)",
            Java + "loadURL(https://example.com/)",
        }, OutputLines(() => view = WebViewObject.CreateWebViewObject("https://example.com/")));
        Assert.Equal(view.ID, PluginController.WebViewPlugin.ResultInfo.id);
        Assert.Equal(Result.RESULT_TYPE.SUCCESS, PluginController.WebViewPlugin.ResultInfo.resultType);
        view.Dispose();

        string[] lines = OutputLines(() => view = WebViewObject.CreateWebViewObject("https://example.com/", new Vector2(0.5f, 0.25f), new Vector2(0.5f, 1.5f)));
        Assert.Equal(Java + "setRect(500, 500, 500, 2000)", lines[2]);
        Assert.True(view.IsShow);
        view.Dispose();
        lines = OutputLines(() => view = WebViewObject.CreateWebViewObject("https://example.com/", new Vector2(10, 20), new Vector2(300, 400), true, true));
        Assert.Equal(Java + "setRect(10, 20, 300, 400)", lines[2]);
        Assert.Equal(Java + "loadURL(https://example.com/)", lines[3]);
        Assert.Equal(view.ID, PluginController.WebViewPlugin.ResultInfo.id);
        view.Dispose();

        Assert.Empty(OutputLines(() => view = WebViewObject.CreateWebViewObject("")));
        Assert.Null(view);
        Assert.Equal(PluginController.WebViewPlugin.INVALID_ID, PluginController.WebViewPlugin.ResultInfo.id);
        Assert.Equal(Result.RESULT_TYPE.FAILURE_URL_NULL_OR_EMPTY, PluginController.WebViewPlugin.ResultInfo.resultType);
    }

    [Fact]
    public void MoveAndSizeSendThePixels() {
        WebViewObject view = Create();
        Assert.Equal(new[] {
            Java + "setRect(10, 20, 1000, 2000)",
            Java + "setRect(500, 0, 1000, 2000)",
            Java + "setRect(500, 0, 300, 400)",
            Java + "setRect(500, 0, 1000, 500)",
        }, OutputLines(() => {
            view.SetPosition(new Vector2(10.9f, 20));
            view.SetPositionRate(new Vector2(0.5f, -1));
            view.SetSize(new Vector2(300, 400));
            view.SetSizeRate(new Vector2(2, 0.25f));
        }));
        view.Dispose();
    }

    [Fact]
    public void LoadAndPost() {
        WebViewObject view = Create();
        Assert.Equal(new[] {
            Java + "loadURL(https://example.com/next)",
            Java + "loadData(<p>hi</p>, text/html, UTF-8)",
            Java + "postURL(https://example.com/next, a=1)",
            Java + "postURL(https://other.example/form, b=2)",
        }, OutputLines(() => {
            view.LoadURL("https://example.com/next");
            view.LoadData("<p>hi</p>", "text/html", "UTF-8");
            view.Post("a=1");
            view.Post("https://other.example/form", "b=2");
        }));
        Assert.Equal("https://other.example/form", view.URL);
        view.Dispose();
    }

    [Fact]
    public void ShowHideAndNavigate() {
        WebViewObject view = Create();
        Assert.Equal(new[] {
            Java + "setVisibility(False)",
            Java + "setVisibility(True)",
            Java + "goBackPage()",
            Java + "goForwardPage()",
            Java + "reloadPage()",
        }, OutputLines(() => {
            view.SetVisibility(false);
            Assert.False(view.IsShow);
            view.SetVisibility(true);
            Assert.True(view.IsShow);
            view.GoBackPage();
            view.GoForwardPage();
            view.ReloadPage();
        }));
        view.Dispose();
    }

    [Fact]
    public void SchemeHoldsForEveryViewUntilRemoved() {
        WebViewObject first = Create();
        Assert.Equal(new[] { Java + "addSchema(garnorex)" }, OutputLines(() => WebViewObject.AddSchema("garnorex")));
        WebViewObject second = null;
        Assert.Contains(Java + "addSchema(garnorex)", OutputLines(() => second = Create()));
        Assert.Equal(new[] { Java + "removeSchema(garnorex)", Java + "removeSchema(garnorex)" },
                     OutputLines(() => WebViewObject.RemoveSchema("garnorex")));
        Assert.DoesNotContain(Java + "addSchema(garnorex)", OutputLines(() => Create().Dispose()));
        first.Dispose();
        second.Dispose();
    }

    [Fact]
    public void CloseDestroysAtTheNextUpdateAndDropsLaterEvents() {
        WebViewObject view = Create();
        int id = view.ID;
        int started = 0;
        view.PageStarted = () => started++;

        Assert.Empty(OutputLines(() => view.Dispose()));
        Assert.Equal(PluginController.WebViewPlugin.INVALID_ID, view.ID);
        Assert.False(view.IsShow);
        controller.SendMessage("OnPageStarted", id.ToString());
        Assert.Equal(0, started);
        Assert.Equal(new[] { Java + "destroy()" }, OutputLines(() => controller.SendMessage("Update")));

        // 破棄したIDは次の生成で使われ、OnDestroyでも破棄される
        WebViewObject next = Create();
        Assert.Equal(id, next.ID);
        next.Dispose();
        Assert.Equal(new[] { Java + "destroy()" }, OutputLines(() => controller.SendMessage("OnDestroy")));
    }

    [Fact]
    public void PageEventsRunTheViewsHandlers() {
        string events = "";
        WebViewObject view = WebViewObject.CreateWebViewObject("https://example.com/", Vector2.zero, new Vector2(1.0f, 1.0f),
                                                               () => events += "started,", () => events += "finished,",
                                                               () => events += "error,", (url) => events += "override " + url);
        string id = view.ID.ToString();
        controller.SendMessage("OnPageStarted", id);
        controller.SendMessage("OnPageFinished", id);
        controller.SendMessage("OnReceivedError", id);
        controller.SendMessage("OnShouldOverrideUrlLoading", "{" + id + "}https://example.com/link");
        controller.SendMessage("OnPageStarted", "unknown");
        Assert.Equal("started,finished,error,override https://example.com/link", events);
        view.Dispose();
    }

    private class RecordingBehaviour : WebViewBehaviour {
        public int finished;

        protected override void OnPageFinished() {
            finished++;
        }
    }

    [Fact]
    public void BehaviourCreatesTheViewFromItsInspectorFields() {
        RecordingBehaviour rate = new RecordingBehaviour();
        JsonUtility.FromJsonOverwrite("{\"url\":\"https://example.com/\",\"isOpenStart\":true,\"position\":{\"x\":0.5,\"y\":0},\"size\":{\"x\":0.5,\"y\":0.5}}", rate);
        Assert.Equal(new[] { Java + "setRect(500, 0, 500, 1000)", Java + "loadURL(https://example.com/)" },
                     OutputLines(() => rate.SendMessage("Awake")).Skip(2));
        Assert.Equal(new[] { Java + "setRect(500, 0, 1000, 500)", Java + "setRect(0, 1000, 1000, 500)" }, OutputLines(() => {
            rate.Size = new Vector2(1.0f, 0.25f);
            rate.Position = new Vector2(0.0f, 0.5f);
        }));

        RecordingBehaviour absolute = new RecordingBehaviour();
        JsonUtility.FromJsonOverwrite("{\"url\":\"https://example.com/\",\"isOpenStart\":true,\"isSizeAbsolute\":true,\"isPositionAbsolute\":true,\"size\":{\"x\":300,\"y\":400}}", absolute);
        Assert.Equal(Java + "setRect(0, 0, 300, 400)", OutputLines(() => absolute.SendMessage("Awake"))[2]);
        Assert.Equal(new[] { Java + "setRect(0, 0, 200, 100)", Java + "setRect(5, 6, 200, 100)" }, OutputLines(() => {
            absolute.Size = new Vector2(200, 100);
            absolute.Position = new Vector2(5, 6);
        }));

        // 生成前に設定した値はCreateWebViewで使われる
        RecordingBehaviour later = new RecordingBehaviour();
        JsonUtility.FromJsonOverwrite("{\"url\":\"https://example.com/\"}", later);
        later.Size = new Vector2(0.5f, 0.5f);
        later.Position = new Vector2(0.5f, 0.0f);
        Assert.Equal(Java + "setRect(500, 0, 500, 1000)", OutputLines(() => Assert.True(later.CreateWebView()))[2]);
        later.SendMessage("OnDestroy");

        controller.SendMessage("OnPageFinished", rate.WebViewObj.ID.ToString());
        Assert.Equal(1, rate.finished);

        rate.SendMessage("OnDestroy");
        absolute.SendMessage("OnDestroy");
        Assert.Equal(new[] { Java + "destroy()", Java + "destroy()", Java + "destroy()" }, OutputLines(() => controller.SendMessage("Update")));
    }
}
