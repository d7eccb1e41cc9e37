/*
 * Message handlers and helpers for two MFC scroll views, a text view and a main view, whose state
 * sits at fixed byte offsets and is read and written through raw pointers; the two handler sets
 * mirror each other at different offsets. Resizing re-lays out the view, a mouse press captures
 * the pointer until release, navigation keys become scroll commands, and printing builds paper,
 * printable and margin rectangles from stored values. Table objects keep position and size in
 * stored units and convert to and from the global CurrentMeasure on each get and set, adjusting
 * for 90 and 270 degree rotation and clamping to the map. Smaller accessors cover the document's
 * calibration array, appending pages, table statistics and stretching an image onto a device
 * context.
 */
using ATL;
using System;
using Microsoft.VisualC;

internal partial class Module1
{
	internal static unsafe int TextView_OnPreparePrinting(CTablePositionTextView* b, CPrintInfo* pInfo)
	{
		return CView_OnPreparePrinting((CView*)b, pInfo);
	}

	internal static unsafe void TextView_OnBeginPrinting(CTablePositionTextView* b, CDC* pDC, CPrintInfo* pInfo)
	{
	}

	/// <summary>
	/// The scroll view recomputes its client size first, then this view's layout is rebuilt from
	/// the new size; reversing the order would lay out against the previous dimensions.
	/// </summary>
	internal static unsafe void TextView_OnSize(CTablePositionTextView* b, uint nType, int cx, int cy)
	{
		CScrollView_OnSize((CScrollView*)b, nType, cx, cy);
		TextView_UpdateView(b);
	}

	/// <summary>
	/// Base teardown runs first, then the handles of the two GDI objects embedded in the view at
	/// offsets 380 and 388 are deleted; the objects stay part of the view's memory.
	/// </summary>
	internal static unsafe void TextView_OnDestroy(CTablePositionTextView* b)
	{
		CView_OnDestroy((CView*)b);
		CGdiObject_DeleteObject((CGdiObject*)((nint)b + 380));
		CGdiObject_DeleteObject((CGdiObject*)((nint)b + 388));
	}

	/// <summary>
	/// The mode stored at offset 408 selects one of three fixed sets of six values. Modes 6 and 5
	/// write a positive and negative pair at 204 and 208, while mode 2 writes zeros there and
	/// repeats the 172/176 values into 188/192. Any other mode leaves all six fields as they were.
	/// </summary>
	internal static unsafe void TextView_OnFontScaleMmodChanged(CTablePositionTextView* b)
	{
		int l = *(int*)((nint)b + 408);
		if (l == 6)
		{
			*(int*)((nint)b + 172) = 12244;
			*(int*)((nint)b + 176) = 15844;
			*(int*)((nint)b + 204) = 168;
			*(int*)((nint)b + 208) = -168;
			*(int*)((nint)b + 188) = 11904;
			*(int*)((nint)b + 192) = 14880;
		}
		else if (l == 5)
		{
			*(int*)((nint)b + 172) = 8503;
			*(int*)((nint)b + 176) = 11003;
			*(int*)((nint)b + 204) = 117;
			*(int*)((nint)b + 208) = -117;
			*(int*)((nint)b + 188) = 8267;
			*(int*)((nint)b + 192) = 10333;
		}
		else if (l == 2)
		{
			*(int*)((nint)b + 172) = 885;
			*(int*)((nint)b + 176) = 3977;
			*(int*)((nint)b + 204) = 0;
			*(int*)((nint)b + 208) = 0;
			*(int*)((nint)b + 188) = 885;
			*(int*)((nint)b + 192) = 3977;
		}
	}

	/// <summary>
	/// Default processing runs first, then the mouse is captured to the window whose handle is at
	/// offset 32, so moves and the button-up keep arriving here even when the pointer leaves the
	/// window; TextView_OnLButtonUp releases it. The wrapper returned by CWnd_FromHandle is
	/// discarded.
	/// </summary>
	internal static unsafe void TextView_OnLButtonDown(CTablePositionTextView* b, uint nFlags, CPoint point)
	{
		CWnd_Default((CWnd*)b);
		CWnd_FromHandle(SetCapture(*(int*)((nint)b + 32)));
		TextView_BaseOnLButtonDown(b, nFlags, point);
	}

	/// <summary>
	/// The base move handler runs before the band check and the point tracking, and all three
	/// receive the same client point.
	/// </summary>
	internal static unsafe void TextView_OnMouseMove(CTablePositionTextView* b, uint nFlags, CPoint point)
	{
		CWnd_Default((CWnd*)b);
		TextView_BaseOnMouseMove(b, nFlags, point);
		TextView_BarraIstrBandVariationCheck(b, point);
		TextView_OnMouseMovePoints(b, point);
	}

	/// <summary>
	/// Ends the capture taken in TextView_OnLButtonDown; it is released before the base button-up
	/// handler runs.
	/// </summary>
	internal static unsafe void TextView_OnLButtonUp(CTablePositionTextView* b, uint nFlags, CPoint point)
	{
		CWnd_Default((CWnd*)b);
		ReleaseCapture();
		TextView_BaseOnLButtonUp(b, nFlags, point);
	}

	internal static unsafe void TextView_OnHScroll(CTablePositionTextView* b, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		CScrollView_OnHScroll((CScrollView*)b, nSBCode, nPos, pScrollBar);
	}

