// The host's part (what Windows and MFC would do): makes the program's objects through their
// runtime classes, gives them windows, sends them messages and commands, saves and reloads a
// seal document through CArchive, and prints what came back. Exits 1 if a step fails.
using System;
using System.IO;

static unsafe class Program
{
    static int failures;

    static void Step(string what, bool ok, string got)
    {
        Console.WriteLine($"{(ok ? "ok  " : "FAIL")} {what}: {got}");
        if (!ok) failures++;
    }

    static T* Make<T>(CRuntimeClass* rc, string cls, CWnd* parent = null, int id = 0, void* ctx = null) where T : unmanaged
    {
        var o = Module1.NewObject(rc);
        Module1.CWnd_CreateStub((CWnd*)o, cls, 0x50000000, parent, id, ctx);
        return (T*)o;
    }

    static string Name(void* o) => o == null ? "null" : Module1.ClassName(Module1.ClassOf(o));

    static int Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : Path.GetTempFileName();

        // File/New: the frame, a child frame, the document and its view.
        var frame = Make<CMDIFrameWnd>(Module1.CMDIFrameWnd_GetThisClass(), "Frame");
        var child = Make<CChildFrame>(Module1.CChildFrame_GetThisClass(), "Child", Module1.rxy(frame->m_hWndMDIClient));
        var doc = (CNetSeal3Doc*)Module1.NewObject(Module1.CNetSeal3Doc_GetThisClass());
        var ctx = (int*)Module1.ArenaAlloc(20);
        ctx[1] = (int)(nint)doc; // CCreateContext.m_pCurrentDoc
        var view = Make<CNetSeal3View>(Module1.CNetSeal3View_GetThisClass(), "View", (CWnd*)child, 0xE900, ctx);
        Step("view created with its document", Module1.lrs(view) == doc, $"{Name(view)} -> {Name(Module1.lrs(view))}");

        // A star and an image item on the document's canvas.
        var canvas = &doc->m_actSeal;
        var star = (CStar*)Module1.NewObject(Module1.CStar_GetThisClass());
        var image = (CImageItem*)Module1.NewObject(Module1.qnu());
        foreach (var item in new[] { (nint)star, (nint)image })
        {
            *(int*)(item + 4) = (int)(nint)canvas; // the item's owner seal
            Module1.CObList_AddTail((CObList*)((byte*)canvas + 68), (CObject*)item);
        }
        Module1.SealAfx_SetSize((int)(nint)star, new CSize { cx = 40, cy = 30 });
        CRect rc;
        Module1.StarGetRect(star, &rc);
        Step("star sized", rc.right - rc.left == 40 && rc.bottom - rc.top == 30, $"rect {rc.left},{rc.top},{rc.right},{rc.bottom}");

        // Tool choice and the read-only toggle.
        Module1.CNetSeal3View_SelectTool47(view);
        Module1.CNetSeal3View_ToggleReadOnly(view);
        Module1.CNetSeal3View_SelectTool48(view);
        Step("tool 47 chosen, tool 48 refused while read-only", view->m_menuItem == 47 && view->m_bReadOnly == 1, $"menu item {view->m_menuItem}");
        Module1.CNetSeal3View_ToggleReadOnly(view);

        // Copy and cut of the selected star.
        Module1.CSelectedObj_SetObject(&view->m_actSeal, (CObject*)star);
        Module1.CNetSeal3View_OnEditCopy(view);
        int copied = doc->m_clipboard.m_nCount;
        Module1.CNetSeal3View_OnEditCut(view);
        Step("copy then cut", copied == 1 && Module1.CSelectedObj_GetCount(&view->m_actSeal) == 0, $"clipboard {copied}, selection {Module1.CSelectedObj_GetCount(&view->m_actSeal)}");

