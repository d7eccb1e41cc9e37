/*
 * Implements handlers and small overrides for an MFC application: the settings, validate and login
 * dialogs, a ruler bar, docking panes, a splash window, the app object, a document and a text
 * view, plus ATL and GDI+ helpers. Objects are raw pointers, and fields are read and written at
 * fixed byte offsets; on the window objects the native window handle sits at +32. Splash handling
 * is chained: App_PreTranslateMessage asks SplashWindow_PreTranslateAppMessage first, and a key or
 * mouse-button press while the splash exists hides it and swallows the message. Many pane
 * overrides are empty or return constants, and the real state lives in a few style words.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// When the int at +232 is zero, sends CB_GETCURSEL to control 1008 and stores the combo box's
    /// selected index (or CB_ERR) at +204. When it is nonzero, the stored value is left as it was.
    /// </summary>
    internal static void SettingsDlg_OnOK(CSettingsDlg* @this)
    {
        if (*(int*)((nint)@this + 232) == 0)
        {
            // The child's native window handle is read at +32 of the CWnd that CWnd_GetDlgItem
            // returns, so this assumes control 1008 exists; a null result would be dereferenced.
            HWND__* item = (HWND__*)*(int*)((nint)CWnd_GetDlgItem((CWnd*)@this, 1008) + 32);
            *(int*)((nint)@this + 204) = (int)SendMessageW(item, 327U, 0U, 0);
        }

        // The selection is read before CDialog_OnOK runs, while the control can still be queried.
        CDialog_OnOK((CDialog*)@this);
    }

    internal static AFX_MSGMAP* RulerBar_GetMessageMap(CRulerBar* @this)
    {
        return RulerBar_GetThisMessageMap();
    }

    /// <summary>
    /// Deletes thirteen GDI objects owned by the bar: twelve stored 8 bytes apart from +776 through
    /// +864, and one at +684. Each member object must have been created with a handle, or left
    /// empty, before this runs.
    /// </summary>
    internal static void RulerBar_OnDestroy(CRulerBar* @this)
    {
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 776));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 784));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 792));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 800));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 808));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 816));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 824));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 832));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 840));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 848));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 856));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 864));
        CGdiObject_DeleteObject((CGdiObject*)((nint)@this + 684));
    }

    /// <summary>
    /// Runs the base size handling, then djk (presumably relayout), then invalidates the whole
    /// client area with erase set, so the ruler is redrawn at its new size.
    /// </summary>
    internal static void RulerBar_OnSize(CRulerBar* @this)
    {
        CWnd_OnSize((CWnd*)@this);
        djk(@this);
        InvalidateRect((HWND__*)*(int*)((nint)@this + 32), (tagRECT*)null, 1);
    }

    /// <summary>
    /// After default processing, clears the int at +676. RulerBar_OnWindowPosChanged does the same,
    /// so both showing and moving the bar reset that field.
    /// </summary>
    internal static void RulerBar_OnShowWindow(CRulerBar* @this, int bShow, uint nStatus)
    {
        CWnd_Default((CWnd*)@this);
        *(int*)((nint)@this + 676) = 0;
    }

    internal static void RulerBar_OnWindowPosChanged(CRulerBar* @this, tagWINDOWPOS* lpwndpos)
    {
        CWnd_Default((CWnd*)@this);
        *(int*)((nint)@this + 676) = 0;
    }

    /// <summary>
    /// This and the following empty or constant-returning pane overrides make the pane ignore
    /// stretch, dock and menu notifications. The menu hooks return 1 so the menu flow continues
    /// unchanged.
    /// </summary>
    internal static void CPane_OnAfterStretch(CPane* @this, int value)
    {
    }

    internal static void CPane_OnBeforeStretch(CPane* @this, int* pValue)
    {
    }

    internal static void CPane_OnAfterDock(CPane* @this, CBasePane* pDockBar, tagRECT* pRect, AFX_DOCK_METHOD dockMethod)
    {
    }

    internal static void dkc(CPane* @this, tagRECT* lpRect, tagRECT* lpRectOld)
    {
    }

    internal static int CPane_OnAfterShowPaneMenu(CPane* @this, int nMenuResult)
    {
        return 1;
    }

    internal static int CPane_OnBeforeShowPaneMenu(CPane* @this, CMenu* pMenu)
    {
        return 1;
    }

    internal static void dkf(CPane* @this)
    {
    }

    /// <summary>
    /// Reports that no docking happened and returns the pane itself rather than a new container.
    /// </summary>
    internal static CPane* CPane_DockPaneStandard(CPane* @this, int* bWasDocked)
    {
        *bWasDocked = 0;
        return @this;
    }

    /// <summary>
    /// Always reports a zero-by-zero size through the caller's buffer and returns that same buffer,
    /// whatever the dock orientation.
    /// </summary>
    internal static CSize* CPane_CalcSize(CPane* @this, CSize* result, int bVertDock)
    {
        *(int*)result = 0;
        *(int*)((nint)result + 4) = 0;
        return result;
    }

    /// <summary>
    /// The int at +360 is the exclusive-row flag, shared with CPane_SetExclusiveRowMode and
    /// CPane_DoesAllowSiblingBars.
    /// </summary>
    internal static int CPane_GetExclusiveRowMode(CPane* @this)
    {
        return *(int*)((nint)@this + 360);
    }

    internal static void CPane_SetExclusiveRowMode(CPane* @this, int bExclusive)
    {
        *(int*)((nint)@this + 360) = bExclusive;
    }

    internal static int dkk(CPane* @this)
    {
        return 1;
    }

    /// <summary>
    /// Inverse of the exclusive-row flag: a pane in exclusive row mode (nonzero at +360) allows no
    /// siblings, and any other pane returns 1.
    /// </summary>
    internal static int CPane_DoesAllowSiblingBars(CPane* @this)
    {
        return *(int*)((nint)@this + 360) == 0 ? 1 : 0;
    }

    /// <summary>
    /// -1 is returned for every pane, so resizing is not snapped to a step.
    /// </summary>
    internal static int CPane_GetResizeStep(CPane* @this)
    {
        return -1;
    }

    internal static int dkp(CPane* @this)
    {
        return *(int*)((nint)@this + 356);
    }

    internal static void dkq(CBasePane* @this, int value)
    {
    }

    internal static int dkr(CBasePane* @this)
    {
        return 1;
    }

    internal static int dks(CBasePane* @this)
    {
        return 1;
    }

    internal static void CBasePane_OnRemoveFromMiniFrame(CBasePane* @this, CPaneFrameWnd* pMiniFrame)
    {
    }

    internal static void dku(CBasePane* @this)
    {
    }

    /// <summary>
    /// Like CPane_CalcSize, it ignores the requested length and orientation and writes a zero size
    /// into result.
    /// </summary>
    internal static CSize* CBasePane_StretchPane(CBasePane* @this, CSize* result, int nLength, int bVert)
    {
        *(int*)result = 0;
        *(int*)((nint)result + 4) = 0;
        return result;
    }

    internal static void CBasePane_OnMovePaneDivider(CBasePane* @this, CPaneDivider* pDivider)
    {
    }

    /// <summary>
    /// Returns 0 without docking, whatever the alignment, rectangle or relative bar.
    /// </summary>
    internal static int CPane_DockToFrameWindow(CPane* @this, uint dwAlignment, tagRECT* lpRect, uint dwDockFlags, CBasePane* pRelativeBar, int nRelativeIndex, int bOuterEdge)
    {
        return 0;
    }

    internal static void dky(CBasePane* @this)
    {
    }

    internal static void CBasePane_EnableGripper(CBasePane* @this, int bEnable)
    {
    }

    /// <summary>
    /// The enabled-alignment word at +140 is read back by CBasePane_GetEnabledAlignment and is
    /// overwritten whole, not OR-ed in.
    /// </summary>
    internal static void CBasePane_EnableDocking(CBasePane* @this, uint dwAlignment)
    {
        *(int*)((nint)@this + 140) = (int)dwAlignment;
    }

    internal static void CBasePane_SetControlBarStyle(CBasePane* @this, uint dwNewStyle)
    {
        *(int*)((nint)@this + 148) = (int)dwNewStyle;
    }

    internal static void CBasePane_SetPaneStyle(CBasePane* @this, uint dwNewStyle)
    {
        *(int*)((nint)@this + 144) = (int)dwNewStyle;
    }

    /// <summary>
    /// Clears the bits in mask 0xF000 of the pane style at +144, then ORs in the new alignment. For
    /// example, style 0x3005 with alignment 0x1000 gives 0x1005. Any bits of dwAlignment outside
    /// that mask are ORed in too.
    /// </summary>
    internal static void CBasePane_SetPaneAlignment(CBasePane* @this, uint dwAlignment)
    {
        *(int*)((nint)@this + 144) = *(int*)((nint)@this + 144) & -61441 | (int)dwAlignment;
    }

    internal static int dle(CBasePane* @this)
    {
        return 0;
    }

    internal static int dlf(CBasePane* @this)
    {
        return 1;
    }

    /// <summary>
    /// This and the two getters below return the masked bit itself, not 1. For example, CanBeClosed
    /// yields 8 when the bit is set, so callers must test for nonzero rather than for 1.
    /// </summary>
    internal static int CBasePane_CanAutoHide(CBasePane* @this)
    {
        return *(int*)((nint)@this + 148) & 2;
    }

    internal static int CBasePane_CanBeResized(CBasePane* @this)
    {
        return *(int*)((nint)@this + 148) & 4;
    }

    internal static int CBasePane_CanBeClosed(CBasePane* @this)
    {
        return *(int*)((nint)@this + 148) & 8;
    }

    internal static uint CBasePane_GetControlBarStyle(CBasePane* @this)
    {
        return (uint)*(int*)((nint)@this + 148);
    }

    internal static uint CBasePane_GetPaneStyle(CBasePane* @this)
    {
        return (uint)*(int*)((nint)@this + 144);
    }

    /// <summary>
    /// Sends WM_GETICON to the pane's window; bBigIcon is passed as wParam, and the window's reply
    /// is returned as the icon handle.
    /// </summary>
    internal static HICON__* CBasePane_GetPaneIcon(CBasePane* @this, int bBigIcon)
    {
        return (HICON__*)SendMessageW((HWND__*)*(int*)((nint)@this + 32), 127U, (uint)bBigIcon, 0);
    }

    internal static void CBasePane_SetRestoredFromRegistry(CBasePane* @this, int bState)
    {
        *(int*)((nint)@this + 124) = bState;
    }

    internal static int CBasePane_IsRestoredFromRegistry(CBasePane* @this)
    {
        return *(int*)((nint)@this + 124);
    }

    internal static int dlo(CBasePane* @this)
    {
        return *(int*)((nint)@this + 120);
    }

    internal static int dlp(CPane* @this)
    {
        return 0;
    }

    internal static int dlq(CBasePane* @this)
    {
        return 0;
    }

    /// <summary>
    /// Returns the raw pointer stored at +172; it is null when none was stored.
    /// </summary>
    internal static CDockSite* CBasePane_GetParentDockSite(CBasePane* @this)
    {
        return (CDockSite*)*(int*)((nint)@this + 172);
    }

    internal static int dls(CBasePane* @this)
    {
        return 0;
    }

    internal static uint CBasePane_GetEnabledAlignment(CBasePane* @this)
    {
        return (uint)*(int*)((nint)@this + 140);
    }

    internal static int CBasePane_CanAcceptPane(CBasePane* @this, CBasePane* pBar)
    {
        return 0;
    }

    internal static int dlx(CPane* @this)
    {
        return 0;
    }

    internal static CRuntimeClass* Site_GetBaseClass()
    {
        return CObject_GetThisClass();
    }

    internal static int Site_IsEqual(CSite* @this, CSite* site)
    {
        // Returns 1 when WString_Compare reports zero for the two strings.
        return WString_Compare((ATL.CStringT*)((nint)@this + 8), WString_CStr((ATL.CSimpleStringT*)((nint)site + 8))) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Keeps the column and direction at +172 and +176 before passing them to the MFC header with a
    /// third argument of 0, so the stored pair matches what the header was told.
    /// </summary>
    internal static void SortHeaderCtrl_SetSortArrow(CSortHeaderCtrl* @this, int iColumn, int bAscending)
    {
        *(int*)((nint)@this + 172) = iColumn;
        *(int*)((nint)@this + 176) = bAscending;
        CMFCHeaderCtrl_SetSortColumn((CMFCHeaderCtrl*)@this, iColumn, bAscending, 0);
    }

    internal static void SortHeaderCtrl_Serialize(CSortHeaderCtrl* @this, CArchive* ar)
    {
    }

    internal static AFX_MSGMAP* SplashWindow_GetMessageMap(CSplashWindow* @this)
    {
        return SplashWindow_GetThisMessageMap();
    }

    /// <summary>
    /// Does nothing while CurrentSplashWindow is null. Otherwise the message code at +4 of MSG is
    /// checked against keyboard key-down (256, 260) and client and non-client left, right and
    /// middle button-down codes. Any of these hides the splash and returns 1 so the caller drops
    /// the message.
    /// </summary>
    internal static int SplashWindow_PreTranslateAppMessage(tagMSG* pMsg)
    {
        if (CurrentSplashWindow == null)
            return 0;
        uint message = (uint)*(int*)((nint)pMsg + 4);
        switch (message)
        {
            case 256:
            case 260:
            case 513:
            case 516:
            case 519:
            case 161:
            case 164:
            case 167:
            {
                SplashWindow_HideSplashScreen();
                return 1;
            }

            default:
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// A return of -1 from default creation aborts window creation. Otherwise the splash is centred
    /// before the optional timer is set.
    /// </summary>
    internal static int SplashWindow_OnCreate(CSplashWindow* @this, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (CWnd_Default((CWnd*)@this) == -1)
            return -1;
        CWnd_CenterWindow((CWnd*)@this, 0);
        // The timer with ID 1 is started only when SplashTimeMs is nonzero; its tick closes the splash.
        if (SplashTimeMs != 0)
            SetTimer((HWND__*)*(int*)((nint)@this + 32), 1U, (uint)SplashTimeMs, null);
        return 0;
    }

    /// <summary>
    /// Ignores nIDEvent, so any timer tick closes the splash.
    /// </summary>
    internal static void SplashWindow_OnTimer(CSplashWindow* @this, uint nIDEvent)
    {
        SplashWindow_HideSplashScreen();
    }

    /// <summary>
    /// Reads each device context handle at +4. A null source DC is passed to BitBlt as a null HDC.
    /// </summary>
    internal static int CDC_BitBlt(CDC* @this, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        HDC__* item;
        if (pSrcDC == null)
            item = null;
        else
            item = (HDC__*)*(int*)((nint)pSrcDC + 4);
        return BitBlt((HDC__*)*(int*)((nint)@this + 4), x, y, nWidth, nHeight, item, xSrc, ySrc, dwRop);
    }

    internal static void RegisterExitCleanup()
    {
        // ExitCleanup runs at process exit.
        _atexit_m((delegate*<void>)(&ExitCleanup));
    }

    internal static AFX_MSGMAP* App_GetMessageMap(CTablePositionApp* @this)
    {
        return App_GetThisMessageMap();
    }

    /// <summary>
    /// The splash filter runs first; when it consumes a message, the base PreTranslateMessage never
    /// sees it.
    /// </summary>
    internal static int App_PreTranslateMessage(CTablePositionApp* @this, tagMSG* pMsg)
    {
        if (SplashWindow_PreTranslateAppMessage(pMsg) != 0)
            return 1;
        return CWinThread_PreTranslateMessage((CWinThread*)@this, pMsg);
    }

    internal static void dql(CTablePositionApp* @this)
    {
    }

    internal static void dqm(CTablePositionApp* @this)
    {
    }

    /// <summary>
    /// Decodes sHex into cbLength bytes at pvData. It returns false without writing when the string
    /// length is not exactly twice cbLength; cbLength 3 needs 6 characters. Each character's offset
    /// in the brz table becomes a nibble, so a character at offset 3 yields 3. A character not
    /// found there contributes 0 instead of failing. An empty string with cbLength 0 returns true
    /// and writes nothing.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool dqu(CTablePositionApp* @this, ATL.CStringT* sHex, void* pvData, int cbLength)
    {
        var p = (byte*)pvData;
        char* item = WString_CStr((ATL.CSimpleStringT*)sHex);
        if (WString_GetLength((ATL.CSimpleStringT*)sHex) != cbLength << 1)
            return false;

        if (cbLength != 0)
        {
            do
            {
                byte value = 0;
                int high = *(ushort*)item;
                sbyte* highDigit = strchr(brz, high);
                item += 1;
                if (highDigit != null)
                    value = (byte)((uint)(byte)((nint)highDigit - (nint)brz) << 4 & 240U);
                int low = *(ushort*)item;
                sbyte* lowDigit = strchr(brz, low);
                item += 1;
                if (lowDigit != null)
                    value = (byte)(((nint)lowDigit - (nint)brz) & 15 | value);
                *p = value;
                p += 1;
                cbLength--;
            } while (cbLength != 0);
        }

        return true;
    }

    internal static AFX_MSGMAP* dqz(CValidateDlg* @this)
    {
        return dra();
    }

    /// <summary>
    /// Exchanges control 1026's text with the string field at +188, in the direction pDX specifies.
    /// </summary>
    internal static void drd(CValidateDlg* @this, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1026, (ATL.CStringT*)((nint)@this + 188));
    }

    /// <summary>
    /// Both OK (ID 1) and control 1026 start disabled, and timer 1 is started at 1000 ms. Return 1
    /// leaves focus placement to the default.
    /// </summary>
    internal static int dre(CValidateDlg* @this)
    {
        CDialog_OnInitDialog((CDialog*)@this);
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)@this, 1), 0);
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)@this, 1026), 0);
        SetTimer((HWND__*)*(int*)((nint)@this + 32), 1U, 1000U, null);
        return 1;
    }

    /// <summary>
    /// Re-evaluates the OK button from the current text length of control 1026, so it can be called
    /// repeatedly, for example from a timer or a change notification.
    /// </summary>
    internal static void drf(CValidateDlg* @this)
    {
        CWnd* hwnd = CWnd_GetDlgItem((CWnd*)@this, 1);
        // OK is enabled only while CWnd_GetWindowTextLength on control 1026 returns a positive value.
        int enable = CWnd_GetWindowTextLength(CWnd_GetDlgItem((CWnd*)@this, 1026)) > 0 ? 1 : 0;
        CWnd_EnableWindow(hwnd, enable);
    }

    /// <summary>
    /// While the int at +196 is zero, clears flag 0x40 (SWP_SHOWWINDOW) in the WINDOWPOS flags at
    /// +24 before default processing, which keeps the dialog from being shown by this position
    /// change.
    /// </summary>
    internal static void drh(CValidateDlg* @this, tagWINDOWPOS* lpwndpos)
    {
        if (*(int*)((nint)@this + 196) == 0)
            *(int*)((nint)lpwndpos + 24) = *(int*)((nint)lpwndpos + 24) & -65;
        CWnd_Default((CWnd*)@this);
    }

    internal static AFX_MSGMAP* LoginDlg_GetMessageMap(CLoginDlg* @this)
    {
        return LoginDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Pairs control 1031 with the string at +184 and control 1027 with the string at +188.
    /// LoginDlg_UpdateOkButton tests both fields.
    /// </summary>
    internal static void LoginDlg_DoDataExchange(CLoginDlg* @this, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1031, (ATL.CStringT*)((nint)@this + 184));
        DDX_Text(pDX, 1027, (ATL.CStringT*)((nint)@this + 188));
    }

    /// <summary>
    /// This and drr both route to LoginDlg_UpdateOkButton, so each edit re-checks the two fields.
    /// </summary>
    internal static void drq(CLoginDlg* @this)
    {
        LoginDlg_UpdateOkButton(@this);
    }

    internal static void drr(CLoginDlg* @this)
    {
        LoginDlg_UpdateOkButton(@this);
    }

    internal static void LoginDlg_UpdateOkButton(CLoginDlg* @this)
    {
        // UpdateData(1) copies control text into the fields first; without it the emptiness test
        // would see stale values.
        CWnd_UpdateData((CWnd*)@this, 1);
        // OK is enabled only when WString_IsEmpty is false for both the field at +184 and the field at +188.
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)@this, 1), (byte)(!WString_IsEmpty((ATL.CSimpleStringT*)((nint)@this + 184)) && !WString_IsEmpty((ATL.CSimpleStringT*)((nint)@this + 188)) ? 1 : 0));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WString_NotEquals(ATL.CStringT* str1, ATL.CStringT* str2)
    {
        return WString_Compare(str1, WString_CStr((ATL.CSimpleStringT*)str2)) != 0;
    }

    /// <summary>
    /// Bounds-checks nIndex against the count at +8 and returns the address of the 4-byte slot in
    /// the data block at +4. For example, index 2 of 3 gives base + 8. Out-of-range or negative
    /// indexes throw instead of returning.
    /// </summary>
    internal static ATL.CStringT* CArray_GetAt(WStringArray* @this, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)@this + 8))
            return (ATL.CStringT*)(4 * nIndex + *(int*)((nint)@this + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Bit 1 of the archive mode at +24 marks loading. Storing writes the count, and loading reads
    /// it and resizes the array, so SerializeElements always works over the current size.
    /// </summary>
    internal static void CArray_Serialize(WStringArray* @this, CArchive* ar)
    {
        if ((*(int*)((nint)ar + 24) & 1) == 0)
            CArchive_WriteCount(ar, (uint)*(int*)((nint)@this + 8));
        else
        {
            uint num = CArchive_ReadCount(ar);
            CArray_SetSize(@this, (int)num, -1);
        }

        SerializeElements(ar, *(int*)((nint)@this + 4), *(int*)((nint)@this + 8));
    }

    internal static void dsa(CWinAppEx* @this)
    {
    }

    internal static int CWinAppEx_OnWorkspaceIdle(CWinAppEx* @this, CWnd* __formal)
    {
        return 0;
    }

    /// <summary>
    /// The recovery overrides below return fixed values (5000 ms ping, no parameter, no restart
    /// flags). The capability queries return single bits of the flag word at +172, from 32 down to
    /// 1, again as the masked value.
    /// </summary>
    internal static uint CWinApp_GetApplicationRecoveryPingInterval(CWinApp* @this)
    {
        return 5000U;
    }

    internal static void* CWinApp_GetApplicationRecoveryParameter(CWinApp* @this)
    {
        return null;
    }

    internal static uint CWinApp_GetApplicationRestartFlags(CWinApp* @this)
    {
        return 0U;
    }

    internal static int CWinApp_RestoreAutosavedFilesAtRestart(CWinApp* @this)
    {
        return *(int*)((nint)@this + 172) & 32;
    }

    internal static int CWinApp_ReopenPreviousFilesAtRestart(CWinApp* @this)
    {
        return *(int*)((nint)@this + 172) & 16;
    }

    internal static int CWinApp_SupportsAutosaveAtInterval(CWinApp* @this)
    {
        return *(int*)((nint)@this + 172) & 8;
    }

    internal static int CWinApp_SupportsAutosaveAtRestart(CWinApp* @this)
    {
        return *(int*)((nint)@this + 172) & 4;
    }

    internal static int CWinApp_SupportsApplicationRecovery(CWinApp* @this)
    {
        return *(int*)((nint)@this + 172) & 2;
    }

    internal static int CWinApp_SupportsRestartManager(CWinApp* @this)
    {
        return *(int*)((nint)@this + 172) & 1;
    }

    internal static int CWnd_SendMessage(CWnd* @this, uint message, uint wParam, int lParam)
    {
        return (int)SendMessageW((HWND__*)*(int*)((nint)@this + 32), message, wParam, lParam);
    }

    /// <summary>
    /// Returns the status bar object embedded inside the frame at +14220, not a separate
    /// allocation, so it lives exactly as long as the frame.
    /// </summary>
    internal static CMFCStatusBar* MainFrame_GetStatusBar(CMainFrame* @this)
    {
        return (CMFCStatusBar*)((nint)@this + 14220);
    }

    /// <summary>
    /// Allocates 588 bytes and constructs a document in place. A null allocation returns null
    /// without throwing.
    /// </summary>
    internal static CObject* Doc_CreateObject()
    {
        CTablePositionDoc* memory = (CTablePositionDoc*)@new(588U);
        CTablePositionDoc* @this;
        bool flag = false;
        try
        {
            // The flag is set only after the constructor returns; if Doc_Construct throws, the finally block
            // frees the raw memory through the unwinding delete.
            if (memory != null)
            {
                @this = Doc_Construct(memory);
                flag = true;
            }
            else
            {
                @this = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&CObject_Delete), (void*)memory);
        }

        return (CObject*)@this;
    }

    internal static CRuntimeClass* Doc_GetBaseClass()
    {
        return CDocument_GetThisClass();
    }

    internal static AFX_MSGMAP* Doc_GetMessageMap(CTablePositionDoc* @this)
    {
        return Doc_GetThisMessageMap();
    }

    internal static void CTypedPtrArray_Destruct(PageArray* @this)
    {
        CObArray_Destruct((CObArray*)@this);
    }

    internal static void CTypedPtrList_Destruct(ju* @this)
    {
        CObList_Destruct((CObList*)@this);
    }

    internal static void CTypedPtrList_Destruct(TavoloStatList* @this)
    {
        CObList_Destruct((CObList*)@this);
    }

    /// <summary>
    /// dtg and dth overwrite the document's ints at +532 and +536 with the given value, independent
    /// of the modified flag at +72.
    /// </summary>
    internal static void dtg(CTablePositionDoc* @this, int bModified)
    {
        *(int*)((nint)@this + 532) = bModified;
    }

    internal static void dth(CTablePositionDoc* @this, int bModified)
    {
        *(int*)((nint)@this + 536) = bModified;
    }

    internal static void Doc_Serialize(CTablePositionDoc* @this, CArchive* ar)
    {
    }

    internal static void duh(CTablePositionDoc* @this)
    {
    }

    /// <summary>
    /// dvs, dvw and dxw are fixed-argument wrappers: dwa with 0 or 2, and dxy with 1 and 1.
    /// </summary>
    internal static void dvs(CTablePositionDoc* @this)
    {
        dwa(@this, 0);
    }

    internal static void dvw(CTablePositionDoc* @this)
    {
        dwa(@this, 2);
    }

    internal static void dxw(CTablePositionDoc* @this)
    {
        dxy(@this, 1, 1);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WString_NotEquals(ATL.CStringT* str1, char* psz2)
    {
        return WString_Compare(str1, psz2) != 0;
    }

    /// <summary>
    /// Returns a pointer to the element slot at +8 of the current node and advances rPosition to
    /// the next node, stored at +0 of the node. Reaching the end leaves rPosition null, and a
    /// further call throws.
    /// </summary>
    internal static CTavoloStat** CTypedPtrList_GetNext(TavoloStatList* @this, __POSITION** rPosition)
    {
        var @value = (CObList.CNode*)*(int*)rPosition;
        if (@value == null)
            AfxThrowInvalidArgException();
        *(int*)rPosition = *(int*)@value;
        return (CTavoloStat**)((nint)@value + 8);
    }

    internal static void dyp(CDocument* @this)
    {
    }

    internal static void dyq(CDocument* @this)
    {
    }

    internal static void dyr(CDocument* @this)
    {
    }

    internal static void dys(CDocument* @this)
    {
    }

    internal static void dyt(CDocument* @this)
    {
    }

    internal static int CDocument_IsModified(CDocument* @this)
    {
        return *(int*)((nint)@this + 72);
    }

    internal static void dzb(CDocument* @this)
    {
    }

    internal static void* dzk(CDocument.CDocumentAdapter* @this)
    {
        return (void*)*(int*)((nint)@this + 8);
    }

    /// <summary>
    /// Increments the reference count at +4 atomically and returns the new count.
    /// </summary>
    internal static int IDocument_AddRef(ATL.IDocument* @this)
    {
        return InterlockedIncrement((int*)((nint)@this + 4));
    }

    /// <summary>
    /// Creates a font with the given parameters and attaches the new handle to this CFont,
    /// returning Attach's result.
    /// </summary>
    internal static int CFont_CreateFont(CFont* @this, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, char* lpszFacename)
    {
        return CGdiObject_Attach((CGdiObject*)@this, (void*)CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
    }

    /// <summary>
    /// Same bounds check and 4-byte stride as CArray_GetAt, but returns a pointer to the element
    /// slot, so callers can replace the stored pointer.
    /// </summary>
    internal static CObject** CObArray_ElementAt(CObArray* @this, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)@this + 8))
            return (CObject**)(4 * nIndex + *(int*)((nint)@this + 4));
        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Builds a 12-byte data block: BSTR at +0, a second pointer at +4 zeroed, and reference count
    /// at +8 set to 1. The ANSI input is converted to a BSTR; failure to allocate the block raises
    /// E_OUTOFMEMORY.
    /// </summary>
    internal static _bstr_t* _bstr_t_Construct(_bstr_t* @this, sbyte* s)
    {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12U);
        _bstr_t.Data_t* data;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(int*)((nint)memory + 4) = 0;
                *(int*)((nint)memory + 8) = 1;
                *(int*)memory = (int)ConvertStringToBSTR(s);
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
                delete((void*)memory);
        }

        *(int*)@this = (int)data;
        if (data == null)
            _com_issue_error(-2147024882);
        return @this;
    }

    /// <summary>
    /// Same layout as the ANSI overload, but the string is copied with SysAllocString. A null
    /// result only counts as out-of-memory when s itself was not null, so a null input yields a
    /// block holding a null BSTR.
    /// </summary>
    internal static _bstr_t* _bstr_t_Construct(_bstr_t* @this, char* s)
    {
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(12U);
        _bstr_t.Data_t* data;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(int*)((nint)memory + 4) = 0;
                *(int*)((nint)memory + 8) = 1;
                char* char1 = SysAllocString(s);
                *(int*)memory = (int)char1;
                if (char1 == null && s != null)
                    _com_issue_error(-2147024882);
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
                delete((void*)memory);
        }

        *(int*)@this = (int)data;
        if (data == null)
            _com_issue_error(-2147024882);
        return @this;
    }

    /// <summary>
    /// The new block is built from the current and appended contents before the old block is
    /// released. That way the concatenation still reads live data, including when s shares data
    /// with this.
    /// </summary>
    internal static _bstr_t* _bstr_t_OperatorPlusAssign(_bstr_t* @this, _bstr_t* s)
    {
        _bstr_t.Data_t* data1;
        _bstr_t.Data_t* data2 = (_bstr_t.Data_t*)@new(12U);
        bool flag = false;
        try
        {
            if (data2 != null)
            {
                data1 = _bstr_t_Data_t_Construct(data2, @this, s);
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
                delete((void*)data2);
        }

        if (data1 == null)
            _com_issue_error(-2147024882);
        uint previous = (uint)*(int*)@this;
        if (previous != 0U)
        {
            _bstr_t_Data_t_Release((_bstr_t.Data_t*)previous);
            *(int*)@this = 0;
        }

        *(int*)@this = (int)data1;
        return @this;
    }

    /// <summary>
    /// Decrements the count at +8; only when it reaches zero are the BSTR, the buffer at +4 and the
    /// block itself freed. The decremented count is returned, so 0 means the block is gone.
    /// </summary>
    internal static uint _bstr_t_Data_t_Release(_bstr_t.Data_t* @this)
    {
        uint num1 = (uint)InterlockedDecrement((int*)((nint)@this + 8));
        if (num1 == 0U && @this != null)
        {
            uint str = (uint)*(int*)@this;
            if (str != 0U)
                SysFreeString((char*)str);
            uint num2 = (uint)*(int*)((nint)@this + 4);
            if (num2 != 0U)
                delete_array((void*)num2);
            delete((void*)@this);
        }

        return num1;
    }

    /// <summary>
    /// Releases the shared block once and zeroes the pointer, so a second destruct is a no-op.
    /// </summary>
    internal static void _bstr_t_Destruct(_bstr_t* @this)
    {
        uint num = (uint)*(int*)@this;
        if (num == 0U)
            return;
        _bstr_t_Data_t_Release((_bstr_t.Data_t*)num);
        *(int*)@this = 0;
    }

    /// <summary>
    /// Chooses between the caller's fixed buffer and the heap for nLength wide characters. A heap
    /// buffer is reallocated when it is still too small, or freed in favour of the fixed buffer
    /// when the data fits. A fixed buffer switches to calloc only when nLength exceeds
    /// nFixedBufferLength. Null arguments or a negative length throw E_INVALIDARG, and a final null
    /// buffer throws E_OUTOFMEMORY.
    /// </summary>
    internal static void AtlConvAllocMemory(char** ppBuff, int nLength, char* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null)
            AtlThrow(-2147024809);
        if (nLength < 0)
            AtlThrow(-2147024809);
        if (pszFixedBuffer == null)
            AtlThrow(-2147024809);
        uint _Block = (uint)*(int*)ppBuff;
        if ((nint)(int)_Block != (nint)pszFixedBuffer)
        {
            if (nLength > nFixedBufferLength)
            {
                var memory = (char*)_recalloc((void*)_Block, (uint)nLength, 2U);
                if (memory == null)
                    AtlThrow(-2147024882);
                *(int*)ppBuff = (int)memory;
            }
            else
            {
                free((void*)_Block);
                *(int*)ppBuff = (int)pszFixedBuffer;
            }
        }
        else if (nLength > nFixedBufferLength)
            *(int*)ppBuff = (int)calloc((uint)nLength, 2U);
        else
            *(int*)ppBuff = (int)pszFixedBuffer;
        if (*(int*)ppBuff == 0)
            AtlThrow(-2147024882);
    }

    /// <summary>
    /// Copies psz including its terminator into the 128-character inline buffer at +4, or into heap
    /// memory when longer. For example, 200 characters need 201 slots and go to the heap. A null
    /// input stores a null pointer. memcpy_s error 12 becomes a memory exception, and codes other
    /// than 0 and 80 an invalid-argument exception.
    /// </summary>
    internal static void CW2WEX_Init(ATL.CW2WEX* @this, char* psz)
    {
        if (psz == null)
        {
            *(int*)@this = 0;
        }
        else
        {
            int length = lstrlenW(psz) + 1;
            AtlConvAllocMemory((char**)@this, length, (char*)((nint)@this + 4), 128);
            var d = *(int*)@this;
            uint cb = (uint)(length * 2);
            int error = memcpy_s((void*)d, cb, (void*)psz, cb);
            if (error == 12)
                AfxThrowMemoryException();
            if (error != 0 && error != 80)
                AfxThrowInvalidArgException();
        }
    }

    /// <summary>
    /// Frees the buffer only when it is not the inline one at +4.
    /// </summary>
    internal static void CW2WEX_Destruct(ATL.CW2WEX* @this)
    {
        var _Memory = (char*)*(int*)@this;
        if ((nint)_Memory == (nint)@this + 4)
            return;
        free((void*)_Memory);
    }

    /// <summary>
    /// Rejects sums that would wrap: tLeft 0xFFFFFFF0 plus 0x20 leaves headroom 0xF, below 0x20, so
    /// the arithmetic-overflow HRESULT is returned and *ptResult is untouched.
    /// </summary>
    internal static int AtlAdd(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Adds an 8-byte node header to the request, throwing on overflow, and returns null rather
    /// than throwing when malloc fails.
    /// </summary>
    internal static void* CAtlSafeAllocBufferManager_Allocate(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* @this, uint nRequestedSize)
    {
        uint num = 0U;
        if (uint.MaxValue - nRequestedSize >= 8U)
            num = nRequestedSize + 8U;
        else
            AtlThrow(-2147024362);
        var cAtlSafeAllocBufferNode = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(num);
        if (cAtlSafeAllocBufferNode == null)
            return null;
        *(int*)cAtlSafeAllocBufferNode = *(int*)@this;
        *(int*)@this = (int)cAtlSafeAllocBufferNode;
        // The new node is pushed onto the list head at @this and the caller gets the address just
        // past the 8-byte header.
        return (void*)((nint)cAtlSafeAllocBufferNode + 8);
    }

    /// <summary>
    /// A failing status is also saved at +8 as the image's last status. Success returns Ok without
    /// touching the saved value.
    /// </summary>
    internal static Gdiplus.Status Image_GetPalette(Gdiplus.Image* @this, Gdiplus.ColorPalette* palette, int size)
    {
        Gdiplus.Status _lastStatus;
        Gdiplus.Status imagePalette = GdipGetImagePalette((Gdiplus.GpImage*)*(int*)((nint)@this + 4), palette, size);
        if (imagePalette != Gdiplus.Status.Ok)
        {
            *(int*)((nint)@this + 8) = (int)imagePalette;
            _lastStatus = imagePalette;
        }
        else
            _lastStatus = Gdiplus.Status.Ok;
        return _lastStatus;
    }

    /// <summary>
    /// Takes a cached DC from the first of four slots that holds one, atomically swapping in 0 so
    /// no two callers get the same DC. When all four are empty, a new memory DC compatible with the
    /// screen is created.
    /// </summary>
    internal static HDC__* CDCCache_GetDC(ATL.CImage.CDCCache* @this)
    {
        var CDCache = @this;
        var index = 0;
        HDC__* hdc__;
        do
        {
            hdc__ = (HDC__*)InterlockedExchange((int*)CDCache, 0);
            if (hdc__ != null)
                return hdc__;
            ++index;
            CDCache = (ATL.CImage.CDCCache*)((nint)CDCache + 4);
        } while (index < 4);

        return CreateCompatibleDC(null);
    }

    /// <summary>
    /// Like Image_GetPalette, a lock failure is recorded at +8 and returned; success leaves the
    /// recorded status unchanged.
    /// </summary>
    internal static Gdiplus.Status Bitmap_LockBits(Gdiplus.Bitmap* @this, Gdiplus.Rect* rect, uint flags, int format, Gdiplus.BitmapData* lockedBitmapData)
    {
        Gdiplus.Status gdipBitmapLockBits;
        Gdiplus.Status status = GdipBitmapLockBits((Gdiplus.GpBitmap*)*(int*)((nint)@this + 4), rect, flags, format, lockedBitmapData);
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)@this + 8) = (int)status;
            gdipBitmapLockBits = status;
        }
        else
            gdipBitmapLockBits = Gdiplus.Status.Ok;
        return gdipBitmapLockBits;
    }

    internal static void* CImage_GetBits(ATL.CImage* @this)
    {
        return (void*)*(int*)((nint)@this + 8);
    }

    /// <summary>
    /// These getters return the cached bits pointer, pitch, height and width fields directly
    /// without checking that a bitmap is attached.
    /// </summary>
    internal static int CImage_GetPitch(ATL.CImage* @this)
    {
        return *(int*)((nint)@this + 20);
    }

    internal static int CImage_GetHeight(ATL.CImage* @this)
    {
        return *(int*)((nint)@this + 16);
    }

    internal static int CImage_GetWidth(ATL.CImage* @this)
    {
        return *(int*)((nint)@this + 12);
    }

    internal static void Graphics_Destruct(Gdiplus.Graphics* @this)
    {
        GdipDeleteGraphics((Gdiplus.GpGraphics*)*(int*)@this);
    }

    /// <summary>
    /// A null image is passed to GDI+ as a null handle. A failing status is stored at +4 of the
    /// Graphics object.
    /// </summary>
    internal static Gdiplus.Status Graphics_DrawImage(Gdiplus.Graphics* @this, Gdiplus.Image* image, int x, int y)
    {
        Gdiplus.GpImage* gpImage;
        if (image != null)
            gpImage = (Gdiplus.GpImage*)*(int*)((nint)image + 4);
        else
            gpImage = null;
        Gdiplus.Status gdipDrawImageI;
        Gdiplus.Status status = GdipDrawImageI((Gdiplus.GpGraphics*)*(int*)@this, gpImage, x, y);
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)@this + 4) = (int)status;
            gdipDrawImageI = status;
        }
        else
            gdipDrawImageI = Gdiplus.Status.Ok;
        return gdipDrawImageI;
    }

    internal static void CDocument_SetModifiedFlag(CDocument* @this, int bModified)
    {
        *(int*)((nint)@this + 72) = bModified;
    }

    /// <summary>
    /// Does nothing when no bitmap handle is held at +4. Otherwise the cached fields are cleared,
    /// the two ints at +32 and +36 are set to -1, and the saved handle is deleted last, so the
    /// object is already empty when DeleteObject runs.
    /// </summary>
    internal static void CImage_Destroy(ATL.CImage* @this)
    {
        uint hbm = (uint)*(int*)((nint)@this + 4);
        if (hbm == 0U)
            return;
        var o = hbm;
        *(int*)((nint)@this + 4) = 0;
        *(int*)((nint)@this + 8) = 0;
        *(int*)((nint)@this + 12) = 0;
        *(int*)((nint)@this + 16) = 0;
        *(int*)((nint)@this + 24) = 0;
        *(int*)((nint)@this + 20) = 0;
        *(int*)((nint)@this + 32) = -1;
        *(int*)((nint)@this + 36) = -1;
        *(byte*)((nint)@this + 29) = 0;
        *(byte*)((nint)@this + 28) = 0;
        DeleteObject((HGDIOBJ__*)o);
    }

    /// <summary>
    /// Returns the list embedded in the document at +560.
    /// </summary>
    internal static ju* ebe(CTablePositionDoc* @this)
    {
        return (ju*)((nint)@this + 560);
    }

    /// <summary>
    /// Same allocate-then-construct pattern as Doc_CreateObject, with a 556-byte view.
    /// </summary>
    internal static CObject* TextView_CreateObject()
    {
        CTablePositionTextView* memory = (CTablePositionTextView*)@new(556U);
        CTablePositionTextView* @this;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                @this = TextView_Construct(memory);
                flag = true;
            }
            else
            {
                @this = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&CObject_Delete), (void*)memory);
        }

        return (CObject*)@this;
    }

    internal static CRuntimeClass* TextView_GetBaseClass()
    {
        return CView_GetThisClass();
    }

    internal static AFX_MSGMAP* TextView_GetMessageMap(CTablePositionTextView* @this)
    {
        return TextView_GetThisMessageMap();
    }

    internal static int TextView_PreCreateWindow(CTablePositionTextView* @this, tagCREATESTRUCTW* cs)
    {
        return CView_PreCreateWindow((CView*)@this, cs);
    }

    /// <summary>
    /// After base initialisation, looks up toolbar button 314 at index 0. When it exists, its int
    /// at +116 is copied into the view's field at +396; otherwise the field keeps its previous
    /// value.
    /// </summary>
    internal static void TextView_OnInitialUpdate(CTablePositionTextView* @this)
    {
        CView_OnInitialUpdate((CView*)@this);
        CMFCToolBarComboBoxButton* l = CMFCToolBar_GetButton(314U, 0);
        if (l != null)
            *(int*)((nint)@this + 396) = *(int*)((nint)l + 116);
    }

    internal static void TextView_OnFilePrintPreview(CTablePositionTextView* @this)
    {
        AFXPrintPreview((CView*)@this);
    }
}
