// Stand-in for GDI+ (gdiplus.dll, its flat API and the few C++ wrapper pieces the code lacks): a plain
// replacement, not the real library. The flat functions are handed on to libgdiplus (Debian package
// libgdiplus). The code keeps native handles in 4-byte slots, so the handles it sees are small ints
// from a table here; GdipHandle(h) gives the real libgdiplus pointer.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Clipper2Lib;
using Gdiplus;

namespace Gdiplus
{
    internal enum Status { Ok, GenericError, InvalidParameter, OutOfMemory, ObjectBusy, InsufficientBuffer, NotImplemented,
        Win32Error, WrongState, Aborted, FileNotFound, ValueOverflow, AccessDenied, UnknownImageFormat, FontFamilyNotFound,
        FontStyleNotFound, NotTrueTypeFont, UnsupportedGdiplusVersion, GdiplusNotInitialized, PropertyNotFound, PropertyNotSupported }
    internal enum Unit { UnitWorld, UnitDisplay, UnitPixel, UnitPoint, UnitInch, UnitDocument, UnitMillimeter }
    internal enum FillMode { FillModeAlternate, FillModeWinding }
    internal enum ColorAdjustType { ColorAdjustTypeDefault, ColorAdjustTypeBitmap, ColorAdjustTypeBrush, ColorAdjustTypePen,
        ColorAdjustTypeText, ColorAdjustTypeCount, ColorAdjustTypeAny }
    internal enum ColorMatrixFlags { ColorMatrixFlagsDefault, ColorMatrixFlagsSkipGrays, ColorMatrixFlagsAltGray }
    internal enum CombineMode { CombineModeReplace, CombineModeIntersect, CombineModeUnion, CombineModeXor, CombineModeExclude,
        CombineModeComplement }
    internal enum DashCap { DashCapFlat = 0, DashCapRound = 2, DashCapTriangle = 3 }
    internal enum LineCap { LineCapFlat, LineCapSquare, LineCapRound, LineCapTriangle, LineCapNoAnchor = 0x10,
        LineCapSquareAnchor, LineCapRoundAnchor, LineCapDiamondAnchor, LineCapArrowAnchor, LineCapAnchorMask = 0xF0, LineCapCustom = 0xFF }
    internal enum MatrixOrder { MatrixOrderPrepend, MatrixOrderAppend }
    internal enum PenAlignment { PenAlignmentCenter, PenAlignmentInset }
    internal enum StringAlignment { StringAlignmentNear, StringAlignmentCenter, StringAlignmentFar }
    internal enum WrapMode { WrapModeTile, WrapModeTileFlipX, WrapModeTileFlipY, WrapModeTileFlipXY, WrapModeClamp }

    // Opaque native objects (only pointers to them are used).
    internal struct GpBrush { } internal struct GpFontCollection { } internal struct GpFontFamily { } internal struct GpGraphics { }
    internal struct GpImage { } internal struct GpImageAttributes { } internal struct GpMatrix { } internal struct GpPath { }
    internal struct GpPen { } internal struct GpStringFormat { }

    // The C++ wrapper objects in their 32-bit layout: native handle, then the last status (a vtable slot first where
    // the class has virtuals). A pointer-sized read of a handle slot spans the next field; lookups use its low 32 bits.
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal unsafe struct Graphics { [FieldOffset(0)] public GpGraphics* nativeGraphics; [FieldOffset(4)] public Status lastStatus; }
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal unsafe struct GraphicsPath { [FieldOffset(0)] public GpPath* nativePath; [FieldOffset(4)] public Status lastResult; }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct Image { [FieldOffset(4)] public GpImage* nativeImage; [FieldOffset(8)] public Status lastStatus; }
    internal struct Bitmap { public Image image; }
    internal struct Metafile { public Image image; }
    internal struct Brush { public int vtable, nativeBrush; public Status lastResult; }
    internal struct SolidBrush { public Brush brush; }
    internal struct HatchBrush { public Brush brush; }
    internal struct LinearGradientBrush { public Brush brush; }
    internal struct TextureBrush { public Brush brush; }
    internal struct Color { public uint Argb; }
    internal struct ColorMap { public Color oldColor, newColor; }
    internal unsafe struct ColorMatrix { public fixed float m[25]; }
    internal unsafe struct ColorPalette { public uint Flags, Count; public fixed uint Entries[1]; }
    internal struct EncoderParameters { public uint Count; }
    internal struct Font { public int nativeFont; public Status lastResult; }
    internal struct FontCollection { public int vtable, nativeFontCollection; public Status lastResult; }
    internal struct PrivateFontCollection { public FontCollection collection; }
    internal struct FontFamily { public int nativeFamily; public Status lastResult; }
    internal struct ImageAttributes { public int nativeImageAttr; public Status lastResult; }
    internal struct Matrix { public int nativeMatrix; public Status lastResult; }
    internal struct PathData { public int Count, Points, Types; } // Points and Types: arena pointers as ints
    internal struct Pen { public int nativePen; public Status lastResult; }
    internal struct StringFormat { public int nativeFormat; public Status lastError; }
    internal struct Point { public int X, Y; }
    internal struct PointF { public float X, Y; }
    internal struct Rect { public int X, Y, Width, Height; }
    internal struct RectF { public float X, Y, Width, Height; }
}

