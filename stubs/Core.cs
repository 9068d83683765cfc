// Stand-in for the C runtime heap and the core of MFC's object model (CRuntimeClass, the
// per-object class record, virtual dispatch, message maps). Not the real MFC: a plain stand-in
// that keeps the program's 32-bit layout (see DESIGN.md).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>MFC CRuntimeClass plus the class table of virtuals (Vt, indexed by the Vt* slots).</summary>
internal unsafe struct CRuntimeClass
{
    public char* m_lpszClassName;
    public int m_nObjectSize;
    public uint m_wSchema;
    public delegate*<CRuntimeClass*> m_pfnGetBaseClass;
    public AFX_MSGMAP* m_pMessageMap;
    public delegate*<void*, void> m_pfnConstruct;
    public fixed long Vt[24];
}

/// <summary>MFC message map: the base map and the entries, ended by an entry with nSig 0.</summary>
internal unsafe struct AFX_MSGMAP
{
    public AFX_MSGMAP* pBaseMap;
    public AFX_MSGMAP_ENTRY* lpEntries;
}

internal unsafe struct AFX_MSGMAP_ENTRY
{
    public uint nMessage, nCode, nID, nLastID;
    public int nSig;
    public void* pfn;
}

internal unsafe partial class Module1
{
    // Slots of CRuntimeClass.Vt. A zero slot is inherited from the base class; none at all is MFC's default.
    internal const int VtSerialize = 0, VtGetMessageMap = 1, VtDoDataExchange = 2, VtOnInitDialog = 3,
        VtPreSubclassWindow = 4, VtOnWndMsg = 5, VtDrawItem = 6, VtMeasureItem = 7, VtCompareItem = 8,
        VtCanShow = 9, VtPreTranslateMessage = 10, VtOnUpdate = 11, VtCalcDynamicLayout = 12,
        VtOnToolHitTest = 15,
        VtOnCommand = 16; // int (obj, uint wParam, int lParam): CWnd::OnCommand overrides

    // Signatures of message-map handlers (AFX_MSGMAP_ENTRY.nSig); the object comes first in each.
    internal const int SigEnd = 0,
        Sig_v_v = 1,        // void (obj)                          commands, notifications
        Sig_i_v = 2,        // int (obj)
        Sig_v_u_p = 3,      // void (obj, uint nFlags, CPoint)     mouse buttons, mouse move
        Sig_v_u_ii = 4,     // void (obj, uint nType, int cx, int cy)   WM_SIZE
        Sig_i_u_s_p = 5,    // int (obj, uint nFlags, short zDelta, CPoint)   WM_MOUSEWHEEL
        Sig_v_W = 6,        // void (obj, CWnd*)                   WM_SETFOCUS, WM_KILLFOCUS
        Sig_i_D = 7,        // int (obj, CDC*)                     WM_ERASEBKGND
        Sig_i_CS = 8,       // int (obj, tagCREATESTRUCTW*)        WM_CREATE
        Sig_v_i_NC = 9,     // void (obj, int, tagNCCALCSIZE_PARAMS*)   WM_NCCALCSIZE
        Sig_i_u_i = 10,     // int (obj, uint wParam, int lParam)  raw message
        Sig_i_W_u_u = 11,   // int (obj, CWnd*, uint nHitTest, uint message)  WM_SETCURSOR
        Sig_v_u_W = 12,     // void (obj, uint, CWnd*)             WM_ENTERIDLE
        Sig_v_u_u_i = 13,   // void (obj, uint, uint, int hMenu)   WM_MENUSELECT
        Sig_v_i_DIS = 14,   // void (obj, int id, tagDRAWITEMSTRUCT*)   WM_DRAWITEM
        Sig_v_N_i = 15,     // void (obj, tagNMHDR*, int* pResult) WM_NOTIFY
        Sig_v_v_u = 16,     // void (obj)  WM_COMMAND range handler given the id: void (obj, uint id)
        Sig_v_u_u_u = 17,   // void (obj, uint nChar, uint nRepCnt, uint nFlags)   WM_KEYDOWN, WM_KEYUP, WM_CHAR
        Sig_i_p = 18;       // int (obj, CPoint)                   WM_NCHITTEST

    // ---- C runtime: one low arena, so every object fits the code's 4-byte pointer slots ----
    [DllImport("libc", SetLastError = true)]
    static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    const long ArenaSize = 1L << 30;
    static byte* arenaBase, arenaTop, arenaEnd;

    static void ArenaInit()
    {
        // MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, below 2 GiB.
        for (long at = 0x10000000; arenaBase == null && at + ArenaSize < 0x80000000L; at += 0x10000000)
        {
            nint p = mmap((nint)at, (nuint)ArenaSize, 3, 0x02 | 0x20 | 0x4000 | 0x100000, -1, 0);
            if (p == (nint)at) arenaBase = (byte*)p;
        }
        if (arenaBase == null) throw new OutOfMemoryException("no low arena");
        arenaTop = arenaBase + 16; // keep 0 and small values out of the arena
        arenaEnd = arenaBase + ArenaSize;
    }

