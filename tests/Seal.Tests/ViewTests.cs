/*
 * Tests the view's command handlers against a view built by Host.View, together with its document
 * and window. WndInvalidCount counts invalidations of a window and serves as the sign that an
 * update hint reached the view, and DcLog lists the drawing done on a memory DC. Undo and redo
 * work through edit records, each naming a target, an offset, and 4-byte old and new value blocks.
 */
using Xunit;
using static Module1;

public unsafe class ViewTests
{
    [Fact]
    public void ToolChoiceLockAndReadOnly()
    {
        var v = Host.View();
        Module1.CNetSeal3View_SelectTool47(v); Assert.Equal(47, v->m_menuItem);
        Module1.CNetSeal3View_SelectTool48(v); Assert.Equal(48, v->m_menuItem);
        v->m_nWindowState = 3;
        // Locking from tool 47 or 48 selects 49 and resets the window state to 0; locking again
        // selects 52.
        Module1.CNetSeal3View_OnToolLock(v); Assert.Equal(49, v->m_menuItem); Assert.Equal(0, v->m_nWindowState);
        Module1.CNetSeal3View_OnToolLock(v); Assert.Equal(52, v->m_menuItem);
        Module1.CNetSeal3View_ToggleReadOnly(v); Assert.Equal(1, v->m_bReadOnly);
        Module1.CNetSeal3View_SelectTool47(v); Assert.Equal(52, v->m_menuItem); // refused while read-only
        Module1.CNetSeal3View_ToggleReadOnly(v); Assert.Equal(0, v->m_bReadOnly);
    }

    /// <summary>
    /// Builds a 4-byte edit of t at offset off, with the old and new values each in their own arena
    /// block.
    /// </summary>
    static CEditRecord* Rec(void* t, int off, int o, int n)
    {
        var r = (CEditRecord*)ArenaAlloc(32);
        r->m_pTarget = (int)t; r->m_nOffset = off; r->m_nSize = 4;
        r->m_pOld = (int)ArenaAlloc(4); *(int*)r->m_pOld = o;
        r->m_pNew = (int)ArenaAlloc(4); *(int*)r->m_pNew = n;
        return r;
    }

    [Fact]
    public void UndoRedoThroughRecordList()
    {
        var v = Host.View(out var doc, out _);
        var dlg = NewObject(pdv());
        Host.Set(dlg, 188, (int)v);
        var star = NewObject(CStar_GetThisClass());
        var seal = (byte*)&doc->m_actSeal;
        // The seal gets a GDI object at offset 28 so the undo can be seen clearing its handle at
        // offset 32.
        scx((CGdiObject*)(seal + 28), CreateSolidBrush(1));
        var r = Rec(star, 48, 10, 20);
        r->m_pSeal = (int)seal;
        // The target already holds the new value 20, as it would after the edit.
        Host.Set(star, 48, 20);
        CPrepertyDlgBase_AddEditRecord((CPrepertyDlgBase*)dlg, r);
        CPrepertyDlgBase_AddEditRecord((CPrepertyDlgBase*)dlg, null);
        int hv = Host.Int(v, 32), n = WndInvalidCount(hv);
        // Undo writes the old value 10 back through the record.
        CNetSeal3View_OnEditUndo(v); Assert.Equal(10, Host.Int(star, 48));
        Assert.Equal(0, Host.Int(seal, 32)); // the seal dropped its cached drawing
        Assert.Equal(n + 1, WndInvalidCount(hv)); // hint 4
        CNetSeal3View_OnEditUndo(v); Assert.Equal(n + 1, WndInvalidCount(hv)); // nothing left to undo
        // Redo writes 20 again and invalidates once more.
        CNetSeal3View_OnEditRedo(v); Assert.Equal(20, Host.Int(star, 48));
        CNetSeal3View_OnEditRedo(v); Assert.Equal(n + 2, WndInvalidCount(hv)); // nothing left to redo
        // After this undo the record sits ahead of the current position, so adding another record
        // discards it.
        CNetSeal3View_OnEditUndo(v);
        var r2 = Rec(star, 48, 10, 30);
        CPrepertyDlgBase_AddEditRecord((CPrepertyDlgBase*)dlg, r2); // drops r, which could still be redone
        // Discarding a record clears its old and new value pointers.
        Assert.Equal((0, 0), (r->m_pOld, r->m_pNew));
        Assert.Equal(1, v->m_recordCtrl.m_nCount);
        int old = r2->m_pOld;
        CEditRingTextDefAngle_Destruct((CEditRingTextDefAngle*)r2);
        // Destruction frees the old-value block, whose arena size is then 0, and zeroes both
        // pointers.
        Assert.Equal(0, ArenaSizeOf((void*)old) + r2->m_pOld + r2->m_pNew);
    }

