unsafe partial class Module1
{
    /// <summary>
    /// Any node edit in progress is ended first. A new one starts only when the selection object
    /// from psa makes at least one of the two ryb checks, against rir() and rdt(), return nonzero.
    /// When both return 0, the view is left out of node editing, and m_menuItem and m_nWindowState
    /// keep their old values.
    /// </summary>
    internal static void CNetSeal3View_EnterNodeEdit(CNetSeal3View* a)
    {
        // Ending first means an edit already open is closed even when the new selection does not
        // qualify for editing.
        CNetSeal3View_EndNodeEdit(a);
        var pItem = psa(&a->m_actSeal);
        if (ryb((CObject*)pItem, rir()) != 0 || ryb((CObject*)pItem, rdt()) != 0)
        {
            // The track rectangle is cleared before the new edit begins, so no tracking frame from
            // the earlier state stays in place during node editing.
            CNetSeal3View_ClearTrackRect(a);
            a->m_menuItem = 40;
            // m_menuItem is set to 40 before CNetSeal3View_BeginNodeEdit runs, and m_nWindowState becomes 3 only after it.
            CNetSeal3View_BeginNodeEdit(a, CSelectedObj_GetObject(&a->m_actSeal), 1);
            a->m_nWindowState = 3;
        }
    }

    /// <summary>
    /// Runs the string destructor, then frees the memory only when bit 0 of A_0 is set. For
    /// example, A_0 = 1 or 3 destructs and frees, while A_0 = 0 or 2 only destructs. The same
    /// pointer is returned in every case, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static void* CString_DeletingDestruct(ATL.CStringT* a, uint A_0)
    {
        CString_Destruct(a);
        if ((A_0 & 1) != 0)
        {
            delete((void*)a);
        }
        void* v2;
        v2 = (void*)a;
        return v2;
    }

    /// <summary>
    /// While m_bReadOnly is nonzero, this selector and the one below it return without touching
    /// m_menuItem, so a read-only view keeps whatever tool it already had.
    /// </summary>
    internal static void CNetSeal3View_SelectTool47(CNetSeal3View* a)
    {
        if (a->m_bReadOnly != 0) { return; }
        a->m_menuItem = 47;
    }

    internal static void CNetSeal3View_SelectTool48(CNetSeal3View* a)
    {
        if (a->m_bReadOnly != 0) { return; }
        a->m_menuItem = 48;
    }

    /// <summary>
    /// Undo and redo are handed straight to the view's record control. The view changes none of its
    /// own fields here.
    /// </summary>
    internal static void CNetSeal3View_OnEditUndo(CNetSeal3View *a)
    {
        CRecordCtrl_Undo(&a->m_recordCtrl);
    }

    internal static void CNetSeal3View_OnEditRedo(CNetSeal3View* a)
    {
        CRecordCtrl_Redo(&a->m_recordCtrl);
    }

    /// <summary>
    /// Returns at once when the seal is already active, so the select mark is never drawn twice for
    /// one seal. Otherwise the mark is drawn on the old seal, the pointer is switched, and the mark
    /// is drawn on the new seal, all on the given DC. A null on either side skips that side's
    /// drawing, so passing null just drops the current seal.
    /// </summary>
    internal static void CNetSeal3View_SetActSeal(CNetSeal3View* a, CDC* dc, CSealBase* pActSeal)
    {
        if ((CSealBase*)a->m_pActSeal == pActSeal) { return; }
        if (a->m_pActSeal != null) { CSealBase_DrawSelectMark(a->m_pActSeal, dc); }
        a->m_pActSeal = pActSeal;
        if (a->m_pActSeal != null) { CSealBase_DrawSelectMark(a->m_pActSeal, dc); }
    }

