// The program's own types: unmanaged structs with the 32-bit layout the code reads by raw
// offset (sizes from the largest offset used; embedded controls at their ctl offsets). Members
// only where the code names them; the raw fields are reached by offset, as the code does.
using System.Runtime.InteropServices;

/// <summary>
/// Declares fixed-size value types whose explicit layout matches native objects, so the code can
/// reach their bytes by raw offset. Most are empty shells. Their Size alone sets the footprint, so
/// embedding one at a FieldOffset, or stepping through an array of them, lands on the same bytes
/// the native side uses. A few types name the fields the code touches. The undo types, the seals,
/// the view and the document nest smaller structs at fixed offsets, so changing any Size or offset
/// moves every later field in every struct that contains it. Enums declared without members act
/// only as int-sized tags for stored numbers.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct CAlphaImageList { }
[StructLayout(LayoutKind.Explicit, Size = 1336)] internal struct CAnhorDlg { }
/// <summary>
/// CBezier, CBrokenLine and CSpline share one 84-byte size. Their Character forms share 212, the
/// same size as CLineCharacterBase, so offset 192 and the 20 bytes after it fall inside each of
/// them.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CBezier { }
[StructLayout(LayoutKind.Explicit, Size = 212)] internal struct CBezierCharacter { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CBrokenLine { }
[StructLayout(LayoutKind.Explicit, Size = 212)] internal struct CBrokenLineCharacter { }
[StructLayout(LayoutKind.Explicit, Size = 436)] internal struct CBtnDlg { }
[StructLayout(LayoutKind.Explicit, Size = 36)] internal struct CCharInfo { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CCharSizeAnchor { }
/// <summary>
/// CPoint is two 4-byte coordinates, so m_ptCursor runs from 276 to 284, which is exactly the
/// declared Size. A larger field here would overrun the struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 284)] internal struct CChildFrame { [FieldOffset(276)] public CPoint m_ptCursor; } // CMDIChildWnd is 276
[StructLayout(LayoutKind.Explicit, Size = 196)] internal struct CCommonText { }
[StructLayout(LayoutKind.Explicit, Size = 124)] internal struct CCutRectangle { }
[StructLayout(LayoutKind.Explicit, Size = 1104)] internal struct CDrawModeDlg { }
[StructLayout(LayoutKind.Explicit, Size = 324)] internal struct CEditBoxdlg { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CEllipse { }
[StructLayout(LayoutKind.Explicit, Size = 440)] internal struct CEnableWeiTiaoDlg { }
[StructLayout(LayoutKind.Explicit, Size = 124)] internal struct CExportComBox { }
[StructLayout(LayoutKind.Explicit, Size = 2920)] internal struct CExportDlg { }
[StructLayout(LayoutKind.Explicit, Size = 552)] internal struct CExtendStyleDlg { }
[StructLayout(LayoutKind.Explicit, Size = 2164)] internal struct CFangWeiWenXianDlg { }
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct CFilm { }
[StructLayout(LayoutKind.Explicit, Size = 1204)] internal struct CGrapColorDlg { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CHasEdgeStyleGraph { }
[StructLayout(LayoutKind.Explicit, Size = 204)] internal struct CHoriVertText { }
[StructLayout(LayoutKind.Explicit, Size = 96)] internal struct CHuaBu { }
[StructLayout(LayoutKind.Explicit, Size = 2592)] internal struct CHuaChiParamDlg { }
[StructLayout(LayoutKind.Explicit, Size = 88)] internal struct CImageItem { }
[StructLayout(LayoutKind.Explicit, Size = 180)] internal struct CItemAnchor { }
/// <summary>
/// CItemBase has no named fields, but the view holds a pointer to it, so its 36-byte size matters
/// only for reads that step past that pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 36)] internal struct CItemBase { }
[StructLayout(LayoutKind.Explicit, Size = 748)] internal struct CJiHeBar { }
/// <summary>
/// CKeyBoard is the largest footprint here at 8832 bytes. Copying it by value moves all of those
/// bytes, so pointers are the cheaper way to reach it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8832)] internal struct CKeyBoard { }
[StructLayout(LayoutKind.Explicit, Size = 140)] internal struct CKeyBtn { }
/// <summary>
/// Both members are int rather than pointer or bool, so each keeps a fixed 4-byte slot at any
/// process bitness. Bytes 0 to 3 and 12 to 19 stay unnamed but are still reserved by Size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CKuangAnchorBase { [FieldOffset(4)] public int m_pHandles; [FieldOffset(8)] public int m_iHit; } // 8 CSingleAnchorBase handles (arena, int slot); last hit 0..8
[StructLayout(LayoutKind.Explicit, Size = 148)] internal struct CLarImgList { }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct CLineBase { }
/// <summary>
/// The 20-byte an value at 192 ends exactly at 212, the declared Size. Its inner layout is not
/// named, so callers reach the point data through it only by offset.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 212)] internal struct CLineCharacterBase { [FieldOffset(192)] public an m_points; } // CPoint array (CLineCharacterBase_GetPixelPoints, CLineCharacterBase_GetPointCount)
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CLineStyleComBox { }
[StructLayout(LayoutKind.Explicit, Size = 436)] internal struct CLoadImageDlg { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CMapImage { }
[StructLayout(LayoutKind.Explicit, Size = 252)] internal struct CMenuBar { }
[StructLayout(LayoutKind.Explicit, Size = 72)] internal struct CMenuControl { }
[StructLayout(LayoutKind.Explicit, Size = 148)] internal struct CMinImgList { }
[StructLayout(LayoutKind.Explicit, Size = 128)] internal struct CMyButton { }
[StructLayout(LayoutKind.Explicit, Size = 352)] internal struct CMyPreviewView { }
[StructLayout(LayoutKind.Explicit, Size = 1996)] internal struct CMyReBar { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CMyTabCtrl { }
[StructLayout(LayoutKind.Explicit, Size = 228)] internal struct CMyToolBase { }
[StructLayout(LayoutKind.Explicit, Size = 228)] internal struct CMyToolBar { }
[StructLayout(LayoutKind.Explicit, Size = 344)] internal struct CMyToolBar2 { }
[StructLayout(LayoutKind.Explicit, Size = 352)] internal struct CMyToolBar3 { }
[StructLayout(LayoutKind.Explicit, Size = 468)] internal struct CMyToolBarInMenu { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CNewClientWnd { }
[StructLayout(LayoutKind.Explicit, Size = 1576)] internal struct CNodePosDlg { }
[StructLayout(LayoutKind.Explicit, Size = 160)] internal struct CNumEdit { }
[StructLayout(LayoutKind.Explicit, Size = 712)] internal struct COtherSizeCut { }
[StructLayout(LayoutKind.Explicit, Size = 712)] internal struct COtherSizeCycle { }
[StructLayout(LayoutKind.Explicit, Size = 1104)] internal struct COtherSizePoint { }
[StructLayout(LayoutKind.Explicit, Size = 712)] internal struct COtherSizeTruncat { }
[StructLayout(LayoutKind.Explicit, Size = 128)] internal struct CPointOval { }
[StructLayout(LayoutKind.Explicit, Size = 200)] internal struct CPrepertyDlgBase { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CPrism { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CPropStyleComBox { }
/// <summary>
/// None of the offsets listed on this line are declared as fields, so every access to them must add
/// the raw offset to the struct's address.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 356)] internal struct CProperMainDlg { } // 216 view, 220 page index, 224 page count, 228 the pages (CProperMainDlg_UpdatePages)
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CPropertyBiaoQian { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CPropertyCheck { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CPropertyStatic { }
[StructLayout(LayoutKind.Explicit, Size = 120)] internal struct CRectangle { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CRidge { }
[StructLayout(LayoutKind.Explicit, Size = 124)] internal struct CRoundRectangle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CRoutePath { }
[StructLayout(LayoutKind.Explicit, Size = 2384)] internal struct CSeal { }
[StructLayout(LayoutKind.Explicit, Size = 1832)] internal struct CSeal2 { }
/// <summary>
/// CSealBase reserves 40 bytes. That is where CSealBaseO places m_position, so the two layouts line
/// up byte for byte up to that point.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)] internal struct CSealBase { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CSealLineBase { }
[StructLayout(LayoutKind.Explicit, Size = 48)] internal struct CSegment { }
[StructLayout(LayoutKind.Explicit, Size = 64)] internal struct CSelectedObj { }
[StructLayout(LayoutKind.Explicit, Size = 44)] internal struct CSingleAnchorBase // logical point, colours, device size, active flag, logical rect as last drawn
{
    /// <summary>
    /// Offset 0 is left unnamed. The four fields fill 4 to 19 in 4-byte steps. The colours are uint
    /// so a value with the top bit set reads as a large positive number rather than a negative one.
    /// </summary>
    [FieldOffset(4)] public int m_x; [FieldOffset(8)] public int m_y; [FieldOffset(12)] public uint m_clrNor; [FieldOffset(16)] public uint m_clrActi;
    /// <summary>
    /// A tagRECT is four 4-byte ints, so m_rcLog spans 28 to 44 and closes the struct. m_bActive is
    /// an int and is tested as zero or non-zero, keeping the same 4-byte slot a bool field would
    /// not guarantee.
    /// </summary>
    [FieldOffset(20)] public int m_iDevSize; [FieldOffset(24)] public int m_bActive; [FieldOffset(28)] public tagRECT m_rcLog;
}
[StructLayout(LayoutKind.Explicit, Size = 2512)] internal struct CSizeColorDlg { }
[StructLayout(LayoutKind.Explicit, Size = 2004)] internal struct CSizePosDlg { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CSpline { }
[StructLayout(LayoutKind.Explicit, Size = 212)] internal struct CSplineCharacter { }
[StructLayout(LayoutKind.Explicit, Size = 76)] internal struct CStar { }
[StructLayout(LayoutKind.Explicit, Size = 1208)] internal struct CTieTuDlg { }
[StructLayout(LayoutKind.Explicit, Size = 1284)] internal struct CToolPane { }
[StructLayout(LayoutKind.Explicit, Size = 24)] internal struct CToolPaneCmdUI { }
[StructLayout(LayoutKind.Explicit, Size = 124)] internal struct CTruncatEllipse { }
[StructLayout(LayoutKind.Explicit, Size = 416)] internal struct CUserInfoDlg { }
/// <summary>
/// CWenZi's 64 bytes are the stride the seal structs use: 48, 112, 176 and 240 are each 64 apart.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)] internal struct CWenZi { }
[StructLayout(LayoutKind.Explicit, Size = 3264)] internal struct CWenZiPaiBanDlg { }
[StructLayout(LayoutKind.Explicit, Size = 4172)] internal struct CWenZiWeiTiaoDlg { }
/// <summary>
/// CWord is only 8 bytes with no named fields. An array of them advances 8 bytes per element.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CWord { }
[StructLayout(LayoutKind.Explicit, Size = 1352)] internal struct CXianFillDlg { }
[StructLayout(LayoutKind.Explicit, Size = 552)] internal struct CXianStyleDlg { }
[StructLayout(LayoutKind.Explicit, Size = 1104)] internal struct CZiSizeDlg { }
[StructLayout(LayoutKind.Explicit, Size = 456)] internal struct CZuHeSealDlg { }
/// <summary>
/// CiParamStru and WenXianParamStru are 20 bytes each with no named fields, the same footprint as
/// the short-named structs that follow.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CiParamStru { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct WenXianParamStru { }
/// <summary>
/// ak, am, an, ap, qx and qz are all 20-byte shells with no named members. Only their size is fixed
/// here, and an is embedded at offset 192 of CLineCharacterBase.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ak { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct am { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct an { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct ap { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct qx { }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct qz { }
// The undo list (H6): the CEditRecord* in a CPtrArray (m_nCount its size); records [0, m_nPos) are done.
[StructLayout(LayoutKind.Explicit, Size = 80)] internal struct CRecordCtrl { [FieldOffset(0)] public CPtrArray m_records; [FieldOffset(8)] public int m_nCount; [FieldOffset(20)] public int m_nPos; }
// An edit (H6): m_nSize bytes at m_pTarget + m_nOffset; m_pOld/m_pNew = arena copies before/after the edit;
// m_pSeal = the seal resynced after an undo or redo (0: none).
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditRecord { [FieldOffset(4)] public int m_pTarget; [FieldOffset(8)] public int m_nOffset; [FieldOffset(12)] public int m_nSize; [FieldOffset(16)] public int m_pOld; [FieldOffset(20)] public int m_pNew; [FieldOffset(24)] public int m_pSeal; }
/// <summary>
/// Each edit kind from here down has CEditRecord's 32 bytes and no named members of its own. The
/// CEditRecord fields at 4 through 24 are therefore the only named view of their bytes, and reading
/// a record of any kind through CEditRecord stays inside its allocation.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditApplyTranColor { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditCenterXianParam { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditChangeNodePos { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditDelNode { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditEdgeChiParam { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditEdgeWenXianParam { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditEndAngle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditHoriText { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditImageAntiColor { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditImageLockScale { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditImageTranColor { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditInsertNode { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditItemMove { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditItemTieTuMidu { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditItemTieTuZuoSe { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditLineStyle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditNixu { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditOtherSize { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditPoint { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditRingTextDefAngle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditSealApplyTieTu { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditSealLock { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditSealTieTuColor { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditSealTieTuImage { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditSealTieTuMidu { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditSealTieTuZuoSe { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditStartAngle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditStyle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditWenZiWeiTiaoAngle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditWenZiWeiTiaoBiHua { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditWenZiWeiTiaoBlank { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditWenZiWeiTiaoJianGe { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditWenZiWeiTiaoOffset { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditXianStyle { }
[StructLayout(LayoutKind.Explicit, Size = 32)] internal struct CEditYouPaiHoriText { }
/// <summary>
/// CArc, CCenterRoundWire and CTriangle differ in size (68, 60, 124) but each carries a nested
/// eStyle. The nested name keeps each style type apart, so a value from one cannot be passed as
/// another's without an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 68)] internal struct CArc
{
    /// <summary>
    /// eStyle declares no members, so it adds no bytes to CArc. Any int read from the matching
    /// offset converts to it by cast and keeps its number, since an enum accepts values outside its
    /// named set.
    /// </summary>
    internal enum eStyle : int { }
}
[StructLayout(LayoutKind.Explicit, Size = 60)] internal struct CCenterRoundWire
{
    internal enum eStyle : int { }
}
[StructLayout(LayoutKind.Explicit, Size = 124)] internal struct CTriangle
{
    internal enum eStyle : int { }
}
[StructLayout(LayoutKind.Explicit, Size = 212)] internal struct CRingText
{
    /// <summary>
    /// HalfRuleStyle is likewise empty. It types a stored int without limiting its range, so
    /// validation, if any, has to happen where the value is used.
    /// </summary>
    internal enum HalfRuleStyle : int { }
}
[StructLayout(LayoutKind.Explicit, Size = 148)] internal struct CImgListBase
{
    /// <summary>
    /// LIST is an empty int-sized enum. It adds nothing to CImgListBase's 148 bytes, which is also
    /// the size of CLarImgList and CMinImgList.
    /// </summary>
    internal enum LIST : int { }
}
[StructLayout(LayoutKind.Explicit, Size = 172)] internal struct CMyScrolBar
{
    /// <summary>
    /// No member has the value 0, so a zero-filled CMyScrolBar holds an unnamed value at that slot
    /// until something stores one of 1 to 4. Tests against NONE therefore do not match a fresh,
    /// zeroed struct.
    /// </summary>
    internal enum MOUSEAT : int { UPARROW = 1, DOWNARROW = 2, THUMB = 3, NONE = 4 } // +168 holds it; OnMouseLeave stores 4
}
[StructLayout(LayoutKind.Explicit, Size = 188)] internal struct CCharacterBase
{
    /// <summary>
    /// The members take implicit values Word = 0, WordVertical = 1, Bezier = 2 and BrokenLine = 3.
    /// Reordering or inserting a name would change the numbers already stored in existing data.
    /// </summary>
    internal enum CharStyle : int { Word, WordVertical, Bezier, BrokenLine }
    /// <summary>
    /// Chinese is 0 and Connected is 1 by declaration order, so a zeroed field reads as Chinese.
    /// </summary>
    internal enum LanguageStyle : int { Chinese, Connected }
}

// Seals: the CSealBase part (40 bytes) first, then the named fields.
[StructLayout(LayoutKind.Explicit, Size = 48)]
internal unsafe struct CSealBaseO { [FieldOffset(40)] public int m_position; [FieldOffset(44)] public int m_view; }
/// <summary>
/// CHuXSeal's named fields begin at 48, which is the end of CSealBaseO. Bytes 40 to 47 still hold
/// m_position and m_view even though this struct does not name them. The three ints at 48, 52 and
/// 56 end at 60, the declared Size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 60)]
internal struct CHuXSeal { [FieldOffset(48)] public int m_nKind; [FieldOffset(52)] public int m_nKind_1; [FieldOffset(56)] public int m_nKind_2; }
/// <summary>
/// One CWenZi at 48 plus 64 bytes gives the 112-byte Size. CHuanPWenZiSeal and CLiangZiSeal repeat
/// this exact layout.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal struct CHengLiangZiFSeal { [FieldOffset(48)] public CWenZi m_WenZi1; }
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal struct CHuanPWenZiSeal { [FieldOffset(48)] public CWenZi m_WenZi1; }
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal struct CLiangZiSeal { [FieldOffset(48)] public CWenZi m_WenZi1; }
/// <summary>
/// Two CWenZi values at 48 and 112 each take 64 bytes and end at 176. The second starts exactly
/// where the first ends, leaving no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 176)]
internal struct CQieJXSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; }
/// <summary>
/// Four CWenZi values at 48, 112, 176 and 240 fill the struct, ending at 240 + 64 = 304. For
/// example, m_WenZi3 occupies bytes 176 to 239.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CEllipseSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CEllipseXSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CEllipseZLSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CEllipseZLSeal1 { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
/// <summary>
/// Every four-CWenZi seal from CEllipseSeal down has the same offsets and Size. Each remains a
/// distinct type, so one is read as another only by reinterpreting a pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CFCWSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CFZhuanlunSeal1 { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CFZhuanlunSeal2 { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CFaPZYSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CJuXinXSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CLinXingSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }
[StructLayout(LayoutKind.Explicit, Size = 304)]
internal struct CLingXXSeal { [FieldOffset(48)] public CWenZi m_WenZi1; [FieldOffset(112)] public CWenZi m_WenZi2; [FieldOffset(176)] public CWenZi m_WenZi3; [FieldOffset(240)] public CWenZi m_WenZi4; }

// The view: the undo/redo record control at 0xe0 (80 bytes up to 0x130), the selection at 0x130;
// the other named members after the selection.
[StructLayout(LayoutKind.Explicit, Size = 416)]
internal unsafe struct CNetSeal3View
{
    /// <summary>
    /// 0xe0 is 224. Everything below it is unnamed and reached only by raw offset.
    /// </summary>
    [FieldOffset(0xe0)] public CRecordCtrl m_recordCtrl;
    /// <summary>
    /// CSelectedObj is 64 bytes, so m_actSeal runs from 304 to 368, which is where m_menuItem
    /// begins. Growing CSelectedObj would overlap the menu field.
    /// </summary>
    [FieldOffset(0x130)] public CSelectedObj m_actSeal;
    [FieldOffset(368)] public int m_menuItem;
    /// <summary>
    /// m_nWindowState and m_bReadOnly are plain 4-byte ints at 372 and 376. Bytes 380 to 383 are
    /// left unnamed before the first pointer.
    /// </summary>
    [FieldOffset(372)] public int m_nWindowState;
    [FieldOffset(376)] public int m_bReadOnly;
    /// <summary>
    /// With 4-byte pointers, m_pActSeal covers 384 to 387 and m_pActZi 392 to 395. With 8-byte
    /// pointers they end at 392 and 400, still short of m_TrackRect, so neither width overlaps the
    /// next field. Holding raw pointers is why the struct is declared unsafe.
    /// </summary>
    [FieldOffset(384)] public CSealBase* m_pActSeal;
    [FieldOffset(392)] public CItemBase* m_pActZi;
    /// <summary>
    /// The 416-byte Size leaves 16 bytes at 400 for m_TrackRect, matching four 4-byte coordinates.
    /// </summary>
    [FieldOffset(400)] public CRect m_TrackRect;
}

// The document (what the view's GetDocument, lrs, returns): the CDocument part, then its canvas seal.
[StructLayout(LayoutKind.Explicit, Size = 380)]
internal struct CNetSeal3Doc { [FieldOffset(256)] public CHuaBu m_actSeal; [FieldOffset(352)] public CObList m_clipboard; }

/// <summary>
/// eEdgeStyle is an int-sized enum with no named values. It types a stored number without limiting
/// it.
/// </summary>
internal enum eEdgeStyle : int { }

namespace j { internal unsafe struct ke { public fixed char v[50]; } }