internal unsafe partial class Module1
{
    // ---- handle table: small ints for the code, real libgdiplus pointers behind them ----
    static readonly object gpLock = new object();
    static readonly Dictionary<int, nint> gpHandles = new Dictionary<int, nint>();
    static int gpNext;

    /// <summary>The libgdiplus pointer behind a GDI+ handle (0 if unknown).</summary>
    internal static nint GdipHandle(int h) { lock (gpLock) return gpHandles.TryGetValue(h, out nint p) ? p : 0; }

    /// <summary>A new handle for a libgdiplus pointer (e.g. the bitmap behind a DC, DcGdipBitmap) for the Gdip* calls.</summary>
    internal static int GdipNewHandle(nint p) { if (p == 0) return 0; lock (gpLock) { gpHandles[++gpNext] = p; return gpNext; } }
    // A creator's out-parameter gets the handle as 4 bytes (the code reads it as int or low half of a pointer).
    static Status GpOut(void* o, Status s, nint p) { *(int*)o = GdipNewHandle(p); return s; }
    static Status GpDrop(GpH h, Status s) { lock (gpLock) gpHandles.Remove(h.V); return s; }

    /// <summary>A handle as the callers pass it: an int or a pointer whose low 32 bits are the handle.</summary>
    internal struct GpH
    {
        internal int V;
        public static implicit operator GpH(int h) => new GpH { V = h };
        public static implicit operator GpH(void* p) => new GpH { V = (int)(nint)p };
        public static implicit operator nint(GpH h) => GdipHandle(h.V);
    }

    const int PixelFormat32bppARGB = 0x26200A;

    // ---- the flat API of libgdiplus, each in its real signature; GdiplusStartup runs before the first call ----
    static class Flat
    {
        const string L = "libgdiplus.so.0";
        struct StartupInput { public uint GdiplusVersion; public nint DebugEventCallback; public int SuppressBackgroundThread, SuppressExternalCodecs; }
        [DllImport(L)] static extern Status GdiplusStartup(out nint token, StartupInput* input, void* output);
        static Flat() { var i = new StartupInput { GdiplusVersion = 1 }; GdiplusStartup(out _, &i, null); }

