// The program's class machinery: the CRuntimeClass of each own class (GetThisClass, with the
// class's X_GetBaseClass as its base link), its message map (GetThisMessageMap) and its
// class table (the virtuals it overrides), and the constructors that record embedded members.
using System.Collections.Generic;

unsafe partial class Module1
{
    // ---- helpers ----

    /// <summary>
    /// The class `name`, registered once. k: 0 plain, 1 DYNCREATE, 2 SERIAL (schema 1). vt holds
    /// pairs (slot, function) of the virtuals the class overrides; the rest are inherited.
    /// </summary>
    static CRuntimeClass* Cls(string name, int size, delegate*<CRuntimeClass*> getBase, int k, params long[] vt)
    {
        // Any Cls call first runs AfxInitOwnClasses once, even a call for a class outside the
        // start-up list. That routine sets ownClassesInit before it calls the GetThisClass
        // functions, so their own Cls calls skip this branch and do not re-enter it.
        if (!ownClassesInit) AfxInitOwnClasses();
        // If the name is already in ClassesByName, the stored record comes back at once, and the
        // size, base link and vt pairs of this call are ignored. Only this lookup runs under the
        // lock; the build below runs outside it.
        lock (ClassesByName) if (ClassesByName.TryGetValue(name, out nint got)) return (CRuntimeClass*)got;
        // The record gets schema 1 only for k == 2. Both 0 and 1 give 0xFFFF, MFC's schema for a
        // class that is not serializable, so Cls records DYNCREATE and plain classes alike.
        // EmbedCtor becomes the constructor only when Embeds has an entry under this exact name:
        // CHuaBu gets it, CMapImage does not.
        var rc = RuntimeClass(name, size, k == 2 ? 1u : 0xFFFFu, getBase, Embeds.ContainsKey(name) ? &EmbedCtor : null);
        // Writes each (slot, function) pair into the record's Vt table; slots not named keep what
        // RuntimeClass put there. Example: vt = {VtSerialize, SealSer} makes one pass with i = 0
        // and sets Vt[VtSerialize] to SealSer. With an odd length the last value has no partner,
        // and the i + 1 < vt.Length test skips it.
        for (int i = 0; i + 1 < vt.Length; i += 2) rc->Vt[vt[i]] = vt[i + 1];
        return rc;
    }

    /// <summary>
    /// Set once and never cleared here. It guards only the start-up registration, not the per-class
    /// lookup, and it is read and written without a lock.
    /// </summary>
    static bool ownClassesInit;

    /// <summary>
    /// What MFC's static AFX_CLASSINIT objects do at start-up: registers every creatable own class
    /// by name, so that ReadObject can make any of them. Runs with the first own GetThisClass.
    /// </summary>
    internal static void AfxInitOwnClasses()
    {
        // Must be set before the loop. Every GetThisClass below goes through Cls, which would
        // otherwise call this routine again from inside itself.
        ownClassesInit = true;
        // The classes are named by their GetThisClass functions, four of them under short names
        // (qnu, qpn, qug, qrc). Base records such as CSealBase, CArcBase or CSealLineBase, and all
        // the windows, controls and dialogs, are absent; each gets its record only when code first
        // asks for it, for instance through EmbedClass.
        var all = new delegate*<CRuntimeClass*>[] { &CEllipseSeal_GetThisClass, &CEllipseXSeal_GetThisClass, &CEllipseZLSeal_GetThisClass, &CEllipseZLSeal1_GetThisClass, &CFaPZYSeal_GetThisClass, &CFCWSeal_GetThisClass, &CFZhuanlunSeal1_GetThisClass, &CFZhuanlunSeal2_GetThisClass, &CHengLiangZiFSeal_GetThisClass, &CHuanPWenZiSeal_GetThisClass, &CHuXSeal_GetThisClass, &CJuXinXSeal_GetThisClass, &CLiangZiSeal_GetThisClass,
            &CLingXXSeal_GetThisClass, &CLinXingSeal_GetThisClass, &CQieJXSeal_GetThisClass, &CFilm_GetThisClass, &CHuaBu_GetThisClass, &CMapImage_GetThisClass, &qnu, &CStar_GetThisClass, &CCutRectangle_GetThisClass, &CEllipse_GetThisClass,
            &qpn, &CPrism_GetThisClass, &CRectangle_GetThisClass, &CRoundRectangle_GetThisClass, &qug, &CTruncatEllipse_GetThisClass, &CArc_GetThisClass, &CCenterRoundWire_GetThisClass, &CBezier_GetThisClass, &CBrokenLine_GetThisClass, &CSpline_GetThisClass,
            &CBezierCharacter_GetThisClass, &CBrokenLineCharacter_GetThisClass, &CSplineCharacter_GetThisClass, &CHoriVertText_GetThisClass, &qrc, &CNetSeal3View_GetThisClass,
            &CNetSeal3Doc_GetThisClass, &CChildFrame_GetThisClass, &CMyPreviewView_GetThisClass };
        // Each call is made only for its side effect of building the class record through Cls; the
        // returned pointers are dropped.
        for (int i = 0; i < all.Length; i++) all[i]();
    }

    /// <summary>
    /// One message-map entry before Map copies it. m is the message, c the notification code, id
    /// the control id, sig the handler's signature constant and f the handler.
    /// </summary>
    internal unsafe struct ME { public uint m, c, id; public int sig; public void* f; }

    /// <summary>A message-map entry; WM_COMMAND entries give the notification code and control id.</summary>
    static ME On(uint m, int sig, void* f, uint c = 0, uint id = 0) => new ME { m = m, sig = sig, f = f, c = c, id = id };

    /// <summary>
    /// Built message maps cached by class name, so each class's AFX_MSGMAP is made once and every
    /// GetThisMessageMap call for that class returns the same pointer. The maps live in arena
    /// memory and nothing here removes them.
    /// </summary>
    static readonly Dictionary<string, nint> Maps = new Dictionary<string, nint>();

    /// <summary>The message map of class `name`, built once: the base class's map and the entries.</summary>
    static AFX_MSGMAP* Map(string name, delegate*<AFX_MSGMAP*> baseMap, params ME[] es)
    {
        // On a hit the stored map comes back at once, and the es array the caller built is not
        // used.
        lock (Maps) if (Maps.TryGetValue(name, out nint got)) return (AFX_MSGMAP*)got;
        var map = (AFX_MSGMAP*)ArenaAlloc(sizeof(AFX_MSGMAP));
        // Allocates one slot more than there are entries and leaves it unwritten; it follows the
        // last entry and is where the list ends. With no entries, as for CMyButton, the array is
        // that single slot.
        var e = (AFX_MSGMAP_ENTRY*)ArenaAlloc(sizeof(AFX_MSGMAP_ENTRY) * (es.Length + 1));
        for (int i = 0; i < es.Length; i++)
        {
            // Each entry covers exactly one control id, because nLastID equals nID. For a plain
            // window message c and id stay 0. A WM_COMMAND entry such as CToolPane's gives c = 0
            // and id = 5251.
            e[i].nMessage = es[i].m; e[i].nCode = es[i].c; e[i].nID = es[i].id; e[i].nLastID = es[i].id;
            // The signature constant decides how MFC calls the handler in pfn, so it must match
            // the handler's actual parameter list.
            e[i].nSig = es[i].sig; e[i].pfn = es[i].f;
        }
        map->lpEntries = e;
        // The base map is fetched before this map is stored, so on first use a chain such as
        // CMyToolBar → CMyToolBase → CToolBar is built from the far end inward, each link through
        // its own Map call. pBaseMap is the link the message lookup follows when this map has no
        // matching entry.
        map->pBaseMap = baseMap();
        lock (Maps)
        {
            // Checked again under the lock. If another caller stored a map for this name while
            // this one was being filled, the stored map is returned and this one stays in the
            // arena, so all callers share one pointer.
            if (Maps.TryGetValue(name, out nint got)) return (AFX_MSGMAP*)got;
            Maps[name] = (nint)map;
        }
        return map;
    }

    // Embedded member objects per class: "Class off off*count …" (a count repeats the member at
    // the stride of its own size). Controls get the class their offsets and casts imply: a 160-byte
    // gap is a CNumEdit, a 128-byte gap a CMyButton; other controls keep no own class.
    static readonly Dictionary<string, string> Embeds = new Dictionary<string, string>
    {
        ["CKeyBoard"] = "CKeyBtn 152*15 2252*14 4212*13 6032*12 7712*8",
        ["CToolPane"] = "CMyButton 1156",
        ["CJiHeBar"] = "CMyScrolBar 200 CLarImgList 372 CMinImgList 564",
        ["CMyReBar"] = "CMenuBar 188 CMyToolBarInMenu 444 CMyToolBar2 1272 CMyToolBar3 1616",
        ["CMyToolBar2"] = "CLineStyleComBox 228",
        ["CMyToolBar3"] = "CMyTabCtrl 220",
        ["CHuaBu"] = "CMapImage 48",
        ["CItemAnchor"] = "CSingleAnchorBase 20 CCharSizeAnchor 64",
        ["CNetSeal3View"] = "CRecordCtrl 224 CSelectedObj 304",
        ["CNetSeal3Doc"] = "CHuaBu 256",
        ["CAnhorDlg"] = "CNumEdit 668 828",
        ["CDrawModeDlg"] = "CNumEdit 552 828",
        ["CEnableWeiTiaoDlg"] = "CPropertyCheck 320",
        ["CExtendStyleDlg"] = "CComboBox 436",
        ["CFangWeiWenXianDlg"] = "CNumEdit 668 828 CMyButton 1220",
        ["CGrapColorDlg"] = "CMyButton 552 680",
        ["CHuaChiParamDlg"] = "CNumEdit 668 828 988",
        ["CNodePosDlg"] = "CNumEdit 668 828 CComboBox 1220",
        ["COtherSizeCut"] = "CNumEdit 436",
        ["COtherSizeCycle"] = "CNumEdit 436",
        ["COtherSizePoint"] = "CNumEdit 552 828",
        ["COtherSizeTruncat"] = "CNumEdit 436",
        ["CSeal"] = "CNumEdit 1024 1184 1344 1504 CButton 2128",
        ["CSeal2"] = "CNumEdit 952 CMyButton 1228",
        ["CSizeColorDlg"] = "CNumEdit 1016*5",
        ["CSizePosDlg"] = "CPropertyBiaoQian 552 668 CNumEdit 784*4",
        ["CTieTuDlg"] = "CNumEdit 436",
        ["CWenZiPaiBanDlg"] = "CMyButton 1132 CNumEdit 1260*3 CButton 2868",
        ["CWenZiWeiTiaoDlg"] = "CNumEdit 1848 2124 2400 2676 2952 3228 3504 3780",
        ["CXianFillDlg"] = "CNumEdit 552 CMyButton 828",
        ["CZiSizeDlg"] = "CNumEdit 552 712",
        ["CExportDlg"] = "CPropertyBiaoQian 560 CNumEdit 676 952 1228 CButton 1784",
    };

