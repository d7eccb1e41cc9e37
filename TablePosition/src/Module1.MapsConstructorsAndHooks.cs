/*
 * Holds shared planner settings and a set of class hooks that reach native objects through raw
 * pointers at fixed byte offsets. The coloured list's sort callback reads the sort column and the
 * direction from the list object itself, and compares cell text as dates, as numbers or as
 * strings. Message maps and runtime classes are fetched by class name through MessageMapOf and
 * RuntimeClassOf. Constructors set starting values, the splash window is torn down through one
 * shared pointer, and a table's seats are drawn around or beside its bounding rectangle.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Static, so it is Centimeters, the first enum value, until something sets it.
	/// </summary>
	internal static CTavolo.eMeasure CurrentMeasure;
	/// <summary>
	/// Starts as eDEFAULT, the first value of CSchema.eMeasure.
	/// </summary>
	internal static CSchema.eMeasure CurrentSchemaMeasure;
	internal static int SchemaSize;
	// Set by whoever shows the splash; 0 starts no timer (SplashWindow_OnCreate).
	internal static int SplashTimeMs;
	/// <summary>
	/// Null whenever no splash is up; SplashWindow_HideSplashScreen clears it.
	/// </summary>
	unsafe internal static CSplashWindow* CurrentSplashWindow;
	// Upper then lower case: dqu keeps the low four bits of the index.
	unsafe internal static readonly sbyte* brz = (sbyte*)Marshal.StringToHGlobalAnsi("0123456789ABCDEF0123456789abcdef");
	/// <summary>
	/// The callback's address as an int, for native code that takes the sort function as a number;
	/// ColoredList_Compare must keep its three-int signature for that.
	/// </summary>
	unsafe internal static int ColoredListCompareProc => CodeAddress(&ColoredList_Compare);

	/// <summary>
	/// Sort callback of the coloured list (lParamSort): rows by the column at +316, ascending while
	/// +320 is set. Dates as dates and numbers as numbers when both cells are such, else text.
	/// </summary>
	unsafe internal static int ColoredList_Compare(int lParam1, int lParam2, int lParamSort)
	{
		var list = (byte*)lParamSort;
		int col = *(int*)(list + 316), r;
		char z1 = '\0', z2 = '\0';
		// A row with no item data, or with no text table, gives null here.
		char* s1 = ItemText(lParam1, col), s2 = ItemText(lParam2, col);
		// Null text becomes a local empty string, so the tests and new string below never read
		// through a null pointer.
		if (s1 == null)
			s1 = &z1;
		if (s2 == null)
			s2 = &z2;
		// Both cells must pass the same test; a date compared with a number falls through to text
		// comparison.
		if (IsDate(s1) && IsDate(s2))
			r = DateKey(s1).CompareTo(DateKey(s2));
		else if (IsNumber(s1) && IsNumber(s2))
			r = NumberOf(s1).CompareTo(NumberOf(s2));
		else
			r = string.Compare(new string(s1), new string(s2), StringComparison.CurrentCultureIgnoreCase);
		// Descending order negates the result, so -1 becomes 1.
		return *(int*)(list + 320) != 0 ? r : -r;
	}

	/// <summary>
	/// The first int of the item data is the address of an array of wide-string pointers, one per
	/// column; col must be below that array's length.
	/// </summary>
	unsafe static char* ItemText(int itemData, int col)
	{
		return itemData == 0 || *(int*)itemData == 0 ? null : ((char**)*(int*)itemData)[col];
	}

	/// <summary>
	/// Reads fixed positions dd?mm?yyyy and builds yyyymmdd as one number, so numeric order is
	/// calendar order; each digit is its char minus 48. Digits 0,5 at 0–1, 1,1 at 3–4 and 1,2,3,4
	/// at 6–9 give 1234*10000 + 11*100 + 5 = 12341105.
	/// </summary>
	unsafe static int DateKey(char* p)
	{
		return ((((p[6] - 48) * 10 + p[7] - 48) * 10 + p[8] - 48) * 10 + p[9] - 48) * 10000 + ((p[3] - 48) * 10 + p[4] - 48) * 100 + (p[0] - 48) * 10 + p[1] - 48;
	}

	/// <summary>
	/// Commas become dots, so "1,5" parses as 1.5 under the invariant culture; "1.234,5" becomes
	/// "1.234.5", fails, and gives 0.
	/// </summary>
	unsafe static double NumberOf(char* p)
	{
		double v;
		return double.TryParse(new string(p).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
	}

	/// <summary>
	/// Each map is fetched by class name with a null base map, so no map here chains to another.
	/// </summary>
	unsafe internal static AFX_MSGMAP* ColoredListCtrl_GetThisMessageMap() { return MessageMapOf("CColoredListCtrl", null); }
	unsafe internal static AFX_MSGMAP* EventiDlg_GetThisMessageMap() { return MessageMapOf("CEventiDlg", null); }
	unsafe internal static AFX_MSGMAP* MainFrame_GetThisMessageMap() { return MessageMapOf("CMainFrame", null); }
	unsafe internal static AFX_MSGMAP* NewDlg_GetThisMessageMap() { return MessageMapOf("CNewDlg", null); }
	unsafe internal static AFX_MSGMAP* PreEventDlg_GetThisMessageMap() { return MessageMapOf("CPreEventDlg", null); }
	unsafe internal static AFX_MSGMAP* PreEventStatDlg_GetThisMessageMap() { return MessageMapOf("CPreEventStatDlg", null); }
	unsafe internal static AFX_MSGMAP* PreEventStatProdDlg_GetThisMessageMap() { return MessageMapOf("CPreEventStatProdDlg", null); }
	unsafe internal static AFX_MSGMAP* PreEventStatUserDlg_GetThisMessageMap() { return MessageMapOf("CPreEventStatUserDlg", null); }
	unsafe internal static AFX_MSGMAP* ProjectDlg_GetThisMessageMap() { return MessageMapOf("CProjectDlg", null); }
	unsafe internal static AFX_MSGMAP* SchemaDlg_GetThisMessageMap() { return MessageMapOf("CSchemaDlg", null); }
	unsafe internal static AFX_MSGMAP* SettingsDlg_GetThisMessageMap() { return MessageMapOf("CSettingsDlg", null); }
	unsafe internal static AFX_MSGMAP* RulerBar_GetThisMessageMap() { return MessageMapOf("CRulerBar", null); }
	unsafe internal static AFX_MSGMAP* SplashWindow_GetThisMessageMap() { return MessageMapOf("CSplashWindow", null); }
	unsafe internal static AFX_MSGMAP* App_GetThisMessageMap() { return MessageMapOf("CTablePositionApp", null); }
	unsafe internal static AFX_MSGMAP* dra() { return MessageMapOf("CValidateDlg", null); }
	unsafe internal static AFX_MSGMAP* LoginDlg_GetThisMessageMap() { return MessageMapOf("CLoginDlg", null); }
	unsafe internal static AFX_MSGMAP* Doc_GetThisMessageMap() { return MessageMapOf("CTablePositionDoc", null); }
	unsafe internal static AFX_MSGMAP* TextView_GetThisMessageMap() { return MessageMapOf("CTablePositionTextView", null); }
	unsafe internal static AFX_MSGMAP* View_GetThisMessageMap() { return MessageMapOf("CTablePositionView", null); }

	// The event pages' base (EventPage1_GetBaseClass, EventPage3_GetBaseClass) and the sheet's (cvv); their own bases are CPropertyPage_GetThisClass and CPropertySheet_GetThisClass (CResizablePage_GetBaseClass, CResizableSheet_GetBaseClass).
	unsafe internal static CRuntimeClass* CResizablePage_GetThisClass() { return RuntimeClassOf("CResizablePage", 200, CPropertyPage_GetThisClass()); }
	/// <summary>
	/// The second argument is the object size recorded in the runtime class: 448 for the sheet
	/// against 172 for CPropertySheet.
	/// </summary>
	unsafe internal static CRuntimeClass* CResizableSheet_GetThisClass() { return RuntimeClassOf("CResizableSheet", 448, CPropertySheet_GetThisClass()); }
	/// <summary>
	/// 864 bytes has to cover every offset the view code writes, such as +680 in View_Construct.
	/// </summary>
	unsafe internal static CRuntimeClass* View_GetThisClass() { return RuntimeClassOf("CTablePositionView", 864, CView_GetThisClass()); }

	unsafe internal static CMainFrame* MainFrame_Construct(CMainFrame* @this)
	{
		return @this;
	}

	unsafe internal static CEventPage1* EventPage1_Construct(CEventPage1* @this)
	{
		// The base part is built first, as a C++ constructor would build it, before the page's own
		// setup.
		CResizablePage_Construct((CResizablePage*)@this);
		// The page's DoDataExchange, as its vtable would give it to UpdateData.
		SetDoDataExchange(@this, &EventPage1_DoDataExchange);
		return @this;
	}

	unsafe internal static CTablePositionDoc* Doc_Construct(CTablePositionDoc* @this)
	{
		return @this;
	}

	// Zoom mode 0 always goes with the value 100 (ChangeCalibra).
	unsafe internal static CTablePositionTextView* TextView_Construct(CTablePositionTextView* @this)
	{
		*(int*)((byte*)@this + 400) = 100;
		return @this;
	}

	/// <summary>
	/// +680 of the view starts at 100, the same starting value the text view gets at +400.
	/// </summary>
	unsafe internal static CTablePositionView* View_Construct(CTablePositionView* @this)
	{
		*(int*)((byte*)@this + 680) = 100;
		return @this;
	}

	unsafe internal static void EventiDlg_Init(CEventiDlg* @this)
	{
	}

	/// <summary>
	/// As the other dialogs' check and date handlers do before their refresh: the date control
	/// follows the check.
	/// </summary>
	unsafe internal static void EventiDlg_Refresh(CEventiDlg* @this)
	{
		// UpdateData with 1 copies control values into the dialog object, so the flag read next at
		// +212 reflects the check box as it is now.
		CWnd_UpdateData((CWnd*)@this, 1);
		// Control 1013 is enabled exactly when the int at +212 is non-zero.
		CWnd_EnableWindow(CWnd_GetDlgItem((CWnd*)@this, 1013), *(int*)((byte*)@this + 212));
	}

	// Read back as unsigned by Global_GetMaxGuestForTable, which is why Global_SetMaxGuestForTable clamps first.
	unsafe internal static void Global_StoreMaxGuestForTable(CGlobal* @this, int nMaxGuestForTable)
	{
		*(int*)((byte*)@this + 48) = nMaxGuestForTable;
	}

	unsafe internal static void PreEventDlg_Refresh(CPreEventDlg* @this)
	{
	}

	unsafe internal static void czl(CPreEventStatDlg* @this)
	{
	}

	unsafe internal static void PreEventStatDlg_Refresh(CPreEventStatDlg* @this)
	{
	}

	unsafe internal static void PreEventStatProdDlg_Refresh(CPreEventStatProdDlg* @this)
	{
	}

	unsafe internal static void PreEventStatUserDlg_Refresh(CPreEventStatUserDlg* @this)
	{
	}

	unsafe internal static void ProjectDlg_Refresh(CProjectDlg* @this)
	{
	}

	unsafe internal static void dij(CSchemaDlg* @this)
	{
	}

	unsafe internal static void djk(CRulerBar* @this)
	{
	}

	/// <summary>
	/// The shared pointer is cleared before DestroyWindow, so a second call, or one made while the
	/// window is being destroyed, returns at once instead of destroying it twice.
	/// </summary>
	unsafe internal static void SplashWindow_HideSplashScreen()
	{
		var splash = CurrentSplashWindow;
		if (splash == null)
			return;
		CurrentSplashWindow = null;
		// The window handle is the int at +32 of the splash object.
		DestroyWindow((HWND__*)*(int*)((byte*)splash + 32));
	}

	unsafe internal static void ExitCleanup()
	{
		// With no splash up, this does nothing.
		SplashWindow_HideSplashScreen();
	}

	unsafe internal static void dwa(CTablePositionDoc* @this, int nCmd)
	{
	}

	unsafe internal static void dxy(CTablePositionDoc* @this, int nCmd, int nParam)
	{
	}

	/// <summary>
	/// Seats are circles of a sixth of the table's smaller side, just outside its edge, spread evenly
	/// from the top.
	/// </summary>
	unsafe internal static void Tavolo_DrawSeatsRound(CTavolo* b, CDC* pDC, CRect* r, int n)
	{
		// The CRect is read as left, top, right, bottom. Width and height keep their sign, so a
		// flipped rectangle still gives the right centre.
		int l = *(int*)r, t = *(int*)((nint)r + 4), w = *(int*)((nint)r + 8) - l, h = *(int*)((nint)r + 12) - t;
		// s is the seat radius, never below 2: a 120 × 90 rectangle gives 90 / 6 = 15, and a 6 × 6
		// one gives 2.
		int s = Math.Max(2, Math.Min(Math.Abs(w), Math.Abs(h)) / 6);
		for (int i = 0; i < n; i++)
		{
			// Angles start at -π/2, the top in screen coordinates where y grows downward, and step
			// by 2π/n. For n = 4 the seats go top, right, bottom, left, and n = 0 draws nothing.
			double a = 2 * Math.PI * i / n - Math.PI / 2;
			// Each centre lies half the width plus s from the middle horizontally and half the
			// height plus s vertically, so the seat sits just outside the edge.
			Tavolo_DrawSeat(pDC, l + w / 2 + (int)(Math.Cos(a) * (Math.Abs(w) / 2 + s)), t + h / 2 + (int)(Math.Sin(a) * (Math.Abs(h) / 2 + s)), s);
		}
	}

	/// <summary>
	/// Seats go along the two long sides, the odd one on the first side, evenly spaced.
	/// </summary>
	unsafe internal static void Tavolo_DrawSeatsRect(CTavolo* b, CDC* pDC, CRect* r, int n)
	{
		int l = *(int*)r, t = *(int*)((nint)r + 4), w = *(int*)((nint)r + 8) - l, h = *(int*)((nint)r + 12) - t;
		// k1 is the first side's share, rounded up: n = 5 gives 3 and 2, and n = 1 puts its only
		// seat on the first side.
		int s = Math.Max(2, Math.Min(Math.Abs(w), Math.Abs(h)) / 6), k1 = (n + 1) / 2;
		// Seats go on the longer pair of sides, and a square counts as horizontal.
		bool horiz = Math.Abs(w) >= Math.Abs(h);
		for (int i = 0; i < n; i++)
		{
			bool first = i < k1;
			// k is the seat count on this seat's side, and j is the seat's index along it.
			int k = first ? k1 : n - k1, j = first ? i : i - k1;
			// Seat j of k sits at (2j + 1)/(2k) of the side, the middle of k equal slots. With k =
			// 2 on a side 120 long, the seats fall at 30 and 90.
			int along = (2 * j + 1) * (horiz ? w : h) / (2 * k);
			// The first side is the top (or the left) and the other is the bottom (or the right),
			// with each seat one radius outside. Math.Sign keeps that outward when the height or
			// width is negative.
			if (horiz)
				Tavolo_DrawSeat(pDC, l + along, first ? t - s * Math.Sign(h) : t + h + s * Math.Sign(h), s);
			else
				Tavolo_DrawSeat(pDC, first ? l - s * Math.Sign(w) : l + w + s * Math.Sign(w), t + along, s);
		}
	}

	/// <summary>
	/// The device context handle is read at +4 of the CDC, and the circle fills the 2s square
	/// centred on (x, y).
	/// </summary>
	unsafe static void Tavolo_DrawSeat(CDC* pDC, int x, int y, int s)
	{
		Ellipse((HDC__*)*(int*)((nint)pDC + 4), x - s, y - s, x + s, y + s);
	}

	unsafe internal static void View_UpdateView(CTablePositionView* b)
	{
	}

	// The grid flag changed: repaint.
	unsafe internal static void View_SetCalibrazioni(CTablePositionView* b)
	{
		// The window handle is read at +32 of the view. A null rectangle invalidates the whole
		// client area, and erase flag 1 clears the old grid before the repaint.
		InvalidateRect(*(int*)((nint)b + 32), 0, 1);
	}

	unsafe internal static void View_BaseOnLButtonDown(CTablePositionView* b, uint nFlags, CPoint point)
	{
	}

	unsafe internal static void View_BaseOnMouseMove(CTablePositionView* b, uint nFlags, CPoint point)
	{
	}

	unsafe internal static void View_BaseOnLButtonUp(CTablePositionView* b, uint nFlags, CPoint point)
	{
	}

	unsafe internal static void View_BarraIstrBandVariationCheck(CTablePositionView* b, CPoint point)
	{
	}

	unsafe internal static void View_OnMouseMovePoints(CTablePositionView* b, CPoint point)
	{
	}

	unsafe internal static void TextView_UpdateView(CTablePositionTextView* b)
	{
	}

	/// <summary>
	/// The text view repaints the same way when the grid flag changes.
	/// </summary>
	unsafe internal static void TextView_SetCalibrazioni(CTablePositionTextView* b)
	{
		InvalidateRect(*(int*)((nint)b + 32), 0, 1);
	}

	unsafe internal static void TextView_BaseOnLButtonDown(CTablePositionTextView* b, uint nFlags, CPoint point)
	{
	}

	unsafe internal static void TextView_BaseOnMouseMove(CTablePositionTextView* b, uint nFlags, CPoint point)
	{
	}

	unsafe internal static void TextView_BaseOnLButtonUp(CTablePositionTextView* b, uint nFlags, CPoint point)
	{
	}

	unsafe internal static void TextView_BarraIstrBandVariationCheck(CTablePositionTextView* b, CPoint point)
	{
	}

	unsafe internal static void TextView_OnMouseMovePoints(CTablePositionTextView* b, CPoint point)
	{
	}
}