	/// <summary>
	/// Rounds each RECT coordinate (left, top, right, bottom at offsets 0, 4, 8, 12) in place to
	/// the nearest multiple of 10, halves going away from zero. C# division truncates, so the
	/// remainder keeps the value's sign and negative remainders round downward: 17 has remainder 7
	/// and becomes 20, 14 becomes 10, -15 has remainder -5 and becomes -20, -14 becomes -10.
	/// </summary>
	internal static unsafe void TextView_ToMultipleOf10(tagRECT* r1)
	{
		int b, l, p;
		int r = *(int*)r1;
		int s, t, x;
		x = (r - ((r / 10) * 10));
		r = (r - x);
		if (x >= 5)
		{
			r = (r + 10);
		}
		else if (x <= -5)
		{
			r = (r - 10);
		}

		*(int*)r1 = r;
		p = *(int*)((nint)r1 + 8);
		s = (p - ((p / 10) * 10));
		p = (p - s);
		if (s >= 5)
		{
			p = (p + 10);
		}
		else if (s <= -5)
		{
			p = (p - 10);
		}

		*(int*)((nint)r1 + 8) = p;
		l = *(int*)((nint)r1 + 4);
		t = (l - ((l / 10) * 10));
		l = (l - t);
		if (t >= 5)
		{
			l = (l + 10);
		}
		else if (t <= -5)
		{
			l = (l - 10);
		}

		*(int*)((nint)r1 + 4) = l;
		b = *(int*)((nint)r1 + 12);
		x = (b - ((b / 10) * 10));
		b = (b - x);
		if (x >= 5)
		{
			b = (b + 10);
		}
		else if (x <= -5)
		{
			b = (b - 10);
		}

		*(int*)((nint)r1 + 12) = b;
	}

	/// <summary>
	/// Writes r2 scaled by num/div into r1 one coordinate at a time using Win32 MulDiv, which keeps
	/// a 64-bit intermediate and rounds, so 7 * 3 / 2 gives 11. Each coordinate is read before the
	/// same coordinate is written, so r1 and r2 may be one rectangle. MulDiv returns -1 when div is
	/// 0 or the result overflows 32 bits.
	/// </summary>
	internal static unsafe void TextView_ScaleRect(tagRECT* r1, tagRECT* r2, int num, int div)
	{
		*(int*)r1 = MulDiv(*(int*)r2, num, div);
		*(int*)((nint)r1 + 4) = MulDiv(*(int*)((nint)r2 + 4), num, div);
		*(int*)((nint)r1 + 8) = MulDiv(*(int*)((nint)r2 + 8), num, div);
		*(int*)((nint)r1 + 12) = MulDiv(*(int*)((nint)r2 + 12), num, div);
	}

	/// <summary>
	/// Always reports that printing should continue; the device context is not examined.
	/// </summary>
	internal static unsafe int TextView_OnPrinting(CTablePositionTextView* b, CDC* pDC)
	{
		return 1;
	}

	/// <summary>
	/// Builds three rectangles from view fields, all shifted by the printable left and top (offsets
	/// 276 and 280), so the printable rectangle starts at 0,0 and paper is relative to it. Example:
	/// paper left -60 with printable left 40 gives paper left -100 and printable left 0.
	/// </summary>
	internal static unsafe void TextView_MyOnPreparePrinting(CTablePositionTextView* b, CRect* rectMarginsLog, CRect* rectPaperLog, CRect* rectPrintableLog)
	{
		int l;
		int p = *(int*)((nint)b + 276);
		// Margins come from the shifted paper rectangle: left and bottom add the values at 340 and
		// 352, top and right subtract those at 344 and 348. For example paper top 0 with 100 at
		// offset 344 gives a margin top of -100.
		l = *(int*)((nint)b + 280);
		*(int*)((nint)rectPaperLog + 4) = (*(int*)((nint)b + 264) - l);
		*(int*)((nint)rectPaperLog + 12) = (*(int*)((nint)b + 272) - l);
		*(int*)rectPaperLog = (*(int*)((nint)b + 260) - p);
		*(int*)((nint)rectPaperLog + 8) = (*(int*)((nint)b + 268) - p);
		*(int*)((nint)rectPrintableLog + 4) = (*(int*)((nint)b + 280) - l);
		*(int*)((nint)rectPrintableLog + 12) = (*(int*)((nint)b + 288) - l);
		*(int*)rectPrintableLog = (*(int*)((nint)b + 276) - p);
		*(int*)((nint)rectPrintableLog + 8) = (*(int*)((nint)b + 284) - p);
		*(int*)((nint)rectMarginsLog + 4) = (*(int*)((nint)rectPaperLog + 4) - *(int*)((nint)b + 344));
		*(int*)((nint)rectMarginsLog + 12) = (*(int*)((nint)b + 352) + *(int*)((nint)rectPaperLog + 12));
		*(int*)rectMarginsLog = (*(int*)((nint)b + 340) + *(int*)rectPaperLog);
		*(int*)((nint)rectMarginsLog + 8) = (*(int*)((nint)rectPaperLog + 8) - *(int*)((nint)b + 348));
	}

	internal static unsafe void TextView_OnVScroll(CTablePositionTextView* b, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		CScrollView_OnVScroll((CScrollView*)b, nSBCode, nPos, pScrollBar);
	}

	/// <summary>
	/// Subtracting 33 maps the virtual keys Page Up, Page Down, End, Home, Left, Up, Right and Down
	/// (33 to 40) onto cases 0 to 7; any other key, including those below 33, which wrap to large
	/// unsigned values, skips the switch. The cases pass Win32 scroll codes for page up and down,
	/// bottom or top on both axes, and single lines. Default processing runs for every key
	/// afterwards.
	/// </summary>
	internal static unsafe void TextView_OnKeyDown(CTablePositionTextView* b, uint nChar, uint nRepCnt, uint nFlags)
	{
		switch (nChar - 33)
		{
			case 0u:
			CScrollView_OnVScroll((CScrollView*)b, 2, 0, null);
			break;
			case 1u:
			CScrollView_OnVScroll((CScrollView*)b, 3, 0, null);
			break;
			case 2u:
			CScrollView_OnVScroll((CScrollView*)b, 7, 0, null);
			CScrollView_OnHScroll((CScrollView*)b, 7, 0, null);
			break;
			case 3u:
			CScrollView_OnVScroll((CScrollView*)b, 6, 0, null);
			CScrollView_OnHScroll((CScrollView*)b, 6, 0, null);
			break;
			case 4u:
			CScrollView_OnHScroll((CScrollView*)b, 0, 0, null);
			break;
			case 5u:
			CScrollView_OnVScroll((CScrollView*)b, 0, 0, null);
			break;
			case 6u:
			CScrollView_OnHScroll((CScrollView*)b, 1, 0, null);
			break;
			case 7u:
			CScrollView_OnVScroll((CScrollView*)b, 1, 0, null);
			break;
		}

		CWnd_Default((CWnd*)b);
	}