    static readonly object arenaLock = new object();
    static readonly Dictionary<nint, int> arenaSizes = new Dictionary<nint, int>();

    /// <summary>Zeroed memory below 2 GiB, 16-byte aligned.</summary>
    internal static void* ArenaAlloc(long size)
    {
        lock (arenaLock)
        {
            if (arenaBase == null) ArenaInit();
            if (size < 0) throw new OutOfMemoryException();
            byte* p = arenaTop;
            long n = (Math.Max(size, 1) + 15) & ~15L;
            if (p + n > arenaEnd) throw new OutOfMemoryException("arena full");
            arenaTop = p + n;
            arenaSizes[(nint)p] = (int)n;
            return p;
        }
    }

    /// <summary>Size that ArenaAlloc gave the block at p (0 if p is not a block).</summary>
    internal static int ArenaSizeOf(void* p)
    {
        lock (arenaLock) return arenaSizes.TryGetValue((nint)p, out int n) ? n : 0;
    }

    internal static void ArenaFree(void* p)
    {
        if (p == null) return;
        lock (arenaLock) arenaSizes.Remove((nint)p);
        ObjectClasses.Remove((nint)p);
    }

    /// <summary>A NUL-terminated UTF-16 copy of s in the arena.</summary>
    internal static char* ArenaString(string s)
    {
        char* p = (char*)ArenaAlloc((s.Length + 1) * 2);
        for (int i = 0; i < s.Length; i++) p[i] = s[i];
        return p;
    }

    // ---- runtime classes, registered once by name (CArchive finds them by name) ----
    internal static readonly Dictionary<string, nint> ClassesByName = new Dictionary<string, nint>();

    /// <summary>
    /// The CRuntimeClass named `name`, made and registered on the first call (so it can be made by
    /// name). schema 0xFFFF is "not serial". construct, if given, records the class's embedded member objects.
    /// </summary>
    internal static CRuntimeClass* RuntimeClass(string name, int size, uint schema, delegate*<CRuntimeClass*> getBase,
        delegate*<void*, void> construct = null)
    {
        lock (ClassesByName)
        {
            if (ClassesByName.TryGetValue(name, out nint got)) return (CRuntimeClass*)got;
            var rc = (CRuntimeClass*)ArenaAlloc(sizeof(CRuntimeClass));
            rc->m_lpszClassName = ArenaString(name);
            rc->m_nObjectSize = size;
            rc->m_wSchema = schema;
            rc->m_pfnGetBaseClass = getBase;
            rc->m_pfnConstruct = construct;
            ClassesByName[name] = (nint)rc;
            return rc;
        }
    }

    internal static string ClassName(CRuntimeClass* rc) => new string(rc->m_lpszClassName);

    // ---- object model: each object's class, keyed by its address (offset 0 stays zero) ----
    internal static readonly Dictionary<nint, nint> ObjectClasses = new Dictionary<nint, nint>();

    internal static void RecordClass(void* obj, CRuntimeClass* rc) => ObjectClasses[(nint)obj] = (nint)rc;

    internal static CRuntimeClass* ClassOf(void* obj) =>
        ObjectClasses.TryGetValue((nint)(uint)(nint)obj, out nint rc) ? (CRuntimeClass*)rc : null;

    internal static CRuntimeClass* BaseOf(CRuntimeClass* rc) =>
        rc == null || rc->m_pfnGetBaseClass == null ? null : rc->m_pfnGetBaseClass();

    /// <summary>The function in class-table slot `slot` for obj's class or its nearest base (0 if none).</summary>
    internal static nint Virt(void* obj, int slot)
    {
        for (var rc = ClassOf(obj); rc != null; rc = BaseOf(rc))
            if (rc->Vt[slot] != 0) return (nint)rc->Vt[slot];
        return 0;
    }

    /// <summary>
    /// Creates an object of rc: zeroed arena memory of its size, its class recorded, then the
    /// constructors (m_pfnConstruct) of its class chain run base first, to record embedded members.
    /// </summary>
    internal static CObject* NewObject(CRuntimeClass* rc)
    {
        var o = ArenaAlloc(rc->m_nObjectSize);
        Construct(o, rc);
        return (CObject*)o;
    }

    /// <summary>Records obj (e.g. an embedded member) as an object of rc and runs its constructors.</summary>
    internal static void Construct(void* obj, CRuntimeClass* rc)
    {
        RecordClass(obj, rc);
        ConstructChain(obj, rc);
    }

    static void ConstructChain(void* obj, CRuntimeClass* rc)
    {
        if (rc == null) return;
        ConstructChain(obj, BaseOf(rc));
        if (rc->m_pfnConstruct != null) rc->m_pfnConstruct(obj);
    }
}
