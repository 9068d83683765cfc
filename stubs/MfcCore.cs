// Stand-in for the core of MFC: CObject and the runtime classes of MFC's own classes, message
// dispatch through the message maps, exceptions, CArchive, the collections and ATL's CString.
// A plain replacement keeping the 32-bit layout the code reads (see DESIGN.md), not the real MFC.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CObject { }
internal struct __POSITION { }
internal struct AFX_CLASSINIT { }
internal struct CDocument { }
internal struct CWinApp { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct COleDataObject { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct CCreateContext { } // five 4-byte pointers
internal unsafe struct CDataExchange { public int m_bSaveAndValidate; public CWnd* m_pDlgWnd; }
internal unsafe struct AFX_MODULE_THREAD_STATE { public CToolTipCtrl* m_pToolTip; }
internal unsafe struct AFX_NOTIFY { public int* pResult; public void* pNMHDR; }

// MFC 7+ 32-bit layout: m_nObjectSchema @16, m_nMode @24 (bit 0 = load).
[StructLayout(LayoutKind.Explicit, Size = 72)]
internal struct CArchive { [FieldOffset(16)] public uint m_nObjectSchema; [FieldOffset(24)] public int m_nMode; }

// CObList: m_pNodeHead @4, m_pNodeTail @8, m_nCount @12 (nodes and positions are arena ints).
[StructLayout(LayoutKind.Explicit, Size = 28)]
internal struct CObList { [FieldOffset(4)] public int m_pNodeHead; [FieldOffset(8)] public int m_pNodeTail; [FieldOffset(12)] public int m_nCount; }

// The CArray-shaped collections: m_pData @4 (an int slot), m_nSize @8, m_nMaxSize @12, m_nGrowBy @16.
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CStringArray { [FieldOffset(4)] public int m_pData; [FieldOffset(8)] public int m_nSize; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CUIntArray { [FieldOffset(4)] public int m_pData; [FieldOffset(8)] public int m_nSize; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CPtrArray { [FieldOffset(4)] public int m_pData; [FieldOffset(8)] public int m_nSize; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CObArray { [FieldOffset(4)] public int m_pData; [FieldOffset(8)] public int m_nSize; }

namespace ATL
{
    // CStringT (CStringW): one 4-byte slot holding an arena UTF-16 NUL-terminated buffer (0 = empty string).
    internal struct CStringT { public int m_pszData; }
    internal struct CSimpleStringT { public int m_pszData; } // its CSimpleStringT base: the same slot
}

/// <summary>MFC CException; AfxThrow* throw its subclasses for real.</summary>
internal class CException : Exception { internal CException(string what) : base(what) { } }
internal sealed class CInvalidArgException : CException { internal CInvalidArgException() : base("invalid argument") { } }
internal sealed class CArchiveException : CException
{
    // CArchiveException::m_cause: 3 endOfFile, 5 badIndex, 6 badClass, 7 badSchema.
    internal readonly int m_cause;
    internal readonly string m_strFileName;
    internal CArchiveException(int cause, string file) : base("archive exception " + cause) { m_cause = cause; m_strFileName = file; }
}

internal unsafe partial class Module1
{
    internal static void AfxThrowInvalidArgException() => throw new CInvalidArgException();
    internal static void AfxThrowArchiveException(int cause, char* lpszArchiveName) =>
        throw new CArchiveException(cause, lpszArchiveName == null ? null : new string(lpszArchiveName));

    [ThreadStatic] static AFX_MODULE_THREAD_STATE* moduleThreadState;
    internal static AFX_MODULE_THREAD_STATE* AfxGetModuleThreadState() => moduleThreadState != null ? moduleThreadState
        : (moduleThreadState = (AFX_MODULE_THREAD_STATE*)ArenaAlloc(sizeof(AFX_MODULE_THREAD_STATE)));

    // One module holds every resource: the fake HINSTANCE 1.
    internal static int AfxFindResourceHandle(uint lpszName, int lpszType) => 1;

    // ---- object model ----
    internal static void AfxClassInit(CRuntimeClass* rc) { lock (ClassesByName) ClassesByName.TryAdd(ClassName(rc), (nint)rc); }

    static bool IsDerived(CRuntimeClass* rc, CRuntimeClass* b)
    {
        for (; rc != null; rc = BaseOf(rc)) if (rc == b) return true;
        return false;
    }

    /// <summary>CObject::IsKindOf: obj's class or one of its bases (m_pfnGetBaseClass) is rc.</summary>
    internal static int ryb(CObject* obj, CRuntimeClass* rc) => IsDerived(ClassOf(obj), rc) ? 1 : 0;
    internal static int ryb(int obj, CRuntimeClass* rc) => ryb((CObject*)(nint)obj, rc);

    internal static void lri(CObject* a, CArchive* ar) { } // CObject::Serialize

    // MFC's own classes (schema 0xFFFF), with their message maps (a class without entries shares its base's).
    // Of their virtuals only CDialog's OnInitDialog is in the table: the callers fall back to the others' MFC bodies.
    // Sizes are those of the 32-bit build where the code shows them (first field of a derived class).
    static CRuntimeClass* Mfc(string name, int size, delegate*<CRuntimeClass*> getBase)
    {
        lock (ClassesByName)
        {
            if (ClassesByName.TryGetValue(name, out nint got)) return (CRuntimeClass*)got;
            var rc = RuntimeClass(name, size, 0xFFFF, getBase);
            var baseMap = getBase == null ? null : BaseOf(rc)->m_pMessageMap;
            switch (name)
            {
                case "CWnd":
                    rc->m_pMessageMap = NewMap(baseMap,
                        (0x2B, Sig_v_i_DIS, (nint)(delegate*<void*, int, void*, void>)&CWnd_OnDrawItem),
                        (0x2C, Sig_v_i_DIS, (nint)(delegate*<void*, int, void*, void>)&CWnd_OnMeasureItem),
                        (0x39, Sig_i_u_i, (nint)(delegate*<void*, uint, int, int>)&CWnd_OnCompareItem));
                    return rc;
                case "CDialog":
                    rc->Vt[VtOnInitDialog] = (long)(delegate*<CDialog*, int>)&sie;
                    goto case "CDialogBar";
                case "CDialogBar": // both answer WM_INITDIALOG with the OnInitDialog virtual
                    rc->m_pMessageMap = NewMap(baseMap, (0x110, Sig_i_u_i, (nint)(delegate*<void*, uint, int, int>)&CDialog_HandleInitDialog));
                    return rc;
            }
            rc->m_pMessageMap = baseMap;
            return rc;
        }
    }

    static AFX_MSGMAP* NewMap(AFX_MSGMAP* baseMap, params (uint msg, int sig, nint pfn)[] es)
    {
        var m = (AFX_MSGMAP*)ArenaAlloc(sizeof(AFX_MSGMAP));
        m->pBaseMap = baseMap;
        m->lpEntries = (AFX_MSGMAP_ENTRY*)ArenaAlloc((es.Length + 1) * sizeof(AFX_MSGMAP_ENTRY));
        for (int i = 0; i < es.Length; i++)
        {
            m->lpEntries[i].nMessage = es[i].msg;
            m->lpEntries[i].nSig = es[i].sig;
            m->lpEntries[i].pfn = (void*)es[i].pfn;
        }
        return m;
    }

    internal static CRuntimeClass* sar() => Mfc("CObject", 4, null);
    internal static CRuntimeClass* CCmdTarget_GetThisClass() => Mfc("CCmdTarget", 32, &sar);
    internal static CRuntimeClass* CWnd_GetThisClass() => Mfc("CWnd", 116, &CCmdTarget_GetThisClass);
    internal static CRuntimeClass* CDialog_GetThisClass() => Mfc("CDialog", 152, &CWnd_GetThisClass);
    // ? base of CPrepertyDlgBase: a CDialog family class 20 bytes larger than CDialog (first field 172)
    internal static CRuntimeClass* CDialogEx_GetThisClass() => Mfc("CDialogEx", 172, &CDialog_GetThisClass);
    internal static CRuntimeClass* CButton_GetThisClass() => Mfc("CButton", 116, &CWnd_GetThisClass);
    internal static CRuntimeClass* CComboBox_GetThisClass() => Mfc("CComboBox", 116, &CWnd_GetThisClass);
    internal static CRuntimeClass* CStatic_GetThisClass() => Mfc("CStatic", 116, &CWnd_GetThisClass);
    internal static CRuntimeClass* CTabCtrl_GetThisClass() => Mfc("CTabCtrl", 116, &CWnd_GetThisClass);
    internal static CRuntimeClass* CControlBar_GetThisClass() => Mfc("CControlBar", 152, &CWnd_GetThisClass);
    internal static CRuntimeClass* CToolBar_GetThisClass() => Mfc("CToolBar", 220, &CControlBar_GetThisClass);
    internal static CRuntimeClass* CReBar_GetThisClass() => Mfc("CReBar", 188, &CControlBar_GetThisClass);
    internal static CRuntimeClass* shy() => Mfc("CDialogBar", 200, &CControlBar_GetThisClass);
    internal static CRuntimeClass* CView_GetThisClass() => Mfc("CView", 120, &CWnd_GetThisClass);
    internal static CRuntimeClass* CScrollView_GetThisClass() => Mfc("CScrollView", 200, &CView_GetThisClass);
    internal static CRuntimeClass* CPreviewView_GetThisClass() => Mfc("CPreviewView", 348, &CScrollView_GetThisClass);
    internal static CRuntimeClass* CFrameWnd_GetThisClass() => Mfc("CFrameWnd", 272, &CWnd_GetThisClass);
    internal static CRuntimeClass* CMDIFrameWnd_GetThisClass() => Mfc("CMDIFrameWnd", 276, &CFrameWnd_GetThisClass);
    internal static CRuntimeClass* CMDIChildWnd_GetThisClass() => Mfc("CMDIChildWnd", 276, &CFrameWnd_GetThisClass);
    internal static CRuntimeClass* CDocument_GetThisClass() => Mfc("CDocument", 96, &CCmdTarget_GetThisClass);

    // GetThisMessageMap of MFC's classes: the base maps of the program's maps.
    internal static AFX_MSGMAP* CWnd_GetThisMessageMap() => CWnd_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CDialog_GetThisMessageMap() => CDialog_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CDialogEx_GetThisMessageMap() => CDialogEx_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CButton_GetThisMessageMap() => CButton_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CComboBox_GetThisMessageMap() => CComboBox_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CStatic_GetThisMessageMap() => CStatic_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CTabCtrl_GetThisMessageMap() => CTabCtrl_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CToolBar_GetThisMessageMap() => CToolBar_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CReBar_GetThisMessageMap() => CReBar_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CDialogBar_GetThisMessageMap() => shy()->m_pMessageMap;
    internal static AFX_MSGMAP* CView_GetThisMessageMap() => CView_GetThisClass()->m_pMessageMap;
    internal static AFX_MSGMAP* CPreviewView_GetThisMessageMap() => CPreviewView_GetThisClass()->m_pMessageMap;

    // ---- message dispatch ----
    /// <summary>The object's map: its GetMessageMap virtual, else its class's m_pMessageMap (nearest class first).</summary>
    static AFX_MSGMAP* MapOf(void* obj)
    {
        for (var rc = ClassOf(obj); rc != null; rc = BaseOf(rc))
        {
            if (rc->Vt[VtGetMessageMap] != 0) return ((delegate*<void*, AFX_MSGMAP*>)rc->Vt[VtGetMessageMap])(obj);
            if (rc->m_pMessageMap != null) return rc->m_pMessageMap;
        }
        return null;
    }

    // AfxFindMessageEntry over the map chain; codes compare as WORDs as MFC stores them.
    static AFX_MSGMAP_ENTRY* FindEntry(void* obj, uint msg, uint code, uint id)
    {
        for (var m = MapOf(obj); m != null; m = m->pBaseMap)
            for (var e = m->lpEntries; e != null && e->nSig != SigEnd; e++)
                if (e->nMessage == msg && (ushort)e->nCode == (ushort)code && e->nID <= id && id <= e->nLastID) return e;
        return null;
    }

    // The point in a mouse message's lParam (signed x, y words).
    static CPoint Pt(int lParam) => new CPoint { x = (short)lParam, y = (short)(lParam >> 16) };

    /// <summary>Calls a window-message handler by its nSig, decoding wParam/lParam as MFC does; returns the LRESULT.</summary>
    static int CallHandler(AFX_MSGMAP_ENTRY* e, void* o, uint w, int l)
    {
        void* f = e->pfn;
        switch (e->nSig)
        {
            case Sig_v_v: ((delegate*<void*, void>)f)(o); break;
            case Sig_i_v: return ((delegate*<void*, int>)f)(o);
            case Sig_v_u_p: ((delegate*<void*, uint, CPoint, void>)f)(o, w, Pt(l)); break;
            case Sig_v_u_ii: ((delegate*<void*, uint, int, int, void>)f)(o, w, (short)l, (short)(l >> 16)); break;
            case Sig_i_u_s_p: return ((delegate*<void*, uint, short, CPoint, int>)f)(o, w & 0xFFFF, (short)(w >> 16), Pt(l));
            case Sig_v_W: ((delegate*<void*, CWnd*, void>)f)(o, rxy((int)w)); break;
            case Sig_i_D:
                // a temporary CDC over the HDC in wParam: m_hDC @4, m_hAttribDC @8
                var dc = (CDC*)ArenaAlloc(sizeof(CDC));
                dc->m_hDC = dc->m_hAttribDC = (int)w;
                return ((delegate*<void*, CDC*, int>)f)(o, dc);
            case Sig_i_CS: return ((delegate*<void*, void*, int>)f)(o, (void*)(nint)l);
            case Sig_v_i_NC: case Sig_v_i_DIS: ((delegate*<void*, int, void*, void>)f)(o, (int)w, (void*)(nint)l); break;
            case Sig_i_u_i: return ((delegate*<void*, uint, int, int>)f)(o, w, l);
            case Sig_i_W_u_u: return ((delegate*<void*, CWnd*, uint, uint, int>)f)(o, rxy((int)w), (uint)l & 0xFFFF, (uint)l >> 16);
            case Sig_v_u_W: ((delegate*<void*, uint, CWnd*, void>)f)(o, w, rxy(l)); break;
            // hMenu pointer-sized, so a handler taking int or HMENU__* reads it right
            case Sig_v_u_u_i: ((delegate*<void*, uint, uint, nint, void>)f)(o, w & 0xFFFF, w >> 16, l); break;
            case Sig_v_u_u_u: ((delegate*<void*, uint, uint, uint, void>)f)(o, w, (uint)l & 0xFFFF, (uint)l >> 16); break;
            case Sig_i_p: return ((delegate*<void*, CPoint, int>)f)(o, Pt(l));
        }
        return 0;
    }

    /// <summary>
    /// CWnd::OnWndMsg: WM_COMMAND goes to the OnCommand virtual, WM_NOTIFY to OnNotify, any other
    /// message to its map entry (nCode = nID = nLastID = 0). Returns 1 when handled (*pResult set).
    /// </summary>
    internal static int CWnd_OnWndMsg(CWnd* wnd, uint message, uint wParam, int lParam, int* pResult)
    {
        int r = 0;
        bool done;
        if (message == 0x111)
        {
            nint f = Virt(wnd, VtOnCommand);
            done = (f != 0 ? ((delegate*<void*, uint, int, int>)f)(wnd, wParam, lParam) : CWnd_OnCommand(wnd, wParam, lParam)) != 0;
            r = 1;
        }
        else if (message == 0x4E) done = OnNotify(wnd, lParam, &r) != 0;
        else
        {
            var e = FindEntry(wnd, message, 0, 0);
            done = e != null;
            if (done) r = CallHandler(e, wnd, wParam, lParam);
        }
        if (done && pResult != null) *pResult = r;
        return done ? 1 : 0;
    }

    static int MakeCode(int code, uint msg) => (int)((ushort)code | msg << 16);

    // Reflection: the notification goes first to the map of the control's own object (message msg).
    static bool Reflect(void* wnd, int hwndCtl, int code, uint msg, void* extra)
    {
        void* c = WndGetObject(hwndCtl);
        return c != null && c != wnd && CCmdTarget_OnCmdMsg(c, 0, MakeCode(code, msg), extra, null) != 0;
    }

    /// <summary>
    /// CWnd::OnCommand: a control's notification is first reflected to the control's own map
    /// (entries nMessage 0xBD11 = WM_REFLECT_BASE + WM_COMMAND, nCode, nID = nLastID = 0), then
    /// routed by OnCmdMsg as (nID = LOWORD(wParam), nCode = HIWORD(wParam)); menus and accelerators give code 0.
    /// </summary>
    internal static int CWnd_OnCommand(CWnd* wnd, uint wParam, int lParam)
    {
        uint id = wParam & 0xFFFF;
        int code = (int)(wParam >> 16);
        if (lParam == 0)
        {
            if (id == 0) return 0;
            code = 0;
        }
        else if (Reflect(wnd, lParam, code, 0xBD11, null)) return 1;
        return CCmdTarget_OnCmdMsg(wnd, id, code, null, null);
    }

    // CWnd::OnNotify: reflected first to the sender (0xBC4E entries), then entries WM_NOTIFY/code/idFrom.
    // NMHDR in the 32-bit layout: hwndFrom @0, idFrom @4, code @8.
    static int OnNotify(void* wnd, int lParam, int* pResult)
    {
        byte* nm = (byte*)(nint)lParam;
        int code = *(int*)(nm + 8);
        AFX_NOTIFY n;
        n.pResult = pResult;
        n.pNMHDR = nm;
        if (Reflect(wnd, *(int*)nm, code, 0xBC4E, &n)) return 1;
        return CCmdTarget_OnCmdMsg(wnd, *(uint*)(nm + 4), MakeCode(code, 0x4E), &n, null);
    }

    /// <summary>
    /// CCmdTarget::OnCmdMsg: nCode = MAKELONG(notification, message) (message 0 = WM_COMMAND).
    /// Command handlers: Sig_v_v, Sig_v_v_u (given the id), Sig_i_v (its BOOL is returned);
    /// notify handlers get (NMHDR*, LRESULT*) from pExtra (AFX_NOTIFY*).
    /// </summary>
    internal static int CCmdTarget_OnCmdMsg(void* obj, uint nID, int nCode, void* pExtra, void* pHandlerInfo)
    {
        uint msg = (uint)nCode >> 16;
        if (msg == 0) msg = 0x111;
        var e = FindEntry(obj, msg, (uint)nCode, nID);
        if (e == null) return 0;
        if (msg == 0x4E || msg == 0xBC4E)
            ((delegate*<void*, void*, int*, void>)e->pfn)(obj, ((AFX_NOTIFY*)pExtra)->pNMHDR, ((AFX_NOTIFY*)pExtra)->pResult);
        else if (e->nSig == Sig_v_v_u) ((delegate*<void*, uint, void>)e->pfn)(obj, nID);
        else if (e->nSig == Sig_i_v) return ((delegate*<void*, int>)e->pfn)(obj);
        else ((delegate*<void*, void>)e->pfn)(obj);
        return 1;
    }

    /// <summary>
    /// Routing entry for SendMessage to a window an object owns: the object's OnWndMsg virtual
    /// (CWnd_OnWndMsg unless overridden). True when the message map handled it.
    /// </summary>
    internal static bool AfxCallWndProc(void* obj, int hwnd, uint msg, uint wParam, int lParam, out int result)
    {
        int r = 0;
        nint f = Virt(obj, VtOnWndMsg);
        var saved = AfxLastSentMsg; // the message CWnd::Default (rwj) passes on
        AfxLastSentMsg = new tagMSG { hwnd = hwnd, message = msg, wParam = wParam, lParam = lParam };
        try
        {
            bool done = (f != 0 ? ((delegate*<void*, uint, uint, int, int*, int>)f)(obj, msg, wParam, lParam, &r)
                : CWnd_OnWndMsg((CWnd*)obj, msg, wParam, lParam, &r)) != 0;
            result = r;
            return done;
        }
        finally { AfxLastSentMsg = saved; }
    }

    // CWnd's owner-draw defaults: reflect to the control's DrawItem/MeasureItem/CompareItem virtual
    // (32-bit structs: DRAWITEMSTRUCT hwndItem @20, MEASUREITEMSTRUCT CtlID @4, COMPAREITEMSTRUCT hwndItem @8; CtlType 1 = menu).
    static void CWnd_OnDrawItem(void* wnd, int id, void* dis)
    {
        if (*(int*)dis == 1) return;
        void* c = WndGetObject(*(int*)((byte*)dis + 20));
        nint f = c == null ? 0 : Virt(c, VtDrawItem);
        if (f != 0) ((delegate*<void*, void*, void>)f)(c, dis);
    }

    static void CWnd_OnMeasureItem(void* wnd, int id, void* mis)
    {
        if (*(int*)mis == 1) return;
        void* c = WndGetObject(GetDlgItem(((CWnd*)wnd)->m_hWnd, *(int*)((byte*)mis + 4)));
        nint f = c == null ? 0 : Virt(c, VtMeasureItem);
        if (f != 0) ((delegate*<void*, void*, void>)f)(c, mis);
    }

    static int CWnd_OnCompareItem(void* wnd, uint wParam, int lParam)
    {
        void* c = WndGetObject(*(int*)((nint)lParam + 8));
        nint f = c == null ? 0 : Virt(c, VtCompareItem);
        return f != 0 ? ((delegate*<void*, void*, int>)f)(c, (void*)(nint)lParam) : 0;
    }

    // CDialog's WM_INITDIALOG: the OnInitDialog virtual.
    static int CDialog_HandleInitDialog(void* dlg, uint wParam, int lParam)
    {
        nint f = Virt(dlg, VtOnInitDialog);
        return f != 0 ? ((delegate*<void*, int>)f)(dlg) : 1;
    }

    // ---- CArchive over a byte stream (a file or memory) ----
    sealed class ArchiveState
    {
        internal MemoryStream S;
        internal string Path;
        internal readonly Dictionary<nint, int> Stored = new Dictionary<nint, int>(); // class/object -> map index
        internal readonly List<(nint p, uint schema)> Loaded = new List<(nint, uint)> { (0, 0) }; // index 0 = null
    }
    static readonly Dictionary<nint, ArchiveState> archives = new Dictionary<nint, ArchiveState>();
    static ArchiveState Arc(CArchive* ar) { lock (archives) return archives[(nint)ar]; }

    /// <summary>
    /// A CArchive for storing (path: the file written by ArchiveClose, or null for memory only) or for
    /// loading the file at path.
    /// </summary>
    internal static CArchive* ArchiveOpen(string path, bool storing) =>
        ArchiveNew(storing ? new MemoryStream() : new MemoryStream(File.ReadAllBytes(path), false), path, storing);

    /// <summary>A loading CArchive over bytes in memory.</summary>
    internal static CArchive* ArchiveOpen(byte[] data) => ArchiveNew(new MemoryStream(data, false), null, false);

    static CArchive* ArchiveNew(MemoryStream s, string path, bool storing)
    {
        var ar = (CArchive*)ArenaAlloc(sizeof(CArchive));
        ar->m_nMode = storing ? 0 : 1;
        ar->m_nObjectSchema = uint.MaxValue;
        lock (archives) archives[(nint)ar] = new ArchiveState { S = s, Path = path };
        return ar;
    }

    /// <summary>Closes the archive; a storing one is written to its file (if any). Returns the bytes stored.</summary>
    internal static byte[] ArchiveClose(CArchive* ar)
    {
        var st = Arc(ar);
        byte[] bytes = st.S.ToArray();
        if (maz(ar) != 0 && st.Path != null) File.WriteAllBytes(st.Path, bytes);
        lock (archives) archives.Remove((nint)ar);
        ArenaFree(ar);
        return bytes;
    }

    internal static void sds(CArchive* ar, void* p, uint n) => Arc(ar).S.Write(new ReadOnlySpan<byte>(p, (int)n));

    // CArchive::EnsureRead: a short read throws CArchiveException endOfFile.
    internal static void ndk(CArchive* ar, void* p, uint n)
    {
        if (Arc(ar).S.Read(new Span<byte>(p, (int)n)) != (int)n) AfxThrowArchiveException(3, null);
    }

    static CArchive* Put<T>(CArchive* ar, T v) where T : unmanaged { sds(ar, &v, (uint)sizeof(T)); return ar; }
    static T Get<T>(CArchive* ar) where T : unmanaged { T v; ndk(ar, &v, (uint)sizeof(T)); return v; }

    internal static int maz(CArchive* ar) => (ar->m_nMode & 1) == 0 ? 1 : 0; // IsStoring
    internal static int CArchive_IsStoring(CArchive* ar) => maz(ar);
    internal static CArchive* mle(CArchive* ar, uint v) => Put(ar, v);
    internal static CArchive* mle(CArchive* ar, int v) => Put(ar, v);
    internal static CArchive* mue(CArchive* ar, int* p) { *p = Get<int>(ar); return ar; }
    internal static CArchive* mue(CArchive* ar, uint* p) { *p = Get<uint>(ar); return ar; }
    internal static CArchive* slk(CArchive* ar, uint v) => Put(ar, v);
    internal static CArchive* slj(CArchive* ar, uint* p) => mue(ar, p);
    internal static CArchive* CArchive_WriteUInt(CArchive* ar, uint v) => slk(ar, v);
    internal static CArchive* CArchive_ReadUInt(CArchive* ar, uint* p) => slj(ar, p);

    // WriteCount/ReadCount: a WORD, or 0xFFFF and a DWORD.
    internal static void sdv(CArchive* ar, uint n)
    {
        if (n < 0xFFFF) Put(ar, (ushort)n);
        else Put(Put(ar, (ushort)0xFFFF), n);
    }
    internal static uint sdu(CArchive* ar) { ushort w = Get<ushort>(ar); return w != 0xFFFF ? w : Get<uint>(ar); }

    // GetObjectSchema: the schema of the object being read, once; then (UINT)-1.
    internal static uint CArchive_GetObjectSchema(CArchive* ar) { uint n = ar->m_nObjectSchema; ar->m_nObjectSchema = uint.MaxValue; return n; }

    static void SerializeObject(void* ob, CArchive* ar)
    {
        nint f = Virt(ob, VtSerialize);
        if (f != 0) ((delegate*<void*, CArchive*, void>)f)(ob, ar);
    }

    // An index tag: a WORD below 0x7FFF (class indexes with 0x8000 set), else 0x7FFF and a DWORD (class bit 0x80000000).
    static void PutTag(CArchive* ar, uint tag)
    {
        if ((tag & 0x7FFFFFFF) < 0x7FFF) Put(ar, (ushort)(tag & 0x7FFF | tag >> 16 & 0x8000));
        else Put(Put(ar, (ushort)0x7FFF), tag);
    }

    /// <summary>
    /// CArchive::WriteObject in MFC's format: 0 for null, the index of an object already written, or the
    /// class (0xFFFF, WORD schema, WORD length, ASCII name; or its index) and then the object's Serialize.
    /// </summary>
    internal static void CArchive_WriteObject(CArchive* ar, CObject* ob)
    {
        var st = Arc(ar);
        if (ob == null) { Put(ar, (ushort)0); return; }
        if (st.Stored.TryGetValue((nint)ob, out int ix)) { PutTag(ar, (uint)ix); return; }
        var rc = ClassOf(ob);
        if (st.Stored.TryGetValue((nint)rc, out ix)) PutTag(ar, 0x80000000 | (uint)ix);
        else
        {
            byte[] name = Encoding.ASCII.GetBytes(ClassName(rc));
            Put(Put(Put(ar, (ushort)0xFFFF), (ushort)rc->m_wSchema), (ushort)name.Length);
            fixed (byte* p = name) sds(ar, p, (uint)name.Length);
            st.Stored[(nint)rc] = st.Stored.Count + 1;
        }
        st.Stored[(nint)ob] = st.Stored.Count + 1;
        SerializeObject(ob, ar);
    }

    static (nint p, uint schema) Loaded(ArchiveState st, uint ix)
    {
        if (ix >= st.Loaded.Count) AfxThrowArchiveException(5, null);
        return st.Loaded[(int)ix];
    }

    /// <summary>
    /// CArchive::ReadObject: the class is found by name (ClassesByName) and must be rc or derive from it
    /// (else badClass); its schema must match unless VERSIONABLE_SCHEMA (else badSchema). The new object
    /// is Serialized with m_nObjectSchema = the stored schema. Null comes back as null.
    /// </summary>
    internal static CObject* CArchive_ReadObject(CArchive* ar, CRuntimeClass* rc)
    {
        var st = Arc(ar);
        uint tag = Get<ushort>(ar), schema;
        CRuntimeClass* cls;
        if (tag == 0x7FFF) tag = Get<uint>(ar);
        else if ((tag & 0x8000) != 0) tag = tag == 0xFFFF ? uint.MaxValue : 0x80000000 | tag & 0x7FFF;
        if (tag == uint.MaxValue)
        {
            schema = Get<ushort>(ar);
            var name = new byte[Get<ushort>(ar)];
            fixed (byte* p = name) ndk(ar, p, (uint)name.Length);
            nint got;
            lock (ClassesByName) if (!ClassesByName.TryGetValue(Encoding.ASCII.GetString(name), out got)) AfxThrowArchiveException(6, null);
            cls = (CRuntimeClass*)got;
            if ((cls->m_wSchema & 0x7FFFFFFF) != schema && (cls->m_wSchema & 0x80000000) == 0) AfxThrowArchiveException(7, null);
            st.Loaded.Add((got, schema));
        }
        else if ((tag & 0x80000000) != 0)
        {
            var c = Loaded(st, tag & 0x7FFFFFFF);
            cls = (CRuntimeClass*)c.p;
            schema = c.schema;
        }
        else
        {
            var old = (CObject*)Loaded(st, tag).p;
            if (old != null && rc != null && ryb(old, rc) == 0) AfxThrowArchiveException(6, null);
            return old;
        }
        if (rc != null && !IsDerived(cls, rc)) AfxThrowArchiveException(6, null);
        var ob = NewObject(cls);
        st.Loaded.Add(((nint)ob, 0));
        uint save = ar->m_nObjectSchema;
        ar->m_nObjectSchema = schema;
        SerializeObject(ob, ar);
        ar->m_nObjectSchema = save;
        return ob;
    }

    internal static int sdn(CArchive* ar, CRuntimeClass* rc) => (int)(nint)CArchive_ReadObject(ar, rc);

    // ---- CObList: nodes of 16 arena bytes, pNext @0, pPrev @4, data @8 (+12 stays zero for pointer-sized reads) ----
    internal static __POSITION* CObList_GetHeadPosition(CObList* l) => (__POSITION*)(nint)l->m_pNodeHead;
    internal static __POSITION* CObList_GetTailPosition(CObList* l) => (__POSITION*)(nint)l->m_pNodeTail;
    internal static CObject** CObList_GetHead(CObList* l) => (CObject**)(nint)(l->m_pNodeHead + 8);
    internal static CObject** CObList_GetTail(CObList* l) => (CObject**)(nint)(l->m_pNodeTail + 8);
    internal static CObject** CObList_GetNext(CObList* l, __POSITION** rPosition)
    {
        int* n = (int*)*rPosition;
        *rPosition = (__POSITION*)(nint)n[0];
        return (CObject**)(n + 2);
    }
    internal static CObject** CObList_GetPrev(CObList* l, __POSITION** rPosition)
    {
        int* n = (int*)*rPosition;
        *rPosition = (__POSITION*)(nint)n[1];
        return (CObject**)(n + 2);
    }
    internal static void CObList_SetAt(CObList* l, __POSITION* pos, CObject* ob) => ((int*)pos)[2] = (int)ob; // SetAt

    static __POSITION* ListInsert(CObList* l, int prev, int next, CObject* ob)
    {
        int* n = (int*)ArenaAlloc(16);
        n[0] = next; n[1] = prev; n[2] = (int)ob;
        if (prev != 0) *(int*)(nint)prev = (int)n; else l->m_pNodeHead = (int)n;
        if (next != 0) ((int*)(nint)next)[1] = (int)n; else l->m_pNodeTail = (int)n;
        l->m_nCount++;
        return (__POSITION*)n;
    }
    internal static __POSITION* CObList_AddTail(CObList* l, CObject* ob) => ListInsert(l, l->m_pNodeTail, 0, ob);

    internal static void CObList_RemoveAt(CObList* l, __POSITION* pos)
    {
        int* n = (int*)pos;
        if (n[1] != 0) *(int*)(nint)n[1] = n[0]; else l->m_pNodeHead = n[0];
        if (n[0] != 0) ((int*)(nint)n[0])[1] = n[1]; else l->m_pNodeTail = n[1];
        l->m_nCount--;
        ArenaFree(n);
    }

    internal static void CObList_RemoveAll(CObList* l)
    {
        for (int n = l->m_pNodeHead, next; n != 0; n = next)
        {
            next = *(int*)(nint)n;
            ArenaFree((void*)(nint)n);
        }
        l->m_pNodeHead = l->m_pNodeTail = l->m_nCount = 0;
    }
    internal static void CObList_Destruct(CObList* l) => CObList_RemoveAll(l); // ~CObList

    /// <summary>CObList::Find: the position of ob after startAfter (null = from the head), or null.</summary>
    internal static __POSITION* CObList_Find(CObList* l, CObject* ob, __POSITION* startAfter = null)
    {
        for (int n = startAfter == null ? l->m_pNodeHead : *(int*)startAfter; n != 0; n = *(int*)(nint)n)
            if (((int*)(nint)n)[2] == (int)ob) return (__POSITION*)(nint)n;
        return null;
    }

    // ---- CArray-shaped arrays: the 4-byte ones share ak's SetSize (rhl) and bounds-checked access (slv) ----
    internal static void SegmentArray_SetAtGrow(ak* a, int nIndex, CSegment* newElement) // SetAtGrow
    {
        if (nIndex < 0) AfxThrowInvalidArgException();
        if (nIndex >= *(int*)((nint)a + 8)) rhl(a, nIndex + 1, -1);
        *(int*)(nint)(*(int*)((nint)a + 4) + nIndex * 4) = (int)newElement;
    }
    internal static void PathArray_SetAtGrow(am* a, int nIndex, Gdiplus.GraphicsPath* newElement) => SegmentArray_SetAtGrow((ak*)a, nIndex, (CSegment*)newElement);
    internal static void WordArray_SetSize(qx* a, int nNewSize, int nGrowBy) => rhl((ak*)a, nNewSize, nGrowBy);
    internal static void WordArray_SetAtGrow(qx* a, int nIndex, CWord* newElement) => SegmentArray_SetAtGrow((ak*)a, nIndex, (CSegment*)newElement);
    internal static void SerializeWordElements(CArchive* ar, int pElements, int nCount) => rhn(ar, (CSegment**)(nint)pElements, nCount);
    internal static void CPtrArray_SetSize(CPtrArray* a, int nNewSize, int nGrowBy) => rhl((ak*)a, nNewSize, nGrowBy);
    internal static void CPtrArray_SetAtGrow(CPtrArray* a, int nIndex, void* newElement) => SegmentArray_SetAtGrow((ak*)a, nIndex, (CSegment*)newElement);
    internal static void CUIntArray_SetSize(CUIntArray* a, int nNewSize, int nGrowBy) => rhl((ak*)a, nNewSize, nGrowBy);
    internal static void CUIntArray_SetAtGrow(CUIntArray* a, int nIndex, uint newElement) => SegmentArray_SetAtGrow((ak*)a, nIndex, (CSegment*)(nint)newElement);
    internal static int ppr(CObArray* a, int nIndex) => *(int*)slv((ak*)a, nIndex); // GetAt
    internal static int PointArray_GetSize(an* a) => *(int*)((nint)a + 8); // GetSize

    // ap: CArray of CSingleAnchorBase by value.
    internal static int rlo(ap* a) => *(int*)((nint)a + 8);
    internal static int rlp(ap* a) => rlo(a) == 0 ? 1 : 0;
    internal static void AnchorArray_RemoveAll(ap* a) // RemoveAll = SetSize(0, -1)
    {
        rws(*(int*)((nint)a + 4));
        *(int*)((nint)a + 4) = *(int*)((nint)a + 8) = *(int*)((nint)a + 12) = 0;
    }
    internal static CSingleAnchorBase* AnchorArray_ElementAt(ap* a, int nIndex)
    {
        if (nIndex < 0 || nIndex >= rlo(a)) AfxThrowInvalidArgException();
        return (CSingleAnchorBase*)(nint)(*(int*)((nint)a + 4) + nIndex * sizeof(CSingleAnchorBase));
    }
    internal static CSingleAnchorBase* AnchorArray_Item(ap* a, int nIndex) => AnchorArray_ElementAt(a, nIndex);
    internal static void AnchorArray_RemoveAt(ap* a, int nIndex, int nCount) // RemoveAt: the rest moves down
    {
        int size = rlo(a), es = sizeof(CSingleAnchorBase);
        if (nIndex < 0 || nCount < 0 || nIndex + nCount > size) AfxThrowInvalidArgException();
        byte* d = (byte*)(nint)(*(int*)((nint)a + 4));
        long n = (long)(size - nIndex - nCount) * es;
        Buffer.MemoryCopy(d + (nIndex + nCount) * es, d + nIndex * es, n, n);
        *(int*)((nint)a + 8) = size - nCount;
    }

    // ---- ATL CString (ATL.CStringT) and CStringArray ----
    static char* emptyString;
    internal static string CStringGet(ATL.CStringT* s) => s->m_pszData == 0 ? "" : new string((char*)(nint)s->m_pszData);
    internal static void CStringSet(ATL.CStringT* s, string v)
    {
        CString_Destruct(s);
        if (v.Length != 0) s->m_pszData = (int)ArenaString(v);
    }
    internal static void CString_Destruct(ATL.CStringT* s) // ~CString
    {
        rws(s->m_pszData);
        s->m_pszData = 0;
    }
    internal static char* CSimpleStringT_GetString(ATL.CSimpleStringT* s) => s->m_pszData != 0 ? (char*)(nint)s->m_pszData // operator PCXSTR
        : emptyString != null ? emptyString : (emptyString = ArenaString(""));
    // operator==(const CStringT&, PCXSTR): 1 when equal (String_Equals tests it != 0)
    internal static int CString_OperatorEquals(ATL.CStringT* s, char* psz) => CStringGet(s) == new string(psz) ? 1 : 0;

    internal static void StringArray_SetSize(CStringArray* a, int nNewSize, int nGrowBy) // SetSize: dropped strings are freed
    {
        for (int i = nNewSize; i >= 0 && i < a->m_nSize; i++) CString_Destruct(StringArray_GetAt(a, i));
        rhl((ak*)a, nNewSize, nGrowBy);
    }
    internal static void StringArray_SetAtGrow(CStringArray* a, int nIndex, char* newElement) // SetAtGrow
    {
        if (nIndex < 0) AfxThrowInvalidArgException();
        if (nIndex >= a->m_nSize) StringArray_SetSize(a, nIndex + 1, -1);
        CStringSet(StringArray_GetAt(a, nIndex), new string(newElement));
    }
    internal static void sig(CStringArray* a, CStringArray* src) // Copy: a becomes a copy of src
    {
        if (a == src) return;
        StringArray_SetSize(a, src->m_nSize, -1);
        for (int i = 0; i < src->m_nSize; i++) CStringSet(StringArray_GetAt(a, i), CStringGet(StringArray_GetAt(src, i)));
    }
}
