// Stand-in for gdi32 (and the drawing parts of user32 and msimg32): a plain replacement, not the
// real library. DCs, bitmaps, pens, brushes, fonts and regions are table entries holding their
// parameters and selected objects; each drawing call records on the DC what it was asked to draw
// (DcLog) and returns what Win32 returns. Mapping mode is MM_TEXT with zero origins (DP = LP).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // Type = the OBJ_* value: 1 pen, 2 brush, 6 font, 7 bitmap, 8 region, 10 memory DC; 0 = deleted.
    sealed class Gdi
    {
        public int Type, W, H, Bpp = 32, Planes = 1, Style, Width, Bitmap, Pen, Brush, Font, Rgn, BkMode = 2;
        public uint Color, BkColor = 0xFFFFFF, TextColor;
        public byte[] Data;      // LOGFONTW of a font
        public tagPOINT[] Points; // polygon of a region
        public nint Gp;          // GDI+ native bitmap behind a bitmap or DC (stubs/GdiPlus.cs)
        public List<string> Log; // what a DC was asked to draw
    }

    static readonly Dictionary<int, Gdi> Gdis = new();
    static Gdi G(nint h) => Gdis.TryGetValue((int)h, out var g) && g.Type != 0 ? g : null;
    static int NewGdi(Gdi g) { int h = NewHandle(); Gdis[h] = g; return h; }

    /// <summary>Records "Call(a,b,…)" on the DC; 1 when hdc is a DC, else 0.</summary>
    static int Rec(nint hdc, string call, params object[] a)
    {
        var g = G(hdc);
        if (g?.Log == null) return 0;
        g.Log.Add(call + "(" + string.Join(",", a) + ")");
        return 1;
    }

    /// <summary>What the DC was asked to draw, in order.</summary>
    internal static List<string> DcLog(int hdc) => G(hdc)?.Log;

    // ---- stock objects: 0–5 brushes, 6–8 pens, 10–17 fonts, 18 DC brush, 19 DC pen; 20 = a DC's 1x1 mono bitmap ----
    static readonly int[] stock = new int[21];
    static readonly uint[] StockBrushColor = { 0xFFFFFF, 0xC0C0C0, 0x808080, 0x404040, 0, 0 };

    internal static void* GetStockObject(int i)
    {
        if ((uint)i > 20) return null;
        if (stock[i] != 0) return (void*)stock[i];
        var g = i switch
        {
            <= 5 => new Gdi { Type = 2, Color = StockBrushColor[i], Style = i == 5 ? 1 : 0 }, // NULL_BRUSH is BS_NULL
            <= 8 => new Gdi { Type = 1, Color = i == 6 ? 0xFFFFFFu : 0, Width = 1, Style = i == 8 ? 5 : 0 }, // NULL_PEN is PS_NULL
            18 => new Gdi { Type = 2, Color = 0xFFFFFF },
            19 => new Gdi { Type = 1, Width = 1 },
            20 => new Gdi { Type = 7, W = 1, H = 1, Bpp = 1 },
            _ => new Gdi { Type = 6, Data = new byte[92] }
        };
        if (g.Type == 6) { g.Data[0] = 16; g.Data[16] = 144; g.Data[17] = 1; } // height 16, weight 400
        return (void*)(stock[i] = NewGdi(g));
    }

    // ---- DCs: memory DCs, made with the stock pen, brush, font and 1x1 mono bitmap selected ----
    internal static HDC__* CreateCompatibleDC(HDC__* hdc) => (HDC__*)NewGdi(new Gdi
    {
        Type = 10, Log = new(),
        Pen = (int)(nint)GetStockObject(7), Brush = (int)(nint)GetStockObject(0), Font = (int)(nint)GetStockObject(13),
        Bitmap = (int)(nint)GetStockObject(20)
    });

    /// <summary>The GDI+ bitmap behind the DC: its own, else that of its selected bitmap (0 if none).</summary>
    internal static nint DcGdipBitmap(int hdc) => G(hdc) is { } g ? g.Gp != 0 ? g.Gp : G(g.Bitmap)?.Gp ?? 0 : 0;

    /// <summary>Keeps gpBitmap with the DC and with its selected bitmap (not the stock one), so the drawing stays with the bitmap.</summary>
    internal static void DcSetGdipBitmap(int hdc, nint gpBitmap)
    {
        var g = G(hdc);
        if (g == null) return;
        g.Gp = gpBitmap;
        if (g.Bitmap != 0 && g.Bitmap != stock[20]) G(g.Bitmap).Gp = gpBitmap;
    }

    /// <summary>Size of the DC's surface: its selected bitmap's (a DC without one: the screen's).</summary>
    internal static void DcSize(int hdc, out int width, out int height)
    {
        var b = G(G(hdc)?.Bitmap ?? 0);
        width = b?.W ?? 1024;
        height = b?.H ?? 768;
    }

    /// <summary>A bitmap handle for a GDI+ bitmap (GdipCreateHBITMAPFromBitmap).</summary>
    internal static int GdiNewBitmap(int width, int height, nint gpBitmap) => NewGdi(new Gdi { Type = 7, W = width, H = height, Gp = gpBitmap });

    internal static uint GetBkColor(int hdc) => G(hdc)?.BkColor ?? 0xFFFFFFFF;
    internal static uint SetTextColor(int hdc, uint color) { var g = G(hdc); if (g == null) return 0xFFFFFFFF; uint o = g.TextColor; g.TextColor = color; return o; }
    internal static int SetBkMode(int hdc, int mode) { var g = G(hdc); if (g == null) return 0; int o = g.BkMode; g.BkMode = mode; return o; }

    // MM_TEXT with zero origins: logical and device points are the same.
    internal static int DPtoLP(int hdc, tagPOINT* lppt, int c) => G(hdc) != null ? 1 : 0;
    internal static int LPtoDP(int hdc, tagPOINT* lppt, int c) => G(hdc) != null ? 1 : 0;

    // ---- objects ----
    internal static HPEN__* CreatePen(int iStyle, int cWidth, uint color) => (HPEN__*)NewGdi(new Gdi { Type = 1, Style = iStyle, Width = cWidth, Color = color });
    internal static HBRUSH__* CreateSolidBrush(uint color) => (HBRUSH__*)NewGdi(new Gdi { Type = 2, Color = color });
    internal static HBRUSH__* CreatePatternBrush(HBITMAP__* hbm) => (HBRUSH__*)NewGdi(new Gdi { Type = 2, Style = 3, Bitmap = (int)(nint)hbm }); // BS_PATTERN

    /// <summary>Win10 default colours (COLORREF 0x00BBGGRR).</summary>
    internal static uint GetSysColor(int nIndex) => nIndex switch
    {
        4 or 15 or 22 => 0xF0F0F0, 5 or 14 or 20 => 0xFFFFFF, 16 => 0xA0A0A0, 17 => 0x6D6D6D, 21 => 0x696969, 13 => 0xD77800,
        1 => 0x000000, 2 or 27 => 0xD1B499, 3 or 28 => 0xDBCDBF, 12 => 0xABABAB, 24 => 0xE1FFFF,
        _ => 0x000000
    };

    static readonly Dictionary<int, int> SysBrushes = new();

    /// <summary>One shared brush per system colour; it belongs to the system.</summary>
    internal static HBRUSH__* GetSysColorBrush(int nIndex) =>
        (HBRUSH__*)(SysBrushes.TryGetValue(nIndex, out int h) ? h : SysBrushes[nIndex] = NewGdi(new Gdi { Type = 2, Color = GetSysColor(nIndex) }));

    internal static HFONT__* CreateFontIndirectW(tagLOGFONTW* lplf) =>
        (HFONT__*)NewGdi(new Gdi { Type = 6, Data = new ReadOnlySpan<byte>(lplf, 92).ToArray() });

    internal static HRGN__* CreatePolygonRgn(tagPOINT* pptl, int cPoint, int iMode) =>
        cPoint < 3 ? null : (HRGN__*)NewGdi(new Gdi { Type = 8, Points = new ReadOnlySpan<tagPOINT>(pptl, cPoint).ToArray(), Style = iMode });

    internal static HBITMAP__* CreateBitmap(int nWidth, int nHeight, uint nPlanes, uint nBitCount, void* lpBits) =>
        (HBITMAP__*)NewGdi(new Gdi { Type = 7, W = nWidth, H = nHeight, Planes = (int)nPlanes, Bpp = (int)nBitCount });

    /// <summary>The DC's format: a memory DC gives its selected bitmap's depth (1 bpp while the stock bitmap is in).</summary>
    internal static HBITMAP__* CreateCompatibleBitmap(int hdc, int cx, int cy)
    {
        var g = G(hdc);
        if (g == null && hdc != 0) return null;
        return CreateBitmap(cx, cy, 1, (uint)(g?.Type == 10 ? G(g.Bitmap).Bpp : 32), null);
    }

    /// <summary>A blank placeholder of 16x16 for any bitmap resource id.</summary>
    internal static HBITMAP__* LoadBitmapW(int hInstance, ushort lpBitmapName) => CreateBitmap(16, 16, 1, 32, null);

    /// <summary>Selects into the DC and returns the previous object of that kind; a region gives SIMPLEREGION (2).</summary>
    internal static void* SelectObject(int hdc, void* h)
    {
        var d = G(hdc); var o = G((nint)h);
        if (d?.Log == null || o == null) return null;
        int hv = (int)(nint)h, old;
        switch (o.Type)
        {
            case 1: old = d.Pen; d.Pen = hv; break;
            case 2: old = d.Brush; d.Brush = hv; break;
            case 6: old = d.Font; d.Font = hv; break;
            case 7: if (d.Type != 10) return null; old = d.Bitmap; d.Bitmap = hv; d.Gp = 0; break;
            case 8: d.Rgn = hv; return (void*)2;
            default: return null;
        }
        return (void*)old;
    }

    internal static int DeleteObject(void* ho)
    {
        var g = G((nint)ho);
        if (g == null || g.Log != null) return 0;
        if (Array.IndexOf(stock, (int)(nint)ho) < 0 && !SysBrushes.ContainsValue((int)(nint)ho)) g.Type = 0; // stock objects stay
        return 1;
    }

    /// <summary>OBJ_PEN 1, OBJ_BRUSH 2, OBJ_FONT 6, OBJ_BITMAP 7.</summary>
    internal static void* GetCurrentObject(HDC__* hdc, uint type)
    {
        var g = G((nint)hdc);
        return g?.Log == null ? null : (void*)(type switch { 1 => g.Pen, 2 => g.Brush, 6 => g.Font, 7 => g.Bitmap, _ => 0 });
    }

    /// <summary>BITMAP (24 bytes), LOGPEN (16), LOGBRUSH (12) or LOGFONTW (92) in 32-bit layout; null pv asks the size.</summary>
    internal static int GetObjectW(void* h, int c, void* pv)
    {
        var g = G((nint)h);
        if (g == null) return 0;
        int[] v = g.Type switch
        {
            7 => new[] { 0, g.W, g.H, (g.W * g.Bpp + 15) / 16 * 2, g.Planes | g.Bpp << 16, 0 },
            1 => new[] { g.Style, g.Width, 0, (int)g.Color },
            2 => new[] { g.Style, (int)g.Color, g.Bitmap },
            _ => null
        };
        var b = g.Type == 6 ? g.Data : v != null ? MemoryMarshal.AsBytes(v.AsSpan()).ToArray() : null;
        if (b == null) return 0;
        if (pv == null) return b.Length;
        int n = Math.Min(c, b.Length);
        b.AsSpan(0, n).CopyTo(new Span<byte>(pv, n));
        return n;
    }

    // ---- drawing: recorded on the DC ----
    internal static int BitBlt(int hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop) =>
        Rec(hdc, "BitBlt", x, y, cx, cy, (int)(nint)hdcSrc, x1, y1, "0x" + rop.ToString("X8"));

    internal static int PatBlt(HDC__* hdc, int x, int y, int w, int h, uint rop) =>
        Rec((nint)hdc, "PatBlt", x, y, w, h, "0x" + rop.ToString("X8"));

    internal static int TransparentBlt(int hdcDest, int xoriginDest, int yoriginDest, int wDest, int hDest, HDC__* hdcSrc, int xoriginSrc, int yoriginSrc, int wSrc, int hSrc, uint crTransparent) =>
        G((nint)hdcSrc)?.Log == null ? 0 : Rec(hdcDest, "TransparentBlt", xoriginDest, yoriginDest, wDest, hDest, (int)(nint)hdcSrc, xoriginSrc, yoriginSrc, wSrc, hSrc, "0x" + crTransparent.ToString("X6"));

    internal static int FillRgn(int hdc, HRGN__* hrgn, HBRUSH__* hbr) =>
        G((nint)hrgn) == null || G((nint)hbr) == null ? 0 : Rec(hdc, "FillRgn", (int)(nint)hrgn, (int)(nint)hbr);

    internal static int FillRect(int hDC, tagRECT* lprc, HBRUSH__* hbr) => Rec(hDC, "FillRect", lprc->left, lprc->top, lprc->right, lprc->bottom, (int)(nint)hbr);
    internal static int FrameRect(int hDC, tagRECT* lprc, HBRUSH__* hbr) => Rec(hDC, "FrameRect", lprc->left, lprc->top, lprc->right, lprc->bottom, (int)(nint)hbr);
    internal static int DrawFocusRect(int hDC, tagRECT* lprc) => Rec(hDC, "DrawFocusRect", lprc->left, lprc->top, lprc->right, lprc->bottom);
    internal static int Rectangle(int hdc, int left, int top, int right, int bottom) => Rec(hdc, "Rectangle", left, top, right, bottom);

    internal static int Polygon(int hdc, tagPOINT* apt, int cpt)
    {
        if (cpt < 2) return 0;
        var a = new object[cpt * 2];
        for (int i = 0; i < cpt; i++) { a[2 * i] = apt[i].x; a[2 * i + 1] = apt[i].y; }
        return Rec(hdc, "Polygon", a);
    }

    /// <summary>Returns the text height (16 a line).</summary>
    internal static int DrawTextW(int hdc, char* lpchText, int cchText, tagRECT* lprc, uint format)
    {
        string s = cchText < 0 ? new string(lpchText) : new string(lpchText, 0, cchText);
        return Rec(hdc, "DrawTextW", lprc->left, lprc->top, lprc->right, lprc->bottom, format, s) * 16;
    }

    /// <summary>Records the edge; BF_ADJUST (0x2000) shrinks the rect by the edge's width (1 or 2 a side).</summary>
    internal static int DrawEdge(int hdc, tagRECT* qrc, uint edge, uint grfFlags)
    {
        int r = Rec(hdc, "DrawEdge", qrc->left, qrc->top, qrc->right, qrc->bottom, edge, grfFlags);
        if ((grfFlags & 0x2000) != 0)
        {
            int d = ((edge & 3) != 0 ? 1 : 0) + ((edge & 12) != 0 ? 1 : 0);
            if ((grfFlags & 1) != 0) qrc->left += d;    // BF_LEFT
            if ((grfFlags & 2) != 0) qrc->top += d;     // BF_TOP
            if ((grfFlags & 4) != 0) qrc->right -= d;   // BF_RIGHT
            if ((grfFlags & 8) != 0) qrc->bottom -= d;  // BF_BOTTOM
        }
        return r;
    }

    // ---- rect helpers (user32) ----
    internal static int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc) { if (lprcDst == null || lprcSrc == null) return 0; *lprcDst = *lprcSrc; return 1; }
    internal static int SetRect(tagRECT* lprc, int xLeft, int yTop, int xRight, int yBottom) { *lprc = new tagRECT { left = xLeft, top = yTop, right = xRight, bottom = yBottom }; return 1; }
    internal static int SetRectEmpty(tagRECT* lprc) { *lprc = default; return 1; }
    internal static int InflateRect(tagRECT* lprc, int dx, int dy) { lprc->left -= dx; lprc->top -= dy; lprc->right += dx; lprc->bottom += dy; return 1; }
    internal static int PtInRect(tagRECT* lprc, tagPOINT pt) => pt.x >= lprc->left && pt.x < lprc->right && pt.y >= lprc->top && pt.y < lprc->bottom ? 1 : 0;
}
