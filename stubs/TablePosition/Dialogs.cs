// Stand-in for MFC's CWnd, CDialog and control classes and DDX/DDV under the planner: a CWnd keeps its
// handle at +32, a map gives the object of a handle, and data exchange moves values between controls and members.
using System;
using System.Collections.Generic;
using System.Globalization;

internal unsafe partial class Module1
{
	// What CDataExchange::Fail throws; UpdateData catches it and returns 0.
	internal sealed class CUserException : CException
	{
		internal CUserException() : base("User", 0) { }
	}

	static readonly Dictionary<int, int> cwnds = new Dictionary<int, int>();
	static readonly Dictionary<int, IntPtr> exchanges = new Dictionary<int, IntPtr>();

	static int H(void* pWnd) => pWnd == null ? 0 : *(int*)((byte*)pWnd + 32);

	// The window's DoDataExchange, which UpdateData runs (no vtable reaches it otherwise).
	internal static void SetDoDataExchange<T>(T* pWnd, delegate*<T*, CDataExchange*, void> fn) where T : unmanaged
	{
		exchanges[(int)pWnd] = (IntPtr)fn;
	}

	internal static CWnd* CWnd_FromHandle(HWND__* hWnd)
	{
		int h = (int)(nint)hWnd;
		if (h == 0)
			return null;
		// MFC gives an unknown handle a temporary object that it frees at idle time, while this
		// stub keeps the new 84-byte object in the map for good.
		if (!cwnds.TryGetValue(h, out int p))
		{
			p = (int)@new(84u);
			*(int*)(p + 32) = h;
			cwnds[h] = p;
		}
		return (CWnd*)p;
	}

	internal static int CWnd_SubclassWindow(CWnd* @this, HWND__* hWnd)
	{
		int h = (int)(nint)hWnd;
		if (h == 0)
			return 0;
		*(int*)((byte*)@this + 32) = h;
		cwnds[h] = (int)@this;
		return 1;
	}

	internal static int CDialog_Create(CDialog* @this, char* lpszTemplateName, CWnd* pParentWnd)
	{
		// The template name is ignored: MFC builds the dialog and its controls from that template
		// resource, while this stub makes one bare window under the parent with a fixed style.
		return CWnd_SubclassWindow((CWnd*)@this, (HWND__*)NewWindow(H(pParentWnd), 0, 0x90C80000u));
	}

	internal static CWnd* CWnd_GetDlgItem(CWnd* @this, int nID)
	{
		int h = H(@this);
		if (W(h) == null)
			return null;
		int c = wnds.FindIndex(w => w != null && w.Parent == h && w.Id == nID);
		// Where no child matches, a new child window is created here, whereas MFC's GetDlgItem
		// gives null.
		return CWnd_FromHandle((HWND__*)(c > 0 ? c : NewWindow(h, nID, 0x50010000u)));
	}

	internal static CWnd* CListCtrl_GetHeaderCtrl(CListCtrl* @this) => CWnd_GetDlgItem((CWnd*)@this, 0);

	internal static int CWnd_EnableWindow(CWnd* @this, int bEnable) => EnableWindow((HWND__*)H(@this), bEnable);

	internal static int CWnd_UpdateData(CWnd* @this, int bSaveAndValidate)
	{
		if (!exchanges.TryGetValue((int)@this, out var fn))
			return 1;
		int* dx = stackalloc int[3];
		dx[0] = bSaveAndValidate;
		dx[1] = (int)@this;
		dx[2] = 0;
		try
		{
			((delegate*<CWnd*, CDataExchange*, void>)fn)(@this, (CDataExchange*)dx);
			return 1;
		}
		catch (CUserException)
		{
			return 0;
		}
	}

	internal static int CDialog_OnInitDialog(CDialog* @this)
	{
		if (CWnd_UpdateData((CWnd*)@this, 0) != 0)
			return 1;
		EndDialog((HWND__*)H(@this), -1);
		return 0;
	}

	internal static void CDialog_OnOK(CDialog* @this)
	{
		if (CWnd_UpdateData((CWnd*)@this, 1) != 0)
			EndDialog((HWND__*)H(@this), 1);
	}

	// No message is being handled by a stand-in window, so DefWindowProc has nothing to add.
	internal static int CWnd_Default(CWnd* @this) => 0;

	internal static void CWnd_OnDestroy(CWnd* @this) => CWnd_Default(@this);

	internal static void CDialog_OnDestroy(CDialog* @this) => CWnd_OnDestroy((CWnd*)@this);

	internal static void CWnd_OnSize(CWnd* @this) => CWnd_Default(@this);

	internal static HBRUSH__* CWnd_OnCtlColor(CWnd* @this, CDC* pDC, CWnd* pWnd, uint nCtlColor) => (HBRUSH__*)CWnd_Default(@this);

	internal static void CWnd_PreSubclassWindow(CWnd* @this)
	{
	}

	// Stand-in windows have no geometry to centre.
	internal static void CWnd_CenterWindow(CWnd* @this, int pAlternateOwner)
	{
	}

	internal static void CWnd_SetWindowText(CWnd* @this, char* lpszString)
	{
		var w = W(H(@this));
		if (w != null)
			w.Text = Str(lpszString);
	}

	internal static int CWnd_GetWindowTextLength(CWnd* @this) => W(H(@this))?.Text.Length ?? 0;

	internal static uint CWnd_GetStyle(CWnd* @this) => W(H(@this))?.Style ?? 0u;

	static Item ItemAt(void* pWnd, int nIndex)
	{
		var w = W(H(pWnd));
		return w != null && nIndex >= 0 && nIndex < w.Items.Count ? w.Items[nIndex] : null;
	}