    /// <summary>
    /// Uses the same early return as SetActSeal. Each rwy notification, with 0 and 3, is sent only
    /// for an item that is non-null and differs from the selection object psa returns. For example,
    /// switching from item X to that selection object notifies for X only.
    /// </summary>
    internal static void CNetSeal3View_SetActZi(CNetSeal3View* a, CDC* dc, CItemBase* pActSeal)
    {
        if ((CItemBase*)a->m_pActZi == pActSeal) { return; }
        if (a->m_pActZi != null && ((CItemBase*)a->m_pActZi != psa(&a->m_actSeal)))
        {
            var pOld = rdd(a->m_pActZi);
            // The document comes from lrs and the object from rdd of the item. This call has the
            // same shape as the copy handler's rwy call, which passes 4 instead of 3.
            rwy((CDocument*)lrs(a), 0, 3, (CObject*)pOld);
            a->m_pActZi = null;
        }
        a->m_pActZi = pActSeal;
        if (a->m_pActZi != null && ((CItemBase*)a->m_pActZi != psa(&a->m_actSeal)))
        {
            var pNew = rdd(a->m_pActZi);
            rwy((CDocument*)lrs(a), 0, 3, (CObject*)pNew);
        }
    }

    /// <summary>
    /// Always returns 1 without painting anything, which reports the background as handled so no
    /// erase is done in this handler.
    /// </summary>
    internal static int CNetSeal3View_OnEraseBkgnd(CNetSeal3View* a, CDC* pDC)
    {
        return (true?1 : 0);
    }

    /// <summary>
    /// This overload calls lro with 1 on the parent frame, while the point overload below forwards
    /// the device point to CChildFrame_SetCursorPoint. Both do nothing when rxq returns null.
    /// </summary>
    internal static void CNetSeal3View_UpdateParentFrame(CNetSeal3View* a)
    {
        var pChild = (CChildFrame*)rxq((CWnd*)a);
        if (pChild != null)
            lro((CWnd*)pChild, 1);
    }

    internal static void CNetSeal3View_UpdateParentFrame(CNetSeal3View* a, CPoint ptDev)
    {
        var pChild = (CChildFrame*)rxq((CWnd*)a);
        if (pChild != null)
            CChildFrame_SetCursorPoint(pChild, ptDev);
    }

    /// <summary>
    /// A -1 from base view creation is passed on unchanged, and sdi is skipped. On success sdi is
    /// called with 1 and 0 is returned to let creation continue.
    /// </summary>
    internal static int CNetSeal3View_OnCreate(CNetSeal3View* a, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (CView_OnCreate((CView*)a, lpCreateStruct) == -1)
            return -1;
        sdi((CWnd*)a, 1);
        return 0;
    }

    /// <summary>
    /// Copies the selection and then deletes it. The copy has to come first so it runs before
    /// DeleteSelection acts on the same selection.
    /// </summary>
    internal static void mke(CNetSeal3View* a)
    {
        CNetSeal3View_CopySelection(a);
        CNetSeal3View_DeleteSelection(a);
    }

    // 复制
    internal static void CNetSeal3View_OnEditCopy(CNetSeal3View* a)
    {
        // The same list object taken from the selection goes both to the document copy and, as the
        // object argument, to rwy with hint 4.
        CObList* list = CSelectedObj_GetList(&a->m_actSeal);
        CNetSeal3Doc_Copy(lrs(a), list);
        rwy((CDocument*)lrs(a), 0, 4, (CObject*)list);
    }

    // 剪切
    internal static void CNetSeal3View_OnEditCut(CNetSeal3View* a)
    {
        // After the document cut, the selection is set to null and the track rectangle is emptied,
        // so the view keeps neither a reference to the cut objects nor a stale frame around them.
        CObList* list = CSelectedObj_GetList(&a->m_actSeal);
        CNetSeal3Doc_Cut(lrs(a), list);
        CSelectedObj_SetObject(&a->m_actSeal, null);
        CRect_SetRectEmpty(&(a->m_TrackRect));
    }

