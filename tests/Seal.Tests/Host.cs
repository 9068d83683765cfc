// What the host (Windows with MFC) does for the tests: makes objects of the program's classes
// through their runtime classes and gives them windows, as the framework would.
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static unsafe class Host
{
    /// <summary>An object of rc with a window of class cls under parent (the framework's Create).</summary>
    public static T* Make<T>(CRuntimeClass* rc, string cls = "Stand-in", CWnd* parent = null, int id = 0, void* ctx = null) where T : unmanaged
    {
        var o = Module1.NewObject(rc);
        Module1.CWnd_CreateStub((CWnd*)o, cls, 0x50000000, parent, id, ctx);
        return (T*)o;
    }

    /// <summary>An MDI frame with a child frame holding a view of a new document, as File/New makes them.</summary>
    public static CNetSeal3View* View(out CNetSeal3Doc* doc, out CMDIFrameWnd* frame)
    {
        frame = Make<CMDIFrameWnd>(Module1.CMDIFrameWnd_GetThisClass(), "Frame");
        var child = Make<CChildFrame>(Module1.CChildFrame_GetThisClass(), "Child", Module1.rxy(frame->m_hWndMDIClient));
        doc = (CNetSeal3Doc*)Module1.NewObject(Module1.CNetSeal3Doc_GetThisClass());
        var ctx = (CCreateContext*)Module1.ArenaAlloc(20);
        *(int*)((byte*)ctx + 4) = (int)(nint)doc; // m_pCurrentDoc
        return Make<CNetSeal3View>(Module1.CNetSeal3View_GetThisClass(), "View", (CWnd*)child, 0xE900, ctx);
    }

    public static CNetSeal3View* View() => View(out _, out _);

    /// <summary>Stores ob through WriteObject and reads it back through ReadObject.</summary>
    public static T* RoundTrip<T>(T* ob, CRuntimeClass* rc) where T : unmanaged
    {
        var ar = Module1.ArchiveOpen(null, true);
        Module1.CArchive_WriteObject(ar, (CObject*)ob);
        var load = Module1.ArchiveOpen(Module1.ArchiveClose(ar));
        var back = (T*)Module1.CArchive_ReadObject(load, rc);
        Module1.ArchiveClose(load);
        return back;
    }

    public static int Int(void* p, int off) => *(int*)((byte*)p + off);
    public static void Set(void* p, int off, int v) => *(int*)((byte*)p + off) = v;

    /// <summary>Messages sent to Spy windows (hwnd, message, wParam, lParam), recorded before a CFrameWnd handles them.</summary>
    public static readonly System.Collections.Generic.List<(int h, uint m, uint w, int l)> Sent = new();
    static int SpyMsg(CWnd* o, uint m, uint w, int l, int* r) { Sent.Add((o->m_hWnd, m, w, l)); return Module1.CWnd_OnWndMsg(o, m, w, l, r); }

    public static CWnd* Spy()
    {
        var rc = Module1.RuntimeClass("HostSpy", 272, 0xFFFF, &Module1.CFrameWnd_GetThisClass);
        rc->Vt[Module1.VtOnWndMsg] = (long)(delegate*<CWnd*, uint, uint, int, int*, int>)&SpyMsg;
        return Make<CWnd>(rc, "Spy");
    }

    public static bool Got(CWnd* spy, uint m, uint w, int l) => Sent.Contains((spy->m_hWnd, m, w, l));

    /// <summary>Gives a seal a cached drawing object (+28, a CGdiObject); a resync (CSealBase_SynchSealBaseObject) drops it.</summary>
    public static void Cache(void* seal) => Set(seal, 32, (int)(nint)Module1.CreateSolidBrush(0));

    /// <summary>A new empty GDI+ path in the arena.</summary>
    public static Gdiplus.GraphicsPath* Path()
    {
        var p = (Gdiplus.GraphicsPath*)Module1.ArenaAlloc(8);
        Module1.GdipCreatePath(Gdiplus.FillMode.FillModeAlternate, p);
        return p;
    }

    /// <summary>The path's points, read back through the code's GraphicsPath wrapper.</summary>
    public static Gdiplus.PointF[] Points(Gdiplus.GraphicsPath* p)
    {
        int n;
        Module1.GdipGetPointCount(*(int*)p, &n);
        var a = new Gdiplus.PointF[n];
        fixed (Gdiplus.PointF* q = a) Module1.GraphicsPathGetPathPoints(p, q, n);
        return a;
    }
}
