using System;

internal unsafe partial class Module1
{
    internal static void djd(CSettingsDlg* @_this)
    {
        // The combo selection is read only while the flag at +232 is zero; CB_GETCURSEL returns -1
        // when nothing is selected, so +204 can hold -1.
        if (*(int*)((nint)@_this + (nint)232L) == 0)
        {
            HWND__* item = (HWND__*)*(int*)((nint)Module1.eqp((CWnd*)@_this, 1008) + (nint)32L);
            *(int*)((nint)@_this + (nint)204L) = (int)Module1.SendMessageW(item, 327U, 0U, 0);
        }

        // The selection is read before eqj runs, while the control can still be queried.
        Module1.eqj((CDialog*)@_this);
    }

    internal static AFX_MSGMAP* dje(CRulerBar* @_this)
    {
        return Module1.djf();
    }

    internal static void djj(CRulerBar* @_this)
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

    internal static void djv(CRulerBar* @_this)
    {
        Module1.evy((CWnd*)@_this);
        Module1.djk(@_this);
        // Invalidating with erase set to 1 repaints the whole ruler after djk.
        Module1.InvalidateRect((HWND__*)*(int*)((nint)@_this + (nint)32L), (tagRECT*)null, 1);
    }

    internal static void djx(CRulerBar* @_this, int bShow, uint nStatus)
    {
        Module1.CWnd_Default((CWnd*)@_this);
        *(int*)((nint)@_this + (nint)676L) = 0;
    }

    internal static void djy(CRulerBar* @_this, tagWINDOWPOS* lpwndpos)
    {
        Module1.CWnd_Default((CWnd*)@_this);
        *(int*)((nint)@_this + (nint)676L) = 0;
    }

    internal static void djz(CPane* @_this, int value)
    {
    }

    internal static void dka(CPane* @_this, int* pValue)
    {
    }

    internal static void dkb(CPane* @_this, CBasePane* pDockBar, tagRECT* pRect, AFX_DOCK_METHOD dockMethod)
    {
    }

    internal static void dkc(CPane* @_this, tagRECT* lpRect, tagRECT* lpRectOld)
    {
    }

    internal static int dkd(CPane* @_this, int nMenuResult)
    {
        return 1;
    }

    internal static int dke(CPane* @_this, CMenu* pMenu)
    {
        return 1;
    }

    internal static void dkf(CPane* @_this)
    {
    }

    internal static CPane* dkg(CPane* @_this, int* bWasDocked)
    {
        *bWasDocked = 0;
        return @_this;
    }

    internal static CSize* dkh(CPane* @_this, CSize* result, int bVertDock)
    {
        *(int*)result = 0;
        *(int*)((nint)result + (nint)4L) = 0;
        return result;
    }

    internal static int dki(CPane* @_this)
    {
        return *(int*)((nint)@_this + (nint)360L);
    }

    internal static void dkj(CPane* @_this, int bExclusive)
    {
        *(int*)((nint)@_this + (nint)360L) = bExclusive;
    }

    internal static int dkk(CPane* @_this)
    {
        return 1;
    }

    internal static int dkl(CPane* @_this)
    {
        return *(int*)((nint)@_this + (nint)360L) == 0 ? 1 : 0;
    }

    internal static int dkm(CPane* @_this)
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

    internal static void dkt(CBasePane* @_this, CPaneFrameWnd* pMiniFrame)
    {
    }

    internal static void dku(CBasePane* @_this)
    {
    }

    internal static CSize* dkv(CBasePane* @_this, CSize* result, int nLength, int bVert)
    {
        *(int*)result = 0;
        *(int*)((nint)result + (nint)4L) = 0;
        return result;
    }

    internal static void dkw(CBasePane* @_this, CPaneDivider* pDivider)
    {
    }

    internal static int dkx(CPane* @_this, uint dwAlignment, tagRECT* lpRect, uint dwDockFlags, CBasePane* pRelativeBar, int nRelativeIndex, int bOuterEdge)
    {
        return 0;
    }

