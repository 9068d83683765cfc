// Stand-in for the C runtime (operator new/delete, memset, memcpy_s, math, _time64, wcscpy_s):
// a plain replacement over the low arena of Core.cs, not the real library.
using System;

internal unsafe partial class Module1
{
    // Arena addresses are below 2 GiB. A pointer-sized read of a 4-byte slot (e.g. `*(byte**)(a + 4)`
    // in PathArray_SetSize) carries the next field in its high half, so only the low 32 bits count.
    static byte* Low(void* p) => (byte*)(uint)(nint)p;

    // operator new[] / delete[] / delete
    internal static void* sdt(uint size) => ArenaAlloc(size);
    internal static void* OperatorNewArray(uint size) => sdt(size);
    internal static void rws(void* p) => ArenaFree(Low(p));
    internal static void rws(int p) => rws((void*)(nint)p);
    internal static void OperatorDeleteArray(void* p) => rws(p);
    internal static void delete(void* p) => rws(p);

    // placement operator new(size_t, void*): the object lives where the caller says
    internal static void* @new(uint size, void* where) => Low(where);
    internal static void* @new(uint size, int where) => (void*)(nint)where;
    internal static void* PlacementNew(uint size, void* where) => @new(size, where);

    internal static void* memset(void* p, int c, uint n)
    {
        new Span<byte>(Low(p), (int)n).Fill((byte)c);
        return Low(p);
    }
    internal static void* memset(int p, int c, uint n) => memset((void*)(nint)p, c, n);

    /// <summary>CRT memcpy_s: 0, EINVAL (22) or ERANGE (34); on error the destination is zeroed.</summary>
    internal static int memcpy_s(void* dst, uint dstSize, void* src, uint count)
    {
        dst = Low(dst); src = Low(src);
        if (count == 0) return 0;
        if (dst == null) return 22;
        if (src == null || dstSize < count)
        {
            new Span<byte>(dst, (int)dstSize).Clear();
            return src == null ? 22 : 34;
        }
        Buffer.MemoryCopy(src, dst, dstSize, count);
        return 0;
    }

    // ATL::Checked::memcpy_s: an error throws (AtlThrow(E_INVALIDARG) in MFC).
    internal static void Checked_memcpy_s(void* dst, uint dstSize, void* src, uint count)
    {
        if (memcpy_s(dst, dstSize, src, count) != 0) AfxThrowInvalidArgException();
    }
    internal static void Checked_memcpy_s(void* dst, uint dstSize, int src, uint count) => Checked_memcpy_s(dst, dstSize, (void*)(nint)src, count);

    internal static double fabs(double x) => Math.Abs(x);
    internal static double atan2(double y, double x) => Math.Atan2(y, x);
    internal static double sqrt(double x) => Math.Sqrt(x);
    internal static double tan(double x) => Math.Tan(x);
    internal static double sin(double x) => Math.Sin(x);
    internal static double cos(double x) => Math.Cos(x);

    internal static long _time64(long* t)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (t != null) *t = now;
        return now;
    }

    /// <summary>CRT wcscpy_s: 0, EINVAL (22), or ERANGE (34) with dst emptied when src does not fit.</summary>
    internal static int wcscpy_s(char* dst, uint sizeInWords, char* src)
    {
        if (dst == null || sizeInWords == 0) return 22;
        if (src == null) { dst[0] = '\0'; return 22; }
        uint n = 0;
        while (src[n] != '\0') n++;
        if (n >= sizeInWords) { dst[0] = '\0'; return 34; }
        Buffer.MemoryCopy(src, dst, sizeInWords * 2L, (n + 1) * 2L);
        return 0;
    }
}
