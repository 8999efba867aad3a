// The start: plays the Unity engine's and the Android side's part for the web view plug-in, on the
// stand-ins in stubs/. The Java lines are the stand-in's; the [Event] lines are what reaches the view.
using System;
using Newtonsoft.Json;
using UnityEngine;

public static class Program {
    public static int Main(string[] args) {
        string url = args.Length > 0 ? args[0] : string.Empty;
        Screen.SetResolution(1080, 1920, true);

        // シーン読込: エンジンがコンポーネントを生成し、Inspectorの値を入れてAwakeを送る
        PluginController pluginController = new PluginController();
        ExampleWebViewBehaviour behaviour = new ExampleWebViewBehaviour();
        JsonUtility.FromJsonOverwrite(JsonConvert.SerializeObject(new {
            url,
            isOpenStart = true,
            position = new { x = 0.0f, y = 0.1f },
            size = new { x = 1.0f, y = 0.9f },
        }), behaviour);
        behaviour.SendMessage("Awake");

        if (behaviour.WebViewObj == null) {
            Console.WriteLine("WebView not created: " + PluginController.WebViewPlugin.ResultInfo.resultType);
            return 1;
        }
        string id = behaviour.WebViewObj.ID.ToString();
        behaviour.WebViewObj.ShouldOverrideUrlLoading = (link) => Console.WriteLine("[Event] ShouldOverrideUrlLoading " + link);

        // Android側からの通知
        pluginController.SendMessage("OnPageStarted", id);
        pluginController.SendMessage("OnPageFinished", id);
        pluginController.SendMessage("OnShouldOverrideUrlLoading", "{" + id + "}" + url + "#link");

        // シーン終了
        behaviour.SendMessage("OnDestroy");
        pluginController.SendMessage("Update");
        return 0;
    }
}

/// <summary>
/// ページの通知を表示するWebViewBehaviour
/// </summary>
public class ExampleWebViewBehaviour : WebViewBehaviour {
    protected override void OnPageStarted() {
        Console.WriteLine("[Event] PageStarted");
    }

    protected override void OnPageFinished() {
        Console.WriteLine("[Event] PageFinished");
    }

    protected override void OnReceivedError() {
        Console.WriteLine("[Event] ReceivedError");
    }
}
