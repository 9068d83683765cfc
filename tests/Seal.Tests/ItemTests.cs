/*
 * Tests the canvas item list and its change flags, image item geometry and parameters, GDI+ image
 * attributes, and path building for shapes. Host.Cache makes the canvas value at offset 32
 * nonzero. Whether a setter then clears it shows whether that setter resyncs the canvas.
 */
using System.Linq;
using Gdiplus;
using Xunit;
using static Module1;

public unsafe class ItemTests
{
    static CItemBase* Image() => (CItemBase*)NewObject(qnu());

    [Fact]
    public void CanvasWitnessListAndTieTu()
    {
        var c = (CHuaBu*)NewObject(CHuaBu_GetThisClass());
        var list = (CObList*)((byte*)c + 68);
        CItemBase* a = Image(), b = Image(), d = Image(), e = Image();
        CObList_AddTail(list, (CObject*)a);
        // CanvasSwitchItem puts e in b's place in the list, so walking the list yields a, e, d.
        CanvasSwitchItem(c, CObList_AddTail(list, (CObject*)b), e);
        CObList_AddTail(list, (CObject*)d);
        var pos = CHuaBu_GetWitnessHeadPosition(c);
        Assert.True(CHuaBu_GetWitnessNext(c, &pos) == a && CHuaBu_GetWitnessNext(c, &pos) == e);
        Assert.True(CHuaBu_GetWitnessHead(c) == a && CHuaBu_GetWitnessTail(c) == d);
        pos = CObList_GetTailPosition(list);
        Assert.True(CHuaBu_GetWitnessPrev(c, &pos) == d && CHuaBu_GetWitnessPrev(c, &pos) == e);

        Host.Cache(c);
        CHuaBu_SetApplyTieTu(c, 0); // no change: no resync
        Assert.NotEqual(0, Host.Int(c, 32));
        CHuaBu_SetApplyTieTu(c, 1);
        Assert.Equal((1, 0), (CHuaBu_IsApplyTieTu(c), Host.Int(c, 32)));
        Host.Cache(c);
        // SetWeiTiao leaves the cache in place, while SetMiDu clears it.
        CHuaBu_SetWeiTiao(c, 1);
        Assert.NotEqual(0, Host.Int(c, 32));
        CHuaBu_SetMiDu(c, 7);
        Assert.Equal((7, 0), (CHuaBu_GetMiDu(c), Host.Int(c, 32)));
        Host.Cache(c);
        CHuaBu_SetBitmap(c, null); // the same bitmap again still resyncs
        Assert.Equal(0, Host.Int(c, 32));
        Host.Cache(c);
        CanvasDraw(c);
        Assert.True(CHuaBu_GetWitnessHeadPosition(c) == null && Host.Int(c, 32) == 0);
    }

    [Fact]
    public void ImageItemRectParamAndAttributes()
    {
        var it = (CImageItem*)Image();
        // The centre (100, 50) sits at offsets 12 and 16, the height 20 at offset 40 and the width
        // 11 at offset 44. The halves, 5 and 10, give the rect.
        Host.Set(it, 12, 100); Host.Set(it, 16, 50); Host.Set(it, 40, 20); Host.Set(it, 44, 11);
        CRect r;
        ImageItemGetRect(it, &r);
        Assert.Equal((95, 40, 105, 60), (r.left, r.top, r.right, r.bottom)); // odd width loses a unit
        Host.Set(it, 68, 3); Host.Set(it, 72, 4); Host.Set(it, 76, unchecked((int)0xFF112233)); Host.Set(it, 80, 0x0605);
        var p = (WenXianParamStru*)ArenaAlloc(20);
        // The colour at offset 76 loses its top byte and has its outer two bytes swapped, so
        // 0xFF112233 becomes 0x332211.
        ImageItemGetParam(it, p);
        Assert.Equal((3, 4, 0x332211, 0x0605), (Host.Int(p, 0), Host.Int(p, 4), Host.Int(p, 8), Host.Int(p, 12)));

        var at = (ImageAttributes*)ArenaAlloc(8);
        ImageAttributesInit(at);
        Assert.True(GdipHandle(at->nativeImageAttr) != 0 && at->lastResult == Status.Ok);
        var map = ColorMapInit((ColorMap*)ArenaAlloc(8));
        map->oldColor.Argb = 0xFFFF0000;
        Assert.Equal(Status.Ok, ImageAttributesSetRemapTable(at, 1, map, ColorAdjustType.ColorAdjustTypeBitmap));
        // A null map fails, and the failure is kept in lastResult.
        var bad = ImageAttributesSetRemapTable(at, 1, null, 0);
        Assert.True(bad != Status.Ok && at->lastResult == bad);
        var m = (ColorMatrix*)ArenaAlloc(100);
        // Ones at indices 0, 6, 12, 18 and 24 fill the diagonal of the 5 by 5 matrix.
        for (int i = 0; i < 25; i += 6) m->m[i] = 1;
        Assert.Equal(Status.Ok, ImageAttributesSetColorMatrix(at, m, 0, 0));
        Assert.Equal(bad, at->lastResult); // an Ok does not clear an earlier failure
        int h = at->nativeImageAttr;
        ImageAttributesDispose(at);
        Assert.Equal(0, GdipHandle(h));
    }