	/// <summary>
	/// XOR flips the flag at offset 520 between 0 and 1 (other values only have their low bit
	/// flipped), then the calibration data is rebuilt from the new setting.
	/// </summary>
	internal static unsafe void TextView_SetGrid(CTablePositionTextView* b)
	{
		*(int*)((nint)b + 520) = (*(int*)((nint)b + 520) ^ 1);
		TextView_SetCalibrazioni(b);
	}

	/// <summary>
	/// Index 0 or 1 selects mode 0 or 1 at offset 404 and resets the value at 400 to 100; any other
	/// index selects mode 2 and keeps the index itself at 400, so 150 stores 150 with mode 2.
	/// </summary>
	internal static unsafe void TextView_ChangeCalibra(CTablePositionTextView* b, int index)
	{
		*(int*)((nint)b + 400) = index;
		if (index == 0)
		{
			*(int*)((nint)b + 404) = 0;
			*(int*)((nint)b + 400) = 100;
		}
		else if (index == 1)
		{
			*(int*)((nint)b + 404) = 1;
			*(int*)((nint)b + 400) = 100;
		}
		else
		{
			*(int*)((nint)b + 404) = 2;
		}

		// Layout is updated before invalidating so the repaint sees the new mode; a null rectangle
		// with erase 1 repaints the whole client area.
		TextView_UpdateView(b);
		InvalidateRect(*(int*)((nint)b + 32), 0, 1);
	}

	internal static unsafe void TextView_OnStayloadCalib(CTablePositionTextView* b)
	{
	}

	/// <summary>
	/// Sets the flag at offset 528 to 1 when it is 0 and to 0 otherwise, so any nonzero value
	/// counts as on.
	/// </summary>
	internal static unsafe void TextView_OnGridPoint(CTablePositionTextView* b)
	{
		int l = (*(int*)((nint)b + 528) == 0 ? 1 : 0);
		*(int*)((nint)b + 528) = l;
	}

	/// <summary>
	/// Always falls back to default cursor handling.
	/// </summary>
	internal static unsafe int TextView_OnSetCursor(CTablePositionTextView* b, CWnd* pWnd, uint nHitTest, uint message)
	{
		return CWnd_Default((CWnd*)b);
	}

	/// <summary>
	/// Copies the whole source image, with width and height at offsets 12 and 16 and source device
	/// context at offset 40, into rectDest with StretchBlt, so a 100x50 image into a 400x200
	/// rectangle is scaled four times per axis. Destination size is right minus left and bottom
	/// minus top. A null destination returns 0 without touching the image; otherwise the blit sits
	/// between CImage_ReleaseDIBits and CImage_RestoreDIBits and its result is returned.
	/// </summary>
	internal static unsafe int Image_StretchToPrinter(ATL.CImage* b, HDC__* hDestDC, tagRECT* rectDest, uint dwROP)
	{
		int l, p, r, s, t, x, y;
		int ar = *(int*)((nint)b + 16);
		y = *(int*)((nint)b + 12);
		p = *(int*)((nint)rectDest + 4);
		x = (*(int*)((nint)rectDest + 12) - p);
		l = *(int*)rectDest;
		t = (*(int*)((nint)rectDest + 8) - l);
		s = p;
		r = l;
		int @as;
		if (hDestDC == null)
		{
			@as = 0;
		}
		else
		{
			CImage_ReleaseDIBits(b);
			@as = StretchBlt(hDestDC, r, s, t, x, *(int*)((nint)b + 40), 0, 0, y, ar, dwROP);
			CImage_RestoreDIBits(b);
		}

		return @as;
	}

	/// <summary>
	/// Returns the address of the array embedded at offset 540 in the document, so changes made
	/// through it change the document.
	/// </summary>
	internal static unsafe CalibrazioniArray* Doc_GetCalibrazioni(CTablePositionDoc* b)
	{
		return (CalibrazioniArray*)((nint)b + 540);
	}

	/// <summary>
	/// Reads the document pointer stored in the view at offset 116.
	/// </summary>
	internal static unsafe CTablePositionDoc* View_GetDocument(CTablePositionView* b)
	{
		return *(CTablePositionDoc**)((nint)b + 116);
	}

