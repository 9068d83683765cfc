// The program's own code for the bars and controls: the menu bar (CMenuBar) and its
// alpha image list, the toolbar in the menu and its caption buttons, the image list views, the
// property check and label, the preview cursor, and the property pages' base CanShow and refreshes.
using System;

internal unsafe partial class Module1
{
    // One arena block for the small structs these functions hand to the window stand-ins:
    // 0 _TBBUTTON, 32 RECT, 48 POINT, 56 command id, 64 CBitmap, 80 pattern bits, 96 RECT or BITMAP.
    static byte* h8Tmp;
    static byte* H8Tmp => h8Tmp != null ? h8Tmp : (h8Tmp = (byte*)ArenaAlloc(128));

    // ---- CMenuBar: 120 CMenu*, 0x88 item count, 0x8c current item, 0x98 popup opened from the
    // keyboard, 0x9c window that had the focus, 0xa0 prefixes shown, 0xb0 HMENU of the open popup,
    // 0xb4 alpha image list, 0xdc command ids of its images, 0xf0 draw style, 0xf4 prefixes kept,
    // 0xf8 active. There is no modal menu loop here: a popup is "open" while 0xb0 holds its menu
    // and its button is pressed; meanwhile the message-filter hook (eby, CMenuBar_MsgFilterHook) hands the menu's
    // input (CallMsgFilter, MSGF_MENU) to CMenuBar_OnMenuInput for the bar in ebz.

    /// <summary>Command id of button i (TB_GETBUTTON), -1 when there is none.</summary>
    static int MenuBarCmd(CMenuBar* a, int i)
    {
        var b = (_TBBUTTON*)H8Tmp;
        return CToolBarCtrl_GetButton((CToolBarCtrl*)a, i, b) != 0 ? b->idCommand : -1;
    }

    /// <summary>Ends the open popup: its button comes up and the hook is taken away.</summary>
    static void MenuBarEndPopup(CMenuBar* a)
    {
        int i = *(int*)((nint)a + 0x8c);
        if (*(int*)((nint)a + 0xb0) != 0 && i >= 0 && i < *(int*)((nint)a + 0x88))
            nyh((CToolBarCtrl*)a, MenuBarCmd(a, i), 0);
        *(int*)((nint)a + 0xb0) = 0;
        *(int*)((nint)a + 0x98) = 0;
        if (ebz != a) return;
        UnhookWindowsHookEx(eby);
        eby = 0;
        ebz = null;
    }

    /// <summary>
    /// Opens the popup of button nIndex; ptPos is where it would drop (the stand-ins have no popup
    /// window to place). The item becomes current and hot, its button is pressed, the popup's HMENU
    /// is kept at 0xb0 and the WH_MSGFILTER hook is set for this bar until the popup ends. An item
    /// with no popup is a command: it is posted to the frame as WM_COMMAND instead.
    /// </summary>
    internal static void CMenuBar_TrackPopup(CMenuBar* a, int nIndex, CPoint ptPos)
    {
        int byKey = *(int*)((nint)a + 0x98);
        if (*(int*)((nint)a + 0xb0) != 0) MenuBarEndPopup(a);
        if (nIndex < 0 || nIndex >= *(int*)((nint)a + 0x88)) return;
        *(int*)((nint)a + 0x8c) = nIndex;
        CToolBarCtrl_SetHotItem((CToolBarCtrl*)a, nIndex);
        var menu = *(CMenu**)((nint)a + 120);
        CMenu* sub = CMenu_GetSubMenu(menu, nIndex);
        if (sub == null || *(int*)((nint)sub + 4) == 0)
        {
            *(int*)((nint)a + 0x98) = 0;
            CWnd_PostMessage((CWnd*)rxq((CWnd*)a), 0x111, GetMenuItemID(*(int*)((nint)menu + 4), nIndex) & 0xffff, 0);
            return;
        }
        nyh((CToolBarCtrl*)a, MenuBarCmd(a, nIndex), 1);
        *(int*)((nint)a + 0xb0) = *(int*)((nint)sub + 4);
        *(int*)((nint)a + 0x98) = byKey;
        ebz = a;
        eby = SetWindowsHookExW(-1, &CMenuBar_MsgFilterHook, 0, GetCurrentThreadId());
    }

