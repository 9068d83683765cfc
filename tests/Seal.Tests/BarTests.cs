/*
 * Tests the program's toolbar-based controls (menu bar, rebar, toolbar in the menu, tool pane,
 * image lists, scroll bar, custom buttons and combo boxes). Each test builds objects in arena
 * memory through the Host helpers, sends them Win32 messages, and reads the results back from
 * fields at fixed byte offsets. The small helpers handle allocation, int reads at an offset,
 * window handles and points. Bar creates a toolbar-class window and fills it with buttons, so the
 * other tests can place embedded child controls inside their owners.
 */
using System.Linq;
using Xunit;
using static Module1;

public unsafe class BarTests
{
    /// <summary>
    /// The size n is in bytes, not elements, so callers pass byte counts such as 20 * n for a
    /// _TBBUTTON array.
    /// </summary>
    static T* New<T>(int n = 16) where T : unmanaged => (T*)ArenaAlloc(n);
    /// <summary>
    /// Reads a 32-bit int at byte offset o, which is how the tests check fields that have no typed
    /// accessor.
    /// </summary>
    static int I(void* p, int o) => Host.Int(p, o);
    /// <summary>
    /// Assumes w points at a CWnd-layout object and returns its m_hWnd.
    /// </summary>
    static int H(void* w) => ((CWnd*)w)->m_hWnd;
    static CPoint P(int x, int y) => new() { x = x, y = y };
    /// <summary>
    /// Sends TB_ISBUTTONPRESSED (0x40B) for command id and counts only a reply of exactly 1 as
    /// pressed.
    /// </summary>
    static bool Pressed(void* tb, int id) => SendMessage(H(tb), 0x40B, (uint)id, 0) == 1;

    /// <summary>
    /// Creates the window with style 0x50000000 (WS_CHILD | WS_VISIBLE) and control id id0, then
    /// adds n enabled buttons (fsState 4) with command ids id0, id0+1, … and string index i. When n
    /// is 0 only the window is made, which is how the combo, tab and empty bars are created. It
    /// returns o so calls can be chained.
    /// </summary>
    static void* Bar(void* o, void* parent, int n, int id0, string cls = "ToolbarWindow32")
    {
        CWnd_CreateStub((CWnd*)o, cls, 0x50000000, (CWnd*)parent, id0);
        // 20 bytes per button, the size of a 32-bit _TBBUTTON.
        var b = New<_TBBUTTON>(20 * n);
        for (int i = 0; i < n; i++) b[i] = new() { idCommand = id0 + i, iString = i, fsState = 4 };
        CToolBarCtrl_AddButtons((CToolBarCtrl*)o, n, b);
        return o;
    }

    // as its menu loading would
    static CMenuBar* NewMenuBar(CWnd* frame)
    {
        // Three buttons, with ids 100, 101 and 102.
        var bar = (CMenuBar*)Bar(NewObject(CMenuBar_GetThisClass()), frame, 3, 100);
        // Stores a new CMenu pointer at byte 120 of the bar and loads menu resource 128 into it.
        // The assignment expression yields that same pointer.
        CMenu_LoadMenu(*(CMenu**)((byte*)bar + 120) = New<CMenu>(), 128);
        // One NUL-separated string per button, each with an & mnemonic, so the keys A, B and C
        // name buttons 0, 1 and 2.
        CToolBarCtrl_AddStrings((CToolBarCtrl*)bar, ArenaString("&A\0&B\0&C\0"));
        // Writes 3 at offset 0x88, the same number as the buttons added.
        Host.Set(bar, 0x88, 3);
        return bar;
    }

    /// <summary>
    /// Builds a WM_KEYDOWN for vk and returns its address as an int. Tests either cast it back to
    /// tagMSG* or pass it as the hook's lParam, which only works with 32-bit pointers.
    /// </summary>
    static int Key(uint vk) { var m = New<tagMSG>(32); m->message = 0x100; m->wParam = vk; return (int)m; }