        [DllImport(L)] internal static extern Status GdipCreatePath(FillMode brushMode, out nint path);
        [DllImport(L)] internal static extern Status GdipDeletePath(nint path);
        [DllImport(L)] internal static extern Status GdipResetPath(nint path);
        [DllImport(L)] internal static extern Status GdipReversePath(nint path);
        [DllImport(L)] internal static extern Status GdipStartPathFigure(nint path);
        [DllImport(L)] internal static extern Status GdipClosePathFigure(nint path);
        [DllImport(L)] internal static extern Status GdipGetPointCount(nint path, out int count);
        [DllImport(L)] internal static extern Status GdipGetPathPoints(nint path, PointF* points, int count);
        [DllImport(L)] internal static extern Status GdipGetPathLastPoint(nint path, PointF* lastPoint);
        [DllImport(L)] internal static extern Status GdipGetPathTypes(nint path, byte* types, int count);
        [DllImport(L)] internal static extern Status GdipFlattenPath(nint path, nint matrix, float flatness);
        [DllImport(L)] internal static extern Status GdipAddPathPolygon(nint path, PointF* points, int count);
        [DllImport(L)] internal static extern Status GdipAddPathLine(nint path, float x1, float y1, float x2, float y2);
        [DllImport(L)] internal static extern Status GdipAddPathLineI(nint path, int x1, int y1, int x2, int y2);
        [DllImport(L)] internal static extern Status GdipAddPathLine2I(nint path, Point* points, int count);
        [DllImport(L)] internal static extern Status GdipAddPathArc(nint path, float x, float y, float w, float h, float start, float sweep);
        [DllImport(L)] internal static extern Status GdipAddPathArcI(nint path, int x, int y, int w, int h, float start, float sweep);
        [DllImport(L)] internal static extern Status GdipAddPathBeziersI(nint path, Point* points, int count);
        [DllImport(L)] internal static extern Status GdipAddPathCurveI(nint path, Point* points, int count);
        [DllImport(L)] internal static extern Status GdipAddPathClosedCurveI(nint path, Point* points, int count);
        [DllImport(L)] internal static extern Status GdipAddPathEllipseI(nint path, int x, int y, int w, int h);
        [DllImport(L)] internal static extern Status GdipAddPathRectangleI(nint path, int x, int y, int w, int h);
        [DllImport(L)] internal static extern Status GdipAddPathString(nint path, char* s, int length, nint family, int style, float emSize, RectF* layoutRect, nint format);
        [DllImport(L)] internal static extern Status GdipTransformPath(nint path, nint matrix);
        [DllImport(L)] internal static extern Status GdipCreateMatrix2(float m11, float m12, float m21, float m22, float dx, float dy, out nint matrix);
        [DllImport(L)] internal static extern Status GdipTranslateMatrix(nint matrix, float dx, float dy, MatrixOrder order);
        [DllImport(L)] internal static extern Status GdipDeleteMatrix(nint matrix);
        [DllImport(L)] internal static extern Status GdipCreatePen1(uint argb, float width, Unit unit, out nint pen);
        [DllImport(L)] internal static extern Status GdipDeletePen(nint pen);
        [DllImport(L)] internal static extern Status GdipSetPenWidth(nint pen, float width);
        [DllImport(L)] internal static extern Status GdipGetPenWidth(nint pen, out float width);
        [DllImport(L)] internal static extern Status GdipGetPenLineJoin(nint pen, out int lineJoin);
        [DllImport(L)] internal static extern Status GdipGetPenStartCap(nint pen, out LineCap startCap);
        [DllImport(L)] internal static extern Status GdipGetPenMiterLimit(nint pen, out float miterLimit);
        [DllImport(L)] internal static extern Status GdipSetPenMode(nint pen, PenAlignment penMode);
        [DllImport(L)] internal static extern Status GdipSetPenBrushFill(nint pen, nint brush);
        [DllImport(L)] internal static extern Status GdipSetPenLineCap197819(nint pen, LineCap startCap, LineCap endCap, DashCap dashCap);
        [DllImport(L)] internal static extern Status GdipCreateSolidFill(uint argb, out nint brush);
        [DllImport(L)] internal static extern Status GdipCreateHatchBrush(int hatchStyle, uint foreColor, uint backColor, out nint brush);
        [DllImport(L)] internal static extern Status GdipCreateTexture(nint image, WrapMode wrapMode, out nint texture);
        [DllImport(L)] internal static extern Status GdipSetTextureWrapMode(nint brush, WrapMode wrapMode);
        [DllImport(L)] internal static extern Status GdipTranslateTextureTransform(nint brush, float dx, float dy, MatrixOrder order);
        [DllImport(L)] internal static extern Status GdipScaleTextureTransform(nint brush, float sx, float sy, MatrixOrder order);
        [DllImport(L)] internal static extern Status GdipDeleteBrush(nint brush);
        [DllImport(L)] internal static extern Status GdipGetImageGraphicsContext(nint image, out nint graphics);
        [DllImport(L)] internal static extern Status GdipDeleteGraphics(nint graphics);
        [DllImport(L)] internal static extern Status GdipReleaseDC(nint graphics, nint hdc);
        [DllImport(L)] internal static extern Status GdipSetPageUnit(nint graphics, Unit unit);
        [DllImport(L)] internal static extern Status GdipSetClipRectI(nint graphics, int x, int y, int w, int h, CombineMode mode);
        [DllImport(L)] internal static extern Status GdipSetClipPath(nint graphics, nint path, CombineMode mode);
        [DllImport(L)] internal static extern Status GdipGraphicsClear(nint graphics, uint argb);
        [DllImport(L)] internal static extern Status GdipDrawLine(nint graphics, nint pen, float x1, float y1, float x2, float y2);
        [DllImport(L)] internal static extern Status GdipDrawPath(nint graphics, nint pen, nint path);
        [DllImport(L)] internal static extern Status GdipFillPath(nint graphics, nint brush, nint path);
        [DllImport(L)] internal static extern Status GdipFillPolygon(nint graphics, nint brush, PointF* points, int count, FillMode fillMode);
        [DllImport(L)] internal static extern Status GdipFillRectangleI(nint graphics, nint brush, int x, int y, int w, int h);
        [DllImport(L)] internal static extern Status GdipDrawImageI(nint graphics, nint image, int x, int y);
        [DllImport(L)] internal static extern Status GdipDrawImageRectI(nint graphics, nint image, int x, int y, int w, int h);
        [DllImport(L)] internal static extern Status GdipCreateBitmapFromScan0(int w, int h, int stride, int format, byte* scan0, out nint bitmap);
        [DllImport(L)] internal static extern Status GdipBitmapGetPixel(nint bitmap, int x, int y, uint* argb);
        [DllImport(L)] internal static extern Status GdipGetImageWidth(nint image, out uint width);
        [DllImport(L)] internal static extern Status GdipGetImageHeight(nint image, out uint height);
        [DllImport(L)] internal static extern Status GdipGetImagePalette(nint image, ColorPalette* palette, int size);
        [DllImport(L)] internal static extern Status GdipSetImagePalette(nint image, ColorPalette* palette);
        [DllImport(L)] internal static extern Status GdipSaveImageToFile(nint image, char* filename, void* clsidEncoder, EncoderParameters* encoderParams);
        [DllImport(L)] internal static extern Status GdipDisposeImage(nint image);
        [DllImport(L)] internal static extern Status GdipCreateImageAttributes(out nint imageattr);
        [DllImport(L)] internal static extern Status GdipDisposeImageAttributes(nint imageattr);
        [DllImport(L)] internal static extern Status GdipSetImageAttributesRemapTable(nint imageattr, ColorAdjustType type, int enableFlag, uint mapSize, ColorMap* map);
        [DllImport(L)] internal static extern Status GdipSetImageAttributesColorMatrix(nint imageattr, ColorAdjustType type, int enableFlag, ColorMatrix* colorMatrix, nint grayMatrix, ColorMatrixFlags flags);
        [DllImport(L)] internal static extern Status GdipCreateStringFormat(int formatAttributes, ushort language, out nint format);
        [DllImport(L)] internal static extern Status GdipSetStringFormatAlign(nint format, StringAlignment align);
        [DllImport(L)] internal static extern Status GdipDeleteStringFormat(nint format);
        [DllImport(L)] internal static extern Status GdipNewInstalledFontCollection(out nint fontCollection);
        [DllImport(L)] internal static extern Status GdipNewPrivateFontCollection(out nint fontCollection);
        [DllImport(L)] internal static extern Status GdipPrivateAddFontFile(nint fontCollection, char* filename);
        [DllImport(L)] internal static extern Status GdipGetFontCollectionFamilyList(nint fontCollection, int numSought, nint* gpfamilies, int* numFound);
        [DllImport(L)] internal static extern Status GdipCreateFontFamilyFromName(char* name, nint fontCollection, out nint family);
        [DllImport(L)] internal static extern Status GdipCloneFontFamily(nint family, out nint clonedFamily);
        [DllImport(L)] internal static extern Status GdipGetFamilyName(nint family, char* name, ushort language);
        [DllImport(L)] internal static extern Status GdipDeleteFontFamily(nint family);
        [DllImport(L)] internal static extern Status GdipCreateFont(nint family, float emSize, int style, Unit unit, out nint font);
        [DllImport(L)] internal static extern Status GdipDeleteFont(nint font);
    }

