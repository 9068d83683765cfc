/*
 * Tests the property pages and other dialogs against their own rules. These cover how many
 * controls each page binds, when each page may be shown for the active graph item and seal
 * selection, how clicks on their controls change the document or view, the on-screen keyboard, the
 * export and user-info dialogs, and the preview view's cursor. Pages are created as real windows
 * under a frame through Host.Make, or as bare objects through NewObject when only CanShow is
 * called. CanShow is reached through a vtable slot, so every page class is exercised through the
 * same virtual call.
 */
using System.Collections.Generic;
using Xunit;
using M = Module1;

public unsafe class DialogTests
{
    // The dialog's controls: objects inside it whose window is its child (what DDX_Control binds).
    static int Bound(void* d)
    {
        // Scans every 4-byte offset inside the object. At each offset o it treats o as the start
        // of an embedded window object whose handle sits at o + 32, the same place as the dialog's
        // own handle at 32. It counts o when that window maps back to exactly this address and is
        // a direct child of the dialog. The bound o + 36 <= size keeps the handle read inside the
        // object.
        int h = Host.Int(d, 32), n = 0, size = M.ClassOf(d)->m_nObjectSize;
        for (int o = 4; o + 36 <= size; o += 4)
        {
            int c = Host.Int(d, o + 32);
            if (c != 0 && c != h && M.WndGetObject(c) == (byte*)d + o && M.GetParent(c) == h) n++;
        }
        return n;
    }

    static CWnd* Frame() => Host.Make<CWnd>(M.CFrameWnd_GetThisClass(), "Frame");
    static T* Dlg<T>(CRuntimeClass* rc, CWnd* parent) where T : unmanaged => Host.Make<T>(rc, "Dialog", parent);
    /// <summary>
    /// The handle of the control embedded at byte off.
    /// </summary>
    static int Ctl(void* d, int off) => Host.Int(d, off + 32);
    static int CanShow(void* page, CNetSeal3View* v, int iPage) =>
        ((delegate*<void*, CNetSeal3View*, int, int>)M.Virt(page, M.VtCanShow))(page, v, iPage);

    static CObject* Item(CRuntimeClass* rc, CHuaBu* hb)
    {
        var it = M.NewObject(rc);
        // Offset 4 of each new item points at the canvas it belongs to.
        Host.Set(it, 4, (int)(nint)hb);
        return it;
    }

    [Fact]
    public void PagesBindTheirControls()
    {
        var f = Frame();
        var pages = new Dictionary<nint, int>
        {
            [(nint)M.CAnhorDlg_GetThisClass()] = 9, [(nint)M.CBtnDlg_GetThisClass()] = 2, [(nint)M.CDrawModeDlg_GetThisClass()] = 7,
            [(nint)M.CEditBoxdlg_GetThisClass()] = 1, [(nint)M.CEnableWeiTiaoDlg_GetThisClass()] = 2, [(nint)M.CExtendStyleDlg_GetThisClass()] = 3,
            [(nint)M.CFangWeiWenXianDlg_GetThisClass()] = 15, [(nint)M.CGrapColorDlg_GetThisClass()] = 8, [(nint)M.CLoadImageDlg_GetThisClass()] = 2,
            [(nint)M.CNodePosDlg_GetThisClass()] = 11, [(nint)M.COtherSizeCut_GetThisClass()] = 4, [(nint)M.COtherSizeCycle_GetThisClass()] = 4,
            [(nint)M.COtherSizePoint_GetThisClass()] = 7, [(nint)M.COtherSizeTruncat_GetThisClass()] = 4, [(nint)M.CSeal_GetThisClass()] = 17,
            [(nint)M.CSeal2_GetThisClass()] = 13, [(nint)M.CSizeColorDlg_GetThisClass()] = 18, [(nint)M.CSizePosDlg_GetThisClass()] = 14,
            [(nint)M.CTieTuDlg_GetThisClass()] = 8, [(nint)M.CWenZiPaiBanDlg_GetThisClass()] = 24, [(nint)M.CWenZiWeiTiaoDlg_GetThisClass()] = 31,
            [(nint)M.CXianFillDlg_GetThisClass()] = 9, [(nint)M.CXianStyleDlg_GetThisClass()] = 3, [(nint)M.CZiSizeDlg_GetThisClass()] = 7,
            [(nint)M.CZuHeSealDlg_GetThisClass()] = 2, [(nint)M.CHuaChiParamDlg_GetThisClass()] = 18,
        };
        foreach (var (rc, n) in pages) Assert.Equal(n, Bound(Dlg<CWnd>((CRuntimeClass*)rc, f)));
    }