	/// <summary>
	/// Allocates 864 bytes and runs View_Construct on them. ctor becomes true only after
	/// construction returns, so if View_Construct throws, the finally block hands the raw block to
	/// the unwind helper with CObject_Delete and the exception propagates. A failed allocation
	/// yields null without calling the constructor.
	/// </summary>
	internal static unsafe CObject* View_CreateObject()
	{
		CTablePositionView* func = (CTablePositionView*)@new(864u);
		bool ctor = false;
		CTablePositionView* result;
		try
		{
			if (func != null)
			{
				result = View_Construct(func);
			}
			else
			{
				result = null;
			}

			ctor = true;
		}
		finally
		{
			if (!ctor)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&CObject_Delete), (void*)func);
			}
		}

		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* View_GetRuntimeClass()
	{
		return View_GetThisClass();
	}

	internal static unsafe AFX_MSGMAP* View_GetMessageMap(CTablePositionView* b)
	{
		return View_GetThisMessageMap();
	}

	internal static unsafe int View_PreCreateWindow(CTablePositionView* b, tagCREATESTRUCTW* cs)
	{
		return CView_PreCreateWindow((CView*)b, cs);
	}

	/// <summary>
	/// After the base initial update, looks up the toolbar combo box button for command 314 at
	/// index 0 and, only if it exists, copies the int at offset 116 of that button into the view at
	/// offset 676.
	/// </summary>
	internal static unsafe void View_OnInitialUpdate(CTablePositionView* b)
	{
		CView_OnInitialUpdate((CView*)b);
		CMFCToolBarComboBoxButton* l = CMFCToolBar_GetButton(314u, 0);
		if (l != null)
		{
			*(int*)((nint)b + 676) = *(int*)((nint)l + 116);
		}
	}

	internal static unsafe void View_OnFilePrintPreview(CTablePositionView* b)
	{
		AFXPrintPreview((CView*)b);
	}

	internal static unsafe int View_OnPreparePrinting(CTablePositionView* b, CPrintInfo* pInfo)
	{
		return CView_OnPreparePrinting((CView*)b, pInfo);
	}

	/// <summary>
	/// Same order as TextView_OnSize: base scroll sizing first, then View_UpdateView.
	/// </summary>
	internal static unsafe void View_OnSize(CTablePositionView* b, uint nType, int cx, int cy)
	{
		CScrollView_OnSize((CScrollView*)b, nType, cx, cy);
		View_UpdateView(b);
	}

	/// <summary>
	/// Deletes the handles of the two GDI objects embedded at 660 and 668 after the base teardown.
	/// </summary>
	internal static unsafe void View_OnDestroy(CTablePositionView* b)
	{
		CView_OnDestroy((CView*)b);
		CGdiObject_DeleteObject((CGdiObject*)((nint)b + 660));
		CGdiObject_DeleteObject((CGdiObject*)((nint)b + 668));
	}

	/// <summary>
	/// The same three presets as TextView_OnFontScaleMmodChanged, selected by the mode at 688 and
	/// written at this class's offsets 424 to 460.
	/// </summary>
	internal static unsafe void View_OnFontScaleMmodChanged(CTablePositionView* b)
	{
		int l = *(int*)((nint)b + 688);
		if (l == 6)
		{
			*(int*)((nint)b + 424) = 12244;
			*(int*)((nint)b + 428) = 15844;
			*(int*)((nint)b + 456) = 168;
			*(int*)((nint)b + 460) = -168;
			*(int*)((nint)b + 440) = 11904;
			*(int*)((nint)b + 444) = 14880;
		}
		else if (l == 5)
		{
			*(int*)((nint)b + 424) = 8503;
			*(int*)((nint)b + 428) = 11003;
			*(int*)((nint)b + 456) = 117;
			*(int*)((nint)b + 460) = -117;
			*(int*)((nint)b + 440) = 8267;
			*(int*)((nint)b + 444) = 10333;
		}
		else if (l == 2)
		{
			*(int*)((nint)b + 424) = 885;
			*(int*)((nint)b + 428) = 3977;
			*(int*)((nint)b + 456) = 0;
			*(int*)((nint)b + 460) = 0;
			*(int*)((nint)b + 440) = 885;
			*(int*)((nint)b + 444) = 3977;
		}
	}

	/// <summary>
	/// Captures the mouse after default processing; View_OnLButtonUp releases it.
	/// </summary>
	internal static unsafe void View_OnLButtonDown(CTablePositionView* b, uint nFlags, CPoint point)
	{
		CWnd_Default((CWnd*)b);
		CWnd_FromHandle(SetCapture(*(int*)((nint)b + 32)));
		View_BaseOnLButtonDown(b, nFlags, point);
	}

	internal static unsafe void View_OnMouseMove(CTablePositionView* b, uint nFlags, CPoint point)
	{
		CWnd_Default((CWnd*)b);
		View_BaseOnMouseMove(b, nFlags, point);
		View_BarraIstrBandVariationCheck(b, point);
		View_OnMouseMovePoints(b, point);
	}

	internal static unsafe void View_OnLButtonUp(CTablePositionView* b, uint nFlags, CPoint point)
	{
		CWnd_Default((CWnd*)b);
		ReleaseCapture();
		View_BaseOnLButtonUp(b, nFlags, point);
	}

	internal static unsafe void View_OnHScroll(CTablePositionView* b, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		CScrollView_OnHScroll((CScrollView*)b, nSBCode, nPos, pScrollBar);
	}

	/// <summary>
	/// Same rounding as TextView_ToMultipleOf10: each coordinate to the nearest multiple of 10,
	/// halves away from zero.
	/// </summary>
	internal static unsafe void View_ToMultipleOf10(tagRECT* r1)
	{
		int b, l, p;
		int r = *(int*)r1;
		int s, t, x;
		x = (r - ((r / 10) * 10));
		r = (r - x);
		if (x >= 5)
		{
			r = (r + 10);
		}
		else if (x <= -5)
		{
			r = (r - 10);
		}

		*(int*)r1 = r;
		p = *(int*)((nint)r1 + 8);
		s = (p - ((p / 10) * 10));
		p = (p - s);
		if (s >= 5)
		{
			p = (p + 10);
		}
		else if (s <= -5)
		{
			p = (p - 10);
		}

		*(int*)((nint)r1 + 8) = p;
		l = *(int*)((nint)r1 + 4);
		t = (l - ((l / 10) * 10));
		l = (l - t);
		if (t >= 5)
		{
			l = (l + 10);
		}
		else if (t <= -5)
		{
			l = (l - 10);
		}

		*(int*)((nint)r1 + 4) = l;
		b = *(int*)((nint)r1 + 12);
		x = (b - ((b / 10) * 10));
		b = (b - x);
		if (x >= 5)
		{
			b = (b + 10);
		}
		else if (x <= -5)
		{
			b = (b - 10);
		}

		*(int*)((nint)r1 + 12) = b;
	}

	/// <summary>
	/// Same MulDiv scaling as TextView_ScaleRect.
	/// </summary>
	internal static unsafe void View_ScaleRect(tagRECT* r1, tagRECT* r2, int num, int div)
	{
		*(int*)r1 = MulDiv(*(int*)r2, num, div);
		*(int*)((nint)r1 + 4) = MulDiv(*(int*)((nint)r2 + 4), num, div);
		*(int*)((nint)r1 + 8) = MulDiv(*(int*)((nint)r2 + 8), num, div);
		*(int*)((nint)r1 + 12) = MulDiv(*(int*)((nint)r2 + 12), num, div);
	}

	internal static unsafe int View_OnPrinting(CTablePositionView* b, CDC* pDC)
	{
		return 1;
	}

	/// <summary>
	/// Same computation as TextView_MyOnPreparePrinting on this class's fields: paper at 512,
	/// printable at 528, margins at 620 to 632, all shifted by the printable left and top.
	/// </summary>
	internal static unsafe void View_MyOnPreparePrinting(CTablePositionView* b, CRect* rectMarginsLog, CRect* rectPaperLog, CRect* rectPrintableLog)
	{
		int l;
		int p = *(int*)((nint)b + 528);
		l = *(int*)((nint)b + 532);
		*(int*)((nint)rectPaperLog + 4) = (*(int*)((nint)b + 516) - l);
		*(int*)((nint)rectPaperLog + 12) = (*(int*)((nint)b + 524) - l);
		*(int*)rectPaperLog = (*(int*)((nint)b + 512) - p);
		*(int*)((nint)rectPaperLog + 8) = (*(int*)((nint)b + 520) - p);
		*(int*)((nint)rectPrintableLog + 4) = (*(int*)((nint)b + 532) - l);
		*(int*)((nint)rectPrintableLog + 12) = (*(int*)((nint)b + 540) - l);
		*(int*)rectPrintableLog = (*(int*)((nint)b + 528) - p);
		*(int*)((nint)rectPrintableLog + 8) = (*(int*)((nint)b + 536) - p);
		*(int*)((nint)rectMarginsLog + 4) = (*(int*)((nint)rectPaperLog + 4) - *(int*)((nint)b + 624));
		*(int*)((nint)rectMarginsLog + 12) = (*(int*)((nint)b + 632) + *(int*)((nint)rectPaperLog + 12));
		*(int*)rectMarginsLog = (*(int*)((nint)b + 620) + *(int*)rectPaperLog);
		*(int*)((nint)rectMarginsLog + 8) = (*(int*)((nint)rectPaperLog + 8) - *(int*)((nint)b + 628));
	}

	internal static unsafe void View_OnVScroll(CTablePositionView* b, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		CScrollView_OnVScroll((CScrollView*)b, nSBCode, nPos, pScrollBar);
	}

	/// <summary>
	/// Same key-to-scroll mapping as TextView_OnKeyDown, followed by default processing.
	/// </summary>
	internal static unsafe void View_OnKeyDown(CTablePositionView* b, uint nChar, uint nRepCnt, uint nFlags)
	{
		switch (nChar - 33)
		{
			case 0u:
			CScrollView_OnVScroll((CScrollView*)b, 2, 0, null);
			break;
			case 1u:
			CScrollView_OnVScroll((CScrollView*)b, 3, 0, null);
			break;
			case 2u:
			CScrollView_OnVScroll((CScrollView*)b, 7, 0, null);
			CScrollView_OnHScroll((CScrollView*)b, 7, 0, null);
			break;
			case 3u:
			CScrollView_OnVScroll((CScrollView*)b, 6, 0, null);
			CScrollView_OnHScroll((CScrollView*)b, 6, 0, null);
			break;
			case 4u:
			CScrollView_OnHScroll((CScrollView*)b, 0, 0, null);
			break;
			case 5u:
			CScrollView_OnVScroll((CScrollView*)b, 0, 0, null);
			break;
			case 6u:
			CScrollView_OnHScroll((CScrollView*)b, 1, 0, null);
			break;
			case 7u:
			CScrollView_OnVScroll((CScrollView*)b, 1, 0, null);
			break;
		}

		CWnd_Default((CWnd*)b);
	}

	/// <summary>
	/// Toggles the flag at 800 and rebuilds calibrations, as TextView_SetGrid does.
	/// </summary>
	internal static unsafe void View_SetGrid(CTablePositionView* b)
	{
		*(int*)((nint)b + 800) = (*(int*)((nint)b + 800) ^ 1);
		View_SetCalibrazioni(b);
	}

	/// <summary>
	/// Same selection as TextView_ChangeCalibra, on the value at 680 and the mode at 684.
	/// </summary>
	internal static unsafe void View_ChangeCalibra(CTablePositionView* b, int index)
	{
		*(int*)((nint)b + 680) = index;
		if (index == 0)
		{
			*(int*)((nint)b + 684) = 0;
			*(int*)((nint)b + 680) = 100;
		}
		else if (index == 1)
		{
			*(int*)((nint)b + 684) = 1;
			*(int*)((nint)b + 680) = 100;
		}
		else
		{
			*(int*)((nint)b + 684) = 2;
		}

		View_UpdateView(b);
		InvalidateRect(*(int*)((nint)b + 32), 0, 1);
	}

	internal static unsafe void View_OnStayloadCalib(CTablePositionView* b)
	{
	}

	internal static unsafe void View_OnGridPoint(CTablePositionView* b)
	{
		int l = (*(int*)((nint)b + 808) == 0 ? 1 : 0);
		*(int*)((nint)b + 808) = l;
	}

	/// <summary>
	/// When the flag toggled by View_OnGridPoint (offset 808) is set and the hit test is 1, the
	/// client area, a stock system cursor is loaded and 1 is returned so default handling does not
	/// reset it; otherwise default handling chooses the cursor.
	/// </summary>
	internal static unsafe int View_OnSetCursor(CTablePositionView* b, CWnd* pWnd, uint nHitTest, uint message)
	{
		if (*(int*)((nint)b + 808) != 0 && nHitTest == 1u)
		{
			AfxGetModuleState();
			SetCursor(LoadCursorW(0, 32515));
			return 1;
		}

		return CWnd_Default((CWnd*)b);
	}

	/// <summary>
	/// Appends by writing at the index equal to the current element count at offset 8; SetAtGrow
	/// enlarges the array, so with 3 elements the page lands at index 3 and 3 is returned.
	/// </summary>
	internal static unsafe int CalibrazioniArray_Add(CalibrazioniArray* b, CPage* newElement)
	{
		int l = *(int*)((nint)b + 8);
		CObArray_SetAtGrow((CObArray*)b, l, (CObject*)newElement);
		return l;
	}

	internal static unsafe CRuntimeClass* Tavolo_GetRuntimeClass()
	{
		return CObject_GetThisClass();
	}

	/// <summary>
	/// Width, height and number are kept as wide strings and parsed with _wtoi on each call;
	/// non-numeric text yields 0 and a negative number becomes a large unsigned value.
	/// </summary>
	internal static unsafe uint Tavolo_GetWidth(CTavolo* b)
	{
		return (uint)_wtoi(WString_CStr((ATL.StdWString*)((nint)b + 8)));
	}

	internal static unsafe uint Tavolo_GetHeight(CTavolo* b)
	{
		return (uint)_wtoi(WString_CStr((ATL.StdWString*)((nint)b + 12)));
	}

	internal static unsafe uint Tavolo_GetNum(CTavolo* b)
	{
		return (uint)_wtoi(WString_CStr((ATL.StdWString*)((nint)b + 20)));
	}

	/// <summary>
	/// Rotation is a raw int; the geometry methods below treat only 90 and 270 as turned and every
	/// other value as unturned.
	/// </summary>
	internal static unsafe uint Tavolo_GetRotation(CTavolo* b)
	{
		return (uint)(*(int*)((nint)b + 24));
	}

	internal static unsafe void Tavolo_SetRotation(CTavolo* b, uint uiRotation)
	{
		*(int*)((nint)b + 24) = (int)uiRotation;
	}

	/// <summary>
	/// Unlike the two-argument overload, re-clamps the position to the map afterwards, because a
	/// turned table has a different footprint.
	/// </summary>
	internal static unsafe void Tavolo_SetRotation(CTavolo* b, uint uiRotation, int mappaCx, int mappaCy)
	{
		*(int*)((nint)b + 24) = (int)uiRotation;
		Tavolo_ReCalculateBoundaries(b, mappaCx, mappaCy);
	}

	/// <summary>
	/// Shapes 2 and 4 in the field at offset 32 have a fixed height; the answer is cached at offset
	/// 56, the flag Tavolo_SetCx reads to decide whether height follows width.
	/// </summary>
	internal static unsafe int Tavolo_IsSizeYFixed(CTavolo* b)
	{
		int p = *(int*)((nint)b + 32);
		int l = (p == 2 || p == 4) ? 1 : 0;
		*(int*)((nint)b + 56) = l;
		return l;
	}

	/// <summary>
	/// Recomputes the same cached flag at offset 56 from the shape at offset 32.
	/// </summary>
	internal static unsafe void Tavolo_SetFixedSizeY(CTavolo* b, int bIsSizeY)
	{
		int p = *(int*)((nint)b + 32);
		int l = (p == 2 || p == 4) ? 1 : 0;
		*(int*)((nint)b + 56) = l;
	}

	internal static unsafe void Tavolo_SetAdding(CTavolo* b, int bAdding)
	{
		*(int*)((nint)b + 60) = bAdding;
	}

	internal static unsafe int Tavolo_IsAdding(CTavolo* b)
	{
		return *(int*)((nint)b + 60);
	}

	internal static unsafe void Tavolo_SetSelected(CTavolo* b, int bSelected)
	{
		*(int*)((nint)b + 64) = bSelected;
	}

	/// <summary>
	/// Only exactly 1 counts as selected; other nonzero values return 0.
	/// </summary>
	internal static unsafe int Tavolo_IsSelected(CTavolo* b)
	{
		return *(int*)((nint)b + 64) == 1 ? 1 : 0;
	}

	/// <summary>
	/// Returns the left edge in the current measure: Millimeters divides stored units by 1, Inches
	/// by 25.4, any other measure by 10. For a selected table turned 90 or 270, the edge shifts by
	/// half width minus half height so the turned box keeps its centre: x 1000, width 400, height
	/// 200 gives 1100, in inches 1100 / 25.4 = 43 after truncation.
	/// </summary>
	internal static unsafe uint Tavolo_GetX(CTavolo* b, int bSelected)
	{
		float l;
		int p = *(int*)((nint)b + 68);
		uint r;
		if (bSelected != 0)
		{
			r = (uint)(*(int*)((nint)b + 24));
			if (r == 90 || r == 270u)
			{
				p = (((*(int*)((nint)b + 76) / 2) - (*(int*)((nint)b + 80) / 2)) + p);
			}
		}

		l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		return (uint)((double)p / l);
	}

	/// <summary>
	/// Mirror of Tavolo_GetX for the top edge; the shift is half height minus half width, so the
	/// same table's top moves up by 100.
	/// </summary>
	internal static unsafe uint Tavolo_GetY(CTavolo* b, int bSelected)
	{
		float l;
		int p = *(int*)((nint)b + 72);
		uint r;
		if (bSelected != 0)
		{
			r = (uint)(*(int*)((nint)b + 24));
			if (r == 90 || r == 270u)
			{
				p = (((*(int*)((nint)b + 80) / 2) - (*(int*)((nint)b + 76) / 2)) + p);
			}
		}

		l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		return (uint)((double)p / l);
	}

	/// <summary>
	/// Stores raw coordinates with no unit conversion and no clamping, unlike the five-argument
	/// overload.
	/// </summary>
	internal static unsafe void Tavolo_SetPosition(CTavolo* b, int x, int y)
	{
		*(int*)((nint)b + 68) = x;
		*(int*)((nint)b + 72) = y;
	}

	/// <summary>
	/// Converts x and y from the current measure to stored units and, at 90 or 270, undoes the
	/// shift that Tavolo_GetX and Tavolo_GetY apply when bSelected is set. Millimeters, width 400,
	/// height 200, turned 90: x 110 is stored as 100 - 200 + 110 = 10, and Tavolo_GetX gives back
	/// 10 + 200 - 100 = 110.
	/// </summary>
	internal static unsafe void Tavolo_SetPosition(CTavolo* b, int x, int y, int mappaCx, int mappaCy)
	{
		int l, r;
		float s, t;
		t = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			t = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			t = 1;
		}

		r = (int)(float)((double)x * t);
		s = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			s = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			s = 1;
		}

		l = (int)(float)((double)y * s);
		uint @as = (uint)(*(int*)((nint)b + 24));
		if (@as == 90 || @as == 270u)
		{
			int ar = *(int*)((nint)b + 80) / 2;
			int x4 = *(int*)((nint)b + 76) / 2;
			r = (ar - x4 + r);
			l = (x4 - ar + l);
		}

		*(int*)((nint)b + 68) = r;
		*(int*)((nint)b + 72) = l;
		// Clamping runs last, on the converted and rotation-adjusted values.
		Tavolo_ReCalculateBoundaries(b, mappaCx, mappaCy);
	}

	/// <summary>
	/// Keeps the stored top-left inside the map, whose size is given in the current measure and
	/// converted here. The margin is 50 of the current measure: 50 for millimetres, 1270 for
	/// inches, 500 otherwise; at 90 or 270 the x minimum gains half height minus half width and the
	/// y minimum the opposite. The maximum is map size minus table size minus that minimum: a 1000
	/// mm map and 200 mm table allow x from 50 to 750. Lower bounds apply first, so on a too-small
	/// map the upper bound wins.
	/// </summary>
	internal static unsafe void Tavolo_ReCalculateBoundaries(CTavolo* b, int mappaCx, int mappaCy)
	{
		int l, p;
		float r;
		float t;
		float x;
		int s;
		x = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			x = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			x = 1;
		}

		l = (int)(float)(x * 50d);
		p = l;
		uint ar = (uint)(*(int*)((nint)b + 24));
		if (ar == 90 || ar == 270u)
		{
			int @as = *(int*)((nint)b + 80) / 2;
			int y2 = *(int*)((nint)b + 76) / 2;
			p = (@as - y2 + l);
			l = (y2 - @as + l);
		}

		t = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			t = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			t = 1;
		}

		int ar2 = (int)(float)((double)mappaCx * t) - *(int*)((nint)b + 76) - p;
		r = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			r = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			r = 1;
		}

		s = (int)(float)((double)mappaCy * r) - *(int*)((nint)b + 80) - l;
		if (*(int*)((nint)b + 68) < p)
		{
			*(int*)((nint)b + 68) = p;
		}

		if (*(int*)((nint)b + 72) < l)
		{
			*(int*)((nint)b + 72) = l;
		}

		if (*(int*)((nint)b + 68) > ar2)
		{
			*(int*)((nint)b + 68) = ar2;
		}

		if (*(int*)((nint)b + 72) > s)
		{
			*(int*)((nint)b + 72) = s;
		}
	}

	/// <summary>
	/// Returns the stored width in the current measure; for a selected table turned 90 or 270 the
	/// stored height is returned, since the turned box's width is the original height.
	/// </summary>
	internal static unsafe uint Tavolo_GetCx(CTavolo* b, int bSelected)
	{
		float l;
		int p = *(int*)((nint)b + 76);
		uint r;
		if (bSelected != 0)
		{
			r = (uint)(*(int*)((nint)b + 24));
			if (r == 90 || r == 270u)
			{
				p = *(int*)((nint)b + 80);
			}
		}

		l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		return (uint)((double)p / l);
	}

	/// <summary>
	/// Stores the width in stored units and recomputes both half sizes. When the fixed-height flag
	/// at offset 56 is 0, height is set equal to width, making the table square; the half height
	/// comes from whatever height results. In inches, cx 2 stores 50, because 2 * 25.4 = 50.8 is
	/// truncated.
	/// </summary>
	internal static unsafe void Tavolo_SetCx(CTavolo* b, int cx)
	{
		int l;
		float p = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			p = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			p = 1;
		}

		l = (int)(float)((double)cx * p);
		*(int*)((nint)b + 76) = l;
		if (*(int*)((nint)b + 56) == 0)
		{
			*(int*)((nint)b + 80) = l;
		}

		*(int*)((nint)b + 84) = l / 2;
		*(int*)((nint)b + 88) = *(int*)((nint)b + 80) / 2;
	}

	/// <summary>
	/// Mirror of Tavolo_GetCx: a selected, turned table reports its stored width as its height.
	/// </summary>
	internal static unsafe uint Tavolo_GetCy(CTavolo* b, int bSelected)
	{
		float l;
		int p = *(int*)((nint)b + 80);
		uint r;
		if (bSelected != 0)
		{
			r = (uint)(*(int*)((nint)b + 24));
			if (r == 90 || r == 270u)
			{
				p = *(int*)((nint)b + 76);
			}
		}

		l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		return (uint)((double)p / l);
	}

	/// <summary>
	/// Sets only the height and its half; width is untouched, so a later Tavolo_SetCx on a table
	/// without fixed height overwrites this height.
	/// </summary>
	internal static unsafe void Tavolo_SetCy(CTavolo* b, int cy)
	{
		int l;
		float p = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			p = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			p = 1;
		}

		l = (int)(float)((double)cy * p);
		*(int*)((nint)b + 80) = l;
		*(int*)((nint)b + 88) = l / 2;
	}

	/// <summary>
	/// Returns the half width kept by the size setters, not an absolute position; a selected,
	/// turned table reports the half height instead.
	/// </summary>
	internal static unsafe uint Tavolo_GetCenterX(CTavolo* b, int bSelect)
	{
		float l;
		int p = *(int*)((nint)b + 84);
		uint r;
		if (bSelect != 0)
		{
			r = (uint)(*(int*)((nint)b + 24));
			if (r == 90 || r == 270u)
			{
				p = *(int*)((nint)b + 88);
			}
		}

		l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		return (uint)((double)p / l);
	}

	/// <summary>
	/// Mirror of Tavolo_GetCenterX for the half height.
	/// </summary>
	internal static unsafe uint Tavolo_GetCenterY(CTavolo* b, int bSelect)
	{
		float l;
		int p = *(int*)((nint)b + 88);
		uint r;
		if (bSelect != 0)
		{
			r = (uint)(*(int*)((nint)b + 24));
			if (r == 90 || r == 270u)
			{
				p = *(int*)((nint)b + 84);
			}
		}

		l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		return (uint)((double)p / l);
	}

	/// <summary>
	/// Converts with the same factor as the getters and setters: a nonzero bToTable multiplies into
	/// stored units (2 inches gives 50), otherwise it divides with truncation (50 gives 1 inch), so
	/// a round trip can lose precision.
	/// </summary>
	internal static unsafe int Tavolo_GetMeasureToPixel(CTavolo* b, int lMeasure, int bToTable)
	{
		float l = 10;
		if (CurrentMeasure == CTavolo.eMeasure.Inches)
		{
			l = 25.4f;
		}
		else if (CurrentMeasure == CTavolo.eMeasure.Millimeters)
		{
			l = 1;
		}

		if (bToTable != 0)
		{
			return (int)(float)((double)lMeasure * l);
		}

		return (int)((double)lMeasure / l);
	}

	/// <summary>
	/// The colour setters store their values verbatim in separate fields and trigger no redraw.
	/// </summary>
	internal static unsafe void Tavolo_SetForeColor(CTavolo* b, uint foreColor)
	{
		*(int*)((nint)b + 108) = (int)foreColor;
	}

	internal static unsafe void Tavolo_SetBackColor(CTavolo* b, uint backColor)
	{
		*(int*)((nint)b + 112) = (int)backColor;
	}

	internal static unsafe void Tavolo_SetForeColorType(CTavolo* b, uint foreColorType)
	{
		*(int*)((nint)b + 120) = (int)foreColorType;
	}

	internal static unsafe void Tavolo_SetForeColorTema(CTavolo* b, uint foreColorTema)
	{
		*(int*)((nint)b + 124) = (int)foreColorTema;
	}

	internal static unsafe void Tavolo_SetForeColorConfetti(CTavolo* b, uint foreColorConfetti)
	{
		*(int*)((nint)b + 128) = (int)foreColorConfetti;
	}

	internal static unsafe void Tavolo_SetForeColorSpecialFood(CTavolo* b, uint foreColorSpecialFood)
	{
		*(int*)((nint)b + 132) = (int)foreColorSpecialFood;
	}

	internal static unsafe void Tavolo_SetSchema(CTavolo* b, int nSchema)
	{
		*(int*)((nint)b + 160) = nSchema;
	}

	internal static unsafe int Tavolo_GetSchema(CTavolo* b)
	{
		return *(int*)((nint)b + 160);
	}

	/// <summary>
	/// Seats are drawn only when the count parsed from the same string as Tavolo_GetNum is at least
	/// 1, so 0 or non-numeric text draws nothing. Shapes 1 and 4 get round seating, 2 and 3
	/// rectangular seating; any other shape draws nothing here.
	/// </summary>
	internal static unsafe void Tavolo_Draw(CTavolo* b, CDC* pDC, CRect* r)
	{
		uint l = (uint)_wtoi(WString_CStr((ATL.StdWString*)((nint)b + 20)));
		if (l >= 1u)
		{
			switch (*(int*)((nint)b + 32))
			{
				case 1:
				case 4:
				Tavolo_DrawSeatsRound(b, pDC, r, (int)l);
				break;
				case 2:
				case 3:
				Tavolo_DrawSeatsRect(b, pDC, r, (int)l);
				break;
			}
		}
	}

	internal static unsafe CRuntimeClass* TavoloStat_GetRuntimeClass()
	{
		return CObject_GetThisClass();
	}

	/// <summary>
	/// Total and count are separate fields at offsets 8 and 36; the getter returns the stored int
	/// reinterpreted as unsigned.
	/// </summary>
	internal static unsafe uint TavoloStat_GetTotal(CTavoloStat* b)
	{
		return (uint)(*(int*)((nint)b + 8));
	}

	internal static unsafe void TavoloStat_SetTotal(CTavoloStat* b, int nTotal)
	{
		*(int*)((nint)b + 8) = nTotal;
	}

	internal static unsafe uint TavoloStat_GetCount(CTavoloStat* b)
	{
		return (uint)(*(int*)((nint)b + 36));
	}
}