    // ---- the names the code calls: handles in, through the table ----
    internal static void* GdipAlloc(uint size) => ArenaAlloc(size);

    internal static Status GdipCreatePath(FillMode brushMode, void* path) => GpOut(path, Flat.GdipCreatePath(brushMode, out nint p), p);
    internal static Status GdipDeletePath(GpH path) => GpDrop(path, Flat.GdipDeletePath(path));
    internal static Status GdipResetPath(GpH path) => Flat.GdipResetPath(path);
    internal static Status GdipReversePath(GpH path) => Flat.GdipReversePath(path);
    internal static Status GdipStartPathFigure(GpH path) => Flat.GdipStartPathFigure(path);
    internal static Status GdipClosePathFigure(GpH path) => Flat.GdipClosePathFigure(path);
    internal static Status GdipGetPointCount(GpH path, int* count) => Flat.GdipGetPointCount(path, out *count);
    internal static Status GdipGetPathPoints(GpH path, PointF* points, int count) => Flat.GdipGetPathPoints(path, points, count);
    internal static Status GdipGetPathLastPoint(GpH path, PointF* lastPoint) => Flat.GdipGetPathLastPoint(path, lastPoint);
    internal static Status GdipAddPathLine(GpH path, float x1, float y1, float x2, float y2) => Flat.GdipAddPathLine(path, x1, y1, x2, y2);
    internal static Status GdipAddPathLineI(GpH path, int x1, int y1, int x2, int y2) => Flat.GdipAddPathLineI(path, x1, y1, x2, y2);
    internal static Status GdipAddPathLine2I(GpH path, Point* points, int count) => Flat.GdipAddPathLine2I(path, points, count);
    internal static Status GdipAddPathArc(GpH path, float x, float y, float w, float h, float start, float sweep) => Flat.GdipAddPathArc(path, x, y, w, h, start, sweep);
    internal static Status GdipAddPathArcI(GpH path, int x, int y, int w, int h, float start, float sweep) => Flat.GdipAddPathArcI(path, x, y, w, h, start, sweep);
    internal static Status GdipAddPathBeziersI(GpH path, Point* points, int count) => Flat.GdipAddPathBeziersI(path, points, count);
    internal static Status GdipAddPathCurveI(GpH path, Point* points, int count) => Flat.GdipAddPathCurveI(path, points, count);
    internal static Status GdipAddPathClosedCurveI(GpH path, Point* points, int count) => Flat.GdipAddPathClosedCurveI(path, points, count);
    internal static Status GdipAddPathEllipseI(GpH path, int x, int y, int w, int h) => Flat.GdipAddPathEllipseI(path, x, y, w, h);
    internal static Status GdipAddPathRectangleI(GpH path, int x, int y, int w, int h) => Flat.GdipAddPathRectangleI(path, x, y, w, h);
    internal static Status GdipAddPathString(GpH path, char* s, int length, GpH family, int style, float emSize, RectF* layoutRect, GpH format) =>
        Flat.GdipAddPathString(path, s, length, family, style, emSize, layoutRect, format);
    // libgdiplus 6.1 answers Ok to GdipWidenPath without widening, so the flattened figures are offset by half the
    // pen's width through Clipper2: open figures get the pen's start cap, closed ones an outline on both sides.
    internal static Status GdipWidenPath(GpH path, GpH pen, GpH matrix, float flatness)
    {
        Status s = Flat.GdipFlattenPath(path, matrix, flatness);
        int n = 0, join = 0;
        float width = 0, miterLimit = 0;
        LineCap cap = 0;
        if (s == Status.Ok) s = Flat.GdipGetPointCount(path, out n);
        var points = new PointF[n];
        var types = new byte[n];
        fixed (PointF* p = points) fixed (byte* t = types)
        {
            if (s == Status.Ok) s = Flat.GdipGetPathPoints(path, p, n);
            if (s == Status.Ok) s = Flat.GdipGetPathTypes(path, t, n);
        }
        if (s == Status.Ok) s = Flat.GdipGetPenWidth(pen, out width);
        if (s == Status.Ok) s = Flat.GdipGetPenLineJoin(pen, out join);
        // Only the start cap is read, so both ends of an open figure get that cap and the pen's
        // end cap plays no part, unlike GDI+, where each end of a widened figure gets its own cap.
        // Anchor and custom caps fall to a butt end here.
        if (s == Status.Ok) s = Flat.GdipGetPenStartCap(pen, out cap);
        if (s == Status.Ok) s = Flat.GdipGetPenMiterLimit(pen, out miterLimit);
        if (s != Status.Ok) return s;
        EndType open = cap == LineCap.LineCapSquare ? EndType.Square : cap == LineCap.LineCapRound ? EndType.Round : EndType.Butt;
        JoinType joinType = join == 1 ? JoinType.Bevel : join == 2 ? JoinType.Round : JoinType.Miter; // 0 Miter, 3 MiterClipped
        var figures = new Dictionary<EndType, PathsD>();
        for (int i = 0; i < n;)
        {
            var figure = new PathD();
            do figure.Add(new PointD(points[i].X, points[i].Y)); while (++i < n && (types[i] & 7) != 0);
            EndType end = (types[i - 1] & 0x80) != 0 ? EndType.Joined : open;
            if (!figures.TryGetValue(end, out PathsD list)) figures[end] = list = new PathsD();
            list.Add(figure);
        }
        s = Flat.GdipResetPath(path);
        foreach (var (end, list) in figures)
            foreach (PathD outline in Clipper.InflatePaths(list, width / 2, joinType, end, miterLimit))
            {
                var polygon = outline.ConvertAll(q => new PointF { X = (float)q.x, Y = (float)q.y }).ToArray();
                fixed (PointF* p = polygon) if (s == Status.Ok) s = Flat.GdipAddPathPolygon(path, p, polygon.Length);
            }
        return s;
    }
    internal static Status GdipTransformPath(GpH path, GpH matrix) => Flat.GdipTransformPath(path, matrix);