    [Fact]
    public void ActiveSealAndItem()
    {
        var v = Host.View(out var doc, out _);
        var dc = (CDC*)ArenaAlloc(16);
        CDC_CreateCompatibleDC(dc, null);
        var s1 = (CSealBase*)NewObject(CEllipseSeal_GetThisClass());
        var s2 = (CSealBase*)NewObject(CHuXSeal_GetThisClass());
        CRect_SetRect((CRect*)((byte*)s1 + 12), 1, 2, 3, 4);
        CRect_SetRect((CRect*)((byte*)s2 + 12), 5, 6, 7, 8);
        // Each call draws the given seal's focus rect. Setting s1 again still draws, and switching
        // to s2 draws only s2's rect.
        CNetSeal3View_SetActSeal(v, dc, s1); CNetSeal3View_SetActSeal(v, dc, s1); CNetSeal3View_SetActSeal(v, dc, s2);
        Assert.Equal(new[] { "DrawFocusRect(1,2,3,4)", "DrawFocusRect(1,2,3,4)", "DrawFocusRect(5,6,7,8)" }, DcLog(dc->m_hDC));
        Assert.True(v->m_pActSeal == s2);
        var item = (CItemBase*)NewObject(CStar_GetThisClass());
        Host.Set(item, 4, (int)&doc->m_actSeal);
        int hv = Host.Int(v, 32), n = WndInvalidCount(hv);
        // Setting the same item twice sends only one update.
        CNetSeal3View_SetActZi(v, dc, item); CNetSeal3View_SetActZi(v, dc, item);
        Assert.Equal(n + 1, WndInvalidCount(hv)); // one hint 3 update
        CSelectedObj_SetObject(&v->m_actSeal, (CObject*)item);
        CNetSeal3View_SetActZi(v, dc, null); // the selected item is skipped
        Assert.Equal(n + 1, WndInvalidCount(hv));
        Assert.True(v->m_pActZi == null);
    }

    [Fact]
    public void ClipboardAndDeleteKey()
    {
        var v = Host.View(out var doc, out _);
        // The document's items live in the list at offset 68 of its active seal.
        var items = (CObList*)((byte*)&doc->m_actSeal + 68);
        var sel = &v->m_actSeal;
        var a = NewObject(CStar_GetThisClass());
        var b = NewObject(qpn());
        CObList_AddTail(items, a); CObList_AddTail(items, b);
        CSelectedObj_SetObject(sel, a);
        CRect_SetRect(&v->m_TrackRect, 1, 1, 9, 9);
        int hv = Host.Int(v, 32), n = WndInvalidCount(hv);
        CNetSeal3View_OnEditCopy(v);
        Assert.True(*CObList_GetHead(&doc->m_clipboard) == a);
        Assert.Equal(n + 1, WndInvalidCount(hv)); // hint 4
        // Cut removes a from the items, empties the selection and clears the track rect.
        CNetSeal3View_OnEditCut(v);
        Assert.Equal((1, 0, 0), (items->m_nCount, CSelectedObj_GetCount(sel), v->m_TrackRect.right));
        CNetSeal3View_SelectHuaBu(v);
        Assert.True(CSelectedObj_GetObject(sel) == (CObject*)&doc->m_actSeal);
        CSelectedObj_SetObject(sel, b);
        // mke, with b selected, copies b to the clipboard and removes it, just as cut did for a.
        mke(v);
        Assert.True(*CObList_GetHead(&doc->m_clipboard) == b);
        Assert.Equal((0, 0), (items->m_nCount, CSelectedObj_GetCount(sel)));
        CObList_AddTail(items, a); CSelectedObj_SetObject(sel, a);
        // PreTranslateMessage is fetched from the view's virtual table, so the view's own override
        // is the one called.
        var pre = (delegate*<void*, tagMSG*, int>)Virt(v, VtPreTranslateMessage);
        var msg = new tagMSG { hwnd = hv, message = WM_KEYDOWN, wParam = 0x2E };
        // The key is held down while the message is handled and released afterwards.
        keybd_event(0x2E, 0, 0, 0);
        Assert.Equal(1, pre(v, &msg));
        keybd_event(0x2E, 0, 2, 0);
        Assert.Equal(0, items->m_nCount);
        // A message of another kind is not handled.
        msg.message = 0x200;
        Assert.Equal(0, pre(v, &msg));
        Assert.Equal(140, SendMessage(AfxGetModuleThreadState()->m_pToolTip->m_hWnd, 0x419, 0, 0));
    }