    /// <summary>
    /// Maps a class name from an Embeds spec to its record, fetched through the matching
    /// GetThisClass. Any other name yields null; every class name that appears in Embeds has a case
    /// here.
    /// </summary>
    static CRuntimeClass* EmbedClass(string name) => name switch
    {
        "CKeyBtn" => CKeyBtn_GetThisClass(), "CMyButton" => CMyButton_GetThisClass(),
        "CMyScrolBar" => CMyScrolBar_GetThisClass(), "CLarImgList" => CLarImgList_GetThisClass(),
        "CMinImgList" => CMinImgList_GetThisClass(), "CMenuBar" => CMenuBar_GetThisClass(),
        "CMyToolBarInMenu" => CMyToolBarInMenu_GetThisClass(), "CMyToolBar2" => CMyToolBar2_GetThisClass(),
        "CMyToolBar3" => CMyToolBar3_GetThisClass(), "CLineStyleComBox" => CLineStyleComBox_GetThisClass(),
        "CMyTabCtrl" => CMyTabCtrl_GetThisClass(), "CMapImage" => CMapImage_GetThisClass(),
        "CSingleAnchorBase" => CSingleAnchorBase_GetThisClass(), "CCharSizeAnchor" => CCharSizeAnchor_GetThisClass(),
        "CRecordCtrl" => CRecordCtrl_GetThisClass(), "CSelectedObj" => CSelectedObj_GetThisClass(),
        "CHuaBu" => CHuaBu_GetThisClass(), "CNumEdit" => CNumEdit_GetThisClass(), "CPropertyCheck" => CPropertyCheck_GetThisClass(),
        "CPropertyBiaoQian" => CPropertyBiaoQian_GetThisClass(), "CComboBox" => CComboBox_GetThisClass(),
        "CButton" => CButton_GetThisClass(),
        _ => null,
    };

    /// <summary>Constructor of a class with embedded members: records each member's class.</summary>
    static void EmbedCtor(void* obj)
    {
        // spec stays null until a class with an Embeds entry is found.
        string spec = null;
        // Walks from the object's own class up through BaseOf and stops at the first class that
        // has an Embeds entry. TryGetValue leaves spec null on a miss, so the walk continues. Only
        // that one spec is used, so members listed for a class further up the chain are not
        // constructed in this pass.
        for (var rc = ClassOf(obj); rc != null && spec == null; rc = BaseOf(rc)) Embeds.TryGetValue(ClassName(rc), out spec);
        // cls carries over from one token to the next: a class-name token sets it, and every
        // offset token after it uses that class until the next name.
        CRuntimeClass* cls = null;
        // Tokens are split on single spaces. Example, CSizePosDlg's spec: CPropertyBiaoQian sets
        // cls; 552 and 668 each construct one member; CNumEdit sets cls; 784*4 constructs four.
        foreach (var t in spec.Split(' '))
        {
            // A token that starts with a letter names a class. One that starts with a digit is an
            // offset, optionally followed by *count.
            if (char.IsLetter(t[0])) { cls = EmbedClass(t); continue; }
            // Without '*' the whole token is the offset and n is 1. With it, the part before is
            // the offset and the part after is the count. Example: 152*15 gives off = 152 and n =
            // 15.
            int star = t.IndexOf('*'), off = int.Parse(star < 0 ? t : t.Substring(0, star)), n = star < 0 ? 1 : int.Parse(t.Substring(star + 1));
            // Member i sits at off plus i times the object size in the member class's record,
            // which is the size given to its Cls call. For CKeyBoard's 152*15 with that size s,
            // the CKeyBtn members are at 152, 152 + s, … up to 152 + 14s. Construct gets addresses
            // inside obj.
            for (int i = 0; i < n; i++) Construct((byte*)obj + off + i * cls->m_nObjectSize, cls);
        }
    }

    // ---- statics the code reads ----
    internal static CMenuBar* ebz;   // the menu bar the message-filter hook (CMenuBar_MsgFilterHook) serves
    internal static int eby;         // that hook's handle (HHOOK)
    // Stop tolerance of the Romberg integration of a segment's length (CSegment_CalcLength). With 1e-11 the length
    // is right to 1e-6 (checked against a 30-digit quadrature: smooth segments within 1e-9, Bezier
    // segments close to a cusp, coordinates up to 500, within 3e-7).
    internal static readonly double kum = 1e-11;