    [Fact] // CanShow per page, graph class and page index
    public void CanShowPerPageAndClass()
    {
        var v = Host.View(out var doc, out _);
        var hb = &doc->m_actSeal;
        var star = Item(M.CStar_GetThisClass(), hb);
        // pages gives the result for indices 1 and 2. The star item is the control case and must
        // give "00" on every page.
        void Can(CRuntimeClass* page, CRuntimeClass* item, string pages)
        {
            var p = M.NewObject(page);
            M.CNetSeal3View_SetActZi(v, null, (CItemBase*)Item(item, hb));
            Assert.Equal(pages, $"{CanShow(p, v, 1)}{CanShow(p, v, 2)}");
            M.CNetSeal3View_SetActZi(v, null, (CItemBase*)star);
            Assert.Equal("00", $"{CanShow(p, v, 1)}{CanShow(p, v, 2)}");
        }
        Can(M.CDrawModeDlg_GetThisClass(), M.CArc_GetThisClass(), "10");
        Can(M.CExtendStyleDlg_GetThisClass(), M.CArc_GetThisClass(), "10");
        Can(M.CExtendStyleDlg_GetThisClass(), M.CCenterRoundWire_GetThisClass(), "10");
        Can(M.CExtendStyleDlg_GetThisClass(), M.qug(), "01");
        Can(M.CGrapColorDlg_GetThisClass(), M.qnu(), "11");
        Can(M.CNodePosDlg_GetThisClass(), M.CBezier_GetThisClass(), "10");
        Can(M.CNodePosDlg_GetThisClass(), M.CBezierCharacter_GetThisClass(), "01");
        Can(M.COtherSizeCut_GetThisClass(), M.CCutRectangle_GetThisClass(), "01");
        Can(M.COtherSizeCycle_GetThisClass(), M.CRoundRectangle_GetThisClass(), "01");
        Can(M.COtherSizePoint_GetThisClass(), M.qpn(), "01");
        Can(M.COtherSizeTruncat_GetThisClass(), M.CTruncatEllipse_GetThisClass(), "01");
        Can(M.CSizeColorDlg_GetThisClass(), M.CCenterRoundWire_GetThisClass(), "10");
        Can(M.CZiSizeDlg_GetThisClass(), M.CHoriVertText_GetThisClass(), "11");
        Can(M.CZiSizeDlg_GetThisClass(), M.qrc(), "10");

        var zi = M.NewObject(M.CZiSizeDlg_GetThisClass());
        M.CNetSeal3View_SetActZi(v, null, (CItemBase*)Item(M.CHoriVertText_GetThisClass(), hb));
        M.CHuaBu_SetWeiTiao(hb, 1); // fine-tuning the canvas hides the size and node pages
        Assert.Equal(0, CanShow(zi, v, 1));
        M.CHuaBu_SetWeiTiao(hb, 0);
        // With a null view no page is shown.
        Assert.Equal(0, CanShow(M.NewObject(M.CAnhorDlg_GetThisClass()), null, 1));

        // the seal pages: one selected seal and no item; CSeal2 only for the canvas; several: the combined page
        M.CNetSeal3View_SetActZi(v, null, null);
        var seal = M.CSeal_GetThisClass(); var seal2 = M.CSeal2_GetThisClass(); var zuhe = M.CZuHeSealDlg_GetThisClass();
        v->m_pActSeal = (CSealBase*)hb;
        M.CSelectedObj_SetObject(&v->m_actSeal, (CObject*)hb);
        // The canvas is both the active seal and the only selected object, so CSeal and CSeal2
        // show and the combined page does not.
        Assert.Equal("110", $"{CanShow(M.NewObject(seal), v, 1)}{CanShow(M.NewObject(seal2), v, 1)}{CanShow(M.NewObject(zuhe), v, 1)}");
        v->m_pActSeal = (CSealBase*)M.NewObject(M.CFilm_GetThisClass());
        // A film as the active seal rules out CSeal2.
        Assert.Equal("100", $"{CanShow(M.NewObject(seal), v, 1)}{CanShow(M.NewObject(seal2), v, 1)}{CanShow(M.NewObject(zuhe), v, 1)}");
        M.CObList_AddTail(M.CSelectedObj_GetList(&v->m_actSeal), star);
        // Adding the star makes two selected objects, which leaves only the combined page.
        Assert.Equal("001", $"{CanShow(M.NewObject(seal), v, 1)}{CanShow(M.NewObject(seal2), v, 1)}{CanShow(M.NewObject(zuhe), v, 1)}");
    }

