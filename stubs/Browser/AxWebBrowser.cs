// A plain stand-in for the Internet Explorer control (AxSHDocVw interop), not the real browser.
// Navigate fetches the page with WebClient (http:// through the system proxy setting, which Mono
// takes from http_proxy, and file://) on a worker thread, then raises the browser events on the UI
// thread; cookies are kept for the whole process, as Internet Explorer does. No scripts run and no
// frames are loaded; the page is shown as plain text.
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SHDocVw;

namespace AxSHDocVw {
	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
	public delegate void DWebBrowserEvents2_NewWindow3EventHandler(object sender, DWebBrowserEvents2_NewWindow3Event e);
	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);

	public class DWebBrowserEvents2_BeforeNavigate2Event {
		public object uRL;
		public bool cancel;
		public DWebBrowserEvents2_BeforeNavigate2Event(object uRL, bool cancel) {
			this.uRL = uRL;
			this.cancel = cancel;
		}
	}

	public class DWebBrowserEvents2_NavigateComplete2Event {
		public object uRL;
		public DWebBrowserEvents2_NavigateComplete2Event(object uRL) {
			this.uRL = uRL;
		}
	}

	public class DWebBrowserEvents2_DocumentCompleteEvent {
		public object uRL;
		public DWebBrowserEvents2_DocumentCompleteEvent(object uRL) {
			this.uRL = uRL;
		}
	}

	public class DWebBrowserEvents2_NewWindow3Event {
		public bool cancel;
		public string bstrUrl;
		public DWebBrowserEvents2_NewWindow3Event(bool cancel, string bstrUrl) {
			this.cancel = cancel;
			this.bstrUrl = bstrUrl;
		}
	}

	public class DWebBrowserEvents2_NavigateErrorEvent {
		public object uRL;
		public bool cancel;
		public DWebBrowserEvents2_NavigateErrorEvent(object uRL, bool cancel) {
			this.uRL = uRL;
			this.cancel = cancel;
		}
	}

	public class AxWebBrowser : Control {
		// Shown in place of a page that could not be fetched, as Internet Explorer does.
		const string ERROR_URL = "res://ieframe.dll/navcancl.htm";
		const string ERROR_PAGE = "<html><head><title>Navigation to the webpage was canceled</title></head>" +
			"<body>Navigation to the webpage was canceled</body></html>";

		static readonly CookieContainer mCookies = new CookieContainer();
		mshtml.cDocument mDocument;
		string mLocation = "";
		int mNavigation;
		tagREADYSTATE mReadyState = tagREADYSTATE.READYSTATE_UNINITIALIZED;
		readonly TextBox mView;

		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;

		public AxWebBrowser() {
			mView = new TextBox();
			mView.Multiline = true;
			mView.ReadOnly = true;
			mView.ScrollBars = ScrollBars.Vertical;
			mView.Dock = DockStyle.Fill;
			Controls.Add(mView);
		}

		public object Document {
			get { return mDocument; }
		}

		public string LocationURL {
			get { return mLocation; }
		}

		public tagREADYSTATE ReadyState {
			get { return mReadyState; }
		}

		public void Navigate(string URL) {
			Navigate(URL, null);
		}

		/// <summary>
		/// Loads the current page again; like Internet Explorer it raises no BeforeNavigate2 and no
		/// NavigateComplete2, only DocumentComplete (or NavigateError).
		/// </summary>
		public void Refresh2() {
			if (mLocation != "") Load(mLocation, null, false);
		}

		/// <summary>
		/// A form submission: a form aimed at a new window asks NewWindow3 first and, when not
		/// cancelled, loads the answer here.
		/// </summary>
		internal void Submit(string Url, byte[] PostData, string Target) {
			if (Target == "_blank") {
				var w = new DWebBrowserEvents2_NewWindow3Event(false, Url);
				if (NewWindow3 != null) NewWindow3(this, w);
				if (w.cancel) return;
			}
			Navigate(Url, PostData);
		}

		void Navigate(string Url, byte[] PostData) {
			var b = new DWebBrowserEvents2_BeforeNavigate2Event(Url, false);
			if (BeforeNavigate2 != null) BeforeNavigate2(this, b);
			if (b.cancel) return;
			Load(Url, PostData, true);
		}

		void Load(string Url, byte[] PostData, bool Navigating) {
			int id = ++mNavigation;
			mReadyState = tagREADYSTATE.READYSTATE_LOADING;
			SynchronizationContext ui = SynchronizationContext.Current;
			if (ui == null) {
				ui = new WindowsFormsSynchronizationContext();
				SynchronizationContext.SetSynchronizationContext(ui);
			}
			ThreadPool.QueueUserWorkItem(delegate {
				string location = Url;
				string html;
				try {
					html = Fetch(ref location, PostData);
				} catch (Exception) {
					html = null;
				}
				ui.Post(delegate { Loaded(id, Url, location, html, Navigating); }, null);
			});
		}

		void Loaded(int Id, string Url, string Location, string Html, bool Navigating) {
			// A newer navigation has started meanwhile: this answer is dropped.
			if (Id != mNavigation) return;
			if (Html == null) {
				var e = new DWebBrowserEvents2_NavigateErrorEvent(Url, false);
				if (NavigateError != null) NavigateError(this, e);
				if (Id != mNavigation) return;
				if (e.cancel) {
					mReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
					return;
				}
				Location = ERROR_URL;
				Html = ERROR_PAGE;
			}
			mLocation = Location;
			mDocument = new mshtml.cDocument(this, Location, Html);
			mView.Text = mDocument.Text;
			// Mono's TextBox shrinks to one line when its text is set: lay it out again.
			PerformLayout();
			mReadyState = tagREADYSTATE.READYSTATE_INTERACTIVE;
			if (Navigating) {
				if (NavigateComplete2 != null)
					NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(Location));
				if (Id != mNavigation) return;
			}
			mReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
			if (DocumentComplete != null)
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(Location));
		}

		/// <summary>
		/// Fetches the page (a POST when PostData is given) and returns its text; Url becomes the
		/// address that answered, after redirects.
		/// </summary>
		static string Fetch(ref string Url, byte[] PostData) {
			if (Url == "about:blank") return "";
			using (var client = new cClient()) {
				byte[] data;
				if (PostData == null)
					data = client.DownloadData(Url);
				else {
					client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
					data = client.UploadData(Url, "POST", PostData);
				}
				if (client.ResponseUri != null) Url = client.ResponseUri.AbsoluteUri;
				Encoding encoding = Encoding.UTF8;
				string type = client.ResponseHeaders == null ? null : client.ResponseHeaders["Content-Type"];
				int i = type == null ? -1 : type.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
				if (i >= 0) {
					try {
						encoding = Encoding.GetEncoding(type.Substring(i + 8).Trim(' ', '"', ';'));
					} catch (ArgumentException) {
					}
				}
				return encoding.GetString(data);
			}
		}

		/// <summary>
		/// WebClient with the process-wide cookies, remembering the address that answered.
		/// </summary>
		class cClient : WebClient {
			public Uri ResponseUri;

			protected override WebRequest GetWebRequest(Uri address) {
				WebRequest r = base.GetWebRequest(address);
				var h = r as HttpWebRequest;
				if (h != null) h.CookieContainer = mCookies;
				return r;
			}

			protected override WebResponse GetWebResponse(WebRequest request) {
				WebResponse r = base.GetWebResponse(request);
				ResponseUri = r.ResponseUri;
				return r;
			}
		}
	}
}
