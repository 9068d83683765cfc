internal partial class Module1 {
  /// <summary>
  /// Returns 1 only when pei accepts the view and page, the int at self+196 is nonzero, ryb of that
  /// value against qpn() is nonzero, and iPage is exactly 2. The &amp;&amp; chain short-circuits,
  /// so ryb is never called with a zero value and nothing past pei runs if pei refuses. Note that
  /// 196 is 0xc4 written in decimal.
  /// </summary>
  internal static unsafe int OtherSizePoint_CanShow(COtherSizePoint* self, CNetSeal3View* pView, int iPage) {
    int result;
    if (pei((CPrepertyDlgBase*)self, pView, iPage) != 0 && *(int*)((nint)self + 196) != 0 && ryb(*(int*)((nint)self + 196), qpn()) != 0 && iPage == 0x2) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  /// <summary>
  /// Returns pdv(), the same value the GetBaseClass functions of CSeal, CSeal2, CSizeColorDlg,
  /// CSizePosDlg and the other property dialogs here return. CPrepertyDlgBase_GetBaseClass returns
  /// CDialogEx_GetThisClass instead, and CProperMainDlg returns shy().
  /// </summary>
  internal static unsafe CRuntimeClass* COtherSizeTruncat_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Runs pea first for the shared base exchange, then binds each control ID to the CWnd embedded
  /// at the given offset inside self. The offsets must stay in step with the struct layout, or a
  /// control would be attached over the wrong bytes.
  /// </summary>
  internal static unsafe void COtherSizeTruncat_DoDataExchange(COtherSizeTruncat* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x273, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x274, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0x275, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0x276, (CWnd*)((nint)self + 0x254));
  }
  /// <summary>
  /// Returns the static map from COtherSizeTruncat_GetThisMessageMap. Every GetMessageMap in this
  /// group follows this pattern and ignores self.
  /// </summary>
  internal static unsafe AFX_MSGMAP* COtherSizeTruncat_GetMessageMap(COtherSizeTruncat* self) {
    AFX_MSGMAP* result = COtherSizeTruncat_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// Same gate as OtherSizePoint_CanShow but tested against CTruncatEllipse_GetThisClass. A selection that passes both tests gets both dialogs
  /// on page 2.
  /// </summary>
  internal static unsafe int COtherSizeTruncat_CanShow(COtherSizeTruncat* self, CNetSeal3View* pView, int iPage) {
    int result;
    // A zero at 196 ends the test before ryb, so the result is 0 whatever iPage is. With a
    // matching object, iPage 1 or 3 still gives 0.
    if (pei((CPrepertyDlgBase*)self, pView, iPage) != 0 && *(int*)((nint)self + 196) != 0 && ryb(*(int*)((nint)self + 196), CTruncatEllipse_GetThisClass()) != 0 && iPage == 0x2) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  /// <summary>
  /// Returns shy() rather than pdv(), so CProperMainDlg does not report the base class shared by
  /// the property pages below.
  /// </summary>
  internal static unsafe CRuntimeClass* CProperMainDlg_GetBaseClass() {
    CRuntimeClass* result = shy();
    return result;
  }
  /// <summary>
  /// Binds no controls. It only calls lrf, which is the same call pea makes for the property pages.
  /// </summary>
  internal static unsafe void CProperMainDlg_DoDataExchange(CProperMainDlg* self, CDataExchange* pDX) {
    lrf((CWnd*)self, pDX);
  }
  internal static unsafe AFX_MSGMAP* CProperMainDlg_GetMessageMap(CProperMainDlg* self) {
    AFX_MSGMAP* result = CProperMainDlg_GetThisMessageMap();
    return result;
  }
  internal static unsafe int CProperMainDlg_OnRefreshPages(CProperMainDlg* self, uint wp, int lp) {
    int result;
    // Runs CProperMainDlg_UpdatePages and reports the message handled only when the flag at 0xd4 is set; otherwise it
    // returns 0.
    if (*(int*)((nint)self + 0xd4) != 0) {
      // UpdatePages runs to completion before 1 is returned, so the sender sees the pages already
      // refreshed when the call comes back.
      CProperMainDlg_UpdatePages(self);
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  /// <summary>
  /// Unpacks the Rect into four ints at byte offsets 0, 4, 8 and 12, which are X, Y, Width and
  /// Height in the GDI+ Rect layout. It then forwards them to the four-int overload of ntn and
  /// returns that call's Status unchanged.
  /// </summary>
  internal static unsafe Gdiplus.Status ntn(Gdiplus.Graphics* self, Gdiplus.Brush* brush, Gdiplus.Rect* rect) {
    Gdiplus.Status result = ntn(self, brush, *(int*)rect, *(int*)((nint)rect + 0x4), *(int*)((nint)rect + 0x8), *(int*)((nint)rect + 0xc));
    return result;
  }
  /// <summary>
  /// Packs the channels through mln with 0xff as the first argument. That is the alpha, so every
  /// color built here is fully opaque. The packed 32-bit value is written over the start of self,
  /// and self is returned so the call can be used in an expression.
  /// </summary>
  internal static unsafe Gdiplus.Color* Color_ConstructFromChannels(Gdiplus.Color* self, byte r, byte g, byte b) {
    *(int*)self = (int)mln(0xff, r, g, b);
    return self;
  }
  /// <summary>
  /// Only forwards to ntt on the Brush base. No gradient-specific cleanup happens at this level.
  /// </summary>
  internal static unsafe void LinearGradientBrush_Destruct(Gdiplus.LinearGradientBrush* self) {
    ntt((Gdiplus.Brush*)self);
  }
  /// <summary>
  /// Returns the raw int stored at 0x9c of the CNumEdit, with no validation.
  /// </summary>
  internal static unsafe int ovp(CNumEdit* self) {
    int result = *(int*)((nint)self + 0x9c);
    return result;
  }
  internal static unsafe CRuntimeClass* CSeal_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds 17 controls. The CButton at 0x850 (ID 0xa6f) is the check box that
  /// CSeal_OnClickedWeiTiaoCheck reads, so its offset must match here and there.
  /// </summary>
  internal static unsafe void CSeal_DoDataExchange(CSeal* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x9cf, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x9ed, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0xa5b, (CWnd*)((nint)self + 0x1b8));
    DDX_Control(pDX, 0x9d9, (CWnd*)((nint)self + 0x230));
    DDX_Control(pDX, 0x9e3, (CWnd*)((nint)self + 0x2a4));
    DDX_Control(pDX, 0x9f7, (CWnd*)((nint)self + 0x318));
    DDX_Control(pDX, 0xa01, (CWnd*)((nint)self + 0x38c));
    DDX_Control(pDX, 0xa0b, (CWnd*)((nint)self + 0x400));
    DDX_Control(pDX, 0xa1f, (CWnd*)((nint)self + 0x4a0));
    DDX_Control(pDX, 0xa33, (CWnd*)((nint)self + 0x540));
    DDX_Control(pDX, 0xa47, (CWnd*)((nint)self + 0x5e0));
    DDX_Control(pDX, 0xa15, (CWnd*)((nint)self + 0x680));
    DDX_Control(pDX, 0xa29, (CWnd*)((nint)self + 0x6f4));
    DDX_Control(pDX, 0xa3d, (CWnd*)((nint)self + 0x768));
    DDX_Control(pDX, 0xa51, (CWnd*)((nint)self + 0x7dc));
    DDX_Control(pDX, 0xa6f, (CWnd*)((nint)self + 0x850));
    DDX_Control(pDX, 0xa65, (CWnd*)((nint)self + 0x8dc));
  }
  internal static unsafe AFX_MSGMAP* CSeal_GetMessageMap(CSeal* self) {
    AFX_MSGMAP* result = CSeal_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// Requires exactly one selected object in the CSelectedObj at pView+0x130, a zero int at
  /// self+0xc4 and a nonzero int at self+0xc0. With no, two or more selected objects the result is
  /// 0. Unlike most CanShow functions here it does not test iPage, so it shows on any page pei
  /// accepts.
  /// </summary>
  internal static unsafe int CSeal_CanShow(CSeal* self, CNetSeal3View* pView, int iPage) {
    int result;
    if (pei((CPrepertyDlgBase*)self, pView, iPage) != 0 && CSelectedObj_GetCount((CSelectedObj*)((nint)pView + 0x130)) == 1 && *(int*)((nint)self + 0xc4) == 0 && *(int*)((nint)self + 0xc0) != 0) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  internal static unsafe void CSeal_SendCommandToView(CSeal* self) {
    // The target is the int at 188 (0xbc), which OnClickedWeiTiaoCheck also uses. The remaining
    // arguments are the fixed values 0x111 and 0x9ce4 and a zero.
    lvp(*(int*)((nint)self + 188), 0x111u, 0x9ce4u, 0);
  }
  /// <summary>
  /// Only a check state of exactly 1 counts as on. Any other value Button_GetCheck returns,
  /// including 2 for an indeterminate box, is treated as off.
  /// </summary>
  internal static unsafe void CSeal_OnClickedWeiTiaoCheck(CSeal* self) {
    int state;
    if (Button_GetCheck((CButton*)((nint)self + 0x850)) == 1) {
      state = 1;
    } else {
      state = 0;
    }
    int isChecked = state;
    // The int at 0xc0 is used directly as a CHuaBu pointer, so the object stored there must be a
    // CHuaBu. CSeal2_CanShow tests this with ryb, while CSeal_CanShow only requires the value to
    // be nonzero.
    CHuaBu_SetWeiTiao((CHuaBu*)*(int*)((nint)self + 0xc0), isChecked);
    // The follow-up lvp call with 0x9cbd is made only when the box is turned on. Turning it off
    // just calls CHuaBu_SetWeiTiao with 0 and sends nothing.
    if (isChecked != 0) {
      lvp(*(int*)((nint)self + 0xbc), 0x111u, 0x9cbdu, 0);
    }
  }
  internal static unsafe CRuntimeClass* CSeal2_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// The bindings are not in offset order. IDs 0xab5 and 0xabf take the first members at 0xc8 and
  /// 0x154, and IDs 0x3e9 to 0x3ec start at 0x1e0. Control ID 0xac9 is also bound by CSizeColorDlg
  /// and CXianFillDlg, each to a member of its own.
  /// </summary>
  internal static unsafe void CSeal2_DoDataExchange(CSeal2* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x3e9, (CWnd*)((nint)self + 0x1e0));
    DDX_Control(pDX, 0x3ea, (CWnd*)((nint)self + 0x258));
    DDX_Control(pDX, 0x3eb, (CWnd*)((nint)self + 0x2d0));
    DDX_Control(pDX, 0x3ec, (CWnd*)((nint)self + 0x344));
    DDX_Control(pDX, 0xa79, (CWnd*)((nint)self + 0x3b8));
    DDX_Control(pDX, 0xa83, (CWnd*)((nint)self + 0x458));
    DDX_Control(pDX, 0xab5, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0xabf, (CWnd*)((nint)self + 0x154));
    DDX_Control(pDX, 0xa8d, (CWnd*)((nint)self + 0x54c));
    DDX_Control(pDX, 0xaa1, (CWnd*)((nint)self + 0x5c4));
    DDX_Control(pDX, 0xa97, (CWnd*)((nint)self + 0x63c));
    DDX_Control(pDX, 0xaab, (CWnd*)((nint)self + 0x6b4));
    DDX_Control(pDX, 0xac9, (CWnd*)((nint)self + 0x4cc));
  }
  internal static unsafe int CSeal2_CanShow(CSeal2* self, CNetSeal3View* pView, int iPage) {
    int result;
    // Same conditions as CSeal_CanShow plus a ryb test of the object at 0xc0 against CHuaBu_GetThisClass, so a view that
    // qualifies here also qualifies for the plain seal page.
    if (pei((CPrepertyDlgBase*)self, pView, iPage) != 0 && CSelectedObj_GetCount((CSelectedObj*)((nint)pView + 0x130)) == 1 && *(int*)((nint)self + 0xc4) == 0 && *(int*)((nint)self + 0xc0) != 0 && ryb(*(int*)((nint)self + 0xc0), CHuaBu_GetThisClass()) != 0) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  internal static unsafe AFX_MSGMAP* CSeal2_GetMessageMap(CSeal2* self) {
    AFX_MSGMAP* result = CSeal2_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// Returns 1 without painting anything. Under MFC's OnEraseBkgnd contract, a nonzero return tells
  /// Windows the background needs no further erasing.
  /// </summary>
  internal static unsafe int CSeal2_OnEraseBkgnd(CSeal2* self, CDC* pDC) {
    int result = 1;
    return result;
  }
  internal static unsafe void CSeal2_OnUpdate(CSeal2* self) {
    // Passing 0 to MFC's UpdateData moves values from the member variables into the controls, not
    // from the controls back.
    CSeal2_UpdateData(self, 0);
  }
  internal static unsafe CRuntimeClass* CSizeColorDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds 18 controls, ending with ID 0xac9, which CSeal2 and CXianFillDlg also use.
  /// </summary>
  internal static unsafe void CSizeColorDlg_DoDataExchange(CSizeColorDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x294, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x2a1, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0x295, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0x296, (CWnd*)((nint)self + 0x228));
    DDX_Control(pDX, 0x29b, (CWnd*)((nint)self + 0x29c));
    DDX_Control(pDX, 0x29c, (CWnd*)((nint)self + 0x310));
    DDX_Control(pDX, 0x2a2, (CWnd*)((nint)self + 0x384));
    DDX_Control(pDX, 0x297, (CWnd*)((nint)self + 0x3f8));
    DDX_Control(pDX, 0x299, (CWnd*)((nint)self + 0x498));
    DDX_Control(pDX, 0x29d, (CWnd*)((nint)self + 0x538));
    DDX_Control(pDX, 0x29f, (CWnd*)((nint)self + 0x5d8));
    DDX_Control(pDX, 0x2a3, (CWnd*)((nint)self + 0x678));
    DDX_Control(pDX, 0x298, (CWnd*)((nint)self + 0x718));
    DDX_Control(pDX, 0x29a, (CWnd*)((nint)self + 0x78c));
    DDX_Control(pDX, 0x29e, (CWnd*)((nint)self + 0x800));
    DDX_Control(pDX, 0x2a0, (CWnd*)((nint)self + 0x874));
    DDX_Control(pDX, 0x2a4, (CWnd*)((nint)self + 0x8e8));
    DDX_Control(pDX, 0xac9, (CWnd*)((nint)self + 0x95c));
  }
  internal static unsafe AFX_MSGMAP* CSizeColorDlg_GetMessageMap(CSizeColorDlg* self) {
    AFX_MSGMAP* result = CSizeColorDlg_GetThisMessageMap();
    return result;
  }
  internal static unsafe int CSizeColorDlg_CanShow(CSizeColorDlg* self, CNetSeal3View* pView, int iPage) {
    int result;
    // Unlike OtherSizePoint_CanShow and COtherSizeTruncat_CanShow, the object is read at 0xc4 and the page must be 1, so these dialogs
    // never share a page with them.
    if (pei((CPrepertyDlgBase*)self, pView, iPage) != 0 && *(int*)((nint)self + 0xc4) != 0 && ryb(*(int*)((nint)self + 0xc4), CCenterRoundWire_GetThisClass()) != 0 && iPage == 0x1) {
      // Both the CCenterRoundWire class test and page 1 are needed. A matching object on page 2
      // still gives 0.
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  internal static unsafe CRuntimeClass* CSizePosDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// The members at 0x450, 0x4f0, 0x678 and 0x6ec (IDs 0x3f5, 0x3f7, 0x3f6 and 0x3f8) are the ones
  /// the show and enable helpers toggle. The members at 0x228 and 0x29c (IDs 0x3f3 and 0x3f4) are
  /// the labels EnableSizeControls uses.
  /// </summary>
  internal static unsafe void CSizePosDlg_DoDataExchange(CSizePosDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x3ec, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x3ed, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0x3ee, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0x3f3, (CWnd*)((nint)self + 0x228));
    DDX_Control(pDX, 0x3f4, (CWnd*)((nint)self + 0x29c));
    DDX_Control(pDX, 0x51b, (CWnd*)((nint)self + 0x310));
    DDX_Control(pDX, 0x3f0, (CWnd*)((nint)self + 0x3b0));
    DDX_Control(pDX, 0x3f5, (CWnd*)((nint)self + 0x450));
    DDX_Control(pDX, 0x3f7, (CWnd*)((nint)self + 0x4f0));
    DDX_Control(pDX, 0x3f1, (CWnd*)((nint)self + 0x590));
    DDX_Control(pDX, 0x3f2, (CWnd*)((nint)self + 0x604));
    DDX_Control(pDX, 0x3f6, (CWnd*)((nint)self + 0x678));
    DDX_Control(pDX, 0x3f8, (CWnd*)((nint)self + 0x6ec));
    DDX_Control(pDX, 0x3fa, (CWnd*)((nint)self + 0x760));
  }
  internal static unsafe AFX_MSGMAP* CSizePosDlg_GetMessageMap(CSizePosDlg* self) {
    AFX_MSGMAP* result = CSizePosDlg_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// The width flag drives the controls at 0x678 and 0x450, and the height flag drives 0x6ec and
  /// 0x4f0. The ints go to rxo unchanged, unlike CWenZiPaiBanDlg_ShowControls, which maps nonzero
  /// to 0x5 first. Callers must therefore pass the value rxo expects.
  /// </summary>
  internal static unsafe void CSizePosDlg_ShowSizeControls(CSizePosDlg* self, int bShowWidth, int bShowHeight) {
    rxo((CWnd*)((nint)self + 0x678), bShowWidth);
    rxo((CWnd*)((nint)self + 0x450), bShowWidth);
    rxo((CWnd*)((nint)self + 0x6ec), bShowHeight);
    rxo((CWnd*)((nint)self + 0x4f0), bShowHeight);
  }
  /// <summary>
  /// Uses the same width and height pairs as ShowSizeControls, plus one CPropertyBiaoQian label per
  /// group: 0x228 for width and 0x29c for height. The labels go through their own EnableWindow,
  /// while the other controls go through shd.
  /// </summary>
  internal static unsafe void CSizePosDlg_EnableSizeControls(CSizePosDlg* self, int bEnableWidth, int bEnableHeight) {
    CPropertyBiaoQian_EnableWindow((CPropertyBiaoQian*)((nint)self + 0x228), bEnableWidth);
    shd((CWnd*)((nint)self + 0x678), bEnableWidth);
    shd((CWnd*)((nint)self + 0x450), bEnableWidth);
    CPropertyBiaoQian_EnableWindow((CPropertyBiaoQian*)((nint)self + 0x29c), bEnableHeight);
    shd((CWnd*)((nint)self + 0x6ec), bEnableHeight);
    shd((CWnd*)((nint)self + 0x4f0), bEnableHeight);
  }
  internal static unsafe CRuntimeClass* CTieTuDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds eight controls, IDs 0xa3 to 0xaa, to members from 0xc8 up to 0x444.
  /// </summary>
  internal static unsafe void CTieTuDlg_DoDataExchange(CTieTuDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0xa3, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0xa8, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0xa9, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0xaa, (CWnd*)((nint)self + 0x254));
    DDX_Control(pDX, 0xa7, (CWnd*)((nint)self + 0x2c8));
    DDX_Control(pDX, 0xa4, (CWnd*)((nint)self + 0x354));
    DDX_Control(pDX, 0xa5, (CWnd*)((nint)self + 0x3cc));
    DDX_Control(pDX, 0xa6, (CWnd*)((nint)self + 0x444));
  }
  internal static unsafe AFX_MSGMAP* CTieTuDlg_GetMessageMap(CTieTuDlg* self) {
    AFX_MSGMAP* result = CTieTuDlg_GetThisMessageMap();
    return result;
  }
  internal static unsafe void CTieTuDlg_OnUpdate(CTieTuDlg* self) {
    // Same pattern as CSeal2_OnUpdate: controls are refreshed from members and nothing is read
    // back.
    CTieTuDlg_UpdateData(self, 0);
  }
  /// <summary>
  /// The hollow, italic and bold getters return the raw ints at 0x30, 0x34 and 0x38. They do not
  /// normalise them to 0 or 1, so callers should test for nonzero.
  /// </summary>
  internal static unsafe int CCharacterBase_GetHollow(CCharacterBase* self) {
    int result = *(int*)((nint)self + 0x30);
    return result;
  }
  internal static unsafe int CCharacterBase_GetItalic(CCharacterBase* self) {
    int result = *(int*)((nint)self + 0x34);
    return result;
  }
  internal static unsafe int CCharacterBase_GetBold(CCharacterBase* self) {
    int result = *(int*)((nint)self + 0x38);
    return result;
  }
  internal static unsafe CCharacterBase.CharStyle CCharacterBase_GetCharStyle(CCharacterBase* self) {
    // A C# enum cast does not check range, so any int stored at 0x70 comes back, even one that
    // matches no CharStyle member.
    CCharacterBase.CharStyle result = (CCharacterBase.CharStyle)(*(int*)((nint)self + 0x70));
    return result;
  }
  internal static unsafe CCharacterBase.LanguageStyle ozk(CCharacterBase* self) {
    // The LanguageStyle int sits at 0x6c, just before CharStyle at 0x70, and is cast without a
    // range check in the same way.
    CCharacterBase.LanguageStyle result = (CCharacterBase.LanguageStyle)(*(int*)((nint)self + 0x6c));
    return result;
  }
  /// <summary>
  /// Returns the int at 0xbc of the CLineCharacterBase as is. Nonzero means closed.
  /// </summary>
  internal static unsafe int CLineCharacterBase_IsClosed(CLineCharacterBase* self) {
    int result = *(int*)((nint)self + 0xbc);
    return result;
  }
  internal static unsafe CRuntimeClass* CWenZiPaiBanDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds 24 controls. The CButton at 0xb34 has ID 0x9c, the same ID OnCommand watches and the box
  /// pab reads. The control at 0xc4c (ID 0xa3) is the one pab enables or disables.
  /// </summary>
  internal static unsafe void CWenZiPaiBanDlg_DoDataExchange(CWenZiPaiBanDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x8c, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x8d, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0x8e, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0x93, (CWnd*)((nint)self + 0x228));
    DDX_Control(pDX, 0x94, (CWnd*)((nint)self + 0x29c));
    DDX_Control(pDX, 0x95, (CWnd*)((nint)self + 0x310));
    DDX_Control(pDX, 0x9e, (CWnd*)((nint)self + 0x384));
    DDX_Control(pDX, 0x9f, (CWnd*)((nint)self + 0x3f8));
    DDX_Control(pDX, 0x8f, (CWnd*)((nint)self + 0x4ec));
    DDX_Control(pDX, 0x91, (CWnd*)((nint)self + 0x58c));
    DDX_Control(pDX, 0xa0, (CWnd*)((nint)self + 0x62c));
    DDX_Control(pDX, 0xa1, (CWnd*)((nint)self + 0x7b4));
    DDX_Control(pDX, 0x90, (CWnd*)((nint)self + 0x6cc));
    DDX_Control(pDX, 0x92, (CWnd*)((nint)self + 0x740));
    DDX_Control(pDX, 0xa2, (CWnd*)((nint)self + 0x46c));
    DDX_Control(pDX, 0x96, (CWnd*)((nint)self + 0x828));
    DDX_Control(pDX, 0x97, (CWnd*)((nint)self + 0x8a0));
    DDX_Control(pDX, 0x98, (CWnd*)((nint)self + 0x918));
    DDX_Control(pDX, 0x99, (CWnd*)((nint)self + 0x990));
    DDX_Control(pDX, 0x9a, (CWnd*)((nint)self + 0xa1c));
    DDX_Control(pDX, 0x9b, (CWnd*)((nint)self + 0xaa8));
    DDX_Control(pDX, 0x9c, (CWnd*)((nint)self + 0xb34));
    DDX_Control(pDX, 0x9d, (CWnd*)((nint)self + 0xbc0));
    DDX_Control(pDX, 0xa3, (CWnd*)((nint)self + 0xc4c));
  }
  internal static unsafe AFX_MSGMAP* CWenZiPaiBanDlg_GetMessageMap(CWenZiPaiBanDlg* self) {
    AFX_MSGMAP* result = CWenZiPaiBanDlg_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// A nonzero bShow becomes 0x5 and zero stays 0, and that value goes to each rxo call. The
  /// controls at 0x384, 0x3f8 and from 0x62c upward are not touched here.
  /// </summary>
  internal static unsafe void CWenZiPaiBanDlg_ShowControls(CWenZiPaiBanDlg* self, int bShow) {
    uint showCmd = 0;
    if (bShow != 0) {
      showCmd = 0x5;
    }
    rxo((CWnd*)((nint)self + 0x140), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x1b4), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x228), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x140), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x4ec), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x58c), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x6cc), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x740), (int)(showCmd));
    rxo((CWnd*)((nint)self + 0x828), (int)(showCmd));
  }
  /// <summary>
  /// Enables the control at 0xc4c unless the box at 0xb34 is exactly checked. For example, a state
  /// of 0 or 2 gives enable 1, and a state of 1 gives enable 0.
  /// </summary>
  internal static unsafe void pab(CWenZiPaiBanDlg* self) {
    // Only objects that pass the CHoriVertText_GetThisClass test affect the control at 0xc4c; for any other object this
    // does nothing.
    if (ryb(*(int*)((nint)self + 0xc4), CHoriVertText_GetThisClass()) != 0) {
      int enable;
      if (Button_GetCheck((CButton*)((nint)self + 0xb34)) != 1) {
        enable = 1;
      } else {
        enable = 0;
      }
      shd((CWnd*)((nint)self + 0xc4c), enable);
    }
  }
  internal static unsafe int CWenZiPaiBanDlg_OnCommand(CWenZiPaiBanDlg* self, uint wParam, int lParam) {
    // In a Win32 command message, the high word of wParam is the notification code and the low
    // word is the control ID. The check runs pab only for notification 0 from control 0x9c.
    if ((ushort)(wParam >> 0x10 & 0xffffu) == 0 && (ushort)(wParam & 0xffffu) == 0x9c) {
      pab(self);
    }
    // CWnd_OnCommand is called in every case, after pab when it runs. Base command routing
    // therefore always happens, and its return value is passed back.
    int result = CWnd_OnCommand((CWnd*)self, wParam, lParam);
    return result;
  }
  /// <summary>
  /// par and pas return the raw ints at 0x64 and 0x68. These sit just before the LanguageStyle
  /// field at 0x6c.
  /// </summary>
  internal static unsafe int par(CCharacterBase* self) {
    int result = *(int*)((nint)self + 0x64);
    return result;
  }
  internal static unsafe int pas(CCharacterBase* self) {
    int result = *(int*)((nint)self + 0x68);
    return result;
  }
  internal static unsafe CRuntimeClass* CWenZiWeiTiaoDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds 31 controls, the most of any dialog here. It ends with ID 0x3f0 at 0xfd8, an ID that
  /// CSizePosDlg also uses for its own member.
  /// </summary>
  internal static unsafe void CWenZiWeiTiaoDlg_DoDataExchange(CWenZiWeiTiaoDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x2a6, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x2b7, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0x2b8, (CWnd*)((nint)self + 0x1b8));
    DDX_Control(pDX, 0x2bb, (CWnd*)((nint)self + 0x230));
    DDX_Control(pDX, 0x2c2, (CWnd*)((nint)self + 0x2a8));
    DDX_Control(pDX, 0x2c3, (CWnd*)((nint)self + 0x320));
    DDX_Control(pDX, 0x2a7, (CWnd*)((nint)self + 0x398));
    DDX_Control(pDX, 0x2a8, (CWnd*)((nint)self + 0x40c));
    DDX_Control(pDX, 0x2ad, (CWnd*)((nint)self + 0x480));
    DDX_Control(pDX, 0x2ae, (CWnd*)((nint)self + 0x4f4));
    DDX_Control(pDX, 0x2b3, (CWnd*)((nint)self + 0x568));
    DDX_Control(pDX, 0x2b4, (CWnd*)((nint)self + 0x5dc));
    DDX_Control(pDX, 0x2bc, (CWnd*)((nint)self + 0x650));
    DDX_Control(pDX, 0x2bd, (CWnd*)((nint)self + 0x6c4));
    DDX_Control(pDX, 0x2a9, (CWnd*)((nint)self + 0x738));
    DDX_Control(pDX, 0x2aa, (CWnd*)((nint)self + 0x7d8));
    DDX_Control(pDX, 0x2ab, (CWnd*)((nint)self + 0x84c));
    DDX_Control(pDX, 0x2ac, (CWnd*)((nint)self + 0x8ec));
    DDX_Control(pDX, 0x2af, (CWnd*)((nint)self + 0x960));
    DDX_Control(pDX, 0x2b0, (CWnd*)((nint)self + 0xa00));
    DDX_Control(pDX, 0x2b1, (CWnd*)((nint)self + 0xa74));
    DDX_Control(pDX, 0x2b2, (CWnd*)((nint)self + 0xb14));
    DDX_Control(pDX, 0x2b9, (CWnd*)((nint)self + 0xb88));
    DDX_Control(pDX, 0x2ba, (CWnd*)((nint)self + 0xc28));
    DDX_Control(pDX, 0x2b5, (CWnd*)((nint)self + 0xc9c));
    DDX_Control(pDX, 0x2b6, (CWnd*)((nint)self + 0xd3c));
    DDX_Control(pDX, 0x2be, (CWnd*)((nint)self + 0xdb0));
    DDX_Control(pDX, 0x2bf, (CWnd*)((nint)self + 0xe50));
    DDX_Control(pDX, 0x2c0, (CWnd*)((nint)self + 0xec4));
    DDX_Control(pDX, 0x2c1, (CWnd*)((nint)self + 0xf64));
    DDX_Control(pDX, 0x3f0, (CWnd*)((nint)self + 0xfd8));
  }
  internal static unsafe AFX_MSGMAP* CWenZiWeiTiaoDlg_GetMessageMap(CWenZiWeiTiaoDlg* self) {
    AFX_MSGMAP* result = CWenZiWeiTiaoDlg_GetThisMessageMap();
    return result;
  }
  internal static unsafe CRuntimeClass* CXianFillDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds nine controls. IDs 0xce and 0xd0 are listed after 0xd4 and map to the lower offsets
  /// 0x3bc and 0x33c, so the ID order differs from the layout order.
  /// </summary>
  internal static unsafe void CXianFillDlg_DoDataExchange(CXianFillDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0xcd, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0xcf, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0xd1, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0xd2, (CWnd*)((nint)self + 0x228));
    DDX_Control(pDX, 0xd3, (CWnd*)((nint)self + 0x2c8));
    DDX_Control(pDX, 0xd4, (CWnd*)((nint)self + 0x448));
    DDX_Control(pDX, 0xce, (CWnd*)((nint)self + 0x3bc));
    DDX_Control(pDX, 0xd0, (CWnd*)((nint)self + 0x33c));
    DDX_Control(pDX, 0xac9, (CWnd*)((nint)self + 0x4d4));
  }
  internal static unsafe AFX_MSGMAP* CXianFillDlg_GetMessageMap(CXianFillDlg* self) {
    AFX_MSGMAP* result = CXianFillDlg_GetThisMessageMap();
    return result;
  }
  internal static unsafe CRuntimeClass* CXianStyleDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds only three controls, IDs 0xab to 0xad, at consecutive members.
  /// </summary>
  internal static unsafe void CXianStyleDlg_DoDataExchange(CXianStyleDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0xab, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0xac, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0xad, (CWnd*)((nint)self + 0x1b4));
  }
  internal static unsafe AFX_MSGMAP* CXianStyleDlg_GetMessageMap(CXianStyleDlg* self) {
    AFX_MSGMAP* result = CXianStyleDlg_GetThisMessageMap();
    return result;
  }
  internal static unsafe CRuntimeClass* CZiSizeDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds seven controls, IDs 0x3f3 to 0x3f9, which CSizePosDlg also binds for its own members.
  /// </summary>
  internal static unsafe void CZiSizeDlg_DoDataExchange(CZiSizeDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x3f3, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x3f4, (CWnd*)((nint)self + 0x140));
    DDX_Control(pDX, 0x3f5, (CWnd*)((nint)self + 0x1b4));
    DDX_Control(pDX, 0x3f6, (CWnd*)((nint)self + 0x228));
    DDX_Control(pDX, 0x3f7, (CWnd*)((nint)self + 0x2c8));
    DDX_Control(pDX, 0x3f8, (CWnd*)((nint)self + 0x368));
    DDX_Control(pDX, 0x3f9, (CWnd*)((nint)self + 0x3dc));
  }
  internal static unsafe AFX_MSGMAP* CZiSizeDlg_GetMessageMap(CZiSizeDlg* self) {
    AFX_MSGMAP* result = CZiSizeDlg_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// Result starts at 0, so every failed test falls through to 0. It first needs pei to succeed, a
  /// nonzero object at 0xc4, and CHuaBu_IsWeiTiao of rdd(object) to be 0. The object must then pass
  /// ryb against CCommonText_GetThisClass or rdt().
  /// </summary>
  internal static unsafe int CZiSizeDlg_CanShow(CZiSizeDlg* self, CNetSeal3View* pView, int iPage) {
    int result = 0;
    if (pei((CPrepertyDlgBase*)self, pView, iPage) != 0 && *(int*)((nint)self + 0xc4) != 0 && CHuaBu_IsWeiTiao(rdd(*(int*)((nint)self + 0xc4))) == 0) {
      if (ryb(*(int*)((nint)self + 0xc4), CCommonText_GetThisClass()) != 0 || ryb(*(int*)((nint)self + 0xc4), rdt()) != 0) {
        // An object that also passes the qrc() test is limited to page 1. Any other qualifying
        // object shows on every page. For example, a CCommonText match on iPage 3 gives 1, but a
        // qrc() match on iPage 3 gives 0.
        if (ryb(*(int*)((nint)self + 0xc4), qrc()) != 0) {
          if (iPage == 0x1) {
            result = 1;
          }
        } else {
          result = 1;
        }
      }
    }
    return result;
  }
  internal static unsafe CRuntimeClass* CZuHeSealDlg_GetBaseClass() {
    CRuntimeClass* result = pdv();
    return result;
  }
  /// <summary>
  /// Binds two controls. The member at 0x140 (ID 0x9d6f) is the one whose window rect OnInitDialog
  /// stores at 0x1b8.
  /// </summary>
  internal static unsafe void CZuHeSealDlg_DoDataExchange(CZuHeSealDlg* self, CDataExchange* pDX) {
    pea((CPrepertyDlgBase*)self, pDX);
    DDX_Control(pDX, 0x9d73, (CWnd*)((nint)self + 0xc8));
    DDX_Control(pDX, 0x9d6f, (CWnd*)((nint)self + 0x140));
  }
  internal static unsafe AFX_MSGMAP* CZuHeSealDlg_GetMessageMap(CZuHeSealDlg* self) {
    AFX_MSGMAP* result = CZuHeSealDlg_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// The view is stored at 188 before any test, even when it is null or the result is 0. Later
  /// calls such as ped and CPrepertyDlgBase_AddEditRecord will use whatever view was last stored.
  /// </summary>
  internal static unsafe int CZuHeSealDlg_CanShow(CZuHeSealDlg* self, CNetSeal3View* pView, int iPage) {
    *(int*)((nint)self + 188) = (int)pView;
    int result;
    // Needs more than one selected object. CSeal_CanShow needs exactly one, so for the same
    // selection the two never both return 1.
    if (pView != null && CSelectedObj_GetCount((CSelectedObj*)((nint)pView + 0x130)) > 1) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }
  internal static unsafe int CZuHeSealDlg_OnInitDialog(CZuHeSealDlg* self) {
    // sie runs the dialog's base initialisation first. The control at 0x140 has to exist before
    // its rect can be read.
    sie((CDialog*)self);
    CWnd_GetWindowRect((CWnd*)((nint)self + 0x140), (tagRECT*)((nint)self + 0x1b8));
    // The rect at 0x1b8 is passed to nyk along with lvi(self), the same two-step pattern
    // StorePageRect uses with rxq. Returning 1 follows MFC's OnInitDialog convention of letting
    // the system set the initial focus.
    nyk(lvi((CWnd*)self), (tagRECT*)((nint)self + 0x1b8));
    int result = 1;
    return result;
  }
  internal static unsafe CRuntimeClass* CPrepertyDlgBase_GetBaseClass() {
    CRuntimeClass* result = CDialogEx_GetThisClass();
    return result;
  }
  /// <summary>
  /// Every property page's DoDataExchange calls this first. It only forwards to lrf, so shared
  /// exchange steps belong here.
  /// </summary>
  internal static unsafe void pea(CPrepertyDlgBase* self, CDataExchange* pDX) {
    lrf((CWnd*)self, pDX);
  }
  internal static unsafe AFX_MSGMAP* CPrepertyDlgBase_GetMessageMap(CPrepertyDlgBase* self) {
    AFX_MSGMAP* result = CPrepertyDlgBase_GetThisMessageMap();
    return result;
  }
  /// <summary>
  /// Reads the field at 188 as a view. The same value goes to lrs and, offset by 0x130, to
  /// CSelectedObj_GetObject.
  /// </summary>
  internal static unsafe void ped(CPrepertyDlgBase* self) {
    if (*(int*)((nint)self + 188) != 0) {
      // Skipped when no view is stored. Otherwise it notifies the view's document with hint 4,
      // passing the value CSelectedObj_GetObject derives from the selection at view+0x130.
      rwy((CDocument*)lrs(*(int*)((nint)self + 188)), 0, 0x4, (CObject*)CSelectedObj_GetObject(*(int*)((nint)self + 188) + 0x130));
    }
  }
  /// <summary>
  /// Stores the window rect at 0xac and hands it to nyk with rxq(self). It then moves the rect to
  /// the origin so only the size remains. On the x axis, left 200 and right 500 become left 0 and
  /// right 300.
  /// </summary>
  internal static unsafe void CPrepertyDlgBase_StorePageRect(CPrepertyDlgBase* self) {
    CWnd_GetWindowRect((CWnd*)self, (tagRECT*)((nint)self + 0xac));
    nyk((CWnd*)rxq((CWnd*)self), (tagRECT*)((nint)self + 0xac));
    CRect_MoveToXY((CRect*)((nint)self + 0xac), 0, 0);
  }
  /// <summary>
  /// Does nothing when pEditOP is null or no view is stored at 188. Otherwise the record is added
  /// to the CRecordCtrl at view+0xe0.
  /// </summary>
  internal static unsafe void CPrepertyDlgBase_AddEditRecord(CPrepertyDlgBase* self, CEditRecord* pEditOP) {
    if (pEditOP != null && *(int*)((nint)self + 188) != 0) {
      CRecordCtrl_AddRecord(*(int*)((nint)self + 188) + 0xe0, pEditOP);
    }
  }
  /// <summary>
  /// Returns 1 without drawing, the same as CSeal2_OnEraseBkgnd.
  /// </summary>
  internal static unsafe int pej(CPrepertyDlgBase* self, CDC* pDC) {
    int result = 1;
    return result;
  }
  /// <summary>
  /// Shifts the right edge by the same amount as the left so the width is kept. For left 30, right
  /// 130 and x 5, CRect_Width gives 100, so right becomes 105 and left becomes 5.
  /// </summary>
  internal static unsafe void CRect_MoveToX(CRect* self, int x) {
    *(int*)((nint)self + 0x8) = CRect_Width(self) + x;
    *(int*)self = x;
  }
  /// <summary>
  /// Moves x first, then y. Each step keeps its own extent, so width and height are preserved.
  /// </summary>
  internal static unsafe void CRect_MoveToXY(CRect* self, int x, int y) {
    CRect_MoveToX(self, x);
    CRect_MoveToY(self, y);
  }
  /// <summary>
  /// Each of the 35 edit-record destructors from here to the end only calls ppe on the CEditRecord
  /// base. None adds cleanup of its own at this level.
  /// </summary>
  internal static unsafe void CEditLineStyle_Destruct(CEditLineStyle* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditWenZiWeiTiaoBiHua_Destruct(CEditWenZiWeiTiaoBiHua* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditWenZiWeiTiaoBlank_Destruct(CEditWenZiWeiTiaoBlank* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditWenZiWeiTiaoJianGe_Destruct(CEditWenZiWeiTiaoJianGe* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditWenZiWeiTiaoAngle_Destruct(CEditWenZiWeiTiaoAngle* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditItemMove_Destruct(CEditItemMove* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditWenZiWeiTiaoOffset_Destruct(CEditWenZiWeiTiaoOffset* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditChangeNodePos_Destruct(CEditChangeNodePos* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditInsertNode_Destruct(CEditInsertNode* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditDelNode_Destruct(CEditDelNode* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditCenterXianParam_Destruct(CEditCenterXianParam* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditApplyTranColor_Destruct(CEditApplyTranColor* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditImageTranColor_Destruct(CEditImageTranColor* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditImageAntiColor_Destruct(CEditImageAntiColor* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditImageLockScale_Destruct(CEditImageLockScale* self) {
    ppe((CEditRecord*)self);
  }
  /// <summary>
  /// The seal and item texture destructors (TieTu, ZuoSe, Midu) all follow the same single-call
  /// pattern as the others.
  /// </summary>
  internal static unsafe void CEditSealTieTuColor_Destruct(CEditSealTieTuColor* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditSealApplyTieTu_Destruct(CEditSealApplyTieTu* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditSealLock_Destruct(CEditSealLock* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditSealTieTuZuoSe_Destruct(CEditSealTieTuZuoSe* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditItemTieTuZuoSe_Destruct(CEditItemTieTuZuoSe* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditSealTieTuMidu_Destruct(CEditSealTieTuMidu* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditItemTieTuMidu_Destruct(CEditItemTieTuMidu* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditSealTieTuImage_Destruct(CEditSealTieTuImage* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditOtherSize_Destruct(CEditOtherSize* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditPoint_Destruct(CEditPoint* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditStyle_Destruct(CEditStyle* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditEndAngle_Destruct(CEditEndAngle* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditStartAngle_Destruct(CEditStartAngle* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditEdgeWenXianParam_Destruct(CEditEdgeWenXianParam* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditEdgeChiParam_Destruct(CEditEdgeChiParam* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditXianStyle_Destruct(CEditXianStyle* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditHoriText_Destruct(CEditHoriText* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditYouPaiHoriText_Destruct(CEditYouPaiHoriText* self) {
    ppe((CEditRecord*)self);
  }
  internal static unsafe void CEditNixu_Destruct(CEditNixu* self) {
    ppe((CEditRecord*)self);
  }
  /// <summary>
  /// This is the last edit-record destructor and, like the rest, it only forwards to ppe on the
  /// base.
  /// </summary>
  internal static unsafe void CEditRingTextDefAngle_Destruct(CEditRingTextDefAngle* self) {
    ppe((CEditRecord*)self);
  }
}
