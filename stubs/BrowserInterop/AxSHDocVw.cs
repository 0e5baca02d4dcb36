// Stand-in for the browser interop (AxSHDocVw, the Internet Explorer ActiveX control), which has no
// COM to live in here. The browser is a renderer and is not rebuilt: Navigate reads the page, keeps
// the ids of its elements and raises DocumentComplete; Document is a plain mshtml.HTMLDocument.
using System;
using System.IO;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object URL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object URL)
		{
			this.pDisp = pDisp;
			this.URL = URL;
		}
	}

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public class AxWebBrowser : Control
	{
		private mshtml.HTMLDocument document;

		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		public object Document
		{
			get { return document; }
		}

		public string LocationURL
		{
			get { return document == null ? null : document.url; }
		}

		public void Navigate(string url)
		{
			document = new mshtml.HTMLDocument(url, File.ReadAllText(url));
			if (DocumentComplete != null)
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
		}

		/// <summary>
		/// Plays a user's click on the element with the given id (a value for a text field).
		/// </summary>
		public void ClickElement(string id, string value = null)
		{
			document.Click(id, value);
		}
	}
}
