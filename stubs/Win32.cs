// Stand-in for user32, kernel32 and comctl32 (windows, common controls, menus, hooks, keyboard,
// clipboard, image lists): a plain replacement, not the real library. Windows are entries of a
// table keyed by a small int HWND; SendMessage routes a window that an object owns through its
// message map (AfxCallWndProc) and answers the rest from the control's table state.
using System;
using System.Collections.Generic;
using System.Text;

// Opaque handle types: empty structs used only as pointers; the handle is the pointer's low 32 bits.
internal struct HWND__ { }
internal struct HDC__ { }
internal struct HBITMAP__ { }
internal struct HBRUSH__ { }
internal struct HPEN__ { }
internal struct HFONT__ { }
internal struct HICON__ { }
internal struct HMENU__ { }
internal struct HRGN__ { }
internal struct _IMAGELIST { }

// Win32 structures in their 32-bit layouts (handles and pointers are 4-byte ints).
internal unsafe struct _GUID { public uint Data1; public ushort Data2, Data3; public fixed byte Data4[8]; }
internal struct _TBBUTTON { public int iBitmap, idCommand; public byte fsState, fsStyle, bReserved0, bReserved1; public int dwData, iString; }
internal struct tagPOINT { public int x, y; }
internal struct tagRECT { public int left, top, right, bottom; }
internal struct tagMSG { public int hwnd; public uint message, wParam; public int lParam; public uint time; public tagPOINT pt; }
internal struct tagMEASUREITEMSTRUCT { public uint CtlType, CtlID, itemID, itemWidth, itemHeight; public int itemData; }
internal struct tagDRAWITEMSTRUCT { public uint CtlType, CtlID, itemID, itemAction, itemState; public int hwndItem, hDC; public tagRECT rcItem; public int itemData; }
internal struct tagCOMPAREITEMSTRUCT { public uint CtlType, CtlID; public int hwndItem; public uint itemID1; public int itemData1; public uint itemID2; public int itemData2; public uint dwLocaleId; }
internal struct tagCREATESTRUCTW { public int lpCreateParams, hInstance, hMenu, hwndParent, cy, cx, y, x, style, lpszName, lpszClass; public uint dwExStyle; }
internal unsafe struct tagLOGFONTW
{
    public int lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
    public byte lfItalic, lfUnderline, lfStrikeOut, lfCharSet, lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily;
    public fixed char lfFaceName[32];
}
internal struct tagNMHDR { public int hwndFrom, idFrom, code; }
internal struct tagNMTBHOTITEM { public tagNMHDR hdr; public int idOld, idNew; public uint dwFlags; }
internal struct tagNCCALCSIZE_PARAMS { public tagRECT rgrc0, rgrc1, rgrc2; public int lppos; }
internal struct tagREBARBANDINFOW
{
    public uint cbSize, fMask, fStyle, clrFore, clrBack; public int lpText; public uint cch; public int iImage, hwndChild;
    public uint cxMinChild, cyMinChild, cx; public int hbmBack; public uint wID, cyChild, cyMaxChild, cyIntegral, cxIdeal; public int lParam; public uint cxHeader;
}
internal struct tagTCITEMW { public uint mask, dwState, dwStateMask; public int pszText, cchTextMax, iImage, lParam; }
internal struct tagTOOLINFOW { public uint cbSize, uFlags; public int hwnd, uId; public tagRECT rect; public int hinst, lpszText, lParam, lpReserved; }

internal unsafe partial class Module1
{
    internal const uint WM_KEYDOWN = 0x100, TTM_SETMAXTIPWIDTH = 0x418;
    internal const int VK_DELETE = 0x2E;
    const uint WS_CHILD = 0x40000000, WS_VISIBLE = 0x10000000, WS_DISABLED = 0x08000000, WS_MINIMIZE = 0x20000000, WS_MAXIMIZE = 0x01000000;

    // One counter for every handle this stand-in issues (windows, menus, hooks, image lists, GDI).
    static int lastHandle = 0x100;
    static int NewHandle() => ++lastHandle;

    static string Str(nint p) => p == 0 ? null : new string((char*)p);

    /// <summary>Copies s into a buffer of max chars (NUL included); returns the chars copied.</summary>
    static int Put(string s, nint buf, int max)
    {
        if (buf == 0 || max <= 0) return 0;
        int n = Math.Min(s.Length, max - 1);
        for (int i = 0; i < n; i++) ((char*)buf)[i] = s[i];
        ((char*)buf)[n] = '\0';
        return n;
    }

    // ---- the window table ----
    sealed class Wnd
    {
        public string Text = ""; public int Kind;
        public uint Style, ExStyle; public int Parent, Owner, Id, Font, Invalid, L, T, R, B; public nint Obj; public bool Dead;
        public List<int> Kids = new();
        // control state: combo items/tabs (Items, Data, Sel), item heights, dropped state, check,
        // tool bar buttons, strings, image lists, rows, hot item, sizes; rebar bands; tip width; MDI child
        public List<string> Items = new(); public List<nint> Data = new(); public Dictionary<int, int> ItemH = new();
        public int Sel = -1, Dropped, DropW, Check, Hot = -1, Rows = 1, BtnW = 24, BtnH = 22, WMin, WMax, Bitmaps, TipW = -1, Active;
        public List<_TBBUTTON> Btns = new(); public List<string> Strs = new(); public int[] Iml = new int[3];
        public List<int[]> Bands = new();
    }

    static readonly Dictionary<int, Wnd> Wnds = new();
    static readonly string[] Kinds = { "", "ComboBox", "Button", "SysTabControl32", "ToolbarWindow32", "ReBarWindow32", "tooltips_class32", "MDICLIENT" };
    static Wnd W(nint h) => Wnds.TryGetValue((int)h, out var w) && !w.Dead ? w : null;
    static int focus, capture, desktop;

    /// <summary>Makes a window of the class (a control class by its Win32 name, else plain) and returns its HWND.</summary>
    internal static int WndCreate(string className, uint style, int hwndParent, int id)
    {
        // Windows' CreateWindowEx fails for a class name that is not registered and sends
        // WM_NCCREATE and WM_CREATE. Here an unknown name gives a plain window, and no creation
        // message is sent.
        int h = NewHandle();
        var w = Wnds[h] = new Wnd { Style = style, Parent = hwndParent, Id = id };
        w.Kind = Math.Max(0, Array.FindIndex(Kinds, k => string.Equals(k, className, StringComparison.OrdinalIgnoreCase)));
        var p = W(hwndParent);
        if (p != null) { p.Kids.Add(h); if (p.Kind == 7) p.Active = h; } // a new MDI child becomes the active one
        return h;
    }

