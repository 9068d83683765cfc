// Segments, route paths, ring text, line points and anchors.
internal unsafe partial class Module1
{
    // ---- segments and route paths ----

    /// <summary>
    /// Arc length of the segment over [t0, t1]: the Romberg integration of the speed rgb that CSegment_CalcLength
    /// does over [0, 1], with the same kum tolerance and 14-row cap.
    /// </summary>
    internal static double rgc(CSegment* a, double t0, double t1)
    {
        double* est = stackalloc double[14];
        double h = t1 - t0, best = 0, diff = kum + 1;
        est[0] = h * (rgb(a, t0) + rgb(a, t1)) / 2.0;
        for (int it = 1, n = 1; diff >= kum && it < 14; n += n, h *= 0.5)
        {
            double next = 0.0, pow4 = 1.0;
            for (int i = 0; i < n; i++) next += rgb(a, t0 + (i + 0.5) * h);
            next = (est[0] + h * next) / 2;
            for (int j = 1; j <= it; j++)
            {
                pow4 *= 4.0;
                best = (pow4 * next - est[j - 1]) / (pow4 - 1);
                est[j - 1] = next;
                next = best;
            }
            diff = fabs(best - est[it - 1]);
            est[it++] = best;
        }
        return best;
    }

    /// <summary>Point of the segment at parameter t: the line P0-P1 (type 0) or the cubic Bezier P0..P3 (type 1).</summary>
    static void SegPoint(CSegment* a, double t, float* xy)
    {
        float* p = (float*)((nint)a + 4);
        double u = 1 - t;
        for (int k = 0; k < 2; k++)
            xy[k] = *(int*)a == 1
                ? (float)(u * u * u * p[k] + 3 * u * u * t * p[2 + k] + 3 * u * t * t * p[4 + k] + t * t * t * p[6 + k])
                : (float)(p[k] + t * (p[2 + k] - p[k]));
    }

    /// <summary>
    /// Point at dDist along the route: the segment holding it is found as RoutePathGetAngleAtDistance does (a distance equal to
    /// a segment's length stays in it), the parameter there by CSegment_GetParamAtDistance. Past the end the result is left as it is.
    /// </summary>
    internal static void RoutePathGetPointAtDistance(CRoutePath* a, Gdiplus.PointF* pF, double dDist)
    {
        for (int i = 0, c = rhd((ak*)a); i < c; i++)
        {
            var seg = (CSegment*)*(int*)slv((ak*)a, i);
            double len = rge(seg);
            if (dDist <= len) { SegPoint(seg, CSegment_GetParamAtDistance(seg, dDist), (float*)pF); return; }
            dDist -= len;
        }
    }

    // ---- ring text: one word's glyphs laid along the route from its current position ----

    // Rule type 0: the lower arc, run from left to right; the glyphs stand on the route, tops to the centre.
    internal static Gdiplus.GraphicsPath* RingTextWordPathStanding(CRingText* a, CWord* pWord, Gdiplus.Graphics* pg, Gdiplus.Brush* br, CRoutePath* pRoute, Gdiplus.FontFamily* pFontfamily) =>
        RingWord(a, pWord, pg, br, pRoute, pFontfamily, false);

    // Other rule types: the upper arc, run clockwise; the glyphs hang from the route, tops outwards.
    internal static Gdiplus.GraphicsPath* RingTextWordPathHanging(CRingText* a, CWord* pWord, Gdiplus.Graphics* pg, Gdiplus.Brush* br, CRoutePath* pRoute, Gdiplus.FontFamily* pFontfamily) =>
        RingWord(a, pWord, pg, br, pRoute, pFontfamily, true);

