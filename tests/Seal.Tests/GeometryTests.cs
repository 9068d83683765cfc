/*
 * Exercises routes, segment lengths, ring text layout, character cutting, string and point arrays,
 * and anchors by building their objects directly in arena memory. Seg, Route, Glyphs and Dc build
 * the inputs, and Host.Set writes single fields by offset. Each test then reads its results back
 * through the module functions, by offset, or from the DC's call log through DcLog.
 */
using System;
using Gdiplus;
using Xunit;
using static Module1;

public unsafe class GeometryTests
{
    static CSegment* Seg(int type, params float[] xy)
    {
        // The 48-byte block holds the type int at 0, the coordinates as floats from offset 4 and
        // the length as a double at 40. Type 0 takes two points and type 1 takes four Bezier
        // points.
        var s = (CSegment*)ArenaAlloc(48);
        *(int*)s = type;
        for (int i = 0; i < xy.Length; i++) ((float*)((byte*)s + 4))[i] = xy[i];
        *(double*)((byte*)s + 40) = CSegment_CalcLength(s);
        return s;
    }

    static CRoutePath* Route(params float[] p) // lines through the points
    {
        var r = (CRoutePath*)ArenaAlloc(32);
        // Each step joins (p[i-2], p[i-1]) to (p[i], p[i+1]). For example, Route(0, 0, 30, 40, 30,
        // 90) gives two lines of length 50, one diagonal and one straight down.
        for (int i = 2; i < p.Length; i += 2) SegmentArray_Add((ak*)r, Seg(0, p[i - 2], p[i - 1], p[i], p[i + 1]));
        return r;
    }

    static CDC* Dc() { var dc = (CDC*)ArenaAlloc(16); CDC_Attach(dc, CreateCompatibleDC(null)); return dc; }

    static void Glyphs(void* ch, int n) // glyph records at +136, the code at +32
    {
        for (int i = 0; i < n; i++)
        {
            var g = (byte*)ArenaAlloc(36);
            *(int*)(g + 20) = 10 + i; *(int*)(g + 28) = 20 + i; *(char*)(g + 32) = (char)('A' + i);
            SegmentArray_SetAtGrow((ak*)((byte*)ch + 136), i, (CSegment*)g);
        }
    }

    [Fact]
    public void RouteWalksItsSegments()
    {
        var r = Route(0, 0, 30, 40, 30, 90);
        Assert.Equal(100, RoutePathGetLength(r), 9);
        Assert.Equal(Math.Atan2(40, 30), RoutePathGetAngleAtDistance(r, 50), 9); // the end of a segment stays in it
        Assert.Equal(0, RoutePathGetAngleAtDistance(r, 101));
        PointF p;
        // 20 + 40 puts the position at 60, which is 10 units into the vertical line, at (30, 50).
        RoutePathSetPos(r, 20); RoutePathOffsetPos(r, 40);
        RoutePathGetCurPoint(r, &p);
        Assert.True(Math.Abs(p.X - 30) < 1e-4 && Math.Abs(p.Y - 50) <= 1); // CSegment_GetParamAtDistance's tolerance is 1 unit
        Assert.Equal(Math.PI / 2, RoutePathGetCurAngle(r), 9);
        Assert.Equal(1, RoutePathIsPosBeforeEnd(r));
        RoutePathOffsetPos(r, 40);
        Assert.Equal(0, RoutePathIsPosBeforeEnd(r));
    }

    [Fact]
    public void SegmentLengthLineExactBezierToPolyline()
    {
        Assert.Equal(50.0, CSegment_CalcLength(Seg(0, 0, 0, 30, 40)));
        // The reference length is a polyline of 2^20 chords along the cubic from (0, 0) through
        // control points (100, 200) and (300, -100) to (400, 100). The (1 - t)^3 weight is left
        // out because the first point is the origin.
        const int N = 1 << 20;
        double sum = 0, px = 0, py = 0;
        for (int i = 1; i <= N; i++)
        {
            double t = (double)i / N, a = 3 * (1 - t) * (1 - t) * t, b = 3 * (1 - t) * t * t, c = t * t * t;
            double x = 100 * a + 300 * b + 400 * c, y = 200 * a - 100 * b + 100 * c;
            sum += Math.Sqrt((x - px) * (x - px) + (y - py) * (y - py));
            px = x; py = y;
        }
        Assert.InRange(CSegment_CalcLength(Seg(1, 0, 0, 100, 200, 300, -100, 400, 100)) - sum, -1e-6, 1e-6);
    }

