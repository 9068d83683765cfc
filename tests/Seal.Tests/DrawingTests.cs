/*
 * Tests the thin GDI+ and GDI wrappers by drawing into memory DCs and reading back pixels, saved
 * files and the DC call log. The GDI+ checks rely on the rule that a wrapper records a failing
 * status in lastStatus or lastResult and that reading it through GetLastStatus resets it. The GDI
 * test checks that every CDC or region call reaches the log in order with the expected arguments.
 */
using System.IO;
using Gdiplus;
using Xunit;
using static Module1;
using static Gdiplus.Status;

public unsafe class DrawingTests
{
    static T* New<T>(int n = 16) where T : unmanaged => (T*)ArenaAlloc(n);

    [Fact]
    public void GdiPlusWrappers()
    {
        int dc = (int)(nint)CreateCompatibleDC(null), bmp;
        SelectObject(dc, CreateBitmap(20, 20, 1, 32, null));
        var g = New<Graphics>();
        GdipCreateFromHDC(dc, g);
        // Opaque red. c is rebuilt in place below, so the brush keeps the earlier value.
        var c = Color_ConstructFromChannels(New<Color>(), 255, 255, 0, 0);
        var br = New<Brush>();
        GdipCreateSolidFill(Color_GetValue(c), &br->nativeBrush);
        // A null argument fails with InvalidParameter, and that status is kept on g.
        Assert.Equal(InvalidParameter, mlr(g, null, 0, 0));
        // The fill of 10x20 at the origin succeeds, but a later Ok does not clear the earlier
        // error.
        Assert.True(ntn(g, br, 0, 0, 10, 20) == Ok && g->lastStatus == InvalidParameter); // Ok keeps the error
        // Reuses c as colour (1, 2, 255) for a 3-wide pen drawing the line x = 15.
        Graphics_DrawLine(g, Pen_Construct(New<Pen>(), Color_ConstructFromChannels(c, 255, 1, 2, 255), 3), 15, 0, 15, 20);
        uint px, qx;
        GdipBitmapGetPixel(bmp = GdipNewHandle(DcGdipBitmap(dc)), 5, 5, &px);
        GdipBitmapGetPixel(bmp, 15, 9, &qx);
        // Pixel (5, 5) lies in the red fill; (15, 9) lies on the line.
        Assert.Equal((0xFFFF0000u, 0xFF0102FFu, 1, 2, 255), (px, qx, Color_GetR(c), Color_GetG(c), Color_GetB(c)));
        var img = New<Image>();
        GdipCreateBitmapFromScan0(2, 2, 0, 0x26200A, null, &img->nativeImage);
        var png = New<_GUID>();
        *(System.Guid*)png = new("557cf406-1a04-11d3-9a73-0000f81ef32e");
        var file = Path.GetTempFileName();
        // Saving with the encoder succeeds; saving with a null encoder fails and records the
        // status.
        fixed (char* f = file) Assert.True(Image_Save(img, f, png, null) == Ok && Image_Save(img, f, null, null) != Ok);
        // The first read returns the saved failure and the second returns Ok. The file starts with
        // 0x89, the first byte of a PNG signature.
        Assert.True(File.ReadAllBytes(file)[0] == 0x89 && Image_GetLastStatus(img) != Ok && Image_GetLastStatus(img) == Ok); // read and reset
        var fc = New<FontCollection>();
        GdipNewInstalledFontCollection(&fc->nativeFontCollection);
        FontFamily* fams = New<FontFamily>(64), none = FontFamily_ConstructFromName(New<FontFamily>(), ArenaString("No Such Font"), fc);
        int n = 7;
        // A count of 0 is rejected, and n keeps its value of 7.
        Assert.True(FontCollection_GetFamilies(fc, 0, fams, &n) == InvalidParameter && n == 7);
        Assert.True(FontCollection_GetFamilies(fc, 8, fams, &n) == Ok && fc->lastResult == Ok); // Ok overwrites
        // An unknown family leaves a zero handle and reports FontFamilyNotFound once.
        Assert.True(none->nativeFamily == 0 && FontFamily_GetLastStatus(none) == FontFamilyNotFound && FontFamily_GetLastStatus(none) == Ok); // read and reset
    }

    [Fact]
    public void GdiWrappers()
    {
        CDC* dc = New<CDC>(), src = New<CDC>();
        CDC_CreateCompatibleDC(dc, null);
        CDC_CreateCompatibleDC(src, dc);
        // Four objects in one allocation, reached by pointer steps.
        CGdiObject* rgn = New<CGdiObject>(32), br = rgn + 1, pat = rgn + 2, hb = rgn + 3;
        CDC_BitBlt(dc, 1, 2, 3, 4, src, 5, 6, 0xCC0020);
        CDC_PatBlt(dc, 0, 0, 40, 30, 0xF00021);
        // A null source DC returns 0, and nothing reaches the log.
        Assert.Equal(0, MemoryDcTransparentBlt(dc, 0, 0, 8, 8, null, 0, 0, 8, 8, 0xFF00FF));
        MemoryDcTransparentBlt(dc, 0, 0, 8, 8, src, 1, 1, 4, 4, 0xFF00FF);
        var pts = stackalloc tagPOINT[] { new() { x = 0, y = 0 }, new() { x = 10, y = 0 }, new() { x = 5, y = 9 } };
        CBrush_CreateSolidBrush((CBrush*)br, 0xFF);
        Rgn_CreatePolygonRgn((CRgn*)rgn, pts, 3, 1);
        DC_FillRgn(dc, (CRgn*)rgn, (CBrush*)br);
        DC_Polygon(dc, pts, 3);
        var rc = new tagRECT { left = 1, top = 2, right = 9, bottom = 8 };
        CDC_Rectangle(dc, &rc);
        CDC_DrawFocusRect(dc, &rc);
        CBitmap_CreateBitmap((CBitmap*)pat, 8, 8, 1, 1, null);
        CBrush_CreatePatternBrush((CBrush*)hb, (CBitmap*)pat);
        CDC_FrameRect(dc, &rc, (CBrush*)hb);
        int s = src->m_hDC;
        // Raster operations are logged as eight-digit hex, and the transparent colour is logged as
        // given. The null-source call is absent from the list.
        Assert.Equal(new[] { $"BitBlt(1,2,3,4,{s},5,6,0x00CC0020)", "PatBlt(0,0,40,30,0x00F00021)",
            $"TransparentBlt(0,0,8,8,{s},1,1,4,4,0xFF00FF)", $"FillRgn({rgn->m_hObject},{br->m_hObject})",
            "Polygon(0,0,10,0,5,9)", "Rectangle(1,2,9,8)", "DrawFocusRect(1,2,9,8)", $"FrameRect(1,2,9,8,{hb->m_hObject})" },
            DcLog(dc->m_hDC));
    }
}