    internal static void dky(CBasePane* @_this)
    {
    }

    internal static void dkz(CBasePane* @_this, int bEnable)
    {
    }

    internal static void dla(CBasePane* @_this, uint dwAlignment)
    {
        *(int*)((nint)@_this + (nint)140L) = (int)dwAlignment;
    }

    internal static void dlb(CBasePane* @_this, uint dwNewStyle)
    {
        *(int*)((nint)@_this + (nint)148L) = (int)dwNewStyle;
    }

    internal static void dlc(CBasePane* @_this, uint dwNewStyle)
    {
        *(int*)((nint)@_this + (nint)144L) = (int)dwNewStyle;
    }

    internal static void dld(CBasePane* @_this, uint dwAlignment)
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

    internal static int dlg(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)148L) & 2;
    }

    internal static int dlh(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)148L) & 4;
    }

    internal static int dli(CBasePane* @_this)
    {
        return *(int*)((nint)@_this + (nint)148L) & 8;
    }

    internal static uint dlj(CBasePane* @_this)
    {
        return (uint)*(int*)((nint)@_this + (nint)148L);
    }

    internal static uint dlk(CBasePane* @_this)
    {
        return (uint)*(int*)((nint)@_this + (nint)144L);
    }

    internal static HICON__* dll(CBasePane* @_this, int bBigIcon)
    {
        // WM_GETICON with bBigIcon as wParam selects the large or small icon.
        return (HICON__*)Module1.SendMessageW((HWND__*)*(int*)((nint)@_this + (nint)32L), 127U, (uint)bBigIcon, 0);
    }

    internal static void dlm(CBasePane* @_this, int bState)
    {
        *(int*)((nint)@_this + (nint)124L) = bState;
    }

    internal static int dln(CBasePane* @_this)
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

    internal static CDockSite* dlr(CBasePane* @_this)
    {
        return (CDockSite*)*(int*)((nint)@_this + (nint)172L);
    }

    internal static int dls(CBasePane* @_this)
    {
        return 0;
    }

    internal static uint dlt(CBasePane* @_this)
    {
        return (uint)*(int*)((nint)@_this + (nint)140L);
    }

    internal static int dlv(CBasePane* @_this, CBasePane* pBar)
    {
        return 0;
    }

    internal static int dlx(CPane* @_this)
    {
        return 0;
    }

    internal static CRuntimeClass* dmd()
    {
        return Module1.CObject_GetThisClass();
    }

    internal static int dmh(CSite* _this, CSite* site)
    {
        // Returns 1 when epr reports zero for the two strings.
        return Module1.epr((ATL.ab*)((nint)_this + (nint)8L), Module1.WString_CStr((ATL.bc*)((nint)site + (nint)8L))) == 0 ? 1 : 0;
    }

    internal static void dmt(CSortHeaderCtrl* @_this, int iColumn, int bAscending)
    {
        *(int*)((nint)@_this + (nint)172L) = iColumn;
        *(int*)((nint)@_this + (nint)176L) = bAscending;
        // Column and direction are stored before the header draws the sort mark.
        Module1.ewj((CMFCHeaderCtrl*)@_this, iColumn, bAscending, 0);
    }

    internal static void dmv(CSortHeaderCtrl* @_this, CArchive* ar)
    {
    }

    internal static AFX_MSGMAP* dnt(CSplashWindow* @_this)
    {
        return Module1.dnu();
    }

    internal static int dnw(tagMSG* pMsg)
    {
        // Nothing is consumed once the splash window is gone.
        if (Module1.bld == null)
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
                Module1.dny();
                return 1;
            }

            default:
            {
                return 0;
            }
        }
    }

    internal static int doa(CSplashWindow* @_this, tagCREATESTRUCTW* lpCreateStruct)
    {
        // A -1 from the base creation aborts window creation.
        if (Module1.CWnd_Default((CWnd*)@_this) == -1)
            return -1;
        Module1.ewr((CWnd*)@_this, 0);
        // The timer with ID 1 is started only when bko is nonzero; its tick closes the splash.
        if (Module1.bko != 0)
            Module1.SetTimer((HWND__*)*(int*)((nint)@_this + (nint)32L), 1U, (uint)Module1.bko, null);
        return 0;
    }

    internal static void dod(CSplashWindow* @_this, uint nIDEvent)
    {
        Module1.dny();
    }

    internal static int dof(CDC* @_this, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        HDC__* item;
        // A null source DC passes a null HDC through to BitBlt.
        if (pSrcDC == null)
            item = null;
        else
            item = (HDC__*)*(int*)((nint)pSrcDC + (nint)4L);
        return Module1.BitBlt((HDC__*)*(int*)((nint)@_this + (nint)4L), x, y, nWidth, nHeight, item, xSrc, ySrc, dwRop);
    }

    internal static void dpn()
    {
        // dpo runs at process exit.
        Module1._atexit_m((delegate*<void>)(&Module1.dpo));
    }

    internal static AFX_MSGMAP* dpv(CTablePositionApp* _this)
    {
        return Module1.dpw();
    }

    internal static int dqi(CTablePositionApp* @_this, tagMSG* pMsg)
    {
        // The splash sees each message first; a message it consumes never reaches the default
        // pretranslation.
        if (Module1.dnw(pMsg) != 0)
            return 1;
        return Module1.ewy((CWinThread*)@_this, pMsg);
    }

    internal static void dql(CTablePositionApp* @_this)
    {
    }

    internal static void dqm(CTablePositionApp* @_this)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool dqu(CTablePositionApp* @_this, ATL.ab* sHex, void* pvData, int cbLength)
    {
        var p = (byte*)pvData;
        char* item = Module1.WString_CStr((ATL.bc*)sHex);
        // The text must be exactly two characters per output byte, so an empty string only matches
        // cbLength 0, which returns true and writes nothing.
        if (Module1.eoo((ATL.bc*)sHex) != cbLength << 1)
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
        Module1.DDX_Text(pDX, 1026, (ATL.ab*)((nint)@_this + (nint)188L));
    }

    internal static int dre(CValidateDlg* @_this)
    {
        Module1.eqr((CDialog*)@_this);
        // The OK button (ID 1) and edit 1026 start disabled, and timer 1 then fires every 1000 ms.
        Module1.eqm(Module1.eqp((CWnd*)@_this, 1), 0);
        Module1.eqm(Module1.eqp((CWnd*)@_this, 1026), 0);
        Module1.SetTimer((HWND__*)*(int*)((nint)@_this + (nint)32L), 1U, 1000U, null);
        return 1;
    }

    internal static void drf(CValidateDlg* @_this)
    {
        CWnd* hwnd = Module1.eqp((CWnd*)@_this, 1);
        // OK is enabled only while ewt on control 1026 returns a positive value.
        int enable = Module1.ewt(Module1.eqp((CWnd*)@_this, 1026)) > 0 ? 1 : 0;
        Module1.eqm(hwnd, enable);
    }

    internal static void drh(CValidateDlg* @_this, tagWINDOWPOS* lpwndpos)
    {
        // While the flag at +196 is zero, SWP_SHOWWINDOW is cleared from the flags so the window
        // is positioned but not shown.
        if (*(int*)((nint)@_this + (nint)196L) == 0)
            *(int*)((nint)lpwndpos + (nint)24L) = *(int*)((nint)lpwndpos + (nint)24L) & -65;
        Module1.CWnd_Default((CWnd*)@_this);
    }

    internal static AFX_MSGMAP* drj(CLoginDlg* @_this)
    {
        return Module1.drk();
    }

    internal static void drn(CLoginDlg* @_this, CDataExchange* pDX)
    {
        Module1.DDX_Text(pDX, 1031, (ATL.ab*)((nint)@_this + (nint)184L));
        Module1.DDX_Text(pDX, 1027, (ATL.ab*)((nint)@_this + (nint)188L));
    }

    internal static void drq(CLoginDlg* @_this)
    {
        Module1.drs(@_this);
    }

    internal static void drr(CLoginDlg* @_this)
    {
        Module1.drs(@_this);
    }

    internal static void drs(CLoginDlg* @_this)
    {
        Module1.eqn((CWnd*)@_this, 1);
        // OK is enabled only when epp is false for both the field at +184 and the field at +188.
        Module1.eqm(Module1.eqp((CWnd*)@_this, 1), (byte)(!Module1.epp((ATL.bc*)((nint)@_this + (nint)184L)) && !Module1.epp((ATL.bc*)((nint)@_this + (nint)188L)) ? 1 : 0));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool drt(ATL.ab* str1, ATL.ab* str2)
    {
        return Module1.epr(str1, Module1.WString_CStr((ATL.bc*)str2)) != 0;
    }

    internal static ATL.ab* drv(jn* @_this, int nIndex)
    {
        // Bounds-checked access: the count is at +8 and the 4-byte element array at +4; an
        // out-of-range index throws and the null return is never reached.
        if (nIndex >= 0 && nIndex < *(int*)((nint)@_this + (nint)8L))
            return (ATL.ab*)(4 * nIndex + *(int*)((nint)@_this + (nint)4L));
        Module1.AfxThrowInvalidArgException();
        return null;
    }

    internal static void drx(jn* @_this, CArchive* ar)
    {
        // Bit 0 of the archive mode at +24 is set when loading; storing writes the element count
        // first.
        if ((*(int*)((nint)ar + (nint)24L) & 1) == 0)
            Module1.euw(ar, (uint)*(int*)((nint)@_this + (nint)8L));
        else
        {
            uint num = Module1.euv(ar);
            // On load the count is read first and the array resized to it, so the element block
            // read below has room.
            Module1.drz(@_this, (int)num, -1);
        }

        // The elements follow the count in both directions, so the count and the elements must
        // stay in this order.
        Module1.ews(ar, *(int*)((nint)@_this + (nint)4L), *(int*)((nint)@_this + (nint)8L));
    }

    internal static void dsa(CWinAppEx* @_this)
    {
    }

    internal static int dsb(CWinAppEx* @_this, CWnd* __formal)
    {
        return 0;
    }

    internal static uint dsc(CWinApp* @_this)
    {
        return 5000U;
    }

    internal static void* dsd(CWinApp* @_this)
    {
        return null;
    }

    internal static uint dse(CWinApp* @_this)
    {
        return 0U;
    }

    internal static int dsf(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 32;
    }

    internal static int dsg(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 16;
    }

    internal static int dsh(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 8;
    }

    internal static int dsi(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 4;
    }

    internal static int dsj(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 2;
    }

    internal static int dsk(CWinApp* @_this)
    {
        return *(int*)((nint)@_this + (nint)172L) & 1;
    }

    internal static int dsl(CWnd* @_this, uint message, uint wParam, int lParam)
    {
        return (int)Module1.SendMessageW((HWND__*)*(int*)((nint)@_this + (nint)32L), message, wParam, lParam);
    }

    internal static CMFCStatusBar* dsn(CMainFrame* @_this)
    {
        return (CMFCStatusBar*)((nint)@_this + (nint)14220L);
    }

    internal static CObject* dst()
    {
        CTablePositionDoc* memory = (CTablePositionDoc*)Module1.@new(588U);
        CTablePositionDoc* _this;
        bool flag = false;
        try
        {
            // The flag is set only after the constructor returns; if dsz throws, the finally block
            // frees the raw memory through the unwinding delete.
            if (memory != null)
            {
                _this = Module1.dsz(memory);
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
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.cmt), (void*)memory);
        }

        return (CObject*)_this;
    }

    internal static CRuntimeClass* dsu()
    {
        return Module1.eyn();
    }

    internal static AFX_MSGMAP* dsx(CTablePositionDoc* @_this)
    {
        return Module1.dsy();
    }

    internal static void dtb(jt* @_this)
    {
        Module1.eyk((CObArray*)@_this);
    }

    internal static void dtc(ju* @_this)
    {
        Module1.eyj((CObList*)@_this);
    }

    internal static void dte(jv* @_this)
    {
        Module1.eyj((CObList*)@_this);
    }

    internal static void dtg(CTablePositionDoc* @_this, int bModified)
    {
        *(int*)((nint)@_this + (nint)532L) = bModified;
    }

    internal static void dth(CTablePositionDoc* @_this, int bModified)
    {
        *(int*)((nint)@_this + (nint)536L) = bModified;
    }

    internal static void dtk(CTablePositionDoc* @_this, CArchive* ar)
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
    internal static bool drt(ATL.ab* str1, char* psz2)
    {
        return Module1.epr(str1, psz2) != 0;
    }

    internal static CTavoloStat** dym(jv* @_this, __POSITION** rPosition)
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

    internal static int dyu(CDocument* @_this)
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

    internal static int dzl(ATL.IDocument* @_this)
    {
        return Module1.InterlockedIncrement((int*)((nint)@_this + (nint)4L));
    }

    internal static int dzn(CFont* @_this, int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, byte bItalic, byte bUnderline, byte cStrikeOut, byte nCharSet, byte nOutPrecision, byte nClipPrecision, byte nQuality, byte nPitchAndFamily, char* lpszFacename)
    {
        return Module1.etj((CGdiObject*)@_this, (void*)Module1.CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
    }

    internal static CObject** dzo(CObArray* @_this, int nIndex)
    {
        // Same bounds check and 4-byte stride as the string array accessor.
        if (nIndex >= 0 && nIndex < *(int*)((nint)@_this + (nint)8L))
            return (CObject**)(4 * nIndex + *(int*)((nint)@_this + (nint)4L));
        Module1.AfxThrowInvalidArgException();
        return null;
    }

    internal static _bstr_t* dzp(_bstr_t* @_this, sbyte* s)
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
                *(int*)memory = (int)Module1.eyc(s);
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

    internal static _bstr_t* dzp(_bstr_t* @_this, char* s)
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

    internal static _bstr_t* dzr(_bstr_t* @_this, _bstr_t* s)
    {
        _bstr_t.Data_t* data1;
        _bstr_t.Data_t* data2 = (_bstr_t.Data_t*)Module1.@new(12U);
        bool flag = false;
        try
        {
            if (data2 != null)
            {
                data1 = Module1.dzq(data2, @_this, s);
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
            Module1.dzs((_bstr_t.Data_t*)previous);
            *(int*)@_this = 0;
        }

        *(int*)@_this = (int)data1;
        return @_this;
    }

    internal static uint dzs(_bstr_t.Data_t* @_this)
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
                Module1.epc((void*)num2);
            Module1.delete((void*)@_this);
        }

        return num1;
    }

    internal static void dzt(_bstr_t* @_this)
    {
        uint num = (uint)*(int*)@_this;
        if (num == 0U)
            return;
        // The pointer is cleared after release so calling this again does nothing.
        Module1.dzs((_bstr_t.Data_t*)num);
        *(int*)@_this = 0;
    }

    internal static void dzz(char** ppBuff, int nLength, char* pszFixedBuffer, int nFixedBufferLength)
    {
        if (ppBuff == null)
            Module1.cjp(-2147024809);
        if (nLength < 0)
            Module1.cjp(-2147024809);
        if (pszFixedBuffer == null)
            Module1.cjp(-2147024809);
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
                    Module1.cjp(-2147024882);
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
            Module1.cjp(-2147024882);
    }

    internal static void eaa(ATL.hm* @_this, char* psz)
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
            Module1.dzz((char**)@_this, length, (char*)((nint)@_this + (nint)4L), 128);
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

    internal static void eab(ATL.hm* @_this)
    {
        var _Memory = (char*)*(int*)@_this;
        // The pointer equals the inline buffer when no heap block was allocated, and then there is
        // nothing to free.
        if ((nint)_Memory == (nint)@_this + 4)
            return;
        Module1.free((void*)_Memory);
    }

    internal static int eag(uint* ptResult, uint tLeft, uint tRight)
    {
        // Checked before adding so a wrapped sum is never stored: 0xFFFFFFF0 + 0x20 returns the
        // overflow HRESULT and leaves *ptResult unchanged.
        if (uint.MaxValue - tLeft < tRight)
            return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static void* eah(ATL._ATL_SAFE_ALLOCA_IMPL.ey* @_this, uint nRequestedSize)
    {
        uint num = 0U;
        // Eight bytes are reserved ahead of the caller's block for the list node; a request within
        // 8 of uint.MaxValue raises the overflow HRESULT.
        if (uint.MaxValue - nRequestedSize >= 8U)
            num = nRequestedSize + 8U;
        else
            Module1.cjp(-2147024362);
        var cAtlSafeAllocBufferNode = (ATL._ATL_SAFE_ALLOCA_IMPL.ey.CAtlSafeAllocBufferNode*)Module1.malloc(num);
        // A failed malloc returns null without touching the list head.
        if (cAtlSafeAllocBufferNode == null)
            return null;
        *(int*)cAtlSafeAllocBufferNode = *(int*)@_this;
        *(int*)@_this = (int)cAtlSafeAllocBufferNode;
        // The new node is pushed onto the list head at @_this and the caller gets the address just
        // past the 8-byte header.
        return (void*)((nint)cAtlSafeAllocBufferNode + (nint)8L);
    }

    internal static Gdiplus.Status eai(Gdiplus.Image* @_this, Gdiplus.ColorPalette* palette, int size)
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

    internal static HDC__* eaj(ATL.CImage.CDCCache* @_this)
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

    internal static Gdiplus.Status ean(Gdiplus.Bitmap* @_this, Gdiplus.Rect* rect, uint flags, int format, Gdiplus.BitmapData* lockedBitmapData)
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

    internal static void* eaq(ATL.CImage* @_this)
    {
        return (void*)*(int*)((nint)@_this + (nint)8L);
    }

    internal static int ear(ATL.CImage* @_this)
    {
        return *(int*)((nint)@_this + (nint)20L);
    }

    internal static int eas(ATL.CImage* @_this)
    {
        return *(int*)((nint)@_this + (nint)16L);
    }

    internal static int eat(ATL.CImage* @_this)
    {
        return *(int*)((nint)@_this + (nint)12L);
    }

    internal static void eav(Gdiplus.Graphics* @_this)
    {
        Module1.GdipDeleteGraphics((Gdiplus.GpGraphics*)*(int*)@_this);
    }

    internal static Gdiplus.Status eaw(Gdiplus.Graphics* @_this, Gdiplus.Image* image, int x, int y)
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

    internal static void eaz(CDocument* @_this, int bModified)
    {
        *(int*)((nint)@_this + (nint)72L) = bModified;
    }

    internal static void eba(ATL.CImage* @_this)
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

    internal static CObject* ebf()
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
                _this = Module1.ebk(memory);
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
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.cmt), (void*)memory);
        }

        return (CObject*)_this;
    }

    internal static CRuntimeClass* ebg()
    {
        return Module1.ezp();
    }

    internal static AFX_MSGMAP* ebi(CTablePositionTextView* @_this)
    {
        return Module1.ebj();
    }

    internal static int ebn(CTablePositionTextView* @_this, tagCREATESTRUCTW* cs)
    {
        return Module1.CView_PreCreateWindow((CView*)@_this, cs);
    }

    internal static void ebq(CTablePositionTextView* @_this)
    {
        Module1.CView_OnInitialUpdate((CView*)@_this);
        CMFCToolBarComboBoxButton* l = Module1.CMFCToolBar_GetButton(314U, 0);
        // If no combo button is found for command 314, the field at +396 keeps its previous value.
        if (l != null)
            *(int*)((nint)@_this + (nint)396L) = *(int*)((nint)l + (nint)116L);
    }

    internal static void ebr(CTablePositionTextView* @_this)
    {
        Module1.AFXPrintPreview((CView*)@_this);
    }
}