    [Fact]
    public void MenuBar()
    {
        var frame = Host.Spy();
        var bar = NewMenuBar(frame);
        SetFocus(H(frame));
        // Toggling with no key down enters keyboard mode and returns 1.
        Assert.Equal(1, CMenuBar_ToggleKeyboardMode(bar, 0)); // Alt alone
        // Keyboard mode takes the focus, makes button 0 hot and sets offset 0xa0.
        Assert.Equal((H(bar), 0, 1), (GetFocus(), CToolBarCtrl_GetHotItem((CToolBarCtrl*)bar), I(bar, 0xa0)));
        // 'B' is the second button's mnemonic, so the bar consumes the key and opens button 1 (id
        // 101).
        Assert.Equal(1, CMenuBar_PreTranslateMessage(bar, (tagMSG*)Key('B')));
        Assert.True(I(bar, 0x8c) == 1 && Pressed(bar, 101) && CMenuBar_IsNotOwnPopup(bar) == 0 && ebz == bar);
        // Escape (27) passed to the filter hook with code 2 closes the popup, releases the button
        // and clears ebz.
        Assert.Equal(1, CMenuBar_MsgFilterHook(2, 0, Key(27)));
        Assert.True(!Pressed(bar, 101) && CMenuBar_IsNotOwnPopup(bar) == 1 && ebz == null);
        // A second Escape, now seen by the bar itself, leaves keyboard mode.
        CMenuBar_PreTranslateMessage(bar, (tagMSG*)Key(27));
        Assert.Equal((H(frame), -1, 0), (GetFocus(), CToolBarCtrl_GetHotItem((CToolBarCtrl*)bar), I(bar, 0xa0)));
        var d = New<tagDRAWITEMSTRUCT>(64);
        *d = new() { itemID = 1, itemState = 1, hDC = (int)(nint)CreateCompatibleDC(null), rcItem = new() { right = 90, bottom = 20 } };
        // Sends WM_DRAWITEM for item 1 with itemState 1 twice, once with offset 0xf0 set to 1 and
        // once with it set to 0. Both passes draw into the same memory DC, so its log accumulates.
        for (int flat = 1; flat >= 0; flat--) { Host.Set(bar, 0xf0, flat); SendMessage(H(bar), 0x2B, 0, d); }
        var log = DcLog(d->hDC);
        // Six calls in total; the fourth frames the full 90x20 item and the sixth fills from x 20
        // to the right edge.
        Assert.True(log.Count == 6 && log[3].StartsWith("FrameRect(0,0,90,20") && log[5].StartsWith("FillRect(20,0,90,20"));
    }

    [Fact]
    public void MenuBarArrowsWrapAround()
    {
        var bar = NewMenuBar(Host.Spy());
        // Opens the popup of the last button, index 2.
        CMenuBar_TrackPopup(bar, 2, default);
        // Right arrow (39) from the last button wraps to index 0 (id 100) and releases id 102.
        CMenuBar_MsgFilterHook(2, 0, Key(39)); Assert.True(I(bar, 0x8c) == 0 && Pressed(bar, 100) && !Pressed(bar, 102));
        // Left arrow (37) from index 0 wraps back to index 2.
        CMenuBar_MsgFilterHook(2, 0, Key(37)); Assert.True(I(bar, 0x8c) == 2 && Pressed(bar, 102) && !Pressed(bar, 100));
    }

    [Fact]
    public void Rebar()
    {
        var rb = Host.Make<CMyReBar>(CMyReBar_GetThisClass(), "ReBarWindow32", Host.Spy());
        var bi = New<tagREBARBANDINFOW>(80);
        var kid = new int[5];
        // fMask 0x31 supplies the style, child window and child size. Style 1 (RBBS_BREAK) on band
        // 2 starts the second row. cyMinChild runs from 20 to 24, so the tallest band is 21 in row
        // one and 24 in row two.
        for (int i = 0; i < 5; i++) // rows: bands 0-1 21 high, 2-4 24
        {
            *bi = new() { cbSize = 80, fMask = 0x31, fStyle = i == 2 ? 1u : 0, hwndChild = kid[i] = WndCreate("", 0, 0, 0), cyMinChild = 20u + (uint)i };
            SendMessage(H(rb), 0x40A, (uint)i, bi);
        }
        var ctl = nvm((CReBar*)rb);
        // 45 = 21 + 24; band 3 sits in the 24-high row.
        Assert.Equal((45u, 24u), (CReBarCtrl_GetBarHeight(ctl), CReBarCtrl_GetRowHeight(ctl, 3)));
        // With bands 0 and 1 hidden only the second row remains, 24 high.
        CMyReBar_ShowBands01(rb, 0); Assert.True(CMyReBar_GetBands01Shown(rb) == 0 && CReBarCtrl_GetBarHeight(ctl) == 24 && !WndIsVisible(kid[1]));
        CMyReBar_ShowBands234(rb, 0); Assert.True(CMyReBar_GetBands234Shown(rb) == 0 && CReBarCtrl_GetBarHeight(ctl) == 0 && !WndIsVisible(kid[4]));
        // Showing bands 0 and 1 again while 2 to 4 stay hidden gives only the first row, 21 high.
        CMyReBar_ShowBands01(rb, 1); Assert.True(CMyReBar_GetBands01Shown(rb) == 1 && CReBarCtrl_GetBarHeight(ctl) == 21 && WndIsVisible(kid[0]));
    }

