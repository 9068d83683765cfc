// Stand-in for MFC's window classes (CWnd, CDialog, CView, CDocument's views, frames, control
// bars and controls, dialog data exchange): a plain replacement, not the real library. Each member
// is a thin call into the Win32 stand-in (stubs/Win32.cs), as MFC's are; the 32-bit layout is kept.
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 116)]
internal struct CWnd
{
    [FieldOffset(32)] public int m_hWnd;
    [FieldOffset(88)] public uint m_nFlags; // WF_TOOLTIPS = 4
}
[StructLayout(LayoutKind.Explicit, Size = 152)] internal struct CDialog { }
// m_pDocument is written pointer-sized; 120..124 stays free (no MFC member of it is used).
[StructLayout(LayoutKind.Explicit, Size = 120)] internal unsafe struct CView { [FieldOffset(116)] public CDocument* m_pDocument; }
[StructLayout(LayoutKind.Explicit, Size = 348)] internal struct CPreviewView { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CButton { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CComboBox { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CTabCtrl { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CToolBarCtrl { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CReBarCtrl { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CToolTipCtrl { [FieldOffset(32)] public int m_hWnd; }
[StructLayout(LayoutKind.Explicit, Size = 152)] internal struct CControlBar { }
[StructLayout(LayoutKind.Explicit, Size = 220)] internal struct CToolBar { }
[StructLayout(LayoutKind.Explicit, Size = 188)] internal struct CReBar { }
[StructLayout(LayoutKind.Explicit, Size = 276)] internal struct CMDIChildWnd { }
[StructLayout(LayoutKind.Explicit, Size = 276)] internal struct CMDIFrameWnd { [FieldOffset(272)] public int m_hWndMDIClient; }

internal unsafe partial class Module1
{
    // ---- creating and attaching windows ----

    /// <summary>
    /// CWnd::CreateEx for an object made by NewObject: a window of class cls (a Win32 control class
    /// name, or any name for a plain window) is made, attached (m_hWnd, WndSetObject) and given
    /// PreSubclassWindow; an MDI frame gets its MDI client window; then WM_CREATE (lpCreateParams =
    /// pContext, e.g. a CCreateContext whose m_pCurrentDoc @4 gets the view) and, for a dialog or
    /// dialog bar, WM_INITDIALOG. Returns the HWND, or 0 when OnCreate returned -1 (then destroyed).
    /// </summary>
    internal static int CWnd_CreateStub(CWnd* w, string cls, uint style, CWnd* parent, int id, void* pContext = null)
    {
        int h = WndCreate(cls, style, parent == null ? 0 : parent->m_hWnd, id);
        SubclassWindow(w, h);
        if (ryb((CObject*)w, CMDIFrameWnd_GetThisClass()) != 0) // CMDIFrameWnd::CreateClient (AFX_IDW_PANE_FIRST)
            ((CMDIFrameWnd*)w)->m_hWndMDIClient = WndCreate("MDICLIENT", 0x50000000, h, 0xE900);
        var cs = (tagCREATESTRUCTW*)ArenaAlloc(sizeof(tagCREATESTRUCTW));
        cs->lpCreateParams = (int)(nint)pContext;
        cs->hwndParent = parent == null ? 0 : parent->m_hWnd;
        cs->style = (int)style;
        cs->hMenu = id;
        cs->lpszClass = (int)(nint)ArenaString(cls);
        if (SendMessage(h, 1, 0u, cs) == -1) { DestroyWindow(h); w->m_hWnd = 0; return 0; }
        if (ryb((CObject*)w, CDialog_GetThisClass()) != 0 || ryb((CObject*)w, shy()) != 0) SendMessage(h, 0x110, 0u, 0); // WM_INITDIALOG
        return h;
    }

    // CWnd::SubclassWindow: Attach, then the PreSubclassWindow virtual.
    static int SubclassWindow(CWnd* w, int h)
    {
        w->m_hWnd = h;
        WndSetObject(h, w);
        nint f = Virt(w, VtPreSubclassWindow);
        if (f != 0) ((delegate*<void*, void>)f)(w); else CWnd_PreSubclassWindow(w);
        return 1;
    }

    // Win32 class of a control object's stand-in window, by its nearest MFC class.
    static readonly Dictionary<string, string> WndClassByMfc = new()
    {
        ["CButton"] = "Button", ["CComboBox"] = "ComboBox", ["CTabCtrl"] = "SysTabControl32", ["CStatic"] = "Static",
        ["CToolBar"] = "ToolbarWindow32", ["CReBar"] = "ReBarWindow32", ["CDialog"] = "#32770", ["CDialogBar"] = "#32770",
    };

    /// <summary>
    /// The dialog's child nIDC; a dialog without one (no template here) gets a plain stand-in child
    /// of the class fitting ctl's MFC class (an edit box for none).
    /// </summary>
    static int DlgChild(CWnd* dlg, int nIDC, void* ctl)
    {
        int h = GetDlgItem(dlg->m_hWnd, nIDC);
        if (h != 0) return h;
        string cls = "Edit";
        for (var rc = ctl == null ? null : ClassOf(ctl); rc != null; rc = BaseOf(rc))
            if (WndClassByMfc.TryGetValue(ClassName(rc), out var c)) { cls = c; break; }
        return WndCreate(cls, 0x50000000, dlg->m_hWnd, nIDC); // WS_CHILD | WS_VISIBLE
    }

    // MFC's temporary and permanent handle maps: HWND (temporary wrappers only: a window's own
    // object is in the window table), HGDIOBJ, HDC, HMENU, HIMAGELIST -> wrapper object.
    static readonly Dictionary<int, nint> HandleObjs = new();

    /// <summary>CWnd::FromHandle: the window's object, else a CWnd wrapper made once for that HWND.</summary>
    internal static CWnd* rxy(int hWnd)
    {
        if (hWnd == 0) return null;
        void* o = WndGetObject(hWnd);
        if (o != null) return (CWnd*)o;
        if (!HandleObjs.TryGetValue(hWnd, out nint t))
        {
            HandleObjs[hWnd] = t = (nint)NewObject(CWnd_GetThisClass());
            ((CWnd*)t)->m_hWnd = hWnd;
        }
        return (CWnd*)t;
    }

    // ---- CWnd members ----
    internal static void lro(CWnd* a, int bErase) => InvalidateRect(a->m_hWnd, null, bErase);
    internal static int rxo(CWnd* a, int nCmdShow) => ShowWindow(a->m_hWnd, nCmdShow);
    internal static int shd(CWnd* a, int bEnable) => EnableWindow(a->m_hWnd, bEnable);
    internal static CWnd* lvi(CWnd* a) => rxy(GetParent(a->m_hWnd));
    internal static int lvp(CWnd* a, uint message, uint wParam, int lParam) => SendMessage(a->m_hWnd, message, wParam, lParam);
    internal static int lvp(int pWnd, uint message, uint wParam, int lParam) => lvp((CWnd*)(nint)pWnd, message, wParam, lParam);
    internal static int lvp(CWnd* a, uint message, uint wParam, HMENU__* lParam) => lvp(a, message, wParam, (int)(nint)lParam);
    internal static void CWnd_GetWindowRect(CWnd* a, tagRECT* lpRect) => GetWindowRect(a->m_hWnd, lpRect);
    internal static int CWnd_GetDlgCtrlID(CWnd* a) => GetDlgCtrlID(a->m_hWnd);
    internal static void CWnd_UpdateWindow(CWnd* a) => UpdateWindow(a->m_hWnd);
    internal static CWnd* CWnd_SetFocus(int pWnd) => rxy(SetFocus(((CWnd*)(nint)pWnd)->m_hWnd));
    internal static void lrf(CWnd* a, CDataExchange* pDX) { } // CWnd::DoDataExchange
    internal static void CWnd_PreSubclassWindow(CWnd* a) { }                     // CWnd::PreSubclassWindow
    internal static int shv(CWnd* a, uint nID, CWnd* pParent) => SubclassWindow(a, DlgChild(pParent, (int)nID, a));

    /// <summary>CWnd::ScreenToClient(LPRECT): both corners.</summary>
    internal static void nyk(CWnd* a, tagRECT* lpRect)
    {
        ScreenToClient(a->m_hWnd, (tagPOINT*)lpRect);
        ScreenToClient(a->m_hWnd, (tagPOINT*)lpRect + 1);
    }

    /// <summary>CWnd::ModifyStyle: 0 when the style is unchanged; nFlags adds a SetWindowPos.</summary>
    internal static int CWnd_ModifyStyle(CWnd* a, uint dwRemove, uint dwAdd, uint nFlags)
    {
        uint old = (uint)GetWindowLongW(a->m_hWnd, -16), now = old & ~dwRemove | dwAdd;
        if (old == now) return 0;
        SetWindowLongW(a->m_hWnd, -16, (int)now);
        if (nFlags != 0) SetWindowPos(a->m_hWnd, 0, 0, 0, 0, 0, 0x17 | nFlags); // NOSIZE|NOMOVE|NOZORDER|NOACTIVATE
        return 1;
    }

    /// <summary>CWnd::GetParentFrame: the nearest parent that is a CFrameWnd.</summary>
    internal static CWnd* rxq(CWnd* a)
    {
        for (var p = lvi(a); p != null; p = lvi(p))
            if (ryb((CObject*)p, CFrameWnd_GetThisClass()) != 0) return p;
        return null;
    }

    /// <summary>
    /// The message being handled (MFC's m_lastSentMsg), for Default: AfxCallWndProc keeps it set
    /// while a window object handles a message.
    /// </summary>
    internal static tagMSG AfxLastSentMsg;

    /// <summary>CWnd::Default: the window's own behaviour for the current message.</summary>
    internal static int rwj(CWnd* a) => DefWindowProcW(a->m_hWnd, AfxLastSentMsg.message, AfxLastSentMsg.wParam, AfxLastSentMsg.lParam);

    // Base handlers whose MFC body is Default().
    internal static void CWnd_OnLButtonDown(CWnd* a, uint nFlags, CPoint point) => rwj(a);
    internal static void CWnd_OnSetFocus(CWnd* a, CWnd* pOldWnd) => rwj(a);
    internal static void CWnd_OnNcCalcSize(CWnd* a, int bCalcValidRects, tagNCCALCSIZE_PARAMS* lpncsp) => rwj(a);

    /// <summary>CWnd::EnableToolTips: marks the window (WF_TOOLTIPS); the tool tip is made when a mouse message comes.</summary>
    internal static int sdi(CWnd* a, int bEnable)
    {
        a->m_nFlags = bEnable != 0 ? a->m_nFlags | 4 : a->m_nFlags & ~4u;
        return 1;
    }

    /// <summary>
    /// CWnd::PreTranslateMessage: only MFC's tool-tip filter. A mouse move or button-up for a window
    /// with tool tips enabled, no mouse button down, makes the thread's shared CToolTipCtrl once.
    /// Never translates (0).
    /// </summary>
    internal static int CWnd_PreTranslateMessage(CWnd* a, tagMSG* pMsg)
    {
        uint m = pMsg->message;
        var ts = AfxGetModuleThreadState();
        if ((a->m_nFlags & 4) != 0 && (m == 0x200 || m == 0xA0 || m == 0x202 || m == 0x205 || m == 0x208)
            && GetKeyState(1) >= 0 && GetKeyState(2) >= 0 && GetKeyState(4) >= 0 && ts->m_pToolTip == null)
        {
            var tip = (CWnd*)NewObject(CWnd_GetThisClass());
            CWnd_CreateStub(tip, "tooltips_class32", 0x80000001, a, 0); // WS_POPUP | TTS_ALWAYSTIP
            ts->m_pToolTip = (CToolTipCtrl*)tip;
        }
        return 0;
    }

    /// <summary>~CControlBar: destroys the bar's window.</summary>
    internal static void CControlBar_Destruct(CControlBar* a)
    {
        var w = (CWnd*)a;
        if (w->m_hWnd != 0) { DestroyWindow(w->m_hWnd); w->m_hWnd = 0; }
    }

    // ---- dialogs and data exchange ----

    /// <summary>CWnd::UpdateData: the DoDataExchange virtual with a CDataExchange (0 = data to the controls).</summary>
    internal static int CWnd_UpdateData(CWnd* a, int bSaveAndValidate)
    {
        var dx = (CDataExchange*)ArenaAlloc(sizeof(CDataExchange));
        dx->m_bSaveAndValidate = bSaveAndValidate;
        dx->m_pDlgWnd = a;
        nint f = Virt(a, VtDoDataExchange);
        if (f != 0) ((delegate*<void*, CDataExchange*, void>)f)(a, dx); else lrf(a, dx);
        return 1;
    }

    /// <summary>CDialog::OnInitDialog: UpdateData(FALSE); TRUE sets the focus to the first control.</summary>
    internal static int sie(CDialog* a)
    {
        CWnd_UpdateData((CWnd*)a, 0);
        return 1;
    }

    /// <summary>DDX_Control: a control not yet subclassed is joined to the dialog's child nIDC.</summary>
    internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
    {
        if (rControl->m_hWnd == 0) SubclassWindow(rControl, DlgChild(pDX->m_pDlgWnd, nIDC, rControl));
    }

    /// <summary>DDX_Text for a CString: the child's text to the string (saving) or back.</summary>
    internal static void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CStringT* value)
    {
        int h = DlgChild(pDX->m_pDlgWnd, nIDC, null);
        if (pDX->m_bSaveAndValidate != 0)
        {
            int n = GetWindowTextLengthW(h);
            char* buf = stackalloc char[n + 1];
            GetWindowTextW(h, buf, n + 1);
            CStringSet(value, new string(buf));
        }
        else SetWindowTextW(h, CSimpleStringT_GetString((ATL.CSimpleStringT*)value));
    }

    // ---- views, documents, frames ----

    // Each document's views (CDocument::m_viewList), in the order they were added.
    static readonly Dictionary<nint, List<nint>> DocViews = new();

    /// <summary>CDocument::AddView: the view joins the document's list and gets m_pDocument.</summary>
    internal static void CDocument_AddView(CDocument* doc, CView* view)
    {
        if (!DocViews.TryGetValue((nint)doc, out var l)) DocViews[(nint)doc] = l = new List<nint>();
        l.Add((nint)view);
        view->m_pDocument = doc;
    }

    /// <summary>
    /// CDocument::UpdateAllViews: every view but pSender gets OnUpdate (its VtOnUpdate virtual,
    /// void (view, CView* pSender, int lHint, CObject* pHint)); CView's own OnUpdate invalidates.
    /// </summary>
    internal static void rwy(CDocument* a, int pSender, int lHint, CObject* pHint)
    {
        if (!DocViews.TryGetValue((nint)a, out var l)) return;
        foreach (nint v in l.ToArray())
        {
            if (v == pSender) continue;
            nint f = Virt((void*)v, VtOnUpdate);
            if (f != 0) ((delegate*<void*, CView*, int, CObject*, void>)f)((void*)v, (CView*)(nint)pSender, lHint, pHint);
            else lro((CWnd*)v, 1);
        }
    }

    internal static void rwy(CDocument* a, int pSender, int lHint, int pHint) => rwy(a, pSender, lHint, (CObject*)(nint)pHint);

    /// <summary>CView::OnCreate: Default, then the view joins the creation context's document (CCreateContext.m_pCurrentDoc @4).</summary>
    internal static int CView_OnCreate(CView* a, tagCREATESTRUCTW* lpcs)
    {
        if (rwj((CWnd*)a) == -1) return -1;
        int ctx = lpcs->lpCreateParams;
        if (ctx != 0 && *(int*)(nint)(ctx + 4) != 0) CDocument_AddView((CDocument*)(nint)(*(int*)(nint)(ctx + 4)), a);
        return 0;
    }

    internal static int CPreviewView_OnCreate(CPreviewView* a, tagCREATESTRUCTW* lpCreateStruct) => CView_OnCreate((CView*)a, lpCreateStruct);

    /// <summary>CMDIFrameWnd::MDIGetActive: the MDI client's active child (pbMaximized, a BOOL*, as int).</summary>
    internal static CMDIChildWnd* CMDIFrameWnd_MDIGetActive(CMDIFrameWnd* a, int pbMaximized) =>
        (CMDIChildWnd*)rxy(SendMessage(a->m_hWndMDIClient, 0x229, 0u, pbMaximized));

    /// <summary>COleDataObject::Release: no COM here; the enumerator, data object and clipboard flag are cleared.</summary>
    internal static void COleDataObject_Release(COleDataObject* a)
    {
        var p = (int*)a;
        p[0] = p[1] = p[3] = 0;
    }
}