    /// <summary>Opens the popup of the current item (0x8c) below its button.</summary>
    internal static void nww(CMenuBar* a)
    {
        int i = *(int*)((nint)a + 0x8c);
        var rc = (tagRECT*)(H8Tmp + 32);
        SetRectEmpty(rc);
        CToolBarCtrl_GetItemRect((CToolBarCtrl*)a, i, rc);
        CPoint pt;
        CMenuBar_TrackPopup(a, i, *lvk(&pt, rc->left, rc->bottom));
    }

    /// <summary>
    /// The hook's filter while a popup is open; 1 eats the message. Escape ends the popup and leaves
    /// its item hot; Left and Right open the neighbouring item (wrapping, through CMenuBar_OnOpenCurrentItem) as from the
    /// keyboard. The mouse over another button opens that one; a click on the open item's button
    /// ends the popup; a click off the buttons ends it and goes on.
    /// </summary>
    internal static int CMenuBar_OnMenuInput(CMenuBar* a, tagMSG* pMsg)
    {
        uint message = pMsg->message, key = pMsg->wParam;
        int cur = *(int*)((nint)a + 0x8c);
        if (message == 0x100 || message == 0x104)
        {
            if (key == 27)
            {
                MenuBarEndPopup(a);
                CToolBarCtrl_SetHotItem((CToolBarCtrl*)a, cur);
                return 1;
            }
            if (key == 37 || key == 39)
            {
                MenuBarEndPopup(a);
                *(int*)((nint)a + 0x8c) = key == 37 ? cur - 1 : cur + 1;
                *(int*)((nint)a + 0x98) = 1;
                CMenuBar_OnOpenCurrentItem(a, 0, 0);
                return 1;
            }
            return 0;
        }
        if (message != 0x200 && message != 0x201) return 0;
        // The button under the (screen) point is found in client coordinates.
        var pt = (tagPOINT*)(H8Tmp + 48);
        *pt = pMsg->pt;
        nyk((CWnd*)a, pt);
        int hit = CToolBarCtrl_HitTest((CToolBarCtrl*)a, pt);
        if (hit >= 0 && hit < *(int*)((nint)a + 0x88))
        {
            if (hit != cur)
            {
                MenuBarEndPopup(a);
                *(int*)((nint)a + 0x8c) = hit;
                nww(a);
                return 1;
            }
            if (message == 0x201)
            {
                MenuBarEndPopup(a);
                return 1;
            }
        }
        else if (message == 0x201)
            MenuBarEndPopup(a);
        return 0;
    }

    /// <summary>
    /// Keyboard mode. n >= 0 takes the focus (keeping the window that had it at 0x9c, for Escape and
    /// for leaving) and makes button n current and hot; -1 gives the focus back and clears the hot
    /// button and the underlined prefixes.
    /// </summary>
    internal static void nwq(CMenuBar* a, int n)
    {
        if (n < 0)
        {
            int old = *(int*)((nint)a + 0x9c);
            *(int*)((nint)a + 0x9c) = 0;
            if (old != 0) CWnd_SetFocus(old);
            CToolBarCtrl_SetHotItem((CToolBarCtrl*)a, -1);
            nxf(a, 0);
            return;
        }
        CWnd* focus = nyb();
        if (focus == null || *(int*)((nint)focus + 32) != *(int*)((nint)a + 32))
        {
            *(int*)((nint)a + 0x9c) = (int)(nint)focus;
            CWnd_SetFocus((int)(nint)a);
        }
        *(int*)((nint)a + 0x8c) = n;
        CToolBarCtrl_SetHotItem((CToolBarCtrl*)a, n);
    }

    /// <summary>
    /// Mnemonic: the button whose text underlines nChar (TB_MAPACCELERATORW, then
    /// TB_COMMANDTOINDEX) opens as from the keyboard; 1 when one matched.
    /// </summary>
    internal static int CMenuBar_OpenByMnemonic(CMenuBar* a, uint nChar)
    {
        var id = (uint*)(H8Tmp + 56);
        *id = 0;
        if (SendMessage(*(int*)((nint)a + 32), 0x45a, nChar, id) == 0) return 0;
        int i = SendMessage(*(int*)((nint)a + 32), 0x419, *id, 0);
        if (i < 0) return 0;
        *(int*)((nint)a + 0x8c) = i;
        *(int*)((nint)a + 0x98) = 1;
        nww(a);
        return 1;
    }