    /// <summary>
    /// Each glyph (its code from the word's glyph record, CharacterSetCutCharInfo) gets a cell of the
    /// character size (cx +96, cy +92): the route advances cx / 2 to the cell's centre, the cell is turned
    /// to the route's angle there and set on the route (hanging or standing), then the route advances
    /// cx / 2 more. The path is kept in the current glyph's frame while glyphs are added and moved into
    /// place at the end. A new path (GdipAlloc, freed by its deleting destructor) is returned, and filled
    /// on pg with br when both are given.
    /// </summary>
    static Gdiplus.GraphicsPath* RingWord(CRingText* a, CWord* pWord, Gdiplus.Graphics* pg, Gdiplus.Brush* br, CRoutePath* pRoute, Gdiplus.FontFamily* pFontfamily, bool hang)
    {
        var ch = (CCharacterBase*)a;
        float cx = *(int*)((nint)a + 96), cy = *(int*)((nint)a + 92);
        int style = (*(int*)((nint)a + 56) != 0 ? 1 : 0) | (*(int*)((nint)a + 52) != 0 ? 2 : 0);
        var path = (Gdiplus.GraphicsPath*)GdipAlloc(8);
        GdipCreatePath(Gdiplus.FillMode.FillModeAlternate, path);
        Gdiplus.StringFormat fmt;
        StringFormat_Construct(&fmt, 0x5000, 0); // NoWrap | NoClip
        StringFormat_SetAlignment(&fmt, Gdiplus.StringAlignment.StringAlignmentCenter);
        var cell = new Gdiplus.RectF { X = -cx / 2, Y = hang ? 0 : -cy, Width = cx, Height = cy };
        CCharInfo info;
        Gdiplus.PointF pt, prev = default;
        double ang = 0, prevAng = 0;
        for (int i = 0, n = WordGetLength(pWord); i < n; i++)
        {
            RoutePathOffsetPos(pRoute, cx / 2);
            pt = default;
            RoutePathGetCurPoint(pRoute, &pt);
            ang = RoutePathGetCurAngle(pRoute);
            if (i > 0) // from the previous glyph's frame into this one's
            {
                double c = cos(ang), s = sin(ang), vx = prev.X - pt.X, vy = prev.Y - pt.Y;
                PathTurn(path, prevAng - ang, c * vx + s * vy, -s * vx + c * vy);
            }
            CharacterSetCutCharInfo(ch, pWord, i, &info);
            char code = (char)*(ushort*)((nint)(&info) + 32);
            nns(path, GdipAddPathString(*(int*)path, &code, 1, *(int*)pFontfamily, style, cy, &cell, *(int*)&fmt));
            prev = pt;
            prevAng = ang;
            RoutePathOffsetPos(pRoute, cx / 2);
        }
        PathTurn(path, ang, prev.X, prev.Y);
        StringFormat_Destruct(&fmt);
        if (pg != null && br != null) Graphics_FillPath(pg, br, path);
        return path;
    }

    /// <summary>Turns the path by ang radians about the origin, then moves it by (dx, dy).</summary>
    static void PathTurn(Gdiplus.GraphicsPath* path, double ang, double dx, double dy)
    {
        Gdiplus.Matrix m = default;
        float c = (float)cos(ang), s = (float)sin(ang);
        m.lastResult = GdipCreateMatrix2(c, s, -s, c, (float)dx, (float)dy, &m);
        GraphicsPathTransform(path, &m);
        MatrixDispose(&m);
    }

    // ---- line points: the pixel points as a new[] buffer of Gdiplus.Point, freed by the caller with delete ----

    static Gdiplus.Point* PixelPoints(an* pts)
    {
        int n = PointArray_GetSize(pts);
        var b = (Gdiplus.Point*)OperatorNewArray((uint)(n * 8));
        for (int i = 0; i < n; i++) b[i] = *(Gdiplus.Point*)PointArray_ElementAt(pts, i);
        return b;
    }

    internal static Gdiplus.Point* CSealLineBase_GetPixelPoints(CSealLineBase* a) => PixelPoints((an*)((nint)a + 56));

