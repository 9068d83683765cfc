/*
 * Thin helpers for a menu bar, a rebar that hosts several toolbars, and the GDI+ objects they draw
 * with. Most of them either read a field at a fixed byte offset from the object pointer or forward
 * to a Win32, common-control or GDI+ call. Window wrappers send messages to the handle stored at
 * offset 0x20 (32) of the window object, and GDI-style wrappers (DC, bitmap, image list, menu)
 * keep their handle at offset 4. GDI+ wrappers keep the native pointer at offset 0 and a
 * last-status field at offset 4, or at offset 8 for brushes. CMyReBar reaches its embedded members
 * by adding offsets to its own pointer: the menu bar at 0xbc and toolbars at 0x1bc, 0x4f8 and
 * 0x650. The menu bar keeps its item count at 0x88 and its current item at 0x8c, and its keyboard
 * handlers adjust those before calling nww.
 */
using System;


    internal unsafe partial class Module1
    {
        /// <summary>
        /// Reads the count directly from offset 0x94 of the control bar without querying the
        /// window, so it returns whatever value the object last stored there.
        /// </summary>
        internal static int CControlBar_GetCount(CControlBar* a)
        {
            int result;
            result = *(int*)((long)a + 0x94);
            return result;
        }
        internal static HICON__* CWinApp_LoadCursor(CWinApp* a, uint nIDResource)
        {
            HICON__* result;
            // The ID is cut to 16 bits both for the module search and as the resource name, so an
            // ID of 0x10005 loads resource 5.
            result = LoadCursorW(AfxFindResourceHandle((UInt16)(nIDResource), 12), (UInt16)(nIDResource));
            return result;
        }
        /// <summary>
        /// Appends at the current size read from offset 8 and returns that old size as the new
        /// element's index. For example, with 3 elements the new pointer goes to index 3 and 3 is
        /// returned. Growing the array is left to CPtrArray_SetAtGrow.
        /// </summary>
        internal static int CPtrArray_Add(CPtrArray* a, void* newElement)
        {
            int index;
            int result;
            int returnValue;
            index = *(int*)((long)a + 8);
            CPtrArray_SetAtGrow(a, index, newElement);
            result = index;
            returnValue = result;
            return returnValue;
        }
        internal static int CImageList_GetImageCount(CImageList* a)
        {
            int result;
            // The image list handle is read from offset 4 of the wrapper.
            result = ImageList_GetImageCount(*(int*)((long)a + 4));
            return result;
        }
        internal static void CPtrArray_RemoveAll(CPtrArray* a)
        {
            // A new size of 0 empties the array.
            CPtrArray_SetSize(a, 0, -1);
        }
        internal static CRuntimeClass* CNewClientWnd_GetBaseClass()
        {
            CRuntimeClass* result;
            result = CWnd_GetThisClass();
            return result;
        }
        internal static AFX_MSGMAP* CNewClientWnd_GetMessageMap(CNewClientWnd* a)
        {
            AFX_MSGMAP* result;
            result = CNewClientWnd_GetThisMessageMap();
            return result;
        }
        internal static void CNewClientWnd_OnSize(CNewClientWnd* a, uint nType, int cx, int cy)
        {
            // lro is called with 1 on the window before the size is passed on. ntz ignores the
            // type and size and only calls rwj.
            lro((CWnd*)(a), 1);
            ntz((CWnd*)(a), nType, cx, cy);
        }
        /// <summary>
        /// Treats the destination as a 50-character buffer and returns the wcscpy_s error code
        /// unchanged. A source of up to 49 characters plus its terminator fits; a longer one makes
        /// the call report an error instead of writing past the buffer.
        /// </summary>
        internal static int wcscpy_s_Array50(j.ke* _Dest, char* _Source)
        {
            int result;
            int returnValue;
            result = wcscpy_s((char*)(_Dest), 50, _Source);
            returnValue = result;
            return returnValue;
        }
        internal static void Graphics_ReleaseHDC(Gdiplus.Graphics* a, HDC__* hdc)
        {
            // The status of GdipReleaseDC is passed to mnq together with the object, and the
            // result of mnq is dropped.
            mnq(a, GdipReleaseDC(*(int*)(a), hdc));
        }
        /// <summary>
        /// Lays out x, y, width and height at offsets 0, 4, 8 and 12, then returns the same pointer
        /// so construction can be chained.
        /// </summary>
        internal static Gdiplus.RectF* RectF_ConstructXYWH(Gdiplus.RectF* a, float x, float y, float width, float height)
        {
            *(float*)(a) = x;
            *(float*)((long)a + 4) = y;
            *(float*)((long)a + 8) = width;
            *(float*)((long)a + 0xc) = height;
            return a;
        }
        /// <summary>
        /// Records a failing status at offset 4 and returns it. An Ok status is returned without
        /// touching the stored value, so an earlier error stays recorded.
        /// </summary>
        internal static Gdiplus.Status nsy(Gdiplus.StringFormat* a, Gdiplus.Status newStatus)
        {
            Gdiplus.Status result;
            Gdiplus.Status returnValue;
            if (newStatus == Gdiplus.Status.Ok)
                result = Gdiplus.Status.Ok;
            else
            {
                *(Gdiplus.Status*)((long)a + 4) = newStatus;
                result = newStatus;
            }
            returnValue = result;
            return returnValue;
        }
        internal static Gdiplus.Status StringFormat_SetAlignment(Gdiplus.StringFormat* a, Gdiplus.StringAlignment align)
        {
            Gdiplus.Status result;
            // Uses the native format pointer at offset 0, and the result goes through nsy so that
            // a failure is also stored on the object.
            result = nsy(a, GdipSetStringFormatAlign(*(int*)(a), align));
            return result;
        }
        internal static void StringFormat_Destruct(Gdiplus.StringFormat* a)
        {
            // Deletes the native format at offset 0; the wrapper's status field is left as it was.
            GdipDeleteStringFormat(*(int*)(a));
        }
        /// <summary>
        /// The native pointer is zeroed first, so it stays zero unless GdipCreateStringFormat
        /// writes one. The create status is stored at offset 4 rather than raised, so callers must
        /// inspect it afterwards.
        /// </summary>
        internal static Gdiplus.StringFormat* StringFormat_Construct(Gdiplus.StringFormat* a, int formatFlags, UInt16 language)
        {
            *(int*)(a) = 0;
            *(Gdiplus.Status*)((long)a + 4) = GdipCreateStringFormat(formatFlags, language, (Gdiplus.GpStringFormat**)(a));
            return a;
        }
        internal static void SolidBrush_Destruct(Gdiplus.SolidBrush* a)
        {
            // Delegates to ntt through the Brush base, the same path that HatchBrush_Destruct
            // uses.
            ntt((Gdiplus.Brush*)(a));
        }
        /// <summary>
        /// Both branches return the status unchanged; only a non-Ok status overwrites the field at
        /// offset 4.
        /// </summary>
        internal static Gdiplus.Status Font_SetStatus(Gdiplus.Font* a, Gdiplus.Status status)
        {
            Gdiplus.Status result;
            Gdiplus.Status returnValue;
            if (status != Gdiplus.Status.Ok)
            {
                *(Gdiplus.Status*)((long)a + 4) = status;
                result = status;
            }
            else
                result = status;
            returnValue = result;
            return returnValue;
        }
        internal static void Font_Destruct(Gdiplus.Font* a)
        {
            // Frees the native font at offset 0.
            GdipDeleteFont(*(int*)(a));
        }
        /// <summary>
        /// A given collection contributes the native pointer at its offset 4; a null collection
        /// passes null. The create status is kept at offset 4 and can be collected once through
        /// FontFamily_GetLastStatus.
        /// </summary>
        internal static Gdiplus.FontFamily* FontFamily_ConstructFromName(Gdiplus.FontFamily* a, char* name, Gdiplus.FontCollection* fontCollection)
        {
            Gdiplus.GpFontCollection* nativeCollection;
            *(int*)(a) = 0;
            if (fontCollection != null)
                nativeCollection = *(Gdiplus.GpFontCollection**)((long)fontCollection + 4);
            else
                nativeCollection = null;
            *(Gdiplus.Status*)((long)a + 4) = GdipCreateFontFamilyFromName(name, nativeCollection, (Gdiplus.GpFontFamily**)(a));
            return a;
        }
        internal static void FontFamily_Destruct(Gdiplus.FontFamily* a)
        {
            GdipDeleteFontFamily(*(int*)(a));
        }
        /// <summary>
        /// Returns the stored status and resets it to Ok, so a second call returns Ok unless
        /// another failure is recorded in between.
        /// </summary>
        internal static Gdiplus.Status FontFamily_GetLastStatus(Gdiplus.FontFamily* a)
        {
            Gdiplus.Status lastStatus;
            Gdiplus.Status returnValue;
            lastStatus = (Gdiplus.Status)(*(int*)((long)a + 4));
            *(Gdiplus.Status*)((long)a + 4) = Gdiplus.Status.Ok;
            returnValue = lastStatus;
            return returnValue;
        }
        /// <summary>
        /// The Graphics native pointer comes from offset 0 and the brush's native pointer from
        /// offset 4, where Brush_SetNativeBrush stores it. mnq receives the fill status and its
        /// result is returned.
        /// </summary>
        internal static Gdiplus.Status ntn(Gdiplus.Graphics* a, Gdiplus.Brush* brush, int x, int y, int width, int height)
        {
            Gdiplus.Status result;
            result = mnq(a, GdipFillRectangleI(*(int*)(a), *(int*)((long)brush + 4), x, y, width, height));
            return result;
        }
        /// <summary>
        /// The 32-bit value that mln builds from the four channels becomes the colour's only field,
        /// which Color_GetValue reads back.
        /// </summary>
        internal static Gdiplus.Color* Color_ConstructFromChannels(Gdiplus.Color* c, byte a, byte r, byte g, byte b)
        {
            *(uint*)(c) = (uint)(mln(a, r, g, b));
            return c;
        }
        internal static void HatchBrush_Destruct(Gdiplus.HatchBrush* a)
        {
            ntt((Gdiplus.Brush*)(a));
        }
        /// <summary>
        /// Brush version of the status pattern. A failing status goes to offset 8, because offset 4
        /// of a brush holds its native pointer.
        /// </summary>
        internal static Gdiplus.Status nts(Gdiplus.Brush* a, Gdiplus.Status status)
        {
            Gdiplus.Status result;
            Gdiplus.Status returnValue;
            if (status != Gdiplus.Status.Ok)
            {
                *(Gdiplus.Status*)((long)a + 8) = status;
                result = status;
            }
            else
                result = status;
            returnValue = result;
            return returnValue;
        }
        internal static uint Color_GetValue(Gdiplus.Color* a)
        {
            uint result;
            result = *(uint*)(a);
            return result;
        }
        /// <summary>
        /// Stores the native brush at offset 4, which is the field that ntn passes to
        /// GdipFillRectangleI.
        /// </summary>
        internal static void Brush_SetNativeBrush(Gdiplus.Brush* a, Gdiplus.GpBrush* nativeBrush)
        {
            *(void**)((long)a + 4) = nativeBrush;
        }
        /// <summary>
        /// Ignores nType, cx and cy and only calls rwj on the window.
        /// </summary>
        internal static void ntz(CWnd* a, uint nType, int cx, int cy)
        {
            rwj(a);
        }
        /// <summary>
        /// Ignores the flags and point and only calls rwj.
        /// </summary>
        internal static void nua(CWnd* a, uint nFlags, CPoint point)
        {
            rwj(a);
        }
        internal static CRuntimeClass* CMyReBar_GetBaseClass()
        {
            CRuntimeClass* result;
            result = CReBar_GetThisClass();
            return result;
        }
        /// <summary>
        /// Only the CControlBar part of the object is torn down here.
        /// </summary>
        internal static void CReBar_Destruct(CReBar* a)
        {
            CControlBar_Destruct((CControlBar*)(a));
        }
        internal static AFX_MSGMAP* CMyReBar_GetMessageMap(CMyReBar* a)
        {
            AFX_MSGMAP* result;
            result = CMyReBar_GetThisMessageMap();
            return result;
        }
        internal static void CMyReBar_OpenMenuBarPopup(CMyReBar* a, int nIndex, CPoint ptPos)
        {
            // The menu bar lives inside the rebar object at offset 0xbc, so the popup is tracked
            // through that embedded member.
            CMenuBar_TrackPopup((CMenuBar*)((long)a + 0xbc), nIndex, ptPos);
        }
        internal static void CMyReBar_SetTabCurSel(CMyReBar* a, int iCurSel)
        {
            // The toolbar at offset 0x650 owns the tab control whose selection obp sets.
            obp((CMyToolBar3*)((long)a + 0x650), iCurSel);
        }
        internal static int CMyReBar_GetTabCurSel(CMyReBar* a)
        {
            int result;
            result = obo((CMyToolBar3*)((long)a + 0x650));
            return result;
        }
        internal static int CMyReBar_GetBands01Shown(CMyReBar* a)
        {
            int result;
            // Reflects the flag stored by CMyReBar_ShowBands01, not a query of the rebar control
            // itself.
            result = *(int*)((long)a + 0x7c4);
            return result;
        }
        /// <summary>
        /// The flag at 0x7c4 and bands 0 and 1 are updated together, so CMyReBar_GetBands01Shown reports the state last
        /// set here.
        /// </summary>
        internal static void CMyReBar_ShowBands01(CMyReBar* a, int bShow)
        {
            CReBarCtrl* reBarCtrl;
            *(int*)((long)a + 0x7c4) = bShow;
            // nvm is a plain cast, so the show messages go to the rebar's own handle at offset
            // 0x20.
            reBarCtrl = nvm((CReBar*)(a));
            nvn(reBarCtrl, 0, bShow);
            nvn(reBarCtrl, 1, bShow);
        }
        internal static int CMyReBar_GetBands234Shown(CMyReBar* a)
        {
            int result;
            result = *(int*)((long)a + 0x7c8);
            return result;
        }
        /// <summary>
        /// Works like CMyReBar_ShowBands01 but for bands 2 to 4. The flag at 0x7c8 is stored before
        /// any message is sent, so CMyReBar_GetBands234Shown returns the requested value even if a
        /// band message fails.
        /// </summary>
        internal static void CMyReBar_ShowBands234(CMyReBar* a, int bShow)
        {
            CReBarCtrl* reBarCtrl;
            *(int*)((long)a + 0x7c8) = bShow;
            reBarCtrl = nvm((CReBar*)(a));
            nvn(reBarCtrl, 2, bShow);
            nvn(reBarCtrl, 3, bShow);
            nvn(reBarCtrl, 4, bShow);
        }
        internal static void CMyReBar_LayoutToolBarInMenu(CMyReBar* a)
        {
            // Recalculates the layout of the toolbar embedded at offset 0x1bc.
            ToolBarInMenu_RecalcLayout((CMyToolBarInMenu*)((long)a + 0x1bc));
        }
        /// <summary>
        /// Returns hit-test code 0 for every point; CMyReBar_OnSetCursor answers code 0 with 0
        /// without calling nvb.
        /// </summary>
        internal static int CMyReBar_OnNcHitTest(CMyReBar* a, CPoint point)
        {
            int result;
            result = 0;
            return result;
        }
        internal static int CMyReBar_OnSetCursor(CMyReBar* a, CWnd* pWnd, uint nHitTest, uint message)
        {
            int result;
            // Hit-test 0 short-circuits to 0; any other code goes to nvb, which ignores its
            // arguments and returns rwj's result.
            if (nHitTest == 0)
                result = 0;
            else
                result = nvb((CWnd*)(a), pWnd, nHitTest, message);
            return result;
        }
        internal static void CMyReBar_ResetLineStyle(CMyReBar* a)
        {
            // Resets the line-style combo of the toolbar at offset 0x4f8 to selection 0. oas then
            // also calls lvp as it does for any selection.
            oas((CMyToolBar2*)((long)a + 0x4f8), 0);
        }
        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        internal static void nuz(CMyReBar* a)
        {
        }
        internal static int CMyReBar_OnCommand(CMyReBar* a, uint wParam, int lParam)
        {
            int result;
            // Passes the command straight to the CWnd base handler and returns its result.
            result = CWnd_OnCommand((CWnd*)(a), wParam, lParam);
            return result;
        }
        internal static int nvb(CWnd* a, CWnd* pWnd, uint nHitTest, uint message)
        {
            int result;
            // pWnd, nHitTest and message are ignored; only rwj's result is returned.
            result = rwj(a);
            return result;
        }
        internal static uint CReBarCtrl_GetRowHeight(CReBarCtrl* a, uint uRow)
        {
            int result;
            // The signed SendMessage reply is reinterpreted as unsigned on return.
            result = SendMessage(*(int*)((long)a + 0x20), 0x40e, uRow, 0);
            return (uint)(result);
        }
        internal static uint CReBarCtrl_GetBarHeight(CReBarCtrl* a)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 0x20), 0x41b, 0, 0);
            return (uint)(result);
        }
        internal static int CBrush_CreateSysColorBrush(CBrush* a, int nIndex)
        {
            int result;
            // The handle from GetSysColorBrush is handed to scx with the brush object, and scx's
            // result is returned.
            result = scx((CGdiObject*)(a), GetSysColorBrush(nIndex));
            return result;
        }
        internal static void CReBarCtrl_MaximizeBand(CReBarCtrl* a, uint uBand)
        {
            SendMessage(*(int*)((long)a + 0x20), 0x41f, uBand, 0);
        }
        internal static int CReBarCtrl_GetBandInfo(CReBarCtrl* a, uint uBand, tagREBARBANDINFOW* prbbi)
        {
            int result;
            // prbbi is passed as lParam and the reply is returned unchanged;
            // CReBarCtrl_SetBandInfo sends its structure the same way.
            result = SendMessage(*(int*)((long)a + 0x20), 1052, uBand, prbbi);
            return result;
        }
        internal static int CReBarCtrl_SetBandInfo(CReBarCtrl* a, uint uBand, tagREBARBANDINFOW* prbbi)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 0x20), 1035, uBand, prbbi);
            return result;
        }
        /// <summary>
        /// This is a cast, not a lookup: the toolbar object itself serves as the control, so
        /// messages go to its own handle at 0x20.
        /// </summary>
        internal static CToolBarCtrl* CToolBar_GetToolBarCtrl(CToolBar* a)
        {
            CToolBarCtrl* result;
            result = (CToolBarCtrl*)(a);
            return result;
        }
        internal static int nvk(CToolBarCtrl* a)
        {
            int result;
            // Sends message 0x418 with no arguments and returns the reply as is.
            result = SendMessage(*(int*)((long)a + 0x20), 0x418, 0, 0);
            return result;
        }
        internal static int CToolBarCtrl_GetItemRect(CToolBarCtrl* a, int nIndex, tagRECT* lpRect)
        {
            int result;
            // lpRect is handed to the control to fill; the return value is the raw message reply.
            result = SendMessage(*(int*)((long)a + 0x20), 1053, (uint)(nIndex), lpRect);
            return result;
        }
        /// <summary>
        /// A cast like CToolBar_GetToolBarCtrl, so band messages use the rebar's own window handle.
        /// </summary>
        internal static CReBarCtrl* nvm(CReBar* a)
        {
            CReBarCtrl* result;
            result = (CReBarCtrl*)(a);
            return result;
        }
        internal static int nvn(CReBarCtrl* a, uint uBand, int fShow)
        {
            int result;
            // Message 0x423 carries the band index and show flag; both ShowBands methods call this
            // once per band.
            result = SendMessage(*(int*)((long)a + 0x20), 0x423, uBand, fShow);
            return result;
        }
        /// <summary>
        /// Maps list 0, 1 and 2 to the pointers at offsets 8, 0x10 and 0x18; for example, nImgList
        /// 2 reads offset 0x18. Any other value, including a negative one, yields null, so callers
        /// must check the result.
        /// </summary>
        internal static _IMAGELIST* CAlphaImageList_GetImageList(CAlphaImageList* a, int nImgList)
        {
            _IMAGELIST* result;
            int listIndex;
            listIndex = nImgList;
            switch (listIndex)
            {
                case 0:
                    result = *(_IMAGELIST**)((long)a + 8);
                    break;
                case 1:
                    result = *(_IMAGELIST**)((long)a + 0x10);
                    break;
                case 2:
                    result = *(_IMAGELIST**)((long)a + 0x18);
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }
        internal static uint CImageList_SetBkColor(CImageList* a, uint cr)
        {
            uint result;
            result = ImageList_SetBkColor(*(int*)((long)a + 4), cr);
            return result;
        }
        internal static HDC__* nvw(CDC* a)
        {
            int handle;
            HDC__* result;
            // A null CDC gives handle 0 instead of a dereference; otherwise the handle is read at
            // offset 4. nvx and obw follow the same rule for bitmaps and image lists.
            if (a == null)
                handle = 0;
            else
                handle = *(int*)((long)a + 4);
            result = (HDC__*)handle;
            return result;
        }
        internal static HBITMAP__* nvx(CBitmap* a)
        {
            int handle;
            HBITMAP__* result;
            if (a == null)
                handle = 0;
            else
                handle = *(int*)((long)a + 4);
            result = (HBITMAP__*)handle;
            return result;
        }
        internal static int CMenuBar_GetItemCount(CMenuBar* a)
        {
            int result;
            // The count at 0x88 also bounds the loop in CMenuBar_IsNotOwnPopup and the wrap-around
            // in CMenuBar_OnOpenCurrentItem.
            result = *(int*)((long)a + 0x88);
            return result;
        }
        internal static AFX_MSGMAP* CMenuBar_GetMessageMap(CMenuBar* a)
        {
            AFX_MSGMAP* result;
            result = CMenuBar_GetThisMessageMap();
            return result;
        }
        internal static int CMenuBar_LoadImageList(CMenuBar* a, uint nID)
        {
            int result;
            // The alpha image list is embedded in the menu bar at offset 0xb4.
            result = CAlphaImageList_Create((CAlphaImageList*)((long)a + 0xb4), nID);
            return result;
        }
        /// <summary>
        /// Appends iSize IDs in order to the array at offset 0xdc, keeping duplicates. An iSize of
        /// zero or less adds nothing, and the result is always 1.
        /// </summary>
        internal static int CMenuBar_AddImageIds(CMenuBar* a, uint* nIDArr, int iSize)
        {
            int index;
            int returnValue;
            for (index = 0; index < iSize; index = index + 1)
                CUIntArray_Add((CUIntArray*)((long)a + 0xdc), *(uint*)((long)index * 4 + (long)nIDArr));
            returnValue = 1;
            return returnValue;
        }
        /// <summary>
        /// Message-filter hook. When ebz is set and nCode is 2, the message in lParam is offered to
        /// CMenuBar_OnMenuInput. A nonzero reply returns 1 and stops the chain; every other case is
        /// passed on through CallNextHookEx with hook handle eby.
        /// </summary>
        internal static int CMenuBar_MsgFilterHook(int nCode, uint wParam, int lParam)
        {
            int result;
            tagMSG* msg;
            msg = (tagMSG*)lParam;
            if (ebz != null && nCode == 2 && CMenuBar_OnMenuInput(ebz, msg) != 0)
                result = 1;
            else
                result = CallNextHookEx(eby, nCode, wParam, lParam);
            return result;
        }
        /// <summary>
        /// Compares the handle at 0xb0 with the handle at offset 4 of each submenu of the menu
        /// pointed to by offset 120, for indexes 0 to count-1. It returns 0 on the first match and
        /// 1 when nothing matches, which includes a count of 0.
        /// </summary>
        internal static int CMenuBar_IsNotOwnPopup(CMenuBar* a)
        {
            int index;
            int result;
            result = 1;
            for (index = 0; index < *(int*)((long)a + 0x88); index = index + 1)
            {
                if (*(int*)((long)a + 0xb0) == *(int*)((long)CMenu_GetSubMenu(*(CMenu**)((long)a + 120), index) + 4))
                {
                    result = 0;
                    break;
                }
            }
            return result;
        }
        internal static int CMenuBar_OnOpenCurrentItem(CMenuBar* a, uint wParam, int lParam)
        {
            // Wraps the current index at 0x8c into range: a value below 0 becomes count-1, and a
            // value at or past count becomes 0. With 5 items, -1 becomes 4 and 5 becomes 0; with 0
            // items, -1 stays -1 and 0 stays 0.
            if (*(int*)((long)a + 0x8c) < 0)
                *(int*)((long)a + 0x8c) = *(int*)((long)a + 0x88) - 1;
            if (*(int*)((long)a + 0x8c) >= *(int*)((long)a + 0x88))
                *(int*)((long)a + 0x8c) = 0;
            nww(a);
            return 0;
        }
        /// <summary>
        /// Ignores its arguments and always returns 0.
        /// </summary>
        internal static int nwu(CMenuBar* a, int indexMenu, HWND__* nIDMenuItem)
        {
            int result;
            result = 0;
            return result;
        }
        internal static int CMenuBar_PreTranslateMessage(CMenuBar* a, tagMSG* pMsg)
        {
            int result;
            // Only message codes 0x100 and 0x104 at offset 4 are examined, and the key code at
            // offset 8 selects the action. Messages not consumed below go to the CWnd base.
            if (*(int*)((long)pMsg + 4) == 0x100 || *(int*)((long)pMsg + 4) == 0x104)
            {
                int hotItem;
                hotItem = CToolBarCtrl_GetHotItem((CToolBarCtrl*)(a));
                switch (*(uint*)((long)pMsg + 8))
                {
                    // Keys 13, 38 and 40 make the current hot item the current index, set the flag
                    // at 0x98, open it through nww and swallow the message.
                    case 13:
                    case 38:
                    case 40:
                        *(int*)((long)a + 0x8c) = hotItem;
                        *(int*)((long)a + 0x98) = 1;
                        nww(a);
                        return 1;
                    case 27:
                        // The window saved at 0x9c gets focus and the field is then cleared, so a
                        // later press of this key passes 0.
                        CWnd_SetFocus(*(int*)((long)a + 0x9c));
                        *(int*)((long)a + 0x9c) = 0;
                        return 1;
                }
                // Any other key is offered as a mnemonic, and the message is swallowed only if
                // CMenuBar_OpenByMnemonic reports a match.
                if (CMenuBar_OpenByMnemonic(a, *(uint*)((long)pMsg + 8)) != 0)
                    return 1;
            }
            result = CWnd_PreTranslateMessage((CWnd*)(a), pMsg);
            return result;
        }
        /// <summary>
        /// Clears the hot item with -1 and asks nxf to turn the prefix flag off; nxf leaves the
        /// flag on while offset 0xf4 is nonzero. nxx is called last.
        /// </summary>
        internal static void CMenuBar_OnKillFocus(CMenuBar* a, CWnd* pNewWnd)
        {
            CToolBarCtrl_SetHotItem((CToolBarCtrl*)(a), -1);
            nxf(a, 0);
            nxx((CWnd*)(a), pNewWnd);
        }
        internal static void CMenuBar_OnEnterIdle(CMenuBar* a, uint nWhy, CWnd* pWho)
        {
            // Forwards message 0x121 to the window returned by rxq, with pWho's handle from offset
            // 32, so pWho must not be null.
            lvp((CWnd*)rxq((CWnd*)(a)), 0x121, nWhy, *(int*)((long)pWho + 32));
        }
        internal static void CMenuBar_OnMenuSelect(CMenuBar* a, uint nItemID, uint nFlags, HMENU__* hSysMenu)
        {
            // Packs the item ID into the low 16 bits and the flags into the high 16 bits. For
            // example, ID 0x1234 with flags 0x80 gives 0x00801234.
            lvp((CWnd*)rxq((CWnd*)(a)), 0x11f, (nItemID & 0xffff) | (nFlags & 0xffff) << 16, hSysMenu);
        }
        /// <summary>
        /// For key 0x20, a focused bar calls nwq(-1); otherwise the prefix is turned off, and the
        /// result is 0. For key 0, a focused bar calls nwq(-1); otherwise the prefix is turned on
        /// and nwq(0) is called, and the result is 1. Any other key does nothing and returns 0.
        /// </summary>
        internal static int CMenuBar_ToggleKeyboardMode(CMenuBar* a, uint nKey)
        {
            int handled;
            if (nKey == 0x20)
            {
                // Focus is tested by comparing the focused window's handle at offset 32 with this
                // bar's handle.
                if (*(int*)((long)nyb() + 32) == *(int*)((long)a + 32))
                    nwq(a, -1);
                else
                    nxf(a, 0);
            }
            else if (nKey == 0x0)
            {
                if (*(int*)((long)nyb() + 32) == *(int*)((long)a + 32))
                    nwq(a, -1);
                else
                {
                    nxf(a, 1);
                    nwq(a, 0);
                }
                handled = 1;
                return handled;
            }
            handled = 0;
            return handled;
        }
        /// <summary>
        /// Changes the prefix flag at 0xa0 only when the value differs. A request to turn it off is
        /// dropped while offset 0xf4 is nonzero.
        /// </summary>
        internal static void nxf(CMenuBar* a, int bPrefix)
        {
            if (*(int*)((long)a + 0xa0) != bPrefix)
            {
                if (bPrefix == 0 && *(int*)((long)a + 0xf4) != 0)
                    return;
                *(int*)((long)a + 0xa0) = bPrefix;
                // Redraws the whole bar, since both the rectangle and the region are null, with
                // flags 0x105.
                nxt((CWnd*)(a), null, null, 0x105);
            }
        }
        /// <summary>
        /// Does nothing if the flag at 0xf8 already equals bActive, compared exactly, so 2 and 1
        /// count as different. Otherwise it clears the prefix under nxf's rule, stores the flag and
        /// redraws.
        /// </summary>
        internal static void CMenuBar_SetActive(CMenuBar* a, int bActive)
        {
            if (*(int*)((long)a + 0xf8) != bActive)
            {
                nxf(a, 0);
                *(int*)((long)a + 0xf8) = bActive;
                nxt((CWnd*)(a), null, null, 0x105);
            }
        }
        internal static void CMenuBar_OnDrawItem(CMenuBar* a, int controlId, tagDRAWITEMSTRUCT* lpDrawItemStruct)
        {
            // The flag at 0xf0 selects flat drawing; zero selects classic drawing.
            if (*(int*)((long)a + 0xf0) != 0)
                CMenuBar_DrawItemFlat(a, lpDrawItemStruct);
            else
                CMenuBar_DrawItemClassic(a, lpDrawItemStruct);
        }
        internal static int CMenuBar_OnCommand(CMenuBar* a, uint wParam, int lParam)
        {
            int result;
            // Forwards message 0x111 with the same wParam and lParam to rxq's window through lvp
            // and returns that result.
            result = lvp((CWnd*)rxq((CWnd*)(a)), 0x111, wParam, lParam);
            return result;
        }
        internal static int CDC_DrawEdge(CDC* a, tagRECT* lpRect, uint nEdge, uint nFlags)
        {
            int result;
            // Uses the DC handle at offset 4.
            result = DrawEdge(*(int*)((long)a + 4), lpRect, nEdge, nFlags);
            return result;
        }
        internal static int CBrush_CreatePatternBrush(CBrush* a, CBitmap* pBitmap)
        {
            int result;
            // The bitmap's handle is taken through mmx before the pattern brush is created; scx's
            // result is returned.
            result = scx((CGdiObject*)(a), CreatePatternBrush((HBITMAP__*)mmx((CGdiObject*)(pBitmap))));
            return result;
        }
        internal static int CBitmap_CreateBitmap(CBitmap* a, int nWidth, int nHeight, uint nPlanes, uint nBitcount, void* lpBits)
        {
            int result;
            result = scx((CGdiObject*)(a), CreateBitmap(nWidth, nHeight, nPlanes, nBitcount, lpBits));
            return result;
        }
        /// <summary>
        /// Moves left and top inward by adding and right and bottom by subtracting. For example,
        /// (0,0,100,50) deflated by 2,3,4,5 becomes (2,3,96,45). Negative values enlarge the
        /// rectangle, and nothing keeps left at or below right.
        /// </summary>
        internal static void CRect_DeflateRect(CRect* a, int l, int t, int r, int b)
        {
            *(int*)(a) = *(int*)(a) + l;
            *(int*)((long)a + 4) = *(int*)((long)a + 4) + t;
            *(int*)((long)a + 8) = *(int*)((long)a + 8) - r;
            *(int*)((long)a + 0xc) = *(int*)((long)a + 0xc) - b;
        }
        /// <summary>
        /// Any index outside 0 to size-1, with the size read from offset 8, calls
        /// AfxThrowInvalidArgException. Otherwise it returns a pointer into the data block whose
        /// address is stored at offset 4.
        /// </summary>
        internal static uint* CUIntArray_ElementAt(CUIntArray* a, int nIndex)
        {
            uint* result;
            if (nIndex < 0 || nIndex >= *(int*)((long)a + 8))
                AfxThrowInvalidArgException();
            result = (uint*)*(int*)((long)a + 4) + nIndex;
            return result;
        }
        internal static uint* CUIntArray_OperatorIndex(CUIntArray* a, int nIndex)
        {
            uint* result;
            // Goes through CUIntArray_ElementAt, so it applies the same bounds check.
            result = CUIntArray_ElementAt(a, nIndex);
            return result;
        }
        internal static int CUIntArray_GetSize(CUIntArray* a)
        {
            int result;
            result = *(int*)((long)a + 8);
            return result;
        }
        internal static int nxt(CWnd* a, tagRECT* lpRectUpdate, CRgn* prgnUpdate, uint flags)
        {
            int result;
            // nxf and CMenuBar_SetActive pass null for both the rectangle and the region.
            result = RedrawWindow(*(int*)((long)a + 32), lpRectUpdate, (HRGN__*)mmx((CGdiObject*)(prgnUpdate)), flags);
            return result;
        }
        internal static CFont* CFont_FromHandle(HFONT__* hFont)
        {
            CFont* result;
            result = (CFont*)(scg(hFont));
            return result;
        }
        internal static CFont* CWnd_GetFont(CWnd* a)
        {
            CFont* result;
            // The font handle in the reply to message 0x31 is wrapped through CFont_FromHandle.
            result = CFont_FromHandle((HFONT__*)SendMessage(*(int*)((long)a + 32), 0x31, 0, 0));
            return result;
        }
        internal static void CDC_FrameRect(CDC* a, tagRECT* lpRect, CBrush* pBrush)
        {
            // The brush handle is taken through mmx and the DC handle from offset 4.
            FrameRect(*(int*)((long)a + 4), lpRect, (HBRUSH__*)mmx((CGdiObject*)(pBrush)));
        }
        internal static CRect* CRect_ConstructFromRect(CRect* a, tagRECT* srcRect)
        {
            // Copies all four edges from srcRect and returns the same pointer.
            CopyRect((tagRECT*)(a), srcRect);
            return a;
        }
        internal static void nxx(CWnd* a, CWnd* pNewWnd)
        {
            // Ignores pNewWnd and only calls rwj.
            rwj(a);
        }
        internal static int CToolBarCtrl_GetHotItem(CToolBarCtrl* a)
        {
            int result;
            // CMenuBar_PreTranslateMessage uses this reply as the new current index.
            result = SendMessage(*(int*)((long)a + 0x20), 0x447, 0, 0);
            return result;
        }
        internal static void CWnd_OnInitMenuPopup(CWnd* a, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
        {
            // All arguments are ignored; only rwj is called.
            rwj(a);
        }
        internal static CWnd* CWnd_GetDesktopWindow()
        {
            CWnd* result;
            result = rxy(GetDesktopWindow());
            return result;
        }
        internal static CWnd* nyb()
        {
            CWnd* result;
            // CMenuBar_ToggleKeyboardMode reads the handle at offset 32 of this result.
            result = rxy(GetFocus());
            return result;
        }
        internal static int CMenu_AppendMenu(CMenu* a, uint nFlags, uint nIDNewItem, char* lpszNewItem)
        {
            int result;
            result = AppendMenuW(*(int*)((long)a + 4), nFlags, nIDNewItem, lpszNewItem);
            return result;
        }
        internal static void CWnd_SetFont(CWnd* a, CFont* pFont, int bRedraw)
        {
            // The font handle comes from mmx, and bRedraw travels as lParam.
            SendMessage(*(int*)((long)a + 32), 0x30, mmx((CGdiObject*)(pFont)), bRedraw);
        }
        internal static int CFont_CreateFontIndirect(CFont* a, tagLOGFONTW* lpLogFont)
        {
            int result;
            result = scx((CGdiObject*)(a), CreateFontIndirectW(lpLogFont));
            return result;
        }
        internal static int CToolBarCtrl_SetHotItem(CToolBarCtrl* a, int nHot)
        {
            int result;
            // A hot item of -1, as CMenuBar_OnKillFocus passes, becomes 0xFFFFFFFF when cast to
            // uint.
            result = SendMessage(*(int*)((long)a + 0x20), 0x448, (uint)(nHot), 0);
            return result;
        }
        internal static int CWnd_PostMessage(CWnd* a, uint message, uint wParam, int lParam)
        {
            int result;
            result = PostMessageW(*(int*)((long)a + 32), message, wParam, lParam);
            return result;
        }
        /// <summary>
        /// For example, bPress 0x10001 is sent as 1, because only its low word survives.
        /// </summary>
        internal static int nyh(CToolBarCtrl* a, int nID, int bPress)
        {
            int result;
            // TB_PRESSBUTTON; only the low 16 bits of the flag are sent.
            result = SendMessage(*(int*)((long)a + 32), 0x403, (uint)(nID), (UInt16)(bPress & 0xffff));
            return result;
        }
        internal static int CToolBarCtrl_HitTest(CToolBarCtrl* a, tagPOINT* ppt)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x445, 0, ppt);
            return result;
        }
        internal static void nyk(CWnd* a, tagPOINT* lpPoint)
        {
            // Converts a screen point to the client coordinates of the window whose handle is at
            // offset 32, in place.
            ScreenToClient(*(int*)((long)a + 32), lpPoint);
        }
        internal static CMenu* CMenu_GetSubMenu(CMenu* a, int nPos)
        {
            CMenu* result;
            // The raw submenu handle is wrapped through CMenu_FromHandle.
            result = CMenu_FromHandle(GetSubMenu(*(int*)((long)a + 4), nPos));
            return result;
        }
        /// <summary>
        /// Works like CPtrArray_Add: it appends at the old size from offset 8 and returns that size
        /// as the index.
        /// </summary>
        internal static int CUIntArray_Add(CUIntArray* a, uint newElement)
        {
            int index;
            int returnValue;
            index = *(int*)((long)a + 8);
            CUIntArray_SetAtGrow(a, index, newElement);
            returnValue = index;
            return returnValue;
        }
        internal static int CToolBarCtrl_AddButtons(CToolBarCtrl* a, int nNumButtons, _TBBUTTON* lpButtons)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x414, (uint)(nNumButtons), lpButtons);
            return result;
        }
        internal static int CToolBarCtrl_AddStrings(CToolBarCtrl* a, char* lpszStrings)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x44d, 0, lpszStrings);
            return result;
        }
        /// <summary>
        /// Packs cxMin into the low 16 bits and cxMax into the high 16 bits. For example, 20 and
        /// 100 give 0x00640014.
        /// </summary>
        internal static int CToolBarCtrl_SetButtonWidth(CToolBarCtrl* a, int cxMin, int cxMax)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x43b, 0, (UInt16)(cxMin) | (UInt16)(cxMax) << 16);
            return result;
        }
        internal static int CMenu_GetMenuItemCount(CMenu* a)
        {
            int result;
            result = GetMenuItemCount(*(int*)((long)a + 4));
            return result;
        }
        internal static int CToolBarCtrl_DeleteButton(CToolBarCtrl* a, int nIndex)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x416, (uint)(nIndex), 0);
            return result;
        }
        internal static void CUIntArray_RemoveAll(CUIntArray* a)
        {
            // A size of 0 empties the array.
            CUIntArray_SetSize(a, 0, -1);
        }
        internal static int CMenu_LoadMenu(CMenu* a, uint nIDResource)
        {
            int result;
            // Resource type 4 is passed to find the module. The ID is cut to 16 bits, and
            // CMenu_Attach's result is returned.
            result = CMenu_Attach(a, LoadMenuW(AfxFindResourceHandle((UInt16)(nIDResource), 4), (UInt16)(nIDResource)));
            return result;
        }
        internal static CRuntimeClass* CLineStyleComBox_GetBaseClass()
        {
            CRuntimeClass* result;
            result = CComboBox_GetThisClass();
            return result;
        }
        internal static AFX_MSGMAP* CLineStyleComBox_GetMessageMap(CLineStyleComBox* a)
        {
            AFX_MSGMAP* result;
            result = CLineStyleComBox_GetThisMessageMap();
            return result;
        }
        /// <summary>
        /// Gives every item the same size whatever its ID: width 0x118 (280) at offset 12 and
        /// height 0x19 (25) at offset 16.
        /// </summary>
        internal static void CLineStyleComBox_MeasureItem(CLineStyleComBox* a, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
        {
            *(int*)((long)lpMeasureItemStruct + 12) = 0x118;
            *(int*)((long)lpMeasureItemStruct + 16) = 0x19;
        }
        internal static uint CDC_GetBkColor(CDC* a)
        {
            uint result;
            // Reads the handle at offset 8, not the offset 4 handle that the other CDC wrappers in
            // this file use.
            result = GetBkColor(*(int*)((long)a + 8));
            return result;
        }
        /// <summary>
        /// Returns 0; the CMyToolBar2 and ToolBarInMenu versions in this file return 1 and 2.
        /// </summary>
        internal static uint MyToolBase_GetButtonCount(CMyToolBase* a)
        {
            uint result;
            result = 0;
            return result;
        }
        /// <summary>
        /// Returns 0 for every index.
        /// </summary>
        internal static uint MyToolBase_GetButtonResourceId(CMyToolBase* a, uint index)
        {
            uint result;
            result = 0;
            return result;
        }
        /// <summary>
        /// Has an empty body, so the text is discarded.
        /// </summary>
        internal static void nzt(CMyToolBase* a, int index, char* text)
        {
        }
        /// <summary>
        /// Has an empty body, so the enable state is not applied.
        /// </summary>
        internal static void MyToolBase_EnableButton(CMyToolBase* a, int index, int value)
        {
        }
        internal static CRuntimeClass* CMyToolBar_GetBaseClass()
        {
            CRuntimeClass* result;
            result = oec();
            return result;
        }
        internal static AFX_MSGMAP* CMyToolBar_GetMessageMap(CMyToolBar* a)
        {
            AFX_MSGMAP* result;
            result = CMyToolBar_GetThisMessageMap();
            return result;
        }
        internal static uint CMyToolBar2_GetButtonCount(CMyToolBar2* a)
        {
            uint result;
            result = 1;
            return result;
        }
        internal static CRuntimeClass* CMyToolBar2_GetBaseClass()
        {
            CRuntimeClass* result;
            result = oec();
            return result;
        }
        internal static AFX_MSGMAP* CMyToolBar2_GetMessageMap(CMyToolBar2* a)
        {
            AFX_MSGMAP* result;
            result = CMyToolBar2_GetThisMessageMap();
            return result;
        }
        internal static int CMyToolBar2_GetLineStyle(CMyToolBar2* a)
        {
            int result;
            // Reads the current selection of the combo embedded at offset 0xe4.
            result = oba((CComboBox*)((long)a + 0xe4));
            return result;
        }
        /// <summary>
        /// Sets the combo selection, then calls lvp on rxq's window with 273, which is the 0x111
        /// that CMenuBar_OnCommand forwards. wParam 0x90c13 holds 3091 in its low 16 bits, the same
        /// ID that CMyToolBar2_GetButtonResourceId returns, and 9 in the high bits. lParam is the
        /// combo's handle at 0xe4+32.
        /// </summary>
        internal static void oas(CMyToolBar2* a, int iLineStyle)
        {
            CComboBox_SetCurSel((CComboBox*)((long)a + 0xe4), iLineStyle);
            lvp((CWnd*)rxq((CWnd*)(a)), 273, 0x90c13, *(int*)((long)a + 0xe4 + 32));
        }
        internal static uint CMyToolBar2_GetButtonResourceId(CMyToolBar2* a, uint uIndex)
        {
            uint result;
            uint returnValue;
            // Only index 0 maps to resource 3091; every other index gives 0.
            if (uIndex != 0)
                result = 0;
            else
                result = 3091;
            returnValue = result;
            return returnValue;
        }
        internal static int CComboBox_AddString(CComboBox* a, char* lpszString)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x143, 0, lpszString);
            return result;
        }
        internal static int CComboBox_SetItemHeight(CComboBox* a, int nIndex, uint cyItemHeight)
        {
            int result;
            // The item height is cut to 16 bits, so 0x10014 is sent as 20.
            result = SendMessage(*(int*)((long)a + 32), 0x153, (uint)(nIndex), (UInt16)(cyItemHeight));
            return result;
        }
        internal static int CComboBox_SetDroppedWidth(CComboBox* a, uint nWidth)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x160, nWidth, 0);
            return result;
        }
        internal static int CComboBox_SetCurSel(CComboBox* a, int nSelect)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x14e, (uint)(nSelect), 0);
            return result;
        }
        internal static int oba(CComboBox* a)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x147, 0, 0);
            return result;
        }
        internal static int CToolBarCtrl_HideButton(CToolBarCtrl* a, int nID, int bHide)
        {
            int result;
            // Only the low 16 bits of bHide are sent, as in nyh.
            result = SendMessage(*(int*)((long)a + 32), 0x404, (uint)(nID), (UInt16)(bHide & 0xffff));
            return result;
        }
        internal static int CToolBarCtrl_GetButton(CToolBarCtrl* a, int nIndex, _TBBUTTON* lpButton)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x417, (uint)(nIndex), lpButton);
            return result;
        }
        internal static CRuntimeClass* CMyToolBar3_GetBaseClass()
        {
            CRuntimeClass* result;
            result = CToolBar_GetThisClass();
            return result;
        }
        internal static AFX_MSGMAP* CMyToolBar3_GetMessageMap(CMyToolBar3* a)
        {
            AFX_MSGMAP* result;
            result = CMyToolBar3_GetThisMessageMap();
            return result;
        }
        internal static int obo(CMyToolBar3* a)
        {
            int result;
            // Reads the selection of the tab control embedded at offset 0xdc with message 0x130b.
            result = obv((CTabCtrl*)((long)a + 0xdc));
            return result;
        }
        internal static void obp(CMyToolBar3* a, int iCurSel)
        {
            int selection;
            selection = iCurSel;
            // Selections 0 and 1 are passed through; any other value, such as 5 or -3, becomes -1.
            switch (selection)
            {
                case 0:
                    oby((CTabCtrl*)((long)a + 0xdc), 0);
                    break;
                case 1:
                    oby((CTabCtrl*)((long)a + 0xdc), 1);
                    break;
                default:
                    oby((CTabCtrl*)((long)a + 0xdc), -1);
                    break;
            }
            // After the selection changes, lro is called with 1 on the tab control.
            lro((CWnd*)((long)a + 0xdc), 1);
        }
        /// <summary>
        /// Copies the value at offset 16 of the notification into the toolbar's field at offset 348
        /// and always reports 0 through pResult.
        /// </summary>
        internal static void CMyToolBar3_OnHotItemChange(CMyToolBar3* a, tagNMHDR* pNMHDR, int* pResult)
        {
            tagNMTBHOTITEM* hotItemInfo;
            hotItemInfo = (tagNMTBHOTITEM*)(pNMHDR);
            *(int*)((long)a + 348) = *(int*)((long)hotItemInfo + 16);
            *pResult = 0;
        }
        internal static CImageList* CToolBarCtrl_GetImageList(CToolBarCtrl* a)
        {
            CImageList* result;
            // The image list handle in the reply is wrapped through sgy.
            result = sgy(SendMessage(*(int*)((long)a + 32), 0x431, 0, 0));
            return result;
        }
        internal static int obv(CTabCtrl* a)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x130b, 0, 0);
            return result;
        }
        internal static _IMAGELIST* obw(CImageList* a)
        {
            int handle;
            _IMAGELIST* result;
            if (a == null)
                handle = 0;
            else
                handle = *(int*)((long)a + 4);
            result = (_IMAGELIST*)handle;
            return result;
        }
        /// <summary>
        /// A null pImageList sends handle 0 through obw; the reply is wrapped through sgy and
        /// returned.
        /// </summary>
        internal static CImageList* CToolBarCtrl_SetImageList(CToolBarCtrl* a, CImageList* pImageList)
        {
            _IMAGELIST* imageListHandle;
            CImageList* result;
            imageListHandle = obw(pImageList);
            result = sgy(SendMessage(*(int*)((long)a + 32), 0x430, 0, imageListHandle));
            return result;
        }
        internal static int oby(CTabCtrl* a, int nItem)
        {
            int result;
            // Sends message 0x130c with the item index; obp uses this to select a tab or pass -1.
            result = SendMessage(*(int*)((long)a + 32), 0x130c, (uint)(nItem), 0);
            return result;
        }
        internal static int CTabCtrl_InsertItem(CTabCtrl* a, int nItem, tagTCITEMW* pTabCtrlItem)
        {
            int result;
            result = SendMessage(*(int*)((long)a + 32), 0x133e, (uint)(nItem), pTabCtrlItem);
            return result;
        }
        /// <summary>
        /// Every call, whether showing or hiding, stores the flag at offset 64 and resets offset 4
        /// to -1.
        /// </summary>
        internal static void MenuControl_Show(CMenuControl* a, int bShow)
        {
            *(int*)((long)a + 64) = bShow;
            *(int*)((long)a + 4) = -1;
        }
        /// <summary>
        /// Always reports 2 buttons.
        /// </summary>
        internal static uint ToolBarInMenu_GetButtonCount(CMyToolBarInMenu* a)
        {
            uint result;
            result = 2;
            return result;
        }
        internal static CRuntimeClass* ToolBarInMenu_GetBaseClass()
        {
            CRuntimeClass* result;
            result = oec();
            return result;
        }
        internal static AFX_MSGMAP* ToolBarInMenu_GetMessageMap(CMyToolBarInMenu* a)
        {
            AFX_MSGMAP* result;
            result = CMyToolBarInMenu_GetThisMessageMap();
            return result;
        }
    }