        // An edit of the star's height recorded by a property page, then undone.
        var page = Make<CGrapColorDlg>(Module1.CGrapColorDlg_GetThisClass(), "Dialog", (CWnd*)view);
        *(int*)((byte*)page + 188) = (int)(nint)view;
        var rec = (CEditRecord*)Module1.ArenaAlloc(sizeof(CEditRecord));
        rec->m_pTarget = (int)(nint)star; rec->m_nOffset = 48; rec->m_nSize = 4;
        rec->m_pOld = (int)(nint)Module1.ArenaAlloc(4); rec->m_pNew = (int)(nint)Module1.ArenaAlloc(4);
        *(int*)rec->m_pOld = *(int*)((byte*)star + 48);
        *(int*)((byte*)star + 48) = *(int*)rec->m_pNew = 90;
        Module1.CPrepertyDlgBase_AddEditRecord((CPrepertyDlgBase*)page, rec);
        Module1.CNetSeal3View_OnEditUndo(view);
        Step("undo puts the old height back", *(int*)((byte*)star + 48) == 30, $"height {*(int*)((byte*)star + 48)}");

        // The image page binds its controls and shows only for the active image item.
        Module1.CNetSeal3View_BeginNodeEdit(view, (CObject*)image, 1);
        nint canShow = Module1.Virt(page, Module1.VtCanShow);
        int shown = ((delegate*<void*, CNetSeal3View*, int, int>)canShow)(page, view, 0);
        int ctl = *(int*)((byte*)page + 200 + 32);
        Step("image page: CanShow and DoDataExchange", shown == 1 && Module1.IsWindow(ctl) != 0, $"CanShow {shown}, first control HWND {ctl}");

        // A key of the on-screen keyboard, clicked while an edit box has the focus.
        var kb = Make<CKeyBoard>(Module1.CKeyBoard_GetThisClass(), "Dialog");
        int edit = Module1.WndCreate("Edit", 0x50000000, ((CWnd*)frame)->m_hWnd, 1);
        Module1.SetFocus(edit);
        int key = *(int*)((byte*)kb + 292 + 32); // the key "1"
        Module1.SetFocus(key);
        Module1.SendMessage(key, 0x00F5u, 0u, 0); // BM_CLICK
        var ev = Module1.KeyEvents;
        Step("key sends down and up to the edit box", ev.Count == 2 && ev[0].vk == 49 && ev[1].flags == 2 && ev[0].hwndFocus == edit,
            $"{ev.Count} key events, focus back on {Module1.GetFocus()}");

        // Save a seal and the items through CArchive to a file, then load them back.
        var seal = (CHuXSeal*)Module1.NewObject(Module1.CHuXSeal_GetThisClass());
        seal->m_nKind = 2; seal->m_nKind_1 = 5; seal->m_nKind_2 = 7;
        var ar = Module1.ArchiveOpen(path, true);
        foreach (var o in new[] { (nint)seal, (nint)star, (nint)image }) Module1.CArchive_WriteObject(ar, (CObject*)o);
        Module1.ArchiveClose(ar);
        var load = Module1.ArchiveOpen(File.ReadAllBytes(path));
        var seal2 = (CHuXSeal*)Module1.CArchive_ReadObject(load, Module1.CHuXSeal_GetThisClass());
        var star2 = (CStar*)Module1.CArchive_ReadObject(load, Module1.CStar_GetThisClass());
        var image2 = (CImageItem*)Module1.CArchive_ReadObject(load, Module1.qnu());
        Module1.ArchiveClose(load);
        Step($"reloaded {Name(seal2)}", seal2->m_nKind == 2 && seal2->m_nKind_1 == 5 && seal2->m_nKind_2 == 7,
            $"kinds {seal2->m_nKind},{seal2->m_nKind_1},{seal2->m_nKind_2}");
        Step($"reloaded {Name(star2)}", *(int*)((byte*)star2 + 48) == 30 && *(int*)((byte*)star2 + 52) == 40,
            $"height {*(int*)((byte*)star2 + 48)}, width {*(int*)((byte*)star2 + 52)}");
        Step($"reloaded {Name(image2)}", *(int*)((byte*)image2 + 4) == *(int*)((byte*)star2 + 4), "both items share one reloaded canvas");
        Console.WriteLine($"saved to {path}");
        return failures == 0 ? 0 : 1;
    }
}