    [Fact]
    public void ToolBars()
    {
        var frame = Host.Spy();
        var rb = Host.Make<CMyReBar>(CMyReBar_GetThisClass(), "ReBarWindow32", frame);
        // The child controls live at fixed byte offsets inside their owners: tb2 at 1272 and tb3
        // at 1616 in the rebar, the combo at 228 in tb2, and the tab at 220 in tb3. Only tb3 gets
        // buttons, ids 200 and 201.
        var tb2 = (CMyToolBar2*)Bar((byte*)rb + 1272, rb, 0, 0);
        var combo = (CComboBox*)Bar((byte*)tb2 + 228, tb2, 0, 0xC13, "ComboBox");
        var tb3 = (CToolBarCtrl*)Bar((byte*)rb + 1616, rb, 2, 200);
        var tab = (CTabCtrl*)Bar((byte*)tb3 + 220, tb3, 0, 0, "SysTabControl32");
        for (int i = 0; i < 3; i++) CComboBox_AddString(combo, ArenaString("-"));
        CComboBox_SetCurSel(combo, 2);
        // The selection was 2, so resetting it reaches the frame as WM_COMMAND with wParam
        // 0x90C13: CBN_SELENDOK (9) in the high word and the combo id 0xC13 in the low word.
        CMyReBar_ResetLineStyle(rb); Assert.True(CMyToolBar2_GetLineStyle(tb2) == 0 && Host.Got(frame, 0x111, 0x90C13, H(combo)));
        CTabCtrl_InsertItem(tab, 0, New<tagTCITEMW>(32)); CTabCtrl_InsertItem(tab, 1, New<tagTCITEMW>(32));
        CMyReBar_SetTabCurSel(rb, 1); Assert.Equal(1, CMyReBar_GetTabCurSel(rb));
        // Index 2 is past the two tabs, and reading back gives -1.
        CMyReBar_SetTabCurSel(rb, 2); Assert.Equal(-1, CMyReBar_GetTabCurSel(rb));
        // Hot index 1 is the button with id 201, which shows up at offset 348 of tb3.
        CToolBarCtrl_SetHotItem(tb3, 1); Assert.Equal(201, I(tb3, 348)); // TBN_HOTITEMCHANGE reflected from the rebar
    }

    [Fact]
    public void MenuControl()
    {
        Host.View(out _, out var frame);
        var child = H(CMDIFrameWnd_MDIGetActive(frame, 0));
        var tbm = Host.Make<CMyToolBarInMenu>(CMyToolBarInMenu_GetThisClass(), "ToolbarWindow32", (CWnd*)frame);
        // The menu control object is reached through the pointer stored at byte 228 of the
        // toolbar.
        var mc = *(CMenuControl**)((byte*)tbm + 228);
        MenuControl_Show(mc, 1); // shown, as for a maximised child
        MoveWindow(H(tbm), 0, 0, 200, 24, 0); // buttons at x 134, 156, 178, 20 wide
        // x 160 falls inside the second button (156–176), so index 1 turns hot and the toolbar
        // captures the mouse.
        Assert.True(MenuControl_TrackHotButton(mc, P(160, 10)) == 1 && I(mc, 4) == 1 && GetCapture() == H(tbm));
        // x 100 is left of every button, so the hot index drops to -1 and capture is released.
        Assert.True(MenuControl_TrackHotButton(mc, P(100, 10)) == 0 && I(mc, 4) == -1 && GetCapture() == 0);
        // x 140 hits the first button (134–154), which minimises the active child; the second
        // button restores it.
        MenuControl_OnClick(mc, P(140, 10)); Assert.Equal(1, IsIconic(child));
        MenuControl_OnClick(mc, P(160, 10)); Assert.Equal(0, IsIconic(child));
        // x 190 hits the third button (178–198), which destroys the child. A repeat click then has
        // no child to act on and returns 0.
        Assert.True(MenuControl_OnClick(mc, P(190, 10)) == 1 && IsWindow(child) == 0 && MenuControl_OnClick(mc, P(190, 10)) == 0);
    }