    /// <summary>Index of command id's image in the alpha image list (its place in 0xdc), or -1.</summary>
    static int MenuBarImage(CMenuBar* a, uint id)
    {
        var ids = (CUIntArray*)((nint)a + 0xdc);
        for (int i = 0; i < CUIntArray_GetSize(ids); i++)
            if (*CUIntArray_ElementAt(ids, i) == id) return i;
        return -1;
    }

    /// <summary>
    /// A popup item of the menu bar, drawn flat (CMenuBar_DrawItemFlat) or classic (CMenuBar_DrawItemClassic): menu colour; a separator
    /// (id 0) is an etched line. Flat: a face-coloured icon column, a selected enabled item filled
    /// with the highlight and framed dark, a checked item's icon box framed with the highlight.
    /// Classic: the text part highlighted; a checked item without an image gets the dithered check
    /// pattern, sunken; an image's box is raised when selected, sunken when checked. Then the image
    /// of its command (normal, hot when selected, disabled when grayed) in the box and its text (the
    /// item data) after it. State bits: 1 selected, 2 grayed, 4 disabled, 8 checked.
    /// </summary>
    static void MenuBarDrawItem(CMenuBar* a, tagDRAWITEMSTRUCT* d, bool flat)
    {
        int hdc = d->hDC;
        bool off = (d->itemState & 6) != 0, sel = (d->itemState & 1) != 0 && !off, chk = (d->itemState & 8) != 0;
        var rc = (tagRECT*)(H8Tmp + 32);
        var box = (tagRECT*)(H8Tmp + 96);
        *rc = d->rcItem;
        *box = *rc;
        box->right = box->left + (rc->bottom - rc->top);
        FillRect(hdc, rc, GetSysColorBrush(4));
        if (d->itemID == 0)
        {
            rc->top = (rc->top + rc->bottom) / 2;
            DrawEdge(hdc, rc, 6, 2);
            return;
        }
        int image = MenuBarImage(a, d->itemID);
        if (flat)
        {
            FillRect(hdc, box, GetSysColorBrush(15));
            if (sel) { FillRect(hdc, rc, GetSysColorBrush(13)); FrameRect(hdc, rc, GetSysColorBrush(21)); }
            if (chk) FrameRect(hdc, box, GetSysColorBrush(13));
        }
        else
        {
            if (sel)
            {
                rc->left = box->right;
                FillRect(hdc, rc, GetSysColorBrush(13));
            }
            if (chk && image < 0)
            {
                // An 8x8 one-bit bitmap of alternate pixels makes the pattern brush.
                var bits = (ushort*)(H8Tmp + 80);
                for (int i = 0; i < 8; i++) bits[i] = (ushort)((i & 1) != 0 ? 0x55 : 0xaa);
                var bitmap = CreateBitmap(8, 8, 1, 1, bits);
                var brush = CreatePatternBrush(bitmap);
                FillRect(hdc, box, brush);
                DeleteObject(brush);
                DeleteObject(bitmap);
                DrawEdge(hdc, box, 2, 15);
            }
            else if (image >= 0 && (sel || chk))
                DrawEdge(hdc, box, chk ? 2u : 4u, 15);
        }
        if (image >= 0)
        {
            int list = (int)(nint)CAlphaImageList_GetImageList((CAlphaImageList*)((nint)a + 0xb4), off ? 2 : sel ? 1 : 0), cx = 16, cy = 16;
            ImageList_GetIconSize(list, &cx, &cy);
            ImageList_Draw(list, image, hdc, (box->left + box->right - cx) / 2, (box->top + box->bottom - cy) / 2, 1);
        }
        if (d->itemData != 0)
        {
            *rc = d->rcItem;
            rc->left = box->right + 4;
            SetBkMode(hdc, 1);
            SetTextColor(hdc, GetSysColor(off ? 17 : sel ? 14 : 7));
            DrawTextW(hdc, (char*)(nint)d->itemData, -1, rc, 0x24);
        }
    }

    /// <summary>Flat owner-draw of a popup item (flag 0xf0 set); see MenuBarDrawItem.</summary>
    internal static void CMenuBar_DrawItemFlat(CMenuBar* a, tagDRAWITEMSTRUCT* lpDrawItemStruct) => MenuBarDrawItem(a, lpDrawItemStruct, true);

    /// <summary>Classic owner-draw of a popup item (flag 0xf0 clear); see MenuBarDrawItem.</summary>
    internal static void CMenuBar_DrawItemClassic(CMenuBar* a, tagDRAWITEMSTRUCT* lpDrawItemStruct) => MenuBarDrawItem(a, lpDrawItemStruct, false);

