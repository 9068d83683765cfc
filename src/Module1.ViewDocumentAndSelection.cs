// The program's own missing members of the view, the selection, the undo/redo record control, the
// document, the seals and the items, with their storage.
unsafe partial class Module1
{
    // ---- the view (CNetSeal3View) and its frame ----

    internal static CNetSeal3Doc* lrs(CNetSeal3View* a) => (CNetSeal3Doc*)(int)(nint)((CView*)a)->m_pDocument;

    internal static CNetSeal3Doc* lrs(int view) => lrs((CNetSeal3View*)view);

    /// <summary>Leaves a running node edit (window state 3); any other state is kept.</summary>
    internal static void CNetSeal3View_EndNodeEdit(CNetSeal3View* a)
    {
        if (a->m_nWindowState == 3) { a->m_nWindowState = 0; lro((CWnd*)a, 1); }
    }

    /// <summary>Before node editing starts, the tracking frame gives way to the node marks.</summary>
    internal static void CNetSeal3View_ClearTrackRect(CNetSeal3View* a)
    {
        CRect_SetRectEmpty(&a->m_TrackRect);
    }

    /// <summary>Starts node editing of pObj: it becomes the active item; bRedraw redraws the view.</summary>
    internal static void CNetSeal3View_BeginNodeEdit(CNetSeal3View* a, CObject* pObj, int bRedraw)
    {
        CNetSeal3View_SetActZi(a, null, (CItemBase*)pObj);
        if (bRedraw != 0) lro((CWnd*)a, 1);
    }

    /// <summary>Copies the selection onto the document's clipboard (mke then deletes it: a cut).</summary>
    internal static void CNetSeal3View_CopySelection(CNetSeal3View* a)
    {
        CNetSeal3Doc_Copy(lrs(a), CSelectedObj_GetList(&a->m_actSeal));
    }

    /// <summary>Deletes the selection: its items leave the document, the selection and tracking frame are cleared.</summary>
    internal static void CNetSeal3View_DeleteSelection(CNetSeal3View* a)
    {
        CObList* list = CSelectedObj_GetList(&a->m_actSeal);
        if (CObList_IsEmpty(list) != 0) return;
        if (a->m_pActZi != null && CObList_Find(list, (CObject*)a->m_pActZi) != null) a->m_pActZi = null;
        DocTakeOut(lrs(a), list);
        CSelectedObj_SetObject(&a->m_actSeal, null);
        CRect_SetRectEmpty(&a->m_TrackRect);
    }

    /// <summary>The frame keeps the cursor's last device point (for its position display) and redraws.</summary>
    internal static void CChildFrame_SetCursorPoint(CChildFrame* a, CPoint ptDev)
    {
        a->m_ptCursor = ptDev;
        lro((CWnd*)a, 0);
    }

    // ---- undo and redo: the record control at view+0xe0 and the edit records ----
    // A record holds the edited object, the place and size of the edited state in it, copies of that
    // state from before (old) and after (new) the edit (arena memory), and the seal to resync.

    internal static void CRecordCtrl_AddRecord(int recordCtrl, CEditRecord* pRecord)
    {
        var c = (CRecordCtrl*)recordCtrl;
        // A new edit drops the records that could still be redone. Every edit record's destructor
        // (CEditLineStyle_Destruct…CEditRingTextDefAngle_Destruct) only runs the base cleanup, so ppe stands for them all.
        for (int i = c->m_nPos; i < c->m_nCount; i++)
        {
            var r = (CEditRecord*)*(int*)slv((ak*)c, i);
            ppe(r);
            delete(r);
        }
        CPtrArray_SetSize(&c->m_records, c->m_nPos, -1);
        c->m_nPos = CPtrArray_Add(&c->m_records, pRecord) + 1;
    }

    /// <summary>Undo: the last done record puts its old state back.</summary>
    internal static void CRecordCtrl_Undo(CRecordCtrl* a)
    {
        if (a->m_nPos > 0) EditRecordApply(a, (CEditRecord*)*(int*)slv((ak*)a, --a->m_nPos), 0);
    }

    /// <summary>Redo: the next undone record puts its new state back.</summary>
    internal static void CRecordCtrl_Redo(CRecordCtrl* a)
    {
        if (a->m_nPos < a->m_nCount) EditRecordApply(a, (CEditRecord*)*(int*)slv((ak*)a, a->m_nPos++), 1);
    }

