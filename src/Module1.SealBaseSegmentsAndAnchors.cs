/*
 * Manipulates fixed-layout native objects through raw pointers and byte offsets: growable arrays
 * of 8-byte points and 4-byte segment pointers, image, seal and line accessors, straight and cubic
 * Bézier segment geometry, route paths, and item anchors that draw their child handles. Array
 * resize routines feed the serializers, so an archive load first resizes to the stored count and
 * then fills exactly the slots just allocated. Segment length comes from Romberg integration of
 * the derivative's magnitude. Route functions walk their segment list and subtract lengths to turn
 * a travelled distance into a direction angle. Every accessor of one type must agree on its
 * offsets, and each Serialize routine must read fields in the same order it writes them.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Resizes the array at a, whose int fields are used as: offset 4 buffer address, 8 element
    /// count, 12 capacity, 16 grow-by step, with 8-byte elements. A non-negative nGrowBy replaces
    /// the stored step first, while -1 keeps it. Zero size hands the buffer to rws and zeroes count
    /// and capacity. Otherwise it allocates a first buffer, grows within capacity, or moves to a
    /// larger block.
    /// </summary>
    internal static void rez(an* a, int nNewSize, int nGrowBy)
    {
        // The upper bound keeps nNewSize * 8 inside int range, because the byte counts below are
        // computed as int.
        if (nNewSize < 0 || nNewSize > int.MaxValue / 8)
        {
            AfxThrowInvalidArgException();
        }

        if ((nGrowBy >= 0))
        {
            *((int*)((IntPtr)a + 16)) = nGrowBy;
        }

        int newSize = 0;
        CPoint* pNewData = default(CPoint*);

        if (nNewSize == 0)
        {
            if (*((int*)((IntPtr)a + 4)) != 0)
            {
                rws(*((int*)((IntPtr)a + 4)));
                *((int*)((IntPtr)a + 4)) = 0;
            }

            *((int*)((IntPtr)a + 12)) = 0;
            *((int*)((IntPtr)a + 8)) = 0;
        }
        else
        {
            CPoint* pNewTmp = default(CPoint*);
            // No buffer yet: capacity becomes the larger of nNewSize and the grow-by step. For
            // example, step 10 and nNewSize 3 give room for 10 while the count becomes 3.
            if ((*((int*)((IntPtr)a + 4)) == 0))
            {
                uint size = (uint)(nNewSize > *((int*)((IntPtr)a + 16))
                    ? nNewSize
                    : *((int*)((IntPtr)a + 16)));
                if (size > int.MaxValue / 8)
                {
                    AfxThrowInvalidArgException();
                }
                byte* pTmpData = (byte*)(sdt((size * 8)));
                *((int*)((IntPtr)a + 4)) = (int)pTmpData;
                // Every slot, spare capacity included, is zeroed before only the first nNewSize
                // slots are passed one by one through @new and lvk.
                memset((*((int*)((IntPtr)a + 4))), 0, (size * 8));
                for (int i = 0; i < nNewSize; i++)
                {
                    CPoint* newPtr = (CPoint*)@new(8u, (*((int*)((IntPtr)a + 4)) + (i * 8)));
                    if (newPtr != null) {
                        pNewTmp = lvk(newPtr);
                    } else {
                        pNewTmp = (CPoint*)0;
                    }
                }

                *((int*)((IntPtr)a + 8)) = nNewSize;
                *((int*)((IntPtr)a + 12)) = (int)(size);
            }
            else if ((nNewSize <= *((int*)((IntPtr)a + 12))))
            {
                // Within capacity, only the newly exposed slots between the old count and nNewSize
                // are zeroed and initialized. Shrinking just lowers the count and leaves the old
                // slots untouched.
                if ((nNewSize > *((int*)((IntPtr)a + 8))))
                {
                    memset((*((int*)((IntPtr)a + 4)) + (*((int*)((IntPtr)a + 8)) * 8)), 0, (uint)((nNewSize - *((int*)((IntPtr)a + 8))) * 8));
                    for (int i = 0; i < (nNewSize - *((int*)((IntPtr)a + 8))); i++)
                    {
                        CPoint* newPtr = (CPoint*)@new(8u, ((*((int*)((IntPtr)a + 4)) + (*((int*)((IntPtr)a + 8)) * 8)) + (i * 8)));
                        if (newPtr != null) {
                            pNewTmp = lvk(newPtr);
                        } else {
                            pNewTmp = (CPoint*)0;
                        }
                    }
                }

                *((int*)((IntPtr)a + 8)) = nNewSize;
            }

            else
            {
                // Growing past capacity: a stored step of 0 is derived as count / 8, clamped to
                // 4..1024, so count 100 gives 12 and count 10 gives 4.
                nGrowBy = *((int*)((IntPtr)a + 16));
                if ((nGrowBy == 0))
                {
                    nGrowBy = *((int*)((IntPtr)a + 8)) / 8;
                    nGrowBy = ((nGrowBy < 4) ? 4 : ((nGrowBy > 1024) ? 1024 : nGrowBy));
                }
                // The new capacity is at least the old capacity plus the step. With capacity 100,
                // step 12 and nNewSize 101 it becomes 112, while nNewSize 500 is used as is.
                if ((nNewSize < *((int*)((IntPtr)a + 12)) + nGrowBy))
                {
                    newSize = *((int*)((IntPtr)a + 12)) + nGrowBy;
                }

                else
                {
                    newSize = nNewSize;
                }

                // Rejects a capacity that wrapped below the old one or whose byte size would leave
                // int range.
                if ((newSize < *((int*)((IntPtr)a + 12))) || (newSize > int.MaxValue / 8))
                {
                    AfxThrowInvalidArgException();
                }
                pNewData = (CPoint*)(sdt((uint)((newSize * 8))));
                // Old elements are copied into the new block first, then the gap up to nNewSize is
                // zeroed and initialized. Only after that is the old buffer passed to rws and
                // replaced, so the old data stays reachable during the copy.
                Checked_memcpy_s((void*)(pNewData), (uint)((newSize * 8)), *((int*)((IntPtr)a + 4)), (uint)((*((int*)((IntPtr)a + 8)) * 8)));
                memset((void*)((IntPtr)pNewData + (*((int*)((IntPtr)a + 8)) * 8)), 0, (uint)((nNewSize - *((int*)((IntPtr)a + 8))) * 8));
                for (int i = 0; i < (nNewSize - *((int*)((IntPtr)a + 8))); i++)
                {
                    CPoint* newPtr = (CPoint*)@new(8u, (void*)(((IntPtr)pNewData + (*((int*)((IntPtr)a + 8)) * 8)) + (i * 8)));
                    if (newPtr != null) {
                        pNewTmp = lvk(newPtr);
                    } else {
                        pNewTmp = (CPoint*)0;
                    }
                }

                rws(*((int*)((IntPtr)a + 4)));
                *((int*)((IntPtr)a + 4)) = (int)pNewData;
                *((int*)((IntPtr)a + 8)) = nNewSize;
                *((int*)((IntPtr)a + 12)) = newSize;
            }
        }
    }

    /// <summary>
    /// Returns the address of element nIndex, stepping 8 bytes through the buffer at offset 4. Any
    /// index outside 0..count-1 goes to AfxThrowInvalidArgException instead of yielding an address.
    /// </summary>
    internal static CPoint* PointArray_ElementAt(an* a, int nIndex)
    {
        CPoint* result = default(CPoint*);
        if (((nIndex >= 0) && (nIndex < *((int*)((IntPtr)a + 8)))))
        {
            result = (CPoint*)(*((int*)((IntPtr)a + 4)) + (nIndex * 8));
        }

        else
        {
            AfxThrowInvalidArgException();
        }

        return result;
    }

    /// <summary>
    /// Moves nCount 8-byte points between pElements and the archive in chunks. A null pointer is
    /// accepted only with nCount 0, and then both loops do nothing.
    /// </summary>
    internal static void SerializePointElements(CArchive* ar, CPoint* pElements, int nCount)
    {
        int bValid;
        uint cbWrite;
        if (((nCount != 0)
                    && (pElements == null)))
        {
            bValid = 0;
        }
        else
        {
            bValid = 1;
        }

        int nResult = bValid;
        if ((nResult == 0))
        {
            AfxThrowInvalidArgException();
        }

        // The branch where maz(ar) is nonzero passes each chunk to sds, the other passes it to
        // ndk. Both walk the buffer the same way.
        if ((maz(ar) != 0))
        {
            uint cbData = (uint)nCount;
            while ((cbData > 0))
            {
                uint cbSegment;
                // Chunks are capped at 0xfffffff elements so each chunk's byte count, at most
                // 0x7FFFFFF8, stays a positive int for the pointer advance. For example,
                // 0x10000000 points go as one capped chunk plus a single point.
                if ((cbData < 0xfffffff))
                {
                    cbSegment = cbData;
                }

                else
                {
                    cbSegment = 0xfffffff;
                }

                cbWrite = cbSegment;
                sds(ar, (void*)(pElements), (cbWrite * 8));
                cbData = (cbData - cbWrite);
                pElements = (CPoint*)(((IntPtr)pElements + (int)((cbWrite * 8))));
            }

        }

        else
        {
            uint cbData = (uint)nCount;
            while ((cbData > 0))
            {
                uint cbSegment;
                if ((cbData < 0xfffffff))
                {
                    cbSegment = cbData;
                }

                else
                {
                    cbSegment = 0xfffffff;
                }

                ndk(ar, (void*)(pElements), (cbSegment * 8));
                cbData = (cbData - cbSegment);
                pElements = (CPoint*)(((IntPtr)pElements + (int)((cbSegment * 8))));
            }
        }
    }

    /// <summary>
    /// The CMapImage accessors share fixed int slots: color at offset 4, bitmap pointer at 8, the
    /// ZuoSe flag at 12 and the MiDu value at 16.
    /// </summary>
    internal static void CMapImage_SetColor(CMapImage* a, uint color)
    {
        *((int*)((IntPtr)a + 4)) = (int)(color);
    }

    internal static void CMapImage_SetBitmap(CMapImage* a, Gdiplus.Bitmap* pImage)
    {
        *((int*)((IntPtr)a + 8)) = (int)pImage;
    }

    internal static void CMapImage_SetZuoSe(CMapImage* a, int bZuoSe)
    {
        *((int*)((IntPtr)a + 12)) = bZuoSe;
    }

    internal static int CMapImage_IsZuoSe(CMapImage* a)
    {
        int result = *((int*)((IntPtr)a + 12));
        return result;
    }

    internal static Gdiplus.Bitmap* CMapImage_GetBitmap(CMapImage* a)
    {
        Gdiplus.Bitmap* result = (Gdiplus.Bitmap*)(*((int*)((IntPtr)a + 8)));
        return result;
    }

    internal static void CMapImage_SetMiDu(CMapImage* a, int iMiDu)
    {
        *((int*)((IntPtr)a + 16)) = iMiDu;
    }

    internal static int CMapImage_GetMiDu(CMapImage* a)
    {
        int result = *((int*)((IntPtr)a + 16));
        return result;
    }

    /// <summary>
    /// Runs lri on the object first, then transfers the color, the offset-12 flag and the offset-16
    /// value in that order, before the bitmap. The load branch mirrors this order: it fills the
    /// fields through their addresses and replaces the bitmap pointer with ReadBmp's result.
    /// </summary>
    internal static void CMapImage_Serialize(CMapImage* a, CArchive* ar)
    {
        lri((CObject*)a, ar);
        if ((maz(ar) != 0))
        {
            slg(slg(mle(ar, (uint)(*((int*)((IntPtr)a + 4)))), *((int*)((IntPtr)a + 12))), *((int*)((IntPtr)a + 16)));
            SaveBmp(*((int*)((IntPtr)a + 8)), ar);
        }

        else
        {
            sli(sli(mue(ar, ((uint*)((IntPtr)a + 4))), ((int*)((IntPtr)a + 12))), ((int*)((IntPtr)a + 16)));
            *((int*)((IntPtr)a + 8)) = ReadBmp(ar);
        }
    }

    /// <summary>
    /// Calls the GDI+ flat function on the native handle held at offset 4, then passes its status
    /// to nts together with the brush.
    /// </summary>
    internal static Gdiplus.Status TextureBrushSetWrapMode(Gdiplus.TextureBrush* a, Gdiplus.WrapMode wrapMode)
    {
        Gdiplus.Status result = nts((Gdiplus.Brush*)a, GdipSetTextureWrapMode(*((int*)((IntPtr)a + 4)), wrapMode));
        return result;
    }

    /// <summary>
    /// Returns the status saved at offset 8 and resets it to 0, so a second call right after
    /// reports 0 until another status is stored.
    /// </summary>
    internal static Gdiplus.Status Brush_GetLastStatus(Gdiplus.Brush* a)
    {
        Gdiplus.Status ret = (Gdiplus.Status)(*((int*)((IntPtr)a + 8)));
        *((int*)((IntPtr)a + 8)) = 0;
        Gdiplus.Status result = ret;
        return result;
    }

    internal static void TextureBrushDestruct(Gdiplus.TextureBrush* a)
    {
        ntt((Gdiplus.Brush*)a);
    }

    internal static void rfy(CSegment* a)
    {
    }

    /// <summary>
    /// Returns the x component of the segment's derivative at t, with the int at offset 0 selecting
    /// the kind. Kind 0 is a straight segment: the end x at offset 12 minus the start x at offset
    /// 4, constant in t, so x from 2 to 5 gives 3. Kind 1 is a cubic Bézier with control x values
    /// at offsets 4, 12, 20 and 28. Its expression expands from 3(1-t)²(P1-P0) + 6t(1-t)(P2-P1) +
    /// 3t²(P3-P2). Any other kind yields 0.
    /// </summary>
    internal static double rfz(CSegment* a, double t)
    {
        double result = 0;
        int type = *((int*)a);
        switch (type)
        {
            case 0:
                result = (double)(*((float*)((IntPtr)a + 12))) - (double)(*((float*)((IntPtr)a + 4 + (8 * 0))));
                break;

            case 1:
                result = ((((-3.0 * *((float*)((IntPtr)a + 4 + (8 * 0)))) * ((1.0 - t) * (1.0 - t)))
                            + ((((((3.0 * *((float*)((IntPtr)a + 12))) + ((9.0 * *((float*)((IntPtr)a + 12))) * (t * t)))
                                        + ((-12.0 * *((float*)((IntPtr)a + 12))) * t))
                                    + ((6.0 * *((float*)((IntPtr)a + 4 + (8 * 2)))) * t))
                                - ((9.0 * *((float*)((IntPtr)a + 4 + (8 * 2)))) * (t * t))) + ((3.0 * *((float*)((IntPtr)a + 4 + (8 * 3)))) * (t * t)))));
                break;
        }

        double rfz = result;
        return rfz;
    }

    /// <summary>
    /// The same derivative for y, read 4 bytes after each x, so the points are (x, y) float pairs 8
    /// bytes apart starting at offset 4.
    /// </summary>
    internal static double rga(CSegment* a, double t)
    {
        double result = 0;
        int type = *((int*)a);
        switch (type)
        {
            case 0:
                result = (double)(*((float*)((IntPtr)a + 16))) - (double)(*((float*)((IntPtr)a + 4 + (8 * 0) + 4)));
                break;

            case 1:
                result = ((((-3.0 * *((float*)((IntPtr)a + 4 + (8 * 0) + 4))) * ((1.0 - t) * (1.0 - t)))
                            + ((((((3.0 * *((float*)((IntPtr)a + 16))) + ((9.0 * *((float*)((IntPtr)a + 16))) * (t * t))) + ((-12.0 * *((float*)((IntPtr)a + 16))) * t))
                                    + ((6.0 * *((float*)((IntPtr)a + 4 + (8 * 2) + 4))) * t))
                                - ((9.0 * *((float*)((IntPtr)a + 4 + (8 * 2) + 4))) * (t * t))) + ((3.0 * *((float*)((IntPtr)a + 4 + (8 * 3) + 4))) * (t * t)))));
                break;
        }

        double ret = result;
        return ret;
    }

    /// <summary>
    /// Speed along the segment: the length of the derivative vector, so a derivative of (3, 4)
    /// gives 5. rfz and rga are each evaluated twice.
    /// </summary>
    internal static double rgb(CSegment* a, double t)
    {
        double rgb = sqrt(((rfz(a, t) * rfz(a, t)) + (rga(a, t) * rga(a, t))));
        return rgb;
    }

    /// <summary>
    /// Integrates rgb over t from 0 to 1 by Romberg's method. old_est holds up to 14 doubles (112
    /// bytes), one per extrapolation level. Each pass halves h2, doubles the midpoint count n,
    /// refines the trapezoid estimate and extrapolates with factors 4, 16 and so on. It stops once
    /// the newest estimate differs from the previous top one by less than kum, or after 14 passes.
    /// </summary>
    internal static double CSegment_CalcLength(CSegment* a)
    {
        double T_to_order_2 = 0;
        double Next;
        double *old_est = (double*)sdt((112));
        double h2 = (1.0 - 0.0);
        *((double*)((IntPtr)old_est + (8 * 0))) = (h2 * (rgb(a, (0.0)) + rgb(a, (1.0))) / 2.0);
        int it = 1;
        int n = 1;
        double diff = (kum + 1);
        while ((diff >= kum)
                    && (it < 14))
        {
            Next = 0.0;
            for (int i = 0; i < n; i++)
            {
                double x = (0.0) + ((i + 0.5) * h2);
                Next = (Next + rgb(a, x));
            }

            // New trapezoid from the old estimate and the midpoint sum; in the straight example,
            // (5 + 1 * 5) / 2 = 5.
            Next = (*((double*)((IntPtr)old_est + (8 * 0))) + (h2 * Next)) / 2;
            double pow4 = 1.0;
            int j = 1;
            // Each level j stores the current value into old_est[j-1] and extrapolates as (4^j *
            // Next - old) / (4^j - 1). With 5 and 5 this stays (20 - 5) / 3 = 5.
            while ((j <= it))
            {
                pow4 = (pow4 * 4.0);
                T_to_order_2 = ((pow4 * Next) - *((double*)((IntPtr)old_est + ((j - 1) * 8)))) / (pow4 - 1);
                *((double*)((IntPtr)old_est + ((j - 1) * 8))) = Next;
                Next = T_to_order_2;
                j = (j + 1);
            }

            // Compares the newest extrapolation with the entry at level it, which was just
            // overwritten. In the straight example diff is 0, so the loop ends after one pass and
            // returns 5.
            diff = fabs(((double)(T_to_order_2) - (double)(*((double*)((IntPtr)old_est + ((it - 1) * 8))))));
            it = (it + 1);
            *((double*)((IntPtr)old_est + ((it - 1) * 8))) = T_to_order_2;
            n += n;
            h2 = 0.5 * h2;
        }

        rws((void*)(old_est));
        double rgd = T_to_order_2;
        return rgd;
    }

    /// <summary>
    /// Returns the double at offset 40, which rgf and the route functions use as this segment's
    /// length.
    /// </summary>
    internal static double rge(CSegment* a)
    {
        double length = *((double*)((IntPtr)a + 40));
        return length;
    }

    /// <summary>
    /// Turns a distance into a parameter by plain proportion, dDist / length, so 15 on a segment of
    /// length 60 gives t = 0.25. It then returns the atan2 of the derivative at that t as the
    /// direction in radians.
    /// </summary>
    internal static double rgf(CSegment* a, double dDist)
    {
        double dt = dDist / *((double*)((IntPtr)a + 40));
        double dy = rga(a, dt);
        double dx = rfz(a, dt);
        double theta = atan2(dy, dx);
        return theta;
    }

    /// <summary>
    /// Bisects t in [0, 1], starting at m = 0.5 and comparing rgc(a, 0, m) with dDist. A value that
    /// is too large moves max down to m, otherwise min moves up, until the two differ by at most
    /// 1.0. For example, if rgc at 0.5 exceeds dDist by more than 1.0, the next try is m = 0.25.
    /// </summary>
    internal static double CSegment_GetParamAtDistance(CSegment* a, double dDist)
    {
        double ret;
        double m, min = 0.0;
        double max = 1.0;
        m = (min + max) / 2;
        ret = rgc(a, 0.0, m);
        while (fabs(ret - dDist) > 1.0)
        {
            if ((ret > dDist))
            {
                max = m;
            }

            else
            {
                min = m;
            }

            m = (min + max) / 2;
            ret = rgc(a, 0.0, m);
        }

        double rgg = m;
        return rgg;
    }

    /// <summary>
    /// Runs rfy, whose body is empty. It calls delete only when bit 0 of A_0 is set, and returns
    /// the pointer either way.
    /// </summary>
    internal static void* CSegment_ScalarDeletingDestructor(CSegment* a, uint A_0)
    {
        rfy(a);
        if ((A_0 & 1) != 0)
        {
            delete((void*)(a));
        }

        void* result = (void*)(a);
        return result;
    }

    /// <summary>
    /// Sums rge over every segment pointer in the array that the route path is cast to; with no
    /// segments the result is 0.
    /// </summary>
    internal static double RoutePathGetLength(CRoutePath* a)
    {
        double length = 0;

        for (int i = 0, c = rhd((ak*)(a)); i < c; i++)
        {
            length = length + rge((CSegment*)(*((int*)slv((ak*)(a), i)))); }

        double rgl = length;
        return rgl;
    }

    /// <summary>
    /// Subtracts each segment's length from dDist until the remainder fits within a segment, then
    /// asks that segment for its angle at the remainder. With lengths 10 and 20 and dDist 15, the
    /// first segment is skipped and 5 goes to the second. A distance past the total, or an empty
    /// path, returns 0.
    /// </summary>
    internal static double RoutePathGetAngleAtDistance(CRoutePath* a, double dDist)
    {
        double dTmpDis = 0;
        double theta = 0;

        double dSegLen;
        for (int i = 0, c = rhd((ak*)(a)); i < c; i++)
        { dSegLen = rge((CSegment*)(*((int*)slv((ak*)(a), i)))); 
            if (dDist <= dSegLen)
            {
                theta = rgf((CSegment*)(*((int*)slv((ak*)(a), i))), dDist);
                break;
            }

            else
            {
                dDist = dDist - dSegLen;
            }
        }

        double rgn = theta;
        return rgn;
    }

    /// <summary>
    /// The current position along the route is the double at offset 24. SetPos replaces it and
    /// OffsetPos adds to it, with no clamping to the path length.
    /// </summary>
    internal static void RoutePathSetPos(CRoutePath* a, double dPosDis)
    {
        *((double*)((IntPtr)a + 24)) = dPosDis;
    }

    internal static void RoutePathOffsetPos(CRoutePath* a, double dOffsetDis)
    {
        *((double*)((IntPtr)a + 24)) = *((double*)((IntPtr)a + 24)) + dOffsetDis;
    }

    internal static double RoutePathGetCurAngle(CRoutePath* a)
    {
        double result = RoutePathGetAngleAtDistance(a, *((double*)((IntPtr)a + 24)));
        return result;
    }

    /// <summary>
    /// Writes the point at the current position into pF and returns pF, so the call can sit inside
    /// an expression.
    /// </summary>
    internal static Gdiplus.PointF* RoutePathGetCurPoint(CRoutePath* a, Gdiplus.PointF* pF)
    {
        RoutePathGetPointAtDistance(a, pF, *((double*)((IntPtr)a + 24)));
        Gdiplus.PointF* result = pF;
        return result;
    }

    /// <summary>
    /// Returns 1 only while the position is strictly below the total length, and the length is
    /// summed again on every call.
    /// </summary>
    internal static int RoutePathIsPosBeforeEnd(CRoutePath* a)
    {
        int rgs;
        if ((*((double*)((IntPtr)a + 24)) < RoutePathGetLength(a)))
        {
            rgs = 1;
        }

        else
        {
            rgs = 0;
        }

        int result = rgs;
        return result;
    }

    internal static void rgu(CRidge* a)
    {
    }

    internal static Gdiplus.GraphicsPath* CRidge_GetPath(CRidge* a)
    {
        Gdiplus.GraphicsPath* pathTemp = (Gdiplus.GraphicsPath*)(*((int*)((IntPtr)a + 16)));
        return pathTemp;
    }

    /// <summary>
    /// Element count at offset 8, the same field that the resize and indexing code maintain.
    /// </summary>
    internal static int rhd(ak* a)
    {
        int result = *((int*)((IntPtr)a + 8));
        return result;
    }

    /// <summary>
    /// Resizes to 0, and passing -1 keeps the stored grow-by step.
    /// </summary>
    internal static void SegmentArray_RemoveAll(ak* a)
    {
        rhl(a, 0, -1);
    }

    /// <summary>
    /// Address of element nIndex in a buffer of 4-byte pointers; out-of-range indexes throw. slv
    /// below behaves identically.
    /// </summary>
    internal static CSegment** SegmentArray_ElementAt(ak* a, int nIndex)
    {
        CSegment** result = default(CSegment**);
        if (((nIndex >= 0) && (nIndex < *((int*)((IntPtr)a + 8)))))
        {
            result = (CSegment**)(*((int*)((IntPtr)a + 4)) + (nIndex * 4));
        }

        else
        {
            AfxThrowInvalidArgException();
        }

        return result;
    }

    internal static CSegment** slv(ak* a, int nIndex)
    {
        CSegment** result = default(CSegment**);
        if (((nIndex >= 0) && (nIndex < *((int*)((IntPtr)a + 8)))))
        {
            result = (CSegment**)(*((int*)((IntPtr)a + 4)) + (nIndex * 4));
        }

        else
        {
            AfxThrowInvalidArgException();
        }

        return result;
    }

    /// <summary>
    /// Appends by calling SegmentArray_SetAtGrow at index count and returns that index, so a
    /// three-element array yields 3 and then holds four.
    /// </summary>
    internal static int SegmentArray_Add(ak* a, CSegment* newElement)
    {
        int nIndex = *((int*)((IntPtr)a + 8));
        SegmentArray_SetAtGrow(a, nIndex, newElement);
        int result = nIndex;
        return result;
    }

    /// <summary>
    /// After lri, the maz branch passes the count to sdv, while the other takes a count from sdu
    /// and resizes to it with the step kept. Both then give the buffer and the now-current count to
    /// rhn, so a load fills exactly the new slots.
    /// </summary>
    internal static void SegmentArray_Serialize(ak* a, CArchive* pArchive)
    {
        lri((CObject*)a, pArchive);
        if ((maz(pArchive) != 0))
        {
            sdv(pArchive, (uint)(*((int*)((IntPtr)a + 8))));
        }

        else
        {
            uint nNewSize = sdu(pArchive);
            rhl(a, (int)(nNewSize), -1);
        }

        rhn(pArchive, (CSegment**)(*((int*)((IntPtr)a + 4))), *((int*)((IntPtr)a + 8)));
    }

    internal static int rhj(qz* a)
    {
        int result = *((int*)((IntPtr)a + 8));
        return result;
    }

    internal static void rhl(ak* a, int nNewSize, int nGrowBy)
    {
        if (nNewSize < 0 || nNewSize > int.MaxValue / 4)
        {
            AfxThrowInvalidArgException();
        }

        if ((nGrowBy >= 0))
        {
            *((int*)((IntPtr)a + 16)) = nGrowBy;
        }

        int newSize = 0;
        CSegment** pNewData = default(CSegment**);

        if (nNewSize == 0)
        {
            if (*((int*)((IntPtr)a + 4)) != 0)
            {
                rws(*((int*)((IntPtr)a + 4)));
                *((int*)((IntPtr)a + 4)) = 0;
            }

            *((int*)((IntPtr)a + 12)) = 0;
            *((int*)((IntPtr)a + 8)) = 0;
        }
        else
        {
            byte* pTmpData;
            CSegment** pNew;
            if ((*((int*)((IntPtr)a + 4)) == 0))
            {
                uint size = (uint)(nNewSize > *((int*)((IntPtr)a + 16))
                    ? nNewSize
                    : *((int*)((IntPtr)a + 16)));
                if (size > int.MaxValue / 4)
                {
                    AfxThrowInvalidArgException();
                }
                pTmpData = (byte*)(sdt((size * 4)));
                *((int*)((IntPtr)a + 4)) = (int)pTmpData;
                memset((*((int*)((IntPtr)a + 4))), 0, (size * 4));
                for (int i = 0; i < nNewSize; i++)
                {
                    pNew = (CSegment**)@new(4u, (*((int*)((IntPtr)a + 4)) + (i * 4)));
                }

                *((int*)((IntPtr)a + 8)) = nNewSize;
                *((int*)((IntPtr)a + 12)) = (int)(size);
            }
            else if ((nNewSize <= *((int*)((IntPtr)a + 12))))
            {
                if ((nNewSize > *((int*)((IntPtr)a + 8))))
                {
                    memset((*((int*)((IntPtr)a + 4)) + (*((int*)((IntPtr)a + 8)) * 4)), 0, (uint)((nNewSize - *((int*)((IntPtr)a + 8))) * 4));
                    for (int i = 0; i < (nNewSize - *((int*)((IntPtr)a + 8))); i++)
                    {
                        pNew = (CSegment**)@new(4u, ((*((int*)((IntPtr)a + 4)) + (*((int*)((IntPtr)a + 8)) * 4)) + (i * 4)));
                    }
                }

                *((int*)((IntPtr)a + 8)) = nNewSize;
            }

            else
            {
                // Derived step examples: count 80 gives 10, while count 20000 gives 2500, which is
                // clamped to 1024.
                nGrowBy = *((int*)((IntPtr)a + 16));
                if ((nGrowBy == 0))
                {
                    nGrowBy = *((int*)((IntPtr)a + 8)) / 8;
                    nGrowBy = ((nGrowBy < 4) ? 4 : ((nGrowBy > 1024) ? 1024 : nGrowBy));
                }
                if ((nNewSize < *((int*)((IntPtr)a + 12)) + nGrowBy))
                {
                    newSize = *((int*)((IntPtr)a + 12)) + nGrowBy;
                }

                else
                {
                    newSize = nNewSize;
                }

                if ((newSize < *((int*)((IntPtr)a + 12))) || (newSize > int.MaxValue / 4))
                {
                    AfxThrowInvalidArgException();
                }
                pNewData = (CSegment**)(sdt((uint)((newSize * 4))));
                Checked_memcpy_s((void*)(pNewData), (uint)((newSize * 4)), *((int*)((IntPtr)a + 4)), (uint)((*((int*)((IntPtr)a + 8)) * 4)));
                memset((void*)((IntPtr)pNewData + (*((int*)((IntPtr)a + 8)) * 4)), 0, (uint)((nNewSize - *((int*)((IntPtr)a + 8))) * 4));
                for (int i = 0; i < (nNewSize - *((int*)((IntPtr)a + 8))); i++)
                {
                    pNew = (CSegment**)@new(4u, (void*)(((IntPtr)pNewData + (*((int*)((IntPtr)a + 8)) * 4)) + (i * 4)));
                }

                rws(*((int*)((IntPtr)a + 4)));
                *((int*)((IntPtr)a + 4)) = (int)pNewData;
                *((int*)((IntPtr)a + 8)) = nNewSize;
                *((int*)((IntPtr)a + 12)) = newSize;
            }
        }
    }

    /// <summary>
    /// Same chunked transfer as SerializePointElements for 4-byte elements. The 0x1fffffff cap
    /// keeps each chunk at most 0x7FFFFFFC bytes.
    /// </summary>
    internal static void rhn(CArchive* ar, CSegment** pElements, int nCount)
    {
        int bValid;
        uint cbWrite;
        if (((nCount != 0)
                    && (pElements == null)))
        {
            bValid = 0;
        }
        else
        {
            bValid = 1;
        }

        int nResult = bValid;
        if ((nResult == 0))
        {
            AfxThrowInvalidArgException();
        }

        if ((maz(ar) != 0))
        {
            uint cbData = (uint)nCount;
            while ((cbData > 0))
            {
                uint cbSegment;
                if ((cbData < 0x1fffffff))
                {
                    cbSegment = cbData;
                }

                else
                {
                    cbSegment = 0x1fffffff;
                }

                cbWrite = cbSegment;
                sds(ar, (void*)(pElements), (cbWrite * 4));
                cbData = (cbData - cbWrite);
                pElements = (CSegment**)(((IntPtr)pElements + (int)((cbWrite * 4))));
            }

        }

        else
        {
            uint cbData = (uint)nCount;
            while ((cbData > 0))
            {
                uint cbSegment;
                if ((cbData < 0x1fffffff))
                {
                    cbSegment = cbData;
                }

                else
                {
                    cbSegment = 0x1fffffff;
                }

                ndk(ar, (void*)(pElements), (cbSegment * 4));
                cbData = (cbData - cbSegment);
                pElements = (CSegment**)(((IntPtr)pElements + (int)((cbSegment * 4))));
            }
        }
    }

    /// <summary>
    /// Takes the top byte of the packed ARGB value: 0x80FF0000 gives 0x80, or 128. The sign bits
    /// from the arithmetic shift are dropped by the byte cast.
    /// </summary>
    internal static byte Color_GetAlpha(Gdiplus.Color* a)
    {
        byte ret = (byte)((*((int*)a) >> 24));
        return ret;
    }

    /// <summary>
    /// Delegates to the CRT's _time64, which also stores the time at _Time when that pointer is not
    /// null.
    /// </summary>
    internal static long CrtTime(long* _Time)
    {
        long now = _time64(_Time);
        return now;
    }

    /// <summary>
    /// Uses the native pen handle at offset 0 and returns whatever Pen_SetStatus gives back for the
    /// call's status.
    /// </summary>
    internal static Gdiplus.Status Pen_SetLineCap(Gdiplus.Pen* a, Gdiplus.LineCap startCap, Gdiplus.LineCap endCap, Gdiplus.DashCap dashCap)
    {
        Gdiplus.Status result = Pen_SetStatus(a, GdipSetPenLineCap197819(*((int*)a), startCap, endCap, dashCap));
        return result;
    }

    /// <summary>
    /// Hands each of the pointers at offsets 4 and 8 to rws only when it is nonzero.
    /// </summary>
    internal static void PathData_Destruct(Gdiplus.PathData* a)
    {
        if (*((int*)((IntPtr)a + 4)) != 0)
        {
            rws(*((int*)((IntPtr)a + 4)));
        }

        if (*((int*)((IntPtr)a + 8)) != 0)
        {
            rws(*((int*)((IntPtr)a + 8)));
        }
    }

    /// <summary>
    /// Zeroes the count at offset 0 and both pointers, so PathData_Destruct on an unfilled object
    /// skips both rws calls.
    /// </summary>
    internal static Gdiplus.PathData* PathData_Construct(Gdiplus.PathData* a)
    {
        *((int*)a) = 0;
        *((int*)((IntPtr)a + 4)) = 0;
        *((int*)((IntPtr)a + 8)) = 0;
        return a;
    }

    /// <summary>
    /// Raises _X to an integer power by squaring: each set bit of |_Y| multiplies the result by the
    /// current square. For 3^5 the bits 101 give 3 * 81 = 243. A negative exponent returns the
    /// reciprocal, so 2^-2 = 0.25, and _Y = 0 returns 1.
    /// </summary>
    internal static double _Pow_int(double _X, int _Y)
    {
        uint n;
        if ((_Y >= 0))
        {
            n = (uint)(_Y);
        }

        else
        {
            n = (uint)(-_Y);
        }

        double x = 1.0;
        while (true)
        {
            if ((n & 1) != 0)
            {
                x = (x * _X);
            }

            n >>= 1;
            if ((n == 0))
            {
                double rhu;
                if ((_Y < 0))
                {
                    rhu = (1.0 / x);
                }

                else
                {
                    rhu = x;
                }

                double result = rhu;
                return result;
            }

            _X = (_X * _X);
        }
    }

    internal static double pow(double _X, int _Y)
    {
        double result = _Pow_int(_X, _Y);
        return result;
    }

    /// <summary>
    /// The indices at offsets 4 and 8 use -1 for unset; this returns 1 only when the first is unset
    /// and the second is set.
    /// </summary>
    internal static int CSealBase_HasSecondIndexOnly(CSealBase* a)
    {
        int bRet;
        if (((*((int*)((IntPtr)a + 4))) == -1)
                    && ((*((int*)((IntPtr)a + 8))) != -1))
        {
            bRet = 1;
        }
        else
        {
            bRet = 0;
        }

        int result = bRet;
        return result;
    }

    /// <summary>
    /// Returns 1 when at least one of the two indices differs from -1.
    /// </summary>
    internal static int CSealBase_HasAnyIndex(CSealBase* a)
    {
        int ria;
        if (((*((int*)((IntPtr)a + 4))) != -1)
                    || ((*((int*)((IntPtr)a + 8))) != -1))
        {
            ria = 1;
        }
        else
        {
            ria = 0;
        }

        return ria;
    }

    internal static void CSealBase_SetFirstIndex(CSealBase* a, int index)
    {
        *((int*)((IntPtr)a + 4)) = index;
    }

    internal static void CSealBase_SetSecondIndex(CSealBase* a, int index)
    {
        *((int*)((IntPtr)a + 8)) = index;
    }

    /// <summary>
    /// The CRect at offset 12 (16 bytes, up to offset 28) supplies the center, which is written
    /// into cpRal and returned.
    /// </summary>
    internal static CPoint* CSealBase_GetCenterPoint(CSealBase* a, CPoint* cpRal)
    {
        CRect_CenterPoint((CRect*)((IntPtr)a + 12), cpRal);
        CPoint* result = cpRal;
        return result;
    }

    /// <summary>
    /// When the GDI object embedded at offset 28 holds a nonzero handle at its offset 4, deletes it
    /// and zeroes that slot; otherwise nothing happens.
    /// </summary>
    internal static void CSealBase_SynchSealBaseObject(CSealBase* a)
    {
        if (*((int*)((IntPtr)a + 28 + 4)) != 0)
        {
            CGdiObject_DeleteObject((CGdiObject*)((IntPtr)a + 28));
            *((int*)((IntPtr)a + 28 + 4)) = 0;
        }
    }

    /// <summary>
    /// On the maz branch, schema 0 writes only the rect and the locked flag at offset 36, while any
    /// other schema also writes both indices. On load, schema 0 resets the indices to -1 and schema
    /// 1 reads them. Any other schema throws an archive exception with code 7.
    /// </summary>
    internal static void CSealBase_Serialize(CSealBase* a, CArchive* ar)
    {
        uint nVersion = CArchive_GetObjectSchema(ar);
        if ((maz(ar) != 0))
        {
            if (nVersion == 0)
            {
                slg(rdg(ar, (tagRECT*)(((IntPtr)a + 12))), *((int*)((IntPtr)a + 36)));
            }
            else
            {
                slg(slg(slg(rdg(ar, (tagRECT*)(((IntPtr)a + 12))), *((int*)((IntPtr)a + 36))), *((int*)((IntPtr)a + 4))), *((int*)((IntPtr)a + 8)));
            }
        }

        else
        {
            switch (nVersion)
            {
                case 0:
                    sli(mor(ar, (tagRECT*)(((IntPtr)a + 12))), ((int*)((IntPtr)a + 36)));
                    *((int*)((IntPtr)a + 4)) = -1;
                    *((int*)((IntPtr)a + 8)) = -1;
                    break;

                case 1:
                    sli(sli(sli(mor(ar, (tagRECT*)(((IntPtr)a + 12))), ((int*)((IntPtr)a + 36))), ((int*)((IntPtr)a + 4))), ((int*)((IntPtr)a + 8)));
                    break;

                default:
                    AfxThrowArchiveException(7, null);
                    break;
            }
        }
    }

    internal static int CSealBase_IsLocked(CSealBase* a)
    {
        int result = *((int*)((IntPtr)a + 36));
        return result;
    }

    /// <summary>
    /// Writes only when the value differs; the stored result is the same either way.
    /// </summary>
    internal static void CSealBase_SetLocked(CSealBase* a, int bLocked)
    {
        if (*((int*)((IntPtr)a + 36)) != bLocked)
        {
            *((int*)((IntPtr)a + 36)) = bLocked;
        }
    }

    /// <summary>
    /// Passes exactly the 16 bytes of a tagRECT to ndk and returns ar, so it chains with the sli
    /// calls in the Serialize routines.
    /// </summary>
    internal static CArchive* mor(CArchive* ar, tagRECT* rect)
    {
        ndk(ar, (void*)(rect), 16);
        CArchive* result = ar;
        return result;
    }

    /// <summary>
    /// Counterpart of mor that passes the 16 bytes to sds, chaining with slg.
    /// </summary>
    internal static CArchive* rdg(CArchive* ar, tagRECT* rect)
    {
        sds(ar, (void*)(rect), 16);
        CArchive* result = ar;
        return result;
    }

    internal static CRuntimeClass* CSealLineBase_GetBaseClass()
    {
        CRuntimeClass* result = sar();
        return result;
    }

    /// <summary>
    /// Line-base layout as read here: closed flag at 48, current index at 52, point array at 56,
    /// GraphicsPath at 76.
    /// </summary>
    internal static int CSealLineBase_GetCurIndex(CSealLineBase* a)
    {
        int result = *((int*)((IntPtr)a + 52));
        return result;
    }

    /// <summary>
    /// Stores iCurIndex only when it is below the point count; larger values leave the old index in
    /// place.
    /// </summary>
    internal static void CSealLineBase_SetCurIndex(CSealLineBase* a, int iCurIndex)
    {
        if ((iCurIndex < PointArray_GetSize((an*)((IntPtr)a + 56))))
        {
            *((int*)((IntPtr)a + 52)) = iCurIndex;
        }
    }

    internal static int CSealLineBase_IsClosed(CSealLineBase* a)
    {
        int result = *((int*)((IntPtr)a + 48));
        return result;
    }

    internal static int rjg(CSealLineBase* a)
    {
        int result = PointArray_GetSize((an*)((IntPtr)a + 56));
        return result;
    }

    /// <summary>
    /// Resets the GraphicsPath at offset 76 first, then calls rde on the object as a CItemBase.
    /// </summary>
    internal static void CSealLineBase_ResetPath(CSealLineBase* a)
    {
        GraphicsPath_Reset((Gdiplus.GraphicsPath*)((IntPtr)a + 76));
        rde((CItemBase*)(a));
    }

    /// <summary>
    /// Empties through rez: the buffer goes to rws and the count and capacity drop to 0.
    /// </summary>
    internal static void PointArray_RemoveAll(an* a)
    {
        rez(a, 0, -1);
    }

    /// <summary>
    /// Same bounds-checked address as PointArray_ElementAt.
    /// </summary>
    internal static CPoint* PointArray_Item(an* a, int nIndex)
    {
        CPoint* result = PointArray_ElementAt(a, nIndex);
        return result;
    }

    internal static void CCharSizeAnchor_Destruct(CCharSizeAnchor* a)
    {
        CKuangAnchorBase_Destruct((CKuangAnchorBase*)(a));
    }

    /// <summary>
    /// Sets the colors (normal first, then active), the device size and the rect on the base before
    /// calling rmj with dc, so rmj sees the values just set.
    /// </summary>
    internal static void CCharSizeAnchor_DrawRect(CCharSizeAnchor* a, CRect rcLog, CDC* dc, uint clrActi, uint clrNor, int iDevSize)
    {
        CKuangAnchorBase_SetColor((CKuangAnchorBase*)(a), clrNor, clrActi);
        CKuangAnchorBase_SetDevSize((CKuangAnchorBase*)(a), iDevSize);
        CKuangAnchorBase_SetRect((CKuangAnchorBase*)(a), rcLog);
        rmj((CKuangAnchorBase*)(a), dc);
    }

    /// <summary>
    /// Remaps CKuangAnchorBase_HitTest's hit code r: r of 2 or 6 becomes 0, r of 3..5 drops by 1, and r of 7..8 drops by
    /// 2. Any other code is returned unchanged.
    /// </summary>
    internal static int CCharSizeAnchor_HitTest(CCharSizeAnchor* a, CPoint ptLog)
    {
        int result = CKuangAnchorBase_HitTest((CKuangAnchorBase*)(a), ptLog);
        int iHit = result;
        // Shifting by 2 maps codes 2..8 onto the switch cases 0..6; smaller or larger codes match
        // no case.
        iHit = (iHit - 2);
        switch (iHit)
        {
            case 0:
            case 4:
                result = 0;
                break;

            case 1:
            case 2:
            case 3:
                result -= 1;
                break;

            case 5:
            case 6:
                result -= 2;
                break;
        }

        return result;
    }

    internal static CRect* CCharSizeAnchor_GetDragRect(CCharSizeAnchor* a, CRect* b, CPoint ptLog)
    {
        CKuangAnchorBase_GetDragRect((CKuangAnchorBase*)(a), b, ptLog);
        CRect* result = b;
        return result;
    }

    /// <summary>
    /// Zeroes the attached item pointer at 104, the draw flags at 108 and 112, and the ints at 116,
    /// 172 and 176, then empties the anchor array at offset 84.
    /// </summary>
    internal static void CItemAnchor_Reset(CItemAnchor* a)
    {
        *((int*)((IntPtr)a + 172)) = 0;
        *((int*)((IntPtr)a + 104)) = 0;
        *((int*)((IntPtr)a + 176)) = 0;
        *((int*)((IntPtr)a + 108)) = 0;
        *((int*)((IntPtr)a + 112)) = 0;
        *((int*)((IntPtr)a + 116)) = 0;
        AnchorArray_RemoveAll((ap*)((IntPtr)a + 84));
    }

    /// <summary>
    /// Stores pItem at offset 104, where IsImageItem and SetItemSize read it. Both colors get the
    /// same value and the device size is 8, then CItemAnchor_PlaceAt places the anchor at ptCent.
    /// </summary>
    internal static void CItemAnchor_AttachItem(CItemAnchor* a, CItemBase* pItem, CPoint ptCent, CDC* dc)
    {
        *((int*)((IntPtr)a + 104)) = (int)pItem;
        uint clrActi;
        uint clrNor = 12583024;
        clrActi = 12583024;
        CKuangAnchorBase_SetColor((CKuangAnchorBase*)(a), clrNor, clrActi);
        CKuangAnchorBase_SetDevSize((CKuangAnchorBase*)(a), 8);
        CItemAnchor_PlaceAt(a, ptCent, dc);
    }

    /// <summary>
    /// Returns 1 when ryb on the attached item and qnu() is nonzero, else 0.
    /// </summary>
    internal static int CItemAnchor_IsImageItem(CItemAnchor* a)
    {
        int rkg;
        if ((ryb(*((int*)((IntPtr)a + 104)), qnu()) != 0))
        {
            rkg = 1;
        }

        else
        {
            rkg = 0;
        }

        return rkg;
    }

    /// <summary>
    /// The CCharSizeAnchor embedded at offset 64 takes the new size and is passed to rmj with dc
    /// right away.
    /// </summary>
    internal static void CItemAnchor_SetCharSize(CItemAnchor* a, CDC* dc, CSize szChar)
    {
        CCharSizeAnchor_SetCharSize((CCharSizeAnchor*)((IntPtr)a + 64), szChar);
        rmj((CKuangAnchorBase*)((IntPtr)a + 64), dc);
    }

    /// <summary>
    /// Wraps SealAfx_SetSize in two rwy calls on the view's document, with code 3 before and code 4
    /// after, both naming the attached item.
    /// </summary>
    internal static void CItemAnchor_SetItemSize(CItemAnchor* a, CSize szNew, CNetSeal3View* pView)
    {
        rwy((CDocument*)(lrs(pView)), 0, 3, *((int*)((IntPtr)a + 104)));
        SealAfx_SetSize(*((int*)((IntPtr)a + 104)), szNew);
        rwy((CDocument*)(lrs(pView)), 0, 4, *((int*)((IntPtr)a + 104)));
    }

    /// <summary>
    /// An index outside 0..count-1 returns 0 with nothing changed. Otherwise it removes that one
    /// anchor, runs rky over the remaining ones and returns 1.
    /// </summary>
    internal static int CItemAnchor_RemoveAnchor(CItemAnchor* a, CNetSeal3View* pView, CDC* dc, int index)
    {
        int rkr;
        if (((index < 0)
                    || (index >= rlo((ap*)((IntPtr)a + 84)))))
        {
            rkr = 0;
        }
        else
        {
            AnchorArray_RemoveAt((ap*)((IntPtr)a + 84), index, 1);
            rky(a, dc, pView);
            rkr = 1;
        }

        return rkr;
    }

    internal static CRect* CItemAnchor_GetRect(CItemAnchor* a, CRect* b)
    {
        CKuangAnchorBase_GetRect((CKuangAnchorBase*)(a), b);
        CRect* result = b;
        return result;
    }

    /// <summary>
    /// Draw order: the frame only when the flag at 108 is set, then the single anchor at offset 20,
    /// then the anchor at 64 only when the flag at 112 is set, and last each array anchor unless
    /// rlp returns nonzero.
    /// </summary>
    internal static void CItemAnchor_Draw(CItemAnchor* a, CDC* dc)
    {
        if (*((int*)((IntPtr)a + 108)) != 0)
        {
            rmj((CKuangAnchorBase*)(a), dc);
        }

        CSingleAnchorBase_Draw((CSingleAnchorBase*)((IntPtr)a + 20), dc);
        if (*((int*)((IntPtr)a + 112)) != 0)
        {
            rmj((CKuangAnchorBase*)((IntPtr)a + 64), dc);
        }

        if (rlp((ap*)((IntPtr)a + 84)) != 0)
        {
        }
        else
        {
            for (int i = 0; i < rlo((ap*)((IntPtr)a + 84)); i += 1)
            {
                CSingleAnchorBase_Draw((CSingleAnchorBase*)AnchorArray_ElementAt((ap*)((IntPtr)a + 84), i), dc);
            }
        }
    }

    /// <summary>
    /// Visits the same array anchors as the last step of CItemAnchor_Draw, calling
    /// CSingleAnchorBase_Redraw with the view on each. A nonzero rlp skips the loop, and rlo is
    /// read again on every pass.
    /// </summary>
    internal static void rky(CItemAnchor* a, CDC* dc, CNetSeal3View* pView)
    {
        if (rlp((ap*)((IntPtr)a + 84)) != 0)
        {
        }
        else
        {
            for (int i = 0; i < rlo((ap*)((IntPtr)a + 84)); i += 1)
            {
                CSingleAnchorBase_Redraw((CSingleAnchorBase*)AnchorArray_Item((ap*)((IntPtr)a + 84), i), dc, pView);
            }
        }
    }
}
