/*
 * Supplies low-level helpers for a list control that colors and sorts its rows, along with string
 * tests, a wide-to-multibyte conversion buffer, and field accessors and handlers for dialogs,
 * property pages, frame windows and data objects. Objects are reached through fixed byte offsets,
 * and the window wrappers here read their window handle at offset 32 and pass it to SendMessageW.
 * Each list row owns an ItemData block attached by ColoredListCtrl_SetItemStrings.
 * ColoredListCtrl_FreeItemMemory releases that block, and ColoredListCtrl_OnDestroy and
 * ColoredListCtrl_DeleteAllItems call it for every row while the window still answers messages.
 * Conversion runs CW2AEX_Init, which sizes its buffer through AtlConvAllocMemory, and then
 * CW2AEX_Destruct frees any heap block; errors become exceptions through AtlThrowLastWin32 and
 * AtlThrow.
 */
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Returns the class's static message map whatever instance is passed in.
	/// </summary>
	unsafe internal static AFX_MSGMAP* ColoredListCtrl_GetMessageMap(CColoredListCtrl* @this)
	{
		return ColoredListCtrl_GetThisMessageMap();
	}

	unsafe internal static void ColoredListCtrl_PreSubclassWindow(CColoredListCtrl* @this)
	{
		// The base subclassing runs first. The list's header control, if there is one, is then
		// attached to the sort-header object embedded at offset 132, so the header's messages and
		// sort arrow go through that object.
		CWnd_PreSubclassWindow((CWnd *) @this);
		var pHeader = (CWnd *) CListCtrl_GetHeaderCtrl((CListCtrl *) @this);
		// Offset 32 of the header wrapper holds its window handle. When there is no header, a null
		// handle is passed on to CWnd_SubclassWindow.
		var hWndHeader = pHeader == null ? null : (HWND__*)*(int*)((byte*)pHeader + 32);
		CWnd_SubclassWindow((CWnd *) ((byte*)@this + 132), hWndHeader);
	}

	/// <summary>
	/// Handles custom-draw notifications laid out as NMLVCUSTOMDRAW: offset 12 is the draw stage,
	/// 36 the item index, 48 the text color, 52 the background color and 56 the subitem. The
	/// control prepaint stage (1) asks for item notifications, and the item prepaint stage (65537)
	/// sets text color 0 and asks for subitem notifications. The subitem stage (196609) picks the
	/// colors, and any other stage leaves the result at 0.
	/// </summary>
	unsafe internal static void ColoredListCtrl_OnCustomDraw(CColoredListCtrl* @this, tagNMHDR* pNMHDR, int* pResult)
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
			// Only the subitem whose index equals the int at offset 128 gets the text color stored
			// at offset 124. Every other column is drawn with COLORREF 0, which is black.
			if (*(int*)((byte*)pNMHDR + 56) == *(int*)((byte*)@this + 128))
				*(int*)((byte*)pNMHDR + 48) = *(int*)((byte*)@this + 124);
			else
				*(int*)((byte*)pNMHDR + 48) = 0;
			// Background colors alternate by row. Odd indexes such as 1 and 3 use the color at
			// offset 120, and even ones such as 0 and 2 use offset 116.
			if (iItem % 2 != 0)
				*(int*)((byte*)pNMHDR + 52) = *(int*)((byte*)@this + 120);
			else
				*(int*)((byte*)pNMHDR + 52) = *(int*)((byte*)@this + 116);
			*pResult = 0;
		}
	}

	unsafe internal static void ColoredListCtrl_OnColumnClick(CColoredListCtrl* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		// Offset 16 of the NMLISTVIEW notification is the clicked column.
		var nSortColumn = *(int*)((byte*)pNMHDR + 16);
		int NewSortAscending;
		// Clicking the sorted column again flips the direction, and any other column starts
		// ascending. Example: with column 2 ascending, clicking 2 gives descending, and clicking 3
		// next gives column 3 ascending.
		if (nSortColumn == *(int*)((byte*)@this + 316))
			NewSortAscending = *(int*)((byte*)@this + 320) == 0 ? 1 : 0;
		else
			NewSortAscending = 1;
		*(int*)((byte*)@this + 316) = nSortColumn;
		*(int*)((byte*)@this + 320) = NewSortAscending;
		// Column and direction are stored before the header arrow is set and before the sort
		// message, which passes this list and ColoredListCompareProc.
		SortHeaderCtrl_SetSortArrow((CSortHeaderCtrl *) ((byte*)@this + 132), nSortColumn, NewSortAscending);
		// LVM_SORTITEMS (4144) calls ColoredListCompareProc with the item data of two rows at a
		// time plus this object, and it finishes sorting before SendMessageW returns.
		SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4144u, (uint)@this, ColoredListCompareProc);
		*pResult = 0;
	}

	/// <summary>
	/// The row takes ownership of arrpsz and every string in it. ColoredListCtrl_FreeItemMemory frees them with delete_array, so the
	/// array must hold ColoredListCtrl_GetColumnCount() entries.
	/// </summary>
	unsafe internal static int ColoredListCtrl_SetItemStrings(CColoredListCtrl* @this, int iItem, char** arrpsz)
	{
		// The 8-byte ItemData keeps the string array pointer in its first int and a second int
		// that stays 0.
		var pData = (ItemData*)@new(8u);
		if (pData != null)
		{
			*(int*)pData = 0;
			*(int*)((byte*)pData + 4) = 0;
		}
		*(int*)pData = (int)arrpsz;
		// Mask 4 (LVIF_PARAM) sets only the row's item data, to the ItemData address. Text and
		// other row fields are left as they were.
		return CListCtrl_SetItem((CListCtrl *) @this, iItem, 0, 4u, null, 0, 0u, 0u, (int)pData);
	}

	/// <summary>
	/// Sorts by the given column and direction without the toggle that
	/// ColoredListCtrl_OnColumnClick applies. The values stored at 316 and 320 are what the next
	/// header click compares against.
	/// </summary>
	unsafe internal static void ColoredListCtrl_SortColumn(CColoredListCtrl* @this, int iColumn, int bAscending)
	{
		*(int*)((byte*)@this + 316) = iColumn;
		*(int*)((byte*)@this + 320) = bAscending;
		SortHeaderCtrl_SetSortArrow((CSortHeaderCtrl *) ((byte*)@this + 132), iColumn, bAscending);
		SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4144u, (uint)@this, ColoredListCompareProc);
	}

	unsafe internal static void ColoredListCtrl_OnDestroy(CColoredListCtrl* @this)
	{
		// Each row's memory is freed before the base OnDestroy runs, because FreeItemMemory reads
		// and resets item data through the list window's messages.
		var nItem = 0;
		var wnd = (HWND__*)*(int*)((byte*)@this + 32);
		// The handle and the item count (LVM_GETITEMCOUNT, 4100) are fetched again on every pass.
		// No rows are removed, so indexes 0 to count - 1 are each visited once, and an empty list
		// skips the loop.
		if (0 < SendMessageW(wnd, 4100u, 0u, 0))
			do
			{
				ColoredListCtrl_FreeItemMemory(@this, nItem);
				nItem = nItem + 1;
				wnd = (HWND__*)*(int*)((byte*)@this + 32);
			}
			while (nItem < SendMessageW(wnd, 4100u, 0u, 0));
		CWnd_OnDestroy((CWnd *) @this);
	}

	/// <summary>
	/// Frees a row's strings and its ItemData, then sets the row's item data to 0, so a repeat call
	/// finds null and only clears it again. It frees exactly as many strings as the count at offset
	/// 312, which ColoredListCtrl_GetColumnCount also returns.
	/// </summary>
	unsafe internal static void ColoredListCtrl_FreeItemMemory(CColoredListCtrl* @this, int iItem)
	{
		int num;
		var itemData = (ItemData*)CListCtrl_GetItemData((CListCtrl *) @this, iItem);
		if (itemData != null)
		{
			// The first field of ItemData is the string array that ColoredListCtrl_SetItemStrings
			// stored.
			var ppszStrings = (char**)*(int*)itemData;
			num = 0;
			// With a column count of 0 or less, no strings are freed, only the array and the
			// ItemData.
			if (0 < *(int*)((byte*)@this + 312))
				do
				{
					delete_array(ppszStrings[num]);
					num = num + 1;
				}
				while (num < *(int*)((byte*)@this + 312));
			delete_array((char*)ppszStrings);
			CObject_Delete(itemData);
		}
		// Runs even when the item data was already null.
		CListCtrl_SetItem((CListCtrl *) @this, iItem, 0, 4u, null, 0, 0u, 0u, 0);
	}

	/// <summary>
	/// Uses the same release loop as ColoredListCtrl_OnDestroy, but returns the result of the final message instead of
	/// calling CWnd_OnDestroy.
	/// </summary>
	unsafe internal static int ColoredListCtrl_DeleteAllItems(CColoredListCtrl* @this)
	{
		var nItem = 0;
		var wnd = (HWND__*)*(int*)((byte*)@this + 32);
		if (0 < SendMessageW(wnd, 4100u, 0u, 0))
			do
			{
				ColoredListCtrl_FreeItemMemory(@this, nItem);
				nItem = nItem + 1;
				wnd = (HWND__*)*(int*)((byte*)@this + 32);
			}
			while (nItem < SendMessageW(wnd, 4100u, 0u, 0));
		// LVM_DELETEALLITEMS (4105) is sent only after every row's memory has been released,
		// because the item data can no longer be fetched once the rows are gone.
		int num = SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4105u, 0u, 0);
		return num;
	}

	/// <summary>
	/// Accepts strings made only of digits, '.' and ',' in any order and count, so "1.234,5" and
	/// ".." both pass, while "-3" or a space fails. An empty string returns true because the loop
	/// never runs. The length is recomputed with lstrlenW on each pass.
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
	/// Checks shape only: exactly 10 characters, with digits at positions 0-1, 3-4 and 6-9 and '/'
	/// at positions 2 and 5. Values are not range-checked, so "99/99/0000" passes, while any
	/// single-digit field fails on length or position.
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

	unsafe internal static void CW2AEX_Destruct(ATL.CW2AEX* @this)
	{
		// The first field is the active buffer pointer, and the inline buffer starts at offset 4.
		// A pointer anywhere else came from calloc or _recalloc in AtlConvAllocMemory and is
		// freed.
		var pBuffer = (sbyte*)*(int*)@this;
		if (pBuffer != (sbyte*)((byte*)@this + 4))
			free((void*)pBuffer);
	}

	/// <summary>
	/// Converts a wide string, terminator included, to the given code page in a buffer owned by the
	/// object. A null input stores a null pointer and converts nothing.
	/// </summary>
	unsafe internal static void CW2AEX_Init(ATL.CW2AEX* @this, char* psz, uint nConvertCodePage)
	{
		if (psz == null)
			*(int*)@this = 0;
		else
		{
			var nLength = 0;
			var nInputCharNum = lstrlenW(psz) + 1;
			// The first guess is four output bytes per input unit. "abc" gives 4 units and 16
			// bytes, which fits the 128-byte inline buffer; 40 units need 160 bytes and a heap
			// block.
			nLength = nInputCharNum * 4;
			AtlConvAllocMemory((sbyte**)@this, nLength, (sbyte*)@this + 4, 128);
			var num = WideCharToMultiByte(nConvertCodePage, 0u, psz, nInputCharNum, (sbyte*)*(int*)@this, nLength, null, null);
			if (0 == num)
			{
				var converted = false;
				// Only on this error is the exact size requested, with a null output and zero
				// length, and the conversion retried. Any other failure, or a failed retry, throws
				// through AtlThrowLastWin32.
				if (GetLastError() == 122u)
				{
					// With a null output and length 0, WideCharToMultiByte returns the bytes
					// needed instead of converting.
					nLength = WideCharToMultiByte(nConvertCodePage, 0u, psz, nInputCharNum, null, 0, null, null);
					AtlConvAllocMemory((sbyte**)@this, nLength, (sbyte*)@this + 4, 128);
					converted = 0 != WideCharToMultiByte(nConvertCodePage, 0u, psz, nInputCharNum, (sbyte*)*(int*)@this, nLength, null, null);
				}
				if (!converted)
					AtlThrowLastWin32();
			}
		}
	}

	/// <summary>
	/// Keeps *ppBuff pointing at either the caller's fixed buffer or a heap block; CW2AEX_Destruct relies on
	/// this to free only heap blocks. Sizes up to nFixedBufferLength move back to the fixed buffer
	/// and release any heap block.
	/// </summary>
	unsafe internal static void AtlConvAllocMemory(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
	{
		// Each bad argument raises E_INVALIDARG (-2147024809) through AtlThrow before any memory
		// is touched.
		if (ppBuff == null)
			AtlThrow(-2147024809);
		if (nLength < 0)
			AtlThrow(-2147024809);
		if (pszFixedBuffer == null)
			AtlThrow(-2147024809);
		// b is the current buffer, and there are four cases: heap to inline, heap to a resized
		// heap block, inline staying inline, and inline to a new calloc block. With a 128-byte
		// inline buffer, a request of 100 stays inline and a request of 300 uses the heap.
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
				// On failure AtlThrow throws before the assignment, so *ppBuff still owns the old
				// block.
				var pNew = (sbyte*)_recalloc((void*)b, (uint)nLength, 1u);
				// This is the code that AtlThrow turns into a memory exception.
				if (pNew == null)
					AtlThrow(-2147024882);
				*ppBuff = pNew;
			}
		}
		else if (nLength <= nFixedBufferLength)
			*ppBuff = pszFixedBuffer;
		else
			*ppBuff = (sbyte*)calloc((uint)nLength, 1u);
		// This final check also catches a failed calloc in the inline-to-heap case.
		if (*ppBuff == null)
			AtlThrow(-2147024882);
	}

	unsafe internal static void AtlThrowLastWin32()
	{
		// Positive error codes keep their low 16 bits under 0x80070000, so error 5 becomes
		// 0x80070005. A value of 0, or any value already negative as an int, passes through
		// unchanged.
		var hr = (int)(uint)GetLastError();
		if (0 < hr)
			hr = hr & 65535 | -2147024896;
		AtlThrow(hr);
	}

	/// <summary>
	/// E_OUTOFMEMORY (-2147024882) becomes an MFC memory exception, and every other code becomes an
	/// OLE exception carrying that code.
	/// </summary>
	unsafe internal static void AtlThrow(int hr)
	{
		if (hr == -2147024882)
			AfxThrowMemoryException();
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// The CObject serialize, validity and dump overrides and CWnd_DoDataExchange below do nothing.
	/// </summary>
	unsafe internal static void CObject_Serialize(CObject* @this, CArchive* ar)
	{
	}

	unsafe internal static void CObject_AssertValid(CObject* @this)
	{
	}

	unsafe internal static void CObject_Dump(CObject* @this, CDumpContext* dc)
	{
	}

	unsafe internal static void CWnd_DoDataExchange(CWnd* @this, CDataExchange* pDX)
	{
	}

	/// <summary>
	/// Disabling the window blocks its mouse and keyboard input until CWnd_EndModalState enables it
	/// again.
	/// </summary>
	unsafe internal static void CWnd_BeginModalState(CWnd* @this)
	{
		EnableWindow((HWND__*)*(int*)((byte*)@this + 32), 0);
	}

	unsafe internal static void CWnd_EndModalState(CWnd* @this)
	{
		EnableWindow((HWND__*)*(int*)((byte*)@this + 32), 1);
	}

	/// <summary>
	/// Returns the pointer stored at offset 64, not the address of that field.
	/// </summary>
	unsafe internal static CObArray* cka(CEvento* @this)
	{
		return (CObArray*)*(int*)((byte*)@this + 64);
	}

	/// <summary>
	/// This count at offset 312 also bounds the string loop in ColoredListCtrl_FreeItemMemory.
	/// </summary>
	unsafe internal static int ColoredListCtrl_GetColumnCount(CColoredListCtrl* @this)
	{
		return *(int*)((byte*)@this + 312);
	}

	/// <summary>
	/// Appends at the index equal to the current size at offset 8, so a 3-element array stores at
	/// index 3 and returns 3. CStringArray_SetAtGrow enlarges the array to hold it.
	/// </summary>
	unsafe internal static int CStringArray_Add(CStringArray* @this, ATL.CStringT* newElement)
	{
		var nIndex = *(int*)((byte*)@this + 8);
		CStringArray_SetAtGrow(@this, nIndex, newElement);
		return nIndex;
	}

	/// <summary>
	/// LB_SETCURSEL (390). Passing -1 clears the selection of a single-selection list box.
	/// </summary>
	unsafe internal static int CListBox_SetCurSel(CListBox* @this, int nSelect)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 390u, (uint)nSelect, 0);
	}

	/// <summary>
	/// LB_SETITEMDATA (410) stores the pointer value as item data. The list box never frees it.
	/// </summary>
	unsafe internal static int CListBox_SetItemDataPtr(CListBox* @this, int nIndex, void* pData)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 410u, (uint)nIndex, (int)pData);
	}

	/// <summary>
	/// LB_ADDSTRING (384) returns the new index, which in a sorted list box need not be the last.
	/// </summary>
	unsafe internal static int CListBox_AddString(CListBox* @this, char* lpszItem)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 384u, 0u, (int)lpszItem);
	}

	unsafe internal static CPoint* CPoint_Construct(CPoint* @this)
	{
		*(int*)@this = 0;
		*(int*)((byte*)@this + 4) = 0;
		return @this;
	}

	/// <summary>
	/// Follows the same append rule as CStringArray_Add, using the size at offset 8 as the new
	/// index.
	/// </summary>
	unsafe internal static int CObArray_Add(CObArray* @this, CObject* newElement)
	{
		var nIndex = *(int*)((byte*)@this + 8);
		CObArray_SetAtGrow(@this, nIndex, newElement);
		return nIndex;
	}

	unsafe internal static void* CObject_New(uint nSize)
	{
		return @new(nSize);
	}

	/// <summary>
	/// LVM_SETITEMW (4172) takes every setting from the LVITEMW structure.
	/// </summary>
	unsafe internal static int CListCtrl_SetItem(CListCtrl* @this, tagLVITEMW* pItem)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4172u, 0u, (int)pItem);
	}

	/// <summary>
	/// LVM_INSERTITEMW (4173) returns the new row's index, or -1 on failure.
	/// </summary>
	unsafe internal static int CListCtrl_InsertItem(CListCtrl* @this, tagLVITEMW* pItem)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 4173u, 0u, (int)pItem);
	}

	/// <summary>
	/// Sets a zero date value and a status of 0 at offset 8.
	/// </summary>
	unsafe internal static ATL.COleDateTime* COleDateTime_Construct(ATL.COleDateTime* @this)
	{
		*(double*)@this = 0d;
		*(int*)((byte*)@this + 8) = 0;
		return @this;
	}

	/// <summary>
	/// CB_ADDSTRING (323) returns the new item's index.
	/// </summary>
	unsafe internal static int CComboBox_AddString(CComboBox* @this, char* lpszString)
	{
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 323u, 0u, (int)lpszString);
	}

	unsafe internal static bool WString_Equals(ATL.CStringT* str1, char* psz2)
	{
		return WString_Compare(str1, psz2) == 0;
	}

	unsafe internal static bool WString_Equals(ATL.CStringT* str1, ATL.CStringT* str2)
	{
		// Compares against str2's buffer, so both overloads share WString_Compare and are true
		// only when it returns 0.
		return WString_Compare(str1, WString_CStr((ATL.CSimpleStringT *) str2)) == 0;
	}

	unsafe internal static int cmr(CRecordset* @this)
	{
		return *(int*)((byte*)@this + 200);
	}

	unsafe internal static void AFX_EXCEPTION_LINK_Destruct(AFX_EXCEPTION_LINK* link)
	{
		// The link argument is ignored.
		AfxTryCleanup();
	}

	unsafe internal static void CObject_Delete(void* p)
	{
		delete(p);
	}

	unsafe internal static CSize* CSize_Construct(CSize* @this, int initCX, int initCY)
	{
		*(int*)@this = initCX;
		*(int*)((byte*)@this + 4) = initCY;
		return @this;
	}

	/// <summary>
	/// The size is the same offset-8 field that CObArray_Add uses as the next index.
	/// </summary>
	unsafe internal static int CObArray_GetSize(CObArray* @this)
	{
		return *(int*)((byte*)@this + 8);
	}

	unsafe internal static CRuntimeClass* EventiDlg_GetBaseClass()
	{
		return CDialog_GetThisClass();
	}

	unsafe internal static void EventiDlg_DoDataExchange(CEventiDlg* @this, CDataExchange* pDX)
	{
		// Binds date picker 1013 to the COleDateTime at offset 184, edits 1018 and 1019 to the
		// strings at 196 and 204, check box 1014 to the int at 212, and control 1017 to the list
		// object at 224, which DDX_Control subclasses on the first exchange.
		DDX_DateTimeCtrl(pDX, 1013, (ATL.COleDateTime*)((byte*)@this + 184));
		DDX_Text(pDX, 1018, (ATL.CStringT*)((byte*)@this + 196));
		DDX_Text(pDX, 1019, (ATL.CStringT*)((byte*)@this + 204));
		DDX_Check(pDX, 1014, (int*)((byte*)@this + 212));
		DDX_Control(pDX, 1017, (CWnd*)((byte*)@this + 224));
	}

	unsafe internal static AFX_MSGMAP* EventiDlg_GetMessageMap(CEventiDlg* @this)
	{
		return EventiDlg_GetThisMessageMap();
	}

	unsafe internal static int EventiDlg_OnInitDialog(CEventiDlg* @this)
	{
		// The base initialization runs first so the controls exist before EventiDlg_Init and
		// EventiDlg_Refresh use them. Returning 1 lets the dialog manager set the default focus.
		CDialog_OnInitDialog((CDialog*)@this);
		EventiDlg_Init(@this);
		EventiDlg_Refresh(@this);
		return 1;
	}

	unsafe internal static void EventiDlg_OnClickedCheck(CEventiDlg* @this)
	{
		// Clicking the check box and changing the date both reload the dialog through
		// EventiDlg_Refresh.
		EventiDlg_Refresh(@this);
	}

	unsafe internal static void EventiDlg_OnDateTimeChange(CEventiDlg* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		EventiDlg_Refresh(@this);
		*pResult = 0;
	}

	unsafe internal static void EventiDlg_OnCheckSelectedRow(CEventiDlg* @this, tagNMHDR* pNMHDR, int* pResult)
	{
		int i, j;
		var bEnableOK = 0;
		i = 0;
		// Offset 256 equals 224 + 32, the window handle of the list object at 224, so every
		// message here goes to the same list whose checks are read.
		var wnd = (HWND__*)*(int*)((byte*)@this + 256);
		if (0 < SendMessageW(wnd, 4100u, 0u, 0))
			do
			{
				// LVM_GETITEMSTATE (4140) with mask 2 (LVIS_SELECTED) returns 2 only for a
				// selected row.
				var nSelectedFlag = SendMessageW((HWND__*)*(int*)((byte*)@this + 256), 4140u, (uint)i, 2);
				if (nSelectedFlag == 2)
				{
					// Only the first selected row is passed to CListCtrl_SetCheck; the break stops after it.
					CListCtrl_SetCheck((CListCtrl*)((byte*)@this + 224), i, 1);
					break;
				}
				i = i + 1;
				wnd = (HWND__*)*(int*)((byte*)@this + 256);
			}
			while (i < SendMessageW(wnd, 4100u, 0u, 0));
		// The second pass stops at the first checked row of any origin, including rows checked
		// before this call.
		j = 0;
		var wnd2 = (HWND__*)*(int*)((byte*)@this + 256);
		if (0 < SendMessageW(wnd2, 4100u, 0u, 0))
			do
			{
				if (CListCtrl_GetCheck((CListCtrl*)((byte*)@this + 224), j) != 0)
				{
					bEnableOK = 1;
					break;
				}
				j = j + 1;
				wnd2 = (HWND__*)*(int*)((byte*)@this + 256);
			}
			while (j < SendMessageW(wnd2, 4100u, 0u, 0));
		// The control with ID 1 is enabled only if CListCtrl_GetCheck returns nonzero for at least one row. An
		// empty list leaves it disabled.
		CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)@this, 1), bEnableOK);
		*pResult = 0;
	}

	unsafe internal static int CDialog_Create(CDialog* @this, uint nIDTemplate, CWnd* pParentWnd)
	{
		// Puts the numeric ID in the low word of a resource-name pointer, as MAKEINTRESOURCE does,
		// so ID 130 becomes pointer value 130.
		return CDialog_Create(@this, (char*)(ushort)nIDTemplate, pParentWnd);
	}

	unsafe internal static void CWnd_UpdateWindow(CWnd* @this)
	{
		UpdateWindow((HWND__*)*(int*)((byte*)@this + 32));
	}

	unsafe internal static void CWnd_SetRedraw(CWnd* @this, int bRedraw)
	{
		// WM_SETREDRAW (11): 0 stops repainting and nonzero resumes it. Changes made meanwhile
		// still need an invalidation to appear.
		SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 11u, (uint)bRedraw, 0);
	}

	unsafe internal static CWinApp* AfxGetApp()
	{
		// Reads the application pointer from offset 4 of the module state.
		return (CWinApp*)*(int*)((byte*)AfxGetModuleState() + 4);
	}

	unsafe internal static CRuntimeClass* Evento_GetBaseClass()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static int Evento_IsEqual(CEvento* @this, CEvento* evento)
	{
		// Only the strings at offset 4 are compared; no other field counts toward equality.
		return WString_Compare((ATL.CStringT*)((byte*)@this + 4), WString_CStr((ATL.CSimpleStringT *) ((byte*)evento + 4))) == 0 ? 1 : 0;
	}

	unsafe internal static uint coi(CEvento* @this)
	{
		// _wtoi turns non-numeric text into 0. A negative value such as "-1" becomes 4294967295
		// after the cast to uint.
		return (uint)_wtoi(WString_CStr((ATL.CSimpleStringT *) ((byte*)@this + 28)));
	}

	unsafe internal static uint cok(CEvento* @this)
	{
		return (uint)_wtoi(WString_CStr((ATL.CSimpleStringT *) ((byte*)@this + 32)));
	}

	unsafe internal static uint col(CEvento* @this)
	{
		return (uint)(*(int*)((byte*)@this + 36));
	}

	unsafe internal static uint com(CEvento* @this)
	{
		return (uint)(*(int*)((byte*)@this + 40));
	}

	/// <summary>
	/// The getter and setter share the int at offset 60.
	/// </summary>
	unsafe internal static int Evento_CurrTable(CEvento* @this)
	{
		return *(int*)((byte*)@this + 60);
	}

	unsafe internal static void Evento_CurrTable(CEvento* @this, int nCurrTable)
	{
		*(int*)((byte*)@this + 60) = nCurrTable;
	}

	unsafe internal static void CStringArray_RemoveAll(CStringArray* @this)
	{
		// A grow size of -1 leaves the growth increment unchanged.
		CStringArray_SetSize(@this, 0, -1);
	}

	unsafe internal static ATL.CStringT* CStringArray_GetAt(CStringArray* @this, int nIndex)
	{
		ATL.CStringT* returnValue;
		// Element i sits at the data pointer (offset 4) plus 4 * i, so index 2 gives data + 8. An
		// index below 0, or at or past the size at offset 8, raises an invalid-argument exception.
		if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
			returnValue = (ATL.CStringT*)(nIndex * 4 + *(int*)((byte*)@this + 4));
		else
		{
			AfxThrowInvalidArgException();
			returnValue = null;
		}
		return returnValue;
	}

	unsafe internal static ATL.CStringT* CStringArray_ElementAt(CStringArray* @this, int nIndex)
	{
		// Applies the same bounds rule and address arithmetic as CStringArray_GetAt.
		ATL.CStringT* returnValue;
		if (nIndex >= 0 && nIndex < *(int*)((byte*)@this + 8))
			returnValue = (ATL.CStringT*)(nIndex * 4 + *(int*)((byte*)@this + 4));
		else
		{
			AfxThrowInvalidArgException();
			returnValue = null;
		}
		return returnValue;
	}

	unsafe internal static CStringArray* cpa(CGlobal* @this)
	{
		// cpa and cpc return the addresses of arrays embedded at offsets 104 and 124, not stored
		// pointers.
		return (CStringArray*)((byte*)@this + 104);
	}

	unsafe internal static CStringArray* cpc(CGlobal* @this)
	{
		return (CStringArray*)((byte*)@this + 124);
	}

	unsafe internal static void Global_SetMaxGuestForTable(CGlobal* @this, int nMaxGuestForTable)
	{
		// Negative counts are clamped before storing, so -5 is stored as 0; other values pass
		// unchanged.
		if (nMaxGuestForTable < 0)
			nMaxGuestForTable = 0;
		Global_StoreMaxGuestForTable(@this, nMaxGuestForTable);
	}

	unsafe internal static uint Global_GetMaxGuestForTable(CGlobal* @this)
	{
		return (uint)(*(int*)((byte*)@this + 48));
	}

	unsafe internal static uint cpu(CGlobal* @this)
	{
		// Each getter from here to cqg reads one int field between offsets 52 and 100. The uint
		// getters cast it, and the others return it as stored.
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

	unsafe internal static float Global_Pow(CGlobal* @this, float fBase, int nPower)
	{
		// Multiplies or divides in double and rounds to float at each step. Base 2 with power 3
		// gives 8, power -2 gives 1/2/2 = 0.25, and power 0 gives 1 without using the base.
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
			// Negating and casting to uint turns int.MinValue into 2147483648 iterations rather
			// than a negative count.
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

	unsafe internal static float Global_Round(CGlobal* @this, float value, int digits)
	{
		// Scales, adds 0.5, floors and scales back. 3.14159 with 2 digits gives floor(314.659) =
		// 314, then 3.14. Negative digits divide, so 1234 with -2 gives floor(12.84) = 12, then
		// 1200. Halves go upward: -2.5 with 0 digits gives -2.
		float baseMultiplier = Global_Pow(@this, 10, digits);
		return (float)(System.Math.Floor((double)baseMultiplier * (double)value + 0.5) / (double)baseMultiplier);
	}

	unsafe internal static float Global_PixelToCm(CGlobal* @this, float fPixel, float fDPI)
	{
		// Converts pixels to inches, multiplies by 254 and adds 0.5 without truncating, so 75
		// pixels at 150 DPI give 127, returned as 127.5. A DPI of 0 yields infinity or NaN.
		return (float)((double)(float)((double)(float)((double)fPixel / (double)fDPI) * 254.0) + 0.5);
	}

	/// <summary>
	/// This is the inverse of Global_PixelToCm: 508 units at 150 DPI gives 2 * 150 = 300, plus 0.5 = 300.5.
	/// </summary>
	unsafe internal static float Global_CmToPixel(CGlobal* @this, float fCm, float fDPI)
	{
		return (float)((double)(float)((double)(float)(fCm / 254.0) * (double)fDPI) + 0.5);
	}

	unsafe internal static int Global_IsDigitsOnly(CGlobal* @this, ATL.CStringT* str)
	{
		var i = 0;
		var returnValue = 1;
		i = 0;
		// Only ASCII '0' to '9' (48 to 57) pass, so unlike IsNumber a '.' or ',' fails. Scanning
		// goes on after a failure, but the result stays 0. "123" gives 1, "12a" gives 0, and an
		// empty string gives 1.
		if (0 < WString_GetLength((ATL.CSimpleStringT *) str))
			do
			{
				if (WString_GetAt((ATL.CSimpleStringT *) str, i) < 48u || WString_GetAt((ATL.CSimpleStringT *) str, i) > 57u)
					returnValue = 0;
				i = i + 1;
			}
			while (i < WString_GetLength((ATL.CSimpleStringT *) str));
		return returnValue;
	}

	unsafe internal static CRuntimeClass* Location_GetBaseClass()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static int Location_IsEqual(CLocation* @this, CLocation* location)
	{
		// Follows the same rule as Evento_IsEqual: only the strings at offset 4 are compared.
		return WString_Compare((ATL.CStringT*)((byte*)@this + 4), WString_CStr((ATL.CSimpleStringT *) ((byte*)location + 4))) == 0 ? 1 : 0;
	}

	unsafe internal static CSite* Location_GetSite(CLocation* @this)
	{
		// Returns the pointer stored at offset 32; Location_GetMappa reads offset 36 the same way.
		return (CSite*)*(int*)((byte*)@this + 32);
	}

	unsafe internal static CMappa* Location_GetMappa(CLocation* @this)
	{
		return (CMappa*)*(int*)((byte*)@this + 36);
	}

	unsafe internal static CObject* MainFrame_CreateObject()
	{
		// Allocates the 16988-byte frame and constructs it in place. A null allocation returns
		// null, and a constructor exception frees the raw block before rethrowing.
		var mainFrame = (CMainFrame*)@new(16988u);
		CMainFrame* pMainFrame = null;
		if (mainFrame != null)
		{
			try
			{
				pMainFrame = MainFrame_Construct(mainFrame);
			}
			catch
			{
				CObject_Delete(mainFrame);
				throw;
			}
		}
		return (CObject*)pMainFrame;
	}

	unsafe internal static CRuntimeClass* MainFrame_GetBaseClass()
	{
		return CFrameWndEx_GetThisClass();
	}

	unsafe internal static AFX_MSGMAP* MainFrame_GetMessageMap(CMainFrame* @this)
	{
		return MainFrame_GetThisMessageMap();
	}

	unsafe internal static int MainFrame_PreCreateWindow(CMainFrame* @this, tagCREATESTRUCTW* cs)
	{
		int returnValue;
		// Reduces any nonzero base result to exactly 1.
		if (CFrameWndEx_PreCreateWindow((CFrameWndEx *) @this, cs) != 0)
			returnValue = 1;
		else
			returnValue = 0;
		return returnValue;
	}

	unsafe internal static void ToolbarLabel_Destruct(CToolbarLabel* @this)
	{
		// Both label destructors only run the base toolbar button destructor.
		CMFCToolBarButton_Destruct((CMFCToolBarButton*)@this);
	}

	unsafe internal static void ToolbarLabelMsg_Destruct(CToolbarLabelMsg* @this)
	{
		CMFCToolBarButton_Destruct((CMFCToolBarButton*)@this);
	}

	/// <summary>
	/// crz and csg do nothing.
	/// </summary>
	unsafe internal static void crz(CMainFrame* @this)
	{
	}

	unsafe internal static void csg(CMainFrame* @this)
	{
	}

	unsafe internal static void MainFrame_SelectMenuComboItem(CMainFrame* @this, int nIndex)
	{
		// Looks up the first toolbar button with command 32815 as a combo box button; offset 116
		// holds its current selection.
		var menuCombo = (CMFCToolBarComboBoxButton*)CMFCToolBar_GetButton(32815u, 0);
		// The item is selected, and erv called on the toolbar at offset 7676, only when the index
		// differs, so repeating the current index does nothing.
		if (menuCombo != null && *(int*)((byte*)menuCombo + 116) != nIndex)
		{
			CMFCToolBarComboBoxButton_SelectItem(menuCombo, nIndex, 1);
			erv((CMFCToolBar*)((byte*)@this + 7676));
		}
	}

	unsafe internal static void MainFrame_InvalidateBars(CMainFrame* @this, int bErase)
	{
		// Invalidates the whole client area of the two windows whose handles are at offsets 15228
		// and 16124, erasing backgrounds when bErase is nonzero.
		InvalidateRect((HWND__*)*(int*)((byte*)@this + 15228), (tagRECT*)null, bErase);
		InvalidateRect((HWND__*)*(int*)((byte*)@this + 16124), (tagRECT*)null, bErase);
	}

	/// <summary>
	/// These frame overrides return fixed values and nothing more: 1 for closing panes, mini frames
	/// and tear-off menus, 0 for tooltip text and hit testing.
	/// </summary>
	unsafe internal static int CFrameWndEx_OnCloseDockingPane(CFrameWndEx* @this, CDockablePane* l)
	{
		return 1;
	}

	unsafe internal static int CFrameWndEx_OnCloseMiniFrame(CFrameWndEx* @this, CPaneFrameWnd* l)
	{
		return 1;
	}

	unsafe internal static int CFrameWndEx_OnTearOffMenu(CFrameWndEx* @this, CMFCPopupMenu* l, CPane* p)
	{
		return 1;
	}

	unsafe internal static void CFrameWndEx_OnDrawMenuLogo(CFrameWndEx* @this, CDC* l, CMFCPopupMenu* p, CRect* r)
	{
	}

	unsafe internal static int CFrameWndEx_GetToolbarButtonToolTipText(CFrameWndEx* @this, CMFCToolBarButton* l, ATL.CStringT* p)
	{
		return 0;
	}

	unsafe internal static int CFrameWndEx_OnMenuButtonToolHitTest(CFrameWndEx* @this, CMFCToolBarButton* l, tagTOOLINFOW* p)
	{
		return 0;
	}

	unsafe internal static int CFrameWndEx_OnShowCustomizePane(CFrameWndEx* @this, CMFCPopupMenu* pMenuPane, uint uiToolbarID)
	{
		// Forwards to the frame implementation embedded at offset 292 and always reports the event
		// as handled.
		CFrameImpl_OnShowCustomizePane((CFrameImpl*)((byte*)@this + 292), pMenuPane, uiToolbarID);
		return 1;
	}

	unsafe internal static void CWnd_Invalidate(CWnd* @this, int bErase)
	{
		InvalidateRect((HWND__*)*(int*)((byte*)@this + 32), (tagRECT*)null, bErase);
	}

	unsafe internal static int CMFCToolBarEditBoxButton_HaveHotBorder(CMFCToolBarEditBoxButton* @this)
	{
		int returnValue;
		var pWnd = (CWnd*)*(int*)((byte*)@this + 120);
		// Style bit 268435456 is WS_VISIBLE. A live, visible edit window gives 0 for no hot
		// border; no window, no handle or a hidden window gives 1.
		if (pWnd != null && *(int*)((byte*)pWnd + 32) != 0 && (CWnd_GetStyle(pWnd) & 268435456u) != 0u)
			returnValue = 0;
		else
			returnValue = 1;
		return returnValue;
	}

	unsafe internal static void CMFCToolBarComboBoxButton_EnableWindow(CMFCToolBarComboBoxButton* @this, int bEnable)
	{
		// The windows at offsets 180 and 176 are each enabled or disabled separately, and each is
		// skipped when its wrapper or handle is null.
		var pWnd = (CWnd*)*(int*)((byte*)@this + 180);
		if (pWnd != null && *(int*)((byte*)pWnd + 32) != 0)
			CWnd_EnableWindow(pWnd, bEnable);
		var pOtherWnd = (CWnd*)*(int*)((byte*)@this + 176);
		if (pOtherWnd != null && *(int*)((byte*)pOtherWnd + 32) != 0)
			CWnd_EnableWindow(pOtherWnd, bEnable);
	}

	/// <summary>
	/// Stores left, top, right and bottom at offsets 0, 4, 8 and 12.
	/// </summary>
	unsafe internal static CRect* CRect_Construct(CRect* p, int l, int t, int r, int b)
	{
		*(int*)p = l;
		*(int*)((byte*)p + 4) = t;
		*(int*)((byte*)p + 8) = r;
		*(int*)((byte*)p + 12) = b;
		return p;
	}

	unsafe internal static CRuntimeClass* Mappa_GetBaseClass()
	{
		return CObject_GetThisClass();
	}

	unsafe internal static float cum(CMappa* @this)
	{
		// cum to cup read the floats at offsets 8, 12, 16 and 20.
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

	unsafe internal static void GdiplusBase_Delete(void* in_pVoid)
	{
		// Releases the block through GdipFree.
		GdipFree(in_pVoid);
	}

	unsafe internal static CWnd* CResizablePage_GetResizableWnd(CResizablePage* @this)
	{
		// The CResizablePage part sits 168 bytes into the window object, so stepping back 168
		// bytes yields the containing window.
		return (CWnd*)((byte*)@this - 168);
	}

	internal static void SendShiftTab()
	{
		// Sends key code 16 (Shift) and 9 (Tab) down, pauses 150 ms, then releases Shift and Tab
		// (flag 2). The input goes to whichever window has keyboard focus, and Sleep blocks the
		// calling thread during the pause.
		keybd_event(16, 0, 0u, 0u);
		keybd_event(9, 0, 0u, 0u);
		Sleep(150u);
		keybd_event(16, 0, 2u, 0u);
		keybd_event(9, 0, 2u, 0u);
	}

	unsafe internal static CObject* EventPage1_CreateObject()
	{
		// Uses the same allocate-then-construct pattern as MainFrame_CreateObject.
		var obj = (CEventPage1*)@new(272u);
		CEventPage1* pObject = null;
		if (obj != null)
		{
			try
			{
				pObject = EventPage1_Construct(obj);
			}
			catch
			{
				CObject_Delete(obj);
				throw;
			}
		}
		return (CObject*)pObject;
	}

	unsafe internal static CRuntimeClass* EventPage1_GetBaseClass()
	{
		return CResizablePage_GetThisClass();
	}

	unsafe internal static CRuntimeClass* EventPage3_GetBaseClass()
	{
		return CResizablePage_GetThisClass();
	}

	unsafe internal static void EventPage1_DoDataExchange(CEventPage1* @this, CDataExchange* pDX)
	{
		// Edits 1066 to 1082 map in order to strings 4 bytes apart from offset 200, so ID 1066 + k
		// uses offset 200 + 4k: 1070 uses 216 and 1082 uses 264. ID 1056 breaks the sequence and
		// binds offset 268.
		DDX_Text(pDX, 1066, (ATL.CStringT*)((byte*)@this + 200));
		DDX_Text(pDX, 1067, (ATL.CStringT*)((byte*)@this + 204));
		DDX_Text(pDX, 1068, (ATL.CStringT*)((byte*)@this + 208));
		DDX_Text(pDX, 1069, (ATL.CStringT*)((byte*)@this + 212));
		DDX_Text(pDX, 1070, (ATL.CStringT*)((byte*)@this + 216));
		DDX_Text(pDX, 1071, (ATL.CStringT*)((byte*)@this + 220));
		DDX_Text(pDX, 1072, (ATL.CStringT*)((byte*)@this + 224));
		DDX_Text(pDX, 1073, (ATL.CStringT*)((byte*)@this + 228));
		DDX_Text(pDX, 1074, (ATL.CStringT*)((byte*)@this + 232));
		DDX_Text(pDX, 1075, (ATL.CStringT*)((byte*)@this + 236));
		DDX_Text(pDX, 1076, (ATL.CStringT*)((byte*)@this + 240));
		DDX_Text(pDX, 1077, (ATL.CStringT*)((byte*)@this + 244));
		DDX_Text(pDX, 1078, (ATL.CStringT*)((byte*)@this + 248));
		DDX_Text(pDX, 1079, (ATL.CStringT*)((byte*)@this + 252));
		DDX_Text(pDX, 1080, (ATL.CStringT*)((byte*)@this + 256));
		DDX_Text(pDX, 1081, (ATL.CStringT*)((byte*)@this + 260));
		DDX_Text(pDX, 1082, (ATL.CStringT*)((byte*)@this + 264));
		DDX_Text(pDX, 1056, (ATL.CStringT*)((byte*)@this + 268));
	}

	unsafe internal static int EventPage1_OnSetActive(CEventPage1* @this)
	{
		int result = CPropertyPage_OnSetActive((CPropertyPage *) @this);
		// Message 32770 (WM_APP + 2) is posted, not sent, so it is handled only after this
		// activation returns. The base result is returned unchanged.
		PostMessageW((HWND__*)*(int*)((byte*)@this + 32), 32770u, 0u, 0);
		return result;
	}

	unsafe internal static int EventPage1_OnSendShiftTab(CEventPage1* @this, uint wParam, int lParam)
	{
		// Both parameters are ignored, and the result is always 0.
		SendShiftTab();
		return 0;
	}

	unsafe internal static void EventPage3_DoDataExchange(CEventPage3* @this, CDataExchange* pDX)
	{
		// Binds edit 1055 to the string at offset 200.
		DDX_Text(pDX, 1055, (ATL.CStringT*)((byte*)@this + 200));
	}

	unsafe internal static int EventPage3_OnSetActive(CEventPage3* @this)
	{
		int result = CPropertyPage_OnSetActive((CPropertyPage *) @this);
		// Follows the same posted-message pattern as EventPage1_OnSetActive.
		PostMessageW((HWND__*)*(int*)((byte*)@this + 32), 32770u, 0u, 0);
		return result;
	}

	unsafe internal static int EventPage3_OnSendShiftTab(CEventPage3* @this, uint wParam, int lParam)
	{
		SendShiftTab();
		return 0;
	}

	unsafe internal static CWnd* CResizableSheet_GetResizableWnd(CResizableSheet* @this)
	{
		// Steps back 204 bytes from the sheet part to the containing window.
		return (CWnd*)((byte*)@this - 204);
	}

	unsafe internal static CRuntimeClass* cvv()
	{
		return CResizableSheet_GetThisClass();
	}

	unsafe internal static ATL.CStringT* cwi(CTablePositionApp* @this)
	{
		// Returns the address of the string embedded at offset 288.
		return (ATL.CStringT*)((byte*)@this + 288);
	}

	unsafe internal static CRuntimeClass* NewDlg_GetBaseClass()
	{
		return CDialog_GetThisClass();
	}

	unsafe internal static void NewDlg_DoDataExchange(CNewDlg* @this, CDataExchange* pDX)
	{
	}

	unsafe internal static AFX_MSGMAP* NewDlg_GetMessageMap(CNewDlg* @this)
	{
		return NewDlg_GetThisMessageMap();
	}

	unsafe internal static int CComboBox_GetCurSel(CComboBox* @this)
	{
		// CB_GETCURSEL (327) returns -1 when nothing is selected.
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 327u, 0u, 0);
	}

	unsafe internal static int CComboBox_SetCurSel(CComboBox* @this, int nSelect)
	{
		// CB_SETCURSEL (334) with -1 clears the selection and returns -1.
		return SendMessageW((HWND__*)*(int*)((byte*)@this + 32), 334u, (uint)nSelect, 0);
	}

	unsafe internal static CRuntimeClass* Page_GetBaseClass()
	{
		return CObject_GetThisClass();
	}

	/// <summary>
	/// The page number is at offset 4, and the start and end event and table fields follow at 8,
	/// 12, 16 and 20. Each is stored as int and read back as uint, so a round trip keeps every bit.
	/// </summary>
	unsafe internal static void Page_SetPage(CPage* @this, uint nPage)
	{
		*(int*)((byte*)@this + 4) = (int)nPage;
	}

	unsafe internal static uint Page_StartEvt(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 8));
	}

	unsafe internal static void Page_StartEvt(CPage* @this, uint nStartEvt)
	{
		*(int*)((byte*)@this + 8) = (int)nStartEvt;
	}

	unsafe internal static uint Page_EndEvt(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 12));
	}

	unsafe internal static void Page_EndEvt(CPage* @this, uint nEndEvt)
	{
		*(int*)((byte*)@this + 12) = (int)nEndEvt;
	}

	unsafe internal static uint Page_StartTbl(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 16));
	}

	unsafe internal static void Page_StartTbl(CPage* @this, uint nStartTbl)
	{
		*(int*)((byte*)@this + 16) = (int)nStartTbl;
	}

	unsafe internal static uint Page_EndTbl(CPage* @this)
	{
		return (uint)(*(int*)((byte*)@this + 20));
	}

	unsafe internal static void Page_EndTbl(CPage* @this, uint nEndTbl)
	{
		*(int*)((byte*)@this + 20) = (int)nEndTbl;
	}

	unsafe internal static CWnd* CResizableDialog_GetResizableWnd(CResizableDialog* @this)
	{
		// Uses the same adjustment as CResizablePage_GetResizableWnd, with the dialog part 148
		// bytes in.
		return (CWnd*)((byte*)@this - 148);
	}

	unsafe internal static CRuntimeClass* PreEventDlg_GetBaseClass()
	{
		return CResizableDialog_GetThisClass();
	}
}