    static void SetPoints(an* a, params int[] xy)
    {
        // Sizing first, with step -1, gives PointArray_Item a slot for every pair.
        rez(a, xy.Length / 2, -1);
        for (int i = 0; i < xy.Length / 2; i++) lvk(PointArray_Item(a, i), xy[2 * i], xy[2 * i + 1]);
    }

    [Fact]
    public void ShapesBuildPaths()
    {
        var bc = (CLineCharacterBase*)NewObject(CBrokenLineCharacter_GetThisClass());
        SetPoints(&bc->m_points, 0, 0, 40, 0, 40, 30);
        Host.Set(bc, 0xbc, 1); // closed
        var path = Host.Path();
        CBrokenLineCharacter_AddToPath((CBrokenLineCharacter*)bc, path);
        var p = Host.Points(path);
        Assert.Equal((0f, 0f, 40f, 30f), (p[^1].X, p[^1].Y, p[2].X, p[2].Y)); // closed back to the first point
        // The closed path is (0, 0), (40, 0), (40, 30), (0, 0), so after reversing, (40, 30) comes
        // second.
        GraphicsPath_Reverse(path);
        Assert.Equal((40f, 30f), (Host.Points(path)[1].X, Host.Points(path)[1].Y));
        Matrix mx;
        mx.lastResult = GdipCreateMatrix2(1, 0, 0, 1, 0, 0, &mx);
        MatrixTranslate(&mx, 5, 7, MatrixOrder.MatrixOrderPrepend);
        // A null matrix leaves the path unchanged and reports Ok.
        Assert.Equal(Status.Ok, GraphicsPathTransform(path, null));
        GraphicsPathTransform(path, &mx);
        Assert.Equal((45f, 37f), (Host.Points(path)[1].X, Host.Points(path)[1].Y));
        Pen pen;
        pen.lastResult = GdipCreatePen1(0xFF000000, 6, Unit.UnitWorld, &pen);
        GraphicsPath_AddLine(path = Host.Path(), 0, 0, 40, 0);
        // A pen 6 units wide widens the line to 3 units on each side of y = 0.
        Assert.Equal(Status.Ok, GraphicsPath_Widen(path, &pen, null, 0.25f));
        Assert.Equal((3f, -3f), (Host.Points(path).Max(q => q.Y), Host.Points(path).Min(q => q.Y)));

        var sp = (CSealLineBase*)NewObject(CSpline_GetThisClass());
        SetPoints((an*)((byte*)sp + 56), 0, 0, 40, 0, 40, 30);
        SplineCurve((CSpline*)sp, path = Host.Path());
        p = Host.Points(path);
        // Three points make two cubic spans, 1 + 2 * 3 = 7 points ending at the last point.
        // Closing the curve adds a third span back to the start, giving 1 + 3 * 3 = 10 points.
        Assert.Equal((7, 40f, 30f), (p.Length, p[^1].X, p[^1].Y));
        Host.Set(sp, 48, 1); // closed
        SplineCurve((CSpline*)sp, path = Host.Path());
        Assert.Equal(10, Host.Points(path).Length);

        int dB, dH;
        TriangleGetDhDb(null, 100, 100, 10, &dB, &dH);
        Assert.Equal((16, 22), (dB, dH));
    }
}