    static (float, float) Ang(CRingText* t, int style, int ruled)
    {
        Host.Set(t, 204, style); Host.Set(t, 208, ruled);
        float s, w;
        RingTextGetAllRingAng(t, &s, &w);
        return (s, w);
    }

    [Fact]
    public void RingAnglesAndGlyphsAlongRoute()
    {
        var t = (CRingText*)NewObject(qrc());
        Host.Set(t, 196, 12000); Host.Set(t, 200, 500);
        // With the ruled flag, the sweep of 120 runs from 215 to 335, centred on 275. Without it,
        // the sweep runs backwards from 155 to 35, centred on 95. Style 1 keeps the start and
        // halves the sweep, while style 2 starts at 95, the unruled centre, with half the backward
        // sweep.
        Assert.Equal((215f, 120f), Ang(t, 0, 1));
        Assert.Equal((155f, -120f), Ang(t, 0, 0));
        Assert.Equal((215f, 60f), Ang(t, 1, 1));
        Assert.Equal((95f, -60f), Ang(t, 2, 0));

        Host.Set(t, 92, 20); Host.Set(t, 96, 20);
        Glyphs(t, 2);
        var w = WordInit((CWord*)ArenaAlloc(8), 0, 1);
        var ff = (FontFamily*)ArenaAlloc(8);
        fixed (char* n = "DejaVu Sans") FontFamily_ConstructFromName(ff, n, null);
        var r = Route(0, 0, 20, 0, 20, 100);
        Host.Set(t, 208, 0);
        var pts = Host.Points(RingTextLoadBmpRing(t, w, null, null, r, ff));
        // the first glyph stands on the horizontal part, the second, turned, on the vertical one
        Assert.All(pts, q => Assert.True(q.Y < 1 ? q.X > -1 && q.X < 21 && q.Y > -21 : q.X > 20 && q.X < 41 && q.Y < 22));
        Assert.Contains(pts, q => q.Y > 2);
        // The layout advances the route's position, the double at offset 24, to 40 for the two
        // glyphs.
        Assert.Equal(40, *(double*)((byte*)r + 24));
        Host.Set(t, 208, 1);
        // The first layout left the position at 40, past the turn, so it is rewound before laying
        // out again.
        RoutePathSetPos(r, 0);
        pts = Host.Points(RingTextLoadBmpRing(t, w, null, null, r, ff));
        Assert.All(pts, q => Assert.True(q.X > 0 && q.X < 20 && q.Y > 0 && q.Y < 21)); // hanging: inside the turn
    }

