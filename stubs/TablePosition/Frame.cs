// Stand-in for the MFC frame, view, property page and toolbar bases of the planner: base handlers
// with MFC's return values, and toolbar combo buttons found by their command.
using System.Collections.Generic;

internal partial class Module1
{
	// Combo button block of each command, made on its first request; selection at +116 (-1: none),
	// combo window at +180 and edit window at +176.
	internal static readonly Dictionary<uint, int> ToolBarButtons = new Dictionary<uint, int>();

	unsafe internal static CMFCToolBarComboBoxButton* CMFCToolBar_GetButton(uint uiCmd, int bIsFocus)
	{
		if (!ToolBarButtons.TryGetValue(uiCmd, out int button))
		{
			button = (int)(nint)@new(184u);
			*(int*)((nint)button + 116) = -1;
			ToolBarButtons[uiCmd] = button;
		}
		return (CMFCToolBarComboBoxButton*)button;
	}

	unsafe internal static int CMFCToolBarComboBoxButton_SelectItem(CMFCToolBarComboBoxButton* @this, int iIndex, int bNotify)
	{
		*(int*)((nint)@this + 116) = iIndex < -1 ? -1 : iIndex;
		var pCombo = (CWnd*)*(int*)((nint)@this + 180);
		if (pCombo != null && *(int*)((nint)pCombo + 32) != 0)
			SendMessageW((HWND__*)*(int*)((nint)pCombo + 32), 334u, (uint)*(int*)((nint)@this + 116), 0);
		return 1;
	}

	unsafe internal static void erv(CMFCToolBar* @this)
	{
		InvalidateRect((HWND__*)*(int*)((nint)@this + 32), (tagRECT*)null, 1);
	}

	// Base button teardown: the stand-in's buttons own nothing.
	unsafe internal static void CMFCToolBarButton_Destruct(CMFCToolBarButton* @this)
	{
	}

	// Default buttons of the customize pane: the stand-in's popup menus keep no items.
	unsafe internal static void CFrameImpl_OnShowCustomizePane(CFrameImpl* @this, CMFCPopupMenu* pMenuPane, uint uiToolbarID)
	{
	}

	unsafe internal static int CFrameWndEx_PreCreateWindow(CFrameWndEx* @this, tagCREATESTRUCTW* cs) => 1;

	unsafe internal static int CPropertyPage_OnSetActive(CPropertyPage* @this) => 1;

	unsafe internal static int CWinThread_PreTranslateMessage(CWinThread* @this, tagMSG* pMsg) => 0;

	// The header redraws to show the sort mark.
	unsafe internal static void CMFCHeaderCtrl_SetSortColumn(CMFCHeaderCtrl* @this, int iColumn, int bAscending, int bAdd)
	{
		InvalidateRect((HWND__*)*(int*)((nint)@this + 32), (tagRECT*)null, 1);
	}

	// The base initial update repaints the whole view.
	unsafe internal static void CView_OnInitialUpdate(CView* @this)
	{
		InvalidateRect((HWND__*)*(int*)((nint)@this + 32), (tagRECT*)null, 1);
	}

	unsafe internal static int CView_PreCreateWindow(CView* @this, tagCREATESTRUCTW* cs) => 1;

	unsafe internal static int CView_OnPreparePrinting(CView* @this, CPrintInfo* pInfo) => 1;

	unsafe internal static void CView_OnDestroy(CView* @this)
	{
		CWnd_OnDestroy((CWnd*)@this);
	}

	unsafe internal static void CScrollView_OnSize(CScrollView* @this, uint nType, int cx, int cy)
	{
		CWnd_OnSize((CWnd*)@this);
	}

	// The stand-in's views keep no scroll position: scroll requests (bar 0 = SB_HORZ, 1 = SB_VERT) are only recorded.
	internal static readonly List<(int bar, uint code)> Scrolls = new List<(int, uint)>();

	unsafe internal static void CScrollView_OnHScroll(CScrollView* @this, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		Scrolls.Add((0, nSBCode));
	}

	unsafe internal static void CScrollView_OnVScroll(CScrollView* @this, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		Scrolls.Add((1, nSBCode));
	}

	// No printer: there is nothing to preview.
	unsafe internal static void AFXPrintPreview(CView* @this)
	{
	}
}
