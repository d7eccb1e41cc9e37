internal partial class Module1
{
    internal static unsafe void cxo(CPreEventDlg* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1002, (ATL.ab*)((nint)dialog + 704));
        DDX_DateTimeCtrl(pDX, 1013, (ATL.COleDateTime*)((nint)dialog + 712));
        DDX_Check(pDX, 1014, (int*)((nint)dialog + 724));
        ATL.ab* comment = (ATL.ab*)((nint)dialog + 744);
        DDX_Text(pDX, 1049, comment);
        // The comment text is limited to 60 characters.
        DDV_MaxChars(pDX, comment, 60);
        DDX_Control(pDX, 1017, (CWnd*)((nint)dialog + 376));
    }

    internal static unsafe AFX_MSGMAP* cxp(CPreEventDlg* dialog)
    {
        return cxq();
    }

    internal static unsafe HBRUSH__* cxs(CPreEventDlg* dialog, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return euj((CWnd*)dialog, pDC, pWnd, nCtlColor);
    }

    internal static unsafe void cxv(CPreEventDlg* dialog)
    {
        cyb(dialog);
    }

    internal static unsafe void cxw(CPreEventDlg* dialog)
    {
        cyb(dialog);
    }

    internal static unsafe void cxx(CPreEventDlg* dialog)
    {
        cyb(dialog);
    }

    internal static unsafe void cxy(CPreEventDlg* dialog)
    {
        cyb(dialog);
    }

    internal static unsafe void cxz(CPreEventDlg* dialog)
    {
        cyb(dialog);
    }

    internal static unsafe void cyc(CPreEventDlg* dialog)
    {
        eug((CDialog*)dialog);
    }

    internal static unsafe void cye(CPreEventDlg* dialog)
    {
        eqn((CWnd*)dialog, 1);
        // The date control 1013 follows the check at +724, and control 1007 takes the opposite
        // state. The flag is read after eqn is called with 1.
        eqm(eqp((CWnd*)dialog, 1013), *(int*)((nint)dialog + 724));
        int n = *(int*)((nint)dialog + 724) == 0 ? 1 : 0;
        eqm(eqp((CWnd*)dialog, 1007), n);
        cyb(dialog);
    }

    internal static unsafe void cyf(CPreEventDlg* dialog, tagNMHDR* pNMHDR, int* pResult)
    {
        eqn((CWnd*)dialog, 1);
        cyb(dialog);
        *pResult = 0;
    }

    internal static unsafe void cyg(CPreEventDlg* dialog)
    {
        CEdit* PEdit = (CEdit*)eqp((CWnd*)dialog, 1049);
        // Edit 1049 triggers the refresh only while it holds the focus.
        if ((nint)CWnd_FromHandle(GetFocus()) == (nint)PEdit)
            cyb(dialog);
    }

    internal static unsafe void cyh(CPreEventDlg* dialog, tagNMHDR* pNMHDR, int* pResult)
    {
        int nSqlTypeIndex;
        // LVM_GETNEXTITEM from -1 with LVNI_SELECTED returns the first selected row, or -1 when
        // none is selected.
        nSqlTypeIndex = SendMessageW(*(HWND__**)((nint)dialog + 408), 4108u, uint.MaxValue, 2);
        *(int*)((nint)dialog + 756) = nSqlTypeIndex;
        // Button 1006 is enabled only while some row is selected. The index kept at +756 is -1
        // otherwise.
        int b_Enable = nSqlTypeIndex > -1 ? 1 : 0;
        eqm(eqp((CWnd*)dialog, 1006), b_Enable);
        *pResult = 0;
    }

    internal static unsafe int cyq(CComboBox* comboBox, int nIndex, char* lpszText)
    {
        // CB_GETLBTEXT copies item text into lpszText. The buffer must hold the length from cyr
        // plus a terminator.
        return SendMessageW(*(HWND__**)((nint)comboBox + 32), 328u, (uint)nIndex, (int)lpszText);
    }

    internal static unsafe int cyr(CComboBox* comboBox, int nIndex)
    {
        // CB_GETLBTEXTLEN returns the text length without the terminator, or CB_ERR for a bad
        // index.
        return SendMessageW(*(HWND__**)((nint)comboBox + 32), 329u, (uint)nIndex, 0);
    }

    internal static unsafe CRuntimeClass* cys()
    {
        return euk();
    }

    internal static unsafe void cyx(CPreEventStatDlg* pPreEvStatDlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1017, (CWnd*)((nint)pPreEvStatDlg + 376));
        DDX_Check(pDX, 1058, (int*)((nint)pPreEvStatDlg + 704));
    }

    internal static unsafe AFX_MSGMAP* cyy(CPreEventStatDlg* pPreEvStatDlg)
    {
        return cyz();
    }

    internal static unsafe HBRUSH__* czb(CPreEventStatDlg* pPreEvStatDlg, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return euj((CWnd*)pPreEvStatDlg, pDC, pWnd, nCtlColor);
    }

    internal static unsafe void czd(CPreEventStatDlg* pPreEvStatDlg)
    {
        czm(pPreEvStatDlg);
    }

    internal static unsafe void cze(CPreEventStatDlg* pPreEvStatDlg)
    {
        czm(pPreEvStatDlg);
    }

    internal static unsafe void czf(CPreEventStatDlg* pPreEvStatDlg)
    {
        czm(pPreEvStatDlg);
    }

    internal static unsafe void czg(CPreEventStatDlg* pPreEvStatDlg)
    {
        czm(pPreEvStatDlg);
    }

    internal static unsafe void czh(CPreEventStatDlg* pPreEvStatDlg)
    {
        czm(pPreEvStatDlg);
    }

    internal static unsafe void czi(CPreEventStatDlg* pPreEvStatDlg)
    {
        czm(pPreEvStatDlg);
    }

    internal static unsafe void czj(CPreEventStatDlg* pPreEvStatDlg)
    {
        eqn((CWnd*)pPreEvStatDlg, 1);
        czl(pPreEvStatDlg);
        czm(pPreEvStatDlg);
    }

    internal static unsafe CRuntimeClass* czu()
    {
        return euk();
    }

    internal static unsafe void czz(CPreEventStatProdDlg* pPreEvStatProdDlg, CDataExchange* pDX)
    {
        ATL.ab* windCapt = (ATL.ab*)((nint)pPreEvStatProdDlg + 704);
        DDX_Text(pDX, 1124, windCapt);
        DDV_MaxChars(pDX, windCapt, 60);
        DDX_Control(pDX, 1017, (CWnd*)((nint)pPreEvStatProdDlg + 376));
    }

    internal static unsafe AFX_MSGMAP* daa(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        return dab();
    }

    internal static unsafe HBRUSH__* dad(CPreEventStatProdDlg* pPreEvStatProdDlg, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return euj((CWnd*)pPreEvStatProdDlg, pDC, pWnd, nCtlColor);
    }

    internal static unsafe void daf(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        dam(pPreEvStatProdDlg);
    }

    internal static unsafe void dag(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        dam(pPreEvStatProdDlg);
    }

    internal static unsafe void dah(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        dam(pPreEvStatProdDlg);
    }

    internal static unsafe void dai(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        dam(pPreEvStatProdDlg);
    }

    internal static unsafe void daj(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        dam(pPreEvStatProdDlg);
    }

    internal static unsafe void dao(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        CEdit* PEd23 = (CEdit*)eqp((CWnd*)pPreEvStatProdDlg, 1124);
        // Same focus rule for edit 1124.
        if ((nint)CWnd_FromHandle(GetFocus()) == (nint)PEd23)
            dam(pPreEvStatProdDlg);
    }

    internal static unsafe CRuntimeClass* dat()
    {
        return euk();
    }

    internal static unsafe void day(CPreEventStatUserDlg* pPreEvStatUserDlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1017, (CWnd*)((nint)pPreEvStatUserDlg + 376));
    }

    internal static unsafe AFX_MSGMAP* daz(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        return dba();
    }

    internal static unsafe HBRUSH__* dbc(CPreEventStatUserDlg* pPreEvStatUserDlg, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return euj((CWnd*)pPreEvStatUserDlg, pDC, pWnd, nCtlColor);
    }

    internal static unsafe void dbe(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe void dbf(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe void dbg(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe void dbh(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe void dbi(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe void dbj(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe void dbk(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        dbn(pPreEvStatUserDlg);
    }

    internal static unsafe CRuntimeClass* dbt()
    {
        return eqw();
    }

    internal static unsafe void dby(CProjectDlg* pProjectDlg, CDataExchange* pDX)
    {
        DDX_DateTimeCtrl(pDX, 1013, (ATL.COleDateTime*)((nint)pProjectDlg + 528));
        DDX_Check(pDX, 1014, (int*)((nint)pProjectDlg + 540));
        DDX_Text(pDX, 1018, (ATL.ab*)((nint)pProjectDlg + 544));
        DDX_Text(pDX, 1019, (ATL.ab*)((nint)pProjectDlg + 552));
        ATL.ab* comment = (ATL.ab*)((nint)pProjectDlg + 560);
        DDX_Text(pDX, 1024, comment);
        // The project comment is limited to 80 characters.
        DDV_MaxChars(pDX, comment, 80);
        DDX_Control(pDX, 1017, (CWnd*)((nint)pProjectDlg + 200));
    }

    internal static unsafe AFX_MSGMAP* dbz(CProjectDlg* pProjectDlg)
    {
        return dca();
    }

    internal static unsafe void dcp(CProjectDlg* pProjectDlg)
    {
        CListBox* PwList = (CListBox*)eqp((CWnd*)pProjectDlg, 1025);
        HWND__** listHandle = (HWND__**)((nint)PwList + 32);
        // LB_GETCOUNT is re-sent each pass. Each item's data is a heap string owned by the list,
        // freed here with its own release call before delete.
        for (int i = 0; i < SendMessageW(*listHandle, 395u, 0u, 0); i++)
        {
            ATL.ab* PData = (ATL.ab*)SendMessageW(*listHandle, 409u, (uint)i, 0);
            if (PData != null)
            {
                eou(PData);
                delete((void*)PData);
            }
        }
    }

    internal static unsafe void dcq(CProjectDlg* pProjectDlg)
    {
        // Item data must be freed before the base destroy, while the list control still exists to
        // hand back its data pointers.
        dcp(pProjectDlg);
        eug((CDialog*)pProjectDlg);
    }

    internal static unsafe void dct(CProjectDlg* pProjectDlg)
    {
        eqn((CWnd*)pProjectDlg, 1);
        eqm(eqp((CWnd*)pProjectDlg, 1013), *(int*)((nint)pProjectDlg + 540));
        dce(pProjectDlg);
    }

    internal static unsafe void dcu(CProjectDlg* pProjectDlg, tagNMHDR* pNMHDR, int* pResult)
    {
        eqn((CWnd*)pProjectDlg, 1);
        dce(pProjectDlg);
        *pResult = 0;
    }

    internal static unsafe int dcv(CListBox* listBox)
    {
        return SendMessageW(*(HWND__**)((nint)listBox + 32), 395u, 0u, 0);
    }

    internal static unsafe AFX_MSGMAP* ddb(CResizableDialog* dialog)
    {
        return ddc();
    }

    internal static unsafe void ddf(CResizableDialog* dialog)
    {
        // The layout state is saved only when ddi has enabled it, and before the layout buffer is
        // freed and before the base destroy runs.
        if (*(int*)((nint)dialog + 356) != 0)
        {
            dgg((CResizableState*)((nint)dialog + 352), WString_CStr((ATL.bc*)((nint)dialog + 364)), *(int*)((nint)dialog + 360));
        }
        CResizableLayout* layout = (CResizableLayout*)((nint)dialog + 148);
        eu* field = (eu*)((nint)layout + 4);
        int* pLayout = (int*)((nint)field + 4);
        uint buffer = (uint)*pLayout;
        // The buffer is freed once and its pointer cleared. Its count fields are zeroed as well,
        // so a second destroy finds nothing to free.
        if (buffer != 0u)
        {
            epc(buffer);
            *pLayout = 0;
        }
        *(int*)((nint)field + 12) = 0;
        *(int*)((nint)field + 8) = 0;
        *(int*)((nint)layout + 24) = 0;
        eoq((CWnd*)dialog);
    }

    internal static unsafe void ddg(CResizableDialog* dialog, uint nType, int cx, int cy)
    {
        CWnd_Default((CWnd*)dialog);
        // WM_SIZE types 3 and 4 (SIZE_MAXSHOW, SIZE_MAXHIDE) tell of another window being
        // maximized or restored. They do not change this window's size, so no relayout is done.
        if (nType != 3 && nType != 4)
        {
            // Grip and layout are updated only once the flag at +368 is set. Before that the
            // layout is not used.
            if (*(int*)((nint)dialog + 368) != 0)
            {
                ddx((CResizableGrip*)((nint)dialog + 176));
                def((CResizableLayout*)((nint)dialog + 148));
            }
        }
    }

    internal static unsafe void ddh(CResizableDialog* dialog, tagMINMAXINFO* lpMMI)
    {
        // Min/max limits are applied only under the same +368 flag that gates resizing.
        if (*(int*)((nint)dialog + 368) != 0)
        {
            deq((CResizableMinMax*)((nint)dialog + 304), lpMMI);
        }
    }

    internal static unsafe void ddi(CResizableDialog* dialog, char* pszSection, int bRectOnly)
    {
        eoc((ATL.ab*)((nint)dialog + 364), pszSection);
        *(int*)((nint)dialog + 356) = 1;
        *(int*)((nint)dialog + 360) = bRectOnly;
        dgh((CResizableState*)((nint)dialog + 352), pszSection, bRectOnly);
    }

    internal static unsafe int ddj(CResizableDialog* dialog, CDC* pDC)
    {
        deh((CResizableLayout*)((nint)dialog + 148), pDC);
        return CWnd_Default((CWnd*)dialog);
    }

    internal static unsafe void ddl(eu* layoutArray, CArchive* ar)
    {
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            // When storing, the count is written before the elements. Loading must read it back in
            // the same order.
            euw(ar, (uint)*(int*)((nint)layoutArray + 8));
        }
        else
        {
            // When loading, the array is resized to the stored count before the elements are read
            // into its buffer, so the buffer is big enough.
            uint c = euv(ar);
            ddn(layoutArray, (int)c, -1);
        }
        ddo(ar, (CResizableLayout.LayoutInfo*)*(int*)((nint)layoutArray + 4), *(int*)((nint)layoutArray + 8));
    }

    internal static unsafe void ddo(CArchive* ar, CResizableLayout.LayoutInfo* pElements, int nCount)
    {
        // A null element pointer is accepted only when the count is zero; the loop then never
        // runs.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // 44739242 elements of 48 bytes make 2147483616 bytes, the largest whole-element chunk
        // below 2^31. This keeps each byte count positive when it is cast to int to advance the
        // pointer.
        const uint maxChunk = 44739242u;
        // Bit 0 of the archive mode clear means storing, set means loading. The same loop then
        // either writes or reads each chunk.
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        CResizableLayout.LayoutInfo* e = pElements;
        while (remaining > 0u)
        {
            uint d = remaining < maxChunk ? remaining : maxChunk;
            uint bytes = d * 48u;
            if (storing)
            {
                euu(ar, (void*)e, bytes);
            }
            else if (eut(ar, (void*)e, bytes) != bytes)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining = remaining - d;
            e = (CResizableLayout.LayoutInfo*)((nint)e + (int)bytes);
        }
    }

    internal static unsafe void ddt(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        int error = memcpy_s(_S1, _S1max, _S2, _N);
        // 80 is STRUNCATE in the C runtime errno set and is accepted like success. 12 is ENOMEM
        // and becomes a memory exception; every other nonzero code becomes an invalid-argument
        // exception.
        if (error == 0 || error == 80)
        {
            return;
        }
        if (error == 12)
        {
            AfxThrowMemoryException();
        }
        AfxThrowInvalidArgException();
    }

    internal static unsafe void delete(void* memory, void* place)
    {
    }

    internal static unsafe int dee(CResizableLayout* resizableLayout, CResizableLayout.LayoutInfo* layout)
    {
        return 0;
    }

    /// <summary>
    /// Sets the flag at +8 and stores the size's cx and cy at +16 and +20.
    /// </summary>
    internal static unsafe void der(CResizableMinMax* minMax, CSize* size)
    {
        *(int*)((nint)minMax + 8) = 1;
        *(int*)((nint)minMax + 16) = *(int*)size;
        *(int*)((nint)minMax + 20) = *(int*)((nint)size + 4);
    }

    internal static unsafe CObject* des()
    {
        CResizablePage* pThis = (CResizablePage*)@new(200u);
        // The flag is set only once construction has returned. If it throws, the finally block
        // frees the 200-byte block through the unwind helper, so nothing leaks.
        bool pThisFlag = false;
        CResizablePage* r;
        try
        {
            // A null allocation yields a null result instead of a construction call.
            r = pThis != null ? dew(pThis) : null;
            pThisFlag = true;
        }
        finally
        {
            if (!pThisFlag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&cmt, (void*)pThis);
            }
        }
        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* det()
    {
        return evk();
    }

    internal static unsafe AFX_MSGMAP* dez(CResizablePage* page)
    {
        return dfa();
    }

    internal static unsafe int dfb(CResizablePage* page)
    {
        eqr((CDialog*)page);
        *(int*)((nint)page + 196) = 1;

        return 1;
    }

    internal static unsafe void dfc(CResizablePage* page, uint nType, int cx, int cy)
    {
        CWnd_Default((CWnd*)page);
        if (*(int*)((nint)page + 196) != 0)
        {
            def((CResizableLayout*)((nint)page + 168));
        }
    }

    internal static unsafe int dfd(CResizablePage* page, CDC* pDC)
    {
        deh((CResizableLayout*)((nint)page + 168), pDC);
        return CWnd_Default((CWnd*)page);
    }

    internal static unsafe CRuntimeClass* dff()
    {
        return evq();
    }

    internal static unsafe AFX_MSGMAP* dfl(CResizableSheet* sheet)
    {
        return dfm();
    }

    internal static unsafe void dfp(CResizableSheet* sheet)
    {
        // As for the dialog, state is saved only after dfw enabled it. dfx runs alongside the
        // save.
        if (*(int*)((nint)sheet + 412) != 0)
        {
            dgg((CResizableState*)((nint)sheet + 408), WString_CStr((ATL.bc*)((nint)sheet + 440)), *(int*)((nint)sheet + 416));
            dfx(sheet);
        }
        CResizableLayout* layout = (CResizableLayout*)((nint)sheet + 204);
        eu* field = (eu*)((nint)layout + 4);
        int* pLayout = (int*)((nint)field + 4);
        uint buffer = (uint)*pLayout;
        if (buffer != 0u)
        {
            epc(buffer);
            *pLayout = 0;
        }
        *(int*)((nint)field + 12) = 0;
        *(int*)((nint)field + 8) = 0;
        *(int*)((nint)layout + 24) = 0;
        eoq((CWnd*)sheet);
    }

    internal static unsafe void dfs(CResizableSheet* sheet, uint nType, int cx, int cy)
    {
        CWnd_Default((CWnd*)sheet);
        if (nType != 3 && nType != 4)
        {
            if (*(int*)((nint)sheet + 444) != 0)
            {
                ddx((CResizableGrip*)((nint)sheet + 232));
                def((CResizableLayout*)((nint)sheet + 204));
            }
        }
    }

    internal static unsafe int dft(CResizableSheet* sheet, tagNMHDR* pNotifyStruct, int* pResult)
    {
        // WM_SIZE is posted, not sent, so the relayout runs after this notification has finished.
        PostMessageW(*(HWND__**)((nint)sheet + 32), 5u, 0u, 0);
        return 0;
    }

    internal static unsafe int dfu(CResizableSheet* sheet, CDC* pDC)
    {
        deh((CResizableLayout*)((nint)sheet + 204), pDC);
        return CWnd_Default((CWnd*)sheet);
    }

    internal static unsafe void dfv(CResizableSheet* sheet, tagMINMAXINFO* lpMMI)
    {
        if (*(int*)((nint)sheet + 444) != 0)
        {
            deq((CResizableMinMax*)((nint)sheet + 360), lpMMI);
        }
    }

    internal static unsafe void dfw(CResizableSheet* sheet, char* pszSection, int bRectOnly, int bWithPage)
    {
        // Section, page and rect-only flags are stored before loading. ddf/dfp use them later to
        // save under the same section.
        eoc((ATL.ab*)((nint)sheet + 440), pszSection);
        *(int*)((nint)sheet + 420) = bWithPage;
        *(int*)((nint)sheet + 412) = 1;
        *(int*)((nint)sheet + 416) = bRectOnly;
        dgh((CResizableState*)((nint)sheet + 408), pszSection, bRectOnly);
        dfy(sheet);
    }

    internal static unsafe CRuntimeClass* dgi()
    {
        return CObject_GetThisClass();
    }

    internal static void dgq(int nSchemaSize)
    {
        // Factor per unit: 10 by default, 25.4 for millimeters, 1 for microns. For example, a size
        // of 100 in millimeters gives 2540.
        float r = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            r = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            r = 1f;
        }
        // The result is truncated toward zero. A float holds integers exactly only up to 2^24, so
        // larger sizes may lose their low digits.
        bdu = (int)(float)((double)(float)nSchemaSize * (double)r);
    }

    internal static unsafe void dgr(CSchema* schema, int bSelected)
    {
        *(int*)((nint)schema + 28) = bSelected;
    }

    internal static unsafe int dgs(CSchema* schema)
    {
        return *(int*)((nint)schema + 28);
    }

    internal static unsafe int dgt(CSchema* schema)
    {
        return *(int*)((nint)schema + 52);
    }

    internal static unsafe void dgu(CSchema* schema, int bBusy)
    {
        *(int*)((nint)schema + 52) = bBusy;
    }

    internal static unsafe int dgx(CSchema* schema)
    {
        return *(int*)((nint)schema + 32);
    }

    internal static unsafe int dgz(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 4);
        float a = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        // This inverts the scaling in dhd and truncates. Stored 1000 in millimeters reads back as
        // 39, and 39 stored again gives 990, so a round trip can drift down.
        return (int)((double)(float)value / (double)a);
    }

    internal static unsafe int dha(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 8);
        float a = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    internal static unsafe void dhd(CSchema* schema, int x, int y, int mappaCx, int mappaCy)
    {
        float fsM100 = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            fsM100 = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            fsM100 = 1f;
        }
        // x and y are scaled by the same unit factor that the getters divide by. For example, x =
        // 5 in the default unit is stored as 50.
        int captPosX = (int)(float)((double)(float)x * (double)fsM100);
        float r = 10f;
        eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            r = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            r = 1f;
        }
        *(int*)((nint)schema + 4) = captPosX;
        *(int*)((nint)schema + 8) = (int)(float)((double)(float)y * (double)r);
    }

    internal static unsafe int dhe(CSchema* schema, int bSelect)
    {
        int n = *(int*)((nint)schema + 20);
        float r = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            r = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            r = 1f;
        }
        // Same truncating division as dgz. Stored 25 in the default unit reads back as 2.
        return (int)((double)(float)n / (double)r);
    }

    internal static unsafe int dhf(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 24);
        float a = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    internal static unsafe int dhg(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 12);
        float a = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    internal static unsafe int dhh(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 16);
        float a = 10f;
        CSchema.eMeasure eMeasure = bdt;
        if (eMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (eMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    internal static unsafe CPoint* cmf(CPoint* point, int initX, int initY)
    {
        *(int*)point = initX;
        *(int*)((nint)point + 4) = initY;
        // Returns the same point so the call can be used in an expression.
        return point;
    }

    internal static unsafe CRuntimeClass* dhs()
    {
        return eqw();
    }

    internal static unsafe void dhx(CSchemaDlg* pSchemaDlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1018, (ATL.ab*)((nint)pSchemaDlg + 184));
        DDX_Text(pDX, 1019, (ATL.ab*)((nint)pSchemaDlg + 192));
        ATL.ab* name = (ATL.ab*)((nint)pSchemaDlg + 200);
        DDX_Text(pDX, 1022, name);
        DDV_MaxChars(pDX, name, 30);

        uint* psutForm = (uint*)((nint)pSchemaDlg + 208);
        DDX_Text(pDX, 1024, psutForm);
        // Both numbers must be 0 to 500, and the name at most 30 characters. A failed check stops
        // the exchange in the standard DDX/DDV way.
        DDV_MinMaxUInt(pDX, *psutForm, 0u, 500u);
        uint* tparForm = (uint*)((nint)pSchemaDlg + 212);
        DDX_Text(pDX, 1025, tparForm);
        DDV_MinMaxUInt(pDX, *tparForm, 0u, 500u);
    }

    internal static unsafe AFX_MSGMAP* dhy(CSchemaDlg* pSchemaDlg)
    {
        return dhz();
    }

    internal static unsafe void dif(CSchemaDlg* pSchemaDlg)
    {
        // Selection changes are ignored while the flag at +216 is set.
        if (*(int*)((nint)pSchemaDlg + 216) == 0)
        {
            CListBox* PwList = (CListBox*)eqp((CWnd*)pSchemaDlg, 1023);
            CEdit* nameEdit = (CEdit*)eqp((CWnd*)pSchemaDlg, 1022);
            CButton* vButton1 = (CButton*)eqp((CWnd*)pSchemaDlg, 1);
            CButton* PBtn211 = (CButton*)eqp((CWnd*)pSchemaDlg, 1027);
            // LB_GETCURSEL returns the selected index, or -1 when nothing is selected. Only a real
            // selection fills the name edit.
            int height = SendMessageW(*(HWND__**)((nint)PwList + 32), 392u, 0u, 0);
            if (height != -1 && height >= 0)
            {
                euo(PwList, height, (ATL.ab*)((nint)pSchemaDlg + 200));
                dij(pSchemaDlg);
                etm((CWnd*)nameEdit, WString_CStr((ATL.bc*)((nint)pSchemaDlg + 200)));
                ATL.ab* itemData = (ATL.ab*)SendMessageW(*(HWND__**)((nint)PwList + 32), 409u, (uint)height, 0);
                // The OK button and button 1027 are disabled when epr returns zero for the
                // selected item's data against the string at +204. Otherwise they are enabled.
                if (epr((ATL.ab*)((nint)pSchemaDlg + 204), WString_CStr((ATL.bc*)itemData)) == 0)
                {
                    eqm((CWnd*)vButton1, 0);
                    eqm((CWnd*)PBtn211, 0);
                }
                else
                {
                    eqm((CWnd*)vButton1, 1);
                    eqm((CWnd*)PBtn211, 1);
                }
            }
        }
    }

    internal static unsafe void dig(CSchemaDlg* pSchemaDlg)
    {
        // As in dcq, item strings are freed before the dialog is destroyed.
        dih(pSchemaDlg);
        eug((CDialog*)pSchemaDlg);
    }

    internal static unsafe void dih(CSchemaDlg* pSchemaDlg)
    {
        CListBox* PwList = (CListBox*)eqp((CWnd*)pSchemaDlg, 1023);
        HWND__** listHandle = (HWND__**)((nint)PwList + 32);
        for (int i = 0; i < SendMessageW(*listHandle, 395u, 0u, 0); i++)
        {
            ATL.ab* itemData = (ATL.ab*)SendMessageW(*listHandle, 409u, (uint)i, 0);
            if (itemData != null)
            {
                eou(itemData);
                delete((void*)itemData);
            }
        }
    }

    internal static unsafe void dik(CSchemaDlg* pSchemaDlg)
    {
        *(int*)((nint)pSchemaDlg + 224) = 1;
        dil(pSchemaDlg, 1);
    }

    internal static unsafe void dil(CSchemaDlg* pSchemaDlg, int bEnable)
    {
        CWnd* PBtn211 = eqp((CWnd*)pSchemaDlg, 1027);
        CListBox* PwList = (CListBox*)eqp((CWnd*)pSchemaDlg, 1023);
        CEdit* nameEdit = (CEdit*)eqp((CWnd*)pSchemaDlg, 1022);
        CEdit* psutEdit = (CEdit*)eqp((CWnd*)pSchemaDlg, 1024);
        CEdit* tparEdit = (CEdit*)eqp((CWnd*)pSchemaDlg, 1025);
        // When the flag at +224 is set, list and button 1027 are locked and the edits are enabled;
        // when it is clear, the reverse. So the selection cannot change while a schema is being
        // edited.
        int buttonEnable = *(int*)((nint)pSchemaDlg + 224) == 0 ? 1 : 0;
        eqm(PBtn211, buttonEnable);
        int listEnable = *(int*)((nint)pSchemaDlg + 224) == 0 ? 1 : 0;
        eqm((CWnd*)PwList, listEnable);
        eqm((CWnd*)nameEdit, *(int*)((nint)pSchemaDlg + 224));
        eqm((CWnd*)psutEdit, *(int*)((nint)pSchemaDlg + 224));
        eqm((CWnd*)tparEdit, *(int*)((nint)pSchemaDlg + 224));
    }

    internal static unsafe int dim(CListBox* listBox, uint nIndex)
    {
        // LB_DELETESTRING (CListBox::DeleteString): returns the count left, or -1 for a bad index.
        return SendMessageW(*(HWND__**)((nint)listBox + 32), 386u, nIndex, 0);
    }

    internal static unsafe CRuntimeClass* din()
    {
        return eqw();
    }

    internal static unsafe void dis(CSettingsDlg* pSettingsDlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1002, (ATL.ab*)((nint)pSettingsDlg + 184));
        DDX_Text(pDX, 1004, (ATL.ab*)((nint)pSettingsDlg + 188));
        DDX_Text(pDX, 1006, (ATL.ab*)((nint)pSettingsDlg + 192));

        DDX_Text(pDX, 1017, (ATL.ab*)((nint)pSettingsDlg + 196));

        // When the flag at +232 is set, only the four text fields are exchanged. The font, scale,
        // distance and check fields are neither exchanged nor range-checked.
        if (*(int*)((nint)pSettingsDlg + 232) == 0)
        {
            DDX_CBString(pDX, 1008, (ATL.ab*)((nint)pSettingsDlg + 200));

            uint* usedFontSize = (uint*)((nint)pSettingsDlg + 208);
            DDX_Text(pDX, 1009, usedFontSize);
            // Allowed ranges: font size 12 to 100, both widths 50 to 500, both scales 100 to 500,
            // distance 50 to 160.
            DDV_MinMaxUInt(pDX, *usedFontSize, 12u, 100u);

            uint* fontWidthA = (uint*)((nint)pSettingsDlg + 212);
            DDX_Text(pDX, 1012, fontWidthA);
            DDV_MinMaxUInt(pDX, *fontWidthA, 50u, 500u);

            uint* fontWidthB = (uint*)((nint)pSettingsDlg + 216);
            DDX_Text(pDX, 1011, fontWidthB);
            DDV_MinMaxUInt(pDX, *fontWidthB, 50u, 500u);

            uint* horiScale = (uint*)((nint)pSettingsDlg + 220);
            DDX_Text(pDX, 1014, horiScale);
            DDV_MinMaxUInt(pDX, *horiScale, 100u, 500u);

            uint* sysFontWidth = (uint*)((nint)pSettingsDlg + 224);
            DDX_Text(pDX, 1013, sysFontWidth);
            DDV_MinMaxUInt(pDX, *sysFontWidth, 100u, 500u);

            uint* joinDist = (uint*)((nint)pSettingsDlg + 228);
            DDX_Text(pDX, 1015, joinDist);
            DDV_MinMaxUInt(pDX, *joinDist, 50u, 160u);

            DDX_Check(pDX, 1030, (int*)((nint)pSettingsDlg + 236));
            DDX_Check(pDX, 1036, (int*)((nint)pSettingsDlg + 240));
            DDX_Check(pDX, 1031, (int*)((nint)pSettingsDlg + 244));
            DDX_Check(pDX, 1032, (int*)((nint)pSettingsDlg + 248));
            DDX_Check(pDX, 1033, (int*)((nint)pSettingsDlg + 252));
            DDX_Check(pDX, 1034, (int*)((nint)pSettingsDlg + 256));
            DDX_Check(pDX, 1035, (int*)((nint)pSettingsDlg + 260));
            DDX_Check(pDX, 1037, (int*)((nint)pSettingsDlg + 264));
        }
    }

    internal static unsafe AFX_MSGMAP* dit(CSettingsDlg* pSettingsDlg)
    {
        return diu();
    }
}