    internal static Status GdipCreateMatrix2(float m11, float m12, float m21, float m22, float dx, float dy, void* matrix) =>
        GpOut(matrix, Flat.GdipCreateMatrix2(m11, m12, m21, m22, dx, dy, out nint p), p);
    internal static Status GdipTranslateMatrix(GpH matrix, float dx, float dy, MatrixOrder order) => Flat.GdipTranslateMatrix(matrix, dx, dy, order);
    internal static Status GdipDeleteMatrix(GpH matrix) => GpDrop(matrix, Flat.GdipDeleteMatrix(matrix));

    internal static Status GdipCreatePen1(uint argb, float width, Unit unit, void* pen) => GpOut(pen, Flat.GdipCreatePen1(argb, width, unit, out nint p), p);
    internal static Status GdipDeletePen(GpH pen) => GpDrop(pen, Flat.GdipDeletePen(pen));
    internal static Status GdipSetPenWidth(GpH pen, float width) => Flat.GdipSetPenWidth(pen, width);
    internal static Status GdipSetPenMode(GpH pen, PenAlignment penMode) => Flat.GdipSetPenMode(pen, penMode);
    internal static Status GdipSetPenBrushFill(GpH pen, GpH brush) => Flat.GdipSetPenBrushFill(pen, brush);
    internal static Status GdipSetPenLineCap197819(GpH pen, LineCap startCap, LineCap endCap, DashCap dashCap) =>
        Flat.GdipSetPenLineCap197819(pen, startCap, endCap, dashCap);

