using System;

internal unsafe partial class Module1
{
    internal static void SettingsDlg_OnOK(CSettingsDlg* @_this)
    {
        // The combo selection is read only while the flag at +232 is zero; CB_GETCURSEL returns -1
        // when nothing is selected, so +204 can hold -1.
        if (*(int*)((nint)@_this + (nint)232L) == 0)
        {
            HWND__* item = (HWND__*)*(int*)((nint)Module1.CWnd_GetDlgItem((CWnd*)@_this, 1008) + (nint)32L);
            *(int*)((nint)@_this + (nint)204L) = (int)Module1.SendMessageW(item, 327U, 0U, 0);
        }

        // The selection is read before CDialog_OnOK runs, while the control can still be queried.
        Module1.CDialog_OnOK((CDialog*)@_this);
    }

    internal static AFX_MSGMAP* RulerBar_GetMessageMap(CRulerBar* @_this)
    {
        return Module1.RulerBar_GetThisMessageMap();
    }

    internal static void RulerBar_OnDestroy(CRulerBar* @_this)
    {
        // Twelve GDI objects sit 8 bytes apart from +776 to +864; the one at +684 lies outside
        // that block and is released separately.
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)776L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)784L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)792L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)800L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)808L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)816L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)824L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)832L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)840L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)848L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)856L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)864L));
        Module1.CGdiObject_DeleteObject((CGdiObject*)((nint)@_this + (nint)684L));
    }

    internal static void RulerBar_OnSize(CRulerBar* @_this)
    {
        Module1.CWnd_OnSize((CWnd*)@_this);
        Module1.djk(@_this);
        // Invalidating with erase set to 1 repaints the whole ruler after djk.
        Module1.InvalidateRect((HWND__*)*(int*)((nint)@_this + (nint)32L), (tagRECT*)null, 1);
    }

    internal static void RulerBar_OnShowWindow(CRulerBar* @_this, int bShow, uint nStatus)
    {
        Module1.CWnd_Default((CWnd*)@_this);
        *(int*)((nint)@_this + (nint)676L) = 0;
    }

    internal static void RulerBar_OnWindowPosChanged(CRulerBar* @_this, tagWINDOWPOS* lpwndpos)
    {
        Module1.CWnd_Default((CWnd*)@_this);
        *(int*)((nint)@_this + (nint)676L) = 0;
    }

    internal static void CPane_OnAfterStretch(CPane* @_this, int value)
    {
    }

    internal static void CPane_OnBeforeStretch(CPane* @_this, int* pValue)
    {
    }

    internal static void CPane_OnAfterDock(CPane* @_this, CBasePane* pDockBar, tagRECT* pRect, AFX_DOCK_METHOD dockMethod)
    {
    }

    internal static void dkc(CPane* @_this, tagRECT* lpRect, tagRECT* lpRectOld)
    {
    }

    internal static int CPane_OnAfterShowPaneMenu(CPane* @_this, int nMenuResult)
    {
        return 1;
    }

    internal static int CPane_OnBeforeShowPaneMenu(CPane* @_this, CMenu* pMenu)
    {
        return 1;
    }

    internal static void dkf(CPane* @_this)
    {
    }

    internal static CPane* CPane_DockPaneStandard(CPane* @_this, int* bWasDocked)
    {
        *bWasDocked = 0;
        return @_this;
    }

    internal static CSize* CPane_CalcSize(CPane* @_this, CSize* result, int bVertDock)
    {
        *(int*)result = 0;
        *(int*)((nint)result + (nint)4L) = 0;
        return result;
    }

    internal static int CPane_GetExclusiveRowMode(CPane* @_this)
    {
        return *(int*)((nint)@_this + (nint)360L);
    }

    internal static void CPane_SetExclusiveRowMode(CPane* @_this, int bExclusive)
    {
        *(int*)((nint)@_this + (nint)360L) = bExclusive;
    }

    internal static int dkk(CPane* @_this)
    {
        return 1;
    }

    internal static int CPane_DoesAllowSiblingBars(CPane* @_this)
    {
        return *(int*)((nint)@_this + (nint)360L) == 0 ? 1 : 0;
    }

    internal static int CPane_GetResizeStep(CPane* @_this)
    {
        return -1;
    }

    internal static int dkp(CPane* @_this)
    {
        return *(int*)((nint)@_this + (nint)356L);
    }

    internal static void dkq(CBasePane* @_this, int value)
    {
    }

    internal static int dkr(CBasePane* @_this)
    {
        return 1;
    }

    internal static int dks(CBasePane* @_this)
    {
        return 1;
    }

    internal static void CBasePane_OnRemoveFromMiniFrame(CBasePane* @_this, CPaneFrameWnd* pMiniFrame)
    {
    }

    internal static void dku(CBasePane* @_this)
    {
    }

    internal static CSize* CBasePane_StretchPane(CBasePane* @_this, CSize* result, int nLength, int bVert)
    {
        *(int*)result = 0;
        *(int*)((nint)result + (nint)4L) = 0;
        return result;
    }

    internal static void CBasePane_OnMovePaneDivider(CBasePane* @_this, CPaneDivider* pDivider)
    {
    }

    internal static int CPane_DockToFrameWindow(CPane* @_this, uint dwAlignment, tagRECT* lpRect, uint dwDockFlags, CBasePane* pRelativeBar, int nRelativeIndex, int bOuterEdge)
    {
        return 0;
    }

    internal static void dky(CBasePane* @_this)
    {
    }

    internal static void CBasePane_EnableGripper(CBasePane* @_this, int bEnable)
    {
    }

    internal static void CBasePane_EnableDocking(CBasePane* @_this, uint dwAlignment)
    {
        *(int*)((nint)@_this + (nint)140L) = (int)dwAlignment;
    }

    internal static void CBasePane_SetControlBarStyle(CBasePane* @_this, uint dwNewStyle)
    {
        *(int*)((nint)@_this + (nint)148L) = (int)dwNewStyle;
    }

    internal static void CBasePane_SetPaneStyle(CBasePane* @_this, uint dwNewStyle)
    {
        *(int*)((nint)@_this + (nint)144L) = (int)dwNewStyle;
    }

    internal static void CBasePane_SetPaneAlignment(CBasePane* @_this, uint dwAlignment)
    {
        *(int*)((nint)@_this + (nint)144L) = *(int*)((nint)@_this + (nint)144L) & -61441 | (int)dwAlignment;
    }

    internal static int dle(CBasePane* @_this)
    {
        return 0;
    }

    internal static int dlf(CBasePane* @_this)
    {
        return 1;
    }

    internal static int CBasePane_CanAutoHide(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)148L) & 2;
    }

    internal static int CBasePane_CanBeResized(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)148L) & 4;
    }

    internal static int CBasePane_CanBeClosed(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)148L) & 8;
    }

    internal static uint CBasePane_GetControlBarStyle(CBasePane* @_this)
    {
        return (uint)*(int*)((nint)@_this + (nint)148L);
    }

    internal static uint CBasePane_GetPaneStyle(CBasePane* @_this)
    {
        return (uint)*(int*)((nint)@_this + (nint)144L);
    }

    internal static HICON__* CBasePane_GetPaneIcon(CBasePane* @_this, int bBigIcon)
    {
        // WM_GETICON with bBigIcon as wParam selects the large or small icon.
        return (HICON__*)Module1.SendMessageW((HWND__*)*(int*)((nint)@_this + (nint)32L), 127U, (uint)bBigIcon, 0);
    }

    internal static void CBasePane_SetRestoredFromRegistry(CBasePane* @_this, int bState)
    {
        *(int*)((nint)@_this + (nint)124L) = bState;
    }

    internal static int CBasePane_IsRestoredFromRegistry(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)124L);
    }

    internal static int dlo(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)120L);
    }

    internal static int dlp(CPane* @_this)
    {
        return 0;
    }

    internal static int dlq(CBasePane* @_this)
    {
        return 0;
    }

    internal static CDockSite* CBasePane_GetParentDockSite(CBasePane* @_this)
    {
        return (CDockSite*)*(int*)((nint)@_this + (nint)172L);
    }

    internal static int dls(CBasePane* @_this)
    {
        return 0;
    }

    internal static uint CBasePane_GetEnabledAlignment(CBasePane* @_this)
    {
        return (uint)*(int*)((nint)@_this + (nint)140L);
    }

    internal static int CBasePane_CanAcceptPane(CBasePane* @_this, CBasePane* pBar)
    {
        return 0;
    }

    internal static int dlx(CPane* @_this)
    {
        return 0;
    }

    internal static CRuntimeClass* Site_GetBaseClass()
    {
        return Module1.CObject_GetThisClass();
    }

    internal static int Site_IsEqual(CSite* _this, CSite* site)
    {
        // Returns 1 when WString_Compare reports zero for the two strings.
        return Module1.WString_Compare((ATL.CStringT*)((nint)_this + (nint)8L), Module1.WString_CStr((ATL.CSimpleStringT*)((nint)site + (nint)8L))) == 0 ? 1 : 0;
    }

    internal static void SortHeaderCtrl_SetSortArrow(CSortHeaderCtrl* @_this, int iColumn, int bAscending)
    {
        *(int*)((nint)@_this + (nint)172L) = iColumn;
        *(int*)((nint)@_this + (nint)176L) = bAscending;
        // Column and direction are stored before the header draws the sort mark.
        Module1.CMFCHeaderCtrl_SetSortColumn((CMFCHeaderCtrl*)@_this, iColumn, bAscending, 0);
    }

    internal static void SortHeaderCtrl_Serialize(CSortHeaderCtrl* @_this, CArchive* ar)
    {
    }

    internal static AFX_MSGMAP* SplashWindow_GetMessageMap(CSplashWindow* @_this)
    {
        return Module1.SplashWindow_GetThisMessageMap();
    }

    internal static int SplashWindow_PreTranslateAppMessage(tagMSG* pMsg)
    {
        // Nothing is consumed once the splash window is gone.
        if (Module1.CurrentSplashWindow == null)
            return 0;
        uint message = (uint)*(int*)((nint)pMsg + (nint)4L);
        switch (message)
        {
            // Any key press or mouse button press, in the client or non-client area, closes the
            // splash and is swallowed.
            case 256:
            case 260:
            case 513:
            case 516:
            case 519:
            case 161:
            case 164:
            case 167:
            {
                Module1.SplashWindow_HideSplashScreen();
                return 1;
            }

            default:
            {
                return 0;
            }
        }
    }

    internal static int SplashWindow_OnCreate(CSplashWindow* @_this, tagCREATESTRUCTW* lpCreateStruct)
    {
        // A -1 from the base creation aborts window creation.
        if (Module1.CWnd_Default((CWnd*)@_this) == -1)
            return -1;
        Module1.CWnd_CenterWindow((CWnd*)@_this, 0);
        // The timer with ID 1 is started only when SplashTimeMs is nonzero; its tick closes the splash.
        if (Module1.SplashTimeMs != 0)
            Module1.SetTimer((HWND__*)*(int*)((nint)@_this + (nint)32L), 1U, (uint)Module1.SplashTimeMs, null);
        return 0;
    }

    internal static void SplashWindow_OnTimer(CSplashWindow* @_this, uint nIDEvent)
    {
        Module1.SplashWindow_HideSplashScreen();
    }

    internal static int CDC_BitBlt(CDC* @_this, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        HDC__* item;
        // A null source DC passes a null HDC through to BitBlt.
        if (pSrcDC == null)
            item = null;
        else
            item = (HDC__*)*(int*)((nint)pSrcDC + (nint)4L);
        return Module1.BitBlt((HDC__*)*(int*)((nint)@_this + (nint)4L), x, y, nWidth, nHeight, item, xSrc, ySrc, dwRop);
    }

    internal static void RegisterExitCleanup()
    {
        // ExitCleanup runs at process exit.
        Module1._atexit_m((delegate*<void>)(&Module1.ExitCleanup));
    }

    internal static AFX_MSGMAP* App_GetMessageMap(CTablePositionApp* _this)
    {
        return Module1.App_GetThisMessageMap();
    }

    internal static int App_PreTranslateMessage(CTablePositionApp* @_this, tagMSG* pMsg)
    {
        // The splash sees each message first; a message it consumes never reaches the default
        // pretranslation.
        if (Module1.SplashWindow_PreTranslateAppMessage(pMsg) != 0)
            return 1;
        return Module1.CWinThread_PreTranslateMessage((CWinThread*)@_this, pMsg);
    }

    internal static void dql(CTablePositionApp* @_this)
    {
    }

    internal static void dqm(CTablePositionApp* @_this)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool dqu(CTablePositionApp* @_this, ATL.CStringT* sHex, void* pvData, int cbLength)
    {
        var p = (byte*)pvData;
        char* item = Module1.WString_CStr((ATL.CSimpleStringT*)sHex);
        // The text must be exactly two characters per output byte, so an empty string only matches
        // cbLength 0, which returns true and writes nothing.
        if (Module1.WString_GetLength((ATL.CSimpleStringT*)sHex) != cbLength << 1)
            return false;

        if (cbLength != 0)
        {
            do
            {
                // A character not found in brz leaves its nibble as zero instead of failing the
                // conversion.
                byte value = 0;
                int high = *(ushort*)item;
                sbyte* highDigit = Module1.strchr(Module1.brz, high);
                item += 1;
                if (highDigit != null)
                    value = (byte)((uint)(byte)((nint)highDigit - (nint)Module1.brz) << 4 & 240U);
                int low = *(ushort*)item;
                sbyte* lowDigit = Module1.strchr(Module1.brz, low);
                item += 1;
                if (lowDigit != null)
                    value = (byte)(((nint)lowDigit - (nint)Module1.brz) & 15 | value);
                *p = value;
                p += 1;
                cbLength--;
            } while (cbLength != 0);
        }

        return true;
    }

    internal static AFX_MSGMAP* dqz(CValidateDlg* @_this)
    {
        return Module1.dra();
    }

    internal static void drd(CValidateDlg* @_this, CDataExchange* pDX)
    {
        Module1.DDX_Text(pDX, 1026, (ATL.CStringT*)((nint)@_this + (nint)188L));
    }

    internal static int dre(CValidateDlg* @_this)
    {
        Module1.CDialog_OnInitDialog((CDialog*)@_this);
        // The OK button (ID 1) and edit 1026 start disabled, and timer 1 then fires every 1000 ms.
        Module1.CWnd_EnableWindow(Module1.CWnd_GetDlgItem((CWnd*)@_this, 1), 0);
        Module1.CWnd_EnableWindow(Module1.CWnd_GetDlgItem((CWnd*)@_this, 1026), 0);
        Module1.SetTimer((HWND__*)*(int*)((nint)@_this + (nint)32L), 1U, 1000U, null);
        return 1;
    }

    internal static void drf(CValidateDlg* @_this)
    {
        CWnd* hwnd = Module1.CWnd_GetDlgItem((CWnd*)@_this, 1);
        // OK is enabled only while CWnd_GetWindowTextLength on control 1026 returns a positive value.
        int enable = Module1.CWnd_GetWindowTextLength(Module1.CWnd_GetDlgItem((CWnd*)@_this, 1026)) > 0 ? 1 : 0;
        Module1.CWnd_EnableWindow(hwnd, enable);
    }

    internal static void drh(CValidateDlg* @_this, tagWINDOWPOS* lpwndpos)
    {
        // While the flag at +196 is zero, SWP_SHOWWINDOW is cleared from the flags so the window
        // is positioned but not shown.
        if (*(int*)((nint)@_this + (nint)196L) == 0)
            *(int*)((nint)lpwndpos + (nint)24L) = *(int*)((nint)lpwndpos + (nint)24L) & -65;
        Module1.CWnd_Default((CWnd*)@_this);
    }

    internal static AFX_MSGMAP* LoginDlg_GetMessageMap(CLoginDlg* @_this)
    {
        return Module1.LoginDlg_GetThisMessageMap();
    }

    internal static void LoginDlg_DoDataExchange(CLoginDlg* @_this, CDataExchange* pDX)
    {
        Module1.DDX_Text(pDX, 1031, (ATL.CStringT*)((nint)@_this + (nint)184L));
        Module1.DDX_Text(pDX, 1027, (ATL.CStringT*)((nint)@_this + (nint)188L));
    }

    internal static void drq(CLoginDlg* @_this)
    {
        Module1.LoginDlg_UpdateOkButton(@_this);
    }

    internal static void drr(CLoginDlg* @_this)
    {
        Module1.LoginDlg_UpdateOkButton(@_this);
    }

    internal static void LoginDlg_UpdateOkButton(CLoginDlg* @_this)
    {
        Module1.CWnd_UpdateData((CWnd*)@_this, 1);
        // OK is enabled only when WString_IsEmpty is false for both the field at +184 and the field at +188.
        Module1.CWnd_EnableWindow(Module1.CWnd_GetDlgItem((CWnd*)@_this, 1), (byte)(!Module1.WString_IsEmpty((ATL.CSimpleStringT*)((nint)@_this + (nint)184L)) && !Module1.WString_IsEmpty((ATL.CSimpleStringT*)((nint)@_this + (nint)188L)) ? 1 : 0));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WString_NotEquals(ATL.CStringT* str1, ATL.CStringT* str2)
    {
        return Module1.WString_Compare(str1, Module1.WString_CStr((ATL.CSimpleStringT*)str2)) != 0;
    }

    internal static ATL.CStringT* CArray_GetAt(WStringArray* @_this, int nIndex)
    {
        // Bounds-checked access: the count is at +8 and the 4-byte element array at +4; an
        // out-of-range index throws and the null return is never reached.
        if (nIndex >= 0 && nIndex < *(int*)((nint)@_this + (nint)8L))
            return (ATL.CStringT*)(4 * nIndex + *(int*)((nint)@_this + (nint)4L));
        Module1.AfxThrowInvalidArgException();
        return null;
    }

    internal static void CArray_Serialize(WStringArray* @_this, CArchive* ar)
    {
        // Bit 0 of the archive mode at +24 is set when loading; storing writes the element count
        // first.
        if ((*(int*)((nint)ar + (nint)24L) & 1) == 0)
            Module1.CArchive_WriteCount(ar, (uint)*(int*)((nint)@_this + (nint)8L));
        else
        {
            uint num = Module1.CArchive_ReadCount(ar);
            // On load the count is read first and the array resized to it, so the element block
            // read below has room.
            Module1.CArray_SetSize(@_this, (int)num, -1);
        }

        // The elements follow the count in both directions, so the count and the elements must
        // stay in this order.
        Module1.SerializeElements(ar, *(int*)((nint)@_this + (nint)4L), *(int*)((nint)@_this + (nint)8L));
    }

    internal static void dsa(CWinAppEx* @_this)
    {
    }

    internal static int CWinAppEx_OnWorkspaceIdle(CWinAppEx* @_this, CWnd* __formal)
    {
        return 0;
    }

    internal static uint CWinApp_GetApplicationRecoveryPingInterval(CWinApp* @_this)
    {
        return 5000U;
    }

    internal static void* CWinApp_GetApplicationRecoveryParameter(CWinApp* @_this)
    {
        return null;
    }

    internal static uint CWinApp_GetApplicationRestartFlags(CWinApp* @_this)
    {
        return 0U;
    }

    internal static int CWinApp_RestoreAutosavedFilesAtRestart(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 32;
    }

    internal static int CWinApp_ReopenPreviousFilesAtRestart(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 16;
    }

    internal static int CWinApp_SupportsAutosaveAtInterval(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 8;
    }

    internal static int CWinApp_SupportsAutosaveAtRestart(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 4;
    }

    internal static int CWinApp_SupportsApplicationRecovery(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 2;
    }

    internal static int CWinApp_SupportsRestartManager(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 1;
    }

    internal static int CWnd_SendMessage(CWnd* @_this, uint message, uint wParam, int lParam)
    {
        return (int)Module1.SendMessageW((HWND__*)*(int*)((nint)@_this + (nint)32L), message, wParam, lParam);
    }

    internal static CMFCStatusBar* MainFrame_GetStatusBar(CMainFrame* @_this)
    {
        return (CMFCStatusBar*)((nint)@_this + (nint)14220L);
    }

    internal static CObject* Doc_CreateObject()
    {
        CTablePositionDoc* memory = (CTablePositionDoc*)Module1.@new(588U);
        CTablePositionDoc* _this;
        bool flag = false;
        try
        {
            // The flag is set only after the constructor returns; if Doc_Construct throws, the finally block
            // frees the raw memory through the unwinding delete.
            if (memory != null)
            {
                _this = Module1.Doc_Construct(memory);
                flag = true;
            }
            else
            {
                _this = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.CObject_Delete), (void*)memory);
        }

        return (CObject*)_this;
    }

    internal static CRuntimeClass* Doc_GetBaseClass()
    {
        return Module1.CDocument_GetThisClass();
    }

    internal static AFX_MSGMAP* Doc_GetMessageMap(CTablePositionDoc* @_this)
    {
        return Module1.Doc_GetThisMessageMap();
    }

    internal static void CTypedPtrArray_Destruct(PageArray* @_this)
    {
        Module1.CObArray_Destruct((CObArray*)@_this);
    }

    internal static void CTypedPtrList_Destruct(ju* @_this)
    {
        Module1.CObList_Destruct((CObList*)@_this);
    }

    internal static void CTypedPtrList_Destruct(TavoloStatList* @_this)
    {
        Module1.CObList_Destruct((CObList*)@_this);
    }

    internal static void dtg(CTablePositionDoc* @_this, int bModified)
    {
        *(int*)((nint)@_this + (nint)532L) = bModified;
    }

    internal static void dth(CTablePositionDoc* @_this, int bModified)
    {
        *(int*)((nint)@_this + (nint)536L) = bModified;
    }

    internal static void Doc_Serialize(CTablePositionDoc* @_this, CArchive* ar)
    {
    }

    internal static void duh(CTablePositionDoc* @_this)
    {
    }

    internal static void dvs(CTablePositionDoc* @_this)
    {
        Module1.dwa(@_this, 0);
    }

    internal static void dvw(CTablePositionDoc* @_this)
    {
        Module1.dwa(@_this, 2);
    }

    internal static void dxw(CTablePositionDoc* @_this)
    {
        Module1.dxy(@_this, 1, 1);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WString_NotEquals(ATL.CStringT* str1, char* psz2)
    {
        return Module1.WString_Compare(str1, psz2) != 0;
    }

    internal static CTavoloStat** CTypedPtrList_GetNext(TavoloStatList* @_this, __POSITION** rPosition)
    {
        // A null position means the end of the list was passed, which throws; otherwise the
        // position advances to the next node and the data slot at +8 is returned.
        var @value = (CObList.CNode*)*(int*)rPosition;
        if (@value == null)
            Module1.AfxThrowInvalidArgException();
        *(int*)rPosition = *(int*)@value;
        return (CTavoloStat**)((nint)@value + (nint)8L);
    }

    internal static void dyp(CDocument* @_this)
    {
    }

    internal static void dyq(CDocument* @_this)
    {
    }

    internal static void dyr(CDocument* @_this)
    {
    }

    internal static void dys(CDocument* @_this)
    {
    }

    internal static void dyt(CDocument* @_this)
    {
    }

    internal static int CDocument_IsModified(CDocument* @_this)
    {
        return *(int*)((nint)@_this + (nint)72L);
    }

    internal static void dzb(CDocument* @_this)
    {
    }

    internal static void* dzk(CDocument.CDocumentAdapter* @_this)
    {
        return (void*)*(int*)((nint)@_this + (nint)8L);
    }

    internal static int IDocument_AddRef(ATL.IDocument* @_this)
    {
        return Module1.InterlockedIncrement((int*)((nint)@_this + (nint)4L));
    }

    internal static int CFont_CreateFont(CFont* @_this, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, char* lpszFacename)
    {
        return Module1.CGdiObject_Attach((CGdiObject*)@_this, (void*)Module1.CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
    }

    internal static CObject** CObArray_ElementAt(CObArray* @_this, int nIndex)
    {
        // Same bounds check and 4-byte stride as the string array accessor.
        if (nIndex >= 0 && nIndex < *(int*)((nint)@_this + (nint)8L))
            return (CObject**)(4 * nIndex + *(int*)((nint)@_this + (nint)4L));
        Module1.AfxThrowInvalidArgException();
        return null;
    }

    internal static _bstr_t* _bstr_t_Construct(_bstr_t* @_this, sbyte* s)
    {
        // The data block holds the wide string at +0, a narrow copy at +4 (empty here) and a
        // reference count at +8 that starts at 1.
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)Module1.@new(12U);
        _bstr_t.Data_t* data;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(int*)((nint)memory + (nint)4L) = 0;
                *(int*)((nint)memory + (nint)8L) = 1;
                *(int*)memory = (int)Module1.ConvertStringToBSTR(s);
                data = memory;
                flag = true;
            }
            else
            {
                data = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)memory);
        }

        *(int*)@_this = (int)data;
        // Failure to allocate the block raises the out-of-memory HRESULT after the null pointer is
        // stored.
        if (data == null)
            Module1._com_issue_error(-2147024882);
        return @_this;
    }

    internal static _bstr_t* _bstr_t_Construct(_bstr_t* @_this, char* s)
    {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)Module1.@new(12U);
        _bstr_t.Data_t* data;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(int*)((nint)memory + (nint)4L) = 0;
                *(int*)((nint)memory + (nint)8L) = 1;
                char* char1 = Module1.SysAllocString(s);
                *(int*)memory = (int)char1;
                // Only a non-null source that fails to copy is an error; a null source yields a
                // null string.
                if (char1 == null && s != null)
                    Module1._com_issue_error(-2147024882);
                data = memory;
                flag = true;
            }
            else
            {
                data = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)memory);
        }

        *(int*)@_this = (int)data;
        if (data == null)
            Module1._com_issue_error(-2147024882);
        return @_this;
    }

    internal static _bstr_t* _bstr_t_OperatorPlusAssign(_bstr_t* @_this, _bstr_t* s)
    {
        _bstr_t.Data_t* data1;
        _bstr_t.Data_t* data2 = (_bstr_t.Data_t*)Module1.@new(12U);
        bool flag = false;
        try
        {
            if (data2 != null)
            {
                data1 = Module1._bstr_t_Data_t_Construct(data2, @_this, s);
                flag = true;
            }
            else
            {
                data1 = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)data2);
        }

        // Raises the out-of-memory HRESULT before the old value is touched.
        if (data1 == null)
            Module1._com_issue_error(-2147024882);
        uint previous = (uint)*(int*)@_this;
        if (previous != 0U)
        {
            Module1._bstr_t_Data_t_Release((_bstr_t.Data_t*)previous);
            *(int*)@_this = 0;
        }

        *(int*)@_this = (int)data1;
        return @_this;
    }

    internal static uint _bstr_t_Data_t_Release(_bstr_t.Data_t* @_this)
    {
        // Drops one reference; the wide string, the narrow copy at +4 and the block itself are
        // freed only when the count reaches zero.
        uint num1 = (uint)Module1.InterlockedDecrement((int*)((nint)@_this + (nint)8L));
        if (num1 == 0U && @_this != null)
        {
            uint str = (uint)*(int*)@_this;
            if (str != 0U)
                Module1.SysFreeString((char*)str);
            uint num2 = (uint)*(int*)((nint)@_this + (nint)4L);
            if (num2 != 0U)
                Module1.delete_array((void*)num2);
            Module1.delete((void*)@_this);
        }

        return num1;
    }

    internal static void _bstr_t_Destruct(_bstr_t* @_this)
    {
        uint num = (uint)*(int*)@_this;
        if (num == 0U)
            return;
        // The pointer is cleared after release so calling this again does nothing.
        Module1._bstr_t_Data_t_Release((_bstr_t.Data_t*)num);
        *(int*)@_this = 0;
    }

    internal static void AtlConvAllocMemory(char** ppBuff, int nLength, char* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null)
            Module1.AtlThrow(-2147024809);
        if (nLength < 0)
            Module1.AtlThrow(-2147024809);
        if (pszFixedBuffer == null)
            Module1.AtlThrow(-2147024809);
        uint _Block = (uint)*(int*)ppBuff;
        // The buffer is either the caller's fixed inline buffer or a heap block; the branches keep
        // that invariant and never free the inline one.
        if ((nint)(int)_Block != (nint)pszFixedBuffer)
        {
            // nLength counts wide characters, two bytes each: 200 characters with a 128-character
            // fixed buffer allocate 400 bytes on the heap.
            if (nLength > nFixedBufferLength)
            {
                var memory = (char*)Module1._recalloc((void*)_Block, (uint)nLength, 2U);
                if (memory == null)
                    Module1.AtlThrow(-2147024882);
                *(int*)ppBuff = (int)memory;
            }
            else
            {
                // A heap block that is no longer needed is freed and the fixed buffer is used
                // again.
                Module1.free((void*)_Block);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
            *(int*)ppBuff = (int)Module1.calloc((uint)nLength, 2U);
        else
            *(int*)ppBuff = (int)pszFixedBuffer;
        // Both allocation paths end here, so a null pointer raises the out-of-memory HRESULT.
        if (*(int*)ppBuff == 0)
            Module1.AtlThrow(-2147024882);
    }

    internal static void CW2WEX_Init(ATL.CW2WEX* @_this, char* psz)
    {
        if (psz == null)
        {
            *(int*)@_this = 0;
        }
        else
        {
            // The length includes the terminator: "abc" gives 4 characters, 8 bytes, which fits
            // the 128-character inline buffer at +4.
            int length = Module1.lstrlenW(psz) + 1;
            Module1.AtlConvAllocMemory((char**)@_this, length, (char*)((nint)@_this + (nint)4L), 128);
            var d = *(int*)@_this;
            uint cb = (uint)(length * 2);
            int error = Module1.memcpy_s((void*)d, cb, (void*)psz, cb);
            // memcpy_s error 12 is ENOMEM and 80 is STRUNCATE; STRUNCATE is tolerated and any
            // other nonzero code throws.
            if (error == 12)
                Module1.AfxThrowMemoryException();
            if (error != 0 && error != 80)
                Module1.AfxThrowInvalidArgException();
        }
    }

    internal static void CW2WEX_Destruct(ATL.CW2WEX* @_this)
    {
        var _Memory = (char*)*(int*)@_this;
        // The pointer equals the inline buffer when no heap block was allocated, and then there is
        // nothing to free.
        if ((nint)_Memory == (nint)@_this + 4)
            return;
        Module1.free((void*)_Memory);
    }

    internal static int AtlAdd(uint* ptResult, uint tLeft, uint tRight)
    {
        // Checked before adding so a wrapped sum is never stored: 0xFFFFFFF0 + 0x20 returns the
        // overflow HRESULT and leaves *ptResult unchanged.
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static void* CAtlSafeAllocBufferManager_Allocate(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* @_this, uint nRequestedSize)
    {
        uint num = 0U;
        // Eight bytes are reserved ahead of the caller's block for the list node; a request within
        // 8 of uint.MaxValue raises the overflow HRESULT.
        if (uint.MaxValue - nRequestedSize >= 8U)
            num = nRequestedSize + 8U;
        else
            Module1.AtlThrow(-2147024362);
        var cAtlSafeAllocBufferNode = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)Module1.malloc(num);
        // A failed malloc returns null without touching the list head.
        if (cAtlSafeAllocBufferNode == null)
            return null;
        *(int*)cAtlSafeAllocBufferNode = *(int*)@_this;
        *(int*)@_this = (int)cAtlSafeAllocBufferNode;
        // The new node is pushed onto the list head at @_this and the caller gets the address just
        // past the 8-byte header.
        return (void*)((nint)cAtlSafeAllocBufferNode + (nint)8L);
    }

    internal static Gdiplus.Status Image_GetPalette(Gdiplus.Image* @_this, Gdiplus.ColorPalette* palette, int size)
    {
        Gdiplus.Status _lastStatus;
        Gdiplus.Status imagePalette = Module1.GdipGetImagePalette((Gdiplus.GpImage*)*(int*)((nint)@_this + (nint)4L), palette, size);
        // The status is recorded at +8 only on failure; a success leaves the previously recorded
        // error in place.
        if (imagePalette != Gdiplus.Status.Ok)
        {
            *(int*)((nint)@_this + (nint)8L) = (int)imagePalette;
            _lastStatus = imagePalette;
        }
        else
            _lastStatus = Gdiplus.Status.Ok;
        return _lastStatus;
    }

    internal static HDC__* CDCCache_GetDC(ATL.CImage.CDCCache* @_this)
    {
        var CDCache = @_this;
        var index = 0;
        HDC__* hdc__;
        do
        {
            // Each of the four cache slots is emptied atomically as it is read, so two threads
            // never receive the same DC.
            hdc__ = (HDC__*)Module1.InterlockedExchange((int*)CDCache, 0);
            if (hdc__ != null)
                return hdc__;
            ++index;
            CDCache = (ATL.CImage.CDCCache*)((nint)CDCache + (nint)4L);
        } while (index < 4);

        // With every slot empty, a new memory DC compatible with the screen is created.
        return Module1.CreateCompatibleDC(null);
    }

    internal static Gdiplus.Status Bitmap_LockBits(Gdiplus.Bitmap* @_this, Gdiplus.Rect* rect, uint flags, int format, Gdiplus.BitmapData* lockedBitmapData)
    {
        Gdiplus.Status gdipBitmapLockBits;
        Gdiplus.Status status = Module1.GdipBitmapLockBits((Gdiplus.GpBitmap*)*(int*)((nint)@_this + (nint)4L), rect, flags, format, lockedBitmapData);
        // As with the palette call, only a failed lock overwrites the stored status.
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)@_this + (nint)8L) = (int)status;
            gdipBitmapLockBits = status;
        }
        else
            gdipBitmapLockBits = Gdiplus.Status.Ok;
        return gdipBitmapLockBits;
    }

    internal static void* CImage_GetBits(ATL.CImage* @_this)
    {
        return (void*)*(int*)((nint)@_this + (nint)8L);
    }

    internal static int CImage_GetPitch(ATL.CImage* @_this)
    {
        return *(int*)((nint)@_this + (nint)20L);
    }

    internal static int CImage_GetHeight(ATL.CImage* @_this)
    {
        return *(int*)((nint)@_this + (nint)16L);
    }

    internal static int CImage_GetWidth(ATL.CImage* @_this)
    {
        return *(int*)((nint)@_this + (nint)12L);
    }

    internal static void Graphics_Destruct(Gdiplus.Graphics* @_this)
    {
        Module1.GdipDeleteGraphics((Gdiplus.GpGraphics*)*(int*)@_this);
    }

    internal static Gdiplus.Status Graphics_DrawImage(Gdiplus.Graphics* @_this, Gdiplus.Image* image, int x, int y)
    {
        Gdiplus.GpImage* gpImage;
        if (image != null)
            gpImage = (Gdiplus.GpImage*)*(int*)((nint)image + (nint)4L);
        else
            gpImage = null;
        Gdiplus.Status gdipDrawImageI;
        Gdiplus.Status status = Module1.GdipDrawImageI((Gdiplus.GpGraphics*)*(int*)@_this, gpImage, x, y);
        // A failed draw stores its status at +4; success leaves it unchanged.
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)@_this + (nint)4L) = (int)status;
            gdipDrawImageI = status;
        }
        else
            gdipDrawImageI = Gdiplus.Status.Ok;
        return gdipDrawImageI;
    }

    internal static void CDocument_SetModifiedFlag(CDocument* @_this, int bModified)
    {
        *(int*)((nint)@_this + (nint)72L) = bModified;
    }

    internal static void CImage_Destroy(ATL.CImage* @_this)
    {
        uint hbm = (uint)*(int*)((nint)@_this + (nint)4L);
        // Without a bitmap handle there is nothing to release and the fields are left as they are.
        if (hbm == 0U)
            return;
        // The fields are reset before DeleteObject, so the object never refers to a deleted
        // handle; the two fields at +32 and +36 go back to -1.
        var o = hbm;
        *(int*)((nint)@_this + (nint)4L) = 0;
        *(int*)((nint)@_this + (nint)8L) = 0;
        *(int*)((nint)@_this + (nint)12L) = 0;
        *(int*)((nint)@_this + (nint)16L) = 0;
        *(int*)((nint)@_this + (nint)24L) = 0;
        *(int*)((nint)@_this + (nint)20L) = 0;
        *(int*)((nint)@_this + (nint)32L) = -1;
        *(int*)((nint)@_this + (nint)36L) = -1;
        *(byte*)((nint)@_this + (nint)29L) = 0;
        *(byte*)((nint)@_this + (nint)28L) = 0;
        Module1.DeleteObject((HGDIOBJ__*)o);
    }

    internal static ju* ebe(CTablePositionDoc* @_this)
    {
        return (ju*)((nint)@_this + (nint)560L);
    }

    internal static CObject* TextView_CreateObject()
    {
        CTablePositionTextView* memory = (CTablePositionTextView*)Module1.@new(556U);
        CTablePositionTextView* _this;
        bool flag = false;
        try
        {
            // Same pattern as the document factory: a throwing constructor makes the finally block
            // release the 556-byte block.
            if (memory != null)
            {
                _this = Module1.TextView_Construct(memory);
                flag = true;
            }
            else
            {
                _this = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.CObject_Delete), (void*)memory);
        }

        return (CObject*)_this;
    }

    internal static CRuntimeClass* TextView_GetBaseClass()
    {
        return Module1.CView_GetThisClass();
    }

    internal static AFX_MSGMAP* TextView_GetMessageMap(CTablePositionTextView* @_this)
    {
        return Module1.TextView_GetThisMessageMap();
    }

    internal static int TextView_PreCreateWindow(CTablePositionTextView* @_this, tagCREATESTRUCTW* cs)
    {
        return Module1.CView_PreCreateWindow((CView*)@_this, cs);
    }

    internal static void TextView_OnInitialUpdate(CTablePositionTextView* @_this)
    {
        Module1.CView_OnInitialUpdate((CView*)@_this);
        CMFCToolBarComboBoxButton* l = Module1.CMFCToolBar_GetButton(314U, 0);
        // If no combo button is found for command 314, the field at +396 keeps its previous value.
        if (l != null)
            *(int*)((nint)@_this + (nint)396L) = *(int*)((nint)l + (nint)116L);
    }

    internal static void TextView_OnFilePrintPreview(CTablePositionTextView* @_this)
    {
        Module1.AFXPrintPreview((CView*)@_this);
    }
}