    [Fact]
    public void PagesOwnRules()
    {
        var f = Frame();
        var v = Host.View(out var doc, out _);
        var hb = &doc->m_actSeal;
        v->m_pActSeal = (CSealBase*)hb;
        M.CSelectedObj_SetObject(&v->m_actSeal, (CObject*)hb);
        var seal = Dlg<CSeal>(M.CSeal_GetThisClass(), f);
        var ew = Dlg<CEnableWeiTiaoDlg>(M.CEnableWeiTiaoDlg_GetThisClass(), f);
        // The result is ignored; the page is only handed the view before its controls are used.
        CanShow(seal, v, 1);
        int chk = Ctl(seal, 0x850);
        M.SetWindowLongW(chk, -16, 0x50000003); // an auto check box, as in the template
        // The first click switches fine-tuning on; the second, below, switches it off.
        M.SendMessage(chk, 0xF5, 0u, 0);
        var pm = Host.Make<CProperMainDlg>(M.CProperMainDlg_GetThisClass(), "Dialog", f);
        // The main dialog gets the view at 216, 1 at 220 and 224, and the page ew at 228.
        Host.Set(pm, 216, (int)(nint)v); Host.Set(pm, 220, 1); Host.Set(pm, 224, 1); Host.Set(pm, 228, (int)(nint)ew);
        M.CProperMainDlg_UpdatePages(pm); // shows the page and updates it
        Assert.Equal("11", $"{M.CHuaBu_IsWeiTiao(hb)}{Host.Int(ew, 320 + 116)}");
        M.SendMessage(chk, 0xF5, 0u, 0);
        Assert.Equal(0, M.CHuaBu_IsWeiTiao(hb));

        var line = Item(M.CBezier_GetThisClass(), hb);
        M.CSelectedObj_SetObject(&v->m_actSeal, line); M.CNetSeal3View_SetActZi(v, null, (CItemBase*)line);
        var np = Dlg<CNodePosDlg>(M.CNodePosDlg_GetThisClass(), f);
        CanShow(np, v, 1);
        // WM_COMMAND to the page: CBN_SELCHANGE (1) in the high word, id 1007 in the low word, and
        // the combo handle at 1220 as lParam.
        M.SendMessage(Host.Int(np, 32), 0x111, 1u << 16 | 1007, Ctl(np, 1220)); // CBN_SELCHANGE
        Assert.Equal("40,3", $"{v->m_menuItem},{v->m_nWindowState}");

        M.CNetSeal3View_SetActZi(v, null, (CItemBase*)Item(M.CHoriVertText_GetThisClass(), hb));
        var pb = Dlg<CWenZiPaiBanDlg>(M.CWenZiPaiBanDlg_GetThisClass(), f);
        CanShow(pb, v, 1);
        int b = Ctl(pb, 0xb34);
        M.SetWindowLongW(b, -16, 0x50000003);
        // Clicking the check box at 0xb34 disables the control at 0xc4c.
        M.SendMessage(b, 0xF5, 0u, 0);
        Assert.Equal(0, M.IsWindowEnabled(Ctl(pb, 0xc4c)));

        var fw = Dlg<CFangWeiWenXianDlg>(M.CFangWeiWenXianDlg_GetThisClass(), f);
        var p1 = (WenXianParamStru*)M.ArenaAlloc(20); var p2 = (WenXianParamStru*)M.ArenaAlloc(20);
        // Two fresh 20-byte blocks compare equal; changing byte 16 of one makes them differ.
        Assert.Equal(1, M.FangWeiWenXianDlg_IsParamEqual(fw, p1, p2));
        ((byte*)p2)[16] = 1;
        Assert.Equal(0, M.FangWeiWenXianDlg_IsParamEqual(fw, p1, p2));
        M.FangWeiWenXianDlg_ShowExtraControls(fw, 0);
        // Hiding the extra controls hides all three, at 1628, 1768 and 1908.
        Assert.False(M.WndIsVisible(Ctl(fw, 1628)) || M.WndIsVisible(Ctl(fw, 1768)) || M.WndIsVisible(Ctl(fw, 1908)));

        Host.Set(pm, 220, 2); Host.Set(pm, 224, 2);
        // Two pages are listed at 228 and 232, and offset 0xd4 is set to 1 before refreshing.
        Host.Set(pm, 228, (int)(nint)np); Host.Set(pm, 232, (int)(nint)pb); Host.Set(pm, 0xd4, 1);
        Assert.Equal(1, M.CProperMainDlg_OnRefreshPages(pm, 0u, 0));
        // After the refresh the node page is hidden and the layout page shown.
        Assert.Equal("False,True", $"{M.WndIsVisible(Host.Int(np, 32))},{M.WndIsVisible(Host.Int(pb, 32))}");
        Assert.Equal(0, M.CProperMainDlg_OnRefreshPages(pm, 0u, 0)); // nothing pending
    }

