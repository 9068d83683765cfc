/*
 * Implements members of several property-page dialogs and an on-screen keyboard as static
 * functions that take the object pointer and reach fields at fixed byte offsets. Each
 * DoDataExchange runs its base exchange first, then binds resource control IDs to the control
 * objects embedded at given offsets. GetMessageMap and GetBaseClass only return static class data.
 * The CanShow functions let a page show only when the base check passes, the value at offset 196
 * is nonzero and ryb accepts that value with a class descriptor. The keyboard binds 62 CKeyBtn
 * buttons and gives each bitmaps and a key code at init; a button remembers the window that lost
 * focus to it, and KeyBtn_SendKey sends the key to that window.
 */
using System;

internal partial class Module1
{
    internal static unsafe void FangWeiWenXianDlg_DoDataExchange(CFangWeiWenXianDlg* a, CDataExchange* pDX)
    {
        // The base exchange runs before the bindings below. Control IDs are not bound in offset
        // order: for example 177 goes to 668 but 183 goes to 828, so check each pair when adding a
        // control.
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 174, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 176, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 182, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 185, (CWnd*)((nint)a + 552));
        DDX_Control(pDX, 177, (CWnd*)((nint)a + 668));
        DDX_Control(pDX, 178, (CWnd*)((nint)a + 988));
        DDX_Control(pDX, 183, (CWnd*)((nint)a + 828));
        DDX_Control(pDX, 184, (CWnd*)((nint)a + 1104));
        DDX_Control(pDX, 186, (CWnd*)((nint)a + 1220));
        DDX_Control(pDX, 179, (CWnd*)((nint)a + 1348));
        DDX_Control(pDX, 180, (CWnd*)((nint)a + 1488));
        DDX_Control(pDX, 181, (CWnd*)((nint)a + 1628));
        DDX_Control(pDX, 187, (CWnd*)((nint)a + 1768));
        DDX_Control(pDX, 188, (CWnd*)((nint)a + 1908));
        DDX_Control(pDX, 175, (CWnd*)((nint)a + 2048));
    }

    internal static unsafe AFX_MSGMAP* FangWeiWenXianDlg_GetMessageMap(CFangWeiWenXianDlg* a)
    {
        AFX_MSGMAP* b = CFangWeiWenXianDlg_GetThisMessageMap();
        return b;
    }

    internal static unsafe void FangWeiWenXianDlg_ShowExtraControls(CFangWeiWenXianDlg* a, int bShow)
    {
        // These are the controls that DoDataExchange binds to IDs 181, 187 and 188. Each one
        // receives the caller's bShow unchanged.
        rxo((CWnd*)((nint)a + 1628), bShow);
        rxo((CWnd*)((nint)a + 1768), bShow);
        rxo((CWnd*)((nint)a + 1908), bShow);
    }

    internal static unsafe int FangWeiWenXianDlg_IsParamEqual(CFangWeiWenXianDlg* a, WenXianParamStru* stuWenXianParamOld, WenXianParamStru* stuWenXianParamNew)
    {
        int b;
        // Returns 1 only if the ints at offsets 0, 4 and 8 and the bytes at 12 through 16 all
        // match. The bytes are compared first, and the first mismatch stops the chain. Any other
        // bytes of the structures are ignored, so two records differing only there count as equal.
        if (*(byte*)((nint)stuWenXianParamOld + 12) == *(byte*)((nint)stuWenXianParamNew + 12) && *(byte*)((nint)stuWenXianParamOld + 14) == *(byte*)((nint)stuWenXianParamNew + 14) && *(byte*)((nint)stuWenXianParamOld + 16) == *(byte*)((nint)stuWenXianParamNew + 16) && *(byte*)((nint)stuWenXianParamOld + 15) == *(byte*)((nint)stuWenXianParamNew + 15) && *(byte*)((nint)stuWenXianParamOld + 13) == *(byte*)((nint)stuWenXianParamNew + 13) && *(int*)((nint)stuWenXianParamOld + 8) == *(int*)((nint)stuWenXianParamNew + 8) && *(int*)stuWenXianParamOld == *(int*)stuWenXianParamNew && *(int*)((nint)stuWenXianParamOld + 4) == *(int*)((nint)stuWenXianParamNew + 4))
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b;
    }

    internal static unsafe void FangWeiWenXianDlg_Redraw(CFangWeiWenXianDlg* a)
    {
        // Offset 196 holds the value that the CanShow methods test. When it is zero, nothing is
        // redrawn and ped is not called.
        if (*(int*)((nint)a + 196) != 0)
        {
            // The redraw runs before ped, so ped sees the updated state.
            SealAfx_WenXianReDraw(*(int*)((nint)a + 196));
            ped((CPrepertyDlgBase*)a);
        }
    }

    internal static unsafe CRuntimeClass* GrapColorDlg_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void GrapColorDlg_DoDataExchange(CGrapColorDlg* a, CDataExchange* pDX)
    {
        // The bindings are again not in offset order: 1305 and 1306 sit at 552 and 680, between
        // 1301 at 436 and 1302 at 808.
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 1010, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 1021, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 1301, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 1302, (CWnd*)((nint)a + 808));
        DDX_Control(pDX, 1303, (CWnd*)((nint)a + 948));
        DDX_Control(pDX, 1304, (CWnd*)((nint)a + 1088));
        DDX_Control(pDX, 1305, (CWnd*)((nint)a + 552));
        DDX_Control(pDX, 1306, (CWnd*)((nint)a + 680));
    }

    internal static unsafe AFX_MSGMAP* GrapColorDlg_GetMessageMap(CGrapColorDlg* a)
    {
        AFX_MSGMAP* b = CGrapColorDlg_GetThisMessageMap();
        return b;
    }

    internal static unsafe int GrapColorDlg_CanShow(CGrapColorDlg* a, CNetSeal3View* pView, int iPage)
    {
        int b;
        // The && chain short-circuits, so ryb is never called with a zero value from offset 196.
        // All three tests must pass for the page to show.
        if (pei((CPrepertyDlgBase*)a, pView, iPage) != 0 && *(int*)((nint)a + 196) != 0 && ryb(*(int*)((nint)a + 196), qnu()) != 0)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b;
    }

    internal static unsafe CRuntimeClass* HuaChiParamDlg_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void HuaChiParamDlg_DoDataExchange(CHuaChiParamDlg* a, CDataExchange* pDX)
    {
        // Binds 18 controls. The last one, ID 2701 at offset 2476, is the control whose visibility
        // UpdateControlVisibility sets.
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 601, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 602, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 605, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 613, (CWnd*)((nint)a + 552));
        DDX_Control(pDX, 603, (CWnd*)((nint)a + 668));
        DDX_Control(pDX, 604, (CWnd*)((nint)a + 1148));
        DDX_Control(pDX, 606, (CWnd*)((nint)a + 828));
        DDX_Control(pDX, 607, (CWnd*)((nint)a + 1264));
        DDX_Control(pDX, 614, (CWnd*)((nint)a + 988));
        DDX_Control(pDX, 615, (CWnd*)((nint)a + 1380));
        DDX_Control(pDX, 608, (CWnd*)((nint)a + 1496));
        DDX_Control(pDX, 612, (CWnd*)((nint)a + 1636));
        DDX_Control(pDX, 609, (CWnd*)((nint)a + 1776));
        DDX_Control(pDX, 616, (CWnd*)((nint)a + 1916));
        DDX_Control(pDX, 618, (CWnd*)((nint)a + 2056));
        DDX_Control(pDX, 610, (CWnd*)((nint)a + 2196));
        DDX_Control(pDX, 611, (CWnd*)((nint)a + 2336));
        DDX_Control(pDX, 2701, (CWnd*)((nint)a + 2476));
    }

    internal static unsafe AFX_MSGMAP* HuaChiParamDlg_GetMessageMap(CHuaChiParamDlg* a)
    {
        AFX_MSGMAP* b = CHuaChiParamDlg_GetThisMessageMap();
        return b;
    }

    internal static unsafe void HuaChiParamDlg_UpdateControlVisibility(CHuaChiParamDlg* a)
    {
        // A match with any one of the three class descriptors takes the first branch. For example,
        // an element that matches CEllipse_GetThisClass() gets 0, and one matching none of them
        // gets 5.
        if (ryb(*(int*)((nint)a + 196), CRectangle_GetThisClass()) != 0 || ryb(*(int*)((nint)a + 196), CEllipse_GetThisClass()) != 0 || ryb(*(int*)((nint)a + 196), CPrism_GetThisClass()) != 0)
        {
            rxo((CWnd*)((nint)a + 2476), 0);
        }
        else
        {
            rxo((CWnd*)((nint)a + 2476), 5);
        }
    }

    internal static unsafe int HuaChiParamDlg_IsParamEqual(CHuaChiParamDlg* a, CiParamStru* stuChiParamOld, CiParamStru* stuChiParamNew)
    {
        int b;
        // Same pattern as the FangWeiWenXian comparison, but the byte range here runs from 12
        // through 18. It returns 1 only when all ten fields match.
        if (*(byte*)((nint)stuChiParamOld + 14) == *(byte*)((nint)stuChiParamNew + 14) && *(byte*)((nint)stuChiParamOld + 12) == *(byte*)((nint)stuChiParamNew + 12) && *(byte*)((nint)stuChiParamOld + 18) == *(byte*)((nint)stuChiParamNew + 18) && *(byte*)((nint)stuChiParamOld + 15) == *(byte*)((nint)stuChiParamNew + 15) && *(byte*)((nint)stuChiParamOld + 16) == *(byte*)((nint)stuChiParamNew + 16) && *(byte*)((nint)stuChiParamOld + 17) == *(byte*)((nint)stuChiParamNew + 17) && *(byte*)((nint)stuChiParamOld + 13) == *(byte*)((nint)stuChiParamNew + 13) && *(int*)((nint)stuChiParamOld + 8) == *(int*)((nint)stuChiParamNew + 8) && *(int*)stuChiParamOld == *(int*)stuChiParamNew && *(int*)((nint)stuChiParamOld + 4) == *(int*)((nint)stuChiParamNew + 4))
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b;
    }

    internal static unsafe CRuntimeClass* KeyBtn_GetBaseClass()
    {
        // Unlike the dialogs in this file, the button's base class is CButton.
        CRuntimeClass* a = CButton_GetThisClass();
        return a;
    }

    internal static unsafe AFX_MSGMAP* KeyBtn_GetMessageMap(CKeyBtn* a)
    {
        AFX_MSGMAP* b = CKeyBtn_GetThisMessageMap();
        return b;
    }

    /// <summary>
    /// Stores two bitmaps and the key byte. Offset 116 receives the uIDAct bitmap and 124 the
    /// uIDNor bitmap. The byte at 136 is later passed to keybd_event as the virtual-key code. The
    /// value 255 is handled separately by KeyBtn_OnLButtonDown.
    /// </summary>
    internal static unsafe void KeyBtn_SetKey(CKeyBtn* a, uint uIDAct, uint uIDNor, byte btyChar)
    {
        CBitmap_LoadBitmap((CBitmap*)((nint)a + 116), uIDAct);
        CBitmap_LoadBitmap((CBitmap*)((nint)a + 124), uIDNor);
        *(byte*)((nint)a + 136) = btyChar;
    }

    internal static unsafe void KeyBtn_PreSubclassWindow(CKeyBtn* a)
    {
        uint b = Button_GetButtonStyle((CButton*)a);
        // ORs 11 into the existing style; 11 is the value of BS_OWNERDRAW in the Windows API. The
        // final argument 1 requests a redraw. The style is changed before the base
        // PreSubclassWindow runs.
        Button_SetButtonStyle((CButton*)a, b | 11u, 1);
        CWnd_PreSubclassWindow((CWnd*)a);
    }

    internal static unsafe void KeyBtn_SendKey(CKeyBtn* a)
    {
        // Gives focus back to the window saved by KeyBtn_OnSetFocus before sending the keystroke,
        // so the key goes to that window and not to the button.
        CWnd_SetFocus(*(int*)((nint)a + 132));
        // Sends a key-down and then a key-up (flag 2, KEYEVENTF_KEYUP) with the same code, which
        // produces one complete keystroke.
        keybd_event(*(byte*)((nint)a + 136), 0, 0u, 0u);
        keybd_event(*(byte*)((nint)a + 136), 0, 2u, 0u);
    }

    internal static unsafe void KeyBtn_OnLButtonDown(CKeyBtn* a, uint nFlags, CPoint point)
    {
        // For the key set up with code 255, the click posts message 16 (WM_CLOSE) to the window
        // rxq returns for this button. The base handler still runs afterwards.
        if (*(byte*)((nint)a + 136) == 255)
        {
            CWnd_PostMessage((CWnd*)rxq((CWnd*)a), 16u, 0u, 0);
        }
        CWnd_OnLButtonDown((CWnd*)a, nFlags, point);
    }

    internal static unsafe void KeyBtn_OnSetFocus(CKeyBtn* a, CWnd* pOldWnd)
    {
        // After the base handler, stores the window that had focus before, as an int at offset
        // 132, for KeyBtn_SendKey to use. Each new focus change replaces the value.
        CWnd_OnSetFocus((CWnd*)a, pOldWnd);
        *(int*)((nint)a + 132) = (int)pOldWnd;
    }

    internal static unsafe CRuntimeClass* KeyBoard_GetBaseClass()
    {
        // The keyboard's base class is CDialog, not the property-page base used by the other
        // dialogs here.
        CRuntimeClass* a = CDialog_GetThisClass();
        return a;
    }

    internal static unsafe void KeyBoard_DoDataExchange(CKeyBoard* a, CDataExchange* pDX)
    {
        // The buttons are 140 bytes apart in five rows, starting at offsets 152, 2252, 4212, 6032
        // and 7712. The rows hold 15, 14, 13, 12 and 8 buttons; for example, 152 + 140 * 15 = 2252
        // starts row two. Each row's second button is written as an absolute offset, such as 292 =
        // 152 + 140. The IDs run from 2761 to 2828, skipping 2815 through 2819 and 2825.
        lrf((CWnd*)a, pDX);
        DDX_Control(pDX, 2761, (CWnd*)((nint)a + 152 + (nint)140 * (nint)0));
        DDX_Control(pDX, 2762, (CWnd*)((nint)a + 292));
        DDX_Control(pDX, 2763, (CWnd*)((nint)a + 152 + (nint)140 * (nint)2));
        DDX_Control(pDX, 2764, (CWnd*)((nint)a + 152 + (nint)140 * (nint)3));
        DDX_Control(pDX, 2765, (CWnd*)((nint)a + 152 + (nint)140 * (nint)4));
        DDX_Control(pDX, 2766, (CWnd*)((nint)a + 152 + (nint)140 * (nint)5));
        DDX_Control(pDX, 2767, (CWnd*)((nint)a + 152 + (nint)140 * (nint)6));
        DDX_Control(pDX, 2768, (CWnd*)((nint)a + 152 + (nint)140 * (nint)7));
        DDX_Control(pDX, 2769, (CWnd*)((nint)a + 152 + (nint)140 * (nint)8));
        DDX_Control(pDX, 2770, (CWnd*)((nint)a + 152 + (nint)140 * (nint)9));
        DDX_Control(pDX, 2771, (CWnd*)((nint)a + 152 + (nint)140 * (nint)10));
        DDX_Control(pDX, 2772, (CWnd*)((nint)a + 152 + (nint)140 * (nint)11));
        DDX_Control(pDX, 2773, (CWnd*)((nint)a + 152 + (nint)140 * (nint)12));
        DDX_Control(pDX, 2774, (CWnd*)((nint)a + 152 + (nint)140 * (nint)13));
        DDX_Control(pDX, 2775, (CWnd*)((nint)a + 152 + (nint)140 * (nint)14));
        DDX_Control(pDX, 2776, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)0));
        DDX_Control(pDX, 2777, (CWnd*)((nint)a + 2392));
        DDX_Control(pDX, 2778, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)2));
        DDX_Control(pDX, 2779, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)3));
        DDX_Control(pDX, 2780, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)4));
        DDX_Control(pDX, 2781, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)5));
        DDX_Control(pDX, 2782, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)6));
        DDX_Control(pDX, 2783, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)7));
        DDX_Control(pDX, 2784, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)8));
        DDX_Control(pDX, 2785, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)9));
        DDX_Control(pDX, 2786, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)10));
        DDX_Control(pDX, 2787, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)11));
        DDX_Control(pDX, 2788, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)12));
        DDX_Control(pDX, 2789, (CWnd*)((nint)a + 2252 + (nint)140 * (nint)13));
        DDX_Control(pDX, 2790, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)0));
        DDX_Control(pDX, 2791, (CWnd*)((nint)a + 4352));
        DDX_Control(pDX, 2792, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)2));
        DDX_Control(pDX, 2793, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)3));
        DDX_Control(pDX, 2794, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)4));
        DDX_Control(pDX, 2795, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)5));
        DDX_Control(pDX, 2796, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)6));
        DDX_Control(pDX, 2797, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)7));
        DDX_Control(pDX, 2798, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)8));
        DDX_Control(pDX, 2799, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)9));
        DDX_Control(pDX, 2800, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)10));
        DDX_Control(pDX, 2801, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)11));
        DDX_Control(pDX, 2802, (CWnd*)((nint)a + 4212 + (nint)140 * (nint)12));
        DDX_Control(pDX, 2803, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)0));
        DDX_Control(pDX, 2804, (CWnd*)((nint)a + 6172));
        DDX_Control(pDX, 2805, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)2));
        DDX_Control(pDX, 2806, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)3));
        DDX_Control(pDX, 2807, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)4));
        DDX_Control(pDX, 2808, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)5));
        DDX_Control(pDX, 2809, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)6));
        DDX_Control(pDX, 2810, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)7));
        DDX_Control(pDX, 2811, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)8));
        DDX_Control(pDX, 2812, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)9));
        DDX_Control(pDX, 2813, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)10));
        DDX_Control(pDX, 2814, (CWnd*)((nint)a + 6032 + (nint)140 * (nint)11));
        DDX_Control(pDX, 2820, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)0));
        DDX_Control(pDX, 2821, (CWnd*)((nint)a + 7852));
        DDX_Control(pDX, 2822, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)2));
        DDX_Control(pDX, 2823, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)3));
        DDX_Control(pDX, 2824, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)4));
        DDX_Control(pDX, 2826, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)5));
        DDX_Control(pDX, 2827, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)6));
        DDX_Control(pDX, 2828, (CWnd*)((nint)a + 7712 + (nint)140 * (nint)7));
    }

    internal static unsafe AFX_MSGMAP* KeyBoard_GetMessageMap(CKeyBoard* a)
    {
        AFX_MSGMAP* b = CKeyBoard_GetThisMessageMap();
        return b;
    }

    internal static unsafe void KeyBoard_InitKeys(CKeyBoard* a)
    {
        // Each call uses the same offset as the matching DoDataExchange binding. The bitmap IDs
        // are given as active then normal, and the byte is the key code.
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)0), 145u, 144u, 192);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 292), 147u, 146u, 49);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)2), 149u, 148u, 50);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)3), 151u, 150u, 51);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)4), 153u, 152u, 52);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)5), 155u, 154u, 53);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)6), 157u, 156u, 54);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)7), 159u, 158u, 55);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)8), 161u, 160u, 56);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)9), 163u, 162u, 57);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)10), 165u, 164u, 48);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)11), 167u, 166u, 189);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)12), 169u, 168u, 187);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)13), 171u, 170u, 220);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 152 + (nint)140 * (nint)14), 173u, 172u, 8);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)0), 174u, 174u, 9);
        // Every button whose two bitmap IDs are equal is followed by shd(..., 0), and no other
        // button is. This happens at row two index 0, row four indexes 0 and 11, and every
        // row-five button except index 3.
        shd((CWnd*)((nint)a + 2252 + (nint)140 * (nint)0), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2392), 176u, 175u, 81);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)2), 178u, 177u, 87);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)3), 180u, 179u, 69);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)4), 182u, 181u, 82);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)5), 184u, 183u, 84);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)6), 186u, 185u, 89);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)7), 188u, 187u, 85);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)8), 190u, 189u, 73);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)9), 192u, 191u, 79);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)10), 194u, 193u, 80);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)11), 196u, 195u, 219);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)12), 198u, 197u, 221);
        // The code 255 makes this button post message 16 through KeyBtn_OnLButtonDown instead of
        // acting only as a key.
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 2252 + (nint)140 * (nint)13), 200u, 199u, 255);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)0), 202u, 201u, 20);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4352), 204u, 203u, 65);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)2), 206u, 205u, 83);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)3), 4u, 207u, 68);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)4), 210u, 209u, 70);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)5), 212u, 211u, 71);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)6), 214u, 213u, 72);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)7), 216u, 215u, 74);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)8), 218u, 217u, 75);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)9), 220u, 219u, 76);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)10), 222u, 221u, 186);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)11), 224u, 223u, 222);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 4212 + (nint)140 * (nint)12), 226u, 225u, 13);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)0), 227u, 227u, 16);
        shd((CWnd*)((nint)a + 6032 + (nint)140 * (nint)0), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6172), 229u, 228u, 90);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)2), 231u, 230u, 88);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)3), 233u, 232u, 67);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)4), 235u, 234u, 86);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)5), 237u, 236u, 66);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)6), 239u, 238u, 78);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)7), 241u, 240u, 77);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)8), 243u, 242u, 188);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)9), 245u, 244u, 190);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)10), 247u, 246u, 191);
        // This button repeats the bitmap 227 and code 16 of the row's first button.
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 6032 + (nint)140 * (nint)11), 227u, 227u, 16);
        shd((CWnd*)((nint)a + 6032 + (nint)140 * (nint)11), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)0), 249u, 249u, 191);
        shd((CWnd*)((nint)a + 7712 + (nint)140 * (nint)0), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7852), 250u, 250u, 191);
        shd((CWnd*)((nint)a + 7852), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)2), 251u, 251u, 191);
        shd((CWnd*)((nint)a + 7712 + (nint)140 * (nint)2), 0);
        // This is the only row-five button with two different bitmap IDs. It is also the only one
        // in that row without a following shd call and the only one with a code other than 191.
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)3), 253u, 252u, 32);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)4), 254u, 254u, 191);
        shd((CWnd*)((nint)a + 7712 + (nint)140 * (nint)4), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)5), 255u, 255u, 191);
        shd((CWnd*)((nint)a + 7712 + (nint)140 * (nint)5), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)6), 256u, 256u, 191);
        shd((CWnd*)((nint)a + 7712 + (nint)140 * (nint)6), 0);
        KeyBtn_SetKey((CKeyBtn*)((nint)a + 7712 + (nint)140 * (nint)7), 143u, 143u, 191);
        shd((CWnd*)((nint)a + 7712 + (nint)140 * (nint)7), 0);
    }

    internal static unsafe int KeyBoard_OnInitDialog(CKeyBoard* a)
    {
        // The key setup runs after sie. Returning 1 (TRUE) from OnInitDialog lets Windows give
        // focus to the first control.
        sie((CDialog*)a);
        KeyBoard_InitKeys(a);
        int b = 1;
        return b;
    }

    internal static unsafe CRuntimeClass* LoadImageDlg_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void LoadImageDlg_DoDataExchange(CLoadImageDlg* a, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 720, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 721, (CWnd*)((nint)a + 320));
    }

    internal static unsafe AFX_MSGMAP* LoadImageDlg_GetMessageMap(CLoadImageDlg* a)
    {
        AFX_MSGMAP* b = CLoadImageDlg_GetThisMessageMap();
        return b;
    }

    internal static unsafe void LoadImageDlg_OnUpdate(CLoadImageDlg* a)
    {
    }

    internal static unsafe int LoadImageDlg_OnEraseBkgnd(CLoadImageDlg* a, CDC* pDC)
    {
        // Returns 1 without painting. For WM_ERASEBKGND, a nonzero result tells Windows the
        // background counts as erased, so no fill happens.
        int b = 1;
        return b;
    }

    internal static unsafe CRuntimeClass* NodePosDlg_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void NodePosDlg_DoDataExchange(CNodePosDlg* a, CDataExchange* pDX)
    {
        // Binds 11 controls. The combo box read in OnComboSelChange is ID 1007 at offset 1220.
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 651, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 658, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 652, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 653, (CWnd*)((nint)a + 552));
        DDX_Control(pDX, 654, (CWnd*)((nint)a + 668));
        DDX_Control(pDX, 655, (CWnd*)((nint)a + 988));
        DDX_Control(pDX, 656, (CWnd*)((nint)a + 828));
        DDX_Control(pDX, 657, (CWnd*)((nint)a + 1104));
        DDX_Control(pDX, 1007, (CWnd*)((nint)a + 1220));
        DDX_Control(pDX, 2761, (CWnd*)((nint)a + 1340));
        DDX_Control(pDX, 2701, (CWnd*)((nint)a + 1460));
    }

    internal static unsafe AFX_MSGMAP* NodePosDlg_GetMessageMap(CNodePosDlg* a)
    {
        AFX_MSGMAP* b = CNodePosDlg_GetThisMessageMap();
        return b;
    }

    internal static unsafe int NodePosDlg_CanShow(CNodePosDlg* a, CNetSeal3View* pView, int iPage)
    {
        int b = 0;
        // The page can show only if the base check passes, offset 196 is nonzero and
        // CHuaBu_IsWeiTiao returns 0 for rdd of that value. Then iPage 1 tests the class from
        // rir(), and any other page, for example 2, tests the class from rdt().
        if (pei((CPrepertyDlgBase*)a, pView, iPage) != 0 && *(int*)((nint)a + 196) != 0)
        {
            if (CHuaBu_IsWeiTiao(rdd(*(int*)((nint)a + 196))) == 0)
            {
                if (iPage == 1)
                {
                    if (ryb(*(int*)((nint)a + 196), rir()) != 0)
                    {
                        b = 1;
                    }
                }
                else
                {
                    if (ryb(*(int*)((nint)a + 196), rdt()) != 0)
                    {
                        b = 1;
                    }
                }
            }
        }
        return b;
    }

    internal static unsafe void NodePosDlg_OnComboSelChange(CNodePosDlg* a)
    {
        int b;

        // Reads the combo box bound to ID 1007, then enters node editing on the view pointer
        // stored at offset 188.
        b = oba((CComboBox*)((nint)a + 1220));
        CNetSeal3View_EnterNodeEdit((CNetSeal3View*)*(int*)((nint)a + 188));
    }

    internal static unsafe int ComboBox_DeleteString(CComboBox* a, uint nIndex)
    {
        // Sends message 324 (CB_DELETESTRING) to the window handle held at offset 32. It returns
        // the SendMessage result, which is the remaining item count, or -1 (CB_ERR) for an index
        // out of range.
        int b = SendMessage(*(int*)((nint)a + 32), 324u, nIndex, 0);
        return b;
    }

    internal static unsafe CRuntimeClass* OtherSizeCut_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void OtherSizeCut_DoDataExchange(COtherSizeCut* a, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)a, pDX);
        // Binds ID 300 at 200, as OtherSizeCycle also does; the other IDs differ.
        DDX_Control(pDX, 300, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 620, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 621, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 622, (CWnd*)((nint)a + 596));
    }

    internal static unsafe AFX_MSGMAP* OtherSizeCut_GetMessageMap(COtherSizeCut* a)
    {
        AFX_MSGMAP* b = COtherSizeCut_GetThisMessageMap();
        return b;
    }

    internal static unsafe int OtherSizeCut_CanShow(COtherSizeCut* a, CNetSeal3View* pView, int iPage)
    {
        int b;

        // Shows only on page 2, and only for an element that ryb matches with CCutRectangle's
        // descriptor. Because of the short-circuit, a zero value at 196 never reaches ryb.
        if (pei((CPrepertyDlgBase*)a, pView, iPage) != 0 && *(int*)((nint)a + 196) != 0 && ryb(*(int*)((nint)a + 196), CCutRectangle_GetThisClass()) != 0 && iPage == 2)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b;
    }

    internal static unsafe CRuntimeClass* OtherSizeCycle_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void OtherSizeCycle_DoDataExchange(COtherSizeCycle* a, CDataExchange* pDX)
    {
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 300, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 301, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 303, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 305, (CWnd*)((nint)a + 596));
    }

    internal static unsafe AFX_MSGMAP* OtherSizeCycle_GetMessageMap(COtherSizeCycle* a)
    {
        AFX_MSGMAP* b = COtherSizeCycle_GetThisMessageMap();
        return b;
    }

    internal static unsafe int OtherSizeCycle_CanShow(COtherSizeCycle* a, CNetSeal3View* pView, int iPage)
    {
        int b;

        // Same rule as OtherSizeCut, with the element tested against CRoundRectangle_GetThisClass() instead of CCutRectangle_GetThisClass().
        if (pei((CPrepertyDlgBase*)a, pView, iPage) != 0 && *(int*)((nint)a + 196) != 0 && ryb(*(int*)((nint)a + 196), CRoundRectangle_GetThisClass()) != 0 && iPage == 2)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        return b;
    }

    internal static unsafe uint PointOval_GetFirstValue(CPointOval* a)
    {
        // Reads the int at offset 120 as unsigned, so a stored -1 comes back as 4294967295.
        uint b = (uint)(*(int*)((nint)a + 120));
        return b;
    }

    internal static unsafe uint PointOval_GetSecondValue(CPointOval* a)
    {
        // Same conversion as the first value, but from offset 124.
        uint b = (uint)(*(int*)((nint)a + 124));
        return b;
    }

    internal static unsafe CRuntimeClass* OtherSizePoint_GetBaseClass()
    {
        CRuntimeClass* a = pdv();
        return a;
    }

    internal static unsafe void OtherSizePoint_DoDataExchange(COtherSizePoint* a, CDataExchange* pDX)
    {
        // Binds seven controls. Offsets step mostly by 116, with 160-byte gaps before 712 and 988.
        pea((CPrepertyDlgBase*)a, pDX);
        DDX_Control(pDX, 632, (CWnd*)((nint)a + 200));
        DDX_Control(pDX, 633, (CWnd*)((nint)a + 320));
        DDX_Control(pDX, 639, (CWnd*)((nint)a + 436));
        DDX_Control(pDX, 634, (CWnd*)((nint)a + 552));
        DDX_Control(pDX, 635, (CWnd*)((nint)a + 712));
        DDX_Control(pDX, 640, (CWnd*)((nint)a + 828));
        DDX_Control(pDX, 641, (CWnd*)((nint)a + 988));
    }

    internal static unsafe AFX_MSGMAP* OtherSizePoint_GetMessageMap(COtherSizePoint* a)
    {
        AFX_MSGMAP* b = COtherSizePoint_GetThisMessageMap();
        return b;
    }
}