    internal static void WndSetObject(int hwnd, void* obj) { var w = W(hwnd); if (w != null) w.Obj = (nint)obj; }
    internal static void* WndGetObject(int hwnd) => (void*)(W(hwnd)?.Obj ?? 0);

    // read-back for tests
    internal static string WndText(int hwnd) => W(hwnd)?.Text;
    internal static bool WndIsVisible(int hwnd) => W(hwnd) is { } w && (w.Style & WS_VISIBLE) != 0;
    internal static int WndInvalidCount(int hwnd) => W(hwnd)?.Invalid ?? 0;

    internal static int GetDlgItem(int hDlg, int nIDDlgItem)
    {
        var w = W(hDlg);
        return w == null ? 0 : w.Kids.Find(k => W(k)?.Id == nIDDlgItem);
    }

    // ---- messages ----
    internal static int SendMessage(int hWnd, uint Msg, uint wParam, int lParam) => Send(hWnd, Msg, (nint)wParam, lParam);
    internal static int SendMessage(int hWnd, uint Msg, uint wParam, void* lParam) => Send(hWnd, Msg, (nint)wParam, (nint)lParam);
    internal static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) => Send((int)(nint)hWnd, Msg, (nint)wParam, lParam);
    internal static int SendMessage(int hWnd, uint Msg, void* wParam, int lParam) => Send(hWnd, Msg, (nint)wParam, lParam);

    /// <summary>No message queue here: the message is delivered at once.</summary>
    internal static int PostMessageW(int hWnd, uint Msg, uint wParam, int lParam)
    {
        if (W(hWnd) == null) return 0;
        Send(hWnd, Msg, (nint)wParam, lParam);
        return 1;
    }

    static int Send(int h, uint msg, nint wp, nint lp)
    {
        var w = W(h);
        if (w == null) return 0;
        if (w.Obj != 0 && AfxCallWndProc((void*)w.Obj, h, msg, (uint)wp, (int)lp, out int r)) return r;
        return Def(w, h, msg, wp, lp);
    }

    /// <summary>The window's own (class) behaviour for a message, without its object's message map.</summary>
    internal static int DefWindowProcW(int hWnd, uint Msg, uint wParam, int lParam)
    {
        var w = W(hWnd);
        return w == null ? 0 : Def(w, hWnd, Msg, (nint)wParam, lParam);
    }

    static int Def(Wnd w, int h, uint msg, nint wp, nint lp)
    {
        switch (msg)
        {
            case 0x0C: w.Text = Str(lp) ?? ""; return 1;                 // WM_SETTEXT
            case 0x0D: return Put(w.Text, lp, (int)wp);                  // WM_GETTEXT
            case 0x0E: return w.Text.Length;                             // WM_GETTEXTLENGTH
            case 0x10: DestroyWindow(h); return 0;                       // WM_CLOSE
            case 0x30: w.Font = (int)wp; if (lp != 0) w.Invalid++; return 0; // WM_SETFONT
            case 0x31: return w.Font;                                    // WM_GETFONT
            // Windows' DefWindowProc does not pass WM_COMMAND or WM_NOTIFY on to another window.
            // Here a child's default handling forwards both to its owner, or to its parent when it
            // has no owner.
            case 0x4E: case 0x111:                                       // WM_NOTIFY, WM_COMMAND a child leaves go to its owner/parent
                return (w.Style & WS_CHILD) != 0 ? Send(w.Owner != 0 ? w.Owner : w.Parent, msg, wp, lp) : 0;
        }
        switch (w.Kind)
        {
            case 1: return Combo(w, msg, (int)wp, lp);
            case 2: return Button(w, h, msg, (int)wp, lp);
            case 3: return Tab(w, msg, (int)wp, lp);
            case 4: return ToolBar(w, h, msg, wp, lp);
            case 5: return ReBar(w, msg, (int)wp, lp);
            case 6: if (msg == 0x418) { int o = w.TipW; w.TipW = (int)lp; return o; } // TTM_SETMAXTIPWIDTH
                return msg == 0x419 ? w.TipW : 0;                        // TTM_GETMAXTIPWIDTH
            case 7: return MdiClient(w, msg, (int)wp, lp);
        }
        return 0;
    }

    static int Combo(Wnd w, uint msg, int i, nint lp)
    {
        int n = w.Items.Count;
        // owner-draw without CBS_HASSTRINGS keeps lParam as item data and no text
        bool text = (w.Style & 0x30) == 0 || (w.Style & 0x200) != 0;
        switch (msg)
        {
            // CB_ADDSTRING always appends here, even with CBS_SORT. A real sorted combo box
            // inserts the string in sorted order.
            case 0x143: i = -1; goto case 0x14A;                                      // CB_ADDSTRING
            case 0x14A: if (i < 0 || i > n) i = n;                                    // CB_INSERTSTRING
                w.Items.Insert(i, text ? Str(lp) ?? "" : ""); w.Data.Insert(i, text ? 0 : lp);
                if (w.Sel >= i) w.Sel++;
                return i;
            case 0x144: if ((uint)i >= n) return -1;                                  // CB_DELETESTRING
                w.Items.RemoveAt(i); w.Data.RemoveAt(i);
                w.Sel = w.Sel == i ? -1 : w.Sel > i ? w.Sel - 1 : w.Sel;
                return n - 1;
            case 0x146: return n;                                                     // CB_GETCOUNT
            case 0x147: return w.Sel;                                                 // CB_GETCURSEL
            case 0x148: return (uint)i < n ? Put(w.Items[i], lp, int.MaxValue) : -1;  // CB_GETLBTEXT
            case 0x149: return (uint)i < n ? w.Items[i].Length : -1;                  // CB_GETLBTEXTLEN
            case 0x14B: w.Items.Clear(); w.Data.Clear(); w.Sel = -1; return 0;        // CB_RESETCONTENT
            case 0x14C: case 0x14D:                                                   // CB_FINDSTRING, CB_SELECTSTRING
                string s = Str(lp) ?? "";
                for (int k = 1; k <= n; k++)                                          // searches after i, wrapping round
                {
                    int j = ((i < 0 ? -1 : i) + k) % n;
                    if (!w.Items[j].StartsWith(s, StringComparison.OrdinalIgnoreCase)) continue;
                    if (msg == 0x14D) w.Sel = j;
                    return j;
                }
                return -1;
            case 0x14E: w.Sel = (uint)i < n ? i : -1; return w.Sel;                  // CB_SETCURSEL
            case 0x14F: w.Dropped = i != 0 ? 1 : 0; return 1;                        // CB_SHOWDROPDOWN
            case 0x150: return (uint)i < n ? (int)w.Data[i] : -1;                    // CB_GETITEMDATA
            case 0x151: if ((uint)i >= n) return -1; w.Data[i] = lp; return 0;       // CB_SETITEMDATA
            case 0x153: w.ItemH[ItemKey(w, i)] = (ushort)lp; return 0;               // CB_SETITEMHEIGHT (-1: selection field)
            // The default heights are fixed: 18 for the selection field and 16 for items. Windows
            // derives them from the control's font.
            case 0x154: return w.ItemH.TryGetValue(ItemKey(w, i), out int v) ? v : i < 0 ? 18 : 16; // CB_GETITEMHEIGHT
            case 0x157: return w.Dropped;                                             // CB_GETDROPPEDSTATE
            case 0x15F: return w.DropW;                                               // CB_GETDROPPEDWIDTH
            case 0x160: w.DropW = i; return i;                                        // CB_SETDROPPEDWIDTH
        }
        return 0;
    }

    // item heights: -1 = selection field, per item only with CBS_OWNERDRAWVARIABLE, else one list height
    static int ItemKey(Wnd w, int i) => i < 0 ? -1 : (w.Style & 0x20) != 0 ? i : 0;

    static int Button(Wnd w, int h, uint msg, int i, nint lp)
    {
        switch (msg)
        {
            case 0xF0: return w.Check;                                                // BM_GETCHECK
            case 0xF1: w.Check = i; return 0;                                         // BM_SETCHECK
            case 0xF4: w.Style = w.Style & 0xFFFF0000 | (ushort)i; if (lp != 0) w.Invalid++; return 0; // BM_SETSTYLE
            case 0xF5: Send(h, 0x201, 0, 0); Send(h, 0x202, 0, 0); return 0;         // BM_CLICK: a mouse click
            case 0x201: SetFocus(h); SetCapture(h); return 0;                         // WM_LBUTTONDOWN
            case 0x202:                                                               // WM_LBUTTONUP
                if (capture == h) ReleaseCapture();
                uint t = w.Style & 15;
                // An auto radio button only checks itself here. In Windows it also clears the
                // other radio buttons of its group.
                if (t == 3 || t == 6) w.Check = t == 6 ? (w.Check + 1) % 3 : 1 - w.Check; // auto check box / 3-state
                if (t == 9) w.Check = 1;                                              // auto radio button
                Send(w.Parent, 0x111, (ushort)w.Id, h);                              // BN_CLICKED
                return 0;
        }
        return 0;
    }

    static int Tab(Wnd w, uint msg, int i, nint lp)
    {
        int n = w.Items.Count;
        var ti = (tagTCITEMW*)lp;
        switch (msg)
        {
            case 0x1304: return n;                                                    // TCM_GETITEMCOUNT
            case 0x1309: w.Items.Clear(); w.Data.Clear(); w.Sel = -1; return 1;       // TCM_DELETEALLITEMS
            case 0x130A:                                                              // TCM_GETITEMRECT: tabs side by side, 6 px a char + 12
                if ((uint)i >= n) return 0;
                int x = 2;
                for (int k = 0; k < i; k++) x += TabW(w, k);
                *(tagRECT*)lp = new tagRECT { left = x, top = 2, right = x + TabW(w, i), bottom = 22 };
                return 1;
            case 0x130B: return w.Sel;                                                // TCM_GETCURSEL
            case 0x130C: if (i >= n) return -1; int o = w.Sel; w.Sel = Math.Max(i, -1); return o; // TCM_SETCURSEL (-1: none selected)
            case 0x133C:                                                              // TCM_GETITEMW
                if ((uint)i >= n) return 0;
                if ((ti->mask & 1) != 0) Put(w.Items[i], ti->pszText, ti->cchTextMax);
                if ((ti->mask & 2) != 0) ti->iImage = (int)(w.Data[i] >> 32);
                if ((ti->mask & 8) != 0) ti->lParam = (int)w.Data[i];
                return 1;
            case 0x133E:                                                              // TCM_INSERTITEMW
                if (i < 0) return -1;
                i = Math.Min(i, n);
                w.Items.Insert(i, (ti->mask & 1) != 0 ? Str(ti->pszText) ?? "" : "");
                w.Data.Insert(i, (nint)((long)((ti->mask & 2) != 0 ? ti->iImage : -1) << 32 | (uint)((ti->mask & 8) != 0 ? ti->lParam : 0)));
                w.Sel = w.Sel < 0 ? 0 : w.Sel >= i ? w.Sel + 1 : w.Sel;           // the first tab is selected
                return i;
        }
        return 0;
    }

    static int TabW(Wnd w, int i) => 12 + 6 * w.Items[i].Length;

    static int ToolBar(Wnd w, int h, uint msg, nint wp, nint lp)
    {
        int i = (int)wp, n = w.Btns.Count;
        int byId = w.Btns.FindIndex(b => b.idCommand == i);
        switch (msg)
        {
            case 0x401: case 0x402: case 0x403: case 0x404: case 0x405:              // TB_ENABLE/CHECK/PRESS/HIDE/INDETERMINATE (by id)
                if (byId < 0) return 0;
                var b = w.Btns[byId];
                byte f = TbFlag[msg - 0x401];
                b.fsState = (byte)((ushort)lp != 0 ? b.fsState | f : b.fsState & ~f);
                w.Btns[byId] = b;
                return 1;
            case 0x409: case 0x40A: case 0x40B: case 0x40C: case 0x40D:              // TB_ISBUTTONENABLED … INDETERMINATE
                return byId < 0 ? -1 : (w.Btns[byId].fsState & TbFlag[msg - 0x409]) != 0 ? 1 : 0;
            case 0x411: if (byId < 0) return 0; var s = w.Btns[byId]; s.fsState = (byte)lp; w.Btns[byId] = s; return 1; // TB_SETSTATE
            case 0x412: return byId < 0 ? -1 : w.Btns[byId].fsState;                // TB_GETSTATE
            case 0x413: { int o = w.Bitmaps; w.Bitmaps += i; return o; }              // TB_ADDBITMAP
            case 0x414: case 0x444:                                                   // TB_ADDBUTTONS
                for (int k = 0; k < i; k++) w.Btns.Add(((_TBBUTTON*)lp)[k]);
                return 1;
            case 0x415: case 0x443:                                                   // TB_INSERTBUTTON
                w.Btns.Insert(i < 0 || i > n ? n : i, *(_TBBUTTON*)lp);
                return 1;
            case 0x416: if ((uint)i >= n) return 0; w.Btns.RemoveAt(i); w.Hot = w.Hot == i ? -1 : w.Hot > i ? w.Hot - 1 : w.Hot; return 1; // TB_DELETEBUTTON
            case 0x417: if ((uint)i >= n) return 0; *(_TBBUTTON*)lp = w.Btns[i]; return 1; // TB_GETBUTTON
            case 0x418: return n;                                                     // TB_BUTTONCOUNT
            case 0x419: return byId;                                                  // TB_COMMANDTOINDEX
            case 0x41D: return TbRect(w, i, out *(tagRECT*)lp) ? 1 : 0;              // TB_GETITEMRECT
            case 0x41F: w.BtnW = (ushort)lp; w.BtnH = (ushort)(lp >> 16); return 1;   // TB_SETBUTTONSIZE
            case 0x427:                                                               // TB_SETROWS: LOWORD rows; lParam gets the bounding rect
                w.Rows = Math.Max(1, i & 0xFFFF);
                var u = new tagRECT();
                for (int k = 0; k < n; k++)
                    if (TbRect(w, k, out var r)) { u.right = Math.Max(u.right, r.right); u.bottom = Math.Max(u.bottom, r.bottom); }
                if (lp != 0) *(tagRECT*)lp = u;
                return 0;
            case 0x428: return Math.Min(w.Rows, Math.Max(1, Shown(w)));              // TB_GETROWS
            case 0x42A: if ((uint)i >= n) return 0; var c = w.Btns[i]; c.idCommand = (int)lp; w.Btns[i] = c; return 1; // TB_SETCMDID
            case 0x430: case 0x431: case 0x434: case 0x435: case 0x436: case 0x437:  // TB_SET/GET(HOT/DISABLED)IMAGELIST: SET gives the previous list
                { int k = msg < 0x434 ? 0 : msg < 0x436 ? 1 : 2, o = w.Iml[k]; if ((msg & 1) == 0) w.Iml[k] = (int)lp; return o; }
            case 0x43A: return (ushort)w.BtnW | w.BtnH << 16;                         // TB_GETBUTTONSIZE
            case 0x43B: w.WMin = (ushort)lp; w.WMax = (ushort)(lp >> 16); return 1;   // TB_SETBUTTONWIDTH
            case 0x445:                                                               // TB_HITTEST: index, -index of a separator, -1 off the buttons
                var pt = (tagPOINT*)lp;
                for (int k = 0; k < n; k++)
                    if (TbRect(w, k, out var r) && PtInRect(&r, *pt) != 0)
                        return (w.Btns[k].fsStyle & 1) != 0 ? -k : k;
                return -1;
            case 0x447: return w.Hot;                                                 // TB_GETHOTITEM
            case 0x448: return SetHot(w, h, (uint)i < n ? i : -1);                    // TB_SETHOTITEM
            case 0x44D:                                                               // TB_ADDSTRINGW: NUL-separated list, ended by an empty string
                // Windows loads the string resource that lParam names from the module in wParam.
                // Here one empty string takes its place.
                if (wp != 0) { w.Strs.Add(""); return w.Strs.Count - 1; }            // a string resource: placeholder
                int first = w.Strs.Count;
                for (char* p = (char*)lp; *p != 0; p += w.Strs[^1].Length + 1) w.Strs.Add(new string(p));
                return first;
            case 0x45A:                                                               // TB_MAPACCELERATORW: the button whose text has &ch
                for (int k = 0; k < n; k++)
                {
                    int si = w.Btns[k].iString;
                    string t = (uint)si < w.Strs.Count ? w.Strs[si] : "";
                    int a = t.IndexOf('&');
                    if (a >= 0 && a + 1 < t.Length && char.ToUpperInvariant(t[a + 1]) == char.ToUpperInvariant((char)i))
                    { *(uint*)lp = (uint)w.Btns[k].idCommand; return 1; }
                }
                return 0;
            case 0x202:                                                               // WM_LBUTTONUP on a button: its command to the parent
                var q = (tagPOINT)Pt((int)lp);
                int hit = ToolBar(w, h, 0x445, 0, (nint)(&q));
                // Windows sends the command only when the button was pressed and then released
                // over it. Here a button-up alone over an enabled, non-separator button sends it.
                if (hit < 0 || (w.Btns[hit].fsStyle & 1) != 0 || (w.Btns[hit].fsState & 4) == 0) return 0;
                if ((w.Btns[hit].fsStyle & 2) != 0) { var k = w.Btns[hit]; k.fsState ^= 1; w.Btns[hit] = k; } // TBSTYLE_CHECK
                Send(w.Parent, 0x111, (ushort)w.Btns[hit].idCommand, h);
                return 0;
        }
        return 0;
    }

    static readonly byte[] TbFlag = { 4, 1, 2, 8, 16 }; // TBSTATE_ENABLED, CHECKED, PRESSED, HIDDEN, INDETERMINATE

    static int Shown(Wnd w) => w.Btns.FindAll(b => (b.fsState & 8) == 0).Count; // buttons not hidden

    static int TbWidth(Wnd w, _TBBUTTON b) =>
        (b.fsStyle & 1) != 0 ? (b.iBitmap > 0 ? b.iBitmap : 8) : Math.Max(w.WMin, w.WMax > 0 ? Math.Min(w.BtnW, w.WMax) : w.BtnW);

    /// <summary>Layout: visible buttons left to right in Rows rows of equal count; hidden ones take no room.</summary>
    static bool TbRect(Wnd w, int i, out tagRECT r)
    {
        r = default;
        if ((uint)i >= w.Btns.Count || (w.Btns[i].fsState & 8) != 0) return false;
        int perRow = Math.Max(1, (Shown(w) + w.Rows - 1) / w.Rows);
        int x = 0, y = 0, k = 0;
        for (int j = 0; j <= i; j++)
        {
            var b = w.Btns[j];
            if ((b.fsState & 8) != 0) continue;
            if (k == perRow) { k = 0; x = 0; y += w.BtnH; }
            int bw = TbWidth(w, b);
            if (j == i) r = new tagRECT { left = x, top = y, right = x + bw, bottom = y + w.BtnH };
            x += bw; k++;
        }
        return true;
    }

    /// <summary>Makes button nw hot after TBN_HOTITEMCHANGE to the parent (a nonzero answer keeps the old one).</summary>
    static int SetHot(Wnd w, int h, int nw)
    {
        int old = w.Hot;
        if (nw == old) return old;
        var nm = (tagNMTBHOTITEM*)ArenaAlloc(sizeof(tagNMTBHOTITEM));
        *nm = new tagNMTBHOTITEM
        {
            hdr = new tagNMHDR { hwndFrom = h, idFrom = w.Id, code = -713 },
            idOld = old >= 0 ? w.Btns[old].idCommand : 0, idNew = nw >= 0 ? w.Btns[nw].idCommand : 0,
            dwFlags = nw < 0 ? 0x20u : 0 // HICF_LEAVING, else HICF_OTHER
        };
        if (Send(w.Parent, 0x4E, w.Id, (nint)nm) == 0) w.Hot = nw;
        ArenaFree(nm);
        return old;
    }

    // Rebar band: the 20 fields of REBARBANDINFOW by index (fStyle 2 … cxHeader 19); its text is kept apart.
    static readonly int[] BandBit = { 0, 0, 1, 2, 2, 4, 4, 8, 0x10, 0x20, 0x20, 0x40, 0x80, 0x100, 0x20, 0x20, 0x20, 0x200, 0x400, 0x800 };
    static readonly Dictionary<int[], string> BandText = new();

    static void BandCopy(int[] band, int* p, bool set)
    {
        for (int f = 2; f < 20; f++)
            if (f != 5 && f != 6 && (p[1] & BandBit[f]) != 0 && f * 4 < p[0])
                if (set) band[f] = p[f]; else p[f] = band[f];
        if ((p[1] & 4) != 0)
            if (set) BandText[band] = Str(p[5]) ?? ""; else Put(BandText.GetValueOrDefault(band, ""), p[5], p[6]);
    }

    /// <summary>Row of each band (-1 hidden) and height of each row: RBBS_BREAK starts a row, height = largest child.</summary>
    static List<int> BandRows(Wnd w, int[] rowOf)
    {
        var hs = new List<int>();
        for (int i = 0; i < w.Bands.Count; i++)
        {
            var b = w.Bands[i];
            rowOf[i] = -1;
            if ((b[2] & 8) != 0) continue;                       // RBBS_HIDDEN
            if (hs.Count == 0 || (b[2] & 1) != 0) hs.Add(0);     // RBBS_BREAK
            rowOf[i] = hs.Count - 1;
            hs[^1] = Math.Max(hs[^1], Math.Max(b[10], b[14]));   // cyMinChild, cyChild
        }
        return hs;
    }

    static int ReBar(Wnd w, uint msg, int i, nint lp)
    {
        int n = w.Bands.Count;
        var rowOf = new int[n];
        switch (msg)
        {
            case 0x40A: w.Bands.Insert(i = (uint)i < n ? i : n, new int[20]); BandCopy(w.Bands[i], (int*)lp, true); return 1; // RB_INSERTBANDW
            case 0x402: if ((uint)i >= n) return 0; w.Bands.RemoveAt(i); return 1;                 // RB_DELETEBAND
            case 0x40B: if ((uint)i >= n) return 0; BandCopy(w.Bands[i], (int*)lp, true); return 1; // RB_SETBANDINFOW
            case 0x41C: if ((uint)i >= n) return 0; BandCopy(w.Bands[i], (int*)lp, false); return 1; // RB_GETBANDINFOW
            case 0x40C: return n;                                                                   // RB_GETBANDCOUNT
            case 0x40D: return BandRows(w, rowOf).Count;                                            // RB_GETROWCOUNT
            case 0x40E: { var hs = BandRows(w, rowOf); return (uint)i < n && rowOf[i] >= 0 ? hs[rowOf[i]] : 0; } // RB_GETROWHEIGHT
            case 0x41B: { int t = 0; foreach (int x in BandRows(w, rowOf)) t += x; return t; }      // RB_GETBARHEIGHT
            case 0x423:                                                                             // RB_SHOWBAND: the band and its child
                if ((uint)i >= n) return 0;
                var b = w.Bands[i];
                b[2] = lp != 0 ? b[2] & ~8 : b[2] | 8;
                if (b[8] != 0) ShowWindow(b[8], lp != 0 ? 5 : 0);
                return 1;
        }
        return 0;
    }

    static int MdiClient(Wnd w, uint msg, int i, nint lp)
    {
        var c = W(i);
        switch (msg)
        {
            case 0x221: DestroyWindow(i); return 0;                                                // WM_MDIDESTROY
            case 0x222: if (c != null) w.Active = i; return 0;                                     // WM_MDIACTIVATE
            case 0x223: if (c != null) c.Style = c.Style & ~(WS_MINIMIZE | WS_MAXIMIZE) | WS_VISIBLE; return 0; // WM_MDIRESTORE
            case 0x225: if (c != null) c.Style = c.Style & ~WS_MINIMIZE | WS_MAXIMIZE | WS_VISIBLE; return 0; // WM_MDIMAXIMIZE
            case 0x229:                                                                            // WM_MDIGETACTIVE (lParam: BOOL* maximized)
                if (lp != 0) *(int*)lp = IsZoomed(w.Active);
                return W(w.Active) != null ? w.Active : 0;
        }
        return 0;
    }

    // ---- window state ----
    internal static int DestroyWindow(int hWnd)
    {
        var w = W(hWnd);
        if (w == null) return 0;
        Send(hWnd, 2, 0, 0);                                   // WM_DESTROY
        foreach (int k in w.Kids.ToArray()) DestroyWindow(k);
        Send(hWnd, 0x82, 0, 0);                                // WM_NCDESTROY
        w.Dead = true;
        w.Style &= ~WS_VISIBLE;
        var p = W(w.Parent);
        if (p != null) { p.Kids.Remove(hWnd); if (p.Active == hWnd) p.Active = p.Kids.Count > 0 ? p.Kids[^1] : 0; }
        if (focus == hWnd) focus = 0;
        if (capture == hWnd) capture = 0;
        return 1;
    }

    internal static int IsWindow(int hWnd) => W(hWnd) != null ? 1 : 0;
    internal static int GetParent(int hWnd) => W(hWnd)?.Parent ?? 0;
    internal static int GetDlgCtrlID(int hWnd) => W(hWnd)?.Id ?? 0;
    internal static int IsIconic(int hWnd) => W(hWnd) is { } w && (w.Style & WS_MINIMIZE) != 0 ? 1 : 0;
    internal static int IsZoomed(int hWnd) => W(hWnd) is { } w && (w.Style & WS_MAXIMIZE) != 0 ? 1 : 0;
    internal static int IsWindowEnabled(int hWnd) => W(hWnd) is { } w && (w.Style & WS_DISABLED) == 0 ? 1 : 0;

    /// <summary>Returns whether the window was visible before.</summary>
    internal static int ShowWindow(int hWnd, int nCmdShow)
    {
        var w = W(hWnd);
        if (w == null) return 0;
        // Windows sends WM_SHOWWINDOW when visibility changes and may activate, size or move the
        // window. Here only the style bits change.
        int was = (w.Style & WS_VISIBLE) != 0 ? 1 : 0;
        w.Style = nCmdShow switch
        {
            0 => w.Style & ~WS_VISIBLE,                                                  // SW_HIDE
            1 or 9 => w.Style & ~(WS_MINIMIZE | WS_MAXIMIZE) | WS_VISIBLE,               // SW_SHOWNORMAL, SW_RESTORE
            2 or 6 or 7 => w.Style & ~WS_MAXIMIZE | WS_MINIMIZE | WS_VISIBLE,            // SW_SHOWMINIMIZED, SW_MINIMIZE, SW_SHOWMINNOACTIVE
            3 => w.Style & ~WS_MINIMIZE | WS_MAXIMIZE | WS_VISIBLE,                      // SW_SHOWMAXIMIZED
            _ => w.Style | WS_VISIBLE
        };
        return was;
    }

    /// <summary>Returns nonzero when the window was disabled before.</summary>
    internal static int EnableWindow(int hWnd, int bEnable)
    {
        var w = W(hWnd);
        if (w == null) return 0;
        int was = (w.Style & WS_DISABLED) != 0 ? 1 : 0;
        // Windows sends WM_ENABLE when the state changes. Here only WS_DISABLED is flipped.
        w.Style = bEnable != 0 ? w.Style & ~WS_DISABLED : w.Style | WS_DISABLED;
        return was;
    }

    internal static int GetWindowLongW(int hWnd, int nIndex)
    {
        var w = W(hWnd);
        return w == null ? 0 : nIndex switch { -16 => (int)w.Style, -20 => (int)w.ExStyle, -12 => w.Id, -8 => w.Owner, _ => 0 };
    }

    internal static int SetWindowLongW(int hWnd, int nIndex, int dwNewLong)
    {
        var w = W(hWnd);
        int old = GetWindowLongW(hWnd, nIndex);
        if (w == null) return 0;
        // For GWL_STYLE and GWL_EXSTYLE, Windows sends WM_STYLECHANGING and WM_STYLECHANGED. Here
        // the value is stored with no message.
        switch (nIndex) { case -16: w.Style = (uint)dwNewLong; break; case -20: w.ExStyle = (uint)dwNewLong; break; case -12: w.Id = dwNewLong; break; case -8: w.Owner = dwNewLong; break; }
        return old;
    }

    internal static int SetWindowTextW(int hWnd, char* lpString) => Send(hWnd, 0x0C, 0, (nint)lpString);
    internal static int GetWindowTextW(int hWnd, char* lpString, int nMaxCount) => Send(hWnd, 0x0D, nMaxCount, (nint)lpString);
    internal static int GetWindowTextLengthW(int hWnd) => Send(hWnd, 0x0E, 0, 0);

    // Rects: a window's rect is in its parent's client coordinates (screen for a top-level one);
    // the client area is the whole window (no frame).
    static tagPOINT Org(int h)
    {
        var p = new tagPOINT();
        for (var w = W(h); w != null; w = (w.Style & WS_CHILD) != 0 ? W(w.Parent) : null) { p.x += w.L; p.y += w.T; }
        return p;
    }

    internal static int GetWindowRect(int hWnd, tagRECT* lpRect)
    {
        var w = W(hWnd);
        if (w == null) return 0;
        var o = Org(hWnd);
        *lpRect = new tagRECT { left = o.x, top = o.y, right = o.x + w.R - w.L, bottom = o.y + w.B - w.T };
        return 1;
    }

    internal static int ScreenToClient(int hWnd, tagPOINT* lpPoint)
    {
        if (W(hWnd) == null) return 0;
        var o = Org(hWnd);
        lpPoint->x -= o.x; lpPoint->y -= o.y;
        return 1;
    }

    /// <summary>Sets the rect; a changed size sends WM_SIZE (SIZE_RESTORED, cx | cy &lt;&lt; 16).</summary>
    internal static int MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint)
    {
        var w = W(hWnd);
        if (w == null) return 0;
        bool sized = w.R - w.L != nWidth || w.B - w.T != nHeight;
        w.L = X; w.T = Y; w.R = X + nWidth; w.B = Y + nHeight;
        if (bRepaint != 0) w.Invalid++;
        // Windows also sends WM_WINDOWPOSCHANGING, WM_WINDOWPOSCHANGED and WM_MOVE. Here only
        // WM_SIZE is sent, always with SIZE_RESTORED. A move that keeps the size sends nothing.
        if (sized) Send(hWnd, 5, 0, (ushort)nWidth | nHeight << 16);
        return 1;
    }

    internal static int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
        var w = W(hWnd);
        if (w == null) return 0;
        if ((uFlags & 2) != 0) { X = w.L; Y = w.T; }        // SWP_NOMOVE
        if ((uFlags & 1) != 0) { cx = w.R - w.L; cy = w.B - w.T; } // SWP_NOSIZE
        // hWndInsertAfter, so the z-order, is ignored here. So is every flag except NOMOVE,
        // NOSIZE, SHOWWINDOW and HIDEWINDOW.
        MoveWindow(hWnd, X, Y, cx, cy, 0);
        if ((uFlags & 0x40) != 0) ShowWindow(hWnd, 5);       // SWP_SHOWWINDOW
        if ((uFlags & 0x80) != 0) ShowWindow(hWnd, 0);       // SWP_HIDEWINDOW
        return 1;
    }

    internal static int InvalidateRect(int hWnd, tagRECT* lpRect, int bErase)
    {
        // Only a count of invalidations is kept. The rect and bErase are ignored, and no WM_PAINT
        // ever follows, unlike Windows.
        if (W(hWnd) is { } w) w.Invalid++;
        return 1;
    }

    internal static int RedrawWindow(int hWnd, tagRECT* lprcUpdate, HRGN__* hrgnUpdate, uint flags)
    {
        if ((flags & 1) != 0 && W(hWnd) is { } w) w.Invalid++; // RDW_INVALIDATE
        return 1;
    }

    /// <summary>
    /// Windows sends WM_PAINT at once when the update region is not empty. Here nothing is sent.
    /// </summary>
    internal static int UpdateWindow(int hWnd) => W(hWnd) != null ? 1 : 0;

    internal static int GetDesktopWindow()
    {
        if (desktop != 0) return desktop;
        desktop = WndCreate("#32769", WS_VISIBLE, 0, 0);
        // The desktop is a fixed 1024 by 768 window, matching this stub's GetSystemMetrics screen
        // size. It does not reflect the real display.
        W(desktop).R = 1024; W(desktop).B = 768;
        return desktop;
    }

    // ---- focus, capture, keyboard ----
    internal static int GetFocus() => focus;

    /// <summary>Moves focus: WM_KILLFOCUS to the old window, WM_SETFOCUS to the new; returns the old.</summary>
    internal static int SetFocus(int hWnd)
    {
        int old = focus;
        if (hWnd != 0 && W(hWnd) == null) return 0;
        if (hWnd == old) return old;
        focus = hWnd;
        if (old != 0) Send(old, 8, hWnd, 0);
        if (hWnd != 0) Send(hWnd, 7, old, 0);
        return old;
    }

    internal static int GetCapture() => capture;
    /// <summary>
    /// Windows sends WM_CAPTURECHANGED to the window losing the capture, in both SetCapture and
    /// ReleaseCapture. Neither sends it here.
    /// </summary>
    internal static int SetCapture(int hWnd) { int old = capture; capture = hWnd; return old; }
    internal static int ReleaseCapture() { capture = 0; return 1; }

    /// <summary>Every keybd_event: the key, its flags (2 = key up) and the window that had focus.</summary>
    internal static readonly List<(byte vk, uint flags, int hwndFocus)> KeyEvents = new();
    static readonly bool[] keyDown = new bool[256], keyToggled = new bool[256];

    internal static void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo)
    {
        // Here the event is only recorded and the key state updated. In Windows the synthesized
        // keystroke reaches the focused window as WM_KEYDOWN or WM_KEYUP messages.
        KeyEvents.Add((bVk, dwFlags, focus));
        bool down = (dwFlags & 2) == 0;
        if (down && !keyDown[bVk]) keyToggled[bVk] = !keyToggled[bVk];
        keyDown[bVk] = down;
    }

    /// <summary>0xFF80 while the key is down (as Win32 returns it), bit 0 = toggled.</summary>
    internal static short GetKeyState(int nVirtKey) => (short)((keyDown[nVirtKey & 255] ? -128 : 0) | (keyToggled[nVirtKey & 255] ? 1 : 0));

    /// <summary>
    /// These are fixed values, not read from the system's display, DPI or theme settings as Windows
    /// does.
    /// </summary>
    internal static int GetSystemMetrics(int nIndex) => nIndex switch
    {
        0 => 1024, 1 => 768,                      // SM_CXSCREEN, SM_CYSCREEN
        2 or 3 or 20 or 21 => 17,                 // scroll bar arrows and thumbs
        4 => 23, 15 => 20,                        // SM_CYCAPTION, SM_CYMENU
        5 or 6 => 1, 45 or 46 => 2, 32 or 33 => 4, // SM_CXBORDER, SM_CXEDGE, SM_CXFRAME
        11 or 12 or 13 or 14 => 32, 49 or 50 => 16, // icons, cursors, small icons
        _ => 0
    };

    // ---- resources: menus, cursors (blank placeholders) ----
    static readonly Dictionary<int, List<(uint flags, int id, string text)>> Menus = new();

    internal static int CreateMenu() { int h = NewHandle(); Menus[h] = new(); return h; }
    internal static int CreatePopupMenu() => CreateMenu();

    /// <summary>A placeholder menu: three popups "&amp;A" … "&amp;C", each with commands 1000 + 10·popup + 1 … 3.</summary>
    internal static int LoadMenuW(int hInstance, ushort lpMenuName)
    {
        int m = CreateMenu();
        for (int i = 0; i < 3; i++)
        {
            int p = CreatePopupMenu();
            for (int k = 1; k <= 3; k++) Menus[p].Add((0, 1000 + 10 * i + k, "&" + k));
            Menus[m].Add((0x10, p, "&" + (char)('A' + i)));
        }
        return m;
    }

    internal static int GetMenuItemCount(int hMenu) => Menus.TryGetValue(hMenu, out var m) ? m.Count : -1;

    internal static int GetSubMenu(int hMenu, int nPos) =>
        Menus.TryGetValue(hMenu, out var m) && (uint)nPos < m.Count && (m[nPos].flags & 0x10) != 0 ? m[nPos].id : 0;

    /// <summary>-1 for a popup, 0 for a separator.</summary>
    internal static uint GetMenuItemID(int hMenu, int nPos) =>
        Menus.TryGetValue(hMenu, out var m) && (uint)nPos < m.Count ? (m[nPos].flags & 0x10) != 0 ? 0xFFFFFFFF : (uint)m[nPos].id : 0xFFFFFFFF;

    /// <summary>MF_POPUP (0x10): the id is the submenu; text only for string items (not separator/owner-draw/bitmap).</summary>
    internal static int AppendMenuW(int hMenu, uint uFlags, uint uIDNewItem, char* lpNewItem)
    {
        if (!Menus.TryGetValue(hMenu, out var m)) return 0;
        m.Add((uFlags, (int)uIDNewItem, (uFlags & 0x904) == 0 ? Str((nint)lpNewItem) ?? "" : ""));
        return 1;
    }

    static readonly Dictionary<int, int> Cursors = new();
    static int cursor;

    /// <summary>The same placeholder handle for each id (system cursors included).</summary>
    internal static HICON__* LoadCursorW(void* hInstance, ushort lpCursorName) =>
        (HICON__*)(Cursors.TryGetValue(lpCursorName, out int h) ? h : Cursors[lpCursorName] = NewHandle());
    internal static HICON__* LoadCursorW(int hInstance, ushort lpCursorName) => LoadCursorW(null, lpCursorName);
    internal static HICON__* SetCursor(HICON__* hCursor) { int old = cursor; cursor = (int)(nint)hCursor; return (HICON__*)old; }
    internal static HICON__* GetCursor() => (HICON__*)cursor;

    // ---- hooks: newest first; CallNextHookEx calls the next hook of the same kind ----
    static readonly List<(int h, int id, nint proc)> Hooks = new();

    internal static int SetWindowsHookExW(int idHook, delegate*<int, uint, int, int> lpfn, int hmod, uint dwThreadId)
    {
        int h = NewHandle();
        // Hooks are reached here only through CallNextHookEx. No message or key event in this stub
        // calls them, unlike Windows, which calls installed hooks itself.
        Hooks.Insert(0, (h, idHook, (nint)lpfn));
        return h;
    }

    internal static int UnhookWindowsHookEx(int hhk) => Hooks.RemoveAll(x => x.h == hhk) > 0 ? 1 : 0;

    internal static int CallNextHookEx(int hhk, int nCode, uint wParam, int lParam)
    {
        int i = Hooks.FindIndex(x => x.h == hhk);
        if (i < 0) return 0;
        for (int j = i + 1; j < Hooks.Count; j++)
            if (Hooks[j].id == Hooks[i].id) return ((delegate*<int, uint, int, int>)Hooks[j].proc)(nCode, wParam, lParam);
        return 0;
    }

    // ---- clipboard ----
    static int clipOwner = -1;
    internal static int OpenClipboard(int hWndNewOwner) { if (clipOwner != -1 && clipOwner != hWndNewOwner) return 0; clipOwner = hWndNewOwner; return 1; }

    // ---- kernel32 ----
    static bool codePages;

    /// <summary>CP_ACP/OEMCP/MACCP/THREAD_ACP (0–3) are the Chinese ANSI page 936 the program was built for.</summary>
    internal static int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, int lpDefaultChar, int lpUsedDefaultChar)
    {
        if (!codePages) { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); codePages = true; }
        string s = cchWideChar < 0 ? new string(lpWideCharStr) + "\0" : new string(lpWideCharStr, 0, cchWideChar);
        // dwFlags, lpDefaultChar and lpUsedDefaultChar are ignored. Characters the code page
        // cannot map get the .NET encoding's own replacement.
        byte[] b = Encoding.GetEncoding(CodePage <= 3 ? 936 : (int)CodePage).GetBytes(s);
        if (cbMultiByte == 0) return b.Length;
        if (b.Length > cbMultiByte) return 0; // ERROR_INSUFFICIENT_BUFFER
        for (int i = 0; i < b.Length; i++) lpMultiByteStr[i] = (sbyte)b[i];
        return b.Length;
    }

    /// <summary>
    /// This is the managed thread id, not the operating system thread id that Windows returns.
    /// </summary>
    internal static uint GetCurrentThreadId() => (uint)Environment.CurrentManagedThreadId;

    // ---- comctl32 image lists: size, count, back colour; images are counted, not kept ----
    sealed class ImgList { public int Cx, Cy, Count; public uint Bk = 0xFFFFFFFF; }
    static readonly Dictionary<int, ImgList> ImgLists = new();
    static ImgList IL(nint h) => ImgLists.GetValueOrDefault((int)h);

    internal static _IMAGELIST* ImageList_Create(int cx, int cy, uint flags, int cInitial, int cGrow)
    {
        // flags, cInitial and cGrow are ignored. Only the image size is kept, and the count starts
        // at zero.
        int h = NewHandle();
        ImgLists[h] = new ImgList { Cx = cx, Cy = cy };
        return (_IMAGELIST*)h;
    }

    internal static int ImageList_GetImageCount(int himl) => IL(himl)?.Count ?? 0;

    /// <summary>i = -1 removes every image.</summary>
    internal static int ImageList_Remove(int himl, int i)
    {
        var l = IL(himl);
        if (l == null || i < -1 || i >= l.Count) return 0;
        l.Count = i == -1 ? 0 : l.Count - 1;
        return 1;
    }

    internal static uint ImageList_SetBkColor(int himl, uint clrBk)
    {
        var l = IL(himl);
        if (l == null) return 0xFFFFFFFF;
        uint old = l.Bk; l.Bk = clrBk;
        return old;
    }


    /// <summary>A strip bitmap adds width / cx images; returns the first new index.</summary>
    internal static int ImageList_Add(int himl, HBITMAP__* hbmImage, HBITMAP__* hbmMask)
    {
        var l = IL(himl); var b = G((nint)hbmImage);
        if (l == null || b == null || b.Type != 7) return -1;
        int first = l.Count;
        l.Count += Math.Max(1, b.W / Math.Max(1, l.Cx));
        return first;
    }

    internal static int ImageList_GetIconSize(int himl, int* cx, int* cy)
    {
        var l = IL(himl);
        if (l == null) return 0;
        *cx = l.Cx; *cy = l.Cy;
        return 1;
    }

    internal static int ImageList_Draw(int himl, int i, int hdcDst, int x, int y, uint fStyle) =>
        IL(himl) is { } l && (uint)i < l.Count ? Rec(hdcDst, "ImageList_Draw", himl, i, x, y, (int)fStyle) : 0;
}