    [Fact]
    public void KeyboardBindsItsKeysAndTheCloseKey()
    {
        var kb = Dlg<CKeyBoard>(M.CKeyBoard_GetThisClass(), Frame());
        // 62 bound controls, the key buttons among them.
        Assert.Equal(62, Bound(kb));
        // Each key button holds its key code at +136 from its own start; the "1" key holds 49.
        Assert.Equal(49, ((byte*)kb)[292 + 136]); // the "1" key
        Assert.Equal(11, M.GetWindowLongW(Ctl(kb, 292), -16) & 15); // owner-drawn
        Assert.Equal(0, M.IsWindowEnabled(Ctl(kb, 2252))); // tab: one bitmap for both states
        int n = M.KeyEvents.Count;
        // Key buttons are 140 bytes apart, so this is the 14th button from 2252. Clicking it
        // destroys the dialog window and produces no key event.
        M.SendMessage(Ctl(kb, 2252 + 13 * 140), 0xF5, 0u, 0); // BM_CLICK: key 255 closes the keyboard's frame
        Assert.Equal(0, M.IsWindow(Host.Int(kb, 32)));
        Assert.Equal(n, M.KeyEvents.Count);
    }

    [Fact] // a key goes back to the window that had the focus
    public void KeyGoesToTheWindowThatHadFocus()
    {
        var f = Frame();
        var kb = Dlg<CKeyBoard>(M.CKeyBoard_GetThisClass(), f);
        int edit = M.WndCreate("Edit", 0x50000000, Host.Int(f, 32), 1);
        M.SetFocus(edit);
        foreach (int off in new[] { 292, 2392, 4352 }) // "1", "Q" and "A", clicked with the mouse
        {
            int n = M.KeyEvents.Count;
            // WM_LBUTTONDOWN then WM_LBUTTONUP on the key.
            M.SendMessage(Ctl(kb, off), 0x201, 1u, 0); M.SendMessage(Ctl(kb, off), 0x202, 0u, 0);
            byte vk = ((byte*)kb)[off + 136];
            // Each click gives a press (flags 0) then a release (flags 2), both aimed at the edit
            // box.
            Assert.Equal(new[] { (vk, 0u, edit), (vk, 2u, edit) }, M.KeyEvents.GetRange(n, M.KeyEvents.Count - n));
            Assert.Equal(edit, M.GetFocus());
        }
    }