    [Fact]
    public void ToolPane()
    {
        var owner = Host.Spy();
        var pane = (byte*)Host.Make<CToolPane>(CToolPane_GetThisClass(), "#32770", owner);
        // Four toolbars with 2, 1, 3 and 2 buttons, whose ids start at 10k. Flat indices 0–1 fall
        // in bar 0, 2 in bar 1, 3–5 in bar 2 (5 is id 22) and 6–7 in bar 3 (7 is id 31).
        int[] count = { 2, 1, 3, 2 }, index = { 0, 2, 5, 7, 8 }, bar = { 0, 1, 2, 3, 3 }, id = { 0, 10, 22, 31, 30 };
        for (int k = 0; k < 4; k++) Bar(pane + 576 + 116 * k, pane, count[k], 10 * k);
        var ui = New<CToolPaneCmdUI>(32);
        *(byte**)((byte*)ui + 20) = pane;
        for (int i = 0; i < 5; i++)
        {
            Host.Set(ui, 4, id[i]); Host.Set(ui, 8, index[i]); ToolPaneCmdUI_SetPressed(ui, 1);
            // Index 8 maps to no toolbar, so button 30 on bar 3 stays unpressed.
            Assert.Equal(i < 4, Pressed(pane + 576 + 116 * bar[i], id[i])); // index 8 is past all four
        }
        ToolPaneCmdUI_SetBackColor(ui, 0xFF);
        // pane now points at the control embedded at byte 1156. Its repaint count is taken before
        // setting the same colour again.
        int inv = WndInvalidCount(H(pane += 1156)); // its colour button
        ToolPaneCmdUI_SetBackColor(ui, 0xFF); // unchanged: no repaint
        SendMessage(H(pane), 0xF5, 0, 0);
        // The colour is kept at 124, the unchanged colour caused no repaint, the button is
        // owner-drawn (style 11), and the click sent WM_COMMAND 40169 to the owner.
        Assert.True(I(pane, 124) == 0xFF && I(pane, 120) != 0 && WndInvalidCount(H(pane)) == inv && Button_GetButtonStyle((CButton*)pane) == 11
            && Host.Got(owner, 0x111, 40169, 0));
    }

    [Fact]
    public void ImageLists()
    {
        var bar = Host.Make<CJiHeBar>(CJiHeBar_GetThisClass(), "#32770");
        Assert.Equal(1, JiHeBar_CreateChildren(bar));
        // An image list view embedded at byte 372; its CImageList sits at +116, with the list
        // handle at +120.
        byte* lar = (byte*)bar + 372;
        CImageList_Create((CImageList*)(lar + 116), 32, 32, 0x20, 0, 4);
        // A 320x32 strip added to a 32x32 list yields 10 images.
        ImageList_Add(I(lar, 120), CreateBitmap(320, 32, 1, 32, null), null);
        Host.Set(lar, 144, 30); Host.Set(lar, 140, 200);
        MoveWindow(H(lar), 0, 0, 100, 50, 0); // 10 items 40 square: 2 a row, 5 rows
        // 5 rows of 40 make 200 high; less the 50-high window, the limit is 150, so the 200
        // written at 140 is cut back to 150.
        Assert.Equal((5, 150, 150), (I(lar, 132), I(lar, 136), I(lar, 140))); // pulled back
        JiHeBar_SetListStyle(bar, (CImgListBase.LIST)1);
        // Switching the list style sets the flags at 744 and 688 and resets the position at 140 to
        // 0.
        Assert.Equal((1, 1, 0), (I(bar, 744), I(bar, 564 + 124), I(lar, 140)));
        var mb = (byte*)NewObject(CMenuBar_GetThisClass());
        // Loads resource 300 into a fresh menu bar and checks that image list 2 of the
        // CAlphaImageList at 0xb4 holds one image.
        Assert.True(CMenuBar_LoadImageList((CMenuBar*)mb, 300) == 1 && ImageList_GetImageCount((int)(nint)CAlphaImageList_GetImageList((CAlphaImageList*)(mb + 0xb4), 2)) == 1);
    }

    static int Wheel(void* l, int d)
    {
        // The wheel delta goes in the high word of wParam; the ushort cast keeps a negative delta
        // to 16 bits. The helper returns the position at 140.
        SendMessage(H(l), 0x20A, (uint)(ushort)d << 16, 0);
        return I(l, 140);
    }

    [Fact]
    public void MouseWheelClamp()
    {
        var l = Host.Make<CLarImgList>(CLarImgList_GetThisClass(), "Static");
        Host.Set(l, 136, 150); Host.Set(l, 140, 100);
        // With a limit of 150 and a position of 100, a notch moves 120: 100 + 120 is clamped to
        // 150, then 150 - 120 = 30, then 30 - 120 is clamped to 0.
        Assert.Equal((150, 30, 0), (Wheel(l, -120), Wheel(l, 120), Wheel(l, 120)));
        Host.Set(l, 128, 3);
        int inv = WndInvalidCount(H(l));
        Assert.Equal((0, 3, inv), (Wheel(l, 120), I(l, 128), WndInvalidCount(H(l)))); // no move: hot item kept, no redraw
        MoveWindow(H(l), 0, 0, 100, 50, 0); // no images: all fit
        Assert.Equal(0, Wheel(l, -120));
    }