    internal static void CNetSeal3View_SelectHuaBu(CNetSeal3View* a)
    {
        // Selects the address of the document's own m_actSeal field as the current object. It is
        // not a copy, so later edits through the selection act on the document's field.
        CSelectedObj_SetObject(&a->m_actSeal, (CObject*)&(lrs(a)->m_actSeal));
    }

    // 锁定
    internal static void CNetSeal3View_OnToolLock(CNetSeal3View* a)
    {
        // Pressing lock when the tool is not 49 sets 49 and resets m_nWindowState to 0. Pressing
        // it again while 49 is set changes the tool to 52 and leaves m_nWindowState alone. For
        // example, 47 becomes 49 with state 0, and 49 becomes 52.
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

    /// <summary>
    /// Flips the flag so that 0 becomes 1 and any nonzero value, such as 2, becomes 0. The result
    /// is always exactly 0 or 1.
    /// </summary>
    internal static void CNetSeal3View_ToggleReadOnly(CNetSeal3View* a)
    {
        int nTemp;
        if (a->m_bReadOnly == 0)
            nTemp = 1;
        else
            nTemp = 0;
        a->m_bReadOnly = nTemp;
    }

    internal static int CNetSeal3View_PreTranslateMessage(CNetSeal3View* a, tagMSG* pMsg)
    {
        // Bit 128 of GetKeyState is the key-down bit. Any WM_KEYDOWN seen while Delete is held
        // deletes the selection and returns 1. That path skips both the base handling and the
        // tooltip width step below.
        if (pMsg->message == WM_KEYDOWN && ((int)GetKeyState(VK_DELETE) & 128) != 0)
        {
            CNetSeal3View_DeleteSelection(a);
            return 1;
        }
        var iRet = CWnd_PreTranslateMessage((CWnd*)a, pMsg);
        var pThreadState = AfxGetModuleThreadState();
        var pToolTip = pThreadState->m_pToolTip;
        // The tooltip maximum width is set to 140 through mld on every message that reaches this
        // point. It is skipped when the thread state has no tooltip.
        if (pToolTip != null)
            mld(pToolTip, 140);
        return iRet;
    }

    /// <summary>
    /// mlb and mlc ignore the character, repeat count and flags, and only call rwj on the window.
    /// </summary>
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
        // The width travels in lParam of TTM_SETMAXTIPWIDTH, with wParam 0. The SendMessage result
        // is returned as is.
        var v1 = SendMessage(a->m_hWnd, TTM_SETMAXTIPWIDTH, 0, iWidth);
        return v1;
	}

    internal static CArchive* slg(CArchive* a, int i)
    {
        // Returns the archive from mle, which is what allows the chained slg calls in
        // CHuXSeal_Serialize.
        var v1 = mle(a, i);
        return v1;
    }

    internal static void CRect_SetRectEmpty(CRect* a)
    {
        SetRectEmpty((tagRECT*)a);
    }

    internal static void COleDataObject_Destruct(COleDataObject* a)
    {
        COleDataObject_Release(a);
    }

    internal static int CWnd_OpenClipboard(CWnd* a)
    {
        return OpenClipboard(a->m_hWnd);
    }

    internal static int CPen_CreatePen(CPen* a, int nPenStyle, int nWidth, uint crColor)
    {
        var v4 = scx((CGdiObject*)a, (void*)CreatePen(nPenStyle, nWidth, crColor));
        return v4;
    }

    internal static CCreateContext* CCreateContext_Construct(CCreateContext* a)
    {
        // Zero-fills the first 20 bytes, so every field of the context starts as 0 or null.
        memset(a, 0, 20);
        return a;
    }

    internal static Gdiplus.Status Image_Save(Gdiplus.Image* a, char* filename, _GUID* clsidEncoder, Gdiplus.EncoderParameters* encoderParams)
    {
        // The flat API status is passed through mlz, so a failed save is also recorded in the
        // image's lastStatus.
        var v4 = mlz(a, GdipSaveImageToFile(a->nativeImage, filename, clsidEncoder, encoderParams));
        return v4;
    }

