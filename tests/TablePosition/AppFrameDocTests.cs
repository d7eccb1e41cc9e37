/*
 * Exercises Module1's splash, application, frame, pane, document, collection and image routines on
 * raw blocks from Native.New, writing fields at byte offsets and calling the routines directly.
 * Results are read back from those offsets, from the stub window records found through the handle
 * each window object keeps at offset 32, and from Module1's Timers table and GdiHandles set. The
 * splash tests share the static CurrentSplashWindow, so each one ends with the splash closed or
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

public unsafe class AppFrameDocSplashTests
{
	/// <summary>
	/// SplashTimeMs is set before OnCreate because creation decides on the closing timer from it;
	/// making the block CurrentSplashWindow lets the message filters find it.
	/// </summary>
	static CSplashWindow* Show(int ms)
	{
		var s = Native.New<CSplashWindow>(84);
		Native.Set(s, 32, Module1.NewWindow(0, 0, 0));
		Module1.SplashTimeMs = ms;
		Assert.Equal(0, Module1.SplashWindow_OnCreate(s, null));
		Module1.CurrentSplashWindow = s;
		return s;
	}

	static int Msg(uint m, CTablePositionApp* app = null)
	{
		// The message number goes at offset 4; without an app it reaches the splash filter
		// directly, otherwise through the application's PreTranslateMessage.
		var msg = Native.New<tagMSG>(28);
		Native.Set(msg, 4, (int)m);
		return app == null ? Module1.SplashWindow_PreTranslateAppMessage(msg) : Module1.App_PreTranslateMessage(app, msg);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1500)]
	public void CreationStartsTheClosingTimerOnlyWhenATimeIsSet(int ms)
	{
		var h = Native.I(Show(ms), 32);
		// 1500 must leave Timers[(h, 1)] equal to 1500; 0 must leave no entry for timer id 1.
		Assert.Equal(ms != 0, Module1.Timers.TryGetValue((h, 1u), out var t) && t == ms);
		Module1.SplashWindow_HideSplashScreen();
	}

	[Theory]
	[InlineData(256u, 1)]
	[InlineData(260u, 1)]
	[InlineData(513u, 1)]
	[InlineData(164u, 1)]
	[InlineData(512u, 0)]
	[InlineData(257u, 0)]
	public void PressClosesTheSplashAndIsSwallowedOtherMessagesPass(uint m, int swallowed)
	{
		var h = Native.I(Show(0), 32);
		// A swallowed message returns 1 and also closes the splash and destroys its window; a
		// passed one returns 0 and leaves both.
		Assert.Equal(swallowed, Msg(m));
		Assert.Equal(swallowed == 1, Module1.CurrentSplashWindow == null && Module1.W(h) == null);
		Module1.SplashWindow_HideSplashScreen();
	}

	[Fact]
	public void TimerClosesItAndNothingIsSwallowedOnceGone()
	{
		var s = Show(1000);
		// Timer id 1 closes the splash, after which even a message that would be swallowed returns
		// 0.
		Module1.SplashWindow_OnTimer(s, 1);
		Assert.True(Module1.CurrentSplashWindow == null && Module1.W(Native.I(s, 32)) == null);
		Assert.Equal(0, Msg(256));
	}

	[Fact]
	public void ApplicationLetsTheSplashSeeEachMessageFirst()
	{
		var app = Native.New<CTablePositionApp>(512);
		Show(0);
		// The app lets the splash see the message first; it swallows it and closes, so the same
		// message again returns 0.
		Assert.Equal(1, Msg(513, app));
		Assert.True(Module1.CurrentSplashWindow == null);
		Assert.Equal(0, Msg(513, app));
	}
}

public unsafe class AppFrameDocAppTests
{
	[Fact]
	public void FlagGettersEachReadTheirOwnBit()
	{
		var app = Native.New<CWinApp>(256);
		// 0b101010 sets bits 32, 8 and 2; each getter returns its own bit's value rather than 1,
		// and the other three give 0.
		Native.Set(app, 172, 0b101010);
		Assert.Equal(new[] { 32, 0, 8, 0, 2, 0 }, new[] { Module1.CWinApp_RestoreAutosavedFilesAtRestart(app), Module1.CWinApp_ReopenPreviousFilesAtRestart(app), Module1.CWinApp_SupportsAutosaveAtInterval(app), Module1.CWinApp_SupportsAutosaveAtRestart(app), Module1.CWinApp_SupportsApplicationRecovery(app), Module1.CWinApp_SupportsRestartManager(app) });
	}

	[Fact]
	public void SendGoesToTheWindowsHandle()
	{
		var w = Native.New<CWnd>(84);
		Native.Set(w, 32, Module1.NewWindow(0, 0, 0));
		// The message goes to the handle at offset 32, so the stub's add-string message adds one
		// item and its count message then returns 1.
		Module1.CWnd_SendMessage(w, 384, 0, (int)Native.W("a"));
		Assert.Equal(1, Module1.CWnd_SendMessage(w, 395, 0, 0));
	}

	[Fact]
	public void ExitCleanupIsRegistered()
	{
		// HostHeap and AtExit are private, so reflection reaches them; RegisterExitCleanup must
		// append ExitCleanup's pointer as the last entry.
		var hh = typeof(Module1).GetNestedType("HostHeap", BindingFlags.NonPublic);
		var list = (List<IntPtr>)hh.GetField("AtExit", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		Module1.RegisterExitCleanup();
		Assert.Equal((IntPtr)(delegate*<void>)&Module1.ExitCleanup, list[list.Count - 1]);
	}
}

public unsafe class AppFrameDocFrameTests
{
	static CWnd* Wnd(uint style)
	{
		var w = Native.New<CWnd>(84);
		Native.Set(w, 32, Module1.NewWindow(0, 0, style));
		return w;
	}

	[Fact]
	public void FactoryFrameSelectsTheMenuComboAndRedrawsTheToolbarOnlyOnChange()
	{
		var f = (CMainFrame*)Module1.MainFrame_CreateObject();
		Assert.True(f != null);
		int tb = Module1.NewWindow(0, 0, 0);
		// The toolbar object starts at frame offset 7676, so its handle is at its own offset 32.
		Native.Set(f, 7676 + 32, tb);
		var combo = Module1.CMFCToolBar_GetButton(32815u, 0);
		int sel = Native.I(combo, 116) + 2;
		// Offset 116 holds the combo's selection; moving it by 2 invalidates the toolbar, and
		// selecting the same item again must not.
		Module1.MainFrame_SelectMenuComboItem(f, sel);
		Assert.Equal(sel, Native.I(combo, 116));
		Assert.True(Module1.W(tb).Invalid);
		Module1.W(tb).Invalid = false;
		Module1.MainFrame_SelectMenuComboItem(f, sel);
		Assert.False(Module1.W(tb).Invalid);
		int a = Module1.NewWindow(0, 0, 0), b = Module1.NewWindow(0, 0, 0);
		Native.Set(f, 15228, a);
		Native.Set(f, 16124, b);
		// The two bars' handles sit directly at frame offsets 15228 and 16124.
		Module1.MainFrame_InvalidateBars(f, 1);
		Assert.True(Module1.W(a).Invalid && Module1.W(b).Invalid);
	}

	[Theory]
	[InlineData(0x10000000u, 0)]
	[InlineData(0u, 1)]
	public void EditButtonHasHotBorderUnlessItsEditIsVisible(uint style, int expected)
	{
		var btn = Native.New<CMFCToolBarEditBoxButton>(184);
		// With no window at offset 120 the button has a hot border; with one, the answer follows
		// that window's style bit 0x10000000.
		Assert.Equal(1, Module1.CMFCToolBarEditBoxButton_HaveHotBorder(btn));
		Native.Set(btn, 120, (int)Wnd(style));
		Assert.Equal(expected, Module1.CMFCToolBarEditBoxButton_HaveHotBorder(btn));
	}

	[Fact]
	public void ComboButtonEnablesBothWindowsThatHaveHandles()
	{
		var btn = Native.New<CMFCToolBarComboBoxButton>(184);
		CWnd* c = Wnd(0), e = Wnd(0);
		Native.Set(btn, 180, (int)c);
		Native.Set(btn, 176, (int)e);
		Module1.CMFCToolBarComboBoxButton_EnableWindow(btn, 0);
		Assert.False(Module1.W(Native.I(c, 32)).Enabled || Module1.W(Native.I(e, 32)).Enabled);
		// With the combo's handle zeroed, enabling reaches only the edit window.
		Native.Set(c, 32, 0);
		Module1.CMFCToolBarComboBoxButton_EnableWindow(btn, 1);
		Assert.True(Module1.W(Native.I(e, 32)).Enabled);
		Assert.Equal(1, Module1.CFrameWndEx_OnShowCustomizePane((CFrameWndEx*)Module1.MainFrame_CreateObject(), null, 1));
	}

	[Fact]
	public void PaneDefaultsStoreAndReturnTheirFlags()
	{
		var p = Native.New<CBasePane>(400);
		Module1.CBasePane_SetControlBarStyle(p, 0b1110);
		// Style 0b1110 gives CanAutoHide 2, CanBeResized 4, CanBeClosed 8 and the whole style 14.
		Assert.Equal((2, 4, 8, 14u), (Module1.CBasePane_CanAutoHide(p), Module1.CBasePane_CanBeResized(p), Module1.CBasePane_CanBeClosed(p), Module1.CBasePane_GetControlBarStyle(p)));
		Module1.CBasePane_SetPaneStyle(p, 0x1234);
		Module1.CBasePane_SetPaneAlignment(p, 0x2000);
		// Alignment replaces alignment bits instead of OR-ing: 0x1234 loses 0x1000 and gains
		// 0x2000, giving 0x2234, not 0x3234.
		Assert.Equal(0x2234u, Module1.CBasePane_GetPaneStyle(p));
		Module1.CPane_SetExclusiveRowMode((CPane*)p, 1);
		Assert.Equal((1, 0), (Module1.CPane_GetExclusiveRowMode((CPane*)p), Module1.CPane_DoesAllowSiblingBars((CPane*)p)));
	}

	[Fact]
	public void RulerDestroyReleasesItsThirteenGdiObjectsAndHandlersRepaint()
	{
		var r = Native.New<CRulerBar>(880);
		var offs = new List<int> { 684 };
		// Fonts sit at 684 and every 8 bytes from 776 to 864, 1 + 12 = 13 in all; each keeps its
		// handle at its own offset 4.
		for (int o = 776; o <= 864; o += 8)
			offs.Add(o);
		foreach (var o in offs)
			Module1.CFont_CreateFont((CFont*)((byte*)r + o), 12, 0, 0, 0, 400, 0, 0, 0, 0, 0, 0, 0, 0, Native.W("Arial"));
		var handles = offs.ConvertAll(o => Native.I((byte*)r + o, 4));
		Module1.RulerBar_OnDestroy(r);
		Assert.DoesNotContain(handles, Module1.GdiHandles.Contains);
		int h = Module1.NewWindow(0, 0, 0);
		Native.Set(r, 32, h);
		Module1.RulerBar_OnSize(r);
		Assert.True(Module1.W(h).Invalid);
		// OnShowWindow with a show argument of 1 must clear the 1 at offset 676.
		Native.Set(r, 676, 1);
		Module1.RulerBar_OnShowWindow(r, 1, 0);
		Assert.Equal(0, Native.I(r, 676));
	}
}

public unsafe class AppFrameDocDocumentTests
{
	[Fact]
	public void FactoryDocumentAddsCalibrationPagesAtTheirIndex()
	{
		var d = (CTablePositionDoc*)Module1.Doc_CreateObject();
		Assert.True(d != null);
		var cal = Module1.Doc_GetCalibrazioni(d);
		var pg = Native.New<CPage>(8);
		// Adding the same page twice returns indices 0 and 1, the count at offset 8 reaching 2
		// before destruction resets it.
		Assert.Equal((0, 1), (Module1.CalibrazioniArray_Add(cal, pg), Module1.CalibrazioniArray_Add(cal, pg)));
		Assert.Equal(2, Native.I(cal, 8));
		Module1.CTypedPtrArray_Destruct((PageArray*)cal);
		Assert.Equal(0, Native.I(cal, 8));
		Module1.dtg(d, 1);
		Module1.dth(d, 1);
		Assert.Equal((1, 1), (Native.I(d, 532), Native.I(d, 536)));
	}

	[Fact]
	public void WalkingTheStatisticsListThrowsAtTheEnd()
	{
		var list = Native.New<TavoloStatList>(28);
		// Nodes keep the next pointer at 0 and data at 8; n1 holds 11 and links to n2, which holds
		// 22, and the head at offset 4 is n1.
		int n2 = (int)Native.New<byte>(12), n1 = (int)Native.New<byte>(12);
		Native.Set((void*)n1, 0, n2);
		Native.Set((void*)n1, 8, 11);
		Native.Set((void*)n2, 8, 22);
		Native.Set(list, 4, n1);
		var pos = (__POSITION**)Native.New<int>(4);
		*pos = (__POSITION*)n1;
		// GetNext returns a pointer to the data and moves pos on; a third call, past the end,
		// throws with InvalidArg.
		Assert.Equal(11, (int)*Module1.CTypedPtrList_GetNext(list, pos));
		Assert.Equal(22, (int)*Module1.CTypedPtrList_GetNext(list, pos));
		Assert.Contains("InvalidArg", Assert.ThrowsAny<Exception>(() => Module1.CTypedPtrList_GetNext(list, pos)).Message);
		Native.Set(list, 12, 2);
		Module1.CTypedPtrList_Destruct(list);
		Assert.Equal(0, Native.I(list, 4));
	}

	[Fact]
	public void StringArraySurvivesAnArchiveRoundTripAndRefusesAnIndexOutOfRange()
	{
		var a = Native.New<WStringArray>(20);
		Module1.CStringArray_SetAtGrow((CStringArray*)a, 0, (ATL.CStringT*)Native.New<int>(4));
		var s = Native.New<int>(4);
		*s = (int)Native.W("tavolo 7");
		Module1.CStringArray_SetAtGrow((CStringArray*)a, 1, (ATL.CStringT*)s);
		var ar = Native.New<CArchive>(32);
		Module1.CArray_Serialize(a, ar);
		// Setting offset 24 to 1 turns the archive to reading, so b is filled from what a wrote;
		// element 0 comes back empty.
		Native.Set(ar, 24, 1);
		var b = Native.New<WStringArray>(20);
		Module1.CArray_Serialize(b, ar);
		Assert.Equal(2, Native.I(b, 8));
		Assert.Equal("tavolo 7", new string(Module1.WString_CStr((ATL.CSimpleStringT*)Module1.CArray_GetAt(b, 1))));
		Assert.Equal("", new string(Module1.WString_CStr((ATL.CSimpleStringT*)Module1.CArray_GetAt(b, 0))));
		Assert.Contains("InvalidArg", Assert.ThrowsAny<Exception>(() => Module1.CArray_GetAt(b, 2)).Message);
		Assert.Contains("InvalidArg", Assert.ThrowsAny<Exception>(() => Module1.CArray_GetAt(b, -1)).Message);
	}
}

public unsafe class AppFrameDocImageTests
{
	[Fact]
	public void FailedGdiplusCallRecordsItsStatusASuccessLeavesTheOld()
	{
		var img = Native.New<Gdiplus.Image>(12);
		// With no handle at offset 4 the call fails and records InvalidParameter at offset 8; once
		// a handle is set Ok comes back and the recorded status stays.
		Assert.Equal(Gdiplus.Status.InvalidParameter, Module1.Image_GetPalette(img, Native.New<Gdiplus.ColorPalette>(8), 8));
		Native.Set(img, 4, 1);
		Assert.Equal(Gdiplus.Status.Ok, Module1.Image_GetPalette(img, Native.New<Gdiplus.ColorPalette>(8), 8));
		Assert.Equal((int)Gdiplus.Status.InvalidParameter, Native.I(img, 8));
		var bmp = Native.New<Gdiplus.Bitmap>(12);
		Module1.Bitmap_LockBits(bmp, null, 0, 0, null);
		Native.Set(bmp, 4, 1);
		Assert.Equal(Gdiplus.Status.Ok, Module1.Bitmap_LockBits(bmp, null, 0, 0, null));
		Assert.Equal((int)Gdiplus.Status.InvalidParameter, Native.I(bmp, 8));
		// Graphics keeps its handle at 0 and its status at 4, one field earlier than Image and
		// Bitmap.
		var g = Native.New<Gdiplus.Graphics>(8);
		Module1.Graphics_DrawImage(g, img, 0, 0);
		Native.Set(g, 0, 1);
		Assert.Equal(Gdiplus.Status.Ok, Module1.Graphics_DrawImage(g, img, 0, 0));
		Assert.Equal((int)Gdiplus.Status.InvalidParameter, Native.I(g, 4));
		Module1.Graphics_Destruct(g);
	}

	[Fact]
	public void DcCacheHandsEachCachedDcOutOnceThenMakesANewOne()
	{
		var c = Native.New<ATL.CImage.CDCCache>(16);
		// The cached DCs at offsets 4 and 12 come out once each in order; the third request makes
		// a new DC held in GdiHandles.
		Native.Set(c, 4, 901);
		Native.Set(c, 12, 902);
		var got = new[] { (int)Module1.CDCCache_GetDC(c), (int)Module1.CDCCache_GetDC(c), (int)Module1.CDCCache_GetDC(c) };
		Assert.Equal(new[] { 901, 902 }, new[] { got[0], got[1] });
		Assert.Contains(got[2], Module1.GdiHandles);
	}

	[Fact]
	public void ReleasingAnImageResetsItsFieldsAndDeletesItsBitmapOnce()
	{
		var img = Native.New<ATL.CImage>(48);
		int hbm = (int)Module1.CreateCompatibleDC(null);
		for (int o = 4; o < 40; o += 4)
			Native.Set(img, o, 7);
		Native.Set(img, 4, hbm);
		Module1.CImage_Destroy(img);
		// Destroy zeroes offsets 4 to 28, sets 32 and 36 to -1 and deletes the handle that was at
		// 4.
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, -1, -1 }, Array.ConvertAll(new[] { 4, 8, 12, 16, 20, 24, 28, 32, 36 }, o => Native.I(img, o)));
		Assert.DoesNotContain(hbm, Module1.GdiHandles);
		Native.Set(img, 12, 5);
		// With offset 4 now 0 a second Destroy changes nothing, so the 5 at offset 12 stays.
		Module1.CImage_Destroy(img);
		Assert.Equal(5, Native.I(img, 12));
	}

	[Fact]
	public void StretchingToAPrinterNeedsADc()
	{
		var img = Native.New<ATL.CImage>(48);
		var rc = Native.New<tagRECT>(16);
		Assert.Equal(0, Module1.Image_StretchToPrinter(img, null, rc, 0xCC0020));
		Assert.Equal(1, Module1.Image_StretchToPrinter(img, (HDC__*)5, rc, 0xCC0020));
		Assert.Equal((0, 0), (Native.I(img, 40), Native.I(img, 44)));
	}

	[Theory]
	[InlineData(false, 0xCC0020u, 0)]
	[InlineData(false, 0x42u, 1)]
	[InlineData(true, 0xCC0020u, 1)]
	public void BlitWithoutASourceDcWorksOnlyForRopsThatIgnoreIt(bool src, uint rop, int expected)
	{
		var dc = Native.New<CDC>(8);
		Native.Set(dc, 4, 3);
		// The DC's handle is at offset 4; with a null source rop 0xCC0020 returns 0 and 0x42
		// returns 1, and with a source 0xCC0020 returns 1.
		Assert.Equal(expected, Module1.CDC_BitBlt(dc, 0, 0, 10, 10, src ? dc : null, 0, 0, rop));
	}
}
