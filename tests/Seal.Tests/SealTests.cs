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
        moo();
        foreach (var g in "moi,moj,mok,mol mpa,mpb,mpc,mpd mpo,mpp,mpq,mpr mqc,mqd,mqe,mqf mqq,mqr,mqs,mqt mre,mrf,mrg,mrh mrs,mrt,mru,mrv msh,msi,msj,msk msv mtg mug,muh,mui,muj muu mvf,mvg,mvh,mvi mvt,mvu,mvv,mvw mwh,mwi".Split(' '))
            for (int k = 0; k < g.Split(',').Length; k++)
            {
                var m = typeof(Module1).GetMethod(g.Split(',')[k], BindingFlags.Static | BindingFlags.NonPublic);
                var t = m.GetParameters()[0].ParameterType;
                var s = (byte*)NewObject((CRuntimeClass*)ClassesByName[t.GetElementType().Name]);
                for (int i = 4; i < 48 + 64 * (k + 1); i++) s[i] = (byte)(i * 7 + 3);
                var w = (byte*)ArenaAlloc(64);
                var want = new Span<byte>(s + 48 + 64 * k, 64).ToArray();
                Assert.Equal(1, m.Invoke(null, new[] { Pointer.Box(s, t), Pointer.Box(w, typeof(CWenZi*)) }));
                Assert.Equal(want, new Span<byte>(w, 64).ToArray());
            }
    }

    static void* Pat(void* o, int to)
    {
        for (int i = 4; i < to; i++) ((byte*)o)[i] = (byte)(i * 5 + 1);
        return o;
    }

    static void* New(CRuntimeClass* rc, int to) => Pat(NewObject(rc), to);

    static void* Arr(int n, int add = 0)
    {
        var a = ArenaAlloc(20);
        rhl((ak*)a, n, -1);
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
        rhi((ak*)a[0], ar);
        WordArraySerialize((qx*)a[1], ar);
        PathArraySerialize((am*)a[2], ar);
        rfc(ar, (CPoint*)a[3], 3);
        if (st) rdg(ar, (tagRECT*)a[4]); else mor(ar, (tagRECT*)a[4]);
    }

    static byte[] Save(nint[] o, nint[] a)
    {
        var ar = ArchiveOpen(null, true);
        Doc(ar, o, a);
        return ArchiveClose(ar);
    }

    static nint[] Fresh() => new[] { (nint)Arr(0), (nint)Arr(0), (nint)Arr(0), (nint)ArenaAlloc(24), (nint)ArenaAlloc(16) };

    [Fact]
    public void DocumentSavesAndReloads()
    {
        var canvas = New(qmb(), 40);
        var bits = (uint*)ArenaAlloc(24);
        for (int i = 0; i < 6; i++) bits[i] = 0xFF000000u + (uint)i * 0x10203;
        int img; GdipCreateBitmapFromScan0(2, 3, 8, 0x26200A, (byte*)bits, &img);
        var bmp = ArenaAlloc(8); Host.Set(bmp, 4, img);
        var o = new List<nint>();
        foreach (var rc in new[] { moo(), mpg(), mpu(), mqi(), mqw(), mrk(), mry(),
            msn(), msy(), mtj(), mtw(), mum(), mux(), mvl(), mvz(),
            CQieJXSeal_GetThisClass() })
            o.Add((nint)New(rc, 60));
        foreach (var rc in new[] { qnu(), qnu(), qpn(), qry(), qth(), quw(), qjp(), qlg() })
        {
            var it = New(rc, rc->m_nObjectSize);
            Host.Set(it, 4, (int)canvas);
            o.Add((nint)it);
        }
        Host.Set((void*)o[16], 36, (int)bmp); Host.Set((void*)o[17], 36, 0); // a bitmap and none
        var strs = (CStringArray*)(o[23] + 68);
        *strs = default;
        sci(strs, 0, ArenaString("印章")); sci(strs, 1, ArenaString("ab"));
        var map = New(CMapImage_GetThisClass(), 20); Host.Set(map, 8, (int)bmp);
        o.Add((nint)map);
        var a = new[] { (nint)Arr(3, 7), (nint)Arr(2, 9), (nint)Arr(2, 5), (nint)Pat(ArenaAlloc(24), 24), (nint)Pat(ArenaAlloc(16), 16) };
        var saved = Save(o.ToArray(), a);
        var back = o.ToArray(); var b = Fresh();
        var ar = ArchiveOpen(saved);
        Doc(ar, back, b);
        ArchiveClose(ar);
        for (int i = 0; i < back.Length; i++) Assert.True(ClassOf((void*)back[i]) == ClassOf((void*)o[i]));
        Assert.Equal(saved, Save(back, b)); // every stored field came back to its place
        Assert.Equal(Host.Int((void*)back[16], 4), Host.Int((void*)back[23], 4)); // one canvas
        Assert.Equal(0, Host.Int((void*)back[17], 36));
        Assert.Equal("ab", new string(rxc((ATL.cv*)StringArray_GetAt((CStringArray*)(back[23] + 68), 1))));
    }

    [Fact]
    public void ArchiveErrorsAndOldVersion()
    {
        var s = (CSealBase*)New(moo(), 48);
        var ar = ArchiveOpen(null, true);
        ArchiveSetObjectSchema(ar, 0);
        rii(s, ar); // version 0: rect and lock only
        CArchive_WriteObject(ar, (CObject*)s);
        var bytes = ArchiveClose(ar);
        var ld = ArchiveOpen(bytes);
        var t = (CSealBase*)NewObject(moo());
        ArchiveSetObjectSchema(ld, 0);
        rii(t, ld);
        Assert.Equal((Host.Int(s, 24), Host.Int(s, 36), -1, -1), (Host.Int(t, 24), Host.Int(t, 36), Host.Int(t, 4), Host.Int(t, 8)));
        ArchiveSetObjectSchema(ld, 2);
        Assert.Equal(7, Assert.Throws<CArchiveException>(() => rii(t, ld)).m_cause);
        Assert.Equal(6, Assert.Throws<CArchiveException>(() => CArchive_ReadObject(ld, qnu())).m_cause);
        ld = ArchiveOpen(bytes[20..^4]);
        Assert.Equal(3, Assert.Throws<CArchiveException>(() => CArchive_ReadObject(ld, moo())).m_cause);
        Assert.Throws<CInvalidArgException>(() => rfc(ld, null, 1));
    }

    [Fact]
    public void SealBaseState()
    {
        var s = (CSealBase*)NewObject(mtj());
        rib(s, -1); ric(s, 2);
        Assert.Equal((1, 1), (rhz(s), ria(s)));
        rib(s, 0); Assert.Equal((0, 1), (rhz(s), ria(s)));
        rib(s, -1); ric(s, -1); Assert.Equal((0, 0), (rhz(s), ria(s)));
        CRect_SetRect((CRect*)((byte*)s + 12), 0, 0, 5, -5);
        CPoint c; rif(s, &c); Assert.Equal((2, -2), (c.x, c.y));
        ril(s, 1); Assert.Equal(1, rik(s));
        ((CSealBaseO*)s)->m_view = 7; Assert.Equal(7u, moh((CSealBaseO*)s));
        var l = (CSealLineBase*)NewObject(qsn());
        Host.Set(l, 4, (int)s);
        scx((CGdiObject*)((byte*)s + 28), CreateSolidBrush(0));
        rez((an*)((byte*)l + 56), 3, -1);
        riy(l, 2); riy(l, 3); // past the last point: kept
        Assert.Equal((2, 3), (rix(l), rjg(l)));
        GdipCreatePath(default, (byte*)l + 76);
        GdipAddPathLineI(Host.Int(l, 76), 0, 0, 5, 5);
        rjl(l);
        int n; GdipGetPointCount(Host.Int(l, 76), &n);
        Assert.Equal((0, 0), (n, Host.Int(s, 32))); // path emptied, the seal's cached drawing dropped
    }
}
