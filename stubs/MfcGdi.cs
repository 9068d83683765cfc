// Stand-in for MFC's GDI and resource wrappers (CDC, CGdiObject and its kinds, CImageList, CMenu)
// and ATL's CRect/CPoint/CSize: a plain replacement, not the real library. Each member is a thin
// call into the Win32/GDI stand-ins (stubs/Win32.cs, stubs/Gdi.cs); the 32-bit layout is kept.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct CDC { [FieldOffset(4)] public int m_hDC; [FieldOffset(8)] public int m_hAttribDC; [FieldOffset(12)] public int m_bPrinting; }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CGdiObject { [FieldOffset(4)] public int m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CBitmap { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CBrush { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CPen { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CRgn { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CFont { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CImageList { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CMenu { }
internal struct CRect { public int left, top, right, bottom; }
internal struct CPoint
{
    public int x, y;
    public static implicit operator tagPOINT(CPoint p) => new tagPOINT { x = p.x, y = p.y };
}
internal struct CSize { public int cx, cy; }

internal unsafe partial class Module1
{
    // MFC's handle maps (HandleObjs, stubs/MfcWnd.cs): Attach makes the object permanent for its
    // handle; FromHandle of a handle without one makes a temporary wrapper once (handle at +4).
    static int AttachHandle(void* obj, nint h)
    {
        if ((int)h == 0) return 0;
        *(int*)((byte*)obj + 4) = (int)h;
        HandleObjs[(int)h] = (nint)obj;
        return 1;
    }

    static void* FromHandle(nint h)
    {
        if ((int)h == 0) return null;
        if (!HandleObjs.TryGetValue((int)h, out nint o)) AttachHandle((void*)(o = (nint)ArenaAlloc(8)), h);
        return (void*)o;
    }

    // ---- CGdiObject and its kinds ----
    internal static int scx(CGdiObject* a, void* hObject) => AttachHandle(a, (nint)hObject);
    internal static CGdiObject* scg(void* hObject) => (CGdiObject*)FromHandle((nint)hObject);

    /// <summary>CGdiObject::DeleteObject: Detach, then ::DeleteObject.</summary>
    internal static int CGdiObject_DeleteObject(CGdiObject* a)
    {
        int h = a->m_hObject;
        if (h == 0) return 0;
        HandleObjs.Remove(h);
        a->m_hObject = 0;
        return DeleteObject((void*)h);
    }

    internal static int CBrush_CreateSolidBrush(CBrush* a, uint crColor) => scx((CGdiObject*)a, CreateSolidBrush(crColor));
    // Resources are blank placeholders of a fixed size (the GDI stand-in's LoadBitmapW), whatever the id.
    internal static int CBitmap_LoadBitmap(CBitmap* a, uint nIDResource) =>
        scx((CGdiObject*)a, LoadBitmapW(AfxFindResourceHandle(nIDResource, 2), (ushort)nIDResource));

    // ---- CDC ----
    /// <summary>CDC::Attach: the handle becomes m_hDC and m_hAttribDC.</summary>
    internal static int CDC_Attach(CDC* a, HDC__* hDC)
    {
        if (AttachHandle(a, (nint)hDC) == 0) return 0;
        a->m_hAttribDC = a->m_hDC;
        return 1;
    }

    /// <summary>CDC::SelectGdiObject: the previous object's wrapper.</summary>
    internal static CGdiObject* CDC_SelectGdiObject(int hDC, void* hObject) => scg(SelectObject(hDC, hObject));

    // ---- CImageList, CMenu ----
    internal static int CImageList_Create(CImageList* a, int cx, int cy, uint nFlags, int nInitial, int nGrow) =>
        AttachHandle(a, (nint)ImageList_Create(cx, cy, nFlags, nInitial, nGrow));
    internal static CImageList* sgy(int hImageList) => (CImageList*)FromHandle(hImageList);
    internal static CMenu* CMenu_FromHandle(int hMenu) => (CMenu*)FromHandle(hMenu);
    internal static int CMenu_Attach(CMenu* a, int hMenu) => AttachHandle(a, hMenu);

    // ---- CRect, CPoint, CSize ----
    internal static CRect* CRect_Construct(CRect* a, int l, int t, int r, int b) { SetRect((tagRECT*)a, l, t, r, b); return a; } // CRect(l, t, r, b)
    internal static int CRect_Width(CRect* a) => a->right - a->left;
    internal static void CRect_MoveToY(CRect* a, int y) { a->bottom = a->bottom - a->top + y; a->top = y; } // MoveToY
    internal static CPoint* lvk(CPoint* a) { a->x = 0; a->y = 0; return a; }
    internal static CPoint* lvk(CPoint* a, int x, int y) { a->x = x; a->y = y; return a; }
    internal static CSize* CSize_Construct(CSize* a, int cx, int cy) { a->cx = cx; a->cy = cy; return a; }
    internal static int mbj(CRect* a, tagPOINT point) => PtInRect((tagRECT*)a, point);

    internal static uint AtlGetConversionACP() => 3; // _AtlGetConversionACP: CP_THREAD_ACP
}
