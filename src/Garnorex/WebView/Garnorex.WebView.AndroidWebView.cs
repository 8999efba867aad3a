/*
 * Android implementation of PlatformWebView. Each call is forwarded to a native Java web view
 * object through AndroidJavaObject. The constructor builds that object and calls create with the
 * Unity game object name. Every method except Dispose uses the reference without a null check, so
 * calling any of them after Dispose throws NullReferenceException. SetVisibility also records its
 * value in Visible. AddSchema and RemoveSchema are Android-only additions that are not on the base
 * class.
 */
using UnityEngine;

namespace Garnorex.WebView
{
	public class AndroidWebView : PlatformWebView
	{
		public AndroidWebView(string objectName)
		{
			this.gameObjectName = objectName;
			this.androidWebView = new AndroidJavaObject("com.garnorex.webView.AndroidWebView");
			this.androidWebView.Call("create", this.gameObjectName);
		}

		public override void Dispose()
		{
			// The guard makes a second Dispose do nothing.
			if (this.androidWebView != null)
			{
				// The Java-side destroy runs first, because the proxy is needed to make that call
				// before it is disposed.
				this.androidWebView.Call("destroy");
				this.androidWebView.Dispose();
				this.androidWebView = null;
			}
		}

		public override void SetRect(int x, int y, int width, int height)
		{
			this.androidWebView.Call("setRect", x, y, width, height);
		}

		public override void SetVisibility(bool visibility)
		{
			// Visible is set before the Java call, so if that call throws, Visible already holds
			// the new value.
			base.Visible = visibility;
			this.androidWebView.Call("setVisibility", visibility);
		}

		public override void LoadURL(string url)
		{
			this.androidWebView.Call("loadURL", url);
		}

		public override void LoadData(string data, string mime, string encording)
		{
			this.androidWebView.Call("loadData", data, mime, encording);
		}

		public override void PostURL(string url, byte[] postData)
		{
			this.androidWebView.Call("postURL", url, postData);
		}

		public override void GoBackPage()
		{
			this.androidWebView.Call("goBackPage");
		}

		public override void GoForwardPage()
		{
			this.androidWebView.Call("goForwardPage");
		}

		public override void ReloadPage()
		{
			this.androidWebView.Call("reloadPage");
		}

		public void AddSchema(string schema)
		{
			this.androidWebView.Call("addSchema", schema);
		}

		public void RemoveSchema(string schema)
		{
			this.androidWebView.Call("removeSchema", schema);
		}

		private AndroidJavaObject androidWebView;

		private string gameObjectName = string.Empty;
	}
}