    /// <summary>
    /// Loads bitmap nID (square images as high as the bitmap, side by side) and makes from it the
    /// three lists at 4, 12 and 20 (normal, hot, disabled; handles at 8, 16, 24 for CAlphaImageList_GetImageList). 1 when
    /// the bitmap loaded.
    /// </summary>
    internal static int CAlphaImageList_Create(CAlphaImageList* a, uint nID)
    {
        var bmp = (CBitmap*)(H8Tmp + 64);
        var bm = (int*)(H8Tmp + 96);
        if (CBitmap_LoadBitmap(bmp, nID) == 0) return 0;
        bm[1] = bm[2] = 0;
        GetObjectW(mmx((CGdiObject*)bmp), 24, bm);
        int cy = bm[2], n = cy > 0 ? bm[1] / cy : 0;
        for (int k = 0; k < 3; k++)
        {
            var list = (CImageList*)((nint)a + 4 + k * 8);
            CImageList_Create(list, cy, cy, 0x20, n, 0);
            ImageList_Add(*(int*)((nint)list + 4), (HBITMAP__*)mmx((CGdiObject*)bmp), null);
        }
        CGdiObject_DeleteObject((CGdiObject*)bmp);
        return 1;
    }

    // ---- the toolbar in the menu and its menu control (CMenuControl: 4 hot button, 8/24/40 the
    // minimise/restore/close rects, 64 shown, 68 owner) ----

    /// <summary>
    /// Re-layout after a resize: the three caption buttons of the menu control (at 228) go to the
    /// right end of the bar, square, 4 pixels lower than the bar, 2 apart, then are repainted.
    /// </summary>
    internal static void ToolBarInMenu_RecalcLayout(CMyToolBarInMenu* a)
    {
        var control = *(CMenuControl**)((nint)a + 228);
        if (control == null) return;
        var rc = (tagRECT*)(H8Tmp + 32);
        SetRectEmpty(rc);
        CWnd_GetWindowRect((CWnd*)a, rc);
        int width = rc->right - rc->left, size = rc->bottom - rc->top - 4;
        for (int i = 0; i < 3; i++)
        {
            int x = width - (3 - i) * (size + 2);
            CRect_SetRect((CRect*)((nint)control + 8 + i * 16), x, 2, x + size, 2 + size);
        }
        MenuControl_Repaint(control);
    }

    /// <summary>
    /// Repaints the three caption buttons in the owner (RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW
    /// on each rect) while they are shown; the hot button at 4 is kept.
    /// </summary>
    internal static void MenuControl_Repaint(CMenuControl* a)
    {
        if (*(int*)((nint)a + 64) == 0) return;
        CWnd* owner = *(CWnd**)((nint)a + 68);
        for (int i = 0; i < 3; i++)
            nxt(owner, (tagRECT*)((nint)a + 8 + i * 16), null, 0x105);
    }

    // ---- image list views (CImgListBase: 116 CImageList of the items' images, 124 list style,
    // 128 hot item, 132 rows, 136 largest scroll position, 140 scroll position, 144 image height) ----

    /// <summary>
    /// Re-layout after a resize: as many items to a row as the width holds (an item is as wide as
    /// it is high), the row count at 132 and at 136 the largest scroll position, the height of all
    /// rows less the visible height, 0 when all fit (the wheel handler clamps to it). A position
    /// past it is pulled back.
    /// </summary>
    internal static void ImgListBase_RecalcLayout(CImgListBase* a)
    {
        var rc = (tagRECT*)(H8Tmp + 32);
        SetRectEmpty(rc);
        CWnd_GetWindowRect((CWnd*)a, rc);
        int height = ImgListBase_GetItemHeight(a), count = CImageList_GetImageCount((CImageList*)((nint)a + 116));
        int perRow = Math.Max(1, (rc->right - rc->left) / height);
        int rows = (count + perRow - 1) / perRow;
        int max = Math.Max(0, rows * height - (rc->bottom - rc->top));
        *(int*)((nint)a + 132) = rows;
        *(int*)((nint)a + 136) = max;
        if (*(int*)((nint)a + 140) > max) *(int*)((nint)a + 140) = max;
    }

