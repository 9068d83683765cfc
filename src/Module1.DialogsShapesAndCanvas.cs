internal partial class Module1 {
    /// <summary>
    /// Flips the checked state kept at offset 116 between 0 and 1, whatever nonzero value it held.
    /// It then passes message 273 to lvp, with this control's ID masked to its low 16 bits and a
    /// zero last argument, for the window lvi returns. The flip must come first, so anything
    /// reacting to that message sees the new state.
    /// </summary>
    internal static unsafe void CPropertyCheck_OnClicked(CPropertyCheck* a) {
        int b;
        if (*(int*)((nint)a + 116) == 0) {
            b = 1;
        } else {
            b = 0;
        }
        *(int*)((nint)a + 116) = b;
        lvp(lvi((CWnd*)a), 273u, (ushort)(CWnd_GetDlgCtrlID((CWnd*)a) & 65535), 0);
    }
    /// <summary>
    /// Lets the base handler run first for every message, then overrides two of them. For 241 it
    /// stores the state given in wParam. For 240 it writes the stored state to pResult. Both mark
    /// the message handled by returning 1. Any other message keeps the base result.
    /// </summary>
    internal static unsafe int CPropertyCheck_OnWndMsg(CPropertyCheck* a, uint message, uint wParam, int lParam, int* pResult) {
        int b = CWnd_OnWndMsg((CWnd*)a, message, wParam, lParam, pResult);
        int c, d;
        if (message == 241u) {
            // Only a wParam of exactly 1 counts as checked. A value such as 2 clears the stored
            // state to 0.
            if (wParam == 1u) {
                d = 1;
            } else {
                d = 0;
            }
            *(int*)((nint)a + 116) = d;
            b = 1;
        } else if (message == 240u) {
            // Any nonzero stored value is reported as 1, so callers only ever see 0 or 1.
            if (*(int*)((nint)a + 116) != 0) {
                c = 1;
            } else {
                c = 0;
            }
            *pResult = c;
            b = 1;
        }
        int e = b;
        return e;
    }
    internal static unsafe CRuntimeClass* CPropertyCheck_GetBaseClass() {
        CRuntimeClass* a = CButton_GetThisClass();
        return a;
    }
    internal static unsafe AFX_MSGMAP* CPropertyStatic_GetMessageMap(CPropertyStatic* a) {
        AFX_MSGMAP* b = CPropertyStatic_GetThisMessageMap();
        return b;
    }
    /// <summary>
    /// Returning 1 without painting tells the framework the background is already erased. Any
    /// painting of the background is left to other handlers.
    /// </summary>
    internal static unsafe int CPropertyStatic_OnEraseBkgnd(CPropertyStatic* a, CDC* pDC) {
        int b = 1;
        return b;
    }
    internal static unsafe Gdiplus.Status Graphics_DrawLine(Gdiplus.Graphics* a, Gdiplus.Pen* pen, float x1, float y1, float x2, float y2) {
        // The native graphics handle sits at offset 0 of the wrapper and the native pen at offset
        // 0 of the pen. The call's status is passed through mnq together with the graphics object.
        Gdiplus.Status b = mnq(a, GdipDrawLine(*(Gdiplus.GpGraphics**)a, *(Gdiplus.GpPen**)pen, x1, y1, x2, y2));
        return b;
    }
    internal static unsafe void Pen_Destroy(Gdiplus.Pen* a) {
        // Releases only the native pen held at offset 0. The wrapper's own memory is freed by the
        // scalar deleting destructor below when its flag asks for it.
        GdipDeletePen(*(Gdiplus.GpPen**)a);
    }
    internal static unsafe Gdiplus.Pen* Pen_Construct(Gdiplus.Pen* a, Gdiplus.Color* color, float width) {
        // Offset 0 is zeroed before the native create, so the handle slot is null if creation
        // fails. The create call's status is stored at offset 4, where Pen_SetStatus later records
        // errors.
        Gdiplus.Unit b = Gdiplus.Unit.UnitWorld;
        *(int*)a = 0;
        *(int*)((nint)a + 4) = (int)GdipCreatePen1(Color_GetValue(color), width, b, (Gdiplus.GpPen**)a);
        return a;
    }
    /// <summary>
    /// Zeroes all four floats, so the rectangle starts at the origin with zero width and height.
    /// The fields are written from offset 12 down to 0.
    /// </summary>
    internal static unsafe Gdiplus.RectF* RectF_Construct(Gdiplus.RectF* a) {
        *(float*)((nint)a + 12) = 0f;
        *(float*)((nint)a + 8) = 0f;
        *(float*)((nint)a + 4) = 0f;
        *(float*)a = 0f;
        return a;
    }
    internal static unsafe CFont* CDC_GetCurrentFont(CDC* a) {
        // The device-context handle is read from offset 4 of the CDC. GetCurrentObject is called
        // with type 6 to fetch the selected font, which CFont_FromHandle then wraps.
        CFont* b = CFont_FromHandle((HFONT__*)GetCurrentObject(*(HDC__**)((nint)a + 4), 6u));
        return b;
    }
    internal static unsafe Gdiplus.Status Graphics_FillPolygon(Gdiplus.Graphics* a, Gdiplus.Brush* brush, Gdiplus.PointF* points, int count, Gdiplus.FillMode fillMode) {
        // The native brush is read from offset 4 of the brush wrapper, unlike pens and paths,
        // whose native pointers sit at offset 0.
        Gdiplus.Status b = mnq(a, GdipFillPolygon(*(Gdiplus.GpGraphics**)a, *(Gdiplus.GpBrush**)((nint)brush + 4), points, count, fillMode));
        return b;
    }
    internal static unsafe Gdiplus.Status Graphics_FillPolygon(Gdiplus.Graphics* a, Gdiplus.Brush* brush, Gdiplus.PointF* points, int count) {
        // Convenience overload that always fills with the alternate fill mode.
        Gdiplus.Status b = Graphics_FillPolygon(a, brush, points, count, Gdiplus.FillMode.FillModeAlternate);
        return b;
    }
    internal static unsafe Gdiplus.Color* Color_Construct(Gdiplus.Color* a) {
        *(int*)a = -16777216;
        return a;
    }
    internal static unsafe CRuntimeClass* CPropStyleComBox_GetBaseClass() {
        CRuntimeClass* a = CComboBox_GetThisClass();
        return a;
    }
    internal static unsafe AFX_MSGMAP* CPropStyleComBox_GetMessageMap(CPropStyleComBox* a) {
        AFX_MSGMAP* b = CPropStyleComBox_GetThisMessageMap();
        return b;
    }
    /// <summary>
    /// Fixes every owner-drawn item at 20 high and 10 wide. It writes the Win32 MEASUREITEMSTRUCT
    /// height field at offset 16 and width field at offset 12, whatever the item.
    /// </summary>
    internal static unsafe void CPropStyleComBox_MeasureItem(CPropStyleComBox* a, tagMEASUREITEMSTRUCT* lpMeasureItemStruct) {
        *(int*)((nint)lpMeasureItemStruct + 16) = 20;
        *(int*)((nint)lpMeasureItemStruct + 12) = 10;
    }
    /// <summary>
    /// Always reports items as equal, so a sorted list keeps no particular order among them.
    /// </summary>
    internal static unsafe int CPropStyleComBox_CompareItem(CPropStyleComBox* a, tagCOMPAREITEMSTRUCT* lpCompareItemStruct) {
        int b = 0;
        return b;
    }
    /// <summary>
    /// Index -1 sets the height of the selection field to 16, and index 0 sets the list items to
    /// 20. lro is then called on the control with argument 1.
    /// </summary>
    internal static unsafe void CPropStyleComBox_PreSubclassWindow(CPropStyleComBox* a) {
        CComboBox_SetItemHeight((CComboBox*)a, -1, 16u);
        CComboBox_SetItemHeight((CComboBox*)a, 0, 20u);
        lro((CWnd*)a, 1);
    }
    internal static unsafe void CPropStyleComBox_SetColor(CPropStyleComBox* a, uint clr) {
        *(int*)((nint)a + 116) = (int)clr;
    }
    /// <summary>
    /// Refuses to change the selection while the list is dropped down and returns -1 in that case.
    /// If the index oba reports already equals nSelect, the control is left alone and nSelect is
    /// returned. Otherwise the base CComboBox result is returned.
    /// </summary>
    internal static unsafe int CPropStyleComBox_SetCurSel(CPropStyleComBox* a, int nSelect) {
        int b;
        if (CComboBox_GetDroppedState((CComboBox*)a) == 0) {
            if (oba((CComboBox*)a) != nSelect) {
                b = CComboBox_SetCurSel((CComboBox*)a, nSelect);
            } else {
                b = nSelect;
            }
        } else {
            b = -1;
        }
        return b;
    }
    internal static unsafe int CComboBox_GetDroppedState(CComboBox* a) {
        // The window handle is read from offset 32 of the wrapper, and message 343 asks the
        // control for its dropped state. Nonzero means the list is open.
        int b = SendMessage(*(HWND__**)((nint)a + 32), 343u, 0u, 0);
        return b;
    }
    internal static unsafe CRuntimeClass* CUserInfoDlg_GetBaseClass() {
        CRuntimeClass* a = CDialog_GetThisClass();
        return a;
    }
    internal static unsafe void CUserInfoDlg_DoDataExchange(CUserInfoDlg* a, CDataExchange* pDX) {
        // lrf runs on the dialog first, then each dialog control ID is tied to a member at a fixed
        // offset. IDs 1022 and 1023 exchange text with the strings at 176 and 180. IDs 1024 and
        // 1025 subclass the controls at 184 and 300.
        lrf((CWnd*)a, pDX);
        DDX_Text(pDX, 1022, (ATL.CStringT*)((nint)a + 176));
        DDX_Text(pDX, 1023, (ATL.CStringT*)((nint)a + 180));
        DDX_Control(pDX, 1024, (CWnd*)((nint)a + 184));
        DDX_Control(pDX, 1025, (CWnd*)((nint)a + 300));
    }
    internal static unsafe AFX_MSGMAP* CUserInfoDlg_GetMessageMap(CUserInfoDlg* a) {
        AFX_MSGMAP* b = CUserInfoDlg_GetThisMessageMap();
        return b;
    }
    internal static unsafe void CUserInfoDlg_ShowDialog(CUserInfoDlg* a) {
        // Calls rxo with 1 on the dialog, then forces an immediate repaint so it appears at once
        // rather than on the next paint cycle.
        rxo((CWnd*)a, 1);
        CWnd_UpdateWindow((CWnd*)a);
    }
    internal static unsafe CRuntimeClass* CExportComBox_GetBaseClass() {
        CRuntimeClass* a = CComboBox_GetThisClass();
        return a;
    }
    internal static unsafe AFX_MSGMAP* CExportComBox_GetMessageMap(CExportComBox* a) {
        AFX_MSGMAP* b = CExportComBox_GetThisMessageMap();
        return b;
    }
    /// <summary>
    /// Sets every item to 50 high and 10 wide in the same two MEASUREITEMSTRUCT fields, giving
    /// taller rows than the style combo box.
    /// </summary>
    internal static unsafe void CExportComBox_MeasureItem(CExportComBox* a, tagMEASUREITEMSTRUCT* lpMeasureItemStruct) {
        *(int*)((nint)lpMeasureItemStruct + 16) = 50;
        *(int*)((nint)lpMeasureItemStruct + 12) = 10;
    }
    internal static unsafe int CExportComBox_CompareItem(CExportComBox* a, tagCOMPAREITEMSTRUCT* lpCompareItemStruct) {
        int b = 0;
        return b;
    }
    internal static unsafe void CExportComBox_PreSubclassWindow(CExportComBox* a) {
        // Sets the selection field height to 16 and the item height to 18. It then creates the
        // image list held at offset 116 for 16-by-14 images, with 6 initial and 6 growth slots.
        lro((CWnd*)a, 1);
        CComboBox_SetItemHeight((CComboBox*)a, -1, 16u);
        CComboBox_SetItemHeight((CComboBox*)a, 0, 18u);
        CImageList_Create((CImageList*)((nint)a + 116), 16, 14, 25u, 6, 6);
    }
    internal static unsafe void CExportComBox_OnNcCalcSize(CExportComBox* a, int bCalcValidRects, tagNCCALCSIZE_PARAMS* lpncsp) {
        // Only when valid rects are being computed does the left edge of the first rectangle move
        // right by 20. That narrows the client area and leaves a 20-pixel strip on the left in the
        // non-client area. The base handler then runs on the adjusted rectangle.
        if (bCalcValidRects != 0) {
            CRect* b = (CRect*)lpncsp;
            *(int*)b = *(int*)b + 20;
        }
        CWnd_OnNcCalcSize((CWnd*)a, bCalcValidRects, lpncsp);
    }
    internal static unsafe CRuntimeClass* CExportDlg_GetBaseClass() {
        CRuntimeClass* a = CDialog_GetThisClass();
        return a;
    }
    internal static unsafe void CExportDlg_DoDataExchange(CExportDlg* a, CDataExchange* pDX) {
        // lrf runs first, then 21 controls are bound by ID to members at fixed offsets. Each ID
        // must match a control in the dialog template and each offset a member of the right type.
        // Otherwise the subclassing step will not find the window it expects.
        lrf((CWnd*)a, pDX);
        DDX_Control(pDX, 1010, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 1011, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 332, (CWnd*)((nint)a + 676));
        DDX_Control(pDX, 329, (CWnd*)((nint)a + 836));
        DDX_Control(pDX, 333, (CWnd*)((nint)a + 952));
        DDX_Control(pDX, 334, (CWnd*)((nint)a + 1112));
        DDX_Control(pDX, 342, (CWnd*)((nint)a + 1228));
        DDX_Control(pDX, 343, (CWnd*)((nint)a + 1388));
        DDX_Control(pDX, 336, (CWnd*)((nint)a + 1504));
        DDX_Control(pDX, 324, (CWnd*)((nint)a + 1644));
        DDX_Control(pDX, 338, (CWnd*)((nint)a + 1784));
        DDX_Control(pDX, 339, (CWnd*)((nint)a + 1924));
        DDX_Control(pDX, 341, (CWnd*)((nint)a + 2064));
        DDX_Control(pDX, 348, (CWnd*)((nint)a + 2804));
        DDX_Control(pDX, 344, (CWnd*)((nint)a + 2204));
        DDX_Control(pDX, 345, (CWnd*)((nint)a + 2324));
        DDX_Control(pDX, 346, (CWnd*)((nint)a + 2444));
        DDX_Control(pDX, 347, (CWnd*)((nint)a + 2564));
        DDX_Control(pDX, 1014, (CWnd*)((nint)a + 2684));
        DDX_Control(pDX, 1021, (CWnd*)((nint)a + 560));
        DDX_Control(pDX, 357, (CWnd*)((nint)a + 440));
    }
    internal static unsafe AFX_MSGMAP* CExportDlg_GetMessageMap(CExportDlg* a) {
        AFX_MSGMAP* b = CExportDlg_GetThisMessageMap();
        return b;
    }
    internal static unsafe void CExportDlg_EnableControls(CExportDlg* a, int bEnable) {
        // Enables or disables the controls at offsets 1388 and 1228 through shd, and the label
        // control at 560 through its own EnableWindow. The same flag goes to all three.
        shd((CWnd*)((nint)a + 1388), bEnable);
        shd((CWnd*)((nint)a + 1228), bEnable);
        CPropertyBiaoQian_EnableWindow((CPropertyBiaoQian*)((nint)a + 560), bEnable);
    }
    internal static unsafe void CExportDlg_OnCheckSignatureData(CExportDlg* a) {
        int b;
        // The flag at offset 196 becomes 1 only when the box at 1784 is exactly checked. A third
        // state such as indeterminate counts as 0.
        if (Button_GetCheck((CButton*)((nint)a + 1784)) == 1) {
            b = 1;
        } else {
            b = 0;
        }
        *(int*)((nint)a + 196) = b;
    }
    internal static unsafe CRuntimeClass* CMyPreviewView_GetBaseClass() {
        CRuntimeClass* a = CPreviewView_GetThisClass();
        return a;
    }
    internal static unsafe AFX_MSGMAP* CMyPreviewView_GetMessageMap(CMyPreviewView* a) {
        AFX_MSGMAP* b = CMyPreviewView_GetThisMessageMap();
        return b;
    }
    internal static unsafe int CMyPreviewView_OnCreate(CMyPreviewView* a, tagCREATESTRUCTW* lpCreateStruct) {
        int b;
        // Passes on failure as -1 and turns any other base result into 0, so creation goes on.
        if (CPreviewView_OnCreate((CPreviewView*)a, lpCreateStruct) == -1) {
            b = -1;
        } else {
            b = 0;
        }
        return b;
    }
    internal static unsafe void CMyPreviewView_OnButtonDown(CMyPreviewView* a, uint nFlags, CPoint point) {
        *(int*)((nint)a + 348) = 1;
        CMyPreviewView_OnSetCursor(a, (CWnd*)a, 0u, 0u);
    }
    internal static unsafe void CMyPreviewView_OnMouseMove(CMyPreviewView* a, uint nFlags, CPoint point) {
        *(int*)((nint)a + 348) = 0;
        CMyPreviewView_OnSetCursor(a, (CWnd*)a, 0u, 0u);
        CWnd_OnMouseMove((CWnd*)a, nFlags, point);
    }
    internal static unsafe void CRect_SetRect(CRect* a, int x1, int y1, int x2, int y2) {
        SetRect((tagRECT*)a, x1, y1, x2, y2);
    }
    internal static unsafe int CDC_PatBlt(CDC* a, int x, int y, int nWidth, int nHeight, uint dwRop) {
        // Uses the CDC's handle at offset 4. PatBlt's nonzero or zero success value is returned
        // unchanged.
        int b = PatBlt(*(HDC__**)((nint)a + 4), x, y, nWidth, nHeight, dwRop);
        return b;
    }
    internal static unsafe CRuntimeClass* CArc_GetBaseClass() {
        CRuntimeClass* a = CArcBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CArc** pOb) {
        *pOb = (CArc*)CArchive_ReadObject(ar, CArc_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe void* Pen_ScalarDeletingDestructor(Gdiplus.Pen* a, uint flags) {
        // The native pen is always released. The wrapper memory is only freed when bit 0 of flags
        // is set, which separates a delete from a plain destructor call. The pointer is returned
        // either way.
        Pen_Destroy(a);
        if ((flags & 1u) != 0u) {
            GdiplusBase_Delete((void*)a);
        }
        void* b = (void*)a;
        return b;
    }
    internal static unsafe Gdiplus.Status Graphics_FillPath(Gdiplus.Graphics* a, Gdiplus.Brush* brush, Gdiplus.GraphicsPath* path) {
        // Brush native pointer at offset 4 and path native pointer at offset 0. The status passes
        // through mnq as with the other drawing calls.
        Gdiplus.Status b = mnq(a, GdipFillPath(*(Gdiplus.GpGraphics**)a, *(Gdiplus.GpBrush**)((nint)brush + 4), *(Gdiplus.GpPath**)path));
        return b;
    }
    internal static unsafe Gdiplus.Status Graphics_DrawPath(Gdiplus.Graphics* a, Gdiplus.Pen* pen, Gdiplus.GraphicsPath* path) {
        Gdiplus.GpPen* b;
        Gdiplus.GpPath* c;
        // A null path or pen wrapper is turned into a null native pointer here rather than
        // dereferenced. Any error from the native call comes back through the returned status.
        if (path != null) {
            c = *(Gdiplus.GpPath**)path;
        } else {
            c = null;
        }
        if (pen != null) {
            b = *(Gdiplus.GpPen**)pen;
        } else {
            b = null;
        }
        Gdiplus.Status d = mnq(a, GdipDrawPath(*(Gdiplus.GpGraphics**)a, b, c));
        return d;
    }
    internal static unsafe Gdiplus.Status Pen_SetStatus(Gdiplus.Pen* a, Gdiplus.Status status) {
        Gdiplus.Status b;
        // Only a failing status is stored at offset 4. A later success does not overwrite an
        // earlier error, so the field keeps the most recent failure. The incoming status is
        // returned in both branches.
        if ((int)status != 0) {
            *(int*)((nint)a + 4) = (int)status;
            b = status;
        } else {
            b = status;
        }
        return b;
    }
    internal static unsafe Gdiplus.Status Pen_SetAlignment(Gdiplus.Pen* a, Gdiplus.PenAlignment penAlignment) {
        Gdiplus.Status b = Pen_SetStatus(a, GdipSetPenMode(*(Gdiplus.GpPen**)a, penAlignment));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_CloseFigure(Gdiplus.GraphicsPath* a) {
        // Path operations report through GraphicsPath_SetStatus, which plays the same role for
        // paths that Pen_SetStatus plays for pens.
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipClosePathFigure(*(Gdiplus.GpPath**)a));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddLine(Gdiplus.GraphicsPath* a, float x1, float y1, float x2, float y2) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathLine(*(Gdiplus.GpPath**)a, x1, y1, x2, y2));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddLine(Gdiplus.GraphicsPath* a, Gdiplus.PointF* pt1, Gdiplus.PointF* pt2) {
        // Unpacks each PointF as X at offset 0 and Y at offset 4, then calls the float coordinate
        // overload.
        Gdiplus.Status b = GraphicsPath_AddLine(a, *(float*)pt1, *(float*)((nint)pt1 + 4), *(float*)pt2, *(float*)((nint)pt2 + 4));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_Reverse(Gdiplus.GraphicsPath* a) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipReversePath(*(Gdiplus.GpPath**)a));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddArc(Gdiplus.GraphicsPath* a, int x, int y, int width, int height, float startAngle, float sweepAngle) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathArcI(*(Gdiplus.GpPath**)a, x, y, width, height, startAngle, sweepAngle));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddArc(Gdiplus.GraphicsPath* a, Gdiplus.Rect* rect, float startAngle, float sweepAngle) {
        // Reads the rectangle as X, Y, Width and Height at offsets 0, 4, 8 and 12. The arc is
        // drawn in the ellipse bounded by that box.
        Gdiplus.Status b = GraphicsPath_AddArc(a, *(int*)rect, *(int*)((nint)rect + 4), *(int*)((nint)rect + 8), *(int*)((nint)rect + 12), startAngle, sweepAngle);
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_Reset(Gdiplus.GraphicsPath* a) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipResetPath(*(Gdiplus.GpPath**)a));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_Widen(Gdiplus.GraphicsPath* a, Gdiplus.Pen* pen, Gdiplus.Matrix* matrix, float flatness) {
        // A null matrix wrapper becomes a null native matrix, so the path is widened without a
        // transform.
        Gdiplus.GpMatrix* b = null;
        if (matrix != null) {
            b = *(Gdiplus.GpMatrix**)matrix;
        }
        Gdiplus.Status c = GraphicsPath_SetStatus(a, GdipWidenPath(*(Gdiplus.GpPath**)a, *(Gdiplus.GpPen**)pen, b, flatness));
        return c;
    }
    internal static unsafe CRuntimeClass* CBezier_GetBaseClass() {
        CRuntimeClass* a = CSealLineBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CBezier** pOb) {
        *pOb = (CBezier*)CArchive_ReadObject(ar, CBezier_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddBeziers(Gdiplus.GraphicsPath* a, Gdiplus.Point* points, int count) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathBeziersI(*(Gdiplus.GpPath**)a, points, count));
        return b;
    }
    internal static unsafe CRuntimeClass* CBezierCharacter_GetBaseClass() {
        CRuntimeClass* a = CLineCharacterBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CBezierCharacter** pOb) {
        *pOb = (CBezierCharacter*)CArchive_ReadObject(ar, CBezierCharacter_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe CRuntimeClass* CBrokenLine_GetBaseClass() {
        CRuntimeClass* a = CSealLineBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CBrokenLine** pOb) {
        *pOb = (CBrokenLine*)CArchive_ReadObject(ar, CBrokenLine_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe void CBrokenLine_AddToPath(CBrokenLine* a, Gdiplus.GraphicsPath* path) {
        // The point buffer comes from CSealLineBase_GetPixelPoints and is freed at the end of this
        // method, so the caller of that method owns it. The count comes from rjg. Points are 8
        // bytes each, so the closing segment starts at byte (c-1)*8. With c = 4 that is byte 24,
        // the fourth point, and the line runs back to the first point.
        Gdiplus.Point* b = CSealLineBase_GetPixelPoints((CSealLineBase*)a);
        int c = rjg((CSealLineBase*)a);
        GraphicsPath_AddLines(path, b, c);
        if (CSealLineBase_IsClosed((CSealLineBase*)a) != 0) {
            GraphicsPath_AddLine(path, (Gdiplus.Point*)((nint)b + (c - 1) * 8), b);
        }
        delete((void*)b);
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddLine(Gdiplus.GraphicsPath* a, int x1, int y1, int x2, int y2) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathLineI(*(Gdiplus.GpPath**)a, x1, y1, x2, y2));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddLine(Gdiplus.GraphicsPath* a, Gdiplus.Point* pt1, Gdiplus.Point* pt2) {
        // Unpacks each integer Point as X at offset 0 and Y at offset 4.
        Gdiplus.Status b = GraphicsPath_AddLine(a, *(int*)pt1, *(int*)((nint)pt1 + 4), *(int*)pt2, *(int*)((nint)pt2 + 4));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddLines(Gdiplus.GraphicsPath* a, Gdiplus.Point* points, int count) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathLine2I(*(Gdiplus.GpPath**)a, points, count));
        return b;
    }
    internal static unsafe CRuntimeClass* CBrokenLineCharacter_GetBaseClass() {
        CRuntimeClass* a = CLineCharacterBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CBrokenLineCharacter** pOb) {
        *pOb = (CBrokenLineCharacter*)CArchive_ReadObject(ar, CBrokenLineCharacter_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe void CBrokenLineCharacter_AddToPath(CBrokenLineCharacter* a, Gdiplus.GraphicsPath* path) {
        // Same steps as the broken-line method above, but points and count come from the character
        // base class. The closing segment from the last point to the first is only added when that
        // class reports a closed shape, and the buffer is deleted afterwards.
        Gdiplus.Point* b = CLineCharacterBase_GetPixelPoints((CLineCharacterBase*)a);
        int c = CLineCharacterBase_GetPointCount((CLineCharacterBase*)a);
        GraphicsPath_AddLines(path, b, c);
        if (CLineCharacterBase_IsClosed((CLineCharacterBase*)a) != 0) {
            GraphicsPath_AddLine(path, (Gdiplus.Point*)((nint)b + (c - 1) * 8), b);
        }
        delete((void*)b);
    }
    internal static unsafe CRuntimeClass* CCenterRoundWire_GetBaseClass() {
        CRuntimeClass* a = CCenterRoundWireBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CCenterRoundWire** pOb) {
        *pOb = (CCenterRoundWire*)CArchive_ReadObject(ar, CCenterRoundWire_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe Gdiplus.Status Pen_SetWidth(Gdiplus.Pen* a, float width) {
        Gdiplus.Status b = Pen_SetStatus(a, GdipSetPenWidth(*(Gdiplus.GpPen**)a, width));
        return b;
    }
    internal static unsafe Gdiplus.Status Pen_SetBrush(Gdiplus.Pen* a, Gdiplus.Brush* brush) {
        // Reads the native brush from offset 4 of the brush wrapper, as the fill calls do.
        Gdiplus.Status b = Pen_SetStatus(a, GdipSetPenBrushFill(*(Gdiplus.GpPen**)a, *(Gdiplus.GpBrush**)((nint)brush + 4)));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_StartFigure(Gdiplus.GraphicsPath* a) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipStartPathFigure(*(Gdiplus.GpPath**)a));
        return b;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddRectangle(Gdiplus.GraphicsPath* a, Gdiplus.Rect* rect) {
        // Passes the four integers of the rectangle, X, Y, Width and Height, straight to the
        // native call.
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathRectangleI(*(Gdiplus.GpPath**)a, *(int*)rect, *(int*)((nint)rect + 4), *(int*)((nint)rect + 8), *(int*)((nint)rect + 12)));
        return b;
    }
    internal static unsafe CRuntimeClass* CCutRectangle_GetBaseClass() {
        CRuntimeClass* a = CHasEdgeStyleGraph_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CCutRectangle** pOb) {
        *pOb = (CCutRectangle*)CArchive_ReadObject(ar, CCutRectangle_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe void CCutRectangle_Serialize(CCutRectangle* a, CArchive* ar) {
        // rbk runs first with the archive, then one unsigned value at offset 120 is written or
        // read. Store and load must keep this order, or later fields in the archive will be
        // misread.
        rbk((CHasEdgeStyleGraph*)a, ar);
        if (CArchive_IsStoring(ar) != 0) {
            CArchive_WriteUInt(ar, (uint)(*(int*)((nint)a + 120)));
        } else {
            CArchive_ReadUInt(ar, (uint*)((nint)a + 120));
        }
    }
    internal static unsafe int PathArray_Add(am* a, Gdiplus.GraphicsPath* newElement) {
        // Appends at index Size, read from offset 8, and returns that index. With 3 elements the
        // new path goes to index 3, 3 is returned, and SetAtGrow grows the array as needed.
        int b = *(int*)((nint)a + 8);
        PathArray_SetAtGrow(a, b, newElement);
        int c = b;
        return c;
    }
    /// <summary>
    /// Resizes an array of 4-byte elements. Offset 4 holds the data pointer, 8 the size, 12 the
    /// allocated capacity and 16 the grow step. New slots are zeroed and placement-constructed.
    /// Shrinking changes only the size and keeps the buffer.
    /// </summary>
    internal static unsafe void PathArray_SetSize(am* a, int nNewSize, int nGrowBy) {
        if (nNewSize < 0) {
            AfxThrowInvalidArgException();
        }
        // A negative nGrowBy leaves the stored step alone, so a caller can change only the size.
        if (nGrowBy >= 0) {
            *(int*)((nint)a + 16) = nGrowBy;
        }
        // Resizing to zero frees the buffer and resets both size and capacity, so the next growth
        // takes the first-allocation branch.
        if (nNewSize == 0) {
            if (*(byte**)((nint)a + 4) != null) {
                OperatorDeleteArray(*(byte**)((nint)a + 4));
                *(byte**)((nint)a + 4) = null;
            }
            *(int*)((nint)a + 12) = 0;
            *(int*)((nint)a + 8) = 0;
        } else if (*(byte**)((nint)a + 4) == null) {
            int u;
            // The first allocation takes the larger of the requested size and the grow step. With
            // a step of 10 and a size of 3, ten slots are allocated and zeroed, and only three are
            // counted.
            if (nNewSize > *(int*)((nint)a + 16)) {
                u = nNewSize;
            } else {
                u = *(int*)((nint)a + 16);
            }
            uint nAllocSize = (uint)u;
            byte* pNewData = (byte*)OperatorNewArray(nAllocSize * 4u);
            *(byte**)((nint)a + 4) = pNewData;
            memset(*(byte**)((nint)a + 4), 0, nAllocSize * 4u);
            for (int i = 0; i < nNewSize; i++) {
                PlacementNew(4u, *(byte**)((nint)a + 4) + i * 4);
            }
            *(int*)((nint)a + 8) = nNewSize;
            *(int*)((nint)a + 12) = (int)nAllocSize;
        } else if (nNewSize <= *(int*)((nint)a + 12)) {
            // Within capacity, only the slots between the old size and the new size are zeroed and
            // constructed. No reallocation takes place.
            if (nNewSize > *(int*)((nint)a + 8)) {
                memset(*(byte**)((nint)a + 4) + *(int*)((nint)a + 8) * 4, 0, (uint)((nNewSize - *(int*)((nint)a + 8)) * 4));
                for (int i = 0; i < nNewSize - *(int*)((nint)a + 8); i++) {
                    PlacementNew(4u, *(byte**)((nint)a + 4) + *(int*)((nint)a + 8) * 4 + i * 4);
                }
            }
            *(int*)((nint)a + 8) = nNewSize;
        } else {
            // A stored step of 0 means grow by one eighth of the current size, clamped to the
            // range 4 to 1024. Size 10 gives 1, clamped up to 4. Size 40 gives 5.
            nGrowBy = *(int*)((nint)a + 16);
            if (nGrowBy == 0) {
                nGrowBy = *(int*)((nint)a + 8) / 8;
                if (nGrowBy < 4) {
                    nGrowBy = 4;
                } else if (nGrowBy > 1024) {
                    nGrowBy = 1024;
                }
            }
            int nAllocSize;
            // The new capacity is at least the old capacity plus the step. With capacity 40 and
            // step 5, asking for 41 allocates 45, while asking for 100 allocates exactly 100.
            if (nNewSize < *(int*)((nint)a + 12) + nGrowBy) {
                nAllocSize = *(int*)((nint)a + 12) + nGrowBy;
            } else {
                nAllocSize = nNewSize;
            }
            // If the sum wrapped below the current capacity, it throws rather than allocating a
            // smaller buffer.
            if (nAllocSize < *(int*)((nint)a + 12)) {
                AfxThrowInvalidArgException();
            }
            byte* pNewData = (byte*)OperatorNewArray((uint)(nAllocSize * 4));
            // Old elements are copied bit for bit into the new buffer. Only the slots added after
            // them are zeroed and constructed before the old buffer is freed.
            memcpy_s(pNewData, (uint)(nAllocSize * 4), *(byte**)((nint)a + 4), (uint)(*(int*)((nint)a + 8) * 4));
            memset(pNewData + *(int*)((nint)a + 8) * 4, 0, (uint)((nNewSize - *(int*)((nint)a + 8)) * 4));
            for (int i = 0; i < nNewSize - *(int*)((nint)a + 8); i++) {
                PlacementNew(4u, pNewData + *(int*)((nint)a + 8) * 4 + i * 4);
            }
            OperatorDeleteArray(*(byte**)((nint)a + 4));
            *(byte**)((nint)a + 4) = pNewData;
            *(int*)((nint)a + 8) = nNewSize;
            *(int*)((nint)a + 12) = nAllocSize;
        }
    }
    internal static unsafe int Rect_GetBottom(Gdiplus.Rect* a) {
        // Gdiplus.Rect stores X, Y, Width and Height, so the bottom is Y plus Height. With Y = 10
        // and Height = 5 this returns 15.
        int b = *(int*)((nint)a + 4) + *(int*)((nint)a + 12);
        return b;
    }
    internal static unsafe int Rect_GetTop(Gdiplus.Rect* a) {
        int b = *(int*)((nint)a + 4);
        return b;
    }
    internal static unsafe int Rect_GetRight(Gdiplus.Rect* a) {
        // The right edge is X plus Width, computed the same way as the bottom.
        int b = *(int*)a + *(int*)((nint)a + 8);
        return b;
    }
    internal static unsafe int Rect_GetLeft(Gdiplus.Rect* a) {
        int b = *(int*)a;
        return b;
    }
    internal static unsafe CRuntimeClass* CEllipse_GetBaseClass() {
        CRuntimeClass* a = CHasEdgeStyleGraph_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CEllipse** pOb) {
        *pOb = (CEllipse*)CArchive_ReadObject(ar, CEllipse_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe Gdiplus.Status GraphicsPath_AddEllipse(Gdiplus.GraphicsPath* a, int x, int y, int width, int height) {
        Gdiplus.Status b = GraphicsPath_SetStatus(a, GdipAddPathEllipseI(*(Gdiplus.GpPath**)a, x, y, width, height));
        return b;
    }
    /// <summary>
    /// Deliberately does nothing; the empty body is the whole behaviour.
    /// </summary>
    internal static unsafe void CSealBase_EmptyHandler(CSealBase* a) {
    }
    internal static unsafe CRuntimeClass* CFilm_GetBaseClass() {
        CRuntimeClass* a = CSealBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CFilm** pOb) {
        *pOb = (CFilm*)CArchive_ReadObject(ar, CFilm_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe CRuntimeClass* CHoriVertText_GetBaseClass() {
        CRuntimeClass* a = CCommonText_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CHoriVertText** pOb) {
        *pOb = (CHoriVertText*)CArchive_ReadObject(ar, CHoriVertText_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe int CHoriVertText_GetLineCharNum(CHoriVertText* a) {
        // Offset 196 holds the per-line character count and offset 200 the character spacing.
        // Serialize below reads and writes both.
        int b = *(int*)((nint)a + 196);
        return b;
    }
    internal static unsafe int CHoriVertText_GetCharSpace(CHoriVertText* a) {
        int b = *(int*)((nint)a + 200);
        return b;
    }
    internal static unsafe void CHoriVertText_SetCharStyle(CHoriVertText* a, CCharacterBase.CharStyle eCharStyle) {
        // A request for the current style is ignored. When ozk reports Chinese, Bezier and
        // BrokenLine styles are also ignored, and every other style is applied. For any other
        // language style all styles are applied.
        if (eCharStyle != CCharacterBase_GetCharStyle((CCharacterBase*)a)) {
            CCharacterBase.LanguageStyle b = ozk((CCharacterBase*)a);
            if (b != CCharacterBase.LanguageStyle.Chinese) {
                CCharacterBase_ChangeCharStyle((CCharacterBase*)a, eCharStyle);
            } else {
                switch (eCharStyle) {
                case CCharacterBase.CharStyle.Bezier:
                    break;
                case CCharacterBase.CharStyle.BrokenLine:
                    break;
                default:
                    CCharacterBase_ChangeCharStyle((CCharacterBase*)a, eCharStyle);
                    break;
                }
            }
        }
    }
    internal static unsafe void CHoriVertText_Serialize(CHoriVertText* a, CArchive* ar) {
        // The base text fields come first, then the line character count and the spacing, in the
        // same order for store and load.
        CCommonText_Serialize((CCommonText*)a, ar);
        if (CArchive_IsStoring(ar) != 0) {
            slg(ar, *(int*)((nint)a + 196));
            slg(ar, *(int*)((nint)a + 200));
        } else {
            sli(ar, (int*)((nint)a + 196));
            sli(ar, (int*)((nint)a + 200));
        }
    }
    internal static unsafe int CStringArray_GetSize(CStringArray* a) {
        int b = *(int*)((nint)a + 8);
        return b;
    }
    internal static unsafe uint CMapImage_GetKey(CMapImage* a) {
        // The key is stored as a signed int at offset 4 and returned reinterpreted as unsigned, so
        // a stored -1 comes back as 4294967295.
        uint b = (uint)(*(int*)((nint)a + 4));
        return b;
    }
    internal static unsafe CRuntimeClass* CHuaBu_GetBaseClass() {
        CRuntimeClass* a = CSealBase_GetThisClass();
        return a;
    }
    internal static unsafe CArchive* ReadFromArchive(CArchive* ar, CHuaBu** pOb) {
        *pOb = (CHuaBu*)CArchive_ReadObject(ar, CHuaBu_GetThisClass());
        CArchive* a = ar;
        return a;
    }
    internal static unsafe int CHuaBu_IsApplyTieTu(CHuaBu* a) {
        int b = *(int*)((nint)a + 40);
        return b;
    }
    internal static unsafe void CHuaBu_SetApplyTieTu(CHuaBu* a, int bApplyTieTu) {
        // The synchronise call runs only when the flag at offset 40 actually changes, so repeated
        // sets cost nothing.
        if (*(int*)((nint)a + 40) != bApplyTieTu) {
            *(int*)((nint)a + 40) = bApplyTieTu;
            CSealBase_SynchSealBaseObject((CSealBase*)a);
        }
    }
    internal static unsafe void CHuaBu_SetBitmap(CHuaBu* a, Gdiplus.Bitmap* pImage) {
        // The image object lives inline at offset 48. Setting a bitmap always synchronises, even
        // when it is the same bitmap.
        CMapImage_SetBitmap((CMapImage*)((nint)a + 48), pImage);
        CSealBase_SynchSealBaseObject((CSealBase*)a);
    }
    internal static unsafe Gdiplus.Bitmap* CHuaBu_GetBitmap(CHuaBu* a) {
        Gdiplus.Bitmap* b = CMapImage_GetBitmap((CMapImage*)((nint)a + 48));
        return b;
    }
    internal static unsafe void CHuaBu_SetZuoSe(CHuaBu* a, int bZuoSe) {
        // As with the other setters, synchronisation only happens when the value held by the
        // embedded image changes.
        if (CMapImage_IsZuoSe((CMapImage*)((nint)a + 48)) != bZuoSe) {
            CMapImage_SetZuoSe((CMapImage*)((nint)a + 48), bZuoSe);
            CSealBase_SynchSealBaseObject((CSealBase*)a);
        }
    }
    internal static unsafe int CHuaBu_IsZuoSe(CHuaBu* a) {
        int b = CMapImage_IsZuoSe((CMapImage*)((nint)a + 48));
        return b;
    }
    internal static unsafe uint CHuaBu_GetImageKey(CHuaBu* a) {
        uint b = CMapImage_GetKey((CMapImage*)((nint)a + 48));
        return b;
    }
    internal static unsafe int CHuaBu_IsWeiTiao(CHuaBu* a) {
        int b = *(int*)((nint)a + 44);
        return b;
    }
    internal static unsafe void CHuaBu_SetWeiTiao(CHuaBu* a, int bWeiTiao) {
        *(int*)((nint)a + 44) = bWeiTiao;
    }
    internal static unsafe void CHuaBu_SetMiDu(CHuaBu* a, int iMiDu) {
        // Compares against the density held by the embedded image at offset 48 and only updates
        // and synchronises on a change.
        if (CMapImage_GetMiDu((CMapImage*)((nint)a + 48)) != iMiDu) {
            CMapImage_SetMiDu((CMapImage*)((nint)a + 48), iMiDu);
            CSealBase_SynchSealBaseObject((CSealBase*)a);
        }
    }
    internal static unsafe int CHuaBu_GetMiDu(CHuaBu* a) {
        int b = CMapImage_GetMiDu((CMapImage*)((nint)a + 48));
        return b;
    }
    internal static unsafe __POSITION* CHuaBu_GetWitnessHeadPosition(CHuaBu* a) {
        // The witness items live in a CObList embedded at offset 68. These accessors go straight
        // to that list.
        __POSITION* b = CObList_GetHeadPosition((CObList*)((nint)a + 68));
        return b;
    }
    internal static unsafe CItemBase* CHuaBu_GetWitnessTail(CHuaBu* a) {
        // CObList_GetTail returns a reference to the stored slot, which is dereferenced to get the
        // item. The list must not be empty.
        CItemBase* b = *(CItemBase**)CObList_GetTail((CObList*)((nint)a + 68));
        return b;
    }
    internal static unsafe CItemBase* CHuaBu_GetWitnessHead(CHuaBu* a) {
        CItemBase* b = *(CItemBase**)CObList_GetHead((CObList*)((nint)a + 68));
        return b;
    }
    internal static unsafe CItemBase* CHuaBu_GetWitnessPrev(CHuaBu* a, __POSITION** rPosition) {
        // Returns the item at the current position and moves rPosition back by one. The position
        // becomes null once the head has been passed.
        CItemBase* b = *(CItemBase**)CObList_GetPrev((CObList*)((nint)a + 68), rPosition);
        return b;
    }
    internal static unsafe CItemBase* CHuaBu_GetWitnessNext(CHuaBu* a, __POSITION** rPosition) {
        // Returns the item at the current position and moves rPosition forward. Callers loop until
        // the position becomes null, starting from CHuaBu_GetWitnessHeadPosition.
        CItemBase* b = *(CItemBase**)CObList_GetNext((CObList*)((nint)a + 68), rPosition);
        return b;
    }
}
