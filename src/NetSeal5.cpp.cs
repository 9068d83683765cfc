unsafe partial class Module1
{
    internal static void mgh(CNetSeal3View* a)
    {
        mcj(a);
        var pItem = psa(&a->m_actSeal);
        // The edit state is entered only when the selected item passes one of the two ryb checks
        // against the runtime classes from rir and rdt; other selections leave the view unchanged.
        if (ryb((CObject*)pItem, rir()) != 0 || ryb((CObject*)pItem, rdt()) != 0)
        {
            miz(a);
            a->m_menuItem = 40;
            // m_menuItem is set to 40 before mgj runs, and m_nWindowState becomes 3 only after it.
            mgj(a, prz(&a->m_actSeal), 1);
            a->m_nWindowState = 3;
        }
    }

    /// <summary>
    /// Destructor helper: bit 0 of A_0 says whether the memory is freed as well; the pointer is
    /// returned even after delete and must not be used in that case.
    /// </summary>
    internal static void* mgq(ATL.cj* a, uint A_0)
    {
        ryg(a);
        if ((A_0 & 1) != 0)
        {
            delete((void*)a);
        }
        void* v2;
        v2 = (void*)a;
        return v2;
    }

    internal static void mhg(CNetSeal3View* a)
    {
        // Read-only mode blocks choosing this tool; m_menuItem keeps its previous value.
        if (a->m_bReadOnly != 0) { return; }
        a->m_menuItem = 47;
    }

    internal static void mhi(CNetSeal3View* a)
    {
        // Same read-only guard as above, for tool 48.
        if (a->m_bReadOnly != 0) { return; }
        a->m_menuItem = 48;
    }

    internal static void mhp(CNetSeal3View *a)
    {
        ppo(&a->m_recordCtrl);
    }

    internal static void mhr(CNetSeal3View* a)
    {
        ppp(&a->m_recordCtrl);
    }

    internal static void mhy(CNetSeal3View* a, CDC* dc, CSealBase* pActSeal)
    {
        // Re-selecting the current seal is a no-op; otherwise the old seal is drawn again, which
        // can erase its highlight, before the new one is drawn.
        if ((CSealBase*)a->m_pActSeal == pActSeal) { return; }
        // The old seal must be drawn before m_pActSeal is replaced, because it is reached only
        // through that pointer.
        if (a->m_pActSeal != null) { rim(a->m_pActSeal, dc); }
        a->m_pActSeal = pActSeal;
        if (a->m_pActSeal != null) { rim(a->m_pActSeal, dc); }
    }

    internal static void mhz(CNetSeal3View* a, CDC* dc, CItemBase* pActSeal)
    {
        // Same pointer means nothing to update; this avoids a redundant pair of document update
        // notifications.
        if ((CItemBase*)a->m_pActZi == pActSeal) { return; }
        // The item held in m_actSeal is skipped, so only other items trigger a document update
        // with hint 3 when they lose or gain the active state.
        if (a->m_pActZi != null && ((CItemBase*)a->m_pActZi != psa(&a->m_actSeal)))
        {
            var pOld = rdd(a->m_pActZi);
            rwy((CDocument*)lrs(a), 0, 3, (CObject*)pOld);
            // Cleared before reassignment so the pointer is null while the old item's update runs.
            a->m_pActZi = null;
        }
        a->m_pActZi = pActSeal;
        if (a->m_pActZi != null && ((CItemBase*)a->m_pActZi != psa(&a->m_actSeal)))
        {
            var pNew = rdd(a->m_pActZi);
            rwy((CDocument*)lrs(a), 0, 3, (CObject*)pNew);
        }
    }

    internal static int miy(CNetSeal3View* a, CDC* pDC)
    {
        return (true?1 : 0);
    }

    internal static void mjd(CNetSeal3View* a)
    {
        var pChild = (CChildFrame*)rxq((CWnd*)a);
        if (pChild != null)
            lro((CWnd*)pChild, 1);
    }

    internal static void mjd(CNetSeal3View* a, CPoint ptDev)
    {
        var pChild = (CChildFrame*)rxq((CWnd*)a);
        if (pChild != null)
            lqw(pChild, ptDev);
    }

    internal static int mjm(CNetSeal3View* a, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (sby((CView*)a, lpCreateStruct) == -1)
            return -1;
        sdi((CWnd*)a, 1);
        return 0;
    }

    internal static void mke(CNetSeal3View* a)
    {
        mkf(a);
        mhn(a);
    }

    // 复制
    internal static void mkl(CNetSeal3View* a)
    {
        // Copy places the selection on the document clipboard and then sends document update hint
        // 4 with that same list.
        CObList* list = mbr(&a->m_actSeal);
        lzi(lrs(a), list);
        rwy((CDocument*)lrs(a), 0, 4, (CObject*)list);
    }

    // 剪切
    internal static void mkm(CNetSeal3View* a)
    {
        // Cut hands the selection to the document, clears it, and empties the tracking rectangle
        // so no stale frame remains on screen.
        CObList* list = mbr(&a->m_actSeal);
        lzh(lrs(a), list);
        pse(&a->m_actSeal, null);
        mlf(&(a->m_TrackRect));
    }

    internal static void mkp(CNetSeal3View* a)
    {
        pse(&a->m_actSeal, (CObject*)&(lrs(a)->m_actSeal));
    }

    // 锁定
    internal static void mkq(CNetSeal3View* a)
    {
        // Acts as a toggle: the first call selects lock (49) and resets the window state to 0, and
        // a second call switches to 52 without touching the window state.
        if (a->m_menuItem != 49)
        {
            a->m_menuItem = 49;
            a->m_nWindowState = 0;
        }
        else
        {
            a->m_menuItem = 52;
        }
    }

    internal static void mkt(CNetSeal3View* a)
    {
        // Flips read-only between exactly 0 and 1, so any nonzero value counts as on and ends up
        // as 0.
        int nTemp;
        if (a->m_bReadOnly == 0)
            nTemp = 1;
        else
            nTemp = 0;
        a->m_bReadOnly = nTemp;
    }

    internal static int mky(CNetSeal3View* a, tagMSG* pMsg)
    {
        // Bit 0x80 of GetKeyState means the key is currently down, so this fires for any key-down
        // message while Delete is held, not only for the Delete keystroke itself.
        if (pMsg->message == WM_KEYDOWN && ((int)GetKeyState(VK_DELETE) & 128) != 0)
        {
            mhn(a);
            return 1;
        }
        // After base translation the shared tooltip is given a maximum width of 140 pixels, which
        // makes TTM_SETMAXTIPWIDTH wrap long tips onto several lines.
        var iRet = sbe((CWnd*)a, pMsg);
        var pThreadState = AfxGetModuleThreadState();
        var pToolTip = pThreadState->m_pToolTip;
        if (pToolTip != null)
            mld(pToolTip, 140);
        return iRet;
    }

    internal static void mlb(CWnd* a, uint nChar, uint nRepCnt, uint nFlags)
    {
        rwj(a);
    }

    internal static void mlc(CWnd* a, uint nChar, uint nRepCnt, uint nFlags)
    {
        rwj(a);
    }

    internal static int mld(CToolTipCtrl* a, int iWidth)
	{
        // The width is passed as LPARAM; -1 would remove the limit.
        var v1 = SendMessage(a->m_hWnd, TTM_SETMAXTIPWIDTH, 0, iWidth);
        return v1;
	}

    internal static CArchive* slg(CArchive* a, int i)
    {
        var v1 = mle(a, i);
        return v1;
    }

    internal static void mlf(CRect* a)
    {
        SetRectEmpty((tagRECT*)a);
    }

    internal static void mlg(COleDataObject* a)
    {
        sbk(a);
    }

    internal static int mlh(CWnd* a)
    {
        return OpenClipboard(a->m_hWnd);
    }

    internal static int mli(CPen* a, int nPenStyle, int nWidth, uint crColor)
    {
        var v4 = scx((CGdiObject*)a, (void*)CreatePen(nPenStyle, nWidth, crColor));
        return v4;
    }

    internal static CCreateContext* mlk(CCreateContext* a)
    {
        // Zeroes the first 20 bytes, which assumes the 32-bit layout of CCreateContext (five
        // pointers).
        memset(a, 0, 20);
        return a;
    }

    internal static Gdiplus.Status mll(Gdiplus.Image* a, char* filename, _GUID* clsidEncoder, Gdiplus.EncoderParameters* encoderParams)
    {
        // A failure status is also stored in lastStatus; success leaves any earlier error in
        // place.
        var v4 = mlz(a, GdipSaveImageToFile(a->nativeImage, filename, clsidEncoder, encoderParams));
        return v4;
    }

    internal static Gdiplus.Status mlm(Gdiplus.Image* a, Gdiplus.ColorPalette* palette)
    {
        var v3 = mlz(a, GdipSetImagePalette(a->nativeImage, palette));
        return v3;
    }

    internal static uint mln(byte a, byte r, byte g, byte b)
    {
        // Packs a GDI+ ARGB value with alpha in the high byte; for example a=255, r=1, g=2, b=3
        // gives 0xFF010203.
        return (uint)((int)b | ((int)g << 8) | ((int)r << 16) | ((int)a << 24));
    }

    internal static Gdiplus.Status mlo(Gdiplus.Image* a, Gdiplus.ColorPalette* palette, int size)
    {
        var v4 = mlz(a, GdipGetImagePalette(a->nativeImage, palette, size));
        return v4;
    }

    internal static Gdiplus.Point* mlq(Gdiplus.Point* a, int x, int y)
    {
        a->X = x;
        a->Y = y;
        return a;
    }

    internal static Gdiplus.Status mlr(Gdiplus.Graphics* a, Gdiplus.Image* image, int x, int y)
    {
        Gdiplus.GpImage* v4;
        // A null image is forwarded to GDI+ as a null handle and not rejected here, so the error
        // comes back from GdipDrawImageI.
        if (image != null)
            v4 = image->nativeImage;
        else
            v4 = null;
        var v5 = mnq(a, GdipDrawImageI(a->nativeGraphics, v4, x, y));
        return v5;
    }

    internal static Gdiplus.Status mlr(Gdiplus.Graphics* a, Gdiplus.Image* image, Gdiplus.Point* point)
    {
        var v3 = mlr(a, image, point->X, point->Y);
        return v3;
    }

    internal static Gdiplus.Status mlt(Gdiplus.Image* a)
    {
        // Reads and resets in one step, so a second call returns Ok until a new failure is
        // recorded.
        var v2 = a->lastStatus;
        a->lastStatus = 0;
        var v1 = v2;
        return v1;
    }

    internal static void mlv(Gdiplus.Metafile* a)
    {
        mmc((Gdiplus.Image*)a);
    }

    internal static Gdiplus.Status mlz(Gdiplus.Image* a, Gdiplus.Status status)
    {
        Gdiplus.Status rs;
        // Only failures are written to lastStatus, so it keeps the most recent error and is never
        // overwritten by a success.
        if (status != Gdiplus.Status.Ok)
        {
            a->lastStatus = status;
            rs = status;
        }
        else
        {
            rs = status;
        }
        return rs;
    }

    internal static void mma(Gdiplus.Image* a, Gdiplus.GpImage* nativeImage)
    {
        a->nativeImage = nativeImage;
    }

    internal static void mme(CRect* a)
    {
        int v3;
        // Normalizes the rectangle by swapping edges; for example left=50, right=10 becomes
        // left=10, right=50. Zero-width rectangles stay unchanged.
        if ((int)(a->left) > (int)(a->right))
        {
            v3 = (int)(a->left);
            a->left = a->right;
            a->right = v3;
        }
        if ((int)(a->top) > (int)(a->bottom))
        {
            v3 = (int)(a->top);
            a->top = a->bottom;
            a->bottom = v3;
        }
    }

    internal static void mmf(CWnd* a, tagRECT* lpRect, int bErase)
    {
        InvalidateRect(a->m_hWnd, lpRect, bErase);
    }

    internal static void mmg(CWnd* a, uint nFlags, CPoint point)
    {
        rwj(a);
    }

    internal static CRect* lrn(CRect* a, tagRECT* lpSrcRect)
    {
        CopyRect((tagRECT*)a, lpSrcRect);
        return a;
    }

    internal static void mmh(CDC* a, tagPOINT* lpPoints, int nCount)
    {
        DPtoLP(a->m_hAttribDC, lpPoints, nCount);
    }

    internal static void mmi(CDC* a, tagRECT* lpRect)
    {
        DrawFocusRect(a->m_hDC, lpRect);
    }

    internal static int mmj(CDC* a, tagRECT* lpRect)
    {
        return Rectangle(a->m_hDC, lpRect->left, lpRect->top, lpRect->right, lpRect->bottom);
    }

    internal static CBrush *mmk(HBRUSH__* hBrush)
    {
        var v2 = (CBrush*)scg((void*)hBrush);
        return v2;
    }

    internal static CPoint* mml(CPoint* a, CPoint* b)
    {
        // Writes the negated point into b, so (3, -4) becomes (-3, 4); a itself is not changed.
        lvk(b, (int)(0 - a->x), (int)(0 - a->y));
        var v1 = b;
        return v1;
    }

    internal static void mmn(CDC* a, tagRECT* lpRect)
    {
        // Treats the RECT as two POINTs (top-left and bottom-right) and converts both corners in
        // one call.
        LPtoDP(a->m_hAttribDC, (tagPOINT*)lpRect, 2);
    }

    internal static int mmo(CStringArray* a, char* newElement)
    {
        // Appends at index m_nSize and returns that index, so an empty array returns 0.
        var v2 = a->m_nSize;
        sci(a, v2, newElement);
        var v1 = v2;
        return v1;
    }

    internal static void mmn(CDC* a, tagPOINT* lpPoints, int nCount)
    {
        LPtoDP(a->m_hAttribDC, lpPoints, nCount);
    }

    internal static CPoint* mmt(CRect* a, CPoint* c)
    {
        // Midpoint uses integer division that truncates toward zero; for example left=0, right=5
        // gives 2, and left=-5, right=0 gives -2.
        int v4 = ((int)(a->left) + (int)(a->right)) / 2;
        int v2 = ((int)(a->top) + (int)(a->bottom)) / 2;
        lvk(c, v4, v2);
        var v1 = c;
        return v1;
    }

    internal static int mmw(CDC* a, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        var v10 = BitBlt(a->m_hDC, x, y, nWidth, nHeight, mnh(pSrcDC), xSrc, ySrc, dwRop);
        return v10;
    }

    internal static void* mmx(CGdiObject* a)
    {
        int v2;
        // A null wrapper yields a null handle instead of a dereference, so selecting a null bitmap
        // passes a null HGDIOBJ.
        if (a == null)
            v2 = 0;
        else
            v2 = a->m_hObject;
        var v1 = (void*)v2;
        return v1;
    }

    internal static CBitmap* mmy(CDC* a, CBitmap* pBitmap)
    {
        var v2 = (CBitmap*)scw(a->m_hDC, mmx((CGdiObject*)pBitmap));
        return v2;
    }

    internal static int mmz(CBitmap* a, CDC* pDC, int nWidth, int nHeight)
    {
        var v5 = scx((CGdiObject*)a, (void*)CreateCompatibleBitmap(pDC->m_hDC, nWidth, nHeight));
        return v5;
    }

    internal static CObject* mna(CObject* a)
    {
        return a;
    }

    internal static void mmh(CDC* a, tagRECT* lpRect)
    {
        DPtoLP(a->m_hAttribDC, (tagPOINT*)lpRect, 2);
    }

    internal static HDC__* mnh(CDC* a)
    {
        int v2;
        if (a == null)
            v2 = 0;
        else
            v2 = a->m_hDC;
        var v1 = (HDC__*)v2;
        return v1;
    }

    internal static int mni(CDC* a, CDC* pDC)
    {
        // A null pDC gives a DC compatible with the screen, because mnh maps null to a null HDC.
        var v2 = CreateCompatibleDC(mnh(pDC));
        var v3 = ryt(a, v2);
        return v3;
    }

    internal static void mnj(CRect* a, int x, int y)
    {
        InflateRect((tagRECT*)a, x, y);
    }

    internal static int mnl(CDC* a)
    {
        return a->m_bPrinting;
    }

    internal static Gdiplus.Status mnq(Gdiplus.Graphics* a, Gdiplus.Status status)
    {
        Gdiplus.Status rs;
        if (status != Gdiplus.Status.Ok)
        {
            a->lastStatus = status;
            rs = status;
        }
        else
        {
            rs = status;
        }
        return rs;
    }

    internal static void mns(Gdiplus.Graphics* a)
    {
        GdipDeleteGraphics(a->nativeGraphics);
    }

    internal static void mnt(Gdiplus.Graphics* a, Gdiplus.GpGraphics* graphics)
    {
        a->nativeGraphics = graphics;
    }

    internal static int mnu(CObList* a)
    {
        int v1;
        // Returns 1 only when the list has no elements.
        if (a->m_nCount == 0)
            v1 = 1;
        else
            v1 = 0;
        return v1;
    }

    internal static void mnv(CObject* a)
    {
        return;
    }

    internal static int mog(CSealBaseO* a)
    {
        return a->m_position;
    }

    internal static uint moh(CSealBaseO* a)
    {
        return (uint)(a->m_view);
    }

    internal static int moi(CEllipseSeal* a, CWenZi* wenzi)
    {
        // Each accessor copies one fixed slot (1 to 4) out into the given text through ncx and always
        // reports success.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int moj(CEllipseSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mok(CEllipseSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mol(CEllipseSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mon()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseSeal* *pOb)
    {
        *pOb = (CEllipseSeal*)sdn(ar, moo());
        var v0 = ar;
        return v0;
    }

    internal static Gdiplus.PointF* mox(Gdiplus.PointF* a, Gdiplus.PointF* point)
    {
        a->X = point->X;
        a->Y = point->Y;
        return a;
    }

    internal static AFX_CLASSINIT *moy(AFX_CLASSINIT* a, CRuntimeClass* pNewClass)
    {
        AfxClassInit(pNewClass);
        return a;
    }

    internal static Gdiplus.PointF* mox(Gdiplus.PointF* a, float x, float y)
    {
        a->X = x;
        a->Y = y;
        return a;
    }

    internal static void moz(Gdiplus.GraphicsPath* a)
    {
        GdipDeletePath(a->nativePath);
    }

    internal static int mpa(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mpb(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mpc(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mpd(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mpf()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseXSeal* *pOb)
    {
        *pOb = (CEllipseXSeal*)sdn(ar, mpg());
        var v0 = ar;
        return v0;
    }

    internal static int mpo(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mpp(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mpq(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mpr(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mpt()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseZLSeal* *pOb)
    {
        *pOb = (CEllipseZLSeal*)sdn(ar, mpu());
        var v0 = ar;
        return v0;
    }

    internal static int mqc(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mqd(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mqe(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mqf(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mqh()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseZLSeal1* *pOb)
    {
        *pOb = (CEllipseZLSeal1*)sdn(ar, mqi());
        var v0 = ar;
        return v0;
    }

    internal static int mqq(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mqr(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mqs(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mqt(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mqv()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFaPZYSeal* *pOb)
    {
        *pOb = (CFaPZYSeal*)sdn(ar, mqw());
        var v0 = ar;
        return v0;
    }

    internal static int mre(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mrf(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mrg(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mrh(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mrj()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFCWSeal* *pOb)
    {
        *pOb = (CFCWSeal*)sdn(ar, mrk());
        var v0 = ar;
        return v0;
    }

    internal static int mrs(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mrt(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mru(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mrv(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mrx()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFZhuanlunSeal1* *pOb)
    {
        *pOb = (CFZhuanlunSeal1*)sdn(ar, mry());
        var v0 = ar;
        return v0;
    }

    internal static int msh(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int msi(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int msj(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int msk(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* msm()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFZhuanlunSeal2* *pOb)
    {
        *pOb = (CFZhuanlunSeal2*)sdn(ar, msn());
        var v0 = ar;
        return v0;
    }

    internal static int msv(CHengLiangZiFSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static CRuntimeClass* msx()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CHengLiangZiFSeal* *pOb)
    {
        *pOb = (CHengLiangZiFSeal*)sdn(ar, msy());
        var v0 = ar;
        return v0;
    }

    internal static int mtg(CHuanPWenZiSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static CRuntimeClass* mti()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CHuanPWenZiSeal* *pOb)
    {
        *pOb = (CHuanPWenZiSeal*)sdn(ar, mtj());
        var v0 = ar;
        return v0;
    }

    internal static int mtr(CHuXSeal* a)
    {
        return a->m_nKind;
    }

    internal static int mts(CHuXSeal* a)
    {
        return a->m_nKind_1;
    }

    internal static int mtt(CHuXSeal* a)
    {
        return a->m_nKind_2;
    }

    internal static CRuntimeClass* mtv()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CHuXSeal* *pOb)
    {
        *pOb = (CHuXSeal*)sdn(ar, mtw());
        var v0 = ar;
        return v0;
    }

    internal static void muc(CHuXSeal* a, CArchive* ar)
    {
        // Storing and loading must keep the order m_nKind, m_nKind_1, m_nKind_2 and then the base
        // part, or existing files will read the wrong fields.
        if (muf(ar) != 0)
            sli(sli(sli(ar, &a->m_nKind), &a->m_nKind_1), &a->m_nKind_2);
        else
            slg(slg(slg(ar, a->m_nKind), a->m_nKind_1), a->m_nKind_2);
        mzl((CSealBaseO*)a, ar);
    }

    internal static CArchive* sli(CArchive* a, int* i)
    {
        var v1 = mue(a, i);
        return v1;
    }

    internal static int muf(CArchive* a)
    {
        int v1;
        // Bit 0 of m_nMode marks a loading archive, so nonzero here means reading.
        if ((a->m_nMode & 1) != 0)
            v1 = 1;
        else
            v1 = 0;
        return v1;
    }

    internal static int mug(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int muh(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mui(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int muj(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mul()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CJuXinXSeal* *pOb)
    {
        *pOb = (CJuXinXSeal*)sdn(ar, mum());
        var v0 = ar;
        return v0;
    }

    internal static int muu(CLiangZiSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static CRuntimeClass* muw()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CLiangZiSeal* *pOb)
    {
        *pOb = (CLiangZiSeal*)sdn(ar, mux());
        var v0 = ar;
        return v0;
    }

    internal static int mvf(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mvg(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mvh(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mvi(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mvk()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CLingXXSeal* *pOb)
    {
        *pOb = (CLingXXSeal*)sdn(ar, mvl());
        var v0 = ar;
        return v0;
    }

    internal static int mvt(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mvu(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int mvv(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int mvw(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* mvy()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CLinXingSeal* *pOb)
    {
        *pOb = (CLinXingSeal*)sdn(ar, mvz());
        var v0 = ar;
        return v0;
    }

    internal static int mwh(CQieJXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int mwi(CQieJXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }
}