    [Fact]
    public void CharactersCutGlyphsAndWords()
    {
        var cv = (CHuaBu*)NewObject(CHuaBu_GetThisClass());
        var ch = (CCharacterBase*)NewObject(CHoriVertText_GetThisClass());
        // The character's owner at offset 4 is the canvas, and Host.Cache makes the canvas value
        // at offset 32 nonzero. Each setter can then be seen either clearing that value or leaving
        // it.
        Host.Set(ch, 4, (int)cv);
        Host.Cache(cv);
        CharacterSetBoldLevel(ch, 0);
        Assert.NotEqual(0, Host.Int(cv, 32));
        CharacterSetBoldLevel(ch, 2);
        Assert.Equal((2, 0), (CharacterGetBoldLevel(ch), Host.Int(cv, 32)));
        CharacterSetHollow(ch, 1); Assert.Equal(1, CharacterGetHollow(ch));
        var lines = (CStringArray*)ArenaAlloc(20);
        fixed (char* x = "ab", y = "cd") { StringArray_Add(lines, x); StringArray_Add(lines, y); }
        // The strings land in the character's own array at offset 68, and the source array still
        // has its two entries afterwards.
        CharacterSetStrArr(ch, lines);
        Assert.Equal((2, 2, "cd"), (StringArray_GetSize(lines), StringArray_GetSize((CStringArray*)((byte*)ch + 68)), CStringGet(StringArray_GetAt((CStringArray*)((byte*)ch + 68), 1))));

        Glyphs(ch, 3);
        CharacterSetCutCharacterIndex(ch, 1);
        Assert.Equal(0, CharacterIsCutCharacter(ch)); // only on a fine-tuned (WeiTiao) canvas
        CHuaBu_SetWeiTiao(cv, 1);
        Assert.Equal(1, CharacterIsCutCharacter(ch));
        int got;
        Assert.Equal((1, ppr((CObArray*)((byte*)ch + 136), 1)), (CharacterGetCutCharacter(ch, (CCharInfo**)&got), got));
        CharacterSetCutCharacterIndex(ch, -1);
        Assert.Equal((0, 0), (CharacterGetCutCharacter(ch, (CCharInfo**)&got), got));

        var w = WordInit((CWord*)ArenaAlloc(8), 1, 2);
        Assert.Equal(2, WordGetLength(w));
        var info = (CCharInfo*)ArenaAlloc(36);
        Host.Set(ch, 108, 1); // connected, written as a word: the word's first glyph gives the style
        // Traced with the glyphs above: offset 20 comes from glyph 1, the word's first (11).
        // Offset 28 and the letter come from glyph 2, the word's entry at index 1 (22 and 'C').
        CharacterSetCutCharInfo(ch, w, 1, info);
        Assert.Equal((11, 22, 'C'), (Host.Int(info, 20), Host.Int(info, 28), *(char*)((byte*)info + 32)));
        // With 3 at offset 112, offset 20 no longer comes from the word's first glyph but from
        // glyph 2 itself, giving 12.
        Host.Set(ch, 112, 3);
        CharacterSetCutCharInfo(ch, w, 1, info);
        Assert.Equal(12, Host.Int(info, 20));

        Host.Set(ch, 108, 0); Host.Set(ch, 112, 0); // Chinese never takes the Bezier style
        var paths = (am*)((byte*)ch + 116);
        var path = Host.Path();
        int h = *(int*)path;
        PathArray_Add(paths, path);
        // The Bezier request is refused: the style at offset 112 stays 0 and the path stays in the
        // array at offset 116.
        CHoriVertText_SetCharStyle((CHoriVertText*)ch, CCharacterBase.CharStyle.Bezier);
        Assert.Equal((0, 1), (Host.Int(ch, 112), PathArrayGetCount(paths)));
        // Switching to WordVertical sets the style to 1, empties the path array and deletes the
        // native path, so its saved handle reads 0.
        CHoriVertText_SetCharStyle((CHoriVertText*)ch, CCharacterBase.CharStyle.WordVertical);
        Assert.Equal((1, 0, (nint)0), (Host.Int(ch, 112), PathArrayGetCount(paths), GdipHandle(h)));
    }

    [Fact]
    public void StringUIntAndPtrArrays()
    {
        var sa = (CStringArray*)ArenaAlloc(20);
        fixed (char* x = "ab", y = "cd") Assert.Equal((0, 1), (StringArray_Add(sa, x), StringArray_Add(sa, y)));
        Assert.Equal(("ab", "cd"), (CStringGet(StringArray_GetAt(sa, 0)), CStringGet(StringArray_Item(sa, 1))));
        Assert.Throws<CInvalidArgException>(() => { StringArray_ElementAt(sa, 2); });
        StringArray_RemoveAll(sa);
        Assert.Equal(0, StringArray_GetSize(sa));
        var ua = (CUIntArray*)ArenaAlloc(20);
        Assert.Equal((0, 1), (CUIntArray_Add(ua, 7), CUIntArray_Add(ua, 9)));
        Assert.Equal((2, 9u), (CUIntArray_GetSize(ua), *CUIntArray_OperatorIndex(ua, 1)));
        CUIntArray_RemoveAll(ua);
        Assert.Equal(0, CUIntArray_GetSize(ua));
        var pa = (CPtrArray*)ArenaAlloc(20);
        Assert.Equal((0, 1), (CPtrArray_Add(pa, sa), CPtrArray_Add(pa, ua)));
        Assert.Equal((int)ua, *(int*)(pa->m_pData + 4));
        CPtrArray_RemoveAll(pa);
        Assert.Equal(0, pa->m_nSize);
    }