    // A line character keeps its points in the CPoint array at +192 (m_points).
    internal static Gdiplus.Point* CLineCharacterBase_GetPixelPoints(CLineCharacterBase* a) => PixelPoints(&a->m_points);

    internal static int CLineCharacterBase_GetPointCount(CLineCharacterBase* a) => PointArray_GetSize(&a->m_points);

    // ---- anchors ----
    // A frame anchor (CKuangAnchorBase) keeps eight handles, single anchors numbered clockwise from the
    // top left: 1 top left, 2 top, 3 top right, 4 right, 5 bottom right, 6 bottom, 7 bottom left,
    // 8 left; 0 is no handle. The frame rect is the rect from handle 1 to handle 5.

    static readonly int[] kx = { 0, 1, 2, 2, 2, 1, 0, 0 }, ky = { 0, 0, 0, 1, 2, 2, 2, 1 }; // half-widths from left/top

    static CSingleAnchorBase* Handles(CKuangAnchorBase* a)
    {
        if (a->m_pHandles == 0) a->m_pHandles = (int)ArenaAlloc(8 * sizeof(CSingleAnchorBase));
        return (CSingleAnchorBase*)a->m_pHandles;
    }

    /// <summary>~CKuangAnchorBase: frees the handles.</summary>
    internal static void CKuangAnchorBase_Destruct(CKuangAnchorBase* a)
    {
        ArenaFree((void*)a->m_pHandles);
        a->m_pHandles = 0;
    }

    internal static void CKuangAnchorBase_SetRect(CKuangAnchorBase* a, CRect rcLog)
    {
        var h = Handles(a);
        for (int i = 0; i < 8; i++)
        {
            h[i].m_x = rcLog.left + (rcLog.right - rcLog.left) * kx[i] / 2;
            h[i].m_y = rcLog.top + (rcLog.bottom - rcLog.top) * ky[i] / 2;
        }
    }

    internal static CRect* CKuangAnchorBase_GetRect(CKuangAnchorBase* a, CRect* b)
    {
        var h = Handles(a);
        return CRect_Construct(b, h[0].m_x, h[0].m_y, h[4].m_x, h[4].m_y);
    }

    internal static void CKuangAnchorBase_SetColor(CKuangAnchorBase* a, uint clrNor, uint clrActi)
    {
        var h = Handles(a);
        for (int i = 0; i < 8; i++) { h[i].m_clrNor = clrNor; h[i].m_clrActi = clrActi; }
    }

    internal static void CKuangAnchorBase_SetDevSize(CKuangAnchorBase* a, int iDevSize)
    {
        var h = Handles(a);
        for (int i = 0; i < 8; i++) h[i].m_iDevSize = iDevSize;
    }

    /// <summary>Draw: the frame in the normal colour, then the handles.</summary>
    internal static void rmj(CKuangAnchorBase* a, CDC* dc)
    {
        var h = Handles(a);
        CRect rc;
        CRect_NormalizeRect(CKuangAnchorBase_GetRect(a, &rc));
        var brush = CreateSolidBrush(h[0].m_clrNor);
        FrameRect(dc->m_hDC, (tagRECT*)&rc, brush);
        DeleteObject(brush);
        for (int i = 0; i < 8; i++) CSingleAnchorBase_Draw(h + i, dc);
    }

    /// <summary>HitTest: the handle (as last drawn) under ptLog, 0 if none; it becomes the active handle that a drag (CKuangAnchorBase_GetDragRect) moves.</summary>
    internal static int CKuangAnchorBase_HitTest(CKuangAnchorBase* a, CPoint ptLog)
    {
        var h = Handles(a);
        a->m_iHit = 0;
        for (int i = 7; i >= 0; i--)
            if (mbj((CRect*)&h[i].m_rcLog, ptLog) != 0) a->m_iHit = i + 1;
        for (int i = 0; i < 8; i++) h[i].m_bActive = a->m_iHit == i + 1 ? 1 : 0;
        return a->m_iHit;
    }