    [Fact]
    public void ExportDialogAndUserInfo()
    {
        var f = Frame();
        var ex = Dlg<CExportDlg>(M.CExportDlg_GetThisClass(), f);
        Assert.Equal(21, Bound(ex));
        M.CExportDlg_EnableControls(ex, 0);
        // Disabling turns off the controls at 1388, 1228 and 560 but leaves the one at 200
        // enabled.
        Assert.Equal("0001", $"{M.IsWindowEnabled(Ctl(ex, 1388))}{M.IsWindowEnabled(Ctl(ex, 1228))}{M.IsWindowEnabled(Ctl(ex, 560))}{M.IsWindowEnabled(Ctl(ex, 200))}");
        int sig = Ctl(ex, 1784);
        M.SetWindowLongW(sig, -16, 0x50000003);
        // Each click on the check box at 1784 flips the flag at 196.
        M.SendMessage(sig, 0xF5, 0u, 0);
        Assert.Equal(1, Host.Int(ex, 196));
        M.SendMessage(sig, 0xF5, 0u, 0);
        Assert.Equal(0, Host.Int(ex, 196));

        var ui = Dlg<CUserInfoDlg>(M.CUserInfoDlg_GetThisClass(), f);
        Assert.Equal(2, Bound(ui));
        fixed (char* s = "Zhang") M.SetWindowTextW(M.GetDlgItem(Host.Int(ui, 32), 1022), s);
        // UpdateData with 1 copies the text of control 1022 into the CString at offset 176.
        M.CWnd_UpdateData((CWnd*)ui, 1);
        Assert.Equal("Zhang", M.CStringGet((ATL.CStringT*)((byte*)ui + 176)));
        M.rxo((CWnd*)ui, 0);
        M.CUserInfoDlg_ShowDialog(ui);
        Assert.True(M.WndIsVisible(Host.Int(ui, 32)));
    }

    [Fact]
    public void PreviewViewCursorFollowsTheButton()
    {
        Host.View(out var doc, out var frame);
        var ctx = M.ArenaAlloc(20);
        // The creation context carries the document at offset 4, and the view keeps it at 116.
        Host.Set(ctx, 4, (int)(nint)doc);
        var pv = Host.Make<CMyPreviewView>(M.CMyPreviewView_GetThisClass(), "View", (CWnd*)frame, 0, ctx);
        int h = Host.Int(pv, 32);
        Assert.Equal((int)(nint)doc, Host.Int(pv, 116));
        // A left button press sets the flag at 348 and shows the hand cursor (32649).
        M.SendMessage(h, 0x201, 1u, 0);
        Assert.Equal(1, Host.Int(pv, 348));
        Assert.Equal((nint)M.LoadCursorW(null, 32649), (nint)M.GetCursor()); // the hand
        // Any mouse move clears the flag and restores the arrow (32512).
        M.SendMessage(h, 0x200, 0u, 0);
        Assert.Equal(0, Host.Int(pv, 348));
        Assert.Equal((nint)M.LoadCursorW(null, 32512), (nint)M.GetCursor());
        // WM_SETCURSOR over the client area (hit test 1) returns 1.
        Assert.Equal(1, M.SendMessage(h, 0x20, (uint)h, 1));
    }

    [Fact]
    public void LoadImagePage()
    {
        var li = Dlg<CLoadImageDlg>(M.CLoadImageDlg_GetThisClass(), Frame());
        Assert.Equal("10", $"{CanShow(li, Host.View(), 1)}{CanShow(li, null, 1)}"); // any graph, only with a view
        int dc = (int)(nint)M.CreateCompatibleDC(null);
        // WM_ERASEBKGND returns 1 and leaves the DC log empty.
        Assert.Equal(1, M.SendMessage(Host.Int(li, 32), 0x14, (uint)dc, 0)); // erased: nothing drawn
        Assert.Empty(M.DcLog(dc));
    }
}
