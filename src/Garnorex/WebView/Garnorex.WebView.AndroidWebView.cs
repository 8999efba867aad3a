using UnityEngine;

namespace Garnorex.WebView
{
	public class AndroidWebView : PlatformWebView
	{
		/// <summary>
		/// Builds the Java view and passes objectName to its create method. Every other method
		/// needs that Java object.
		/// </summary>
		public AndroidWebView(string objectName)
		{
			this.gameObjectName = objectName;
			// Java method names are strings matched at run time, so a misspelt name compiles but
			// fails when called.
			this.androidWebView = new AndroidJavaObject("com.garnorex.webView.AndroidWebView", new object[0]);
			this.androidWebView.Call("create", new object[]
			{
				this.gameObjectName
			});
		}

		/// <summary>
		/// Destroys the Java view before releasing the JNI reference. Nulling it makes a second
		/// Dispose do nothing, but other methods called afterwards hit a null reference.
		/// </summary>
		public override void Dispose()
		{
			if (this.androidWebView != null)
			{
				this.androidWebView.Call("destroy", new object[0]);
				this.androidWebView.Dispose();
				this.androidWebView = null;
			}
		}

		public override void SetRect(int x, int y, int width, int height)
		{
			this.androidWebView.Call("setRect", new object[]
			{
				x,
				y,
				width,
				height
			});
		}

		public override void SetVisibility(bool visibility)
		{
			// Set before the Java call, so Visible holds the requested state even if the call
			// throws.
			base.Visible = visibility;
			this.androidWebView.Call("setVisibility", new object[]
			{
				visibility
			});
		}

		public override void LoadURL(string url)
		{
			this.androidWebView.Call("loadURL", new object[]
			{
				url
			});
		}

		public override void LoadData(string data, string mime, string encording)
		{
			this.androidWebView.Call("loadData", new object[]
			{
				data,
				mime,
				encording
			});
		}

		public override void PostURL(string url, byte[] postData)
		{
			this.androidWebView.Call("postURL", new object[]
			{
				url,
				postData
			});
		}

		public override void GoBackPage()
		{
			this.androidWebView.Call("goBackPage", new object[0]);
		}

		public override void GoForwardPage()
		{
			this.androidWebView.Call("goForwardPage", new object[0]);
		}

		public override void ReloadPage()
		{
			this.androidWebView.Call("reloadPage", new object[0]);
		}

		public void AddSchema(string schema)
		{
			this.androidWebView.Call("addSchema", new object[]
			{
				schema
			});
		}

		public void RemoveSchema(string schema)
		{
			this.androidWebView.Call("removeSchema", new object[]
			{
				schema
			});
		}

		private AndroidJavaObject androidWebView;

		private string gameObjectName = string.Empty;
	}
}