    internal static Status GdipCreateSolidFill(uint argb, void* brush) => GpOut(brush, Flat.GdipCreateSolidFill(argb, out nint p), p);
    internal static Status GdipCreateHatchBrush(int hatchStyle, uint foreColor, uint backColor, void* brush) =>
        GpOut(brush, Flat.GdipCreateHatchBrush(hatchStyle, foreColor, backColor, out nint p), p);
    internal static Status GdipCreateTexture(GpH image, WrapMode wrapMode, void* texture) => GpOut(texture, Flat.GdipCreateTexture(image, wrapMode, out nint p), p);
    internal static Status GdipSetTextureWrapMode(GpH brush, WrapMode wrapMode) => Flat.GdipSetTextureWrapMode(brush, wrapMode);
    internal static Status GdipTranslateTextureTransform(GpH brush, float dx, float dy, MatrixOrder order) => Flat.GdipTranslateTextureTransform(brush, dx, dy, order);
    internal static Status GdipScaleTextureTransform(GpH brush, float sx, float sy, MatrixOrder order) => Flat.GdipScaleTextureTransform(brush, sx, sy, order);
    internal static Status GdipDeleteBrush(GpH brush) => GpDrop(brush, Flat.GdipDeleteBrush(brush));

    /// <summary>
    /// A Graphics on a stand-in DC draws into the GDI+ bitmap kept with that DC (made on first use, of the size of the
    /// DC's surface, DcSize), so what is painted can be read back with GdipBitmapGetPixel.
    /// </summary>
    internal static Status GdipCreateFromHDC(GpH hdc, void* graphics)
    {
        nint b = DcGdipBitmap(hdc.V);
        if (b == 0)
        {
            DcSize(hdc.V, out int w, out int h);
            Status s = Flat.GdipCreateBitmapFromScan0(w, h, 0, PixelFormat32bppARGB, null, out b);
            if (s != Status.Ok) return GpOut(graphics, s, 0);
            DcSetGdipBitmap(hdc.V, b);
        }
        return GpOut(graphics, Flat.GdipGetImageGraphicsContext(b, out nint g), g);
    }
    internal static Status GdipDeleteGraphics(GpH graphics) => GpDrop(graphics, Flat.GdipDeleteGraphics(graphics));
    internal static Status GdipReleaseDC(GpH graphics, void* hdc) => Flat.GdipReleaseDC(graphics, (nint)hdc);
    internal static Status GdipSetPageUnit(GpH graphics, Unit unit) => Flat.GdipSetPageUnit(graphics, unit);
    internal static Status GdipSetClipRectI(GpH graphics, int x, int y, int w, int h, CombineMode mode) => Flat.GdipSetClipRectI(graphics, x, y, w, h, mode);
    internal static Status GdipSetClipPath(GpH graphics, GpH path, CombineMode mode) => Flat.GdipSetClipPath(graphics, path, mode);
    internal static Status GdipDrawLine(GpH graphics, GpH pen, float x1, float y1, float x2, float y2) => Flat.GdipDrawLine(graphics, pen, x1, y1, x2, y2);
    internal static Status GdipDrawPath(GpH graphics, GpH pen, GpH path) => Flat.GdipDrawPath(graphics, pen, path);
    internal static Status GdipFillPath(GpH graphics, GpH brush, GpH path) => Flat.GdipFillPath(graphics, brush, path);
    internal static Status GdipFillPolygon(GpH graphics, GpH brush, PointF* points, int count, FillMode fillMode) =>
        Flat.GdipFillPolygon(graphics, brush, points, count, fillMode);
    internal static Status GdipFillRectangleI(GpH graphics, GpH brush, int x, int y, int w, int h) => Flat.GdipFillRectangleI(graphics, brush, x, y, w, h);
    internal static Status GdipDrawImageI(GpH graphics, GpH image, int x, int y) => Flat.GdipDrawImageI(graphics, image, x, y);

