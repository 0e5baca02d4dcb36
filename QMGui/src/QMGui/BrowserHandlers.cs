/*
 * Connects managed code to an MSHTML document. DHtmlSetupEvent wraps a delegate in a
 * DHtmlEventHandlerClass and assigns that wrapper to the document's onclick. The document then
 * calls back through the wrapper's dispatch-id-0 Call method, which runs the delegate.
 * DocHostUIHandlerImplementation is the host's IDocHostUIHandler, and most of its callbacks do
 * nothing. GetExternal hands the page the object given to the constructor, and
 * TranslateAccelerator forwards key presses made while Ctrl is held to the questionnaire control.
 */
using System;
using System.IO.Compression;

using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Data.SqlClient;
using System.Drawing.Printing;

using QuestionnaireComponents;
using MsHtmHstInterop;

namespace QMGui
{
    /// <summary>
    /// Signature of every click callback: it has no arguments and no result, so a handler learns
    /// nothing about the event from the call itself.
    /// </summary>
    public delegate void DHtmlEventHandler();

    /// <summary>
    /// Object given to the document as an event property value; the document invokes it through
    /// IDispatch, and the call lands on Call.
    /// </summary>
    public class DHtmlEventHandlerClass
    {
        #region Public Events

        private DHtmlEventHandler handler;

        private object document;

        #endregion

        #region Public Constructor

        public DHtmlEventHandlerClass(object doc)
        {
            document = doc;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Dispatch id 0 is the default member, which is the id MSHTML invokes when it fires an
        /// object assigned to an on-event property.
        /// </summary>
        [DispId(0)]
        public void Call()
        {
            // With no delegate set, the invocation is ignored without error.
            if (handler != null) handler();
        }

        #endregion

        #region Public Properties

        public DHtmlEventHandler Handler
        {
            get
            {
                return handler;
            }
            set
            {
                handler = value;
            }
        }

        #endregion
    }

}


namespace QMGui
{
    /// <summary>
    /// Attaches managed delegates to an MSHTML document passed as a plain object; the object must
    /// implement mshtml.IHTMLDocument2, or the event accessors throw InvalidCastException.
    /// </summary>
    public class DHtmlSetupEvent
    {
        #region Private Variables

        private object elm;

        private object doc;

        #endregion

        #region Public Events

        /// <summary>
        /// The page's click handler: the delegate is wrapped so the document calls it through
        /// dispatch id 0; a document has one click handler at a time.
        /// </summary>
        public event DHtmlEventHandler OnClickDocument
        {
            add
            {
                // A fresh wrapper is built on each add; the document holds the wrapper, which in
                // turn holds the delegate.
                DHtmlEventHandlerClass handler = new DHtmlEventHandlerClass(doc);
                handler.Handler = value;
                ((mshtml.IHTMLDocument2)doc).onclick = handler;
            }
            remove
            {
                ((mshtml.IHTMLDocument2)doc).onclick = null;
            }
        }

        #endregion

        #region Public Constructor

        public DHtmlSetupEvent(object d)
        {
            doc = d;
        }

        public DHtmlSetupEvent(object d, object e)
        {
            doc = d;
            elm = e;
        }

        #endregion
    }

}

namespace QMGui
{
    /// <summary>
    /// Host callbacks the browser calls into; only GetExternal and TranslateAccelerator act, and
    /// the rest leave their outputs null or do nothing.
    /// </summary>
    public class DocHostUIHandlerImplementation : IDocHostUIHandler
    {
        #region Private Member Variables

        /// <summary>
        /// External user reference
        /// </summary>
        private object m_external = null;

        #endregion

        #region Public External Use

        /// <summary>
        /// Implement Dll's for Async Key State
        /// </summary>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        #endregion

        #region Public Constructors

        /// <param name="aExternal">An object that is accessable in the Advanced Properties</param>
        public DocHostUIHandlerImplementation(object aExternal)
        {
            m_external = aExternal;
        }

        #endregion

        #region Public Auto Disabled Settings - see the .idl file

        public void EnableModeless(int fEnable)
        {
        }

        public void GetOptionKeyPath(out string pchKey, uint dw)
        {
            pchKey = null;
        }

        #endregion

        #region Private Methods Implementation

        private mshtml.IHTMLDocument2 GetHtmlFrameDocument(mshtml.IHTMLDocument2 htmlDoc, mshtml.IHTMLElement element)
        {
            return null;
        }

        #endregion

        #region Public Overrides

        /// <summary>
        /// Win32 message id for a key press, compared against the incoming message; VK_CONTROL
        /// below is the virtual-key code polled for Ctrl.
        /// </summary>
        private const uint WM_KEYDOWN = 0x0100;
        private const int VK_CONTROL = 0x11;

        /// <summary>
        /// A key pressed while Ctrl is down goes to the questionnaire control (Ctrl+N, S, P).
        /// </summary>
        public void TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            // The high bit 0x8000 of GetAsyncKeyState is set while the key is down, and wParam
            // carries the pressed key's virtual-key code. For example, Ctrl+S passes 0x53 on as a
            // uint. Other messages, and keys pressed without Ctrl, fall through with no action.
            if (lpmsg.message == WM_KEYDOWN && (GetAsyncKeyState(VK_CONTROL) & 0x8000) != 0)
                QuestionnaireControl.ThisQuestionnaireControl.DoAccelerator((uint)lpmsg.wParam.ToInt32());
        }

        public void FilterDataObject(IDataObject pDO, out IDataObject ppDORet)
        {
            ppDORet = null;
        }
        public void OnFrameWindowActivate(int fActivate)
        {
        }

        public void UpdateUI()
        {
        }

        public void ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
        }

        public void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
        {
        }

        public void ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc)
        {
        }
        #endregion

        #region Public Implimented overrides

        /// <summary>
        /// Page script sees this object as window.external.
        /// </summary>
        public void GetExternal(out object ppDispatch)
        {
            ppDispatch = m_external;
        }

        public void ResizeBorder(ref tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fRameWindow)
        {
        }

        public void GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget)
        {
            ppDropTarget = null;
        }
        #endregion

        #region Public Change Default Properites

        /// <param name="pInfo">_DOCHOSTUIINFO interface link</param>
        public void GetHostInfo(ref _DOCHOSTUIINFO pInfo)
        {
        }
        #endregion

        #region Public Unused Methods

        /// <summary>
        /// Not Commonly used.
        /// </summary>
        public void HideUI()
        {
        }

        public void OnDocWindowActivate(int fActivate)
        {
        }
        #endregion
    }
}
