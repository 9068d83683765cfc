/*
 * Reads and writes fields of canvas items, image items, shapes, ring text and characters at fixed
 * byte offsets, and wraps GDI+ flat-API calls on the native handles those objects hold. Each GDI+
 * wrapper reads the native handle from its wrapper object, calls the flat function and passes the
 * returned status through a per-type helper. Serialize methods first hand the archive to the
 * base-class routine and then move their own fields; maz picks the direction, and both directions
 * must keep the same field order. The bold, bold-level, hollow and italic setters call rde only
 * when the stored value changes. The two pointer-array types keep their element buffer at offset 4
 * and their count at offset 8, and their element accessors throw for any index outside 0..count-1.
 */
using System;

    unsafe partial class Module1
    {
        /// <summary>
        /// Puts newItem into the slot at pos of the object list at offset 68 of the canvas; the
        /// object that was in that slot is not freed here.
        /// </summary>
        internal static void CanvasSwitchItem(CHuaBu* canvas, __POSITION* pos, CItemBase* newItem)
        {
            CObList_SetAt((CObList*)((nint)canvas + 68), pos, (CObject*)newItem);
        }

        internal static void CanvasDraw(CHuaBu* canvas)
        {
            CObList_Destruct((CObList*)((nint)canvas + 68));
            CSealBase_SynchSealBaseObject((CSealBase*)canvas);
        }

        internal static void CanvasDrawSealMarks(CHuaBu* canvas)
        {
        }

        /// <summary>
        /// The int at offset 4 of dc is passed as TransparentBlt's destination device context, and
        /// the source one comes from mnh(pSrcDC); pixels in the source equal to clrTransparent are
        /// not copied.
        /// </summary>
        internal static int MemoryDcTransparentBlt(CDC* dc, int xDest, int yDest, int nDestWidth, int nDestHeight, CDC* pSrcDC, int xSrc, int ySrc, int nSrcWidth, int nSrcHeight, uint clrTransparent)
        {
            int result = TransparentBlt(*(int*)((nint)dc + 4), xDest, yDest, nDestWidth, nDestHeight, mnh(pSrcDC), xSrc, ySrc, nSrcWidth, nSrcHeight, clrTransparent);
            return result;
        }

        /// <summary>
        /// The native Graphics handle sits at offset 0, and the status GdipSetPageUnit returns goes
        /// through mnq before it is returned.
        /// </summary>
        internal static Gdiplus.Status GraphicsSetPageUnit(Gdiplus.Graphics* graphics, Gdiplus.Unit unit)
        {
            Gdiplus.Status result = mnq(graphics, GdipSetPageUnit(*(int*)graphics, unit));
            return result;
        }

        /// <summary>
        /// A texture brush keeps its native handle at offset 4, not 0, so both texture-transform
        /// wrappers read it from there and report status through nts on the brush.
        /// </summary>
        internal static Gdiplus.Status TextureBrushTranslateTransform(Gdiplus.TextureBrush* brush, float dx, float dy, Gdiplus.MatrixOrder order)
        {
            Gdiplus.Status result = nts((Gdiplus.Brush*)brush, GdipTranslateTextureTransform(*(int*)((nint)brush + 4), dx, dy, order));
            return result;
        }

        internal static Gdiplus.Status TextureBrushScaleTransform(Gdiplus.TextureBrush* brush, float sx, float sy, Gdiplus.MatrixOrder order)
        {
            Gdiplus.Status result = nts((Gdiplus.Brush*)brush, GdipScaleTextureTransform(*(int*)((nint)brush + 4), sx, sy, order));
            return result;
        }

        internal static CRuntimeClass* ImageItemGetBaseClass()
        {
            CRuntimeClass* baseClass = sar();
            return baseClass;
        }

        /// <summary>
        /// Stores the value sdn returns for the runtime class from qnu into *pOb as a 32-bit value
        /// and returns ar, so reads can be chained; every ReadObject overload below works the same
        /// way and differs only in the class passed.
        /// </summary>
        internal static CArchive* ReadObject(CArchive* ar, CImageItem** pOb)
        {
            *(int*)pOb = sdn(ar, qnu());
            return ar;
        }

        /// <summary>
        /// Copies the two ints at offsets 68 and 72 and the two bytes at 80 and 81, and packs the
        /// Color at offset 76 as red | green &lt;&lt; 8 | blue &lt;&lt; 16; for example red 0x12,
        /// green 0x34, blue 0x56 gives 0x563412, the Win32 COLORREF order.
        /// </summary>
        internal static void ImageItemGetParam(CImageItem* item, WenXianParamStru* stuWenXianParam)
        {
            *(int*)stuWenXianParam = *(int*)((nint)item + 68);
            *(int*)((nint)stuWenXianParam + 4) = *(int*)((nint)item + 72);
            *(int*)((nint)stuWenXianParam + 8) = Color_GetRed((Gdiplus.Color*)((nint)item + 76)) | Color_GetGreen((Gdiplus.Color*)((nint)item + 76)) << 8 | Color_GetBlue((Gdiplus.Color*)((nint)item + 76)) << 16;
            *(byte*)((nint)stuWenXianParam + 12) = *(byte*)((nint)item + 80);
            *(byte*)((nint)stuWenXianParam + 13) = *(byte*)((nint)item + 81);
        }

        /// <summary>
        /// Stores the lock flag at offset 64, the same field ImageItemGetLock reads and
        /// ImageItemSerialize moves.
        /// </summary>
        internal static void ImageItemSetLock(CImageItem* item, int bLock)
        {
            *(int*)((nint)item + 64) = bLock;
        }

        internal static int ImageItemGetHeight(CImageItem* item)
        {
            int height = *(int*)((nint)item + 52);
            return height;
        }

        /// <summary>
        /// Offset 36 holds the bitmap pointer as a 32-bit value; ImageItemSerialize writes it with
        /// SaveBmp and replaces it with the result of ReadBmp when loading.
        /// </summary>
        internal static Gdiplus.Bitmap* ImageItemGetBitmap(CImageItem* item)
        {
            Gdiplus.Bitmap* bitmap = (Gdiplus.Bitmap*)*(int*)((nint)item + 36);
            return bitmap;
        }

        internal static int ImageItemGetInclineAngle(CImageItem* item)
        {
            int angle = *(int*)((nint)item + 56);
            return angle;
        }

        /// <summary>
        /// The background color at offset 48 is read back as the unsigned value that mue fills when
        /// loading.
        /// </summary>
        internal static uint ImageItemGetBackgroundColor(CImageItem* item)
        {
            uint color = (uint)(*(int*)((nint)item + 48));
            return color;
        }

        internal static int ImageItemGetTrans(CImageItem* item)
        {
            int trans = *(int*)((nint)item + 60);
            return trans;
        }

        internal static int ImageItemGetLock(CImageItem* item)
        {
            int locked = *(int*)((nint)item + 64);
            return locked;
        }

        /// <summary>
        /// Builds a rectangle centred on the item's centre, using offset 44 as the horizontal
        /// extent and offset 40 as the vertical one. Each half-extent uses integer division, so an
        /// odd size loses a pixel: centre x 200 and width 101 give left 150 and right 250, a width
        /// of 100.
        /// </summary>
        internal static CRect* ImageItemGetRect(CImageItem* item, CRect* rect)
        {
            CRect_Construct(rect, CItemBase_GetCenterX((CItemBase*)item) - *(int*)((nint)item + 44) / 2, CItemBase_GetCenterY((CItemBase*)item) - *(int*)((nint)item + 40) / 2, CItemBase_GetCenterX((CItemBase*)item) + *(int*)((nint)item + 44) / 2, CItemBase_GetCenterY((CItemBase*)item) + *(int*)((nint)item + 40) / 2);
            CRect* result = rect;
            return result;
        }

        /// <summary>
        /// Constructs the two Colors of the map, the first at offset 0 and the second at offset 4,
        /// in place and returns the same pointer.
        /// </summary>
        internal static Gdiplus.ColorMap* ColorMapInit(Gdiplus.ColorMap* map)
        {
            Color_Construct((Gdiplus.Color*)map);
            Color_Construct((Gdiplus.Color*)((nint)map + 4));
            return map;
        }

        /// <summary>
        /// The base item data goes first, then the CRidge block at offset 68, then the fields at
        /// 40, 44, 48, 52, 56, 60 and 64, and the bitmap last. The loading branch must read them in
        /// exactly this order or every later field gets the wrong value.
        /// </summary>
        internal static void ImageItemSerialize(CImageItem* item, CArchive* ar)
        {
            CItemBase_Serialize((CItemBase*)item, ar);
            CRidge_Serialize((CRidge*)((nint)item + 68), ar);
            // The nonzero branch writes the fields and saves the bitmap; the other branch reads
            // into the same fields and replaces the pointer at 36 with the bitmap from ReadBmp.
            if (maz(ar) != 0)
            {
                slg(slg(ar, *(int*)((nint)item + 40)), *(int*)((nint)item + 44));
                mle(ar, (uint)(*(int*)((nint)item + 48)));
                slg(ar, *(int*)((nint)item + 52));
                slg(ar, *(int*)((nint)item + 56));
                slg(ar, *(int*)((nint)item + 60));
                slg(ar, *(int*)((nint)item + 64));
                SaveBmp(*(int*)((nint)item + 36), ar);
            }
            else
            {
                sli(sli(ar, (int*)((nint)item + 40)), (int*)((nint)item + 44));
                mue(ar, (uint*)((nint)item + 48));
                sli(ar, (int*)((nint)item + 52));
                sli(ar, (int*)((nint)item + 56));
                sli(ar, (int*)((nint)item + 60));
                sli(ar, (int*)((nint)item + 64));
                *(int*)((nint)item + 36) = ReadBmp(ar);
            }
        }

        /// <summary>
        /// Unpacks the Gdiplus.Rect as four ints at offsets 0, 4, 8 and 12, that is X, Y, Width and
        /// Height, for the integer clip call.
        /// </summary>
        internal static Gdiplus.Status GraphicsSetClip(Gdiplus.Graphics* graphics, Gdiplus.Rect* rect, Gdiplus.CombineMode combineMode)
        {
            Gdiplus.Status result = mnq(graphics, GdipSetClipRectI(*(int*)graphics, *(int*)rect, *(int*)((nint)rect + 4), *(int*)((nint)rect + 8), *(int*)((nint)rect + 12), combineMode));
            return result;
        }

        /// <summary>
        /// The 1 passed to the flat call enables the remap table for the given adjust type; the
        /// status then goes to ImageAttributesUpdateStatus.
        /// </summary>
        internal static Gdiplus.Status ImageAttributesSetRemapTable(Gdiplus.ImageAttributes* attributes, uint mapSize, Gdiplus.ColorMap* map, Gdiplus.ColorAdjustType type)
        {
            Gdiplus.Status result = ImageAttributesUpdateStatus(attributes, GdipSetImageAttributesRemapTable(*(int*)attributes, type, 1, mapSize, map));
            return result;
        }

        /// <summary>
        /// A non-Ok status is stored at offset 4 of the attributes object and Ok is never written,
        /// so the first recorded failure stays until something else overwrites it; the status is
        /// returned in both cases.
        /// </summary>
        internal static Gdiplus.Status ImageAttributesUpdateStatus(Gdiplus.ImageAttributes* attributes, Gdiplus.Status status)
        {
            Gdiplus.Status result;
            if (status != Gdiplus.Status.Ok)
            {
                *(int*)((nint)attributes + 4) = (int)status;
                result = status;
            }
            else
            {
                result = status;
            }
            return result;
        }

        /// <summary>
        /// Passes 1 to enable the color matrix and 0 for the gray matrix, so only colorMatrix is
        /// applied for this adjust type.
        /// </summary>
        internal static Gdiplus.Status ImageAttributesSetColorMatrix(Gdiplus.ImageAttributes* attributes, Gdiplus.ColorMatrix* colorMatrix, Gdiplus.ColorMatrixFlags mode, Gdiplus.ColorAdjustType type)
        {
            Gdiplus.Status result = ImageAttributesUpdateStatus(attributes, GdipSetImageAttributesColorMatrix(*(int*)attributes, type, 1, colorMatrix, 0, mode));
            return result;
        }

        /// <summary>
        /// Releases the native handle at offset 0 but leaves the pointer there, so the object must
        /// not be used after this call.
        /// </summary>
        internal static void ImageAttributesDispose(Gdiplus.ImageAttributes* attributes)
        {
            GdipDisposeImageAttributes(*(int*)attributes);
        }

        /// <summary>
        /// The handle is zeroed before the create call, so if creation fails the handle slot holds
        /// zero; the creation status is stored at offset 4, where ImageAttributesUpdateStatus later
        /// writes failures.
        /// </summary>
        internal static Gdiplus.ImageAttributes* ImageAttributesInit(Gdiplus.ImageAttributes* attributes)
        {
            *(int*)attributes = 0;
            *(int*)((nint)attributes + 4) = (int)GdipCreateImageAttributes((Gdiplus.GpImageAttributes**)attributes);
            return attributes;
        }

        internal static int ArcGetXEllipseOffset(CArc* arc)
        {
            int offset = *(int*)((nint)arc + 56);
            return offset;
        }

        internal static int ArcGetYEllipseOffset(CArc* arc)
        {
            int offset = *(int*)((nint)arc + 60);
            return offset;
        }

        /// <summary>
        /// The cut-rectangle, round-rectangle and truncated-ellipse getters all read offset 120 of
        /// their own object; for the last two it is the field their Serialize methods move.
        /// </summary>
        internal static uint CutRectangleGetCutLen(CCutRectangle* shape)
        {
            uint length = (uint)(*(int*)((nint)shape + 120));
            return length;
        }

        internal static uint RoundRectangleGetRotundity(CRoundRectangle* shape)
        {
            uint rotundity = (uint)(*(int*)((nint)shape + 120));
            return rotundity;
        }

        internal static uint TruncatEllipseGetTruncatLen(CTruncatEllipse* shape)
        {
            uint length = (uint)(*(int*)((nint)shape + 120));
            return length;
        }

        internal static uint SealAfx_GetCOLOR(CItemBase* pItem)
        {
            uint color = CItemBase_GetColor(pItem);
            return color;
        }

        /// <summary>
        /// Passes 1 as the third argument of CItemBase_SetColor and always reports success with 1.
        /// </summary>
        internal static int SealAfx_SetCOLOR(CItemBase* pItem, uint clr)
        {
            CItemBase_SetColor(pItem, clr, 1);
            int result = 1;
            return result;
        }

        /// <summary>
        /// A private font collection keeps its native handle at offset 4; the status of adding the
        /// file goes through FontCollection_SetStatus.
        /// </summary>
        internal static Gdiplus.Status PrivateFontCollectionAddFontFile(Gdiplus.PrivateFontCollection* collection, char* filename)
        {
            Gdiplus.Status result = FontCollection_SetStatus((Gdiplus.FontCollection*)collection, GdipPrivateAddFontFile(*(int*)((nint)collection + 4), filename));
            return result;
        }

        /// <summary>
        /// Writes the schema number into offset 16 of the archive.
        /// </summary>
        internal static void ArchiveSetObjectSchema(CArchive* archive, uint nSchema)
        {
            *(int*)((nint)archive + 16) = (int)nSchema;
        }

        internal static CRuntimeClass* PointOvalGetBaseClass()
        {
            CRuntimeClass* baseClass = rah();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CPointOval** pOb)
        {
            *(int*)pOb = sdn(ar, qpn());
            return ar;
        }

        /// <summary>
        /// After the base data from rbk, the uints at offsets 120 and 124 are written or read in
        /// that order in both directions.
        /// </summary>
        internal static void PointOvalSerialize(CPointOval* shape, CArchive* ar)
        {
            rbk((CHasEdgeStyleGraph*)shape, ar);
            if (maz(ar) != 0)
            {
                slk(slk(ar, (uint)(*(int*)((nint)shape + 120))), (uint)(*(int*)((nint)shape + 124)));
            }
            else
            {
                slj(slj(ar, (uint*)((nint)shape + 120)), (uint*)((nint)shape + 124));
            }
        }

        internal static Gdiplus.Status GraphicsPathGetPathPoints(Gdiplus.GraphicsPath* path, Gdiplus.PointF* points, int count)
        {
            Gdiplus.Status result = nns(path, GdipGetPathPoints(*(int*)path, points, count));
            return result;
        }

        internal static Gdiplus.Status GraphicsPathGetLastPoint(Gdiplus.GraphicsPath* path, Gdiplus.PointF* lastPoint)
        {
            Gdiplus.Status result = nns(path, GdipGetPathLastPoint(*(int*)path, lastPoint));
            return result;
        }

        internal static CRuntimeClass* PrismGetBaseClass()
        {
            CRuntimeClass* baseClass = rah();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CPrism** pOb)
        {
            *(int*)pOb = sdn(ar, CPrism_GetThisClass());
            return ar;
        }

        internal static CRuntimeClass* RectangleGetBaseClass()
        {
            CRuntimeClass* baseClass = rah();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CRectangle** pOb)
        {
            *(int*)pOb = sdn(ar, CRectangle_GetThisClass());
            return ar;
        }

        internal static CRuntimeClass* RingTextGetBaseClass()
        {
            CRuntimeClass* baseClass = CCommonText_GetThisClass();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CRingText** pOb)
        {
            *(int*)pOb = sdn(ar, qrc());
            return ar;
        }

        /// <summary>
        /// The ring angle at 196, the offset at 200, the half-rule style at 204 and the rule type
        /// at 208 are the same fields RingTextGetAllRingAng combines.
        /// </summary>
        internal static int RingTextGetRingAng(CRingText* ringText)
        {
            int angle = *(int*)((nint)ringText + 196);
            return angle;
        }

        internal static int RingTextGetRingOff(CRingText* ringText)
        {
            int offset = *(int*)((nint)ringText + 200);
            return offset;
        }

        internal static int RingTextGetRuleType(CRingText* ringText)
        {
            int ruleType = *(int*)((nint)ringText + 208);
            return ruleType;
        }

        internal static CRingText.HalfRuleStyle RingTextGetHalfRuleStyle(CRingText* ringText)
        {
            CRingText.HalfRuleStyle style = (CRingText.HalfRuleStyle)(*(int*)((nint)ringText + 204));
            return style;
        }

        /// <summary>
        /// Turns the stored ring angle and offset, which are divided by 100 to give degrees, into
        /// an arc start and sweep for GraphicsPathAddArc.
        /// </summary>
        internal static void RingTextGetAllRingAng(CRingText* ringText, float* rStartAngle, float* rSweepAngle)
        {
            int halfRuleStyle = *(int*)((nint)ringText + 204);
            int ringAng = *(int*)((nint)ringText + 196);
            // A nonzero rule type starts the arc at the top (270 degrees) and sweeps clockwise;
            // zero starts at the bottom (90 degrees) and sweeps counter-clockwise with a negative
            // sweep.
            bool ruled = *(int*)((nint)ringText + 208) != 0;
            switch (halfRuleStyle)
            {
                // Style 0 centres the whole ring angle on the top or bottom. With ringAng 18000
                // and a rule type set, start is 270 - 90 = 180 and sweep 180; with it clear, start
                // is 90 + 90 = 180 and sweep -180.
                case 0:
                    if (ruled)
                    {
                        *rStartAngle = (float)(270d - (float)ringAng / 200d);
                        *rSweepAngle = (float)((float)ringAng / 100d);
                    }
                    else
                    {
                        *rStartAngle = (float)(90d + (float)ringAng / 200d);
                        *rSweepAngle = (float)((float)(-ringAng) / 100d);
                    }
                    break;
                // Style 1 starts where style 0 does but sweeps only half the ring angle: ringAng
                // 18000 gives start 180 and sweep 90, or -90 without a rule type.
                case 1:
                    if (ruled)
                    {
                        *rStartAngle = (float)(270d - (float)ringAng / 200d);
                        *rSweepAngle = (float)((float)ringAng / 200d);
                    }
                    else
                    {
                        *rStartAngle = (float)(90d + (float)ringAng / 200d);
                        *rSweepAngle = (float)((float)(-ringAng) / 200d);
                    }
                    break;
                // Style 2 starts exactly at 270 or 90 and sweeps half the ring angle, so ringAng
                // 18000 gives 270 and 90, or 90 and -90.
                case 2:
                    if (ruled)
                    {
                        *rStartAngle = 270f;
                        *rSweepAngle = (float)((float)ringAng / 200d);
                    }
                    else
                    {
                        *rStartAngle = 90f;
                        *rSweepAngle = (float)((float)(-ringAng) / 200d);
                    }
                    break;
            }
            // The offset is added for every style. For a style other than 0, 1 or 2, neither
            // output is set in the switch, so the start becomes the caller's own value plus the
            // offset and the sweep keeps the caller's value.
            float ringOff = *(int*)((nint)ringText + 200);
            *rStartAngle = (float)(*rStartAngle + ringOff / 100d);
        }

        /// <summary>
        /// Uses the same rule-type field as RingTextGetAllRingAng: nonzero builds the word path
        /// with RingTextWordPathHanging, zero with RingTextWordPathStanding.
        /// </summary>
        internal static Gdiplus.GraphicsPath* RingTextLoadBmpRing(CRingText* ringText, CWord* pWord, Gdiplus.Graphics* pg, Gdiplus.Brush* br, CRoutePath* pRoute, Gdiplus.FontFamily* pFontfamily)
        {
            Gdiplus.GraphicsPath* path;
            if (RingTextGetRuleType(ringText) != 0)
            {
                path = RingTextWordPathHanging(ringText, pWord, pg, br, pRoute, pFontfamily);
            }
            else
            {
                path = RingTextWordPathStanding(ringText, pWord, pg, br, pRoute, pFontfamily);
            }
            Gdiplus.GraphicsPath* result = path;
            return result;
        }

        /// <summary>
        /// The explicit cast to double makes the call bind to the double overload of sin rather
        /// than back to sin(float), which would recurse; cosf relies on the same cast.
        /// </summary>
        internal static float sinf(float _X)
        {
            float result = (float)sin((double)_X);
            return result;
        }

        internal static float sin(float _X)
        {
            float result = sinf(_X);
            return result;
        }

        internal static float cosf(float _X)
        {
            float result = (float)cos((double)_X);
            return result;
        }

        internal static float cos(float _X)
        {
            float result = cosf(_X);
            return result;
        }

        internal static Gdiplus.Status GraphicsPathAddArc(Gdiplus.GraphicsPath* path, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            Gdiplus.Status result = nns(path, GdipAddPathArc(*(int*)path, x, y, width, height, startAngle, sweepAngle));
            return result;
        }

        /// <summary>
        /// Unpacks the RectF as four floats at offsets 0, 4, 8 and 12 (X, Y, Width, Height) and
        /// forwards to the scalar overload.
        /// </summary>
        internal static Gdiplus.Status GraphicsPathAddArc(Gdiplus.GraphicsPath* path, Gdiplus.RectF* rect, float startAngle, float sweepAngle)
        {
            Gdiplus.Status result = GraphicsPathAddArc(path, *(float*)rect, *(float*)((nint)rect + 4), *(float*)((nint)rect + 8), *(float*)((nint)rect + 12), startAngle, sweepAngle);
            return result;
        }

        internal static CRuntimeClass* RoundRectangleGetBaseClass()
        {
            CRuntimeClass* baseClass = rah();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CRoundRectangle** pOb)
        {
            *(int*)pOb = sdn(ar, CRoundRectangle_GetThisClass());
            return ar;
        }

        /// <summary>
        /// After the base data from rbk, only the uint at offset 120 (the value
        /// RoundRectangleGetRotundity returns) is moved, in either direction.
        /// </summary>
        internal static void RoundRectangleSerialize(CRoundRectangle* shape, CArchive* ar)
        {
            rbk((CHasEdgeStyleGraph*)shape, ar);
            if (maz(ar) != 0)
            {
                slk(ar, (uint)(*(int*)((nint)shape + 120)));
            }
            else
            {
                slj(ar, (uint*)((nint)shape + 120));
            }
        }

        /// <summary>
        /// Shifts only X and Y at offsets 0 and 4; the width and height at 8 and 12 stay as they
        /// are.
        /// </summary>
        internal static void RectOffset(Gdiplus.Rect* rect, int dx, int dy)
        {
            *(int*)rect = *(int*)rect + dx;
            *(int*)((nint)rect + 4) = *(int*)((nint)rect + 4) + dy;
        }

        internal static CRuntimeClass* SplineGetBaseClass()
        {
            CRuntimeClass* baseClass = rir();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CSpline** pOb)
        {
            *(int*)pOb = sdn(ar, CSpline_GetThisClass());
            return ar;
        }

        /// <summary>
        /// Adds a closed curve through the spline's pixel points when the line is closed, otherwise
        /// an open curve, with the point count from rjg; the points buffer is freed after either
        /// branch, so it is never kept past this call.
        /// </summary>
        internal static void SplineCurve(CSpline* spline, Gdiplus.GraphicsPath* path)
        {
            Gdiplus.Point* points = CSealLineBase_GetPixelPoints((CSealLineBase*)spline);
            if (CSealLineBase_IsClosed((CSealLineBase*)spline) != 0)
            {
                GraphicsPathAddClosedCurve(path, points, rjg((CSealLineBase*)spline));
            }
            else
            {
                GraphicsPathAddCurve(path, points, rjg((CSealLineBase*)spline));
            }
            delete((void*)points);
        }

        internal static Gdiplus.Status GraphicsPathAddCurve(Gdiplus.GraphicsPath* path, Gdiplus.Point* points, int count)
        {
            Gdiplus.Status result = nns(path, GdipAddPathCurveI(*(int*)path, points, count));
            return result;
        }

        internal static Gdiplus.Status GraphicsPathAddClosedCurve(Gdiplus.GraphicsPath* path, Gdiplus.Point* points, int count)
        {
            Gdiplus.Status result = nns(path, GdipAddPathClosedCurveI(*(int*)path, points, count));
            return result;
        }

        internal static CRuntimeClass* SplineCharacterGetBaseClass()
        {
            CRuntimeClass* baseClass = rdt();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CSplineCharacter** pOb)
        {
            *(int*)pOb = sdn(ar, CSplineCharacter_GetThisClass());
            return ar;
        }

        /// <summary>
        /// Works like SplineCurve but takes its points, closed flag and count from the
        /// line-character base, and frees the points buffer after adding the curve.
        /// </summary>
        internal static void SplineCharacterCurve(CSplineCharacter* character, Gdiplus.GraphicsPath* path)
        {
            Gdiplus.Point* points = CLineCharacterBase_GetPixelPoints((CLineCharacterBase*)character);
            if (CLineCharacterBase_IsClosed((CLineCharacterBase*)character) != 0)
            {
                GraphicsPathAddClosedCurve(path, points, CLineCharacterBase_GetPointCount((CLineCharacterBase*)character));
            }
            else
            {
                GraphicsPathAddCurve(path, points, CLineCharacterBase_GetPointCount((CLineCharacterBase*)character));
            }
            delete((void*)points);
        }

        internal static CRuntimeClass* StarGetBaseClass()
        {
            CRuntimeClass* baseClass = sar();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CStar** pOb)
        {
            *(int*)pOb = sdn(ar, CStar_GetThisClass());
            return ar;
        }

        /// <summary>
        /// Same packing as ImageItemGetParam, shifted down by 12: ints at 56 and 60, Color at 64
        /// packed red | green &lt;&lt; 8 | blue &lt;&lt; 16, bytes at 68 and 69.
        /// </summary>
        internal static void StarGetParam(CStar* star, WenXianParamStru* stuWenXianParam)
        {
            *(int*)stuWenXianParam = *(int*)((nint)star + 56);
            *(int*)((nint)stuWenXianParam + 4) = *(int*)((nint)star + 60);
            *(int*)((nint)stuWenXianParam + 8) = Color_GetRed((Gdiplus.Color*)((nint)star + 64)) | Color_GetGreen((Gdiplus.Color*)((nint)star + 64)) << 8 | Color_GetBlue((Gdiplus.Color*)((nint)star + 64)) << 16;
            *(byte*)((nint)stuWenXianParam + 12) = *(byte*)((nint)star + 68);
            *(byte*)((nint)stuWenXianParam + 13) = *(byte*)((nint)star + 69);
        }

        /// <summary>
        /// Offset 52 is the horizontal extent and 48 the vertical one, each halved with integer
        /// division around the centre, as in ImageItemGetRect.
        /// </summary>
        internal static CRect* StarGetRect(CStar* star, CRect* rect)
        {
            CRect_Construct(rect, CItemBase_GetCenterX((CItemBase*)star) - *(int*)((nint)star + 52) / 2, CItemBase_GetCenterY((CItemBase*)star) - *(int*)((nint)star + 48) / 2, CItemBase_GetCenterX((CItemBase*)star) + *(int*)((nint)star + 52) / 2, CItemBase_GetCenterY((CItemBase*)star) + *(int*)((nint)star + 48) / 2);
            CRect* result = rect;
            return result;
        }

        /// <summary>
        /// Writes the line base data, then the CRidge block at offset 56, then the ints at 48 and
        /// 52; loading reads in the same order.
        /// </summary>
        internal static void StarSerialize(CStar* star, CArchive* ar)
        {
            CLineBase_Serialize((CLineBase*)star, ar);
            CRidge_Serialize((CRidge*)((nint)star + 56), ar);
            if (maz(ar) != 0)
            {
                slg(slg(ar, *(int*)((nint)star + 48)), *(int*)((nint)star + 52));
            }
            else
            {
                sli(sli(ar, (int*)((nint)star + 48)), (int*)((nint)star + 52));
            }
        }

        internal static Gdiplus.Status GraphicsSetClip(Gdiplus.Graphics* graphics, Gdiplus.GraphicsPath* path, Gdiplus.CombineMode combineMode)
        {
            Gdiplus.Status result = mnq(graphics, GdipSetClipPath(*(int*)graphics, *(int*)path, combineMode));
            return result;
        }

        internal static double abs(double _X)
        {
            double result = fabs(_X);
            return result;
        }

        /// <summary>
        /// A null matrix leaves the path unchanged and returns Ok without calling GDI+.
        /// </summary>
        internal static Gdiplus.Status GraphicsPathTransform(Gdiplus.GraphicsPath* path, Gdiplus.Matrix* matrix)
        {
            Gdiplus.Status result;
            if (matrix != null)
            {
                result = nns(path, GdipTransformPath(*(int*)path, *(int*)matrix));
            }
            else
            {
                result = Gdiplus.Status.Ok;
            }
            return result;
        }

        /// <summary>
        /// Like ImageAttributesUpdateStatus: a non-Ok status is stored at offset 4 of the matrix,
        /// and Ok leaves any earlier stored failure in place.
        /// </summary>
        internal static Gdiplus.Status MatrixUpdateStatus(Gdiplus.Matrix* matrix, Gdiplus.Status status)
        {
            Gdiplus.Status result;
            if (status != Gdiplus.Status.Ok)
            {
                *(int*)((nint)matrix + 4) = (int)status;
                result = status;
            }
            else
            {
                result = status;
            }
            return result;
        }

        internal static Gdiplus.Status MatrixTranslate(Gdiplus.Matrix* matrix, float offsetX, float offsetY, Gdiplus.MatrixOrder order)
        {
            Gdiplus.Status result = MatrixUpdateStatus(matrix, GdipTranslateMatrix(*(int*)matrix, offsetX, offsetY, order));
            return result;
        }

        /// <summary>
        /// Deletes the native matrix at offset 0 without clearing the slot.
        /// </summary>
        internal static void MatrixDispose(Gdiplus.Matrix* matrix)
        {
            GdipDeleteMatrix(*(int*)matrix);
        }

        /// <summary>
        /// Only the handle slot at offset 0 is set; the status slot at offset 4 is left as it is.
        /// </summary>
        internal static void MatrixInit(Gdiplus.Matrix* matrix, Gdiplus.Matrix* nativeMatrix)
        {
            *(int*)matrix = (int)nativeMatrix;
        }

        internal static CRuntimeClass* TriangleGetBaseClass()
        {
            CRuntimeClass* baseClass = rah();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CTriangle** pOb)
        {
            *(int*)pOb = sdn(ar, qug());
            return ar;
        }

        /// <summary>
        /// dH is iOffset divided by the sine of the apex half-angle, and dB is iOffset divided by
        /// the tangent of half the base angle, both truncated to int. With iH 40, iW 60 and iOffset
        /// 6: atan2(30, 40) has sine 0.6, so dH is 10; atan2(40, 30) has cosine 0.6 and sine 0.8,
        /// so its half-angle tangent is 0.8 / 1.6 = 0.5, and dB is 12.
        /// </summary>
        internal static void TriangleGetDhDb(CTriangle* triangle, int iH, int iW, int iOffset, int* dB, int* dH)
        {
            *dH = (int)(iOffset / sin(atan2(iW / 2d, iH)));
            *dB = (int)(iOffset / tan(atan2(iH, iW / 2d) / 2d));
        }

        internal static CRuntimeClass* TruncatEllipseGetBaseClass()
        {
            CRuntimeClass* baseClass = rah();
            return baseClass;
        }

        internal static CArchive* ReadObject(CArchive* ar, CTruncatEllipse** pOb)
        {
            *(int*)pOb = sdn(ar, CTruncatEllipse_GetThisClass());
            return ar;
        }

        /// <summary>
        /// After the base data from rbk, moves only the uint at offset 120, the value
        /// TruncatEllipseGetTruncatLen returns.
        /// </summary>
        internal static void TruncatEllipseSerialize(CTruncatEllipse* shape, CArchive* ar)
        {
            rbk((CHasEdgeStyleGraph*)shape, ar);
            if (maz(ar) != 0)
            {
                slk(ar, (uint)(*(int*)((nint)shape + 120)));
            }
            else
            {
                slj(ar, (uint*)((nint)shape + 120));
            }
        }

        internal static int RoutePathGetPointCount(CRoutePath* route)
        {
            int count = *(int*)((nint)route + 20);
            return count;
        }

        /// <summary>
        /// The start index is at offset 0 and the end index at offset 4, and both ends count, so
        /// start 3 and end 5 give 3; an end one below the start gives 0.
        /// </summary>
        internal static int WordGetLength(CWord* word)
        {
            int length = *(int*)((nint)word + 4) - *(int*)word + 1;
            return length;
        }

        internal static CWord* WordInit(CWord* word, int iStart, int iEnd)
        {
            *(int*)word = iStart;
            *(int*)((nint)word + 4) = iEnd;
            return word;
        }

        internal static void WordDestroy(CWord* word)
        {
        }

        internal static int CharacterGetBoldLevel(CCharacterBase* character)
        {
            int bold = *(int*)((nint)character + 64);
            return bold;
        }

        /// <summary>
        /// Writes and calls rde only when the level differs, so setting the same value again does
        /// nothing; the hollow, italic and bold setters follow the same rule for offsets 48, 52 and
        /// 56.
        /// </summary>
        internal static void CharacterSetBoldLevel(CCharacterBase* character, int iBold)
        {
            if (*(int*)((nint)character + 64) != iBold)
            {
                *(int*)((nint)character + 64) = iBold;
                rde((CItemBase*)character);
            }
        }

        /// <summary>
        /// Passes the string array at offset 68 and strArr to sig.
        /// </summary>
        internal static void CharacterSetStrArr(CCharacterBase* character, CStringArray* strArr)
        {
            sig((CStringArray*)((nint)character + 68), strArr);
        }

        /// <summary>
        /// Frees each non-null path in the array at offset 116 with flag 1, which deletes as well
        /// as destroys, and only then empties the array; removing first would lose the pointers
        /// without freeing them.
        /// </summary>
        internal static void CharacterInit(CCharacterBase* character)
        {
            am* paths = (am*)((nint)character + 116);
            int count = PathArrayGetCount(paths);
            for (int index = 0; index < count; index++)
            {
                Gdiplus.GraphicsPath* path = (Gdiplus.GraphicsPath*)*(int*)PathArrayElementAt(paths, index);
                if (path != null)
                {
                    GraphicsPath_ScalarDeletingDestructor(path, 1u);
                }
            }
            PathArrayRemoveAll(paths);
        }

        internal static int CharacterGetHollow(CCharacterBase* character)
        {
            int hollow = *(int*)((nint)character + 48);
            return hollow;
        }

        internal static void CharacterSetHollow(CCharacterBase* character, int bHollow)
        {
            if (*(int*)((nint)character + 48) != bHollow)
            {
                *(int*)((nint)character + 48) = bHollow;
                rde((CItemBase*)character);
            }
        }

        internal static void CharacterSetItalic(CCharacterBase* character, int bItalic)
        {
            if (*(int*)((nint)character + 52) != bItalic)
            {
                *(int*)((nint)character + 52) = bItalic;
                rde((CItemBase*)character);
            }
        }

        internal static void CharacterSetBold(CCharacterBase* character, int bBold)
        {
            if (*(int*)((nint)character + 56) != bBold)
            {
                *(int*)((nint)character + 56) = bBold;
                rde((CItemBase*)character);
            }
        }

        /// <summary>
        /// The width comes from offset 96 and the height from offset 92, so the field order is
        /// reversed against the arguments.
        /// </summary>
        internal static CSize* CharacterGetCharSize(CCharacterBase* character, CSize* size)
        {
            CSize_Construct(size, *(int*)((nint)character + 96), *(int*)((nint)character + 92));
            CSize* result = size;
            return result;
        }

        /// <summary>
        /// Bit 0 of flags frees the memory after WordDestroy; the same pointer is returned whether
        /// or not it was freed.
        /// </summary>
        internal static void* WordDelete(CWord* word, uint flags)
        {
            WordDestroy(word);
            if ((flags & 1u) != 0u)
            {
                delete((void*)word);
            }
            void* result = (void*)word;
            return result;
        }

        /// <summary>
        /// Same packing as ImageItemGetParam, read from ints at 156 and 160, the Color at 164 and
        /// bytes at 168 and 169.
        /// </summary>
        internal static void CharacterGetParam(CCharacterBase* character, WenXianParamStru* stuWenXianParam)
        {
            *(int*)stuWenXianParam = *(int*)((nint)character + 156);
            *(int*)((nint)stuWenXianParam + 4) = *(int*)((nint)character + 160);
            *(int*)((nint)stuWenXianParam + 8) = Color_GetRed((Gdiplus.Color*)((nint)character + 164)) | Color_GetGreen((Gdiplus.Color*)((nint)character + 164)) << 8 | Color_GetBlue((Gdiplus.Color*)((nint)character + 164)) << 16;
            *(byte*)((nint)stuWenXianParam + 12) = *(byte*)((nint)character + 168);
            *(byte*)((nint)stuWenXianParam + 13) = *(byte*)((nint)character + 169);
        }

        internal static void CharacterSetCutCharacterIndex(CCharacterBase* character, int index)
        {
            if (index != *(int*)((nint)character + 184))
            {
                *(int*)((nint)character + 184) = index;
            }
        }

        internal static int CharacterGetCutCharacterIndex(CCharacterBase* character)
        {
            int index = *(int*)((nint)character + 184);
            return index;
        }

        /// <summary>
        /// Returns 1 only if the cut index at offset 184 is zero or more and the canvas that rdd
        /// returns reports CHuaBu_IsWeiTiao as nonzero; a negative index means none is set.
        /// </summary>
        internal static int CharacterIsCutCharacter(CCharacterBase* character)
        {
            int isCut;
            if (*(int*)((nint)character + 184) >= 0 && CHuaBu_IsWeiTiao(rdd((CItemBase*)character)) != 0)
            {
                isCut = 1;
            }
            else
            {
                isCut = 0;
            }
            int result = isCut;
            return result;
        }

        /// <summary>
        /// *pCharInfor is cleared first, so on a negative index the caller gets null and 0.
        /// Otherwise it gets the element at that index from the array at offset 136 and 1; unlike
        /// CharacterIsCutCharacter, the canvas is not checked.
        /// </summary>
        internal static int CharacterGetCutCharacter(CCharacterBase* character, CCharInfo** pCharInfor)
        {
            *(int*)pCharInfor = 0;
            int found;
            if (*(int*)((nint)character + 184) < 0)
            {
                found = 0;
            }
            else
            {
                *(int*)pCharInfor = ppr((CObArray*)((nint)character + 136), *(int*)((nint)character + 184));
                found = 1;
            }
            return found;
        }

        /// <summary>
        /// Frees the cached paths through CharacterInit and then calls rde.
        /// </summary>
        internal static void CharacterInitAll(CCharacterBase* character)
        {
            CharacterInit(character);
            rde((CItemBase*)character);
        }

        /// <summary>
        /// The index counts from the word's start index at offset 0 of pWord: start 5 and index 2
        /// take element 7 of the array at offset 136.
        /// </summary>
        internal static void CharacterSetCutCharInfo(CCharacterBase* character, CWord* pWord, int index, CCharInfo* oCharInfo)
        {
            CCharacterBase.CharStyle charStyle = CCharacterBase_GetCharStyle(character);
            CObArray* charInfos = (CObArray*)((nint)character + 136);
            // For connected language with a Word or WordVertical style, the first character of the
            // word is copied whole and only the ushort at 32 and the int at 28 come from the
            // indexed character; in every other case the indexed character is copied whole.
            if (ozk(character) == CCharacterBase.LanguageStyle.Connected
                && (charStyle == CCharacterBase.CharStyle.Word || charStyle == CCharacterBase.CharStyle.WordVertical))
            {
                CCharInfo* first = (CCharInfo*)ppr(charInfos, *(int*)pWord);
                CCharInfo_Assign(oCharInfo, first);
                CCharInfo* current = (CCharInfo*)ppr(charInfos, *(int*)pWord + index);
                *(ushort*)((nint)oCharInfo + 32) = *(ushort*)((nint)current + 32);
                *(int*)((nint)oCharInfo + 28) = *(int*)((nint)current + 28);
            }
            else
            {
                CCharInfo* current = (CCharInfo*)ppr(charInfos, *(int*)pWord + index);
                CCharInfo_Assign(oCharInfo, current);
            }
        }

        /// <summary>
        /// Count and size are the same field at offset 8.
        /// </summary>
        internal static int PathArrayGetCount(am* array)
        {
            int count = *(int*)((nint)array + 8);
            return count;
        }

        internal static int PathArrayGetSize(am* array)
        {
            int size = *(int*)((nint)array + 8);
            return size;
        }

        /// <summary>
        /// Sets the size to 0 without freeing the paths the slots point to; CharacterInit frees
        /// them first.
        /// </summary>
        internal static void PathArrayRemoveAll(am* array)
        {
            PathArray_SetSize(array, 0, -1);
        }

        /// <summary>
        /// Any index below 0 or at or above the count at offset 8 throws, so index 3 in an array of
        /// 3 throws. Otherwise the result is the buffer address at offset 4 plus index * 4, since
        /// each slot is 4 bytes.
        /// </summary>
        internal static Gdiplus.GraphicsPath** PathArrayElementAt(am* array, int nIndex)
        {
            Gdiplus.GraphicsPath** element = default;
            if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8))
            {
                element = (Gdiplus.GraphicsPath**)(*(int*)((nint)array + 4) + nIndex * 4);
            }
            else
            {
                AfxThrowInvalidArgException();
            }
            return element;
        }

        internal static Gdiplus.GraphicsPath** PathArrayElementAtConst(am* array, int nIndex)
        {
            Gdiplus.GraphicsPath** element = default;
            if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8))
            {
                element = (Gdiplus.GraphicsPath**)(*(int*)((nint)array + 4) + nIndex * 4);
            }
            else
            {
                AfxThrowInvalidArgException();
            }
            return element;
        }

        /// <summary>
        /// The base object goes through lri first. When writing, the count is written; when
        /// reading, the count is read and the array is resized before the element pass, so the
        /// elements land in a buffer of the right length.
        /// </summary>
        internal static void PathArraySerialize(am* array, CArchive* ar)
        {
            lri((CObject*)array, ar);
            if (maz(ar) != 0)
            {
                sdv(ar, (uint)(*(int*)((nint)array + 8)));
            }
            else
            {
                uint count = sdu(ar);
                PathArray_SetSize(array, (int)count, -1);
            }
            // The buffer address and count are read only after the resize, because reading may
            // have replaced both.
            SerializePathElements(ar, (Gdiplus.GraphicsPath**)*(int*)((nint)array + 4), *(int*)((nint)array + 8));
        }

        /// <summary>
        /// Uses the same layout as the path array: count at offset 8 and 4-byte slots starting at
        /// the address at offset 4.
        /// </summary>
        internal static int WordArrayGetSize(qx* array)
        {
            int size = *(int*)((nint)array + 8);
            return size;
        }

        internal static void WordArrayRemoveAll(qx* array)
        {
            WordArray_SetSize(array, 0, -1);
        }

        internal static CWord** WordArrayElementAt(qx* array, int nIndex)
        {
            CWord** element = default;
            if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8))
            {
                element = (CWord**)(*(int*)((nint)array + 4) + nIndex * 4);
            }
            else
            {
                AfxThrowInvalidArgException();
            }
            return element;
        }

        internal static CWord** WordArrayElementAtConst(qx* array, int nIndex)
        {
            CWord** element = default;
            if (nIndex >= 0 && nIndex < *(int*)((nint)array + 8))
            {
                element = (CWord**)(*(int*)((nint)array + 4) + nIndex * 4);
            }
            else
            {
                AfxThrowInvalidArgException();
            }
            return element;
        }

        /// <summary>
        /// Appends by growing at the index equal to the current count and returns that index: with
        /// 4 elements the new one goes to slot 4 and 4 is returned.
        /// </summary>
        internal static int WordArrayAdd(qx* array, CWord* newElement)
        {
            int index = *(int*)((nint)array + 8);
            WordArray_SetAtGrow(array, index, newElement);
            int result = index;
            return result;
        }

        /// <summary>
        /// Same order as PathArraySerialize: the base through lri, then the count, a resize on
        /// load, and then the elements from the buffer address and count read after the resize.
        /// </summary>
        internal static void WordArraySerialize(qx* array, CArchive* ar)
        {
            lri((CObject*)array, ar);
            if (maz(ar) != 0)
            {
                sdv(ar, (uint)(*(int*)((nint)array + 8)));
            }
            else
            {
                uint count = sdu(ar);
                WordArray_SetSize(array, (int)count, -1);
            }
            SerializeWordElements(ar, *(int*)((nint)array + 4), *(int*)((nint)array + 8));
        }

        /// <summary>
        /// Moves the raw 4-byte slot contents, not the objects they point to, in chunks of at most
        /// 536870911 slots. The largest chunk is 2147483644 bytes, which still fits both the uint
        /// byte count and the int cast used to advance the pointer.
        /// </summary>
        internal static void SerializePathElements(CArchive* ar, Gdiplus.GraphicsPath** pElements, int nCount)
        {
            const uint maxChunkCount = 536870911u;
            // A nonzero count with a null buffer throws; a zero count with a null buffer is
            // accepted and the loop does not run.
            if (nCount != 0 && pElements == null)
            {
                AfxThrowInvalidArgException();
            }
            // A nonzero maz result writes each chunk with sds; otherwise each chunk is read into
            // the buffer with ndk.
            bool storing = maz(ar) != 0;
            uint remaining = (uint)nCount;
            Gdiplus.GraphicsPath** current = pElements;
            while (remaining > 0u)
            {
                uint chunk = remaining < maxChunkCount ? remaining : maxChunkCount;
                if (storing)
                {
                    sds(ar, (void*)current, chunk * 4u);
                }
                else
                {
                    ndk(ar, (void*)current, chunk * 4u);
                }
                // Reduces the remaining count and advances by the same number of bytes that were
                // moved, so the next chunk follows on directly.
                remaining = remaining - chunk;
                current = (Gdiplus.GraphicsPath**)((nint)current + (int)(chunk * 4u));
            }
        }
    }