    /// <summary>CEditRecord's destructor: frees the two state copies.</summary>
    internal static void ppe(CEditRecord* a)
    {
        ArenaFree((void*)a->m_pOld);
        ArenaFree((void*)a->m_pNew);
        a->m_pOld = a->m_pNew = 0;
    }

    static void EditRecordApply(CRecordCtrl* c, CEditRecord* r, int bNew)
    {
        var src = (byte*)(bNew != 0 ? r->m_pNew : r->m_pOld);
        var dst = (byte*)r->m_pTarget + r->m_nOffset;
        for (int i = 0; i < r->m_nSize; i++) dst[i] = src[i];
        if (r->m_pSeal != 0) CSealBase_SynchSealBaseObject((CSealBase*)r->m_pSeal);
        // The record control sits in the view at +0xe0: its document redraws the object (hint 4).
        var doc = lrs((CNetSeal3View*)((byte*)c - 0xe0));
        if (doc != null) rwy((CDocument*)doc, 0, 4, (CObject*)r->m_pTarget);
    }

    // ---- the selection (CSelectedObj): the list of selected objects at +0 ----

    internal static CObList* CSelectedObj_GetList(CSelectedObj* a) => (CObList*)a;

    internal static int CSelectedObj_GetCount(CSelectedObj* a) => ((CObList*)a)->m_nCount;

    /// <summary>The selected object (the first one), seal or item; null when nothing is selected.</summary>
    internal static CObject* CSelectedObj_GetObject(CSelectedObj* a) => ((CObList*)a)->m_nCount != 0 ? *CObList_GetHead((CObList*)a) : null;

    internal static CObject* CSelectedObj_GetObject(int a) => CSelectedObj_GetObject((CSelectedObj*)a);

    /// <summary>The selected item (the selected object as an item).</summary>
    internal static CItemBase* psa(CSelectedObj* a) => (CItemBase*)CSelectedObj_GetObject(a);

    /// <summary>Selects pObj alone; null clears the selection.</summary>
    internal static void CSelectedObj_SetObject(CSelectedObj* a, CObject* pObj)
    {
        CObList_RemoveAll((CObList*)a);
        if (pObj != null) CObList_AddTail((CObList*)a, pObj);
    }

    // ---- the document: its clipboard and its canvas seal m_actSeal (items at CHuaBu+68) ----

    /// <summary>Copy: the document's clipboard holds the listed objects.</summary>
    internal static void CNetSeal3Doc_Copy(CNetSeal3Doc* a, CObList* list)
    {
        CObList_RemoveAll(&a->m_clipboard);
        for (var pos = CObList_GetHeadPosition(list); pos != null;) CObList_AddTail(&a->m_clipboard, *CObList_GetNext(list, &pos));
    }

    /// <summary>Cut: the listed objects go onto the clipboard and out of the document.</summary>
    internal static void CNetSeal3Doc_Cut(CNetSeal3Doc* a, CObList* list)
    {
        CNetSeal3Doc_Copy(a, list);
        DocTakeOut(a, list);
    }

    /// <summary>The listed objects leave the canvas's items; the canvas resyncs and the views update.</summary>
    static void DocTakeOut(CNetSeal3Doc* a, CObList* list)
    {
        var items = (CObList*)((byte*)&a->m_actSeal + 68);
        for (var pos = CObList_GetHeadPosition(list); pos != null;)
        {
            var at = CObList_Find(items, *CObList_GetNext(list, &pos));
            if (at != null) CObList_RemoveAt(items, at);
        }
        CSealBase_SynchSealBaseObject((CSealBase*)&a->m_actSeal);
        rwy((CDocument*)a, 0, 0, (CObject*)null);
    }

    // ---- seals ----

    /// <summary>CWenZi::operator=: a copies wenzi (this is the first argument).</summary>
    internal static CWenZi* ncx(CWenZi* a, CWenZi* wenzi)
    {
        *a = *wenzi;
        return a;
    }

    /// <summary>CSealBaseO::Serialize: position and view, then the CSealBase part (as CHuXSeal_Serialize does).</summary>
    internal static void CSealBaseO_Serialize(CSealBaseO* a, CArchive* ar)
    {
        if (CArchive_IsLoading(ar) != 0) sli(sli(ar, &a->m_position), &a->m_view);
        else slg(slg(ar, a->m_position), a->m_view);
        CSealBase_Serialize((CSealBase*)a, ar);
    }

