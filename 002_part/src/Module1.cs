using System.Windows.Forms;

internal partial class Module1
{
	unsafe internal static AFX_MSGMAP* civ(CColoredListCtrl* @this)
	{
		return ciw();
	}

	unsafe internal static void cix(CColoredListCtrl* @this)
	{
		// After the base step, the header window is subclassed into the control at offset 132.
		// With no header, a null handle is passed.
		epe((CWnd *) @this);
		var pHeader = (CWnd *) eoy((CListCtrl *) @this);
		var hWndHeader = pHeader == null ? null : (HWND__*)*(int*)((byte*)pHeader + 32);
		eoz((CWnd *) ((byte*)@this + 132), hWndHeader);
	}

	/// <summary>
	/// Odd rows get the colour at offset 120 and even rows the one at 116, so rows 0 and 2 match.
	/// The value at offset 124 is used only when field 56 of the notification equals the value at
	/// offset 128; otherwise 0 is written.
	/// </summary>
	unsafe internal static void ciy(CColoredListCtrl* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		*pResult = 0;
		var iItem = *(int*)((byte*)pNMHDR + 36);
		var nMsg = (uint)(*(int*)((byte*)pNMHDR + 12));
		if (nMsg == 1)
		{
			*pResult = 32;
		}
		else if (nMsg == 65537)
		{
			*(int*)((byte*)pNMHDR + 48) = 0;
			*pResult = 32;
		}
		else if (nMsg == 196609)
		{
			if (*(int*)((byte*)pNMHDR + 56) == *(int*)((byte*)@this + 128))
				*(int*)((byte*)pNMHDR + 48) = *(int*)((byte*)@this + 124);
			else
				*(int*)((byte*)pNMHDR + 48) = 0;
			if (iItem % 2 != 0)
				*(int*)((byte*)pNMHDR + 52) = *(int*)((byte*)@this + 120);
			else
				*(int*)((byte*)pNMHDR + 52) = *(int*)((byte*)@this + 116);
			*pResult = 0;
		}
	}