    internal static Status GdipCreateBitmapFromScan0(int w, int h, int stride, int format, byte* scan0, void* bitmap) =>
        GpOut(bitmap, Flat.GdipCreateBitmapFromScan0(w, h, stride, format, scan0, out nint p), p);
    internal static Status GdipBitmapGetPixel(GpH bitmap, int x, int y, uint* argb) => Flat.GdipBitmapGetPixel(bitmap, x, y, argb);
    internal static Status GdipGetImageWidth(GpH image, uint* width) => Flat.GdipGetImageWidth(image, out *width);
    internal static Status GdipGetImageHeight(GpH image, uint* height) => Flat.GdipGetImageHeight(image, out *height);
    internal static Status GdipGetImagePalette(GpH image, ColorPalette* palette, int size) => Flat.GdipGetImagePalette(image, palette, size);
    internal static Status GdipSetImagePalette(GpH image, ColorPalette* palette) => Flat.GdipSetImagePalette(image, palette);
    internal static Status GdipSaveImageToFile(GpH image, char* filename, void* clsidEncoder, EncoderParameters* encoderParams) =>
        Flat.GdipSaveImageToFile(image, filename, clsidEncoder, encoderParams);
    internal static Status GdipDisposeImage(GpH image) => GpDrop(image, Flat.GdipDisposeImage(image));

    /// <summary>
    /// A stand-in HBITMAP holding a copy of the bitmap laid over the background colour, as GDI+ gives a DIB section.
    /// </summary>
    internal static Status GdipCreateHBITMAPFromBitmap(GpH bitmap, HBITMAP__** hbmReturn, uint argbBackground)
    {
        uint h = 0;
        nint copy = 0;
        Status s = Flat.GdipGetImageWidth(bitmap, out uint w);
        if (s == Status.Ok) s = Flat.GdipGetImageHeight(bitmap, out h);
        if (s == Status.Ok) s = Flat.GdipCreateBitmapFromScan0((int)w, (int)h, 0, PixelFormat32bppARGB, null, out copy);
        if (s != Status.Ok) return s;
        Flat.GdipGetImageGraphicsContext(copy, out nint g);
        Flat.GdipGraphicsClear(g, argbBackground);
        s = Flat.GdipDrawImageRectI(g, bitmap, 0, 0, (int)w, (int)h);
        Flat.GdipDeleteGraphics(g);
        *(nint*)hbmReturn = GdiNewBitmap((int)w, (int)h, copy);
        return s;
    }

