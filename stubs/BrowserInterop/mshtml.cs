// Stand-in for mshtml, the browser's document object model: a plain document that knows the ids
// of its page's elements, the element last clicked, the click handler of the page and the UI
// handler its host gives it (kept, never called: this browser takes no keys).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace mshtml
{
	public interface IHTMLElement
	{
		string id { get; }
		string tagName { get; }
		object getAttribute(string strAttributeName, int lFlags);
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
		bool removeAttribute(string strAttributeName, int lFlags);
	}

	public interface IHTMLDocument3
	{
		IHTMLElement getElementById(string v);
	}

	public interface IHTMLDocument2
	{
		string url { get; }
		string title { get; }
		object onclick { get; set; }
		IHTMLElement activeElement { get; }
	}

	public class HTMLElement : IHTMLElement
	{
		private Dictionary<string, string> attributes;

		public HTMLElement(string tagName, Dictionary<string, string> attributes)
		{
			this.tagName = tagName;
			this.attributes = attributes;
		}

		public string id { get { return (string)getAttribute("id", 0); } }
		public string tagName { get; private set; }

		public object getAttribute(string strAttributeName, int lFlags)
		{
			string value;
			return attributes.TryGetValue(strAttributeName, out value) ? value : null;
		}

		public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
		{
			attributes[strAttributeName] = (string)AttributeValue;
		}

		public bool removeAttribute(string strAttributeName, int lFlags)
		{
			return attributes.Remove(strAttributeName);
		}
	}

	public class HTMLDocument : IHTMLDocument2, IHTMLDocument3, MsHtmHstInterop.ICustomDoc
	{
		private Dictionary<string, HTMLElement> elements = new Dictionary<string, HTMLElement>();

		public HTMLDocument(string url, string html)
		{
			this.url = url;
			Match t = Regex.Match(html, @"<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			title = t.Success ? t.Groups[1].Value : "";
			foreach (Match tag in Regex.Matches(html, @"<(\w+)([^>]*)>"))
			{
				Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (Match a in Regex.Matches(tag.Groups[2].Value, @"(\w+)\s*=\s*""([^""]*)"""))
					attributes[a.Groups[1].Value] = a.Groups[2].Value;
				if (attributes.ContainsKey("id"))
					elements[attributes["id"]] = new HTMLElement(tag.Groups[1].Value, attributes);
			}
		}

		public string url { get; private set; }
		public string title { get; private set; }
		public object onclick { get; set; }
		public IHTMLElement activeElement { get; private set; }

		public IEnumerable<string> ElementIds { get { return elements.Keys; } }

		public MsHtmHstInterop.IDocHostUIHandler UIHandler { get; private set; }

		public void SetUIHandler(MsHtmHstInterop.IDocHostUIHandler pUIHandler)
		{
			UIHandler = pUIHandler;
		}

		public IHTMLElement getElementById(string v)
		{
			HTMLElement element;
			return elements.TryGetValue(v, out element) ? element : null;
		}

		/// <summary>
		/// The page's click: the element becomes the active element, then the handler set in
		/// onclick is called through its dispatch id 0, as the browser calls a script binding.
		/// </summary>
		public void Click(string id, string value)
		{
			HTMLElement element;
			if (!elements.TryGetValue(id, out element))
				throw new ArgumentException("The page has no element " + id);
			if (value != null)
				element.setAttribute("value", value, 0);
			activeElement = element;
			if (onclick == null)
				return;
			foreach (MethodInfo m in onclick.GetType().GetMethods())
			{
				DispIdAttribute dispId = (DispIdAttribute)Attribute.GetCustomAttribute(m, typeof(DispIdAttribute));
				if (dispId != null && dispId.Value == 0)
				{
					m.Invoke(onclick, null);
					return;
				}
			}
		}
	}
}