    // ---- seals (SERIAL; declared base CObject through their X_GetBaseClass) ----
    static readonly long SealSer = (long)(delegate*<CSealBaseO*, CArchive*, void>)&CSealBaseO_Serialize; // CSealBaseO::Serialize
    /// <summary>
    /// Every seal class is serializable (k = 2) and fills its Serialize slot with the shared
    /// SealSer pointer. The seal records therefore differ only in name, size and base link, apart
    /// from CHuXSeal.
    /// </summary>
    internal static CRuntimeClass* CEllipseSeal_GetThisClass() => Cls("CEllipseSeal", sizeof(CEllipseSeal), &CEllipseSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CEllipseXSeal_GetThisClass() => Cls("CEllipseXSeal", sizeof(CEllipseXSeal), &CEllipseXSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CEllipseZLSeal_GetThisClass() => Cls("CEllipseZLSeal", sizeof(CEllipseZLSeal), &CEllipseZLSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CEllipseZLSeal1_GetThisClass() => Cls("CEllipseZLSeal1", sizeof(CEllipseZLSeal1), &CEllipseZLSeal1_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CFaPZYSeal_GetThisClass() => Cls("CFaPZYSeal", sizeof(CFaPZYSeal), &CFaPZYSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CFCWSeal_GetThisClass() => Cls("CFCWSeal", sizeof(CFCWSeal), &CFCWSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CFZhuanlunSeal1_GetThisClass() => Cls("CFZhuanlunSeal1", sizeof(CFZhuanlunSeal1), &CFZhuanlunSeal1_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CFZhuanlunSeal2_GetThisClass() => Cls("CFZhuanlunSeal2", sizeof(CFZhuanlunSeal2), &CFZhuanlunSeal2_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CHengLiangZiFSeal_GetThisClass() => Cls("CHengLiangZiFSeal", sizeof(CHengLiangZiFSeal), &CHengLiangZiFSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CHuanPWenZiSeal_GetThisClass() => Cls("CHuanPWenZiSeal", sizeof(CHuanPWenZiSeal), &CHuanPWenZiSeal_GetBaseClass, 2, VtSerialize, SealSer);
    /// <summary>
    /// CHuXSeal has its own Serialize in place of SealSer. The cast to a function pointer of the
    /// exact signature is what lets its address be stored as a long Vt value.
    /// </summary>
    internal static CRuntimeClass* CHuXSeal_GetThisClass() => Cls("CHuXSeal", sizeof(CHuXSeal), &CHuXSeal_GetBaseClass, 2, VtSerialize, (long)(delegate*<CHuXSeal*, CArchive*, void>)&CHuXSeal_Serialize);
    internal static CRuntimeClass* CJuXinXSeal_GetThisClass() => Cls("CJuXinXSeal", sizeof(CJuXinXSeal), &CJuXinXSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CLiangZiSeal_GetThisClass() => Cls("CLiangZiSeal", sizeof(CLiangZiSeal), &CLiangZiSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CLingXXSeal_GetThisClass() => Cls("CLingXXSeal", sizeof(CLingXXSeal), &CLingXXSeal_GetBaseClass, 2, VtSerialize, SealSer);
    internal static CRuntimeClass* CLinXingSeal_GetThisClass() => Cls("CLinXingSeal", sizeof(CLinXingSeal), &CLinXingSeal_GetBaseClass, 2, VtSerialize, SealSer);
    /// <summary>
    /// CQieJXSeal takes sar as its base link rather than a GetBaseClass of its own name.
    /// </summary>
    internal static CRuntimeClass* CQieJXSeal_GetThisClass() => Cls("CQieJXSeal", sizeof(CQieJXSeal), &sar, 2, VtSerialize, SealSer);

    // ---- seal bases, items and shapes (bases with no X_GetBaseClass derive from CObject) ----
    internal static CRuntimeClass* CSealBase_GetThisClass() => Cls("CSealBase", sizeof(CSealBase), &sar, 0, VtSerialize, (long)(delegate*<CSealBase*, CArchive*, void>)&CSealBase_Serialize);
    /// <summary>
    /// No vt pairs: CFilm replaces no slot, so every slot, Serialize included, keeps what
    /// RuntimeClass gives the record. Only the schema marks it serializable.
    /// </summary>
    internal static CRuntimeClass* CFilm_GetThisClass() => Cls("CFilm", sizeof(CFilm), &CFilm_GetBaseClass, 2);
    /// <summary>
    /// CHuaBu has an Embeds entry, so its record gets EmbedCtor, which constructs the CMapImage
    /// member at offset 48.
    /// </summary>
    internal static CRuntimeClass* CHuaBu_GetThisClass() => Cls("CHuaBu", sizeof(CHuaBu), &CHuaBu_GetBaseClass, 2);
    /// <summary>
    /// CMapImage has a Serialize of its own but no Embeds entry, so it gets no constructor from
    /// Cls.
    /// </summary>
    internal static CRuntimeClass* CMapImage_GetThisClass() => Cls("CMapImage", sizeof(CMapImage), &sar, 2, VtSerialize, (long)(delegate*<CMapImage*, CArchive*, void>)&CMapImage_Serialize);
    /// <summary>
    /// The lookup and the record use the name CImageItem, not the name of this function.
    /// </summary>
    internal static CRuntimeClass* qnu() => Cls("CImageItem", sizeof(CImageItem), &ImageItemGetBaseClass, 2, VtSerialize, (long)(delegate*<CImageItem*, CArchive*, void>)&ImageItemSerialize);
    internal static CRuntimeClass* CStar_GetThisClass() => Cls("CStar", sizeof(CStar), &StarGetBaseClass, 2, VtSerialize, (long)(delegate*<CStar*, CArchive*, void>)&StarSerialize);
    /// <summary>
    /// rah builds CHasEdgeStyleGraph with kind 0, so its schema is 0xFFFF even though it replaces
    /// Serialize, the same pattern as CSealBase. It is not in the start-up list.
    /// </summary>
    internal static CRuntimeClass* rah() => Cls("CHasEdgeStyleGraph", sizeof(CHasEdgeStyleGraph), &sar, 0, VtSerialize, (long)(delegate*<CHasEdgeStyleGraph*, CArchive*, void>)&rbk);
    /// <summary>
    /// Both functions reach the same Cls call with the same name, so they hand back one record.
    /// </summary>
    internal static CRuntimeClass* CHasEdgeStyleGraph_GetThisClass() => rah();
    internal static CRuntimeClass* CCutRectangle_GetThisClass() => Cls("CCutRectangle", sizeof(CCutRectangle), &CCutRectangle_GetBaseClass, 2, VtSerialize, (long)(delegate*<CCutRectangle*, CArchive*, void>)&CCutRectangle_Serialize);
    /// <summary>
    /// CEllipse, like CPrism, CRectangle, CArc and the line classes below, is serializable but
    /// replaces no slot.
    /// </summary>
    internal static CRuntimeClass* CEllipse_GetThisClass() => Cls("CEllipse", sizeof(CEllipse), &CEllipse_GetBaseClass, 2);
    /// <summary>
    /// qpn registers the record named CPointOval with its own Serialize, and qug below registers
    /// CTriangle without one.
    /// </summary>
    internal static CRuntimeClass* qpn() => Cls("CPointOval", sizeof(CPointOval), &PointOvalGetBaseClass, 2, VtSerialize, (long)(delegate*<CPointOval*, CArchive*, void>)&PointOvalSerialize);
    internal static CRuntimeClass* CPrism_GetThisClass() => Cls("CPrism", sizeof(CPrism), &PrismGetBaseClass, 2);
    internal static CRuntimeClass* CRectangle_GetThisClass() => Cls("CRectangle", sizeof(CRectangle), &RectangleGetBaseClass, 2);
    internal static CRuntimeClass* CRoundRectangle_GetThisClass() => Cls("CRoundRectangle", sizeof(CRoundRectangle), &RoundRectangleGetBaseClass, 2, VtSerialize, (long)(delegate*<CRoundRectangle*, CArchive*, void>)&RoundRectangleSerialize);
    internal static CRuntimeClass* qug() => Cls("CTriangle", sizeof(CTriangle), &TriangleGetBaseClass, 2);
    internal static CRuntimeClass* CTruncatEllipse_GetThisClass() => Cls("CTruncatEllipse", sizeof(CTruncatEllipse), &TruncatEllipseGetBaseClass, 2, VtSerialize, (long)(delegate*<CTruncatEllipse*, CArchive*, void>)&TruncatEllipseSerialize);
    // CArcBase and CCenterRoundWireBase have no type of their own: their size is the 56 bytes before
    // the first field of CArc / CCenterRoundWire.
    internal static CRuntimeClass* CArcBase_GetThisClass() => Cls("CArcBase", 56, &sar, 0);
    /// <summary>
    /// CArc and CCenterRoundWire take their base link from their own GetBaseClass functions, and
    /// the 56-byte base records above use sar.
    /// </summary>
    internal static CRuntimeClass* CArc_GetThisClass() => Cls("CArc", sizeof(CArc), &CArc_GetBaseClass, 2);
    internal static CRuntimeClass* CCenterRoundWireBase_GetThisClass() => Cls("CCenterRoundWireBase", 56, &sar, 0);
    internal static CRuntimeClass* CCenterRoundWire_GetThisClass() => Cls("CCenterRoundWire", sizeof(CCenterRoundWire), &CCenterRoundWire_GetBaseClass, 2);
    /// <summary>
    /// rir builds the CSealLineBase record with kind 0 and no overrides; CSealLineBase_GetThisClass
    /// only forwards to it, so both names yield the same record.
    /// </summary>
    internal static CRuntimeClass* rir() => Cls("CSealLineBase", sizeof(CSealLineBase), &CSealLineBase_GetBaseClass, 0);
    internal static CRuntimeClass* CSealLineBase_GetThisClass() => rir();
    internal static CRuntimeClass* CBezier_GetThisClass() => Cls("CBezier", sizeof(CBezier), &CBezier_GetBaseClass, 2);
    internal static CRuntimeClass* CBrokenLine_GetThisClass() => Cls("CBrokenLine", sizeof(CBrokenLine), &CBrokenLine_GetBaseClass, 2);
    internal static CRuntimeClass* CSpline_GetThisClass() => Cls("CSpline", sizeof(CSpline), &SplineGetBaseClass, 2);
    /// <summary>
    /// rdt builds CLineCharacterBase the same way, with sar as its base link;
    /// CLineCharacterBase_GetThisClass forwards to it.
    /// </summary>
    internal static CRuntimeClass* rdt() => Cls("CLineCharacterBase", sizeof(CLineCharacterBase), &sar, 0);
    internal static CRuntimeClass* CLineCharacterBase_GetThisClass() => rdt();
    internal static CRuntimeClass* CBezierCharacter_GetThisClass() => Cls("CBezierCharacter", sizeof(CBezierCharacter), &CBezierCharacter_GetBaseClass, 2);
    internal static CRuntimeClass* CBrokenLineCharacter_GetThisClass() => Cls("CBrokenLineCharacter", sizeof(CBrokenLineCharacter), &CBrokenLineCharacter_GetBaseClass, 2);
    internal static CRuntimeClass* CSplineCharacter_GetThisClass() => Cls("CSplineCharacter", sizeof(CSplineCharacter), &SplineCharacterGetBaseClass, 2);
    /// <summary>
    /// CCommonText is a kind-0 base that still replaces Serialize; CHoriVertText below is
    /// serializable with its own Serialize.
    /// </summary>
    internal static CRuntimeClass* CCommonText_GetThisClass() => Cls("CCommonText", sizeof(CCommonText), &sar, 0, VtSerialize, (long)(delegate*<CCommonText*, CArchive*, void>)&CCommonText_Serialize);
    internal static CRuntimeClass* CHoriVertText_GetThisClass() => Cls("CHoriVertText", sizeof(CHoriVertText), &CHoriVertText_GetBaseClass, 2, VtSerialize, (long)(delegate*<CHoriVertText*, CArchive*, void>)&CHoriVertText_Serialize);
    /// <summary>
    /// qrc registers the record named CRingText, serializable and with no replaced slot.
    /// </summary>
    internal static CRuntimeClass* qrc() => Cls("CRingText", sizeof(CRingText), &RingTextGetBaseClass, 2);
    /// <summary>
    /// CItemAnchor's Embeds entry gives it EmbedCtor, which builds a CSingleAnchorBase at 20 and a
    /// CCharSizeAnchor at 64; those two records are plain kind-0 classes under sar.
    /// </summary>
    internal static CRuntimeClass* CItemAnchor_GetThisClass() => Cls("CItemAnchor", sizeof(CItemAnchor), &sar, 0);
    internal static CRuntimeClass* CSingleAnchorBase_GetThisClass() => Cls("CSingleAnchorBase", sizeof(CSingleAnchorBase), &sar, 0);
    internal static CRuntimeClass* CCharSizeAnchor_GetThisClass() => Cls("CCharSizeAnchor", sizeof(CCharSizeAnchor), &sar, 0);

    // ---- view, document, frame and the view's members ----
    internal static CRuntimeClass* CNetSeal3View_GetThisClass() => Cls("CNetSeal3View", sizeof(CNetSeal3View), &CView_GetThisClass, 1,
        VtGetMessageMap, (long)(delegate*<CNetSeal3View*, AFX_MSGMAP*>)&CNetSeal3View_GetMessageMap,
        VtPreTranslateMessage, (long)(delegate*<CNetSeal3View*, tagMSG*, int>)&CNetSeal3View_PreTranslateMessage);
    /// <summary>
    /// Ignores the instance: every view object answers with the one class map.
    /// </summary>
    internal static AFX_MSGMAP* CNetSeal3View_GetMessageMap(CNetSeal3View* a) => CNetSeal3View_GetThisMessageMap();
    /// <summary>
    /// Own entries for WM_CREATE (1) and WM_ERASEBKGND (0x14). Any other message falls through
    /// pBaseMap to CView's map.
    /// </summary>
    internal static AFX_MSGMAP* CNetSeal3View_GetThisMessageMap() => Map("CNetSeal3View", &CView_GetThisMessageMap,
        On(1, Sig_i_CS, (delegate*<CNetSeal3View*, tagCREATESTRUCTW*, int>)&CNetSeal3View_OnCreate),
        On(0x14, Sig_i_D, (delegate*<CNetSeal3View*, CDC*, int>)&CNetSeal3View_OnEraseBkgnd));
    /// <summary>
    /// The document has no replaced slots. Its Embeds entry makes its constructor build a CHuaBu at
    /// 256, whose class record in turn carries EmbedCtor for its CMapImage.
    /// </summary>
    internal static CRuntimeClass* CNetSeal3Doc_GetThisClass() => Cls("CNetSeal3Doc", sizeof(CNetSeal3Doc), &CDocument_GetThisClass, 1);
    /// <summary>
    /// The frame links to CMDIChildWnd's record and replaces nothing.
    /// </summary>
    internal static CRuntimeClass* CChildFrame_GetThisClass() => Cls("CChildFrame", sizeof(CChildFrame), &CMDIChildWnd_GetThisClass, 1);
    /// <summary>
    /// CRecordCtrl and CSelectedObj are the view's embedded members: kind 0, base link sar, no
    /// overrides.
    /// </summary>
    internal static CRuntimeClass* CRecordCtrl_GetThisClass() => Cls("CRecordCtrl", sizeof(CRecordCtrl), &sar, 0);
    internal static CRuntimeClass* CSelectedObj_GetThisClass() => Cls("CSelectedObj", sizeof(CSelectedObj), &sar, 0);
    /// <summary>
    /// Only the GetMessageMap slot is replaced; the map it returns chains to CPreviewView's.
    /// </summary>
    internal static CRuntimeClass* CMyPreviewView_GetThisClass() => Cls("CMyPreviewView", sizeof(CMyPreviewView), &CMyPreviewView_GetBaseClass, 1,
        VtGetMessageMap, (long)(delegate*<CMyPreviewView*, AFX_MSGMAP*>)&CMyPreviewView_GetMessageMap);
    /// <summary>
    /// Handles WM_CREATE, WM_LBUTTONDOWN (0x201, routed to OnButtonDown), WM_MOUSEMOVE and
    /// WM_SETCURSOR. Everything else goes on to CPreviewView's map.
    /// </summary>
    internal static AFX_MSGMAP* CMyPreviewView_GetThisMessageMap() => Map("CMyPreviewView", &CPreviewView_GetThisMessageMap,
        On(1, Sig_i_CS, (delegate*<CMyPreviewView*, tagCREATESTRUCTW*, int>)&CMyPreviewView_OnCreate),
        On(0x201, Sig_v_u_p, (delegate*<CMyPreviewView*, uint, CPoint, void>)&CMyPreviewView_OnButtonDown),
        On(0x200, Sig_v_u_p, (delegate*<CMyPreviewView*, uint, CPoint, void>)&CMyPreviewView_OnMouseMove),
        On(0x20, Sig_i_W_u_u, (delegate*<CMyPreviewView*, CWnd*, uint, uint, int>)&CMyPreviewView_OnSetCursor));

    // ---- windows, bars and controls ----
    internal static CRuntimeClass* CNewClientWnd_GetThisClass() => Cls("CNewClientWnd", sizeof(CNewClientWnd), &CNewClientWnd_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CNewClientWnd*, AFX_MSGMAP*>)&CNewClientWnd_GetMessageMap);
    /// <summary>
    /// A single WM_SIZE (5) entry. This map chains to CWnd's map, while the class record links
    /// through CNewClientWnd_GetBaseClass; the two chains are set up independently.
    /// </summary>
    internal static AFX_MSGMAP* CNewClientWnd_GetThisMessageMap() => Map("CNewClientWnd", &CWnd_GetThisMessageMap,
        On(5, Sig_v_u_ii, (delegate*<CNewClientWnd*, uint, int, int, void>)&CNewClientWnd_OnSize));
    /// <summary>
    /// Replaces GetMessageMap and OnCommand. Its Embeds entry makes its constructor build the menu
    /// bar at 188 and the three toolbars at 444, 1272 and 1616.
    /// </summary>
    internal static CRuntimeClass* CMyReBar_GetThisClass() => Cls("CMyReBar", sizeof(CMyReBar), &CMyReBar_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyReBar*, AFX_MSGMAP*>)&CMyReBar_GetMessageMap,
        VtOnCommand, (long)(delegate*<CMyReBar*, uint, int, int>)&CMyReBar_OnCommand);
    /// <summary>
    /// Own entries for WM_NCHITTEST and WM_SETCURSOR; all else goes to CReBar's map.
    /// </summary>
    internal static AFX_MSGMAP* CMyReBar_GetThisMessageMap() => Map("CMyReBar", &CReBar_GetThisMessageMap,
        On(0x84, Sig_i_p, (delegate*<CMyReBar*, CPoint, int>)&CMyReBar_OnNcHitTest), // WM_NCHITTEST: always HTNOWHERE
        On(0x20, Sig_i_W_u_u, (delegate*<CMyReBar*, CWnd*, uint, uint, int>)&CMyReBar_OnSetCursor));
    // CMenuBar is a tool-bar control; its own class has no base link in the code, so it hangs under CWnd.
    internal static CRuntimeClass* CMenuBar_GetThisClass() => Cls("CMenuBar", sizeof(CMenuBar), &CWnd_GetThisClass, 0,
        VtGetMessageMap, (long)(delegate*<CMenuBar*, AFX_MSGMAP*>)&CMenuBar_GetMessageMap,
        VtPreTranslateMessage, (long)(delegate*<CMenuBar*, tagMSG*, int>)&CMenuBar_PreTranslateMessage,
        VtOnCommand, (long)(delegate*<CMenuBar*, uint, int, int>)&CMenuBar_OnCommand);
    /// <summary>
    /// Entries for WM_KILLFOCUS (8), WM_ENTERIDLE (0x121), WM_MENUSELECT (0x11F, whose handler
    /// receives the menu handle as HMENU__*) and WM_DRAWITEM (0x2B). The map chains to CWnd's, the
    /// same base its class record names.
    /// </summary>
    internal static AFX_MSGMAP* CMenuBar_GetThisMessageMap() => Map("CMenuBar", &CWnd_GetThisMessageMap,
        On(8, Sig_v_W, (delegate*<CMenuBar*, CWnd*, void>)&CMenuBar_OnKillFocus),
        On(0x121, Sig_v_u_W, (delegate*<CMenuBar*, uint, CWnd*, void>)&CMenuBar_OnEnterIdle),
        On(0x11F, Sig_v_u_u_i, (delegate*<CMenuBar*, uint, uint, HMENU__*, void>)&CMenuBar_OnMenuSelect),
        On(0x2B, Sig_v_i_DIS, (delegate*<CMenuBar*, int, tagDRAWITEMSTRUCT*, void>)&CMenuBar_OnDrawItem));
    /// <summary>
    /// Replaces MeasureItem, which an owner-drawn combo box needs for its item heights.
    /// CMyToolBar2's constructor embeds this combo at 228.
    /// </summary>
    internal static CRuntimeClass* CLineStyleComBox_GetThisClass() => Cls("CLineStyleComBox", sizeof(CLineStyleComBox), &CLineStyleComBox_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CLineStyleComBox*, AFX_MSGMAP*>)&CLineStyleComBox_GetMessageMap,
        VtMeasureItem, (long)(delegate*<CLineStyleComBox*, tagMEASUREITEMSTRUCT*, void>)&CLineStyleComBox_MeasureItem);
    /// <summary>
    /// es is empty, so Map allocates only the end slot, and every message goes on to CComboBox's
    /// map.
    /// </summary>
    internal static AFX_MSGMAP* CLineStyleComBox_GetThisMessageMap() => Map("CLineStyleComBox", &CComboBox_GetThisMessageMap);
    /// <summary>
    /// oec builds the CMyToolBase record. Its map, CMyToolBase_GetThisMessageMap, is the base map
    /// that CMyToolBar, CMyToolBar2 and CMyToolBarInMenu chain to.
    /// </summary>
    internal static CRuntimeClass* oec() => Cls("CMyToolBase", sizeof(CMyToolBase), &MyToolBase_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyToolBase*, AFX_MSGMAP*>)&MyToolBase_GetMessageMap);
    /// <summary>
    /// Has no entries of its own, so every message goes on to CToolBar's map.
    /// </summary>
    internal static AFX_MSGMAP* CMyToolBase_GetThisMessageMap() => Map("CMyToolBase", &CToolBar_GetThisMessageMap);
    internal static CRuntimeClass* CMyToolBar_GetThisClass() => Cls("CMyToolBar", sizeof(CMyToolBar), &CMyToolBar_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyToolBar*, AFX_MSGMAP*>)&CMyToolBar_GetMessageMap);
    internal static AFX_MSGMAP* CMyToolBar_GetThisMessageMap() => Map("CMyToolBar", &CMyToolBase_GetThisMessageMap);
    internal static CRuntimeClass* CMyToolBar2_GetThisClass() => Cls("CMyToolBar2", sizeof(CMyToolBar2), &CMyToolBar2_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyToolBar2*, AFX_MSGMAP*>)&CMyToolBar2_GetMessageMap);
    internal static AFX_MSGMAP* CMyToolBar2_GetThisMessageMap() => Map("CMyToolBar2", &CMyToolBase_GetThisMessageMap);
    /// <summary>
    /// CMyToolBar3 embeds a CMyTabCtrl at 220. Its map chains straight to CToolBar's rather than
    /// through CMyToolBase's.
    /// </summary>
    internal static CRuntimeClass* CMyToolBar3_GetThisClass() => Cls("CMyToolBar3", sizeof(CMyToolBar3), &CMyToolBar3_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyToolBar3*, AFX_MSGMAP*>)&CMyToolBar3_GetMessageMap);
    // ON_NOTIFY_REFLECT(TBN_HOTITEMCHANGE): WM_NOTIFY reflected (0xBC00 + 0x4E), code -713.
    internal static AFX_MSGMAP* CMyToolBar3_GetThisMessageMap() => Map("CMyToolBar3", &CToolBar_GetThisMessageMap,
        On(0xBC4E, Sig_v_N_i, (delegate*<CMyToolBar3*, tagNMHDR*, int*, void>)&CMyToolBar3_OnHotItemChange, unchecked((uint)-713)));
    /// <summary>
    /// Cls gives CMyToolBarInMenu no constructor because it has no Embeds entry, so m_pfnConstruct
    /// is set here. The store runs on every call but always writes the same pointer. It is in place
    /// before CMyReBar's EmbedCtor constructs the toolbar at 444, because EmbedClass fetches the
    /// class through this function first.
    /// </summary>
    internal static CRuntimeClass* CMyToolBarInMenu_GetThisClass()
    {
        var rc = Cls("CMyToolBarInMenu", sizeof(CMyToolBarInMenu), &ToolBarInMenu_GetBaseClass, 0,
            VtGetMessageMap, (long)(delegate*<CMyToolBarInMenu*, AFX_MSGMAP*>)&ToolBarInMenu_GetMessageMap);
        rc->m_pfnConstruct = &ToolBarInMenu_Construct;
        return rc;
    }

    // The toolbar in the menu makes its menu control (at 228, pointer-sized), owned by the toolbar (+68).
    static void ToolBarInMenu_Construct(void* a)
    {
        // Takes 8 bytes more than sizeof(CMenuControl) from the arena. The owning toolbar goes at
        // byte 68 of the control and the control pointer at byte 228 of the toolbar, so each side
        // can reach the other.
        var mc = (CMenuControl*)ArenaAlloc(sizeof(CMenuControl) + 8);
        *(CWnd**)((byte*)mc + 68) = (CWnd*)a;
        MenuControl_Show(mc, 0); // hidden, no hot button, until a maximised MDI child shows it
        *(CMenuControl**)((byte*)a + 228) = mc;
    }
    /// <summary>
    /// WM_MOUSELEAVE (0x2A3) and WM_SIZE, then CMyToolBase's map.
    /// </summary>
    internal static AFX_MSGMAP* CMyToolBarInMenu_GetThisMessageMap() => Map("CMyToolBarInMenu", &CMyToolBase_GetThisMessageMap,
        On(0x2A3, Sig_v_v, (delegate*<CMyToolBarInMenu*, void>)&ToolBarInMenu_OnMouseLeave),
        On(5, Sig_v_u_ii, (delegate*<CMyToolBarInMenu*, uint, int, int, void>)&ToolBarInMenu_OnSize));
    internal static CRuntimeClass* CMyTabCtrl_GetThisClass() => Cls("CMyTabCtrl", sizeof(CMyTabCtrl), &MyTabCtrl_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyTabCtrl*, AFX_MSGMAP*>)&MyTabCtrl_GetMessageMap);
    /// <summary>
    /// Left-button down (0x201) and up (0x202) on the tab control; everything else goes to
    /// CTabCtrl's map.
    /// </summary>
    internal static AFX_MSGMAP* CMyTabCtrl_GetThisMessageMap() => Map("CMyTabCtrl", &CTabCtrl_GetThisMessageMap,
        On(0x201, Sig_v_u_p, (delegate*<CMyTabCtrl*, uint, CPoint, void>)&MyTabCtrl_OnLButtonDown),
        On(0x202, Sig_v_u_p, (delegate*<CMyTabCtrl*, uint, CPoint, void>)&MyTabCtrl_OnLButtonUp));
    /// <summary>
    /// CImgListBase is never embedded directly; its subclasses CLarImgList and CMinImgList are, in
    /// CJiHeBar at 372 and 564.
    /// </summary>
    internal static CRuntimeClass* CImgListBase_GetThisClass() => Cls("CImgListBase", sizeof(CImgListBase), &ImgListBase_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CImgListBase*, AFX_MSGMAP*>)&ImgListBase_GetMessageMap);
    /// <summary>
    /// WM_MOUSEWHEEL (0x20A) arrives as flags, a short wheel delta and a point, and the handler
    /// returns int. WM_SIZE is handled too; the rest goes to CStatic's map.
    /// </summary>
    internal static AFX_MSGMAP* CImgListBase_GetThisMessageMap() => Map("CImgListBase", &CStatic_GetThisMessageMap,
        On(0x20A, Sig_i_u_s_p, (delegate*<CImgListBase*, uint, short, CPoint, int>)&ImgListBase_OnMouseWheel),
        On(5, Sig_v_u_ii, (delegate*<CImgListBase*, uint, int, int, void>)&ImgListBase_OnSize));
    internal static CRuntimeClass* CLarImgList_GetThisClass() => Cls("CLarImgList", sizeof(CLarImgList), &LarImgList_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CLarImgList*, AFX_MSGMAP*>)&LarImgList_GetMessageMap);
    /// <summary>
    /// No entries: wheel and size messages reach CImgListBase's handlers through pBaseMap. The same
    /// holds for CMinImgList below.
    /// </summary>
    internal static AFX_MSGMAP* CLarImgList_GetThisMessageMap() => Map("CLarImgList", &CImgListBase_GetThisMessageMap);
    internal static CRuntimeClass* CMinImgList_GetThisClass() => Cls("CMinImgList", sizeof(CMinImgList), &MinImgList_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMinImgList*, AFX_MSGMAP*>)&MinImgList_GetMessageMap);
    internal static AFX_MSGMAP* CMinImgList_GetThisMessageMap() => Map("CMinImgList", &CImgListBase_GetThisMessageMap);
    /// <summary>
    /// CJiHeBar's constructor builds a CMyScrolBar at 200 and the two image lists. Its map adds
    /// nothing to CDialogBar's.
    /// </summary>
    internal static CRuntimeClass* CJiHeBar_GetThisClass() => Cls("CJiHeBar", sizeof(CJiHeBar), &JiHeBar_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CJiHeBar*, AFX_MSGMAP*>)&JiHeBar_GetMessageMap);
    internal static AFX_MSGMAP* CJiHeBar_GetThisMessageMap() => Map("CJiHeBar", &CDialogBar_GetThisMessageMap);
    internal static CRuntimeClass* CMyScrolBar_GetThisClass() => Cls("CMyScrolBar", sizeof(CMyScrolBar), &MyScrolBar_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyScrolBar*, AFX_MSGMAP*>)&MyScrolBar_GetMessageMap,
        VtPreSubclassWindow, (long)(delegate*<CMyScrolBar*, void>)&MyScrolBar_PreSubclassWindow);
    /// <summary>
    /// This WM_MOUSELEAVE handler uses the Sig_i_u_i signature and returns int, unlike
    /// CMyToolBarInMenu's void one.
    /// </summary>
    internal static AFX_MSGMAP* CMyScrolBar_GetThisMessageMap() => Map("CMyScrolBar", &CStatic_GetThisMessageMap,
        On(0x2A3, Sig_i_u_i, (delegate*<CMyScrolBar*, uint, int, int>)&MyScrolBar_OnMouseLeave),
        On(0x201, Sig_v_u_p, (delegate*<CMyScrolBar*, uint, CPoint, void>)&MyScrolBar_OnLButtonDown));
    /// <summary>
    /// The base link goes straight to CButton's GetThisClass, and four slots are replaced.
    /// CMyButton is the class Embeds gives the controls 128 bytes apart, e.g. CGrapColorDlg's at
    /// 552 and 680.
    /// </summary>
    internal static CRuntimeClass* CMyButton_GetThisClass() => Cls("CMyButton", sizeof(CMyButton), &CButton_GetThisClass, 0,
        VtGetMessageMap, (long)(delegate*<CMyButton*, AFX_MSGMAP*>)&MyButton_GetMessageMap,
        VtOnToolHitTest, (long)(delegate*<CMyButton*, CPoint, tagTOOLINFOW*, int>)&MyButton_OnToolHitTest,
        VtDrawItem, (long)(delegate*<CMyButton*, tagDRAWITEMSTRUCT*, void>)&MyButton_DrawItem,
        VtPreSubclassWindow, (long)(delegate*<CMyButton*, void>)&MyButton_PreSubclassWindow);
    internal static AFX_MSGMAP* CMyButton_GetThisMessageMap() => Map("CMyButton", &CButton_GetThisMessageMap);
    internal static CRuntimeClass* CToolPane_GetThisClass() => Cls("CToolPane", sizeof(CToolPane), &ToolPane_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CToolPane*, AFX_MSGMAP*>)&ToolPane_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CToolPane*, CDataExchange*, void>)&ToolPane_DoDataExchange,
        VtCalcDynamicLayout, (long)(delegate*<CToolPane*, CSize*, int, uint, CSize*>)&ToolPane_CalcDynamicLayout,
        VtOnInitDialog, (long)(delegate*<CToolPane*, int>)&ToolPane_OnInitDialog);
    /// <summary>
    /// One WM_COMMAND entry, code 0 and id 5251. Commands from any other id go on to CDialogBar's
    /// map.
    /// </summary>
    internal static AFX_MSGMAP* CToolPane_GetThisMessageMap() => Map("CToolPane", &CDialogBar_GetThisMessageMap,
        On(0x111, Sig_v_v, (delegate*<CToolPane*, void>)&ToolPane_OnButtonClicked, 0, 5251)); // BN_CLICKED
    /// <summary>
    /// CProperMainDlg replaces only GetMessageMap and DoDataExchange, and its map is empty.
    /// </summary>
    internal static CRuntimeClass* CProperMainDlg_GetThisClass() => Cls("CProperMainDlg", sizeof(CProperMainDlg), &CProperMainDlg_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CProperMainDlg*, AFX_MSGMAP*>)&CProperMainDlg_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CProperMainDlg*, CDataExchange*, void>)&CProperMainDlg_DoDataExchange);
    internal static AFX_MSGMAP* CProperMainDlg_GetThisMessageMap() => Map("CProperMainDlg", &CDialogBar_GetThisMessageMap);
    /// <summary>
    /// CNumEdit replaces no slots and has no map of its own; its base link is CWnd's GetThisClass.
    /// Its record size is the stride for counted specs such as CSizeColorDlg's 1016*5.
    /// </summary>
    internal static CRuntimeClass* CNumEdit_GetThisClass() => Cls("CNumEdit", sizeof(CNumEdit), &CWnd_GetThisClass, 0);
    /// <summary>
    /// Same pattern as CNumEdit, under CStatic.
    /// </summary>
    internal static CRuntimeClass* CPropertyBiaoQian_GetThisClass() => Cls("CPropertyBiaoQian", sizeof(CPropertyBiaoQian), &CStatic_GetThisClass, 0);
    internal static CRuntimeClass* CPropertyStatic_GetThisClass() => Cls("CPropertyStatic", sizeof(CPropertyStatic), &CStatic_GetThisClass, 0,
        VtGetMessageMap, (long)(delegate*<CPropertyStatic*, AFX_MSGMAP*>)&CPropertyStatic_GetMessageMap);
    /// <summary>
    /// WM_ERASEBKGND only; the rest goes to CStatic's map.
    /// </summary>
    internal static AFX_MSGMAP* CPropertyStatic_GetThisMessageMap() => Map("CPropertyStatic", &CStatic_GetThisMessageMap,
        On(0x14, Sig_i_D, (delegate*<CPropertyStatic*, CDC*, int>)&CPropertyStatic_OnEraseBkgnd));
    /// <summary>
    /// Replaces OnWndMsg, so this check box sees messages before the map lookup. CEnableWeiTiaoDlg
    /// embeds one at 320.
    /// </summary>
    internal static CRuntimeClass* CPropertyCheck_GetThisClass() => Cls("CPropertyCheck", sizeof(CPropertyCheck), &CPropertyCheck_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CPropertyCheck*, AFX_MSGMAP*>)&CPropertyCheck_GetMessageMap,
        VtOnWndMsg, (long)(delegate*<CPropertyCheck*, uint, uint, int, int*, int>)&CPropertyCheck_OnWndMsg);
    /// <summary>
    /// Like the view's, it ignores the instance and returns the one class map.
    /// </summary>
    internal static AFX_MSGMAP* CPropertyCheck_GetMessageMap(CPropertyCheck* a) => CPropertyCheck_GetThisMessageMap();
    // ON_CONTROL_REFLECT(BN_CLICKED): WM_COMMAND reflected (0xBC00 + 0x111), code 0.
    internal static AFX_MSGMAP* CPropertyCheck_GetThisMessageMap() => Map("CPropertyCheck", &CButton_GetThisMessageMap,
        On(0xBD11, Sig_v_v, (delegate*<CPropertyCheck*, void>)&CPropertyCheck_OnClicked));
    /// <summary>
    /// An owner-drawn combo: MeasureItem, CompareItem and PreSubclassWindow are replaced, and the
    /// map is empty.
    /// </summary>
    internal static CRuntimeClass* CPropStyleComBox_GetThisClass() => Cls("CPropStyleComBox", sizeof(CPropStyleComBox), &CPropStyleComBox_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CPropStyleComBox*, AFX_MSGMAP*>)&CPropStyleComBox_GetMessageMap,
        VtMeasureItem, (long)(delegate*<CPropStyleComBox*, tagMEASUREITEMSTRUCT*, void>)&CPropStyleComBox_MeasureItem,
        VtCompareItem, (long)(delegate*<CPropStyleComBox*, tagCOMPAREITEMSTRUCT*, int>)&CPropStyleComBox_CompareItem,
        VtPreSubclassWindow, (long)(delegate*<CPropStyleComBox*, void>)&CPropStyleComBox_PreSubclassWindow);
    internal static AFX_MSGMAP* CPropStyleComBox_GetThisMessageMap() => Map("CPropStyleComBox", &CComboBox_GetThisMessageMap);
    /// <summary>
    /// Replaces the same three slots as CPropStyleComBox; its map also handles WM_NCCALCSIZE
    /// (0x83).
    /// </summary>
    internal static CRuntimeClass* CExportComBox_GetThisClass() => Cls("CExportComBox", sizeof(CExportComBox), &CExportComBox_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CExportComBox*, AFX_MSGMAP*>)&CExportComBox_GetMessageMap,
        VtMeasureItem, (long)(delegate*<CExportComBox*, tagMEASUREITEMSTRUCT*, void>)&CExportComBox_MeasureItem,
        VtCompareItem, (long)(delegate*<CExportComBox*, tagCOMPAREITEMSTRUCT*, int>)&CExportComBox_CompareItem,
        VtPreSubclassWindow, (long)(delegate*<CExportComBox*, void>)&CExportComBox_PreSubclassWindow);
    internal static AFX_MSGMAP* CExportComBox_GetThisMessageMap() => Map("CExportComBox", &CComboBox_GetThisMessageMap,
        On(0x83, Sig_v_i_NC, (delegate*<CExportComBox*, int, tagNCCALCSIZE_PARAMS*, void>)&CExportComBox_OnNcCalcSize));
    /// <summary>
    /// CKeyBtn replaces PreSubclassWindow. Its map handles left-button down and WM_SETFOCUS (7),
    /// and sends its key on the reflected BN_CLICKED.
    /// </summary>
    internal static CRuntimeClass* CKeyBtn_GetThisClass() => Cls("CKeyBtn", sizeof(CKeyBtn), &KeyBtn_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CKeyBtn*, AFX_MSGMAP*>)&KeyBtn_GetMessageMap,
        VtPreSubclassWindow, (long)(delegate*<CKeyBtn*, void>)&KeyBtn_PreSubclassWindow);
    // A click on a key sends its key: ON_CONTROL_REFLECT(BN_CLICKED) as in CPropertyCheck.
    internal static AFX_MSGMAP* CKeyBtn_GetThisMessageMap() => Map("CKeyBtn", &CButton_GetThisMessageMap,
        On(0x201, Sig_v_u_p, (delegate*<CKeyBtn*, uint, CPoint, void>)&KeyBtn_OnLButtonDown),
        On(7, Sig_v_W, (delegate*<CKeyBtn*, CWnd*, void>)&KeyBtn_OnSetFocus),
        On(0xBD11, Sig_v_v, (delegate*<CKeyBtn*, void>)&KeyBtn_SendKey));

    // ---- dialogs ----
    internal static CRuntimeClass* CKeyBoard_GetThisClass() => Cls("CKeyBoard", sizeof(CKeyBoard), &KeyBoard_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CKeyBoard*, AFX_MSGMAP*>)&KeyBoard_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CKeyBoard*, CDataExchange*, void>)&KeyBoard_DoDataExchange,
        VtOnInitDialog, (long)(delegate*<CKeyBoard*, int>)&KeyBoard_OnInitDialog);
    /// <summary>
    /// CKeyBoard's Embeds spec builds 15 + 14 + 13 + 12 + 8 = 62 CKeyBtn members in five runs. Its
    /// map adds nothing to CDialog's.
    /// </summary>
    internal static AFX_MSGMAP* CKeyBoard_GetThisMessageMap() => Map("CKeyBoard", &CDialog_GetThisMessageMap);
    internal static CRuntimeClass* CUserInfoDlg_GetThisClass() => Cls("CUserInfoDlg", sizeof(CUserInfoDlg), &CUserInfoDlg_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CUserInfoDlg*, AFX_MSGMAP*>)&CUserInfoDlg_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CUserInfoDlg*, CDataExchange*, void>)&CUserInfoDlg_DoDataExchange);
    internal static AFX_MSGMAP* CUserInfoDlg_GetThisMessageMap() => Map("CUserInfoDlg", &CDialog_GetThisMessageMap);
    /// <summary>
    /// CExportDlg's constructor builds a CPropertyBiaoQian, three CNumEdit, then a CButton at 1784.
    /// </summary>
    internal static CRuntimeClass* CExportDlg_GetThisClass() => Cls("CExportDlg", sizeof(CExportDlg), &CExportDlg_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CExportDlg*, AFX_MSGMAP*>)&CExportDlg_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CExportDlg*, CDataExchange*, void>)&CExportDlg_DoDataExchange);
    /// <summary>
    /// One BN_CLICKED entry, code 0 and id 338; everything else goes to CDialog's map.
    /// </summary>
    internal static AFX_MSGMAP* CExportDlg_GetThisMessageMap() => Map("CExportDlg", &CDialog_GetThisMessageMap,
        On(0x111, Sig_v_v, (delegate*<CExportDlg*, void>)&CExportDlg_OnCheckSignatureData, 0, 338)); // BN_CLICKED
    /// <summary>
    /// Built with Cls rather than Page, so only GetMessageMap and DoDataExchange are written,
    /// although the map chains to CPrepertyDlgBase's.
    /// </summary>
    internal static CRuntimeClass* CHuaChiParamDlg_GetThisClass() => Cls("CHuaChiParamDlg", sizeof(CHuaChiParamDlg), &HuaChiParamDlg_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CHuaChiParamDlg*, AFX_MSGMAP*>)&HuaChiParamDlg_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CHuaChiParamDlg*, CDataExchange*, void>)&HuaChiParamDlg_DoDataExchange);
    internal static AFX_MSGMAP* CHuaChiParamDlg_GetThisMessageMap() => Map("CHuaChiParamDlg", &CPrepertyDlgBase_GetThisMessageMap);

    // The property pages: CPrepertyDlgBase and the pages built on it.
    internal static CRuntimeClass* pdv() => Cls("CPrepertyDlgBase", sizeof(CPrepertyDlgBase), &CPrepertyDlgBase_GetBaseClass, 0,
        VtGetMessageMap, (long)(delegate*<CPrepertyDlgBase*, AFX_MSGMAP*>)&CPrepertyDlgBase_GetMessageMap,
        VtDoDataExchange, (long)(delegate*<CPrepertyDlgBase*, CDataExchange*, void>)&pea,
        VtCanShow, (long)(delegate*<CPrepertyDlgBase*, CNetSeal3View*, int, int>)&pei);
    /// <summary>
    /// The page base handles WM_ERASEBKGND through pej and forwards everything else to CDialogEx's
    /// map. Every page map below chains here.
    /// </summary>
    internal static AFX_MSGMAP* CPrepertyDlgBase_GetThisMessageMap() => Map("CPrepertyDlgBase", &CDialogEx_GetThisMessageMap,
        On(0x14, Sig_i_D, (delegate*<CPrepertyDlgBase*, CDC*, int>)&pej));

    /// <summary>A property page: its GetMessageMap, DoDataExchange and CanShow (0 when it has none), more in vt.</summary>
    static CRuntimeClass* Page(string name, int size, delegate*<CRuntimeClass*> getBase, long map, long ddx, long canShow, params long[] vt)
    {
        // Builds one vt array, the three fixed pairs first and then the caller's extra pairs.
        // Example: CBtnDlg passes one extra pair (VtOnUpdate), so the array holds 8 values and
        // four slots get written.
        var all = new long[6 + vt.Length];
        // canShow is stored as given: a page that passes 0 gets 0 in the VtCanShow slot, not
        // whatever its base would leave there.
        all[0] = VtGetMessageMap; all[1] = map; all[2] = VtDoDataExchange; all[3] = ddx; all[4] = VtCanShow; all[5] = canShow;
        vt.CopyTo(all, 6);
        // Kind 0 for every page, so no page is serializable. As with a direct Cls call, a second
        // call with the same name returns the first record.
        return Cls(name, size, getBase, 0, all);
    }

    /// <summary>
    /// CAnhorDlg and CDrawModeDlg each embed two CNumEdit, at 668 and 828 and at 552 and 828.
    /// </summary>
    internal static CRuntimeClass* CAnhorDlg_GetThisClass() => Page("CAnhorDlg", sizeof(CAnhorDlg), &AnhorDlg_GetBaseClass,
        (long)(delegate*<CAnhorDlg*, AFX_MSGMAP*>)&AnhorDlg_GetMessageMap, (long)(delegate*<CAnhorDlg*, CDataExchange*, void>)&AnhorDlg_DoDataExchange,
        (long)(delegate*<CAnhorDlg*, CNetSeal3View*, int, int>)&AnhorDlg_CanShow);
    internal static AFX_MSGMAP* CAnhorDlg_GetThisMessageMap() => Map("CAnhorDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// No CanShow of its own (0) and an OnUpdate override; CBtnDlg has no Embeds entry, so Cls
    /// gives it no constructor.
    /// </summary>
    internal static CRuntimeClass* CBtnDlg_GetThisClass() => Page("CBtnDlg", sizeof(CBtnDlg), &BtnDlg_GetBaseClass,
        (long)(delegate*<CBtnDlg*, AFX_MSGMAP*>)&BtnDlg_GetMessageMap, (long)(delegate*<CBtnDlg*, CDataExchange*, void>)&BtnDlg_DoDataExchange, 0,
        VtOnUpdate, (long)(delegate*<CBtnDlg*, void>)&BtnDlg_UpdateControls);
    internal static AFX_MSGMAP* CBtnDlg_GetThisMessageMap() => Map("CBtnDlg", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* CDrawModeDlg_GetThisClass() => Page("CDrawModeDlg", sizeof(CDrawModeDlg), &DrawModeDlg_GetBaseClass,
        (long)(delegate*<CDrawModeDlg*, AFX_MSGMAP*>)&DrawModeDlg_GetMessageMap, (long)(delegate*<CDrawModeDlg*, CDataExchange*, void>)&DrawModeDlg_DoDataExchange,
        (long)(delegate*<CDrawModeDlg*, CNetSeal3View*, int, int>)&DrawModeDlg_CanShow);
    internal static AFX_MSGMAP* CDrawModeDlg_GetThisMessageMap() => Map("CDrawModeDlg", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* CEditBoxdlg_GetThisClass() => Page("CEditBoxdlg", sizeof(CEditBoxdlg), &EditBoxdlg_GetBaseClass,
        (long)(delegate*<CEditBoxdlg*, AFX_MSGMAP*>)&EditBoxdlg_GetMessageMap, (long)(delegate*<CEditBoxdlg*, CDataExchange*, void>)&EditBoxdlg_DoDataExchange, 0);
    internal static AFX_MSGMAP* CEditBoxdlg_GetThisMessageMap() => Map("CEditBoxdlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// OnUpdate as well, and the embedded CPropertyCheck at 320.
    /// </summary>
    internal static CRuntimeClass* CEnableWeiTiaoDlg_GetThisClass() => Page("CEnableWeiTiaoDlg", sizeof(CEnableWeiTiaoDlg), &EnableWeiTiaoDlg_GetBaseClass,
        (long)(delegate*<CEnableWeiTiaoDlg*, AFX_MSGMAP*>)&EnableWeiTiaoDlg_GetMessageMap, (long)(delegate*<CEnableWeiTiaoDlg*, CDataExchange*, void>)&EnableWeiTiaoDlg_DoDataExchange, 0,
        VtOnUpdate, (long)(delegate*<CEnableWeiTiaoDlg*, void>)&EnableWeiTiaoDlg_UpdateControls);
    internal static AFX_MSGMAP* CEnableWeiTiaoDlg_GetThisMessageMap() => Map("CEnableWeiTiaoDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// A CanShow plus an OnInitDialog override. The CComboBox at 436 is constructed by EmbedCtor.
    /// </summary>
    internal static CRuntimeClass* CExtendStyleDlg_GetThisClass() => Page("CExtendStyleDlg", sizeof(CExtendStyleDlg), &ExtendStyleDlg_GetBaseClass,
        (long)(delegate*<CExtendStyleDlg*, AFX_MSGMAP*>)&ExtendStyleDlg_GetMessageMap, (long)(delegate*<CExtendStyleDlg*, CDataExchange*, void>)&ExtendStyleDlg_DoDataExchange,
        (long)(delegate*<CExtendStyleDlg*, CNetSeal3View*, int, int>)&ExtendStyleDlg_CanShow,
        VtOnInitDialog, (long)(delegate*<CExtendStyleDlg*, int>)&ExtendStyleDlg_OnInitDialog);
    internal static AFX_MSGMAP* CExtendStyleDlg_GetThisMessageMap() => Map("CExtendStyleDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// The base link is PropertyDlg_GetBaseClass, while the map chains to CPrepertyDlgBase's like
    /// the other pages.
    /// </summary>
    internal static CRuntimeClass* CFangWeiWenXianDlg_GetThisClass() => Page("CFangWeiWenXianDlg", sizeof(CFangWeiWenXianDlg), &PropertyDlg_GetBaseClass,
        (long)(delegate*<CFangWeiWenXianDlg*, AFX_MSGMAP*>)&FangWeiWenXianDlg_GetMessageMap, (long)(delegate*<CFangWeiWenXianDlg*, CDataExchange*, void>)&FangWeiWenXianDlg_DoDataExchange, 0);
    internal static AFX_MSGMAP* CFangWeiWenXianDlg_GetThisMessageMap() => Map("CFangWeiWenXianDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// CGrapColorDlg embeds two CMyButton, at 552 and 680.
    /// </summary>
    internal static CRuntimeClass* CGrapColorDlg_GetThisClass() => Page("CGrapColorDlg", sizeof(CGrapColorDlg), &GrapColorDlg_GetBaseClass,
        (long)(delegate*<CGrapColorDlg*, AFX_MSGMAP*>)&GrapColorDlg_GetMessageMap, (long)(delegate*<CGrapColorDlg*, CDataExchange*, void>)&GrapColorDlg_DoDataExchange,
        (long)(delegate*<CGrapColorDlg*, CNetSeal3View*, int, int>)&GrapColorDlg_CanShow);
    internal static AFX_MSGMAP* CGrapColorDlg_GetThisMessageMap() => Map("CGrapColorDlg", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* CLoadImageDlg_GetThisClass() => Page("CLoadImageDlg", sizeof(CLoadImageDlg), &LoadImageDlg_GetBaseClass,
        (long)(delegate*<CLoadImageDlg*, AFX_MSGMAP*>)&LoadImageDlg_GetMessageMap, (long)(delegate*<CLoadImageDlg*, CDataExchange*, void>)&LoadImageDlg_DoDataExchange, 0,
        VtOnUpdate, (long)(delegate*<CLoadImageDlg*, void>)&LoadImageDlg_OnUpdate);
    /// <summary>
    /// An own WM_ERASEBKGND entry. It is found before the page base's pej entry, since the lookup
    /// reaches pBaseMap only on a miss.
    /// </summary>
    internal static AFX_MSGMAP* CLoadImageDlg_GetThisMessageMap() => Map("CLoadImageDlg", &CPrepertyDlgBase_GetThisMessageMap,
        On(0x14, Sig_i_D, (delegate*<CLoadImageDlg*, CDC*, int>)&LoadImageDlg_OnEraseBkgnd));
    internal static CRuntimeClass* CNodePosDlg_GetThisClass() => Page("CNodePosDlg", sizeof(CNodePosDlg), &NodePosDlg_GetBaseClass,
        (long)(delegate*<CNodePosDlg*, AFX_MSGMAP*>)&NodePosDlg_GetMessageMap, (long)(delegate*<CNodePosDlg*, CDataExchange*, void>)&NodePosDlg_DoDataExchange,
        (long)(delegate*<CNodePosDlg*, CNetSeal3View*, int, int>)&NodePosDlg_CanShow);
    /// <summary>
    /// A single CBN_SELCHANGE entry (code 1, id 1007); CNodePosDlg_OnComboSelChange handles it.
    /// </summary>
    internal static AFX_MSGMAP* CNodePosDlg_GetThisMessageMap() => Map("CNodePosDlg", &CPrepertyDlgBase_GetThisMessageMap,
        On(0x111, Sig_v_v, (delegate*<CNodePosDlg*, void>)&NodePosDlg_OnComboSelChange, 1, 1007)); // CBN_SELCHANGE of the combo at 1220
    /// <summary>
    /// The four COtherSize pages each give a CanShow and no extra slots; three embed one CNumEdit
    /// at 436 and COtherSizePoint two.
    /// </summary>
    internal static CRuntimeClass* COtherSizeCut_GetThisClass() => Page("COtherSizeCut", sizeof(COtherSizeCut), &OtherSizeCut_GetBaseClass,
        (long)(delegate*<COtherSizeCut*, AFX_MSGMAP*>)&OtherSizeCut_GetMessageMap, (long)(delegate*<COtherSizeCut*, CDataExchange*, void>)&OtherSizeCut_DoDataExchange,
        (long)(delegate*<COtherSizeCut*, CNetSeal3View*, int, int>)&OtherSizeCut_CanShow);
    internal static AFX_MSGMAP* COtherSizeCut_GetThisMessageMap() => Map("COtherSizeCut", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* COtherSizeCycle_GetThisClass() => Page("COtherSizeCycle", sizeof(COtherSizeCycle), &OtherSizeCycle_GetBaseClass,
        (long)(delegate*<COtherSizeCycle*, AFX_MSGMAP*>)&OtherSizeCycle_GetMessageMap, (long)(delegate*<COtherSizeCycle*, CDataExchange*, void>)&OtherSizeCycle_DoDataExchange,
        (long)(delegate*<COtherSizeCycle*, CNetSeal3View*, int, int>)&OtherSizeCycle_CanShow);
    internal static AFX_MSGMAP* COtherSizeCycle_GetThisMessageMap() => Map("COtherSizeCycle", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* COtherSizePoint_GetThisClass() => Page("COtherSizePoint", sizeof(COtherSizePoint), &OtherSizePoint_GetBaseClass,
        (long)(delegate*<COtherSizePoint*, AFX_MSGMAP*>)&OtherSizePoint_GetMessageMap, (long)(delegate*<COtherSizePoint*, CDataExchange*, void>)&OtherSizePoint_DoDataExchange,
        (long)(delegate*<COtherSizePoint*, CNetSeal3View*, int, int>)&OtherSizePoint_CanShow);
    internal static AFX_MSGMAP* COtherSizePoint_GetThisMessageMap() => Map("COtherSizePoint", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* COtherSizeTruncat_GetThisClass() => Page("COtherSizeTruncat", sizeof(COtherSizeTruncat), &COtherSizeTruncat_GetBaseClass,
        (long)(delegate*<COtherSizeTruncat*, AFX_MSGMAP*>)&COtherSizeTruncat_GetMessageMap, (long)(delegate*<COtherSizeTruncat*, CDataExchange*, void>)&COtherSizeTruncat_DoDataExchange,
        (long)(delegate*<COtherSizeTruncat*, CNetSeal3View*, int, int>)&COtherSizeTruncat_CanShow);
    internal static AFX_MSGMAP* COtherSizeTruncat_GetThisMessageMap() => Map("COtherSizeTruncat", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// CSeal embeds four CNumEdit 160 bytes apart and a CButton at 2128.
    /// </summary>
    internal static CRuntimeClass* CSeal_GetThisClass() => Page("CSeal", sizeof(CSeal), &CSeal_GetBaseClass,
        (long)(delegate*<CSeal*, AFX_MSGMAP*>)&CSeal_GetMessageMap, (long)(delegate*<CSeal*, CDataExchange*, void>)&CSeal_DoDataExchange,
        (long)(delegate*<CSeal*, CNetSeal3View*, int, int>)&CSeal_CanShow);
    internal static AFX_MSGMAP* CSeal_GetThisMessageMap() => Map("CSeal", &CPrepertyDlgBase_GetThisMessageMap,
        On(0x111, Sig_v_v, (delegate*<CSeal*, void>)&CSeal_OnClickedWeiTiaoCheck, 0, 0xa6f)); // BN_CLICKED of the check box at 0x850
    /// <summary>
    /// CSeal2 adds an OnUpdate slot and its own WM_ERASEBKGND entry.
    /// </summary>
    internal static CRuntimeClass* CSeal2_GetThisClass() => Page("CSeal2", sizeof(CSeal2), &CSeal2_GetBaseClass,
        (long)(delegate*<CSeal2*, AFX_MSGMAP*>)&CSeal2_GetMessageMap, (long)(delegate*<CSeal2*, CDataExchange*, void>)&CSeal2_DoDataExchange,
        (long)(delegate*<CSeal2*, CNetSeal3View*, int, int>)&CSeal2_CanShow,
        VtOnUpdate, (long)(delegate*<CSeal2*, void>)&CSeal2_OnUpdate);
    internal static AFX_MSGMAP* CSeal2_GetThisMessageMap() => Map("CSeal2", &CPrepertyDlgBase_GetThisMessageMap,
        On(0x14, Sig_i_D, (delegate*<CSeal2*, CDC*, int>)&CSeal2_OnEraseBkgnd));
    /// <summary>
    /// The 1016*5 spec builds five CNumEdit in a row at the CNumEdit record's size.
    /// </summary>
    internal static CRuntimeClass* CSizeColorDlg_GetThisClass() => Page("CSizeColorDlg", sizeof(CSizeColorDlg), &CSizeColorDlg_GetBaseClass,
        (long)(delegate*<CSizeColorDlg*, AFX_MSGMAP*>)&CSizeColorDlg_GetMessageMap, (long)(delegate*<CSizeColorDlg*, CDataExchange*, void>)&CSizeColorDlg_DoDataExchange,
        (long)(delegate*<CSizeColorDlg*, CNetSeal3View*, int, int>)&CSizeColorDlg_CanShow);
    internal static AFX_MSGMAP* CSizeColorDlg_GetThisMessageMap() => Map("CSizeColorDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// No CanShow (0 stored). Embeds builds two CPropertyBiaoQian and four CNumEdit.
    /// </summary>
    internal static CRuntimeClass* CSizePosDlg_GetThisClass() => Page("CSizePosDlg", sizeof(CSizePosDlg), &CSizePosDlg_GetBaseClass,
        (long)(delegate*<CSizePosDlg*, AFX_MSGMAP*>)&CSizePosDlg_GetMessageMap, (long)(delegate*<CSizePosDlg*, CDataExchange*, void>)&CSizePosDlg_DoDataExchange, 0);
    internal static AFX_MSGMAP* CSizePosDlg_GetThisMessageMap() => Map("CSizePosDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// CTieTuDlg gives 0 for CanShow, replaces OnUpdate, and embeds one CNumEdit at 436.
    /// </summary>
    internal static CRuntimeClass* CTieTuDlg_GetThisClass() => Page("CTieTuDlg", sizeof(CTieTuDlg), &CTieTuDlg_GetBaseClass,
        (long)(delegate*<CTieTuDlg*, AFX_MSGMAP*>)&CTieTuDlg_GetMessageMap, (long)(delegate*<CTieTuDlg*, CDataExchange*, void>)&CTieTuDlg_DoDataExchange, 0,
        VtOnUpdate, (long)(delegate*<CTieTuDlg*, void>)&CTieTuDlg_OnUpdate);
    internal static AFX_MSGMAP* CTieTuDlg_GetThisMessageMap() => Map("CTieTuDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// Replaces OnCommand, so commands reach CWenZiPaiBanDlg_OnCommand before the map. Embeds
    /// builds a CMyButton, three counted CNumEdit and a CButton at 2868.
    /// </summary>
    internal static CRuntimeClass* CWenZiPaiBanDlg_GetThisClass() => Page("CWenZiPaiBanDlg", sizeof(CWenZiPaiBanDlg), &CWenZiPaiBanDlg_GetBaseClass,
        (long)(delegate*<CWenZiPaiBanDlg*, AFX_MSGMAP*>)&CWenZiPaiBanDlg_GetMessageMap, (long)(delegate*<CWenZiPaiBanDlg*, CDataExchange*, void>)&CWenZiPaiBanDlg_DoDataExchange, 0,
        VtOnCommand, (long)(delegate*<CWenZiPaiBanDlg*, uint, int, int>)&CWenZiPaiBanDlg_OnCommand);
    internal static AFX_MSGMAP* CWenZiPaiBanDlg_GetThisMessageMap() => Map("CWenZiPaiBanDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// Eight CNumEdit, listed one by one at 276-byte steps from 1848 to 3780.
    /// </summary>
    internal static CRuntimeClass* CWenZiWeiTiaoDlg_GetThisClass() => Page("CWenZiWeiTiaoDlg", sizeof(CWenZiWeiTiaoDlg), &CWenZiWeiTiaoDlg_GetBaseClass,
        (long)(delegate*<CWenZiWeiTiaoDlg*, AFX_MSGMAP*>)&CWenZiWeiTiaoDlg_GetMessageMap, (long)(delegate*<CWenZiWeiTiaoDlg*, CDataExchange*, void>)&CWenZiWeiTiaoDlg_DoDataExchange, 0);
    internal static AFX_MSGMAP* CWenZiWeiTiaoDlg_GetThisMessageMap() => Map("CWenZiWeiTiaoDlg", &CPrepertyDlgBase_GetThisMessageMap);
    internal static CRuntimeClass* CXianFillDlg_GetThisClass() => Page("CXianFillDlg", sizeof(CXianFillDlg), &CXianFillDlg_GetBaseClass,
        (long)(delegate*<CXianFillDlg*, AFX_MSGMAP*>)&CXianFillDlg_GetMessageMap, (long)(delegate*<CXianFillDlg*, CDataExchange*, void>)&CXianFillDlg_DoDataExchange, 0);
    internal static AFX_MSGMAP* CXianFillDlg_GetThisMessageMap() => Map("CXianFillDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// CXianStyleDlg has no Embeds entry and gives 0 for CanShow.
    /// </summary>
    internal static CRuntimeClass* CXianStyleDlg_GetThisClass() => Page("CXianStyleDlg", sizeof(CXianStyleDlg), &CXianStyleDlg_GetBaseClass,
        (long)(delegate*<CXianStyleDlg*, AFX_MSGMAP*>)&CXianStyleDlg_GetMessageMap, (long)(delegate*<CXianStyleDlg*, CDataExchange*, void>)&CXianStyleDlg_DoDataExchange, 0);
    internal static AFX_MSGMAP* CXianStyleDlg_GetThisMessageMap() => Map("CXianStyleDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// CZiSizeDlg embeds CNumEdit at 552 and 712.
    /// </summary>
    internal static CRuntimeClass* CZiSizeDlg_GetThisClass() => Page("CZiSizeDlg", sizeof(CZiSizeDlg), &CZiSizeDlg_GetBaseClass,
        (long)(delegate*<CZiSizeDlg*, AFX_MSGMAP*>)&CZiSizeDlg_GetMessageMap, (long)(delegate*<CZiSizeDlg*, CDataExchange*, void>)&CZiSizeDlg_DoDataExchange,
        (long)(delegate*<CZiSizeDlg*, CNetSeal3View*, int, int>)&CZiSizeDlg_CanShow);
    internal static AFX_MSGMAP* CZiSizeDlg_GetThisMessageMap() => Map("CZiSizeDlg", &CPrepertyDlgBase_GetThisMessageMap);
    /// <summary>
    /// CanShow plus OnInitDialog. With no Embeds entry, Cls gives it no constructor.
    /// </summary>
    internal static CRuntimeClass* CZuHeSealDlg_GetThisClass() => Page("CZuHeSealDlg", sizeof(CZuHeSealDlg), &CZuHeSealDlg_GetBaseClass,
        (long)(delegate*<CZuHeSealDlg*, AFX_MSGMAP*>)&CZuHeSealDlg_GetMessageMap, (long)(delegate*<CZuHeSealDlg*, CDataExchange*, void>)&CZuHeSealDlg_DoDataExchange,
        (long)(delegate*<CZuHeSealDlg*, CNetSeal3View*, int, int>)&CZuHeSealDlg_CanShow,
        VtOnInitDialog, (long)(delegate*<CZuHeSealDlg*, int>)&CZuHeSealDlg_OnInitDialog);
    internal static AFX_MSGMAP* CZuHeSealDlg_GetThisMessageMap() => Map("CZuHeSealDlg", &CPrepertyDlgBase_GetThisMessageMap);
}