    internal static Gdiplus.Status Image_SetPalette(Gdiplus.Image* a, Gdiplus.ColorPalette* palette)
    {
        var v3 = mlz(a, GdipSetImagePalette(a->nativeImage, palette));
        return v3;
    }

    internal static uint mln(byte a, byte r, byte g, byte b)
    {
        // Packs the channels as ARGB. For example, a = 255, r = 1, g = 2, b = 3 gives 0xFF010203.
        // With a >= 128 the shift gives a negative int, but the cast to uint keeps the same bits.
        return (uint)((int)b | ((int)g << 8) | ((int)r << 16) | ((int)a << 24));
    }

    internal static Gdiplus.Status Image_GetPalette(Gdiplus.Image* a, Gdiplus.ColorPalette* palette, int size)
    {
        var v4 = mlz(a, GdipGetImagePalette(a->nativeImage, palette, size));
        return v4;
    }

    internal static Gdiplus.Point* Point_Construct(Gdiplus.Point* a, int x, int y)
    {
        a->X = x;
        a->Y = y;
        return a;
    }

    internal static Gdiplus.Status mlr(Gdiplus.Graphics* a, Gdiplus.Image* image, int x, int y)
    {
        Gdiplus.GpImage* v4;
        // A null image yields a null native handle, which is still passed on to GdipDrawImageI.
        // The status then goes through mnq so a failure is stored on the Graphics.
        if (image != null)
            v4 = image->nativeImage;
        else
            v4 = null;
        var v5 = mnq(a, GdipDrawImageI(a->nativeGraphics, v4, x, y));
        return v5;
    }

    internal static Gdiplus.Status mlr(Gdiplus.Graphics* a, Gdiplus.Image* image, Gdiplus.Point* point)
    {
        // Unpacks X and Y and calls the integer overload, so both overloads draw through the same
        // path.
        var v3 = mlr(a, image, point->X, point->Y);
        return v3;
    }

    internal static Gdiplus.Status Image_GetLastStatus(Gdiplus.Image* a)
    {
        // Returns the stored status and resets it to 0 (Ok), so each error is reported once. For
        // example, after a failed save the first call returns that error and the second returns 0.
        var v2 = a->lastStatus;
        a->lastStatus = 0;
        var v1 = v2;
        return v1;
    }

    internal static void Metafile_Destruct(Gdiplus.Metafile* a)
    {
        Image_Destruct((Gdiplus.Image*)a);
    }

    /// <summary>
    /// Only failures are written to lastStatus. An Ok result is returned without clearing it, so an
    /// earlier error survives later successes until Image_GetLastStatus reads it. mnq follows the
    /// same rule for Graphics.
    /// </summary>
    internal static Gdiplus.Status mlz(Gdiplus.Image* a, Gdiplus.Status status)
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

    internal static void Image_SetNativeImage(Gdiplus.Image* a, Gdiplus.GpImage* nativeImage)
    {
        a->nativeImage = nativeImage;
    }

