internal partial class Module1
{
    /// <summary>
    /// Runs in both directions: on load the members are written into the controls, and on save they
    /// are read back. The control bound to ID 1017 sits at offset +376, and its window handle at
    /// +408 is the one PreEventDlg_OnItemChangedList queries. DDV_MaxChars applies to the DDX_Text
    /// just before it, so the two calls must stay adjacent. On save, a comment longer than 60
    /// characters fails validation.
    /// </summary>
    internal static unsafe void PreEventDlg_DoDataExchange(CPreEventDlg* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1002, (ATL.CStringT*)((nint)dialog + 704));
        DDX_DateTimeCtrl(pDX, 1013, (ATL.COleDateTime*)((nint)dialog + 712));
        DDX_Check(pDX, 1014, (int*)((nint)dialog + 724));
        ATL.CStringT* comment = (ATL.CStringT*)((nint)dialog + 744);
        DDX_Text(pDX, 1049, comment);
        DDV_MaxChars(pDX, comment, 60);
        DDX_Control(pDX, 1017, (CWnd*)((nint)dialog + 376));
    }

    /// <summary>
    /// Returns this dialog's static message map, so command and notification routing uses its
    /// entries.
    /// </summary>
    internal static unsafe AFX_MSGMAP* PreEventDlg_GetMessageMap(CPreEventDlg* dialog)
    {
        return PreEventDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Adds no brush or colour of its own: the result is whatever CWnd's handler returns.
    /// </summary>
    internal static unsafe HBRUSH__* PreEventDlg_OnCtlColor(CPreEventDlg* dialog, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return CWnd_OnCtlColor((CWnd*)dialog, pDC, pWnd, nCtlColor);
    }

    /// <summary>
    /// cxv through cxz are alike: each only forwards to PreEventDlg_Refresh and passes nothing
    /// else.
    /// </summary>
    internal static unsafe void cxv(CPreEventDlg* dialog)
    {
        PreEventDlg_Refresh(dialog);
    }

    internal static unsafe void cxw(CPreEventDlg* dialog)
    {
        PreEventDlg_Refresh(dialog);
    }

    internal static unsafe void cxx(CPreEventDlg* dialog)
    {
        PreEventDlg_Refresh(dialog);
    }

    internal static unsafe void cxy(CPreEventDlg* dialog)
    {
        PreEventDlg_Refresh(dialog);
    }

    internal static unsafe void cxz(CPreEventDlg* dialog)
    {
        PreEventDlg_Refresh(dialog);
    }

    internal static unsafe void PreEventDlg_OnDestroy(CPreEventDlg* dialog)
    {
        CDialog_OnDestroy((CDialog*)dialog);
    }

    internal static unsafe void PreEventDlg_OnCheckDate(CPreEventDlg* dialog)
    {
        // UpdateData with 1 copies control state into the members. Without it, the flag at +724
        // would still hold the value from the previous exchange.
        CWnd_UpdateData((CWnd*)dialog, 1);
        // The date control 1013 follows the check at +724, and control 1007 takes the opposite
        // state. The flag is read after CWnd_UpdateData is called with 1.
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)dialog, 1013), *(int*)((nint)dialog + 724));
        int n = *(int*)((nint)dialog + 724) == 0 ? 1 : 0;
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)dialog, 1007), n);
        PreEventDlg_Refresh(dialog);
    }

    /// <summary>
    /// The date member at +712 is refreshed from the control before PreEventDlg_Refresh runs.
    /// *pResult is set to 0 for the notification reply.
    /// </summary>
    internal static unsafe void PreEventDlg_OnDateTimeChange(CPreEventDlg* dialog, tagNMHDR* pNMHDR, int* pResult)
    {
        CWnd_UpdateData((CWnd*)dialog, 1);
        PreEventDlg_Refresh(dialog);
        *pResult = 0;
    }

    /// <summary>
    /// EN_CHANGE also arrives when code changes the text. The focus test means that only edits made
    /// while control 1049 has focus trigger a refresh.
    /// </summary>
    internal static unsafe void PreEventDlg_OnChangeComment(CPreEventDlg* dialog)
    {
        CEdit* PEdit = (CEdit*)CWnd_GetDlgItem((CWnd*)dialog, 1049);
        if ((nint)CWnd_FromHandle(GetFocus()) == (nint)PEdit)
            PreEventDlg_Refresh(dialog);
    }

    internal static unsafe void PreEventDlg_OnItemChangedList(CPreEventDlg* dialog, tagNMHDR* pNMHDR, int* pResult)
    {
        int nSqlTypeIndex;
        // Message 4108 (LVM_GETNEXTITEM) with start index -1 and flag 2 (LVNI_SELECTED) returns
        // the first selected row, or -1 when nothing is selected.
        nSqlTypeIndex = SendMessageW(*(HWND__**)((nint)dialog + 408), 4108u, uint.MaxValue, 2);
        *(int*)((nint)dialog + 756) = nSqlTypeIndex;
        // For example, index 0 gives 1 and enables control 1006, while -1 gives 0 and disables it.
        // The index at +756 is stored in both cases.
        int b_Enable = nSqlTypeIndex > -1 ? 1 : 0;
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)dialog, 1006), b_Enable);
        *pResult = 0;
    }

    /// <summary>
    /// The window handle is read at +32 inside the control object, the same offset used for every
    /// control wrapper in this code.
    /// </summary>
    internal static unsafe int CComboBox_GetLBText(CComboBox* comboBox, int nIndex, char* lpszText)
    {
        // CB_GETLBTEXT copies item text into lpszText. The buffer must hold the length from CComboBox_GetLBTextLen
        // plus a terminator.
        return SendMessageW(*(HWND__**)((nint)comboBox + 32), 328u, (uint)nIndex, (int)lpszText);
    }

    /// <summary>
    /// Message 329 (CB_GETLBTEXTLEN) returns the item's length without the terminator, or -1 for an
    /// index out of range.
    /// </summary>
    internal static unsafe int CComboBox_GetLBTextLen(CComboBox* comboBox, int nIndex)
    {
        return SendMessageW(*(HWND__**)((nint)comboBox + 32), 329u, (uint)nIndex, 0);
    }

    /// <summary>
    /// The dialog's runtime class reports CResizableDialog as its base, so IsKindOf checks walk
    /// through that class.
    /// </summary>
    internal static unsafe CRuntimeClass* PreEventStatDlg_GetBaseClass()
    {
        return CResizableDialog_GetThisClass();
    }

    /// <summary>
    /// Control 1017 is bound to the member at +376, and check 1058 is exchanged with the int at
    /// +704.
    /// </summary>
    internal static unsafe void PreEventStatDlg_DoDataExchange(CPreEventStatDlg* pPreEvStatDlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1017, (CWnd*)((nint)pPreEvStatDlg + 376));
        DDX_Check(pDX, 1058, (int*)((nint)pPreEvStatDlg + 704));
    }

    internal static unsafe AFX_MSGMAP* PreEventStatDlg_GetMessageMap(CPreEventStatDlg* pPreEvStatDlg)
    {
        return PreEventStatDlg_GetThisMessageMap();
    }

    internal static unsafe HBRUSH__* PreEventStatDlg_OnCtlColor(CPreEventStatDlg* pPreEvStatDlg, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return CWnd_OnCtlColor((CWnd*)pPreEvStatDlg, pDC, pWnd, nCtlColor);
    }

    /// <summary>
    /// czd through czi only forward to PreEventStatDlg_Refresh.
    /// </summary>
    internal static unsafe void czd(CPreEventStatDlg* pPreEvStatDlg)
    {
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    internal static unsafe void cze(CPreEventStatDlg* pPreEvStatDlg)
    {
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    internal static unsafe void czf(CPreEventStatDlg* pPreEvStatDlg)
    {
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    internal static unsafe void czg(CPreEventStatDlg* pPreEvStatDlg)
    {
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    internal static unsafe void czh(CPreEventStatDlg* pPreEvStatDlg)
    {
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    internal static unsafe void czi(CPreEventStatDlg* pPreEvStatDlg)
    {
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    /// <summary>
    /// The steps run in order: UpdateData pulls control state, including check 1058 at +704, into
    /// the members. Then czl runs, and the refresh comes last.
    /// </summary>
    internal static unsafe void czj(CPreEventStatDlg* pPreEvStatDlg)
    {
        CWnd_UpdateData((CWnd*)pPreEvStatDlg, 1);
        czl(pPreEvStatDlg);
        PreEventStatDlg_Refresh(pPreEvStatDlg);
    }

    internal static unsafe CRuntimeClass* PreEventStatProdDlg_GetBaseClass()
    {
        return CResizableDialog_GetThisClass();
    }

    /// <summary>
    /// The text of control 1124 is exchanged with the string at +704. On save it is limited to 60
    /// characters, and the DDV call must directly follow its DDX.
    /// </summary>
    internal static unsafe void PreEventStatProdDlg_DoDataExchange(CPreEventStatProdDlg* pPreEvStatProdDlg, CDataExchange* pDX)
    {
        ATL.CStringT* windCapt = (ATL.CStringT*)((nint)pPreEvStatProdDlg + 704);
        DDX_Text(pDX, 1124, windCapt);
        DDV_MaxChars(pDX, windCapt, 60);
        DDX_Control(pDX, 1017, (CWnd*)((nint)pPreEvStatProdDlg + 376));
    }

    internal static unsafe AFX_MSGMAP* PreEventStatProdDlg_GetMessageMap(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        return PreEventStatProdDlg_GetThisMessageMap();
    }

    internal static unsafe HBRUSH__* PreEventStatProdDlg_OnCtlColor(CPreEventStatProdDlg* pPreEvStatProdDlg, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return CWnd_OnCtlColor((CWnd*)pPreEvStatProdDlg, pDC, pWnd, nCtlColor);
    }

    /// <summary>
    /// daf through daj only forward to PreEventStatProdDlg_Refresh.
    /// </summary>
    internal static unsafe void daf(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        PreEventStatProdDlg_Refresh(pPreEvStatProdDlg);
    }

    internal static unsafe void dag(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        PreEventStatProdDlg_Refresh(pPreEvStatProdDlg);
    }

    internal static unsafe void dah(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        PreEventStatProdDlg_Refresh(pPreEvStatProdDlg);
    }

    internal static unsafe void dai(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        PreEventStatProdDlg_Refresh(pPreEvStatProdDlg);
    }

    internal static unsafe void daj(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        PreEventStatProdDlg_Refresh(pPreEvStatProdDlg);
    }

    /// <summary>
    /// The focus check filters out text changes made by code, as in PreEventDlg_OnChangeComment.
    /// </summary>
    internal static unsafe void PreEventStatProdDlg_OnChangeEdit(CPreEventStatProdDlg* pPreEvStatProdDlg)
    {
        CEdit* PEd23 = (CEdit*)CWnd_GetDlgItem((CWnd*)pPreEvStatProdDlg, 1124);
        if ((nint)CWnd_FromHandle(GetFocus()) == (nint)PEd23)
            PreEventStatProdDlg_Refresh(pPreEvStatProdDlg);
    }

    internal static unsafe CRuntimeClass* PreEventStatUserDlg_GetBaseClass()
    {
        return CResizableDialog_GetThisClass();
    }

    /// <summary>
    /// Only control 1017 is bound; this dialog exchanges no data members.
    /// </summary>
    internal static unsafe void PreEventStatUserDlg_DoDataExchange(CPreEventStatUserDlg* pPreEvStatUserDlg, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1017, (CWnd*)((nint)pPreEvStatUserDlg + 376));
    }

    internal static unsafe AFX_MSGMAP* PreEventStatUserDlg_GetMessageMap(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        return PreEventStatUserDlg_GetThisMessageMap();
    }

    internal static unsafe HBRUSH__* PreEventStatUserDlg_OnCtlColor(CPreEventStatUserDlg* pPreEvStatUserDlg, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        return CWnd_OnCtlColor((CWnd*)pPreEvStatUserDlg, pDC, pWnd, nCtlColor);
    }

    /// <summary>
    /// dbe through dbk only forward to PreEventStatUserDlg_Refresh.
    /// </summary>
    internal static unsafe void dbe(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe void dbf(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe void dbg(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe void dbh(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe void dbi(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe void dbj(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe void dbk(CPreEventStatUserDlg* pPreEvStatUserDlg)
    {
        PreEventStatUserDlg_Refresh(pPreEvStatUserDlg);
    }

    internal static unsafe CRuntimeClass* ProjectDlg_GetBaseClass()
    {
        return CDialog_GetThisClass();
    }

    /// <summary>
    /// The check at +540 is exchanged right after the date at +528. ProjectDlg_OnCheckDate reads
    /// the check to enable or disable date control 1013. The comment string at +560 is limited to
    /// 80 characters on save.
    /// </summary>
    internal static unsafe void ProjectDlg_DoDataExchange(CProjectDlg* pProjectDlg, CDataExchange* pDX)
    {
        DDX_DateTimeCtrl(pDX, 1013, (ATL.COleDateTime*)((nint)pProjectDlg + 528));
        DDX_Check(pDX, 1014, (int*)((nint)pProjectDlg + 540));
        DDX_Text(pDX, 1018, (ATL.CStringT*)((nint)pProjectDlg + 544));
        DDX_Text(pDX, 1019, (ATL.CStringT*)((nint)pProjectDlg + 552));
        ATL.CStringT* comment = (ATL.CStringT*)((nint)pProjectDlg + 560);
        DDX_Text(pDX, 1024, comment);
        DDV_MaxChars(pDX, comment, 80);
        DDX_Control(pDX, 1017, (CWnd*)((nint)pProjectDlg + 200));
    }

    internal static unsafe AFX_MSGMAP* ProjectDlg_GetMessageMap(CProjectDlg* pProjectDlg)
    {
        return ProjectDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Each item of list 1025 may carry a heap-allocated string as its item data. Message 409
    /// (LB_GETITEMDATA) fetches that data, and each non-null string is destructed and then deleted.
    /// Items with null data are skipped.
    /// </summary>
    internal static unsafe void ProjectDlg_FreeListItems(CProjectDlg* pProjectDlg)
    {
        CListBox* PwList = (CListBox*)CWnd_GetDlgItem((CWnd*)pProjectDlg, 1025);
        HWND__** listHandle = (HWND__**)((nint)PwList + 32);
        // Message 395 (LB_GETCOUNT) is sent again on every pass; the loop only frees data and
        // removes no items.
        for (int i = 0; i < SendMessageW(*listHandle, 395u, 0u, 0); i++)
        {
            ATL.CStringT* PData = (ATL.CStringT*)SendMessageW(*listHandle, 409u, (uint)i, 0);
            if (PData != null)
            {
                WString_Destruct(PData);
                delete((void*)PData);
            }
        }
    }

    /// <summary>
    /// The list item data can only be reached through the list box. It is therefore freed in this
    /// handler, before the base destroy handling.
    /// </summary>
    internal static unsafe void ProjectDlg_OnDestroy(CProjectDlg* pProjectDlg)
    {
        ProjectDlg_FreeListItems(pProjectDlg);
        CDialog_OnDestroy((CDialog*)pProjectDlg);
    }

    internal static unsafe void ProjectDlg_OnCheckDate(CProjectDlg* pProjectDlg)
    {
        CWnd_UpdateData((CWnd*)pProjectDlg, 1);
        // Unlike the PreEventDlg version, only the date control follows the check, and no control
        // takes the opposite state.
        CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)pProjectDlg, 1013), *(int*)((nint)pProjectDlg + 540));
        ProjectDlg_Refresh(pProjectDlg);
    }

    internal static unsafe void ProjectDlg_OnDateTimeChange(CProjectDlg* pProjectDlg, tagNMHDR* pNMHDR, int* pResult)
    {
        CWnd_UpdateData((CWnd*)pProjectDlg, 1);
        ProjectDlg_Refresh(pProjectDlg);
        *pResult = 0;
    }

    /// <summary>
    /// Message 395 (LB_GETCOUNT) returns the number of items, or -1 on error.
    /// </summary>
    internal static unsafe int CListBox_GetCount(CListBox* listBox)
    {
        return SendMessageW(*(HWND__**)((nint)listBox + 32), 395u, 0u, 0);
    }

    internal static unsafe AFX_MSGMAP* CResizableDialog_GetMessageMap(CResizableDialog* dialog)
    {
        return CResizableDialog_GetThisMessageMap();
    }

    internal static unsafe void CResizableDialog_OnDestroy(CResizableDialog* dialog)
    {
        // The layout state is saved only when CResizableDialog_EnableSaveRestore has enabled it, and before the layout buffer is
        // freed and before the base destroy runs.
        if (*(int*)((nint)dialog + 356) != 0)
        {
            // The section string stored by CResizableDialog_EnableSaveRestore and the rect-only
            // flag at +360 are passed to the save.
            CResizableState_SaveWindowRect((CResizableState*)((nint)dialog + 352), WString_CStr((ATL.CSimpleStringT*)((nint)dialog + 364)), *(int*)((nint)dialog + 360));
        }
        // The layout's info array is emptied in place. Its data pointer is at +4, its size at +8
        // and its capacity at +12. The pointer is set to null after the delete, so a second pass
        // skips the delete.
        CResizableLayout* layout = (CResizableLayout*)((nint)dialog + 148);
        LayoutInfoArray* field = (LayoutInfoArray*)((nint)layout + 4);
        int* pLayout = (int*)((nint)field + 4);
        uint buffer = (uint)*pLayout;
        if (buffer != 0u)
        {
            delete_array(buffer);
            *pLayout = 0;
        }
        *(int*)((nint)field + 12) = 0;
        *(int*)((nint)field + 8) = 0;
        *(int*)((nint)layout + 24) = 0;
        // The base handler runs last, after the state is saved and the layout buffer is released.
        CWnd_OnDestroy((CWnd*)dialog);
    }

    internal static unsafe void CResizableDialog_OnSize(CResizableDialog* dialog, uint nType, int cx, int cy)
    {
        // Default processing runs first. Codes 3 and 4 (SIZE_MAXSHOW and SIZE_MAXHIDE) report a
        // change to another window, so no layout is done for them.
        CWnd_Default((CWnd*)dialog);
        if (nType != 3 && nType != 4)
        {
            // Grip and layout are updated only when the flag at +368 is nonzero. The grip is
            // updated before the layout is arranged.
            if (*(int*)((nint)dialog + 368) != 0)
            {
                CResizableGrip_UpdateSizeGrip((CResizableGrip*)((nint)dialog + 176));
                CResizableLayout_ArrangeLayout((CResizableLayout*)((nint)dialog + 148));
            }
        }
    }

    internal static unsafe void CResizableDialog_OnGetMinMaxInfo(CResizableDialog* dialog, tagMINMAXINFO* lpMMI)
    {
        // When the flag at +368 is zero, the MINMAXINFO structure is passed on unchanged.
        if (*(int*)((nint)dialog + 368) != 0)
        {
            CResizableMinMax_MinMaxInfo((CResizableMinMax*)((nint)dialog + 304), lpMMI);
        }
    }

    /// <summary>
    /// Stores the section and sets the enable flag at +356, which CResizableDialog_OnDestroy checks
    /// before saving. The saved rect is then loaded straight away, so the call restores the window
    /// too.
    /// </summary>
    internal static unsafe void CResizableDialog_EnableSaveRestore(CResizableDialog* dialog, char* pszSection, int bRectOnly)
    {
        WString_Assign((ATL.CStringT*)((nint)dialog + 364), pszSection);
        *(int*)((nint)dialog + 356) = 1;
        *(int*)((nint)dialog + 360) = bRectOnly;
        CResizableState_LoadWindowRect((CResizableState*)((nint)dialog + 352), pszSection, bRectOnly);
    }

    internal static unsafe int CResizableDialog_OnEraseBkgnd(CResizableDialog* dialog, CDC* pDC)
    {
        // The layout erases the background first, and then the default erase runs.
        CResizableLayout_EraseBackground((CResizableLayout*)((nint)dialog + 148), pDC);
        return CWnd_Default((CWnd*)dialog);
    }

    /// <summary>
    /// Bit 1 of the archive mode at +24 marks loading; when the bit is clear, data is stored. On
    /// store, the size at +8 is written as the count. On load, the read count resizes the array
    /// with grow-by -1, which keeps the existing grow-by.
    /// </summary>
    internal static unsafe void CArray_Serialize(LayoutInfoArray* layoutArray, CArchive* ar)
    {
        if ((*(int*)((nint)ar + 24) & 1) == 0)
        {
            CArchive_WriteCount(ar, (uint)*(int*)((nint)layoutArray + 8));
        }
        else
        {
            uint c = CArchive_ReadCount(ar);
            CArray_SetSize(layoutArray, (int)c, -1);
        }
        // The data pointer at +4 is read only after CArray_SetSize, because a load may have
        // reallocated the buffer.
        SerializeElements(ar, (CResizableLayout.LayoutInfo*)*(int*)((nint)layoutArray + 4), *(int*)((nint)layoutArray + 8));
    }

    /// <summary>
    /// Elements are copied as raw bytes, 48 per element. A zero count does nothing, even when the
    /// pointer is null.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CResizableLayout.LayoutInfo* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // This value is 2147483647 / 48 rounded down, so one chunk's byte count (at most
        // 2147483616) fits in an int. For example, 100 elements go in a single chunk of 4800
        // bytes.
        const uint maxChunk = 44739242u;
        bool storing = (*(int*)((nint)ar + 24) & 1) == 0;
        uint remaining = (uint)nCount;
        CResizableLayout.LayoutInfo* e = pElements;
        while (remaining > 0u)
        {
            uint d = remaining < maxChunk ? remaining : maxChunk;
            uint bytes = d * 48u;
            if (storing)
            {
                CArchive_Write(ar, (void*)e, bytes);
            }
            else if (CArchive_Read(ar, (void*)e, bytes) != bytes)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining = remaining - d;
            e = (CResizableLayout.LayoutInfo*)((nint)e + (int)bytes);
        }
    }

    /// <summary>
    /// A return of 0 means success, and 80 (STRUNCATE) is accepted as well. A return of 12 (ENOMEM)
    /// throws a memory exception, and any other error code throws an invalid-argument exception.
    /// </summary>
    internal static unsafe void Checked_memcpy_s(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        int error = memcpy_s(_S1, _S1max, _S2, _N);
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

    /// <summary>
    /// Has an empty body, so nothing is released here.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Returns 0 and leaves the layout entry unchanged.
    /// </summary>
    internal static unsafe int CResizableLayout_ArrangeLayoutCallback(CResizableLayout* resizableLayout, CResizableLayout.LayoutInfo* layout)
    {
        return 0;
    }

    /// <summary>
    /// Sets the enable flag at +8 and stores cx at +16 and cy at +20. The first int of a CSize is
    /// cx, and the second is cy.
    /// </summary>
    internal static unsafe void CResizableMinMax_SetMinTrackSize(CResizableMinMax* minMax, CSize* size)
    {
        *(int*)((nint)minMax + 8) = 1;
        *(int*)((nint)minMax + 16) = *(int*)size;
        *(int*)((nint)minMax + 20) = *(int*)((nint)size + 4);
    }

    /// <summary>
    /// Used for dynamic creation: 200 bytes are allocated and constructed in place, and a null
    /// allocation returns null. If the constructor throws, pThisFlag is still false, so the finally
    /// block frees the memory through the unwind helper.
    /// </summary>
    internal static unsafe CObject* CResizablePage_CreateObject()
    {
        CResizablePage* pThis = (CResizablePage*)@new(200u);
        bool pThisFlag = false;
        CResizablePage* r;
        try
        {
            r = pThis != null ? CResizablePage_Construct(pThis) : null;
            pThisFlag = true;
        }
        finally
        {
            if (!pThisFlag)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&CObject_Delete, (void*)pThis);
            }
        }
        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* CResizablePage_GetBaseClass()
    {
        return CPropertyPage_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* CResizablePage_GetMessageMap(CResizablePage* page)
    {
        return CResizablePage_GetThisMessageMap();
    }

    /// <summary>
    /// The flag at +196 is set only after base initialization, and CResizablePage_OnSize checks it
    /// before arranging the layout. Returning 1 lets the dialog manager set the initial focus.
    /// </summary>
    internal static unsafe int CResizablePage_OnInitDialog(CResizablePage* page)
    {
        CDialog_OnInitDialog((CDialog*)page);
        *(int*)((nint)page + 196) = 1;

        return 1;
    }

    /// <summary>
    /// Unlike the dialog and sheet handlers, this one has no nType filter. Any size message
    /// arranges the layout once the page has been initialized.
    /// </summary>
    internal static unsafe void CResizablePage_OnSize(CResizablePage* page, uint nType, int cx, int cy)
    {
        CWnd_Default((CWnd*)page);
        if (*(int*)((nint)page + 196) != 0)
        {
            CResizableLayout_ArrangeLayout((CResizableLayout*)((nint)page + 168));
        }
    }

    internal static unsafe int CResizablePage_OnEraseBkgnd(CResizablePage* page, CDC* pDC)
    {
        CResizableLayout_EraseBackground((CResizableLayout*)((nint)page + 168), pDC);
        return CWnd_Default((CWnd*)page);
    }

    internal static unsafe CRuntimeClass* CResizableSheet_GetBaseClass()
    {
        return CPropertySheet_GetThisClass();
    }

    internal static unsafe AFX_MSGMAP* CResizableSheet_GetMessageMap(CResizableSheet* sheet)
    {
        return CResizableSheet_GetThisMessageMap();
    }

    internal static unsafe void CResizableSheet_OnDestroy(CResizableSheet* sheet)
    {
        // As for the dialog, state is saved only after CResizableSheet_EnableSaveRestore enabled it. CResizableSheet_SavePage runs alongside the
        // save.
        if (*(int*)((nint)sheet + 412) != 0)
        {
            CResizableState_SaveWindowRect((CResizableState*)((nint)sheet + 408), WString_CStr((ATL.CSimpleStringT*)((nint)sheet + 440)), *(int*)((nint)sheet + 416));
            CResizableSheet_SavePage(sheet);
        }
        // The inline release of the layout info array matches the one in
        // CResizableDialog_OnDestroy, at the sheet's offsets.
        CResizableLayout* layout = (CResizableLayout*)((nint)sheet + 204);
        LayoutInfoArray* field = (LayoutInfoArray*)((nint)layout + 4);
        int* pLayout = (int*)((nint)field + 4);
        uint buffer = (uint)*pLayout;
        if (buffer != 0u)
        {
            delete_array(buffer);
            *pLayout = 0;
        }
        *(int*)((nint)field + 12) = 0;
        *(int*)((nint)field + 8) = 0;
        *(int*)((nint)layout + 24) = 0;
        CWnd_OnDestroy((CWnd*)sheet);
    }

    internal static unsafe void CResizableSheet_OnSize(CResizableSheet* sheet, uint nType, int cx, int cy)
    {
        CWnd_Default((CWnd*)sheet);
        // Codes 3 and 4 are skipped as in CResizableDialog_OnSize, and the flag at +444 gates the
        // grip and layout updates.
        if (nType != 3 && nType != 4)
        {
            if (*(int*)((nint)sheet + 444) != 0)
            {
                CResizableGrip_UpdateSizeGrip((CResizableGrip*)((nint)sheet + 232));
                CResizableLayout_ArrangeLayout((CResizableLayout*)((nint)sheet + 204));
            }
        }
    }

    /// <summary>
    /// Posts message 5 (WM_SIZE) with both arguments 0 to the sheet itself. The message is handled
    /// after the page change completes, and CResizableSheet_OnSize sees nType 0, which passes its
    /// filter. Returning 0 lets the change proceed.
    /// </summary>
    internal static unsafe int CResizableSheet_OnPageChanging(CResizableSheet* sheet, tagNMHDR* pNotifyStruct, int* pResult)
    {
        PostMessageW(*(HWND__**)((nint)sheet + 32), 5u, 0u, 0);
        return 0;
    }

    internal static unsafe int CResizableSheet_OnEraseBkgnd(CResizableSheet* sheet, CDC* pDC)
    {
        CResizableLayout_EraseBackground((CResizableLayout*)((nint)sheet + 204), pDC);
        return CWnd_Default((CWnd*)sheet);
    }

    internal static unsafe void CResizableSheet_OnGetMinMaxInfo(CResizableSheet* sheet, tagMINMAXINFO* lpMMI)
    {
        // When the flag at +444 is zero, the MINMAXINFO structure is passed on unchanged.
        if (*(int*)((nint)sheet + 444) != 0)
        {
            CResizableMinMax_MinMaxInfo((CResizableMinMax*)((nint)sheet + 360), lpMMI);
        }
    }

    internal static unsafe void CResizableSheet_EnableSaveRestore(CResizableSheet* sheet, char* pszSection, int bRectOnly, int bWithPage)
    {
        // Section, page and rect-only flags are stored before loading. CResizableDialog_OnDestroy/CResizableSheet_OnDestroy use them later to
        // save under the same section.
        WString_Assign((ATL.CStringT*)((nint)sheet + 440), pszSection);
        *(int*)((nint)sheet + 420) = bWithPage;
        *(int*)((nint)sheet + 412) = 1;
        *(int*)((nint)sheet + 416) = bRectOnly;
        // The window rect is loaded first, and CResizableSheet_LoadPage runs after it, using the
        // page flag stored at +420.
        CResizableState_LoadWindowRect((CResizableState*)((nint)sheet + 408), pszSection, bRectOnly);
        CResizableSheet_LoadPage(sheet);
    }

    internal static unsafe CRuntimeClass* Schema_GetBaseClass()
    {
        return CObject_GetThisClass();
    }

    /// <summary>
    /// Writes the shared static SchemaSize, scaled by the factor for CurrentSchemaMeasure: 25.4 for
    /// millimeters, 1 for microns and 10 otherwise. For example, 3 in millimeters gives 76.2, which
    /// truncates to 76.
    /// </summary>
    internal static void Schema_SetSchemaSize(int nSchemaSize)
    {
        float r = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            r = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            r = 1f;
        }
        SchemaSize = (int)(float)((double)(float)nSchemaSize * (double)r);
    }

    /// <summary>
    /// The selection flag at +28 is stored exactly as passed; no value is normalised to 0 or 1.
    /// </summary>
    internal static unsafe void Schema_SetSelected(CSchema* schema, int bSelected)
    {
        *(int*)((nint)schema + 28) = bSelected;
    }

    internal static unsafe int Schema_IsSelected(CSchema* schema)
    {
        return *(int*)((nint)schema + 28);
    }

    /// <summary>
    /// The busy flag at +52 is read and written as a raw int, like the selection flag.
    /// </summary>
    internal static unsafe int Schema_IsBusy(CSchema* schema)
    {
        return *(int*)((nint)schema + 52);
    }

    internal static unsafe void Schema_SetBusy(CSchema* schema, int bBusy)
    {
        *(int*)((nint)schema + 52) = bBusy;
    }

    /// <summary>
    /// Returns the int at +32 unscaled, unlike the getters below, which divide by the measure
    /// factor.
    /// </summary>
    internal static unsafe int dgx(CSchema* schema)
    {
        return *(int*)((nint)schema + 32);
    }

    internal static unsafe int Schema_GetX(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 4);
        float a = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        // This inverts the scaling in Schema_SetPosition and truncates. Stored 1000 in millimeters reads back as
        // 39, and 39 stored again gives 990, so a round trip can drift down.
        return (int)((double)(float)value / (double)a);
    }

    /// <summary>
    /// Reads the y value at +8 and applies the same truncating division as Schema_GetX.
    /// </summary>
    internal static unsafe int Schema_GetY(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 8);
        float a = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    /// <summary>
    /// Multiplies by the current measure factor and truncates, so the stored values are in scaled
    /// units. For example, x = 12 with the default factor 10 stores 120 at +4. The factor is
    /// computed again for y, with the same result.
    /// </summary>
    internal static unsafe void Schema_SetPosition(CSchema* schema, int x, int y, int mappaCx, int mappaCy)
    {
        float fsM100 = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            fsM100 = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            fsM100 = 1f;
        }
        int captPosX = (int)(float)((double)(float)x * (double)fsM100);
        float r = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            r = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            r = 1f;
        }
        *(int*)((nint)schema + 4) = captPosX;
        *(int*)((nint)schema + 8) = (int)(float)((double)(float)y * (double)r);
    }

    /// <summary>
    /// Reads the int at +20. The result depends on CurrentSchemaMeasure at call time, so values
    /// read under one measure and stored under another are scaled differently.
    /// </summary>
    internal static unsafe int dhe(CSchema* schema, int bSelect)
    {
        int n = *(int*)((nint)schema + 20);
        float r = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            r = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            r = 1f;
        }
        // Same truncating division as Schema_GetX. Stored 25 in the default unit reads back as 2.
        return (int)((double)(float)n / (double)r);
    }

    /// <summary>
    /// Reads the int at +24 with the same scaling as the getters above.
    /// </summary>
    internal static unsafe int dhf(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 24);
        float a = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    /// <summary>
    /// Reads the int at +12 with the same scaling as the getters above.
    /// </summary>
    internal static unsafe int dhg(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 12);
        float a = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    /// <summary>
    /// Reads the int at +16 with the same scaling as the getters above.
    /// </summary>
    internal static unsafe int dhh(CSchema* schema, int bSelect)
    {
        int value = *(int*)((nint)schema + 16);
        float a = 10f;
        if (CurrentSchemaMeasure == CSchema.eMeasure.eMILLIMETERS)
        {
            a = 25.4f;
        }
        else if (CurrentSchemaMeasure == CSchema.eMeasure.eMICRON)
        {
            a = 1f;
        }
        return (int)((double)(float)value / (double)a);
    }

    /// <summary>
    /// Stores x at offset 0 and y at offset 4, then returns the same pointer so the call can be
    /// used in an expression.
    /// </summary>
    internal static unsafe CPoint* CPoint_Construct(CPoint* point, int initX, int initY)
    {
        *(int*)point = initX;
        *(int*)((nint)point + 4) = initY;
        return point;
    }

    internal static unsafe CRuntimeClass* SchemaDlg_GetBaseClass()
    {
        return CDialog_GetThisClass();
    }

    /// <summary>
    /// Strings are exchanged for controls 1018, 1019 and 1022, and the name at +200 is limited to
    /// 30 characters on save. The two unsigned values at +208 and +212 must each lie in 0 to 500
    /// when saved, or the exchange fails.
    /// </summary>
    internal static unsafe void SchemaDlg_DoDataExchange(CSchemaDlg* pSchemaDlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1018, (ATL.CStringT*)((nint)pSchemaDlg + 184));
        DDX_Text(pDX, 1019, (ATL.CStringT*)((nint)pSchemaDlg + 192));
        ATL.CStringT* name = (ATL.CStringT*)((nint)pSchemaDlg + 200);
        DDX_Text(pDX, 1022, name);
        DDV_MaxChars(pDX, name, 30);

        uint* psutForm = (uint*)((nint)pSchemaDlg + 208);
        DDX_Text(pDX, 1024, psutForm);
        DDV_MinMaxUInt(pDX, *psutForm, 0u, 500u);
        uint* tparForm = (uint*)((nint)pSchemaDlg + 212);
        DDX_Text(pDX, 1025, tparForm);
        DDV_MinMaxUInt(pDX, *tparForm, 0u, 500u);
    }

    internal static unsafe AFX_MSGMAP* SchemaDlg_GetMessageMap(CSchemaDlg* pSchemaDlg)
    {
        return SchemaDlg_GetThisMessageMap();
    }

    /// <summary>
    /// Does nothing while the int at +216 is nonzero.
    /// </summary>
    internal static unsafe void SchemaDlg_OnSelChangeList(CSchemaDlg* pSchemaDlg)
    {
        if (*(int*)((nint)pSchemaDlg + 216) == 0)
        {
            CListBox* PwList = (CListBox*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1023);
            CEdit* nameEdit = (CEdit*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1022);
            CButton* vButton1 = (CButton*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1);
            CButton* PBtn211 = (CButton*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1027);
            // Message 392 (LB_GETCURSEL) returns -1 when no item is selected, so the rest of the
            // handler runs only when an item is selected.
            int height = SendMessageW(*(HWND__**)((nint)PwList + 32), 392u, 0u, 0);
            if (height != -1 && height >= 0)
            {
                // The selected text is copied into the name member at +200 before dij runs. The
                // edit is then filled from that member.
                CListBox_GetText(PwList, height, (ATL.CStringT*)((nint)pSchemaDlg + 200));
                dij(pSchemaDlg);
                CWnd_SetWindowText((CWnd*)nameEdit, WString_CStr((ATL.CSimpleStringT*)((nint)pSchemaDlg + 200)));
                ATL.CStringT* itemData = (ATL.CStringT*)SendMessageW(*(HWND__**)((nint)PwList + 32), 409u, (uint)height, 0);
                // The OK button and button 1027 are disabled when WString_Compare returns zero for the
                // selected item's data against the string at +204. Otherwise they are enabled.
                if (WString_Compare((ATL.CStringT*)((nint)pSchemaDlg + 204), WString_CStr((ATL.CSimpleStringT*)itemData)) == 0)
                {
                    CWnd_EnableWindow((CWnd*)vButton1, 0);
                    CWnd_EnableWindow((CWnd*)PBtn211, 0);
                }
                else
                {
                    CWnd_EnableWindow((CWnd*)vButton1, 1);
                    CWnd_EnableWindow((CWnd*)PBtn211, 1);
                }
            }
        }
    }

    internal static unsafe void SchemaDlg_OnDestroy(CSchemaDlg* pSchemaDlg)
    {
        // As in ProjectDlg_OnDestroy, item strings are freed before the dialog is destroyed.
        SchemaDlg_FreeListItems(pSchemaDlg);
        CDialog_OnDestroy((CDialog*)pSchemaDlg);
    }

    internal static unsafe void SchemaDlg_FreeListItems(CSchemaDlg* pSchemaDlg)
    {
        CListBox* PwList = (CListBox*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1023);
        HWND__** listHandle = (HWND__**)((nint)PwList + 32);
        for (int i = 0; i < SendMessageW(*listHandle, 395u, 0u, 0); i++)
        {
            ATL.CStringT* itemData = (ATL.CStringT*)SendMessageW(*listHandle, 409u, (uint)i, 0);
            if (itemData != null)
            {
                WString_Destruct(itemData);
                delete((void*)itemData);
            }
        }
    }

    /// <summary>
    /// Setting the flag at +224 to 1 switches the dialog to editing. SchemaDlg_EnableControls then
    /// disables list 1023 and button 1027, and enables edits 1022, 1024 and 1025.
    /// </summary>
    internal static unsafe void SchemaDlg_OnEditSchema(CSchemaDlg* pSchemaDlg)
    {
        *(int*)((nint)pSchemaDlg + 224) = 1;
        SchemaDlg_EnableControls(pSchemaDlg, 1);
    }

    /// <summary>
    /// Every state is derived from the flag at +224. With 0, the list and button 1027 are enabled
    /// and the three edits disabled; with 1, the states are the reverse.
    /// </summary>
    internal static unsafe void SchemaDlg_EnableControls(CSchemaDlg* pSchemaDlg, int bEnable)
    {
        CWnd* PBtn211 = CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1027);
        CListBox* PwList = (CListBox*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1023);
        CEdit* nameEdit = (CEdit*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1022);
        CEdit* psutEdit = (CEdit*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1024);
        CEdit* tparEdit = (CEdit*)CWnd_GetDlgItem((CWnd*)pSchemaDlg, 1025);
        int buttonEnable = *(int*)((nint)pSchemaDlg + 224) == 0 ? 1 : 0;
        CWnd_EnableWindow(PBtn211, buttonEnable);
        int listEnable = *(int*)((nint)pSchemaDlg + 224) == 0 ? 1 : 0;
        CWnd_EnableWindow((CWnd*)PwList, listEnable);
        CWnd_EnableWindow((CWnd*)nameEdit, *(int*)((nint)pSchemaDlg + 224));
        CWnd_EnableWindow((CWnd*)psutEdit, *(int*)((nint)pSchemaDlg + 224));
        CWnd_EnableWindow((CWnd*)tparEdit, *(int*)((nint)pSchemaDlg + 224));
    }

    /// <summary>
    /// The list's window handle is read at +32, as for the other wrappers.
    /// </summary>
    internal static unsafe int CListBox_DeleteString(CListBox* listBox, uint nIndex)
    {
        // LB_DELETESTRING (CListBox::DeleteString): returns the count left, or -1 for a bad index.
        return SendMessageW(*(HWND__**)((nint)listBox + 32), 386u, nIndex, 0);
    }

    internal static unsafe CRuntimeClass* SettingsDlg_GetBaseClass()
    {
        return CDialog_GetThisClass();
    }

    /// <summary>
    /// The four strings for controls 1002, 1004, 1006 and 1017 are always exchanged.
    /// </summary>
    internal static unsafe void SettingsDlg_DoDataExchange(CSettingsDlg* pSettingsDlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1002, (ATL.CStringT*)((nint)pSettingsDlg + 184));
        DDX_Text(pDX, 1004, (ATL.CStringT*)((nint)pSettingsDlg + 188));
        DDX_Text(pDX, 1006, (ATL.CStringT*)((nint)pSettingsDlg + 192));

        DDX_Text(pDX, 1017, (ATL.CStringT*)((nint)pSettingsDlg + 196));

        // When the int at +232 is nonzero, the combo string, the numeric fields and the checks are
        // neither exchanged nor validated, so their members keep whatever values they had.
        if (*(int*)((nint)pSettingsDlg + 232) == 0)
        {
            DDX_CBString(pDX, 1008, (ATL.CStringT*)((nint)pSettingsDlg + 200));

            uint* usedFontSize = (uint*)((nint)pSettingsDlg + 208);
            DDX_Text(pDX, 1009, usedFontSize);
            // Each DDV range check follows its own DDX call. Font size must be 12 to 100, the two
            // width values 50 to 500, the next two values 100 to 500, and the value at +228 50 to
            // 160.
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

            // The eight checks are exchanged in this order, with the int offsets running from +236
            // to +264 in steps of 4.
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

    internal static unsafe AFX_MSGMAP* SettingsDlg_GetMessageMap(CSettingsDlg* pSettingsDlg)
    {
        return SettingsDlg_GetThisMessageMap();
    }
}