    [Fact]
    public void ViewCreateAndFrame()
    {
        var v = Host.View(out var doc, out _);
        Assert.True(lrs(v) == doc);
        Assert.Equal(4u, ((CWnd*)v)->m_nFlags & 4); // tool tips on
        var child = (CChildFrame*)rxq((CWnd*)v);
        int hc = Host.Int(child, 32), hv = Host.Int(v, 32), n = WndInvalidCount(hc);
        // Each update invalidates the child frame once, and the point overload also stores the
        // cursor position.
        CNetSeal3View_UpdateParentFrame(v);
        CNetSeal3View_UpdateParentFrame(v, new CPoint { x = 7, y = 9 });
        Assert.Equal((n + 2, 7, 9), (WndInvalidCount(hc), child->m_ptCursor.x, child->m_ptCursor.y));
        Assert.Equal(1, SendMessage(hv, 0x14, 0u, 0)); // WM_ERASEBKGND reaches CNetSeal3View_OnEraseBkgnd
        foreach (var s in new[] { "b", "c", "g" })
        {
            // The seeded message carries the string; Default forwards it, so the window text
            // afterwards matches.
            AfxLastSentMsg = new tagMSG { hwnd = hv, message = 0x0C, lParam = (int)ArenaString(s) };
            if (s == "b") mlb((CWnd*)v, 0, 0, 0);
            else if (s == "c") mlc((CWnd*)v, 0, 0, 0);
            else CWnd_OnMouseMove((CWnd*)v, 0, default);
            Assert.Equal(s, WndText(hv)); // Default passes the message on
        }
        // Clearing the seeded message keeps later tests from forwarding a stale one.
        AfxLastSentMsg = default;
    }

    static (int, int, int, int) R(CRect r) => (r.left, r.top, r.right, r.bottom);

    [Fact]
    public void RectAndPointHelpers()
    {
        CRect r; CPoint p = new CPoint { x = 3, y = -4 }, q;
        CRect_SetRect(&r, 50, 40, 10, 0);
        CRect_NormalizeRect(&r); Assert.Equal((10, 0, 50, 40), R(r));
        CRect_CenterPoint(&r, &q); Assert.Equal((30, 20), (q.x, q.y));
        CPoint_Negate(&p, &q); Assert.Equal((-3, 4, 3), (q.x, q.y, p.x));
        CRect_SetRect(&r, -5, -5, 0, 0);
        CRect_CenterPoint(&r, &q); Assert.Equal((-2, -2), (q.x, q.y)); // truncates toward zero
        // Inflating by 2 and 3 moves every side outward.
        CRect_InflateRect(&r, 2, 3); Assert.Equal((-7, -8, 2, 3), R(r));
        // Moving keeps the size at 9 by 11, and MoveToX then keeps the top and the width.
        CRect_MoveToXY(&r, 30, 5); Assert.Equal((30, 5, 39, 16), R(r));
        CRect_MoveToX(&r, 0); Assert.Equal((0, 5, 9, 16), R(r));
        var t = new tagRECT { left = 1, top = 2, right = 3, bottom = 4 };
        CRect_Construct(&r, &t); Assert.Equal((1, 2, 3, 4), R(r));
        CRect_SetRectEmpty(&r); Assert.Equal((0, 0, 0, 0), R(r));
    }
}
