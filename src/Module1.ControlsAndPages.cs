internal partial class Module1
{
    /// <summary>
    /// Hit-tests the point against three 16-byte rects stored back to back at offsets 8, 24 and 40,
    /// and keeps the first hit as the hot index at offset 4 (0, 1 or 2), or -1 if none is hit. On a
    /// hit, mouse capture goes to the owner window at offset 68, so later moves still arrive when
    /// the cursor leaves a button. Returns 1 when a button is hot and 0 otherwise.
    /// MenuControl_OnClick uses the same three rects.
    /// </summary>
    internal static unsafe int MenuControl_TrackHotButton(CMenuControl* control, CPoint pt)
    {
        *(int*)((nint)control + 4) = -1;
        CWnd* owner = *(CWnd**)((nint)control + 68);
        for (int index = 0; index < 3; index++)
        {
            tagPOINT point = pt;
            // Rect i starts at 8 + i * 16. For example, index 2 reads the rect at 40, which is the
            // rect OnClick treats as the close area.
            if (mbj((CRect*)((nint)control + 8 + index * 16), point) != 0)
            {
                Wnd_SetCapture(owner);
                *(int*)((nint)control + 4) = index;
                break;
            }
        }
        // Capture is released only if no button is hot and the capture is currently held by the
        // owner's window. A capture taken by some other window is left alone.
        if (*(int*)((nint)control + 4) < 0 && (nint)GetCapture() == (nint)Wnd_GetSafeHwnd(owner))
        {
            ReleaseCapture();
        }
        // The repaint runs whether or not the hot index changed, so the highlight follows every
        // call.
        MenuControl_Repaint(control);
        return *(int*)((nint)control + 4) >= 0 ? 1 : 0;
    }

    /// <summary>
    /// Acts on the active MDI child of the frame returned by rxq for the owner. The rect at 8
    /// passes 6 to rxo for the child. The rect at 24 restores the child. The rect at 40 sends
    /// message 16 to the child. Returns 1 after an action and 0 when nothing was hit or there is no
    /// frame or child.
    /// </summary>
    internal static unsafe int MenuControl_OnClick(CMenuControl* control, CPoint pt)
    {
        CWnd* owner = *(CWnd**)((nint)control + 68);
        CMDIFrameWnd* frame = (CMDIFrameWnd*)rxq(owner);
        // If there is no frame or no active child, there is nothing to act on, so the click is not
        // handled and 0 is returned.
        if (frame == null)
        {
            return 0;
        }
        CMDIChildWnd* child = CMDIFrameWnd_MDIGetActive(frame, 0);
        if (child == null)
        {
            return 0;
        }
        tagPOINT minimizePoint = pt;
        if (mbj((CRect*)((nint)control + 8), minimizePoint) != 0)
        {
            rxo((CWnd*)child, 6);
            // Each of the three actions ends with lro(owner, 1), so the control area is refreshed
            // after the child's state changes.
            lro(owner, 1);
            return 1;
        }
        tagPOINT restorePoint = pt;
        if (mbj((CRect*)((nint)control + 24), restorePoint) != 0)
        {
            MDIFrame_MDIRestore(frame, (CWnd*)child);
            lro(owner, 1);
            return 1;
        }
        tagPOINT closePoint = pt;
        if (mbj((CRect*)((nint)control + 40), closePoint) != 0)
        {
            lvp((CWnd*)child, 16u, 0u, 0);
            lro(owner, 1);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// After rwj runs, the menu control stored at offset 228 is repainted so that any hot-button
    /// highlight is redrawn.
    /// </summary>
    internal static unsafe void ToolBarInMenu_OnMouseLeave(CMyToolBarInMenu* toolBar)
    {
        rwj((CWnd*)toolBar);
        MenuControl_Repaint(*(CMenuControl**)((nint)toolBar + 228));
    }

    /// <summary>
    /// Calls ntz with the same size arguments first, then recalculates the layout of the toolbar.
    /// </summary>
    internal static unsafe void ToolBarInMenu_OnSize(CMyToolBarInMenu* toolBar, uint nType, int cx, int cy)
    {
        ntz((CWnd*)toolBar, nType, cx, cy);
        ToolBarInMenu_RecalcLayout(toolBar);
    }

    /// <summary>
    /// Index 0 maps to resource 3051. Every other index, including out-of-range ones, maps to 727.
    /// </summary>
    internal static unsafe uint ToolBarInMenu_GetButtonResourceId(CMyToolBarInMenu* toolBar, uint uIndex)
    {
        return uIndex == 0u ? 3051u : 727u;
    }

    /// <summary>
    /// Only index 1 has an effect: it enables or disables the child window at offset 352. Every
    /// other index is ignored.
    /// </summary>
    internal static unsafe void ToolBarInMenu_EnableButton(CMyToolBarInMenu* toolBar, int uIndex, int bEnable)
    {
        if (uIndex == 1)
        {
            shd((CWnd*)((nint)toolBar + 352), bEnable);
        }
    }

    /// <summary>
    /// Like the other wrappers here, this sends to the window handle stored at offset 32 of the MFC
    /// window object. Message 241 is BM_SETCHECK, with nCheck as wParam.
    /// </summary>
    internal static unsafe void Button_SetCheck(CButton* button, int nCheck)
    {
        SendMessage(*(int*)((nint)button + 32), 241u, (uint)nCheck, 0);
    }

    /// <summary>
    /// Message 333 is CB_SELECTSTRING. Passing nStartAfter = -1 searches the whole list, and the
    /// result is the selected index or CB_ERR.
    /// </summary>
    internal static unsafe int ComboBox_SelectString(CComboBox* comboBox, int nStartAfter, char* lpszString)
    {
        return SendMessage(*(int*)((nint)comboBox + 32), 333u, (uint)nStartAfter, lpszString);
    }

    /// <summary>
    /// Only a failure is recorded in the status field at offset 4. An Ok result leaves the earlier
    /// error in place, so a past failure stays visible.
    /// </summary>
    internal static unsafe Gdiplus.Status FontFamily_SetStatus(Gdiplus.FontFamily* family, Gdiplus.Status status)
    {
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)family + 4) = (int)status;
        }
        return status;
    }

    internal static unsafe Gdiplus.Status FontFamily_GetFamilyName(Gdiplus.FontFamily* family, char* name, ushort language)
    {
        return FontFamily_SetStatus(family, GdipGetFamilyName(*(int*)family, name, language));
    }

    /// <summary>
    /// Unlike the font-family version, this stores every status, including Ok, in the field at
    /// offset 8. It then returns the value it read back from that field.
    /// </summary>
    internal static unsafe Gdiplus.Status FontCollection_SetStatus(Gdiplus.FontCollection* collection, Gdiplus.Status status)
    {
        *(int*)((nint)collection + 8) = (int)status;
        return (Gdiplus.Status)(*(int*)((nint)collection + 8));
    }

    /// <summary>
    /// Fetches up to numSought native family handles into a temporary buffer, then clones each
    /// handle into the handle field of the caller's FontFamily objects. Those objects are 8 bytes
    /// apart: a handle followed by a status. A zero count or a null pointer gives InvalidParameter
    /// before anything is allocated.
    /// </summary>
    internal static unsafe Gdiplus.Status FontCollection_GetFamilies(Gdiplus.FontCollection* collection, int numSought, Gdiplus.FontFamily* gpfamilies, int* numFound)
    {
        if (numSought <= 0 || gpfamilies == null || numFound == null)
        {
            return FontCollection_SetStatus(collection, Gdiplus.Status.InvalidParameter);
        }
        *numFound = 0;
        // The buffer holds 4 bytes per handle. For example, numSought = 5 asks for 20 bytes.
        // Counts above 1073741823 would overflow the multiplication, so they give -1 instead,
        // which becomes a huge unsigned size.
        int bufferSize = (uint)numSought <= 1073741823u ? numSought * 4 : -1;
        Gdiplus.GpFontFamily** nativeFamilies = (Gdiplus.GpFontFamily**)sdt((uint)bufferSize);
        if (nativeFamilies == null)
        {
            return FontCollection_SetStatus(collection, Gdiplus.Status.OutOfMemory);
        }
        // The status of the list call is recorded on the collection. Only when that status is Ok
        // are the found handles cloned.
        Gdiplus.Status status = FontCollection_SetStatus(collection, GdipGetFontCollectionFamilyList(*(int*)((nint)collection + 4), numSought, nativeFamilies, numFound));
        if (status == Gdiplus.Status.Ok)
        {
            for (int index = 0; index < *numFound; index++)
            {
                // Native handles are read with a 4-byte stride, while the destination moves by 8
                // bytes for each FontFamily. For example, index 2 reads slot 2 of the buffer and
                // writes to gpfamilies + 16.
                GdipCloneFontFamily(((int*)nativeFamilies)[index], (Gdiplus.GpFontFamily**)((nint)gpfamilies + index * 8));
            }
        }
        // The temporary handle list is passed to rws on both the success path and the failure
        // path.
        rws((void*)nativeFamilies);
        return status;
    }

    /// <summary>
    /// Zeroes the handle at offset 0 and the status at offset 4. A new family therefore starts with
    /// no native handle and an Ok (0) status.
    /// </summary>
    internal static unsafe Gdiplus.FontFamily* FontFamily_Construct(Gdiplus.FontFamily* family)
    {
        *(int*)family = 0;
        *(int*)((nint)family + 4) = 0;
        return family;
    }

    internal static unsafe void* GdiplusBase_Allocate(uint in_size)
    {
        return GdipAlloc(in_size);
    }

    internal static unsafe void ComboBox_ResetContent(CComboBox* comboBox)
    {
        SendMessage(*(int*)((nint)comboBox + 32), 331u, 0u, 0);
    }

    /// <summary>
    /// Message 547 is WM_MDIRESTORE. It is sent to the MDI client handle stored at offset 272 of
    /// the frame, with the child's HWND from offset 32 as wParam.
    /// </summary>
    internal static unsafe void MDIFrame_MDIRestore(CMDIFrameWnd* frame, CWnd* pWnd)
    {
        SendMessage(*(int*)((nint)frame + 272), 547u, (uint)(*(int*)((nint)pWnd + 32)), 0);
    }

    /// <summary>
    /// Returns a null handle for a null window object instead of dereferencing it.
    /// </summary>
    internal static unsafe HWND__* Wnd_GetSafeHwnd(CWnd* wnd)
    {
        int hwnd = wnd == null ? 0 : *(int*)((nint)wnd + 32);
        return (HWND__*)(nint)hwnd;
    }

    /// <summary>
    /// Unlike GetSafeHwnd, this reads the handle at offset 32 without a null check, so wnd must not
    /// be null.
    /// </summary>
    internal static unsafe CWnd* Wnd_SetCapture(CWnd* wnd)
    {
        return rxy(SetCapture(*(int*)((nint)wnd + 32)));
    }

    internal static unsafe CRuntimeClass* MyToolBase_GetBaseClass()
    {
        return CToolBar_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* MyToolBase_GetMessageMap(CMyToolBase* toolBase)
    {
        return CMyToolBase_GetThisMessageMap();
    }

    /// <summary>
    /// Message 1078 is TB_SETDISABLEDIMAGELIST. The previous list handle that comes back is passed
    /// through sgy.
    /// </summary>
    internal static unsafe CImageList* ToolBarCtrl_SetDisabledImageList(CToolBarCtrl* toolBar, CImageList* pImageList)
    {
        return sgy(SendMessage(*(int*)((nint)toolBar + 32), 1078u, 0u, obw(pImageList)));
    }

    internal static unsafe CRuntimeClass* MyTabCtrl_GetBaseClass()
    {
        return CTabCtrl_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* MyTabCtrl_GetMessageMap(CMyTabCtrl* tabCtrl)
    {
        return CMyTabCtrl_GetThisMessageMap();
    }

    internal static unsafe void MyTabCtrl_OnLButtonDown(CMyTabCtrl* tabCtrl, uint nFlags, CPoint point)
    {
    }

    internal static unsafe void MyTabCtrl_OnLButtonUp(CMyTabCtrl* tabCtrl, uint nFlags, CPoint point)
    {
    }

    internal static unsafe CWnd* Wnd_GetCapture()
    {
        return rxy(GetCapture());
    }

    /// <summary>
    /// Message 4924 is TCM_GETITEMW. The caller fills the mask in pTabCtrlItem to choose which
    /// fields are returned.
    /// </summary>
    internal static unsafe int TabCtrl_GetItem(CTabCtrl* tabCtrl, int nItem, tagTCITEMW* pTabCtrlItem)
    {
        return SendMessage(*(int*)((nint)tabCtrl + 32), 4924u, (uint)nItem, pTabCtrlItem);
    }

    /// <summary>
    /// The CDC object keeps its output HDC at offset 4, while window objects keep their HWND at 32.
    /// </summary>
    internal static unsafe int DC_FillRgn(CDC* dc, CRgn* pRgn, CBrush* pBrush)
    {
        return FillRgn(*(int*)((nint)dc + 4), (HRGN__*)mmx((CGdiObject*)pRgn), (HBRUSH__*)mmx((CGdiObject*)pBrush));
    }

    /// <summary>
    /// The new region handle from CreatePolygonRgn is handed to scx together with the CRgn object.
    /// </summary>
    internal static unsafe int Rgn_CreatePolygonRgn(CRgn* region, tagPOINT* lpPoints, int nCount, int nMode)
    {
        return scx((CGdiObject*)region, (void*)CreatePolygonRgn(lpPoints, nCount, nMode));
    }

    internal static unsafe int DC_Polygon(CDC* dc, tagPOINT* lpPoints, int nCount)
    {
        return Polygon(*(int*)((nint)dc + 4), lpPoints, nCount);
    }

    /// <summary>
    /// Messages 4874 and 4868, used here and by GetItemCount below, are TCM_GETITEMRECT and
    /// TCM_GETITEMCOUNT.
    /// </summary>
    internal static unsafe int TabCtrl_GetItemRect(CTabCtrl* tabCtrl, int nItem, tagRECT* lpRect)
    {
        return SendMessage(*(int*)((nint)tabCtrl + 32), 4874u, (uint)nItem, lpRect);
    }

    internal static unsafe int TabCtrl_GetItemCount(CTabCtrl* tabCtrl)
    {
        return SendMessage(*(int*)((nint)tabCtrl + 32), 4868u, 0u, 0);
    }

    internal static unsafe CRuntimeClass* ImgListBase_GetBaseClass()
    {
        return CStatic_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* ImgListBase_GetMessageMap(CImgListBase* list)
    {
        return CImgListBase_GetThisMessageMap();
    }

    /// <summary>
    /// Scrolls by the raw wheel delta and clamps the position to [0, max], using the maximum at
    /// offset 136. For example, position 50 with delta +120 becomes -70 and clamps to 0. Position
    /// 100 with delta -120 and a maximum of 150 becomes 220 and clamps to 150. Returns 0 in every
    /// case.
    /// </summary>
    internal static unsafe int ImgListBase_OnMouseWheel(CImgListBase* list, uint nFlags, short zDelta, CPoint pt)
    {
        int* scrollPos = (int*)((nint)list + 140);
        int maxScroll = *(int*)((nint)list + 136);
        int oldPos = *scrollPos;
        *scrollPos = *scrollPos - zDelta;
        if (*scrollPos < 0)
        {
            *scrollPos = 0;
        }
        else if (*scrollPos > maxScroll)
        {
            *scrollPos = maxScroll;
        }
        // Work is done only when clamping left a real change. The field at offset 128 is then
        // reset to -1 before lro redraws the list, so a wheel step that stays at the limit redraws
        // nothing.
        if (oldPos != *scrollPos)
        {
            *(int*)((nint)list + 128) = -1;
            lro((CWnd*)list, 1);
        }
        return 0;
    }

    internal static unsafe void ImgListBase_OnSize(CImgListBase* list, uint nType, int cx, int cy)
    {
        // Calls ntz with the same size arguments first, then recalculates the list's layout for
        // the new size.
        ntz((CWnd*)list, nType, cx, cy);
        ImgListBase_RecalcLayout(list);
    }

    /// <summary>
    /// The image list keeps its HIMAGELIST at offset 4.
    /// </summary>
    internal static unsafe int ImageList_RemoveAt(CImageList* imageList, int nImage)
    {
        return ImageList_Remove(*(int*)((nint)imageList + 4), nImage);
    }

    /// <summary>
    /// Valid indexes run from 0 to size - 1, with the size at offset 8. For example, with size 3,
    /// index 3 throws. The element address is the data pointer at offset 4 plus 4 bytes per
    /// element.
    /// </summary>
    internal static unsafe ATL.CStringT* StringArray_ElementAt(CStringArray* array, int nIndex)
    {
        if (nIndex < 0 || nIndex >= *(int*)((nint)array + 8))
        {
            AfxThrowInvalidArgException();
        }
        return (ATL.CStringT*)(nint)(*(int*)((nint)array + 4) + nIndex * 4);
    }

    internal static unsafe ATL.CStringT* StringArray_Item(CStringArray* array, int nIndex)
    {
        return StringArray_ElementAt(array, nIndex);
    }

    /// <summary>
    /// Performs the same bounds check and address calculation as ElementAt.
    /// </summary>
    internal static unsafe ATL.CStringT* StringArray_GetAt(CStringArray* array, int nIndex)
    {
        if (nIndex < 0 || nIndex >= *(int*)((nint)array + 8))
        {
            AfxThrowInvalidArgException();
        }
        return (ATL.CStringT*)(nint)(*(int*)((nint)array + 4) + nIndex * 4);
    }

    /// <summary>
    /// The color packs ARGB into one 32-bit value, with blue in the low byte. For example,
    /// 0xFF102030 gives R = 0x10, G = 0x20 and B = 0x30.
    /// </summary>
    internal static unsafe byte Color_GetBlue(Gdiplus.Color* color)
    {
        return (byte)(*(int*)color);
    }

    internal static unsafe byte Color_GetB(Gdiplus.Color* color)
    {
        return Color_GetBlue(color);
    }

    internal static unsafe byte Color_GetGreen(Gdiplus.Color* color)
    {
        return (byte)((uint)*(int*)color >> 8);
    }

    internal static unsafe byte Color_GetG(Gdiplus.Color* color)
    {
        return Color_GetGreen(color);
    }

    internal static unsafe byte Color_GetRed(Gdiplus.Color* color)
    {
        return (byte)((uint)*(int*)color >> 16);
    }

    internal static unsafe byte Color_GetR(Gdiplus.Color* color)
    {
        return Color_GetRed(color);
    }

    internal static unsafe CBitmap* Bitmap_FromHandle(HBITMAP__* hBitmap)
    {
        return (CBitmap*)scg((void*)hBitmap);
    }

    /// <summary>
    /// The status from GdipCreateHBITMAPFromBitmap goes through mlz with the bitmap's native handle
    /// at offset 4. The background color is passed as its packed ARGB value.
    /// </summary>
    internal static unsafe Gdiplus.Status GdiplusBitmap_GetHBITMAP(Gdiplus.Bitmap* bitmap, Gdiplus.Color* colorBackground, HBITMAP__** hbmReturn)
    {
        return mlz((Gdiplus.Image*)bitmap, GdipCreateHBITMAPFromBitmap(*(int*)((nint)bitmap + 4), hbmReturn, Color_GetValue(colorBackground)));
    }

    internal static unsafe Gdiplus.Rect* Rect_Construct(Gdiplus.Rect* rect)
    {
        *(int*)((nint)rect + 12) = 0;
        *(int*)((nint)rect + 8) = 0;
        *(int*)((nint)rect + 4) = 0;
        *(int*)rect = 0;
        return rect;
    }

    /// <summary>
    /// Removing all elements means resizing to 0, with -1 as the grow-by value.
    /// </summary>
    internal static unsafe void StringArray_RemoveAll(CStringArray* array)
    {
        StringArray_SetSize(array, 0, -1);
    }

    /// <summary>
    /// The item height is the value at offset 144 plus 10. For example, 32 gives 42.
    /// </summary>
    internal static unsafe int ImgListBase_GetItemHeight(CImgListBase* list)
    {
        return *(int*)((nint)list + 144) + 10;
    }

    internal static unsafe CRuntimeClass* JiHeBar_GetBaseClass()
    {
        return shy();
    }

    internal static unsafe AFX_MSGMAP* JiHeBar_GetMessageMap(CJiHeBar* bar)
    {
        return CJiHeBar_GetThisMessageMap();
    }

    /// <summary>
    /// When the style differs, it is applied to the list at offset 564 and the list at 372 is
    /// refreshed. A repeated style skips both calls. The new style is stored at offset 744 in
    /// either case.
    /// </summary>
    internal static unsafe void JiHeBar_SetListStyle(CJiHeBar* bar, CImgListBase.LIST lstStyle)
    {
        if (*(int*)((nint)bar + 744) != (int)lstStyle)
        {
            CMinImgList_SetListStyle((CMinImgList*)((nint)bar + 564), lstStyle);
            ImgListBase_Refresh((CImgListBase*)((nint)bar + 372));
        }
        *(int*)((nint)bar + 744) = (int)lstStyle;
    }

    internal static unsafe CImgListBase.LIST JiHeBar_GetListStyle(CJiHeBar* bar)
    {
        return (CImgListBase.LIST)(*(int*)((nint)bar + 744));
    }

    /// <summary>
    /// Creates three children in a fixed order with ids 102, 104 and 1001, all parented to the bar.
    /// It stops and returns 0 at the first failure. Children created before that failure are not
    /// undone.
    /// </summary>
    internal static unsafe int JiHeBar_CreateChildren(CJiHeBar* bar)
    {
        if (shv((CWnd*)((nint)bar + 200), 102u, (CWnd*)bar) == 0)
        {
            return 0;
        }
        if (shv((CWnd*)((nint)bar + 372), 104u, (CWnd*)bar) == 0)
        {
            return 0;
        }
        if (shv((CWnd*)((nint)bar + 564), 1001u, (CWnd*)bar) == 0)
        {
            return 0;
        }
        return 1;
    }

    internal static unsafe CRuntimeClass* LarImgList_GetBaseClass()
    {
        return CImgListBase_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* LarImgList_GetMessageMap(CLarImgList* list)
    {
        return CLarImgList_GetThisMessageMap();
    }

    internal static unsafe void Wnd_DefaultMouseHandler(CWnd* wnd, uint nFlags, CPoint point)
    {
        rwj(wnd);
    }

    internal static unsafe Gdiplus.Color* Color_Construct(Gdiplus.Color* color, uint argb)
    {
        *(int*)color = (int)argb;
        return color;
    }

    internal static unsafe CRuntimeClass* MinImgList_GetBaseClass()
    {
        return CImgListBase_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* MinImgList_GetMessageMap(CMinImgList* list)
    {
        return CMinImgList_GetThisMessageMap();
    }

    internal static unsafe CRuntimeClass* MyScrolBar_GetBaseClass()
    {
        return CStatic_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* MyScrolBar_GetMessageMap(CMyScrolBar* scrollBar)
    {
        return CMyScrolBar_GetThisMessageMap();
    }

    /// <summary>
    /// Stores GetSystemMetrics(3) at offset 116. It then removes style bits in mask 31 and adds 13,
    /// which replaces the low five-bit static type field with 13.
    /// </summary>
    internal static unsafe void MyScrolBar_PreSubclassWindow(CMyScrolBar* scrollBar)
    {
        *(int*)((nint)scrollBar + 116) = GetSystemMetrics(3);
        CWnd_ModifyStyle((CWnd*)scrollBar, 31u, 13u, 0u);
    }

    /// <summary>
    /// Sets the field at offset 168 to 4, then calls lro on the bar.
    /// </summary>
    internal static unsafe int MyScrolBar_OnMouseLeave(CMyScrolBar* scrollBar, uint wParam, int lParam)
    {
        *(int*)((nint)scrollBar + 168) = 4;
        lro((CWnd*)scrollBar, 1);
        return 0;
    }

    /// <summary>
    /// The order is up arrow (rect at 120), then down arrow (152), then thumb (136). A point inside
    /// overlapping rects gets the earliest of these. A point inside none of them gives NONE.
    /// </summary>
    internal static unsafe CMyScrolBar.MOUSEAT MyScrolBar_HitTest(CMyScrolBar* scrollBar, CPoint pt)
    {
        tagPOINT upPoint = pt;
        if (mbj((CRect*)((nint)scrollBar + 120), upPoint) != 0)
        {
            return CMyScrolBar.MOUSEAT.UPARROW;
        }
        tagPOINT downPoint = pt;
        if (mbj((CRect*)((nint)scrollBar + 152), downPoint) != 0)
        {
            return CMyScrolBar.MOUSEAT.DOWNARROW;
        }
        tagPOINT thumbPoint = pt;
        if (mbj((CRect*)((nint)scrollBar + 136), thumbPoint) != 0)
        {
            return CMyScrolBar.MOUSEAT.THUMB;
        }
        return CMyScrolBar.MOUSEAT.NONE;
    }

    /// <summary>
    /// Reports a press to the window returned by lvi, sending a message code with zero parameters:
    /// up gives 1125, thumb gives 1127 and down gives 1126. Here the thumb is tested before the
    /// down arrow, which is a different order from HitTest. A press outside all three rects sends
    /// nothing.
    /// </summary>
    internal static unsafe void MyScrolBar_OnLButtonDown(CMyScrolBar* scrollBar, uint nFlags, CPoint point)
    {
        CWnd* parent = lvi((CWnd*)scrollBar);
        if (parent == null)
        {
            return;
        }
        tagPOINT upPoint = point;
        if (mbj((CRect*)((nint)scrollBar + 120), upPoint) != 0)
        {
            lvp(parent, 1125u, 0u, 0);
            return;
        }
        tagPOINT thumbPoint = point;
        if (mbj((CRect*)((nint)scrollBar + 136), thumbPoint) != 0)
        {
            lvp(parent, 1127u, 0u, 0);
            return;
        }
        tagPOINT downPoint = point;
        if (mbj((CRect*)((nint)scrollBar + 152), downPoint) != 0)
        {
            lvp(parent, 1126u, 0u, 0);
        }
    }

    internal static unsafe AFX_MSGMAP* MyButton_GetMessageMap(CMyButton* button)
    {
        return CMyButton_GetThisMessageMap();
    }

    /// <summary>
    /// Identifies the tool by the button's own HWND, stored as both hwnd and uId. It ORs 0x40000001
    /// into uFlags and sets lpszText to -1 (LPSTR_TEXTCALLBACK), so the tip text is requested
    /// later. Returns the control id.
    /// </summary>
    internal static unsafe int MyButton_OnToolHitTest(CMyButton* button, CPoint point, tagTOOLINFOW* pTI)
    {
        *(int*)((nint)pTI + 8) = *(int*)((nint)button + 32);
        *(int*)((nint)pTI + 12) = *(int*)((nint)button + 32);
        *(int*)((nint)pTI + 4) = *(int*)((nint)pTI + 4) | 1073741825;
        *(int*)((nint)pTI + 36) = -1;
        return CWnd_GetDlgCtrlID((CWnd*)button);
    }

    /// <summary>
    /// An unchanged color returns early without rebuilding the brush or redrawing.
    /// </summary>
    internal static unsafe void MyButton_SetBackColor(CMyButton* button, uint clrBack)
    {
        if (*(int*)((nint)button + 124) == (int)clrBack)
        {
            return;
        }
        *(int*)((nint)button + 124) = (int)clrBack;
        // The brush object sits at offset 116 with its handle at 120. The old brush is deleted
        // only if a handle exists, which also covers the first call.
        if (*(int*)((nint)button + 120) != 0)
        {
            CGdiObject_DeleteObject((CGdiObject*)((nint)button + 116));
        }
        // DrawItem fills with the handle at offset 120, so the brush has to be rebuilt here for
        // the new color to show.
        CBrush_CreateSolidBrush((CBrush*)((nint)button + 116), (uint)(*(int*)((nint)button + 124)));
        lro((CWnd*)button, 1);
    }

    /// <summary>
    /// Draws only a fill of the item rect in the DC from the DRAWITEMSTRUCT, using the background
    /// brush. Nothing else is drawn.
    /// </summary>
    internal static unsafe void MyButton_DrawItem(CMyButton* button, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        FillRect(*(int*)((nint)lpDrawItemStruct + 24), (tagRECT*)((nint)lpDrawItemStruct + 28), (HBRUSH__*)*(int*)((nint)button + 120));
    }

    internal static unsafe uint MyButton_GetBackColor(CMyButton* button)
    {
        return (uint)(*(int*)((nint)button + 124));
    }

    /// <summary>
    /// Runs the base PreSubclassWindow, then calls sdi with 1. It then ORs 11 into the button style
    /// and redraws. When the style's low four bits start at zero, the type becomes 11, so drawing
    /// goes through DrawItem.
    /// </summary>
    internal static unsafe void MyButton_PreSubclassWindow(CMyButton* button)
    {
        CWnd_PreSubclassWindow((CWnd*)button);
        sdi((CWnd*)button, 1);
        uint style = Button_GetButtonStyle((CButton*)button);
        Button_SetButtonStyle((CButton*)button, style | 11u, 1);
    }

    internal static unsafe void Button_SetButtonStyle(CButton* button, uint nStyle, int bRedraw)
    {
        SendMessage(*(int*)((nint)button + 32), 244u, nStyle, bRedraw);
    }

    /// <summary>
    /// GWL_STYLE is -16. Masking with 65535 keeps only the low word, which holds the
    /// control-specific style bits.
    /// </summary>
    internal static unsafe uint Button_GetButtonStyle(CButton* button)
    {
        return (uint)(GetWindowLongW(*(int*)((nint)button + 32), -16) & 65535);
    }

    /// <summary>
    /// A zero count with a real buffer returns 0 without converting. A zero count with a null
    /// buffer falls through to WideCharToMultiByte, which then returns the required size. The
    /// source length of -1 makes the result include the terminator.
    /// </summary>
    internal static unsafe int ConvertWideToMultiByte(sbyte* mbstr, char* wcstr, uint count)
    {
        if (count == 0u && mbstr != null)
        {
            return 0;
        }
        return WideCharToMultiByte(AtlGetConversionACP(), 0u, wcstr, -1, mbstr, (int)count, 0, 0);
    }

    internal static unsafe void ToolPane_SetButtonBackColor(CToolPane* pane, uint clr)
    {
        MyButton_SetBackColor((CMyButton*)((nint)pane + 1156), clr);
    }

    /// <summary>
    /// Treats the index at offset 8 as a position across four toolbars laid out one after another,
    /// at offsets 576, 692, 808 and 924. For example, with counts 5, 3, 4 and 2, index 9 minus 5 is
    /// 4, and 4 minus 3 is 1, so the command id at offset 4 is pressed on the third bar. An index
    /// of 14 or higher does nothing.
    /// </summary>
    internal static unsafe void ToolPaneCmdUI_SetPressed(CToolPaneCmdUI* cmdUI, int bPress)
    {
        CToolPane* pane = *(CToolPane**)((nint)cmdUI + 20);
        int firstCount = nvk((CToolBarCtrl*)((nint)pane + 576));
        int secondCount = nvk((CToolBarCtrl*)((nint)pane + 692));
        int thirdCount = nvk((CToolBarCtrl*)((nint)pane + 808));
        int fourthCount = nvk((CToolBarCtrl*)((nint)pane + 924));
        int commandId = *(int*)((nint)cmdUI + 4);
        int index = *(int*)((nint)cmdUI + 8);
        if (index < firstCount)
        {
            nyh((CToolBarCtrl*)((nint)pane + 576), commandId, bPress);
            return;
        }
        index -= firstCount;
        if (index < secondCount)
        {
            nyh((CToolBarCtrl*)((nint)pane + 692), commandId, bPress);
            return;
        }
        index -= secondCount;
        if (index < thirdCount)
        {
            nyh((CToolBarCtrl*)((nint)pane + 808), commandId, bPress);
            return;
        }
        index -= thirdCount;
        if (index < fourthCount)
        {
            nyh((CToolBarCtrl*)((nint)pane + 924), commandId, bPress);
        }
    }

    internal static unsafe void ToolPaneCmdUI_SetBackColor(CToolPaneCmdUI* cmdUI, uint clrRef)
    {
        CToolPane* pane = *(CToolPane**)((nint)cmdUI + 20);
        ToolPane_SetButtonBackColor(pane, clrRef);
    }

    internal static unsafe CRuntimeClass* ToolPane_GetBaseClass()
    {
        return shy();
    }

    internal static unsafe void ToolPane_DoDataExchange(CToolPane* pane, CDataExchange* pDX)
    {
        lrf((CWnd*)pane, pDX);
        DDX_Control(pDX, 5251, (CWnd*)((nint)pane + 1156));
    }

    internal static unsafe AFX_MSGMAP* ToolPane_GetMessageMap(CToolPane* pane)
    {
        return CToolPane_GetThisMessageMap();
    }

    /// <summary>
    /// Ignores the length and the mode and always reports 66 by 420.
    /// </summary>
    internal static unsafe CSize* ToolPane_CalcDynamicLayout(CToolPane* pane, CSize* result, int nLength, uint nMode)
    {
        CSize_Construct(result, 66, 420);
        return result;
    }

    internal static unsafe int ToolPane_OnInitDialog(CToolPane* pane)
    {
        // Calls UpdateData with 0 so the controls are loaded from member data. Returning 1 lets
        // the system set the default focus.
        CWnd_UpdateData((CWnd*)pane, 0);
        return 1;
    }

    internal static unsafe void ToolPane_OnButtonClicked(CToolPane* pane)
    {
        ToolPane_SendCommand(pane, 40169u);
    }

    /// <summary>
    /// Sends message 273 (WM_COMMAND) to the owner. wParam is the id masked to its low 16 bits,
    /// which leaves a zero notification code in the high word. lParam is 0.
    /// </summary>
    internal static unsafe void ToolPane_SendCommand(CToolPane* pane, uint nID)
    {
        lvp(Wnd_GetOwner((CWnd*)pane), 273u, (ushort)(nID & 65535u), 0);
    }

    internal static unsafe int ToolBarCtrl_SetCmdID(CToolBarCtrl* toolBar, int nIndex, uint nID)
    {
        return SendMessage(*(int*)((nint)toolBar + 32), 1066u, (uint)nIndex, (int)nID);
    }

    /// <summary>
    /// Prefers the explicit owner handle at offset 84. When that handle is zero, it falls back to
    /// lvi on the window.
    /// </summary>
    internal static unsafe CWnd* Wnd_GetOwner(CWnd* wnd)
    {
        if (*(int*)((nint)wnd + 84) != 0)
        {
            return rxy(*(int*)((nint)wnd + 84));
        }
        return lvi(wnd);
    }

    /// <summary>
    /// Rows go in the low word and bLarger in the high word of wParam. For example, 2 rows with
    /// bLarger = 1 gives 0x00010002. The resulting rect comes back through lpRect.
    /// </summary>
    internal static unsafe void ToolBarCtrl_SetRows(CToolBarCtrl* toolBar, int nRows, int bLarger, tagRECT* lpRect)
    {
        SendMessage(*(int*)((nint)toolBar + 32), 1063u, (uint)(ushort)nRows | (uint)(ushort)bLarger << 16, lpRect);
    }

    internal static unsafe CImageList* ToolBarCtrl_SetHotImageList(CToolBarCtrl* toolBar, CImageList* pImageList)
    {
        return sgy(SendMessage(*(int*)((nint)toolBar + 32), 1076u, 0u, obw(pImageList)));
    }

    internal static unsafe CRuntimeClass* AnhorDlg_GetBaseClass()
    {
        return pdv();
    }

    /// <summary>
    /// Runs the base exchange, then binds each control id to the member at its listed offset.
    /// Offsets do not follow id order (216 goes to 988 while 217 goes to 828), so any change must
    /// keep each pairing exactly.
    /// </summary>
    internal static unsafe void AnhorDlg_DoDataExchange(CAnhorDlg* dialog, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)dialog, pDX);
        DDX_Control(pDX, 212, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 218, (CWnd*)((nint)dialog + 320));
        DDX_Control(pDX, 213, (CWnd*)((nint)dialog + 436));
        DDX_Control(pDX, 214, (CWnd*)((nint)dialog + 552));
        DDX_Control(pDX, 215, (CWnd*)((nint)dialog + 668));
        DDX_Control(pDX, 216, (CWnd*)((nint)dialog + 988));
        DDX_Control(pDX, 217, (CWnd*)((nint)dialog + 828));
        DDX_Control(pDX, 220, (CWnd*)((nint)dialog + 1104));
        DDX_Control(pDX, 219, (CWnd*)((nint)dialog + 1220));
    }

    internal static unsafe AFX_MSGMAP* AnhorDlg_GetMessageMap(CAnhorDlg* dialog)
    {
        return CAnhorDlg_GetThisMessageMap();
    }

    internal static unsafe int AnhorDlg_CanShow(CAnhorDlg* dialog, CNetSeal3View* pView, int iPage)
    {
        return pei((CPrepertyDlgBase*)dialog, pView, iPage) != 0 ? 1 : 0;
    }

    internal static unsafe void AnhorDlg_OnSelectionChanged(CAnhorDlg* dialog)
    {
    }

    internal static unsafe void AnhorDlg_OnValueChanged(CAnhorDlg* dialog)
    {
    }

    internal static unsafe CRuntimeClass* BtnDlg_GetBaseClass()
    {
        return pdv();
    }

    internal static unsafe void BtnDlg_DoDataExchange(CBtnDlg* dialog, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)dialog, pDX);
        DDX_Control(pDX, 2701, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 2761, (CWnd*)((nint)dialog + 320));
    }

    internal static unsafe AFX_MSGMAP* BtnDlg_GetMessageMap(CBtnDlg* dialog)
    {
        return CBtnDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Passes 5 to rxo for the control at offset 200 whenever a graph is set. The control at 320
    /// gets 5 only when the graph matches the class from sar(), and 0 otherwise. With no graph,
    /// neither control is touched.
    /// </summary>
    internal static unsafe void BtnDlg_UpdateControls(CBtnDlg* dialog)
    {
        CObject* graph = *(CObject**)((nint)dialog + 196);
        if (graph == null)
        {
            return;
        }
        rxo((CWnd*)((nint)dialog + 200), 5);
        if (ryb(graph, sar()) != 0)
        {
            rxo((CWnd*)((nint)dialog + 320), 5);
        }
        else
        {
            rxo((CWnd*)((nint)dialog + 320), 0);
        }
    }

    internal static unsafe CRuntimeClass* DrawModeDlg_GetBaseClass()
    {
        return pdv();
    }

    internal static unsafe void DrawModeDlg_DoDataExchange(CDrawModeDlg* dialog, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)dialog, pDX);
        DDX_Control(pDX, 643, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 644, (CWnd*)((nint)dialog + 320));
        DDX_Control(pDX, 647, (CWnd*)((nint)dialog + 436));
        DDX_Control(pDX, 645, (CWnd*)((nint)dialog + 552));
        DDX_Control(pDX, 646, (CWnd*)((nint)dialog + 712));
        DDX_Control(pDX, 648, (CWnd*)((nint)dialog + 828));
        DDX_Control(pDX, 649, (CWnd*)((nint)dialog + 988));
    }

    internal static unsafe AFX_MSGMAP* DrawModeDlg_GetMessageMap(CDrawModeDlg* dialog)
    {
        return CDrawModeDlg_GetThisMessageMap();
    }

    internal static unsafe int DrawModeDlg_CanShow(CDrawModeDlg* dialog, CNetSeal3View* pView, int iPage)
    {
        // The base check stores the graph at 196, so it is read after it. Shows only on page 1,
        // and only for the CArc_GetThisClass class and when the base check passes.
        int shown = pei((CPrepertyDlgBase*)dialog, pView, iPage);
        CObject* graph = *(CObject**)((nint)dialog + 196);
        if (shown != 0 && graph != null && ryb(graph, CArc_GetThisClass()) != 0 && iPage == 1)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe CRuntimeClass* EditBoxdlg_GetBaseClass()
    {
        return pdv();
    }

    internal static unsafe void EditBoxdlg_DoDataExchange(CEditBoxdlg* dialog, CDataExchange* pDX)
    {
        lrf((CWnd*)dialog, pDX);
        DDX_Control(pDX, 1006, (CWnd*)((nint)dialog + 208));
    }

    internal static unsafe AFX_MSGMAP* EditBoxdlg_GetMessageMap(CEditBoxdlg* dialog)
    {
        return CEditBoxdlg_GetThisMessageMap();
    }

    /// <summary>
    /// Compares the first string with the raw buffer of the second through the string's equality
    /// operator.
    /// </summary>
    internal static unsafe bool String_Equals(ATL.CStringT* str1, ATL.CStringT* str2)
    {
        return CString_OperatorEquals(str1, CSimpleStringT_GetString((ATL.CSimpleStringT*)str2)) != 0;
    }

    internal static unsafe int GetObject(void* h, int c, void* pv)
    {
        return GetObjectW(h, c, pv);
    }

    internal static unsafe int Font_GetLogFont(CFont* font, tagLOGFONTW* pLogFont)
    {
        // A LOGFONTW is 92 bytes: 28 bytes of fields followed by a 32-character face name at 2
        // bytes each. The font handle is at offset 4.
        return GetObject(*(void**)((nint)font + 4), 92, (void*)pLogFont);
    }

    internal static unsafe int StringArray_GetSize(CStringArray* array)
    {
        return *(int*)((nint)array + 8);
    }

    internal static unsafe CRuntimeClass* EnableWeiTiaoDlg_GetBaseClass()
    {
        return pdv();
    }

    internal static unsafe void EnableWeiTiaoDlg_DoDataExchange(CEnableWeiTiaoDlg* dialog, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)dialog, pDX);
        DDX_Control(pDX, 723, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 724, (CWnd*)((nint)dialog + 320));
    }

    internal static unsafe AFX_MSGMAP* EnableWeiTiaoDlg_GetMessageMap(CEnableWeiTiaoDlg* dialog)
    {
        return CEnableWeiTiaoDlg_GetThisMessageMap();
    }

    /// <summary>
    /// The check at offset 320 is set to 1 or 0 from the weitiao state only for CHuaBu graphs.
    /// Other graph types leave the check as it is.
    /// </summary>
    internal static unsafe void EnableWeiTiaoDlg_UpdateControls(CEnableWeiTiaoDlg* dialog)
    {
        CObject* graph = (CObject*)*(int*)((nint)dialog + 192);
        if (graph == null)
        {
            return;
        }
        if (ryb(graph, CHuaBu_GetThisClass()) != 0)
        {
            int isEnabled = CHuaBu_IsWeiTiao((CHuaBu*)graph) != 0 ? 1 : 0;
            CPropertyCheck_SetCheck((CPropertyCheck*)((nint)dialog + 320), isEnabled);
        }
    }

    /// <summary>
    /// Message 240 is BM_GETCHECK. Message 326, used by ComboBox_GetCount, is CB_GETCOUNT.
    /// </summary>
    internal static unsafe int Button_GetCheck(CButton* button)
    {
        return SendMessage(*(int*)((nint)button + 32), 240u, 0u, 0);
    }

    internal static unsafe CTriangle.eStyle Triangle_GetStyle(CTriangle* triangle)
    {
        return (CTriangle.eStyle)(*(int*)((nint)triangle + 120));
    }

    internal static unsafe CArc.eStyle Arc_GetStyle(CArc* arc)
    {
        return (CArc.eStyle)(*(int*)((nint)arc + 64));
    }

    internal static unsafe CCenterRoundWire.eStyle CenterRoundWire_GetStyle(CCenterRoundWire* wire)
    {
        return (CCenterRoundWire.eStyle)(*(int*)((nint)wire + 56));
    }

    internal static unsafe CRuntimeClass* ExtendStyleDlg_GetBaseClass()
    {
        return pdv();
    }

    internal static unsafe void ExtendStyleDlg_DoDataExchange(CExtendStyleDlg* dialog, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)dialog, pDX);
        DDX_Control(pDX, 625, (CWnd*)((nint)dialog + 200));
        DDX_Control(pDX, 624, (CWnd*)((nint)dialog + 320));
        DDX_Control(pDX, 1309, (CWnd*)((nint)dialog + 436));
    }

    internal static unsafe AFX_MSGMAP* ExtendStyleDlg_GetMessageMap(CExtendStyleDlg* dialog)
    {
        return CExtendStyleDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Reads the graph after pei, the same way DrawModeDlg_CanShow does. On page 1 the page shows
    /// for arc or center-round-wire graphs. On every other page it needs the class from qug(). A
    /// failed base check or a null graph hides it.
    /// </summary>
    internal static unsafe int ExtendStyleDlg_CanShow(CExtendStyleDlg* dialog, CNetSeal3View* pView, int iPage)
    {
        int shown = pei((CPrepertyDlgBase*)dialog, pView, iPage);
        CObject* graph = *(CObject**)((nint)dialog + 196);
        if (shown == 0 || graph == null)
        {
            return 0;
        }
        if (iPage == 1)
        {
            if (ryb(graph, CArc_GetThisClass()) != 0 || ryb(graph, CCenterRoundWire_GetThisClass()) != 0)
            {
                return 1;
            }
        }
        else if (ryb(graph, qug()) != 0)
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe void ExtendStyleDlg_ResetComboBox(CExtendStyleDlg* dialog)
    {
        ComboBox_ResetContent((CComboBox*)((nint)dialog + 436));
    }

    internal static unsafe int ExtendStyleDlg_OnInitDialog(CExtendStyleDlg* dialog)
    {
        sie((CDialog*)dialog);
        return 1;
    }

    internal static unsafe int ComboBox_GetCount(CComboBox* comboBox)
    {
        return SendMessage(*(int*)((nint)comboBox + 32), 326u, 0u, 0);
    }

    internal static unsafe eEdgeStyle HasEdgeStyleGraph_GetEdgeStyle(CHasEdgeStyleGraph* graph)
    {
        return (eEdgeStyle)(*(int*)((nint)graph + 56));
    }

    internal static unsafe CRuntimeClass* PropertyDlg_GetBaseClass()
    {
        return pdv();
    }
}