    internal static Status GdipCreateImageAttributes(void* imageattr) => GpOut(imageattr, Flat.GdipCreateImageAttributes(out nint p), p);
    internal static Status GdipDisposeImageAttributes(GpH imageattr) => GpDrop(imageattr, Flat.GdipDisposeImageAttributes(imageattr));
    internal static Status GdipSetImageAttributesRemapTable(GpH imageattr, ColorAdjustType type, int enableFlag, uint mapSize, ColorMap* map) =>
        Flat.GdipSetImageAttributesRemapTable(imageattr, type, enableFlag, mapSize, map);
    internal static Status GdipSetImageAttributesColorMatrix(GpH imageattr, ColorAdjustType type, int enableFlag, ColorMatrix* colorMatrix,
        nint grayMatrix, ColorMatrixFlags flags) => Flat.GdipSetImageAttributesColorMatrix(imageattr, type, enableFlag, colorMatrix, grayMatrix, flags);

    internal static Status GdipCreateStringFormat(int formatAttributes, ushort language, void* format) =>
        GpOut(format, Flat.GdipCreateStringFormat(formatAttributes, language, out nint p), p);
    internal static Status GdipSetStringFormatAlign(GpH format, StringAlignment align) => Flat.GdipSetStringFormatAlign(format, align);
    internal static Status GdipDeleteStringFormat(GpH format) => GpDrop(format, Flat.GdipDeleteStringFormat(format));

    internal static Status GdipNewInstalledFontCollection(void* fontCollection) => GpOut(fontCollection, Flat.GdipNewInstalledFontCollection(out nint p), p);
    internal static Status GdipNewPrivateFontCollection(void* fontCollection) => GpOut(fontCollection, Flat.GdipNewPrivateFontCollection(out nint p), p);
    internal static Status GdipPrivateAddFontFile(GpH fontCollection, char* filename) => Flat.GdipPrivateAddFontFile(fontCollection, filename);
    /// <summary>Writes the families' handles as 4-byte ints, numSought * 4 bytes at most.</summary>
    internal static Status GdipGetFontCollectionFamilyList(GpH fontCollection, int numSought, void* gpfamilies, int* numFound)
    {
        nint* p = (nint*)ArenaAlloc(numSought * 8L);
        Status s = Flat.GdipGetFontCollectionFamilyList(fontCollection, numSought, p, numFound);
        for (int i = 0; s == Status.Ok && i < *numFound; i++) ((int*)gpfamilies)[i] = GdipNewHandle(p[i]);
        ArenaFree(p);
        return s;
    }
    internal static Status GdipCreateFontFamilyFromName(char* name, GpH fontCollection, void* family) =>
        GpOut(family, Flat.GdipCreateFontFamilyFromName(name, fontCollection, out nint p), p);
    internal static Status GdipCloneFontFamily(GpH family, void* clonedFamily) => GpOut(clonedFamily, Flat.GdipCloneFontFamily(family, out nint p), p);
    internal static Status GdipGetFamilyName(GpH family, char* name, ushort language) => Flat.GdipGetFamilyName(family, name, language);
    internal static Status GdipDeleteFontFamily(GpH family) => GpDrop(family, Flat.GdipDeleteFontFamily(family));
    internal static Status GdipCreateFont(GpH family, float emSize, int style, Unit unit, void* font) =>
        GpOut(font, Flat.GdipCreateFont(family, emSize, style, unit, out nint p), p);
    internal static Status GdipDeleteFont(GpH font) => GpDrop(font, Flat.GdipDeleteFont(font));

    // ---- C++ wrapper pieces (GdiplusBase, ~Image, ~Brush, GraphicsPath::SetStatus and its deleting destructor) ----
    internal static void GdiplusBase_Delete(void* p) => ArenaFree(p);
    internal static void Image_Destruct(Image* a) => GdipDisposeImage(a->nativeImage);
    internal static void ntt(Brush* a) => GdipDeleteBrush(a->nativeBrush);
    /// <summary>Only failures are stored, so the last error stays recorded.</summary>
    internal static Status GraphicsPath_SetStatus(GraphicsPath* a, Status status) { if (status != Status.Ok) a->lastResult = status; return status; }
    internal static Status nns(GraphicsPath* a, Status status) => GraphicsPath_SetStatus(a, status);
    internal static void* GraphicsPath_ScalarDeletingDestructor(GraphicsPath* a, uint flags) { GraphicsPath_Destruct(a); if ((flags & 1u) != 0u) GdiplusBase_Delete(a); return a; }
}