    [Fact]
    public void PointArrayGrowthAndInvalidArg()
    {
        // The 20-byte array keeps its data pointer at offset 4, its size at offset 8 and its
        // capacity at offset 12.
        var a = (an*)ArenaAlloc(20);
        rez(a, 3, 10);
        Assert.Equal((3, 10), (Host.Int(a, 8), Host.Int(a, 12))); // the first allocation reserves the step
        PointArray_Item(a, 2)->x = 5; PointArray_Item(a, 0)->y = 42;
        // Shrinking to 1 and growing back to 3 keeps the capacity at 10, as the step reserved it.
        rez(a, 1, -1); rez(a, 3, -1);
        Assert.Equal((0, 10), (PointArray_Item(a, 2)->x, Host.Int(a, 12))); // slots exposed again are zeroed
        // Traced: 11 / 8 = 1 is raised to 4, and 10 + 4 = 14 covers the 11 elements.
        rez(a, 11, 0);
        Assert.Equal(14, Host.Int(a, 12)); // step 0: count / 8, at least 4
        rez(a, 100, -1);
        Assert.Equal(100, Host.Int(a, 12));
        // One more element grows the capacity by one eighth of the count, 12, to 112, and index 0
        // still holds the 42 written earlier.
        rez(a, 101, -1);
        Assert.Equal((112, 42), (Host.Int(a, 12), PointArray_ElementAt(a, 0)->y));
        Assert.Throws<CInvalidArgException>(() => rez(a, -1, -1));
        // Each point takes 8 bytes, so int.MaxValue / 8 + 1 points would overflow an int byte
        // count.
        Assert.Throws<CInvalidArgException>(() => rez(a, int.MaxValue / 8 + 1, -1));
        Assert.Throws<CInvalidArgException>(() => { PointArray_ElementAt(a, 101); });
        Assert.Equal((101, 112), (Host.Int(a, 8), Host.Int(a, 12)));
        PointArray_RemoveAll(a);
        Assert.Equal((0, 0, 0), (Host.Int(a, 4), Host.Int(a, 8), Host.Int(a, 12)));
    }

    [Fact]
    public void ItemAnchorFollowsItsItem()
    {
        var v = Host.View();
        var dc = Dc();
        var it = NewObject(qnu());
        var a = (CItemAnchor*)NewObject(CItemAnchor_GetThisClass());
        CItemAnchor_Reset(a);
        Host.Set(a, 108, 1);
        CPoint c;
        CSize sz;
        CItemAnchor_AttachItem(a, (CItemBase*)it, *lvk(&c, 100, 60), dc);
        Assert.Equal(1, CItemAnchor_IsImageItem(a));
        CItemAnchor_SetCharSize(a, dc, *CSize_Construct(&sz, 30, 10));
        var log = string.Join(" ", DcLog(dc->m_hDC));
        Assert.Contains("FrameRect(100,60,100,60,", log);
        Assert.Contains("FillRect(96,56,104,64,", log); // the centre anchor, 8 units wide
        Assert.Contains("FrameRect(85,55,115,65,", log); // the character size about the centre
        // SetItemSize writes cy (10) to item offset 40 and cx (30) to offset 44.
        CItemAnchor_SetItemSize(a, sz, v);
        Assert.Equal((10, 30), (Host.Int(it, 40), Host.Int(it, 44)));
    }

    [Fact]
    public void CharSizeAnchorHitPerHandleAndDrag()
    {
        var a = (CCharSizeAnchor*)NewObject(CCharSizeAnchor_GetThisClass());
        CRect rc, d; CPoint q;
        CCharSizeAnchor_DrawRect(a, *CRect_Construct(&rc, 0, 0, 100, 50), Dc(), 0xFF, 0xFF00, 6);
        // The eight probe points go clockwise from the top-left corner over the corners and side
        // middles, each nudged by (+2, -2).
        int[] x = { 0, 50, 100, 100, 100, 50, 0, 0 }, y = { 0, 0, 0, 25, 50, 50, 50, 25 }, hit = new int[8];
        for (int i = 0; i < 8; i++) hit[i] = CCharSizeAnchor_HitTest(a, *lvk(&q, x[i] + 2, y[i] - 2));
        Assert.Equal(new[] { 1, 0, 2, 3, 4, 0, 5, 6 }, hit); // no handles at the middles of top and bottom
        Assert.Equal(0, CCharSizeAnchor_HitTest(a, *lvk(&q, 50, 20)));
        CCharSizeAnchor_HitTest(a, *lvk(&q, 100, 50));
        CCharSizeAnchor_GetDragRect(a, &d, *lvk(&q, 120, 70));
        Assert.Equal((0, 0, 120, 70), (d.left, d.top, d.right, d.bottom));
        // The left-middle handle moves only the left edge, and the drag's y of 99 is ignored.
        CCharSizeAnchor_HitTest(a, *lvk(&q, 0, 25));
        CCharSizeAnchor_GetDragRect(a, &d, *lvk(&q, -10, 99));
        Assert.Equal((-10, 0, 100, 50), (d.left, d.top, d.right, d.bottom));
    }
}