    /// <summary>Refresh after the list style changed: back to the top, no hot item, re-laid out, repainted.</summary>
    internal static void ImgListBase_Refresh(CImgListBase* a)
    {
        *(int*)((nint)a + 128) = -1;
        *(int*)((nint)a + 140) = 0;
        ImgListBase_RecalcLayout(a);
        lro((CWnd*)a, 1);
    }

    /// <summary>CMinImgList::SetListStyle: keeps the style at 124 and refreshes the list.</summary>
    internal static void CMinImgList_SetListStyle(CMinImgList* a, CImgListBase.LIST lstStyle)
    {
        *(int*)((nint)a + 124) = (int)lstStyle;
        ImgListBase_Refresh((CImgListBase*)a);
    }

    // ---- controls ----

    /// <summary>CPropertyCheck::SetCheck: the state the control keeps at 116, then a repaint.</summary>
    internal static void CPropertyCheck_SetCheck(CPropertyCheck* a, int bCheck)
    {
        *(int*)((nint)a + 116) = bCheck;
        lro((CWnd*)a, 1);
    }

    /// <summary>CPropertyBiaoQian::EnableWindow: the label is enabled or greyed, then repainted.</summary>
    internal static void CPropertyBiaoQian_EnableWindow(CPropertyBiaoQian* a, int bEnable)
    {
        shd((CWnd*)a, bEnable);
        lro((CWnd*)a, 1);
    }

    /// <summary>
    /// The cursor follows the pressed flag at 348: the hand while a button is down, else the arrow.
    /// It is set at once whatever the hit test; the message counts as handled.
    /// </summary>
    internal static int CMyPreviewView_OnSetCursor(CMyPreviewView* a, CWnd* pWnd, uint nHitTest, uint message)
    {
        SetCursor(LoadCursorW(null, (ushort)(*(int*)((nint)a + 348) != 0 ? 32649 : 32512)));
        return 1;
    }

    // ---- property pages ----

    /// <summary>
    /// CPrepertyDlgBase::CanShow, the base every page's CanShow runs first: it keeps the view at 188
    /// and what the page edits, the view's active seal at 192 and active item at 196 (0 when none),
    /// and lets a page show only with a view.
    /// </summary>
    internal static int pei(CPrepertyDlgBase* a, CNetSeal3View* pView, int iPage)
    {
        *(int*)((nint)a + 188) = (int)(nint)pView;
        *(int*)((nint)a + 192) = pView == null ? 0 : (int)(nint)pView->m_pActSeal;
        *(int*)((nint)a + 196) = pView == null ? 0 : (int)(nint)pView->m_pActZi;
        return pView != null ? 1 : 0;
    }

    /// <summary>
    /// CProperMainDlg refresh of its pages (216 view, 220 page index, 224 page count, 228 the pages,
    /// 4 bytes each): each page that may show for the view and page is updated and shown, the rest
    /// hidden. The pending flag at 0xd4 is cleared.
    /// </summary>
    internal static void CProperMainDlg_UpdatePages(CProperMainDlg* a)
    {
        *(int*)((nint)a + 0xd4) = 0;
        var view = (CNetSeal3View*)(nint)(*(int*)((nint)a + 216));
        int iPage = *(int*)((nint)a + 220);
        for (int i = 0; i < *(int*)((nint)a + 224); i++)
        {
            var page = (void*)(nint)(*(int*)((nint)a + 228 + i * 4));
            nint canShow = Virt(page, VtCanShow);
            if (canShow != 0 && ((delegate*<void*, CNetSeal3View*, int, int>)canShow)(page, view, iPage) != 0)
            {
                nint update = Virt(page, VtOnUpdate);
                if (update != 0) ((delegate*<void*, void>)update)(page);
                rxo((CWnd*)page, 5);
            }
            else
                rxo((CWnd*)page, 0);
        }
    }

    /// <summary>
    /// CSeal2's update of its controls (as UpdateData): 0 puts the page's data into its controls
    /// through its DoDataExchange, nonzero takes it back. Its update handler (CSeal2_OnUpdate) passes 0.
    /// </summary>
    internal static void CSeal2_UpdateData(CSeal2* a, int bSaveAndValidate) => CWnd_UpdateData((CWnd*)a, bSaveAndValidate);

    /// <summary>CTieTuDlg's update of its controls, as CSeal2_UpdateData (CTieTuDlg_OnUpdate passes 0).</summary>
    internal static void CTieTuDlg_UpdateData(CTieTuDlg* a, int bSaveAndValidate) => CWnd_UpdateData((CWnd*)a, bSaveAndValidate);
}