    /// <summary>The frame rect with the edges of the active handle moved to ptLog (unchanged if none is active).</summary>
    internal static CRect* CKuangAnchorBase_GetDragRect(CKuangAnchorBase* a, CRect* b, CPoint ptLog)
    {
        CKuangAnchorBase_GetRect(a, b);
        int i = a->m_iHit - 1;
        if (i < 0) return b;
        if (kx[i] == 0) b->left = ptLog.x; else if (kx[i] == 2) b->right = ptLog.x;
        if (ky[i] == 0) b->top = ptLog.y; else if (ky[i] == 2) b->bottom = ptLog.y;
        return b;
    }

    /// <summary>CCharSizeAnchor: the frame takes the character size about its centre.</summary>
    internal static void CCharSizeAnchor_SetCharSize(CCharSizeAnchor* a, CSize szChar)
    {
        CRect rc;
        CPoint c;
        CRect_CenterPoint(CKuangAnchorBase_GetRect((CKuangAnchorBase*)a, &rc), &c);
        int x = c.x - szChar.cx / 2, y = c.y - szChar.cy / 2;
        CKuangAnchorBase_SetRect((CKuangAnchorBase*)a, *CRect_Construct(&rc, x, y, x + szChar.cx, y + szChar.cy));
    }

    /// <summary>
    /// CItemAnchor: the centre anchor (+20) goes to ptCent in the frame's colours and size, both frames
    /// (this one and the character-size frame at +64) are centred on it with their sizes kept, and all is drawn.
    /// </summary>
    internal static void CItemAnchor_PlaceAt(CItemAnchor* a, CPoint ptCent, CDC* dc)
    {
        var c = (CSingleAnchorBase*)((nint)a + 20);
        *c = *Handles((CKuangAnchorBase*)a);
        c->m_x = ptCent.x; c->m_y = ptCent.y; c->m_bActive = 0;
        for (nint off = 0; off <= 64; off += 64)
        {
            var f = (CKuangAnchorBase*)((nint)a + off);
            CRect rc;
            CPoint m;
            CRect_CenterPoint(CKuangAnchorBase_GetRect(f, &rc), &m);
            CRect_MoveToXY(&rc, rc.left + ptCent.x - m.x, rc.top + ptCent.y - m.y);
            CKuangAnchorBase_SetRect(f, rc);
        }
        CItemAnchor_Draw(a, dc);
    }

    /// <summary>
    /// Draw: a square of iDevSize device pixels about the point, in the active or normal colour. Its
    /// logical rect is kept for hit tests.
    /// </summary>
    internal static void CSingleAnchorBase_Draw(CSingleAnchorBase* a, CDC* dc)
    {
        var p = new tagPOINT { x = a->m_x, y = a->m_y };
        CDC_LPtoDP(dc, &p, 1);
        int s = a->m_iDevSize, l = p.x - s / 2, t = p.y - s / 2;
        CRect_Construct((CRect*)&a->m_rcLog, l, t, l + s, t + s);
        CDC_DPtoLP(dc, &a->m_rcLog);
        CRect_NormalizeRect((CRect*)&a->m_rcLog);
        var brush = CreateSolidBrush(a->m_bActive != 0 ? a->m_clrActi : a->m_clrNor);
        FillRect(dc->m_hDC, &a->m_rcLog, brush);
        DeleteObject(brush);
    }

    /// <summary>Update in the view: the area last drawn is invalidated there, then the anchor is drawn as it is now.</summary>
    internal static void CSingleAnchorBase_Redraw(CSingleAnchorBase* a, CDC* dc, CNetSeal3View* pView)
    {
        tagRECT r = a->m_rcLog;
        CDC_LPtoDP(dc, &r);
        CWnd_InvalidateRect((CWnd*)pView, &r, 1);
        CSingleAnchorBase_Draw(a, dc);
    }
}