    /// <summary>The seal's selection mark: a focus frame round its rect (+12), XOR, so drawing it again erases it.</summary>
    internal static void CSealBase_DrawSelectMark(CSealBase* a, CDC* dc)
    {
        CDC_DrawFocusRect(dc, (tagRECT*)((byte*)a + 12));
    }

    /// <summary>After a change the seal drops its cached drawing object (+28), so the next draw rebuilds it.</summary>

    /// <summary>Sets an item's size (cx, cy) in the fields its class keeps it in, then resyncs it.</summary>
    internal static int SealAfx_SetSize(int item, CSize size)
    {
        int h, w;
        if (ryb(item, qnu()) != 0) { h = 40; w = 44; }                           // CImageItem
        else if (ryb(item, CCommonText_GetThisClass()) != 0 || ryb(item, rdt()) != 0) { h = 92; w = 96; } // characters
        else if (ryb(item, CStar_GetThisClass()) != 0 || ryb(item, rah()) != 0) { h = 48; w = 52; } // star, edge shapes
        else return 0;
        *(int*)(item + h) = size.cy;
        *(int*)(item + w) = size.cx;
        rde((CItemBase*)item);
        return 1;
    }

    /// <summary>The line-pattern (WenXian) parameters changed: the item resyncs, so its seal redraws it.</summary>
    internal static void SealAfx_WenXianReDraw(int item) => rde((CItemBase*)item);

    // ---- items (CItemBase: +4 owner seal, +8 colour, +12/+16 centre; CLineBase adds +36..+47) ----

    internal static uint CItemBase_GetColor(CItemBase* a) => *(uint*)((byte*)a + 8);

    /// <summary>SetColor: a real change, or bForce, stores the colour and resyncs the item.</summary>
    internal static void CItemBase_SetColor(CItemBase* a, uint clr, int bForce)
    {
        if (bForce == 0 && CItemBase_GetColor(a) == clr) return;
        *(uint*)((byte*)a + 8) = clr;
        rde(a);
    }

    internal static int CItemBase_GetCenterX(CItemBase* a) => *(int*)((byte*)a + 12);

    internal static int CItemBase_GetCenterY(CItemBase* a) => *(int*)((byte*)a + 16);

    internal static CHuaBu* rdd(CItemBase* a) => (CHuaBu*)*(int*)((byte*)a + 4);

    internal static CHuaBu* rdd(int item) => rdd((CItemBase*)item);

    /// <summary>The item changed: its seal drops its cached drawing.</summary>
    internal static void rde(CItemBase* a)
    {
        var seal = rdd(a);
        if (seal != null) CSealBase_SynchSealBaseObject((CSealBase*)seal);
    }

    /// <summary>CItemBase::Serialize: the owner seal (as an object reference), the colour, the centre and the rest up to +36.</summary>
    internal static void CItemBase_Serialize(CItemBase* a, CArchive* ar)
    {
        lri((CObject*)a, ar);
        if (maz(ar) != 0) CArchive_WriteObject(ar, (CObject*)*(int*)((byte*)a + 4));
        else *(int*)((byte*)a + 4) = sdn(ar, CHuaBu_GetThisClass());
        ArInts(ar, (byte*)a, 8, 36);
    }

    /// <summary>CLineBase::Serialize: the item part, then the line's fields +36..+47.</summary>
    internal static void CLineBase_Serialize(CLineBase* a, CArchive* ar)
    {
        CItemBase_Serialize((CItemBase*)a, ar);
        ArInts(ar, (byte*)a, 36, 48);
    }

    /// <summary>CHasEdgeStyleGraph::Serialize: the line part, then the shape's fields +48..+119 (edge style at +56).</summary>
    internal static void rbk(CHasEdgeStyleGraph* a, CArchive* ar)
    {
        CLineBase_Serialize((CLineBase*)a, ar);
        ArInts(ar, (byte*)a, 48, 120);
    }