	/// <summary>
	/// Clicking the current sort column flips the direction; any other column starts ascending.
	/// </summary>
	unsafe internal static void cja(CColoredListCtrl* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		var nSortColumn = *(int*)((byte*)pNMHDR + 16);
		int NewSortAscending;
		if (nSortColumn == *(int*)((byte*)@this + 316))
			NewSortAscending = *(int*)((byte*)@this + 320) == 0 ? 1 : 0;
		else
			NewSortAscending = 1;
		*(int*)((byte*)@this + 316) = nSortColumn;
		*(int*)((byte*)@this + 320) = NewSortAscending;
		// Column and direction are stored before the header arrow is set and before the sort
		// message, which passes this list and mm.
		dmt((CSortHeaderCtrl *) ((byte*)@this + 132), nSortColumn, NewSortAscending);
		SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4144u, (uint)@this, mm);
		*pResult = 0;
	}

	/// <summary>
	/// The row takes ownership of arrpsz and every string in it. cje frees them with epc, so the
	/// array must hold ckb() entries.
	/// </summary>
	unsafe internal static int cjb(CColoredListCtrl* @this, int iItem, char** arrpsz)
	{
		var pData = (ItemData*)@new(8u);
		if (pData != null)
		{
			*(int*)pData = 0;
			*(int*)((byte*)pData + 4) = 0;
		}
		*(int*)pData = (int)arrpsz;
		return cmk((CListCtrl *) @this, iItem, 0, 4u, null, 0, 0u, 0u, (int)pData);
	}

	/// <summary>
	/// Sets the sort state directly, with no toggling.
	/// </summary>
	unsafe internal static void cjc(CColoredListCtrl* @this, int iColumn, int bAscending)
	{
		*(int*)((byte*)@this + 316) = iColumn;
		*(int*)((byte*)@this + 320) = bAscending;
		dmt((CSortHeaderCtrl *) ((byte*)@this + 132), iColumn, bAscending);
		SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4144u, (uint)@this, mm);
	}

	unsafe internal static void cjd(CColoredListCtrl* @this)
	{
		// The row count is re-read on each pass. Rows stay in the list; only their data is
		// released.
		var nItem = 0;
		var wnd = (HWND__*)*(int*)((byte*)@this + 32);
		if (0 < SendMessageW(wnd, 4100u, 0u, 0))
			do
			{
				cje(@this, nItem);
				nItem = nItem + 1;
				wnd = (HWND__*)*(int*)((byte*)@this + 32);
			}
			while (nItem < SendMessageW(wnd, 4100u, 0u, 0));
		eoq((CWnd *) @this);
	}

	/// <summary>
	/// Frees a row's strings and its ItemData, then sets the row's item data to 0, so a repeat call
	/// finds null and only clears it again. It frees exactly as many strings as the count at offset
	/// 312, which ckb also returns.
	/// </summary>
	unsafe internal static void cje(CColoredListCtrl* @this, int iItem)
	{
		int num;
		var itemData = (ItemData*)eor((CListCtrl *) @this, iItem);
		if (itemData != null)
		{
			var ppszStrings = (char**)*(int*)itemData;
			num = 0;
			if (0 < *(int*)((byte*)@this + 312))
				do
				{
					epc(ppszStrings[num]);
					num = num + 1;
				}
				while (num < *(int*)((byte*)@this + 312));
			epc((char*)ppszStrings);
			cmt(itemData);
		}
		cmk((CListCtrl *) @this, iItem, 0, 4u, null, 0, 0u, 0u, 0);
	}

	/// <summary>
	/// Uses the same release loop as cjd, but returns the result of the final message instead of
	/// calling eoq.
	/// </summary>
	unsafe internal static int cjf(CColoredListCtrl* @this)
	{
		var nItem = 0;
		var wnd = (HWND__*)*(int*)((byte*)@this + 32);
		if (0 < SendMessageW(wnd, 4100u, 0u, 0))
			do
			{
				cje(@this, nItem);
				nItem = nItem + 1;
				wnd = (HWND__*)*(int*)((byte*)@this + 32);
			}
			while (nItem < SendMessageW(wnd, 4100u, 0u, 0));
		int num = SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4105u, 0u, 0);
		return num;
	}

	/// <summary>
	/// Accepts digits plus dots and commas in any number and position, so "1,2.3" and "," both
	/// pass. An empty string returns true.
	/// </summary>
	unsafe internal static bool IsNumber(char* pszText)
	{
		var i = 0;
		if (0 < lstrlenW(pszText))
		{
			do
			{
				var ch = pszText[i];
				if (ch != 46 && ch != 44)
				{
					if (iswdigit((ushort)ch) == 0)
						return false;
				}
				i = i + 1;
			}
			while (i < lstrlenW(pszText));
		}
		return true;
	}

	/// <summary>
	/// Checks shape only: two digits, slash, two digits, slash, four digits. "99/99/0000" passes.
	/// </summary>
	unsafe internal static bool IsDate(char* pszText)
	{
		if (lstrlenW(pszText) != 10)
			return false;
		bool returnValue;
		if (iswdigit((ushort)pszText[0]) != 0 && iswdigit((ushort)pszText[1]) != 0 && 47 == pszText[2] && iswdigit((ushort)pszText[3]) != 0 && iswdigit((ushort)pszText[4]) != 0 && 47 == pszText[5] && iswdigit((ushort)pszText[6]) != 0 && iswdigit((ushort)pszText[7]) != 0 && iswdigit((ushort)pszText[8]) != 0 && iswdigit((ushort)pszText[9]) != 0)
			returnValue = true;
		else
			returnValue = false;
		return returnValue;
	}

	unsafe internal static void cjj(ATL.ac* @this)
	{
		var pBuffer = (sbyte*)*(int*)@this;
		if (pBuffer != (sbyte*)((byte*)@this + 4))
			free((void*)pBuffer);
	}

	/// <summary>
	/// Converts psz into this object's buffer, starting in the 128-byte fixed area at offset 4. A
	/// null psz stores a null pointer and allocates nothing.
	/// </summary>
	unsafe internal static void cjk(ATL.ac* @this, char* psz, uint nConvertCodePage)
	{
		if (psz == null)
			*(int*)@this = 0;
		else
		{
			var nLength = 0;
			var nInputCharNum = lstrlenW(psz) + 1;
			// The first guess is four bytes per wide character, terminator included. For example,
			// 10 characters give 11 * 4 = 44 bytes, which fits the fixed area.
			nLength = nInputCharNum * 4;
			cjl((sbyte**)@this, nLength, (sbyte*)@this + 4, 128);
			var num = WideCharToMultiByte(nConvertCodePage, 0u, psz, nInputCharNum, (sbyte*)*(int*)@this, nLength, null, null);
			if (0 == num)
			{
				var converted = false;
				// Only on this error is the exact size requested, with a null output and zero
				// length, and the conversion retried. Any other failure, or a failed retry, throws
				// through cjm.
				if (GetLastError() == 122u)
				{
					nLength = WideCharToMultiByte(nConvertCodePage, 0u, psz, nInputCharNum, null, 0, null, null);
					cjl((sbyte**)@this, nLength, (sbyte*)@this + 4, 128);
					converted = 0 != WideCharToMultiByte(nConvertCodePage, 0u, psz, nInputCharNum, (sbyte*)*(int*)@this, nLength, null, null);
				}
				if (!converted)
					cjm();
			}
		}
	}

	/// <summary>
	/// Keeps *ppBuff pointing at either the caller's fixed buffer or a heap block; cjj relies on
	/// this to free only heap blocks. Sizes up to nFixedBufferLength move back to the fixed buffer
	/// and release any heap block.
	/// </summary>
	unsafe internal static void cjl(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
	{
		if (ppBuff == null)
			cjp(-2147024809);
		if (nLength < 0)
			cjp(-2147024809);
		if (pszFixedBuffer == null)
			cjp(-2147024809);
		var b = (sbyte*)*(int*)ppBuff;
		if (b != pszFixedBuffer)
		{
			if (nLength <= nFixedBufferLength)
			{
				free((void*)b);
				*ppBuff = pszFixedBuffer;
			}
			else
			{
				// On failure cjp throws before the assignment, so *ppBuff still owns the old
				// block.
				var pNew = (sbyte*)_recalloc((void*)b, (uint)nLength, 1u);
				// This is the code that cjp turns into a memory exception.
				if (pNew == null)
					cjp(-2147024882);
				*ppBuff = pNew;
			}
		}
		else if (nLength <= nFixedBufferLength)
			*ppBuff = pszFixedBuffer;
		else
			*ppBuff = (sbyte*)calloc((uint)nLength, 1u);
		if (*ppBuff == null)
			cjp(-2147024882);
	}

	unsafe internal static void cjm()
	{
		// A positive Win32 error keeps its low 16 bits inside a failure code, so error 5 becomes
		// -2147024891. A last error of 0 still throws, with code 0.
		var hr = (int)(uint)GetLastError();
		if (0 < hr)
			hr = hr & 65535 | -2147024896;
		cjp(hr);
	}

	unsafe internal static void cjp(int hr)
	{
		// AfxThrowMemoryException does not return, so the OLE exception is raised only for other
		// codes.
		if (hr == -2147024882)
			AfxThrowMemoryException();
		AfxThrowOleException(hr);
	}

	unsafe internal static void cjt(CObject* @this, CArchive* ar)
	{
	}

	unsafe internal static void cju(CObject* @this)
	{
	}

	unsafe internal static void cjv(CObject* @this, CDumpContext* dc)
	{
	}

	unsafe internal static void cjw(CWnd* @this, CDataExchange* pDX)
	{
	}

	unsafe internal static void cjx(CWnd* @this)
	{
		EnableWindow((HWND__*)*(int*)((byte*)@this + 32), 0);
	}

	unsafe internal static void cjy(CWnd* @this)
	{
		EnableWindow((HWND__*)*(int*)((byte*)@this + 32), 1);
	}

	unsafe internal static CObArray* cka(CEvento* @this)
	{
		return (CObArray*)*(int*)((byte*)@this + 64);
	}

	unsafe internal static int ckb(CColoredListCtrl* @this)
	{
		return *(int*)((byte*)@this + 312);
	}

	unsafe internal static int cmb(CStringArray* @this, ATL.ab* newElement)
	{
		// Appends at the current size and returns that index, for example 0 for an empty array.
		var nIndex = *(int*)((byte*)@this + 8);
		epj(@this, nIndex, newElement);
		return nIndex;
	}

	unsafe internal static int cmc(CListBox* @this, int nSelect)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 390u, (uint)nSelect, 0);
	}

	unsafe internal static int cmd(CListBox* @this, int nIndex, void* pData)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 410u, (uint)nIndex, (int)pData);
	}

	unsafe internal static int cme(CListBox* @this, char* lpszItem)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 384u, 0u, (int)lpszItem);
	}

	unsafe internal static CPoint* cmf(CPoint* @this)
	{
		*(int*)@this = 0;
		*(int*)((byte*)@this + 4) = 0;
		return @this;
	}

	unsafe internal static int cmg(CObArray* @this, CObject* newElement)
	{
		var nIndex = *(int*)((byte*)@this + 8);
		CObArray_SetAtGrow(@this, nIndex, newElement);
		return nIndex;
	}

	unsafe internal static void* cmh(uint nSize)
	{
		return @new(nSize);
	}

	unsafe internal static int cmk(CListCtrl* @this, tagLVITEMW* pItem)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4172u, 0u, (int)pItem);
	}

	unsafe internal static int cml(CListCtrl* @this, tagLVITEMW* pItem)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4173u, 0u, (int)pItem);
	}

	unsafe internal static ATL.COleDateTime* cmm(ATL.COleDateTime* @this)
	{
		*(double*)@this = 0d;
		*(int*)((byte*)@this + 8) = 0;
		return @this;
	}

	unsafe internal static int cmn(CComboBox* @this, char* lpszString)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 323u, 0u, (int)lpszString);
	}

	unsafe internal static bool cmo(ATL.ab* str1, char* psz2)
	{
		return epr(str1, psz2) == 0;
	}

	unsafe internal static bool cmo(ATL.ab* str1, ATL.ab* str2)
	{
		return epr(str1, WString_CStr((ATL.bc *) str2)) == 0;
	}

	unsafe internal static int cmr(CRecordset* @this)
	{
		return *(int*)((byte*)@this + 200);
	}

	unsafe internal static void cms(AFX_EXCEPTION_LINK* link)
	{
		AfxTryCleanup();
	}

	unsafe internal static void cmt(void* p)
	{
		delete(p);
	}

	unsafe internal static CSize* cmu(CSize* @this, int initCX, int initCY)
	{
		*(int*)@this = initCX;
		*(int*)((byte*)@this + 4) = initCY;
		return @this;
	}

	unsafe internal static int cmv(CObArray* @this)
	{
		return *(int*)((byte*)@this + 8);
	}

	unsafe internal static CRuntimeClass* cmx()
	{
		return eqw();
	}

	unsafe internal static void cnd(CEventiDlg* @this, CDataExchange* pDX)
	{
		DDX_DateTimeCtrl(pDX, 1013, (ATL.COleDateTime*)((byte*)@this + 184));
		DDX_Text(pDX, 1018, (ATL.ab*)((byte*)@this + 196));
		DDX_Text(pDX, 1019, (ATL.ab*)((byte*)@this + 204));
		DDX_Check(pDX, 1014, (int*)((byte*)@this + 212));
		DDX_Control(pDX, 1017, (CWnd*)((byte*)@this + 224));
	}

	unsafe internal static AFX_MSGMAP* cne(CEventiDlg* @this)
	{
		return cnf();
	}

	unsafe internal static int cng(CEventiDlg* @this)
	{
		eqr((CDialog*)@this);
		cni(@this);
		cnj(@this);
		// Returning 1 lets the system place the initial focus.
		return 1;
	}

	unsafe internal static void cnk(CEventiDlg* @this)
	{
		cnj(@this);
	}

	unsafe internal static void cnl(CEventiDlg* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		cnj(@this);
		*pResult = 0;
	}

	unsafe internal static void cnm(CEventiDlg* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		int i, j;
		var bEnableOK = 0;
		i = 0;
		// The handle read at offset 256 belongs to the list control embedded at offset 224, whose
		// window handle sits 32 bytes in. Both loops therefore walk the same list.
		var wnd = (HWND__*)*(int*)((byte*)@this + 256);
		if (0 < SendMessageW(wnd, 4100u, 0u, 0))
			do
			{
				var nSelectedFlag = SendMessageW((HWND__*)*(int*)((byte*)@this + 256), 4140u, (uint)i, 2);
				if (nSelectedFlag == 2)
				{
					// Only the first selected row is passed to eql; the break stops after it.
					eql((CListCtrl*)((byte*)@this + 224), i, 1);
					break;
				}
				i = i + 1;
				wnd = (HWND__*)*(int*)((byte*)@this + 256);
			}
			while (i < SendMessageW(wnd, 4100u, 0u, 0));
		j = 0;
		var wnd2 = (HWND__*)*(int*)((byte*)@this + 256);
		if (0 < SendMessageW(wnd2, 4100u, 0u, 0))
			do
			{
				if (eqk((CListCtrl*)((byte*)@this + 224), j) != 0)
				{
					bEnableOK = 1;
					break;
				}
				j = j + 1;
				wnd2 = (HWND__*)*(int*)((byte*)@this + 256);
			}
			while (j < SendMessageW(wnd2, 4100u, 0u, 0));
		// The control with ID 1 is enabled only if eqk returns nonzero for at least one row. An
		// empty list leaves it disabled.
		eqm(eqp((CWnd*)@this, 1), bEnableOK);
		*pResult = 0;
	}

	unsafe internal static int cnq(CDialog* @this, uint nIDTemplate, CWnd* pParentWnd)
	{
		// The template ID is passed as a resource pointer, so only its low 16 bits survive.
		return cnq(@this, (char*)(ushort)nIDTemplate, pParentWnd);
	}

	unsafe internal static void cnr(CWnd* @this)
	{
		UpdateWindow((HWND__*)*(int*)((byte*)@this + 32));
	}

	unsafe internal static void cns(CWnd* @this, int bRedraw)
	{
		SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 11u, (uint)bRedraw, 0);
	}

	unsafe internal static CWinApp* AfxGetApp()
	{
		return (CWinApp*)*(int*)((byte*)AfxGetModuleState() + 4);
	}

	unsafe internal static CRuntimeClass* cnv()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static int cnz(CEvento* @this, CEvento* evento)
	{
		return epr((ATL.ab*)((byte*)@this + 4), WString_CStr((ATL.bc *) ((byte*)evento + 4))) == 0 ? 1 : 0;
	}

	unsafe internal static uint coi(CEvento* @this)
	{
		// _wtoi gives 0 for text that is not a number, and a negative value wraps to a large uint.
		return (uint)_wtoi(WString_CStr((ATL.bc *) ((byte*)@this + 28)));
	}

	unsafe internal static uint cok(CEvento* @this)
	{
		return (uint)_wtoi(WString_CStr((ATL.bc *) ((byte*)@this + 32)));
	}

	unsafe internal static uint col(CEvento* @this)
	{
		return (uint)(*(int*)((byte*)@this + 36));
	}

	unsafe internal static uint com(CEvento* @this)
	{
		return (uint)(*(int*)((byte*)@this + 40));
	}

	unsafe internal static int coo(CEvento* @this)
	{
		return *(int*)((byte*)@this + 60);
	}

	unsafe internal static void coo(CEvento* @this, int nCurrTable)
	{
		*(int*)((byte*)@this + 60) = nCurrTable;
	}

	unsafe internal static void coq(CStringArray* @this)
	{
		eqx(@this, 0, -1);
	}

	unsafe internal static ATL.ab* cor(CStringArray* @this, int nIndex)
	{
		ATL.ab* returnValue;
		// Elements are 4-byte entries from the base at offset 4. An out-of-range index throws, so
		// the null return is never reached.
		if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
			returnValue = (ATL.ab*)(nIndex * 4 + *(int*)((byte*)@this + 4));
		else
		{
			AfxThrowInvalidArgException();
			returnValue = null;
		}
		return returnValue;
	}

	unsafe internal static ATL.ab* cos(CStringArray* @this, int nIndex)
	{
		ATL.ab* returnValue;
		if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
			returnValue = (ATL.ab*)(nIndex * 4 + *(int*)((byte*)@this + 4));
		else
		{
			AfxThrowInvalidArgException();
			returnValue = null;
		}
		return returnValue;
	}

	unsafe internal static CStringArray* cpa(CGlobal* @this)
	{
		return (CStringArray*)((byte*)@this + 104);
	}

	unsafe internal static CStringArray* cpc(CGlobal* @this)
	{
		return (CStringArray*)((byte*)@this + 124);
	}

	/// <summary>
	/// Negative maximums are clamped to 0 before being stored.
	/// </summary>
	unsafe internal static void cps(CGlobal* @this, int nMaxGuestForTable)
	{
		if (nMaxGuestForTable < 0)
			nMaxGuestForTable = 0;
		coz(@this, nMaxGuestForTable);
	}

	unsafe internal static uint cpt(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 48));
	}

	unsafe internal static uint cpu(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 56));
	}

	unsafe internal static uint cpv(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 52));
	}

	unsafe internal static uint cpw(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 64));
	}

	unsafe internal static uint cpx(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 60));
	}

	unsafe internal static uint cpy(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 68));
	}

	unsafe internal static int cpz(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 72);
	}

	unsafe internal static int cqa(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 76);
	}

	unsafe internal static int cqb(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 80);
	}

	unsafe internal static int cqc(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 84);
	}

	unsafe internal static int cqd(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 88);
	}

	unsafe internal static int cqe(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 92);
	}

	unsafe internal static int cqf(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 96);
	}

	unsafe internal static int cqg(CGlobal* @this)
	{
		return *(int*)((byte*)@this + 100);
	}

	/// <summary>
	/// Computes an integer power by repeated multiply or divide. (10, 2) gives 100, (10, -2) gives
	/// 0.01, and any base to the power 0 gives 1. Each step is rounded back to float.
	/// </summary>
	unsafe internal static float cqh(CGlobal* @this, float fBase, int nPower)
	{
		float value = 1;
		if (nPower > 0)
		{
			if (0 < nPower)
			{
				var i = nPower;
				do
				{
					value = (float)((double)value * (double)fBase);
					i = i - 1;
				}
				while ((uint)i > 0u);
			}
		}
		else if (0 > nPower)
		{
			var i = (uint)(-nPower);
			do
			{
				value = (float)((double)value / (double)fBase);
				i = i - 1u;
			}
			while (i > 0u);
		}
		return value;
	}

	unsafe internal static float cqi(CGlobal* @this, float value, int digits)
	{
		float baseMultiplier = cqh(@this, 10, digits);
		return (float)(System.Math.Floor((double)baseMultiplier * (double)value + 0.5) / (double)baseMultiplier);
	}

	/// <summary>
	/// Converts pixels to units of 1/254 inch. For example, 300 px at 150 DPI gives 2 * 254 = 508,
	/// plus 0.5 = 508.5. The result stays a float, so the 0.5 only rounds where a caller converts
	/// to an integer.
	/// </summary>
	unsafe internal static float cqj(CGlobal* @this, float fPixel, float fDPI)
	{
		return (float)((double)(float)((double)(float)((double)fPixel / (double)fDPI) * 254.0) + 0.5);
	}

	/// <summary>
	/// This is the inverse of cqj: 508 units at 150 DPI gives 2 * 150 = 300, plus 0.5 = 300.5.
	/// </summary>
	unsafe internal static float cqk(CGlobal* @this, float fCm, float fDPI)
	{
		return (float)((double)(float)((double)(float)(fCm / 254.0) * (double)fDPI) + 0.5);
	}

	/// <summary>
	/// Returns 1 only if every character is 0 to 9, with no separators, unlike IsNumber. An empty
	/// string returns 1. The scan continues after a failure without changing the result.
	/// </summary>
	unsafe internal static int cql(CGlobal* @this, ATL.ab* str)
	{
		var i = 0;
		var returnValue = 1;
		i = 0;
		if (0 < eoo((ATL.bc *) str))
			do
			{
				if (erb((ATL.bc *) str, i) < 48u || erb((ATL.bc *) str, i) > 57u)
					returnValue = 0;
				i = i + 1;
			}
			while (i < eoo((ATL.bc *) str));
		return returnValue;
	}

	unsafe internal static CRuntimeClass* cqo()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static int cqt(CLocation* @this, CLocation* location)
	{
		return epr((ATL.ab*)((byte*)@this + 4), WString_CStr((ATL.bc *) ((byte*)location + 4))) == 0 ? 1 : 0;
	}

	unsafe internal static CSite* crc(CLocation* @this)
	{
		return (CSite*)*(int*)((byte*)@this + 32);
	}

	unsafe internal static CMappa* cre(CLocation* @this)
	{
		return (CMappa*)*(int*)((byte*)@this + 36);
	}

	unsafe internal static CObject* crf()
	{
		// If construction throws, the raw block is freed and the exception rethrown. A failed
		// allocation returns null.
		var mainFrame = (CMainFrame*)@new(16988u);
		CMainFrame* pMainFrame = null;
		if (mainFrame != null)
		{
			try
			{
				pMainFrame = crl(mainFrame);
			}
			catch
			{
				cmt(mainFrame);
				throw;
			}
		}
		return (CObject*)pMainFrame;
	}

	unsafe internal static CRuntimeClass* crg()
	{
		return ety();
	}

	unsafe internal static AFX_MSGMAP* crj(CMainFrame* @this)
	{
		return crk();
	}

	unsafe internal static int crp(CMainFrame* @this, tagCREATESTRUCTW* cs)
	{
		int returnValue;
		if (etc((CFrameWndEx *) @this, cs) != 0)
			returnValue = 1;
		else
			returnValue = 0;
		return returnValue;
	}

	unsafe internal static void crx(CToolbarLabel* @this)
	{
		erx((CMFCToolBarButton*)@this);
	}

	unsafe internal static void cry(CToolbarLabelMsg* @this)
	{
		erx((CMFCToolBarButton*)@this);
	}

	unsafe internal static void crz(CMainFrame* @this)
	{
	}

	unsafe internal static void csg(CMainFrame* @this)
	{
	}

	unsafe internal static void csk(CMainFrame* @this, int nIndex)
	{
		var menuCombo = (CMFCToolBarComboBoxButton*)CMFCToolBar_GetButton(32815u, 0);
		// The toolbar is redrawn only when the combo selection actually changes.
		if (menuCombo != null && *(int*)((byte*)menuCombo + 116) != nIndex)
		{
			esd(menuCombo, nIndex, 1);
			erv((CMFCToolBar*)((byte*)@this + 7676));
		}
	}

	unsafe internal static void cso(CMainFrame* @this, int bErase)
	{
		InvalidateRect((HWND__*)*(int*)((byte*)@this + 15228), (tagRECT*)null, bErase);
		InvalidateRect((HWND__*)*(int*)((byte*)@this + 16124), (tagRECT*)null, bErase);
	}

	unsafe internal static int ctr(CFrameWndEx* @this, CDockablePane* l)
	{
		return 1;
	}

	unsafe internal static int cts(CFrameWndEx* @this, CPaneFrameWnd* l)
	{
		return 1;
	}

	unsafe internal static int ctt(CFrameWndEx* @this, CMFCPopupMenu* l, CPane* p)
	{
		return 1;
	}

	unsafe internal static void ctu(CFrameWndEx* @this, CDC* l, CMFCPopupMenu* p, CRect* r)
	{
	}

	unsafe internal static int ctv(CFrameWndEx* @this, CMFCToolBarButton* l, ATL.ab* p)
	{
		return 0;
	}

	unsafe internal static int ctw(CFrameWndEx* @this, CMFCToolBarButton* l, tagTOOLINFOW* p)
	{
		return 0;
	}

	unsafe internal static int ctx(CFrameWndEx* @this, CMFCPopupMenu* pMenuPane, uint uiToolbarID)
	{
		erk((CFrameImpl*)((byte*)@this + 292), pMenuPane, uiToolbarID);
		return 1;
	}

	unsafe internal static void cty(CWnd* @this, int bErase)
	{
		InvalidateRect((HWND__*)*(int*)((byte*)@this + 32), (tagRECT*)null, bErase);
	}

	unsafe internal static int cua(CMFCToolBarEditBoxButton* @this)
	{
		int returnValue;
		var pWnd = (CWnd*)*(int*)((byte*)@this + 120);
		// Returns 0 only when the edit window exists, has a handle and has that style bit set.
		if (pWnd != null && *(int*)((byte*)pWnd + 32) != 0 && (esa(pWnd) & 268435456u) != 0u)
			returnValue = 0;
		else
			returnValue = 1;
		return returnValue;
	}

	unsafe internal static void cub(CMFCToolBarComboBoxButton* @this, int bEnable)
	{
		var pWnd = (CWnd*)*(int*)((byte*)@this + 180);
		// Windows without a handle are skipped, so a call made before creation changes nothing.
		if (pWnd != null && *(int*)((byte*)pWnd + 32) != 0)
			eqm(pWnd, bEnable);
		var pOtherWnd = (CWnd*)*(int*)((byte*)@this + 176);
		if (pOtherWnd != null && *(int*)((byte*)pOtherWnd + 32) != 0)
			eqm(pOtherWnd, bEnable);
	}

	unsafe internal static CRect* cuf(CRect* p, int l, int t, int r, int b)
	{
		*(int*)p = l;
		*(int*)((byte*)p + 4) = t;
		*(int*)((byte*)p + 8) = r;
		*(int*)((byte*)p + 12) = b;
		return p;
	}

	unsafe internal static CRuntimeClass* cug()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static float cum(CMappa* @this)
	{
		return *(float*)((byte*)@this + 8);
	}

	unsafe internal static float cun(CMappa* @this)
	{
		return *(float*)((byte*)@this + 12);
	}

	unsafe internal static float cuo(CMappa* @this)
	{
		return *(float*)((byte*)@this + 16);
	}

	unsafe internal static float cup(CMappa* @this)
	{
		return *(float*)((byte*)@this + 20);
	}

	unsafe internal static void cut(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	unsafe internal static CWnd* cuv(CResizablePage* @this)
	{
		// Steps back from this base to the enclosing CWnd. The offset depends on class layout and
		// must change with it.
		return (CWnd*)((byte*)@this - 168);
	}

	/// <summary>
	/// Injects Shift+Tab into whichever window has focus. Shift goes down first and comes up first,
	/// and the Sleep blocks the calling thread for 150 ms.
	/// </summary>
	internal static void SendShiftTab()
	{
		keybd_event(16, 0, 0u, 0u);
		keybd_event(9, 0, 0u, 0u);
		Sleep(150u);
		keybd_event(16, 0, 2u, 0u);
		keybd_event(9, 0, 2u, 0u);
	}

	unsafe internal static CObject* cuw()
	{
		// Uses the same allocate-then-construct pattern as crf.
		var obj = (CEventPage1*)@new(272u);
		CEventPage1* pObject = null;
		if (obj != null)
		{
			try
			{
				pObject = cvc(obj);
			}
			catch
			{
				cmt(obj);
				throw;
			}
		}
		return (CObject*)pObject;
	}

	unsafe internal static CRuntimeClass* cux()
	{
		return deu();
	}

	unsafe internal static CRuntimeClass* cva()
	{
		return deu();
	}

	unsafe internal static void cvf(CEventPage1* @this, CDataExchange* pDX)
	{
		DDX_Text(pDX, 1066, (ATL.ab*)((byte*)@this + 200));
		DDX_Text(pDX, 1067, (ATL.ab*)((byte*)@this + 204));
		DDX_Text(pDX, 1068, (ATL.ab*)((byte*)@this + 208));
		DDX_Text(pDX, 1069, (ATL.ab*)((byte*)@this + 212));
		DDX_Text(pDX, 1070, (ATL.ab*)((byte*)@this + 216));
		DDX_Text(pDX, 1071, (ATL.ab*)((byte*)@this + 220));
		DDX_Text(pDX, 1072, (ATL.ab*)((byte*)@this + 224));
		DDX_Text(pDX, 1073, (ATL.ab*)((byte*)@this + 228));
		DDX_Text(pDX, 1074, (ATL.ab*)((byte*)@this + 232));
		DDX_Text(pDX, 1075, (ATL.ab*)((byte*)@this + 236));
		DDX_Text(pDX, 1076, (ATL.ab*)((byte*)@this + 240));
		DDX_Text(pDX, 1077, (ATL.ab*)((byte*)@this + 244));
		DDX_Text(pDX, 1078, (ATL.ab*)((byte*)@this + 248));
		DDX_Text(pDX, 1079, (ATL.ab*)((byte*)@this + 252));
		DDX_Text(pDX, 1080, (ATL.ab*)((byte*)@this + 256));
		DDX_Text(pDX, 1081, (ATL.ab*)((byte*)@this + 260));
		DDX_Text(pDX, 1082, (ATL.ab*)((byte*)@this + 264));
		DDX_Text(pDX, 1056, (ATL.ab*)((byte*)@this + 268));
	}

	unsafe internal static int cvi(CEventPage1* @this)
	{
		int result = etz((CPropertyPage *) @this);
		// The message is posted rather than sent, so it is handled only after this activation
		// returns.
		PostMessageW((HWND__*)*(int*)((byte*)@this + 32), 32770u, 0u, 0);
		return result;
	}

	/// <summary>
	/// Ignores both parameters and always returns 0.
	/// </summary>
	unsafe internal static int cvj(CEventPage1* @this, uint wParam, int lParam)
	{
		SendShiftTab();
		return 0;
	}

	unsafe internal static void cvn(CEventPage3* @this, CDataExchange* pDX)
	{
		DDX_Text(pDX, 1055, (ATL.ab*)((byte*)@this + 200));
	}

	unsafe internal static int cvq(CEventPage3* @this)
	{
		int result = etz((CPropertyPage *) @this);
		PostMessageW((HWND__*)*(int*)((byte*)@this + 32), 32770u, 0u, 0);
		return result;
	}

	unsafe internal static int cvr(CEventPage3* @this, uint wParam, int lParam)
	{
		SendShiftTab();
		return 0;
	}

	unsafe internal static CWnd* cvu(CResizableSheet* @this)
	{
		return (CWnd*)((byte*)@this - 204);
	}

	unsafe internal static CRuntimeClass* cvv()
	{
		return dfg();
	}

	unsafe internal static ATL.ab* cwi(CTablePositionApp* @this)
	{
		return (ATL.ab*)((byte*)@this + 288);
	}

	unsafe internal static CRuntimeClass* cwj()
	{
		return eqw();
	}

	unsafe internal static void cwo(CNewDlg* @this, CDataExchange* pDX)
	{
	}

	unsafe internal static AFX_MSGMAP* cwp(CNewDlg* @this)
	{
		return cwq();
	}

	unsafe internal static int cww(CComboBox* @this)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 327u, 0u, 0);
	}

	unsafe internal static int cwx(CComboBox* @this, int nSelect)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 334u, (uint)nSelect, 0);
	}

	unsafe internal static CRuntimeClass* cwy()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static void cxd(CPage* @this, uint nPage)
	{
		*(int*)((byte*)@this + 4) = (int)nPage;
	}

	unsafe internal static uint cxe(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 8));
	}

	unsafe internal static void cxe(CPage* @this, uint nStartEvt)
	{
		*(int*)((byte*)@this + 8) = (int)nStartEvt;
	}

	unsafe internal static uint cxf(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 12));
	}

	unsafe internal static void cxf(CPage* @this, uint nEndEvt)
	{
		*(int*)((byte*)@this + 12) = (int)nEndEvt;
	}

	unsafe internal static uint cxg(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 16));
	}

	unsafe internal static void cxg(CPage* @this, uint nStartTbl)
	{
		*(int*)((byte*)@this + 16) = (int)nStartTbl;
	}

	unsafe internal static uint cxh(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 20));
	}

	unsafe internal static void cxh(CPage* @this, uint nEndTbl)
	{
		*(int*)((byte*)@this + 20) = (int)nEndTbl;
	}

	unsafe internal static CWnd* cxi(CResizableDialog* @this)
	{
		return (CWnd*)((byte*)@this - 148);
	}

	unsafe internal static CRuntimeClass* cxj()
	{
		return euk();
	}
}