	internal static uint CListCtrl_GetItemData(CListCtrl* @this, int nItem) => (uint)(ItemAt(@this, nItem)?.Data ?? 0);

	internal static int CListCtrl_SetItem(CListCtrl* @this, int nItem, int nSubItem, uint nMask, char* lpszItem, int nImage, uint nState, uint nStateMask, int lParam)
	{
		var lv = (int*)@new(60u);
		lv[0] = (int)nMask;
		lv[1] = nItem;
		lv[2] = nSubItem;
		lv[3] = (int)nState;
		lv[4] = (int)nStateMask;
		lv[5] = (int)lpszItem;
		lv[7] = nImage;
		lv[8] = lParam;
		int r = CListCtrl_SetItem(@this, (tagLVITEMW*)lv);
		delete(lv);
		return r;
	}

	// Check boxes are state image 1 (clear) or 2 (checked) in bits 12-15 of the item state.
	internal static int CListCtrl_GetCheck(CListCtrl* @this, int nItem) => ((ItemAt(@this, nItem)?.State ?? 0) & 0xF000) == 0x2000 ? 1 : 0;

	internal static int CListCtrl_SetCheck(CListCtrl* @this, int nItem, int fCheck)
	{
		var x = ItemAt(@this, nItem);
		if (x == null)
			return 0;
		x.State = x.State & ~0xF000 | (fCheck != 0 ? 0x2000 : 0x1000);
		return 1;
	}

	internal static void CListBox_GetText(CListBox* @this, int nIndex, ATL.CStringT* rString)
	{
		var x = ItemAt(@this, nIndex);
		if (x != null)
			Put(rString, x.Text[0]);
	}

	static void Put(ATL.CStringT* s, string t)
	{
		fixed (char* p = t)
			WString_Assign(s, p);
	}

	// CDataExchange: save flag +0, dialog +4, last control's handle +8 (Fail focuses it).
	static Wnd Ctl(CDataExchange* pDX, int nIDC)
	{
		int h = H(CWnd_GetDlgItem((CWnd*)*(int*)((byte*)pDX + 4), nIDC));
		*(int*)((byte*)pDX + 8) = h;
		return W(h);
	}

	static bool Saving(CDataExchange* pDX) => *(int*)pDX != 0;

	static void Fail(CDataExchange* pDX)
	{
		if (*(int*)((byte*)pDX + 8) != 0)
			focus = *(int*)((byte*)pDX + 8);
		throw new CUserException();
	}

	internal static void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CStringT* value)
	{
		var w = Ctl(pDX, nIDC);
		if (Saving(pDX))
			Put(value, w.Text);
		else
			w.Text = Str(WString_CStr((ATL.CSimpleStringT*)value));
	}

	internal static void DDX_Text(CDataExchange* pDX, int nIDC, uint* value)
	{
		var w = Ctl(pDX, nIDC);
		// Text that is not a plain unsigned number fails without the message box MFC shows first.
		if (!Saving(pDX))
			w.Text = (*value).ToString(CultureInfo.InvariantCulture);
		else if (uint.TryParse(w.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uint v))
			*value = v;
		else
			Fail(pDX);
	}

	internal static void DDX_Check(CDataExchange* pDX, int nIDC, int* value)
	{
		var w = Ctl(pDX, nIDC);
		if (Saving(pDX))
			*value = w.Check;
		else
			w.Check = *value;
	}

	internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
	{
		if (H(rControl) == 0)
		{
			Ctl(pDX, nIDC);
			CWnd_SubclassWindow(rControl, (HWND__*)*(int*)((byte*)pDX + 8));
		}
	}

	// COleDateTime: the date at +0, status at +8 (0 valid, 1 invalid, 2 null: no date shown).
	internal static void DDX_DateTimeCtrl(CDataExchange* pDX, int nIDC, ATL.COleDateTime* value)
	{
		var w = Ctl(pDX, nIDC);
		var st = (int*)((byte*)value + 8);
		if (!Saving(pDX))
			w.Text = *st != 0 ? "" : DateTime.FromOADate(*(double*)value).ToString("s", CultureInfo.InvariantCulture);
		else if (w.Text.Length == 0)
			*st = 2;
		else if (DateTime.TryParse(w.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t))
		{
			*(double*)value = t.ToOADate();
			*st = 0;
		}
		else
			*st = 1;
	}

	// Loading selects the first item that begins with the text, or else shows the text itself.
	internal static void DDX_CBString(CDataExchange* pDX, int nIDC, ATL.CStringT* value)
	{
		var w = Ctl(pDX, nIDC);
		if (Saving(pDX))
		{
			Put(value, w.Text);
			return;
		}
		var s = Str(WString_CStr((ATL.CSimpleStringT*)value));
		int i = w.Items.FindIndex(x => x.Text[0].StartsWith(s, StringComparison.OrdinalIgnoreCase));
		if (i >= 0)
			w.Sel = i;
		w.Text = i >= 0 ? w.Items[i].Text[0] : s;
	}

	internal static void DDV_MaxChars(CDataExchange* pDX, ATL.CStringT* value, int nChars)
	{
		// Unlike MFC, loading sets no length limit on the edit control, and text that is too long
		// fails without a message.
		if (Saving(pDX) && WString_GetLength((ATL.CSimpleStringT*)value) > nChars)
			Fail(pDX);
	}

	internal static void DDV_MinMaxUInt(CDataExchange* pDX, uint value, uint minVal, uint maxVal)
	{
		if (Saving(pDX) && (value < minVal || value > maxVal))
			Fail(pDX);
	}
}