    /// <summary>
    /// Swaps edges so that left &lt;= right and top &lt;= bottom, comparing them as int. For
    /// example, (left 10, top 5, right 2, bottom 8) becomes (2, 5, 10, 8). An already normal
    /// rectangle is unchanged.
    /// </summary>
    internal static void CRect_NormalizeRect(CRect* a)
    {
        int v3;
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

    internal static void CWnd_InvalidateRect(CWnd* a, tagRECT* lpRect, int bErase)
    {
        InvalidateRect(a->m_hWnd, lpRect, bErase);
    }

    internal static void CWnd_OnMouseMove(CWnd* a, uint nFlags, CPoint point)
    {
        // The flags and point are ignored, and only rwj is called on the window.
        rwj(a);
    }

    internal static CRect* CRect_Construct(CRect* a, tagRECT* lpSrcRect)
    {
        CopyRect((tagRECT*)a, lpSrcRect);
        return a;
    }

    internal static void CDC_DPtoLP(CDC* a, tagPOINT* lpPoints, int nCount)
    {
        // Coordinate conversions here and in the LPtoDP overloads use m_hAttribDC, while the
        // drawing calls such as DrawFocusRect, Rectangle and BitBlt use m_hDC.
        DPtoLP(a->m_hAttribDC, lpPoints, nCount);
    }

    internal static void CDC_DrawFocusRect(CDC* a, tagRECT* lpRect)
    {
        DrawFocusRect(a->m_hDC, lpRect);
    }

    internal static int CDC_Rectangle(CDC* a, tagRECT* lpRect)
    {
        return Rectangle(a->m_hDC, lpRect->left, lpRect->top, lpRect->right, lpRect->bottom);
    }

    internal static CBrush *CBrush_FromHandle(HBRUSH__* hBrush)
    {
        var v2 = (CBrush*)scg((void*)hBrush);
        return v2;
    }

    internal static CPoint* CPoint_Negate(CPoint* a, CPoint* b)
    {
        // Writes the negation into b, not into a, and returns b. For example, (3, -4) becomes (-3,
        // 4).
        lvk(b, (int)(0 - a->x), (int)(0 - a->y));
        var v1 = b;
        return v1;
    }

    internal static void CDC_LPtoDP(CDC* a, tagRECT* lpRect)
    {
        // The rectangle is handed over as two POINTs, top-left and bottom-right, so the count is
        // 2. The DPtoLP rectangle overload does the same.
        LPtoDP(a->m_hAttribDC, (tagPOINT*)lpRect, 2);
    }

    internal static int StringArray_Add(CStringArray* a, char* newElement)
    {
        // The index is read from m_nSize before growing, then returned. An empty array therefore
        // stores at and returns index 0, and each later add returns the previous size.
        var v2 = a->m_nSize;
        StringArray_SetAtGrow(a, v2, newElement);
        var v1 = v2;
        return v1;
    }

    internal static void CDC_LPtoDP(CDC* a, tagPOINT* lpPoints, int nCount)
    {
        LPtoDP(a->m_hAttribDC, lpPoints, nCount);
    }

    internal static CPoint* CRect_CenterPoint(CRect* a, CPoint* c)
    {
        // Integer division truncates toward zero. For example, left 1 and right 4 give 2, while
        // left -3 and right 0 give -1.
        int v4 = ((int)(a->left) + (int)(a->right)) / 2;
        int v2 = ((int)(a->top) + (int)(a->bottom)) / 2;
        lvk(c, v4, v2);
        var v1 = c;
        return v1;
    }

    internal static int CDC_BitBlt(CDC* a, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        // mnh turns a null source CDC into a null HDC, so a null pSrcDC does not fault here.
        var v10 = BitBlt(a->m_hDC, x, y, nWidth, nHeight, mnh(pSrcDC), xSrc, ySrc, dwRop);
        return v10;
    }

    internal static void* mmx(CGdiObject* a)
    {
        int v2;
        // A null object gives a null handle. CDC_SelectObject relies on this to pass a null bitmap
        // through.
        if (a == null)
            v2 = 0;
        else
            v2 = a->m_hObject;
        var v1 = (void*)v2;
        return v1;
    }

    internal static CBitmap* CDC_SelectObject(CDC* a, CBitmap* pBitmap)
    {
        var v2 = (CBitmap*)CDC_SelectGdiObject(a->m_hDC, mmx((CGdiObject*)pBitmap));
        return v2;
    }

    internal static int CBitmap_CreateCompatibleBitmap(CBitmap* a, CDC* pDC, int nWidth, int nHeight)
    {
        // The new bitmap handle is passed to scx for the CBitmap, and scx's result is returned.
        var v5 = scx((CGdiObject*)a, (void*)CreateCompatibleBitmap(pDC->m_hDC, nWidth, nHeight));
        return v5;
    }

    internal static CObject* mna(CObject* a)
    {
        return a;
    }

    internal static void CDC_DPtoLP(CDC* a, tagRECT* lpRect)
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

    internal static int CDC_CreateCompatibleDC(CDC* a, CDC* pDC)
    {
        // A null pDC yields a null HDC through mnh, and CreateCompatibleDC then makes a memory DC
        // compatible with the application's current screen. The new DC is attached to a.
        var v2 = CreateCompatibleDC(mnh(pDC));
        var v3 = CDC_Attach(a, v2);
        return v3;
    }

    internal static void CRect_InflateRect(CRect* a, int x, int y)
    {
        InflateRect((tagRECT*)a, x, y);
    }

    internal static int CDC_IsPrinting(CDC* a)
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

    internal static void Graphics_Destruct(Gdiplus.Graphics* a)
    {
        // Deletes the native graphics. Graphics_SetNativeGraphics below only stores a pointer and
        // never deletes a previous one.
        GdipDeleteGraphics(a->nativeGraphics);
    }

    internal static void Graphics_SetNativeGraphics(Gdiplus.Graphics* a, Gdiplus.GpGraphics* graphics)
    {
        a->nativeGraphics = graphics;
    }

    internal static int CObList_IsEmpty(CObList* a)
    {
        int v1;
        // Returns 1 only when m_nCount is 0.
        if (a->m_nCount == 0)
            v1 = 1;
        else
            v1 = 0;
        return v1;
    }

    /// <summary>
    /// mnv ignores its argument and does nothing.
    /// </summary>
    internal static void mnv(CObject* a)
    {
        return;
    }

    internal static int CSealBaseO_GetPosition(CSealBaseO* a)
    {
        return a->m_position;
    }

    internal static uint CSealBaseO_GetView(CSealBaseO* a)
    {
        // The stored view value is returned reinterpreted as uint.
        return (uint)(a->m_view);
    }

    internal static int CEllipseSeal_GetWenZi1(CEllipseSeal* a, CWenZi* wenzi)
    {
        // Each accessor copies one fixed slot (1 to 4) out into the given text through ncx and always
        // reports success.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CEllipseSeal_GetWenZi2(CEllipseSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CEllipseSeal_GetWenZi3(CEllipseSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CEllipseSeal_GetWenZi4(CEllipseSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CEllipseSeal_GetBaseClass()
    {
        // Each seal class's base-class getter in this file returns sar() and nothing else.
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseSeal* *pOb)
    {
        *pOb = (CEllipseSeal*)sdn(ar, CEllipseSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static Gdiplus.PointF* mox(Gdiplus.PointF* a, Gdiplus.PointF* point)
    {
        // Copies both coordinates field by field from point and returns a.
        a->X = point->X;
        a->Y = point->Y;
        return a;
    }

    internal static AFX_CLASSINIT *AFX_CLASSINIT_Construct(AFX_CLASSINIT* a, CRuntimeClass* pNewClass)
    {
        // Calls AfxClassInit once per construction, then returns the object with its own fields
        // untouched.
        AfxClassInit(pNewClass);
        return a;
    }

    internal static Gdiplus.PointF* mox(Gdiplus.PointF* a, float x, float y)
    {
        a->X = x;
        a->Y = y;
        return a;
    }

    internal static void GraphicsPath_Destruct(Gdiplus.GraphicsPath* a)
    {
        // Deletes only the native path held in nativePath.
        GdipDeletePath(a->nativePath);
    }

    internal static int CEllipseXSeal_GetWenZi1(CEllipseXSeal* a, CWenZi* wenzi)
    {
        // Uses the same four-slot copy as the ellipse seal accessors, each always returning 1.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CEllipseXSeal_GetWenZi2(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CEllipseXSeal_GetWenZi3(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CEllipseXSeal_GetWenZi4(CEllipseXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CEllipseXSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseXSeal* *pOb)
    {
        *pOb = (CEllipseXSeal*)sdn(ar, CEllipseXSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CEllipseZLSeal_GetWenZi1(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        // Slots 1 to 4 map to m_WenZi1 through m_WenZi4 of this seal, each copied with ncx.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CEllipseZLSeal_GetWenZi2(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CEllipseZLSeal_GetWenZi3(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CEllipseZLSeal_GetWenZi4(CEllipseZLSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CEllipseZLSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseZLSeal* *pOb)
    {
        *pOb = (CEllipseZLSeal*)sdn(ar, CEllipseZLSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CEllipseZLSeal1_GetWenZi1(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern, copying out of this seal's own fields.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CEllipseZLSeal1_GetWenZi2(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CEllipseZLSeal1_GetWenZi3(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CEllipseZLSeal1_GetWenZi4(CEllipseZLSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CEllipseZLSeal1_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CEllipseZLSeal1* *pOb)
    {
        *pOb = (CEllipseZLSeal1*)sdn(ar, CEllipseZLSeal1_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CFaPZYSeal_GetWenZi1(CFaPZYSeal* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CFaPZYSeal_GetWenZi2(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CFaPZYSeal_GetWenZi3(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CFaPZYSeal_GetWenZi4(CFaPZYSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CFaPZYSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFaPZYSeal* *pOb)
    {
        *pOb = (CFaPZYSeal*)sdn(ar, CFaPZYSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CFCWSeal_GetWenZi1(CFCWSeal* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CFCWSeal_GetWenZi2(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CFCWSeal_GetWenZi3(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CFCWSeal_GetWenZi4(CFCWSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CFCWSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFCWSeal* *pOb)
    {
        *pOb = (CFCWSeal*)sdn(ar, CFCWSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CFZhuanlunSeal1_GetWenZi1(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CFZhuanlunSeal1_GetWenZi2(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CFZhuanlunSeal1_GetWenZi3(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CFZhuanlunSeal1_GetWenZi4(CFZhuanlunSeal1* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CFZhuanlunSeal1_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFZhuanlunSeal1* *pOb)
    {
        *pOb = (CFZhuanlunSeal1*)sdn(ar, CFZhuanlunSeal1_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CFZhuanlunSeal2_GetWenZi1(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CFZhuanlunSeal2_GetWenZi2(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CFZhuanlunSeal2_GetWenZi3(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CFZhuanlunSeal2_GetWenZi4(CFZhuanlunSeal2* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CFZhuanlunSeal2_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CFZhuanlunSeal2* *pOb)
    {
        *pOb = (CFZhuanlunSeal2*)sdn(ar, CFZhuanlunSeal2_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CHengLiangZiFSeal_GetWenZi1(CHengLiangZiFSeal* a, CWenZi* wenzi)
    {
        // Only slot 1 is defined for this seal, copying m_WenZi1 and returning 1.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static CRuntimeClass* CHengLiangZiFSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CHengLiangZiFSeal* *pOb)
    {
        *pOb = (CHengLiangZiFSeal*)sdn(ar, CHengLiangZiFSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CHuanPWenZiSeal_GetWenZi1(CHuanPWenZiSeal* a, CWenZi* wenzi)
    {
        // Only slot 1 is defined for this seal, copying m_WenZi1 and returning 1.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static CRuntimeClass* CHuanPWenZiSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CHuanPWenZiSeal* *pOb)
    {
        *pOb = (CHuanPWenZiSeal*)sdn(ar, CHuanPWenZiSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    /// <summary>
    /// Returns m_nKind directly. The two getters below return m_nKind_1 and m_nKind_2, which are
    /// stored alongside it.
    /// </summary>
    internal static int CHuXSeal_GetKind(CHuXSeal* a)
    {
        return a->m_nKind;
    }

    internal static int CHuXSeal_GetKind1(CHuXSeal* a)
    {
        return a->m_nKind_1;
    }

    internal static int CHuXSeal_GetKind2(CHuXSeal* a)
    {
        return a->m_nKind_2;
    }

    internal static CRuntimeClass* CHuXSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CHuXSeal* *pOb)
    {
        *pOb = (CHuXSeal*)sdn(ar, CHuXSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static void CHuXSeal_Serialize(CHuXSeal* a, CArchive* ar)
    {
        // Loading reads m_nKind, m_nKind_1 and m_nKind_2 in that order through chained sli calls.
        // Storing writes them in the same order through slg. Base serialization runs after either
        // branch, so the three kinds come before the base data in the archive. Changing that order
        // would make stored and loaded layouts disagree.
        if (CArchive_IsLoading(ar) != 0)
            sli(sli(sli(ar, &a->m_nKind), &a->m_nKind_1), &a->m_nKind_2);
        else
            slg(slg(slg(ar, a->m_nKind), a->m_nKind_1), a->m_nKind_2);
        CSealBaseO_Serialize((CSealBaseO*)a, ar);
    }

    internal static CArchive* sli(CArchive* a, int* i)
    {
        // Reads into the int through mue and returns the archive so calls can be chained.
        var v1 = mue(a, i);
        return v1;
    }

    internal static int CArchive_IsLoading(CArchive* a)
    {
        int v1;
        // Bit 0 of m_nMode marks loading. For example, mode 1 or 3 gives 1, and mode 0 or 2 gives
        // 0.
        if ((a->m_nMode & 1) != 0)
            v1 = 1;
        else
            v1 = 0;
        return v1;
    }

    internal static int CJuXinXSeal_GetWenZi1(CJuXinXSeal* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CJuXinXSeal_GetWenZi2(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CJuXinXSeal_GetWenZi3(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CJuXinXSeal_GetWenZi4(CJuXinXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CJuXinXSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CJuXinXSeal* *pOb)
    {
        *pOb = (CJuXinXSeal*)sdn(ar, CJuXinXSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CLiangZiSeal_GetWenZi1(CLiangZiSeal* a, CWenZi* wenzi)
    {
        // Only slot 1 is defined for this seal, copying m_WenZi1 and returning 1.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static CRuntimeClass* CLiangZiSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CLiangZiSeal* *pOb)
    {
        *pOb = (CLiangZiSeal*)sdn(ar, CLiangZiSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CLingXXSeal_GetWenZi1(CLingXXSeal* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CLingXXSeal_GetWenZi2(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CLingXXSeal_GetWenZi3(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CLingXXSeal_GetWenZi4(CLingXXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CLingXXSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CLingXXSeal* *pOb)
    {
        *pOb = (CLingXXSeal*)sdn(ar, CLingXXSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CLinXingSeal_GetWenZi1(CLinXingSeal* a, CWenZi* wenzi)
    {
        // Uses the same four-slot pattern for this seal class.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CLinXingSeal_GetWenZi2(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }

    internal static int CLinXingSeal_GetWenZi3(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi3);
        return 1;
    }

    internal static int CLinXingSeal_GetWenZi4(CLinXingSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi4);
        return 1;
    }

    internal static CRuntimeClass* CLinXingSeal_GetBaseClass()
    {
        var v1 = sar();
        return v1;
    }

    internal static CArchive* mor(CArchive* ar, CLinXingSeal* *pOb)
    {
        *pOb = (CLinXingSeal*)sdn(ar, CLinXingSeal_GetThisClass());
        var v0 = ar;
        return v0;
    }

    internal static int CQieJXSeal_GetWenZi1(CQieJXSeal* a, CWenZi* wenzi)
    {
        // Slots 1 and 2 of this seal are copied with ncx, each always returning 1.
        ncx(wenzi, &a->m_WenZi1);
        return 1;
    }

    internal static int CQieJXSeal_GetWenZi2(CQieJXSeal* a, CWenZi* wenzi)
    {
        ncx(wenzi, &a->m_WenZi2);
        return 1;
    }
}