    static void* Parts(void* sb)
    {
        // Three part rectangles, 17 wide: y 0–17, 30–60 and 50–67. The last two overlap between y
        // 50 and 60.
        CRect_SetRect((CRect*)((byte*)sb + 120), 0, 0, 17, 17);
        CRect_SetRect((CRect*)((byte*)sb + 136), 0, 30, 17, 60);
        CRect_SetRect((CRect*)((byte*)sb + 152), 0, 50, 17, 67);
        return sb;
    }

    [Fact]
    public void ScrollBarClicks()
    {
        var parent = Host.Spy();
        var sb = Parts(Host.Make<CMyScrolBar>(CMyScrolBar_GetThisClass(), "Static", parent));
        // lParam carries y in the high word and x (5) in the low word; the click at y 20 hits no
        // part.
        foreach (int y in new[] { 5, 55, 64, 20 }) SendMessage(H(sb), 0x201, 0, y << 16 | 5);
        // Keeps only messages to the parent in 1125–1127, and expects them in click order.
        Assert.Equal(new uint[] { 1125, 1127, 1126 }, Host.Sent.Where(s => s.h == H(parent) && s.m is >= 1125 and <= 1127).Select(s => s.m));
    }

    [Fact]
    public void ScrollBarHitTest()
    {
        var sb = (CMyScrolBar*)Parts(New<CMyScrolBar>(176));
        // up, thumb, overlap (down wins), down, none
        Assert.Equal(new[] { 1, 3, 2, 2, 4 }, new[] { 5, 40, 55, 64, 20 }.Select(y => (int)MyScrolBar_HitTest(sb, P(5, y))));
    }

    [Fact]
    public void ButtonsAndCombos()
    {
        var dlg = Host.Spy();
        // The check box has control id 320.
        var chk = (CButton*)Host.Make<CPropertyCheck>(CPropertyCheck_GetThisClass(), "Button", dlg, 320);
        SendMessage(H(chk), 0xF5, 0, 0);
        // BM_CLICK checks the box and sends WM_COMMAND with id 320 to the dialog.
        Assert.True(Button_GetCheck(chk) == 1 && Host.Got(dlg, 0x111, 320, 0));
        Button_SetCheck(chk, 2); Assert.Equal(0, Button_GetCheck(chk)); // only 1 counts as checked
        var cb = Host.Make<CPropStyleComBox>(CPropStyleComBox_GetThisClass(), "ComboBox", dlg);
        for (int i = 0; i < 3; i++) CComboBox_AddString((CComboBox*)cb, ArenaString("-"));
        Assert.Equal(1, CPropStyleComBox_SetCurSel(cb, 1));
        // CB_SHOWDROPDOWN (0x14F) with 1 opens the list, after which SetCurSel is refused with -1.
        SendMessage(H(cb), 0x14F, 1, 0);
        Assert.True(CPropStyleComBox_SetCurSel(cb, 2) == -1 && oba((CComboBox*)cb) == 1); // dropped down
        var nc = New<tagNCCALCSIZE_PARAMS>(64);
        // WM_NCCALCSIZE with wParam 1; the combo moves the left edge of the first rectangle in to
        // 20.
        SendMessage(H(Host.Make<CExportComBox>(CExportComBox_GetThisClass(), "ComboBox", dlg)), 0x83, 1, nc);
        Assert.Equal(20, nc->rgrc0.left);
        var btn = Host.Make<CMyButton>(CMyButton_GetThisClass(), "Button", dlg, 330);
        MyButton_SetBackColor(btn, 0xFF);
        var d = New<tagDRAWITEMSTRUCT>(48);
        *d = new() { CtlType = 4, hwndItem = H(btn), hDC = (int)(nint)CreateCompatibleDC(null), rcItem = new() { right = 30, bottom = 10 } };
        // WM_DRAWITEM for control 330 (CtlType 4, a button) goes to the dialog, and the button
        // paints it. The first call fills the whole 30x10 item with the handle kept at offset 120
        // of the button.
        SendMessage(H(dlg), 0x2B, 330, d);
        Assert.Equal($"FillRect(0,0,30,10,{Host.Int(btn, 120)})", DcLog(d->hDC)[0]);
    }
}