    /// <summary>
    /// CCommonText::Serialize with its CCharacterBase part: the line part, the style ints +48..+64, the
    /// text lines (+68), the sizes and styles +92..+112, the ridge (+156), +176..+184, then +188, +192.
    /// The path cache (+116) and the glyph records (+136) are rebuilt from these, not stored.
    /// </summary>
    internal static void CCommonText_Serialize(CCommonText* a, CArchive* ar)
    {
        var p = (byte*)a;
        CLineBase_Serialize((CLineBase*)a, ar);
        ArInts(ar, p, 48, 68);
        var strs = (CStringArray*)(p + 68);
        if (maz(ar) != 0)
        {
            int n = StringArray_GetSize(strs);
            slg(ar, n);
            for (int i = 0; i < n; i++)
            {
                char* s = CSimpleStringT_GetString((ATL.CSimpleStringT*)StringArray_GetAt(strs, i));
                int len = 0;
                while (s[len] != 0) len++;
                slg(ar, len);
                sds(ar, s, (uint)(len * 2));
            }
        }
        else
        {
            int n, len;
            StringArray_RemoveAll(strs);
            sli(ar, &n);
            for (int i = 0; i < n; i++)
            {
                sli(ar, &len);
                var s = (char*)ArenaAlloc((len + 1) * 2);
                ndk(ar, s, (uint)(len * 2));
                StringArray_SetAtGrow(strs, i, s);
                ArenaFree(s);
            }
        }
        ArInts(ar, p, 92, 116);
        CRidge_Serialize((CRidge*)(p + 156), ar);
        ArInts(ar, p, 176, 196);
    }

    /// <summary>CRidge::Serialize: two ints, the colour (ARGB) and two bytes; the cached path (+16) is not stored.</summary>
    internal static void CRidge_Serialize(CRidge* a, CArchive* ar)
    {
        var p = (byte*)a;
        ArInts(ar, p, 0, 12);
        if (maz(ar) != 0) sds(ar, p + 12, 2); else ndk(ar, p + 12, 2);
    }

    /// <summary>CCharInfo::operator=: the whole glyph record after the object slot.</summary>
    internal static CCharInfo* CCharInfo_Assign(CCharInfo* a, CCharInfo* src)
    {
        for (int i = 4; i < sizeof(CCharInfo); i++) ((byte*)a)[i] = ((byte*)src)[i];
        return a;
    }

    /// <summary>Switches the character style (+112) and drops the glyph paths, so they are rebuilt in it.</summary>
    internal static void CCharacterBase_ChangeCharStyle(CCharacterBase* a, CCharacterBase.CharStyle eCharStyle)
    {
        *(int*)((byte*)a + 112) = (int)eCharStyle;
        CharacterInitAll(a);
    }

    // ---- bitmaps in an archive: width, height (0, 0 for none), then the 32-bit ARGB pixels row by row ----

    internal static void SaveBmp(int bitmap, CArchive* ar)
    {
        uint w = 0, h = 0;
        int img = bitmap == 0 ? 0 : *(int*)(bitmap + 4);
        if (img != 0) { GdipGetImageWidth(img, &w); GdipGetImageHeight(img, &h); }
        slg(slg(ar, (int)w), (int)h);
        if (w == 0 || h == 0) return;
        var row = (uint*)ArenaAlloc(w * 4);
        for (int y = 0; y < h; y++)
        {
            for (int x = 0; x < w; x++) GdipBitmapGetPixel(img, x, y, row + x);
            sds(ar, row, w * 4);
        }
        ArenaFree(row);
    }

    /// <summary>A new Bitmap over the stored pixels (kept in the arena as its scan lines), or 0 for none.</summary>
    internal static int ReadBmp(CArchive* ar)
    {
        int w, h, img = 0;
        sli(sli(ar, &w), &h);
        if (w == 0 || h == 0) return 0;
        var bits = (byte*)ArenaAlloc((long)w * h * 4);
        ndk(ar, bits, (uint)(w * h * 4));
        GdipCreateBitmapFromScan0(w, h, w * 4, PixelFormat32bppARGB, bits, &img);
        var bmp = (Gdiplus.Image*)ArenaAlloc(sizeof(Gdiplus.Bitmap));
        Image_SetNativeImage(bmp, (Gdiplus.GpImage*)img);
        return (int)bmp;
    }

    // ---- small shared helpers ----

    /// <summary>Stores or loads the ints of p from offset `from` up to `to`.</summary>
    static void ArInts(CArchive* ar, byte* p, int from, int to)
    {
        bool storing = maz(ar) != 0;
        for (int o = from; o < to; o += 4)
            if (storing) slg(ar, *(int*)(p + o)); else sli(ar, (int*)(p + o));
    }
}
