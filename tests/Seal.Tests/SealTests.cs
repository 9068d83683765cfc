/*
 * Tests persistence: the per-zone text getters, a whole document stored and loaded through an
 * archive, the errors an archive raises, and the seal base's own state. Doc serves both storing
 * and loading, so both directions visit the same objects, arrays, points and rect in the same
 * order. Saving the loaded result again and comparing bytes with the first save shows every stored
 * field came back. Objects are filled with byte patterns, so a field stored or loaded at the wrong
 * place changes the bytes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using static Module1;

public unsafe class SealTests
{
    [Fact]
    public void TextZonesCopyOut()
    {
        CEllipseSeal_GetThisClass();
        int zones = 0;
        // Every getter whose name contains _GetWenZi is found by reflection. Its last character, a
        // digit, picks zone k = digit - 1.
        foreach (var m in typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
        {
            if (!m.Name.Contains("_GetWenZi")) continue;
            int k = m.Name[^1] - '1';
            var t = m.GetParameters()[0].ParameterType;
            var s = (byte*)NewObject((CRuntimeClass*)ClassesByName[t.GetElementType().Name]);
            // The pattern runs up to the end of zone k, which spans bytes 48 + 64 * k to 48 + 64 *
            // k + 63; for k = 2 that is 176 to 239. The first four bytes keep what NewObject
            // wrote.
            for (int i = 4; i < 48 + 64 * (k + 1); i++) s[i] = (byte)(i * 7 + 3);
            var w = (byte*)ArenaAlloc(64);
            var want = new Span<byte>(s + 48 + 64 * k, 64).ToArray();
            // Each getter returns 1 and copies exactly its zone's 64 bytes.
            Assert.Equal(1, m.Invoke(null, new[] { Pointer.Box(s, t), Pointer.Box(w, typeof(CWenZi*)) }));
            Assert.Equal(want, new Span<byte>(w, 64).ToArray());
            zones++;
        }
        Assert.Equal(49, zones);
    }

    static void* Pat(void* o, int to)
    {
        // Starting at byte 4 leaves the first four bytes as NewObject set them.
        for (int i = 4; i < to; i++) ((byte*)o)[i] = (byte)(i * 5 + 1);
        return o;
    }

    static void* New(CRuntimeClass* rc, int to) => Pat(NewObject(rc), to);

    static void* Arr(int n, int add = 0)
    {
        var a = ArenaAlloc(20);
        rhl((ak*)a, n, -1);
        // Elements are written through the data pointer at offset 4, so Arr(3, 7) holds 7, 0x1118
        // and 0x2229.
        for (int i = 0; i < n; i++) ((int*)Host.Int(a, 4))[i] = add + i * 0x1111;
        return a;
    }

    // Stores or loads the document: its objects, then the arrays, the points and a rect.
    static void Doc(CArchive* ar, nint[] o, nint[] a)
    {
        bool st = maz(ar) != 0;
        for (int i = 0; i < o.Length; i++)
            if (st) CArchive_WriteObject(ar, (CObject*)o[i]);
            else o[i] = (nint)CArchive_ReadObject(ar, ClassOf((void*)o[i]));
        SegmentArray_Serialize((ak*)a[0], ar);
        WordArraySerialize((qx*)a[1], ar);
        PathArraySerialize((am*)a[2], ar);
        SerializePointElements(ar, (CPoint*)a[3], 3);
        if (st) rdg(ar, (tagRECT*)a[4]); else mor(ar, (tagRECT*)a[4]);
    }

    static byte[] Save(nint[] o, nint[] a)
    {
        var ar = ArchiveOpen(null, true);
        Doc(ar, o, a);
        return ArchiveClose(ar);
    }

    /// <summary>
    /// These are the empty load targets: three empty arrays, room for three points, and room for a
    /// rect.
    /// </summary>
    static nint[] Fresh() => new[] { (nint)Arr(0), (nint)Arr(0), (nint)Arr(0), (nint)ArenaAlloc(24), (nint)ArenaAlloc(16) };

    [Fact]
    public void DocumentSavesAndReloads()
    {
        var canvas = New(CHuaBu_GetThisClass(), 40);
        var bits = (uint*)ArenaAlloc(24);
        for (int i = 0; i < 6; i++) bits[i] = 0xFF000000u + (uint)i * 0x10203;
        int img; GdipCreateBitmapFromScan0(2, 3, 8, 0x26200A, (byte*)bits, &img);
        var bmp = ArenaAlloc(8); Host.Set(bmp, 4, img);
        var o = new List<nint>();
        foreach (var rc in new[] { CEllipseSeal_GetThisClass(), CEllipseXSeal_GetThisClass(), CEllipseZLSeal_GetThisClass(), CEllipseZLSeal1_GetThisClass(), CFaPZYSeal_GetThisClass(), CFCWSeal_GetThisClass(), CFZhuanlunSeal1_GetThisClass(),
            CFZhuanlunSeal2_GetThisClass(), CHengLiangZiFSeal_GetThisClass(), CHuanPWenZiSeal_GetThisClass(), CHuXSeal_GetThisClass(), CJuXinXSeal_GetThisClass(), CLiangZiSeal_GetThisClass(), CLingXXSeal_GetThisClass(), CLinXingSeal_GetThisClass(),
            CQieJXSeal_GetThisClass() })
            o.Add((nint)New(rc, 60));
        // These items take indices 16 to 23, with the first two of class qnu() and the last a
        // CHoriVertText. Each points to the one canvas at offset 4.
        foreach (var rc in new[] { qnu(), qnu(), qpn(), CRoundRectangle_GetThisClass(), CStar_GetThisClass(), CTruncatEllipse_GetThisClass(), CCutRectangle_GetThisClass(), CHoriVertText_GetThisClass() })
        {
            var it = New(rc, rc->m_nObjectSize);
            Host.Set(it, 4, (int)canvas);
            o.Add((nint)it);
        }
        Host.Set((void*)o[16], 36, (int)bmp); Host.Set((void*)o[17], 36, 0); // a bitmap and none
        var strs = (CStringArray*)(o[23] + 68);
        *strs = default;
        StringArray_SetAtGrow(strs, 0, ArenaString("印章")); StringArray_SetAtGrow(strs, 1, ArenaString("ab"));
        var map = New(CMapImage_GetThisClass(), 20); Host.Set(map, 8, (int)bmp);
        o.Add((nint)map);
        var a = new[] { (nint)Arr(3, 7), (nint)Arr(2, 9), (nint)Arr(2, 5), (nint)Pat(ArenaAlloc(24), 24), (nint)Pat(ArenaAlloc(16), 16) };
        var saved = Save(o.ToArray(), a);
        // back starts as a copy of o so that the load branch of Doc can read each expected class
        // from it.
        var back = o.ToArray(); var b = Fresh();
        var ar = ArchiveOpen(saved);
        Doc(ar, back, b);
        ArchiveClose(ar);
        for (int i = 0; i < back.Length; i++) Assert.True(ClassOf((void*)back[i]) == ClassOf((void*)o[i]));
        Assert.Equal(saved, Save(back, b)); // every stored field came back to its place
        Assert.Equal(Host.Int((void*)back[16], 4), Host.Int((void*)back[23], 4)); // one canvas
        Assert.Equal(0, Host.Int((void*)back[17], 36));
        Assert.Equal("ab", new string(CSimpleStringT_GetString((ATL.CSimpleStringT*)StringArray_GetAt((CStringArray*)(back[23] + 68), 1))));
    }

    [Fact]
    public void ArchiveErrorsAndOldVersion()
    {
        var s = (CSealBase*)New(CEllipseSeal_GetThisClass(), 48);
        var ar = ArchiveOpen(null, true);
        ArchiveSetObjectSchema(ar, 0);
        CSealBase_Serialize(s, ar); // version 0: rect and lock only
        CArchive_WriteObject(ar, (CObject*)s);
        var bytes = ArchiveClose(ar);
        var ld = ArchiveOpen(bytes);
        var t = (CSealBase*)NewObject(CEllipseSeal_GetThisClass());
        ArchiveSetObjectSchema(ld, 0);
        CSealBase_Serialize(t, ld);
        // Fields not stored at version 0 keep their constructed value of -1.
        Assert.Equal((Host.Int(s, 24), Host.Int(s, 36), -1, -1), (Host.Int(t, 24), Host.Int(t, 36), Host.Int(t, 4), Host.Int(t, 8)));
        ArchiveSetObjectSchema(ld, 2);
        Assert.Equal(7, Assert.Throws<CArchiveException>(() => CSealBase_Serialize(t, ld)).m_cause);
        Assert.Equal(6, Assert.Throws<CArchiveException>(() => CArchive_ReadObject(ld, qnu())).m_cause);
        // Dropping the first 20 and the last 4 bytes leaves a stream that ReadObject cannot parse.
        ld = ArchiveOpen(bytes[20..^4]);
        Assert.Equal(3, Assert.Throws<CArchiveException>(() => CArchive_ReadObject(ld, CEllipseSeal_GetThisClass())).m_cause);
        Assert.Throws<CInvalidArgException>(() => SerializePointElements(ld, null, 1));
    }

    [Fact]
    public void SealBaseState()
    {
        var s = (CSealBase*)NewObject(CHuanPWenZiSeal_GetThisClass());
        CSealBase_SetFirstIndex(s, -1); CSealBase_SetSecondIndex(s, 2);
        // -1 means unset. With only the second index set, both checks are true; setting the first
        // index makes HasSecondIndexOnly false.
        Assert.Equal((1, 1), (CSealBase_HasSecondIndexOnly(s), CSealBase_HasAnyIndex(s)));
        CSealBase_SetFirstIndex(s, 0); Assert.Equal((0, 1), (CSealBase_HasSecondIndexOnly(s), CSealBase_HasAnyIndex(s)));
        CSealBase_SetFirstIndex(s, -1); CSealBase_SetSecondIndex(s, -1); Assert.Equal((0, 0), (CSealBase_HasSecondIndexOnly(s), CSealBase_HasAnyIndex(s)));
        CRect_SetRect((CRect*)((byte*)s + 12), 0, 0, 5, -5);
        // The centre of (0, 0, 5, -5) halves 5 and -5 toward zero, giving 2 and -2.
        CPoint c; CSealBase_GetCenterPoint(s, &c); Assert.Equal((2, -2), (c.x, c.y));
        CSealBase_SetLocked(s, 1); Assert.Equal(1, CSealBase_IsLocked(s));
        ((CSealBaseO*)s)->m_view = 7; Assert.Equal(7u, CSealBaseO_GetView((CSealBaseO*)s));
        var l = (CSealLineBase*)NewObject(CSpline_GetThisClass());
        Host.Set(l, 4, (int)s);
        // The seal's GDI object at offset 28 keeps its handle at offset 32, which is the value
        // ResetPath is seen clearing.
        scx((CGdiObject*)((byte*)s + 28), CreateSolidBrush(0));
        rez((an*)((byte*)l + 56), 3, -1);
        CSealLineBase_SetCurIndex(l, 2); CSealLineBase_SetCurIndex(l, 3); // past the last point: kept
        Assert.Equal((2, 3), (CSealLineBase_GetCurIndex(l), rjg(l)));
        // The line's native path handle lives at offset 76.
        GdipCreatePath(default, (byte*)l + 76);
        GdipAddPathLineI(Host.Int(l, 76), 0, 0, 5, 5);
        CSealLineBase_ResetPath(l);
        int n; GdipGetPointCount(Host.Int(l, 76), &n);
        Assert.Equal((0, 0), (n, Host.Int(s, 32))); // path emptied, the seal's cached drawing dropped
    }
}
