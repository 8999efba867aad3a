/*
 * Abstract web view that platform classes implement: placement, visibility, loading by URL, data
 * or POST, and back, forward and reload navigation. Dispose does nothing here and is meant to be
 * overridden.
 */
using System;

namespace Garnorex.WebView
{
	public abstract class PlatformWebView : IDisposable
	{
		public virtual void Dispose()
		{
		}

		protected PlatformWebView()
		{
		}

		/// <summary>
		/// The protected setter lets only subclasses change it, as AndroidWebView.SetVisibility
		/// does.
		/// </summary>
		public bool Visible { get; protected set; }

		public abstract void SetRect(int x, int y, int width, int height);

		public abstract void SetVisibility(bool visibility);

		public abstract void LoadURL(string url);

		public abstract void LoadData(string data, string mime, string encording);

		public abstract void PostURL(string url, byte[] postData);

		public abstract void GoBackPage();

		public abstract void GoForwardPage();

		public abstract void ReloadPage();
	}
}
