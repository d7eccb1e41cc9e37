/*
 * Drives dialog data exchange and handlers in Module1 on blocks from Native.Dialog, reading
 * results from the stub window records of their controls (Text, Check, Enabled, Items, Sel) and
 * from fields at byte offsets. Ctl finds a control's record by id through GetDlgItem and the
 * handle at offset 32; S and Put read and assign string fields; Dlg registers a DoDataExchange so
 * that UpdateData reaches it. UpdateData(0) loads fields into controls and UpdateData(1) saves
 * them back, returning 0 when a check rejects the input. Handlers are called directly, and list
 * rows are added straight into the records' Items.
 */
using System.Collections.Generic;
using Xunit;

public unsafe class DialogsTests
{
	/// <summary>
	/// A control with no handle gives null here.
	/// </summary>
	static Module1.Wnd Ctl(void* d, int id) => Module1.W(Native.I(Module1.CWnd_GetDlgItem((CWnd*)d, id), 32));

	static string S(void* d, int off) => new string(Module1.WString_CStr((ATL.CSimpleStringT*)((byte*)d + off)));

	static void Put(void* d, int off, string s) => Module1.WString_Assign((ATL.CStringT*)((byte*)d + off), Native.W(s));

	static void AddRows(Module1.Wnd w, int n, int selected)
	{
		for (var i = 0; i < n; i++)
			w.Items.Add(new Module1.Item("r" + i) { State = i == selected ? 2 : 0 });
	}

	// Registers a dialog's DoDataExchange, as the host's vtable would reach it through UpdateData.
	static byte* Dlg(string f)
	{
		// A name missing from the switch leaves no DoDataExchange registered.
		var d = Native.Dialog<byte>(800);
		switch (f)
		{
			case "EventiDlg_DoDataExchange": Module1.SetDoDataExchange((CEventiDlg*)d, &Module1.EventiDlg_DoDataExchange); break;
			case "PreEventDlg_DoDataExchange": Module1.SetDoDataExchange((CPreEventDlg*)d, &Module1.PreEventDlg_DoDataExchange); break;
			case "PreEventStatDlg_DoDataExchange": Module1.SetDoDataExchange((CPreEventStatDlg*)d, &Module1.PreEventStatDlg_DoDataExchange); break;
			case "PreEventStatProdDlg_DoDataExchange": Module1.SetDoDataExchange((CPreEventStatProdDlg*)d, &Module1.PreEventStatProdDlg_DoDataExchange); break;
			case "PreEventStatUserDlg_DoDataExchange": Module1.SetDoDataExchange((CPreEventStatUserDlg*)d, &Module1.PreEventStatUserDlg_DoDataExchange); break;
			case "ProjectDlg_DoDataExchange": Module1.SetDoDataExchange((CProjectDlg*)d, &Module1.ProjectDlg_DoDataExchange); break;
			case "SchemaDlg_DoDataExchange": Module1.SetDoDataExchange((CSchemaDlg*)d, &Module1.SchemaDlg_DoDataExchange); break;
			case "SettingsDlg_DoDataExchange": Module1.SetDoDataExchange((CSettingsDlg*)d, &Module1.SettingsDlg_DoDataExchange); break;
			case "drd": Module1.SetDoDataExchange((CValidateDlg*)d, &Module1.drd); break;
			case "LoginDlg_DoDataExchange": Module1.SetDoDataExchange((CLoginDlg*)d, &Module1.LoginDlg_DoDataExchange); break;
			case "EventPage1_DoDataExchange": Module1.SetDoDataExchange((CEventPage1*)d, &Module1.EventPage1_DoDataExchange); break;
			case "EventPage3_DoDataExchange": Module1.SetDoDataExchange((CEventPage3*)d, &Module1.EventPage3_DoDataExchange); break;
		}
		return d;
	}

	// kind 0: text, 1: check, 2: control subclassed on load.
	[Theory]
	[InlineData("EventiDlg_DoDataExchange", 196, 1018, 0)]
	[InlineData("PreEventDlg_DoDataExchange", 744, 1049, 0)]
	[InlineData("PreEventStatProdDlg_DoDataExchange", 704, 1124, 0)]
	[InlineData("ProjectDlg_DoDataExchange", 560, 1024, 0)]
	[InlineData("SchemaDlg_DoDataExchange", 200, 1022, 0)]
	[InlineData("SettingsDlg_DoDataExchange", 196, 1017, 0)]
	[InlineData("drd", 188, 1026, 0)]
	[InlineData("LoginDlg_DoDataExchange", 188, 1027, 0)]
	[InlineData("EventPage1_DoDataExchange", 268, 1056, 0)]
	[InlineData("EventPage3_DoDataExchange", 200, 1055, 0)]
	[InlineData("EventiDlg_DoDataExchange", 212, 1014, 1)]
	[InlineData("PreEventStatDlg_DoDataExchange", 704, 1058, 1)]
	[InlineData("ProjectDlg_DoDataExchange", 540, 1014, 1)]
	[InlineData("PreEventStatUserDlg_DoDataExchange", 376, 1017, 2)]
	public void ExchangeLoadsControlsAndSavesThemBack(string f, int off, int id, int kind)
	{
		var d = Dlg(f);
		// Flag 232 is set to 1, the value under which the Settings save check passes in
		// RangeAndLengthChecksStopASave.
		if (f == "SettingsDlg_DoDataExchange")
			Native.Set(d, 232, 1);
		// Kind 0 puts "abc" in a string field; kinds 1 and 2 put 1 in an int field.
		if (kind == 0)
			Put(d, off, "abc");
		else
			Native.Set(d, off, 1);
		Assert.Equal(1, Module1.CWnd_UpdateData((CWnd*)d, 0));
		var w = Ctl(d, id);
		if (kind == 2)
		{
			// For kind 2 the member window at off must share the control's record, its handle at
			// off + 32.
			Assert.Same(w, Module1.W(Native.I(d, off + 32)));
			return;
		}
		// Text controls load "abc" with check 0; check controls load check 1 and no text.
		Assert.Equal(kind == 0 ? "abc" : "", w.Text);
		Assert.Equal(kind, w.Check);
		w.Text = "xyz";
		w.Check = 0;
		// After the control changes, saving must carry its new text or check 0 back into the
		// field.
		Assert.Equal(1, Module1.CWnd_UpdateData((CWnd*)d, 1));
		if (kind == 0)
			Assert.Equal("xyz", S(d, off));
		else
			Assert.Equal(0, Native.I(d, off));
	}

	[Theory]
	[InlineData("SchemaDlg_DoDataExchange", 1024, "501", 0, false)]
	[InlineData("SchemaDlg_DoDataExchange", 1025, "500", 0, true)]
	[InlineData("SchemaDlg_DoDataExchange", 1022, 31, 0, false)]
	[InlineData("SchemaDlg_DoDataExchange", 1022, 30, 0, true)]
	[InlineData("PreEventDlg_DoDataExchange", 1049, 61, 0, false)]
	[InlineData("PreEventStatProdDlg_DoDataExchange", 1124, 61, 0, false)]
	[InlineData("ProjectDlg_DoDataExchange", 1024, 81, 0, false)]
	[InlineData("ProjectDlg_DoDataExchange", 1024, 80, 0, true)]
	[InlineData("SettingsDlg_DoDataExchange", 1009, "11", 0, false)]
	[InlineData("SettingsDlg_DoDataExchange", 1009, "11", 1, true)]
	public void RangeAndLengthChecksStopASave(string f, int id, object text, int flag, bool ok)
	{
		var d = Dlg(f);
		Native.Set(d, 232, flag);
		Module1.CWnd_UpdateData((CWnd*)d, 0);
		// An int text stands for that many 'a's: Schema's 1022 saves 30 and refuses 31, Project's
		// 1024 saves 80 and refuses 81.
		Ctl(d, id).Text = text as string ?? new string('a', (int)text);
		// Settings refuses "11" in 1009 with flag 232 at 0 but takes it with 1.
		Assert.Equal(ok ? 1 : 0, Module1.CWnd_UpdateData((CWnd*)d, 1));
	}

	[Theory]
	[InlineData("u", "p", true)]
	[InlineData("u", "", false)]
	[InlineData("", "p", false)]
	public void LoginOkNeedsUserAndPassword(string user, string pass, bool ok)
	{
		var d = Dlg("LoginDlg_DoDataExchange");
		Ctl(d, 1031).Text = user;
		Ctl(d, 1027).Text = pass;
		Module1.drq((CLoginDlg*)d);
		// OK (id 1) is enabled only when both user and password are non-empty.
		Assert.Equal(ok, Ctl(d, 1).Enabled);
	}

	[Fact]
	public void LicenceEntryStartsLockedWithATimerAndOkFollowsTheEdit()
	{
		var d = Dlg("drd");
		Assert.Equal(1, Module1.dre((CValidateDlg*)d));
		Assert.False(Ctl(d, 1).Enabled);
		Assert.False(Ctl(d, 1026).Enabled);
		// dre must leave timer id 1 with 1000 ms on the dialog's handle while OK and 1026 start
		// disabled.
		Assert.Equal(1000u, Module1.Timers[(Native.I(d, 32), 1u)]);
		Ctl(d, 1026).Text = "K";
		// drf enables OK exactly when 1026 has text.
		Module1.drf((CValidateDlg*)d);
		Assert.True(Ctl(d, 1).Enabled);
		Ctl(d, 1026).Text = "";
		Module1.drf((CValidateDlg*)d);
		Assert.False(Ctl(d, 1).Enabled);
	}

	[Theory]
	[InlineData(0, 0x01)]
	[InlineData(1, 0x41)]
	public void LicenceWindowStaysHiddenUntilItsFlagIsSet(int shown, int flags)
	{
		var d = Dlg("drd");
		Native.Set(d, 196, shown);
		var pos = Native.New<tagWINDOWPOS>(28);
		Native.Set(pos, 24, 0x41);
		Module1.drh((CValidateDlg*)d, pos);
		// Flags at offset 24 start at 0x41; with 196 at 0, drh clears 0x40 giving 0x01, and with 1
		// leaves them.
		Assert.Equal(flags, Native.I(pos, 24));
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(-1, false)]
	public void EventsInitRefreshesAndSelectionChecksFirstSelectedRow(int selected, bool ok)
	{
		var d = Dlg("EventiDlg_DoDataExchange");
		Assert.Equal(1, Module1.EventiDlg_OnInitDialog((CEventiDlg*)d));
		Assert.False(Ctl(d, 1013).Enabled);
		Ctl(d, 1014).Check = 1;
		// Checking 1014 and running its handler enables 1013, which init left disabled.
		Module1.EventiDlg_OnClickedCheck((CEventiDlg*)d);
		Assert.True(Ctl(d, 1013).Enabled);
		// The list's handle sits at offset 256; with any selection, row 2 is selected as well.
		var list = Module1.W(Native.I(d, 256));
		AddRows(list, 3, selected);
		if (selected >= 0)
			list.Items[2].State = 2;
		int r = 5;
		Module1.EventiDlg_OnCheckSelectedRow((CEventiDlg*)d, null, &r);
		Assert.Equal(0, r);
		// The first selected row must carry 0x2000 in its state's 0xF000 bits, and no row when
		// none is selected; the result goes from 5 to 0.
		Assert.Equal(selected, list.Items.FindIndex(x => (x.State & 0xF000) == 0x2000));
		Assert.Equal(ok, Ctl(d, 1).Enabled);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void PreEventDateFollowsTheCheckAnd1007TheOpposite(int check)
	{
		var d = Dlg("PreEventDlg_DoDataExchange");
		Module1.CWnd_UpdateData((CWnd*)d, 0);
		Ctl(d, 1014).Check = check;
		Module1.PreEventDlg_OnCheckDate((CPreEventDlg*)d);
		// A checked 1014 enables 1013 and disables 1007, and an unchecked one the reverse.
		Assert.Equal(check == 1, Ctl(d, 1013).Enabled);
		Assert.Equal(check == 0, Ctl(d, 1007).Enabled);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(-1)]
	public void PreEventButton1006NeedsASelectedRow(int selected)
	{
		var d = Dlg("PreEventDlg_DoDataExchange");
		Module1.CWnd_UpdateData((CWnd*)d, 0);
		AddRows(Module1.W(Native.I(d, 408)), 3, selected);
		int r = 5;
		Module1.PreEventDlg_OnItemChangedList((CPreEventDlg*)d, null, &r);
		// The handler copies the selected index, -1 for none, to offset 756 and enables 1006 only
		// for a real row.
		Assert.Equal(selected, Native.I(d, 756));
		Assert.Equal(selected >= 0, Ctl(d, 1006).Enabled);
	}

	[Fact]
	public void ProjectDestroyFreesItemStrings()
	{
		var d = Dlg("ProjectDlg_DoDataExchange");
		var list = Ctl(d, 1025);
		var slots = new List<int>();
		for (var i = 0; i < 2; i++)
		{
			var s = Native.New<byte>(4);
			Put(s, 0, "p" + i);
			slots.Add((int)s);
			// Each item's data points at a 4-byte string slot the destroy handler must free.
			list.Items.Add(new Module1.Item("p" + i) { Data = (int)s });
		}
		Module1.ProjectDlg_OnDestroy((CProjectDlg*)d);
		var got = new List<int>();
		// Within four malloc(4) calls both freed slots must come back, which shows they were
		// freed.
		for (var i = 0; i < 4; i++)
			got.Add((int)Module1.malloc(4));
		Assert.Contains(slots[0], got);
		Assert.Contains(slots[1], got);
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(1, true)]
	public void SchemaSelectionFillsNameAndEnablesOkUnlessCurrent(int sel, bool ok)
	{
		var d = Dlg("SchemaDlg_DoDataExchange");
		Put(d, 204, "A");
		var list = Ctl(d, 1023);
		foreach (var n in new[] { "A", "B" })
		{
			var s = Native.New<byte>(4);
			Put(s, 0, n);
			list.Items.Add(new Module1.Item(n) { Data = (int)s });
		}
		list.Sel = sel;
		// Selecting a row copies its name to offset 200 and to 1022; OK and 1027 are enabled only
		// when it differs from the current name at 204, "A".
		Module1.SchemaDlg_OnSelChangeList((CSchemaDlg*)d);
		Assert.Equal(list.Items[sel].Text[0], S(d, 200));
		Assert.Equal(S(d, 200), Ctl(d, 1022).Text);
		Assert.Equal(ok, Ctl(d, 1).Enabled);
		Assert.Equal(ok, Ctl(d, 1027).Enabled);
	}

	[Fact]
	public void SchemaEditModeLocksListAndEnablesEdits()
	{
		var d = Dlg("SchemaDlg_DoDataExchange");
		// Edit mode disables the list 1023 and 1027 and enables 1022, 1024 and 1025.
		Module1.SchemaDlg_OnEditSchema((CSchemaDlg*)d);
		Assert.False(Ctl(d, 1023).Enabled);
		Assert.False(Ctl(d, 1027).Enabled);
		foreach (var id in new[] { 1022, 1024, 1025 })
			Assert.True(Ctl(d, id).Enabled);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 7)]
	public void SettingsOkReadsComboUnlessFlagged(int flag, int expect)
	{
		var d = Native.Dialog<CSettingsDlg>(300);
		Native.Set(d, 232, flag);
		Native.Set(d, 204, 7);
		AddRows(Ctl(d, 1008), 3, -1);
		Ctl(d, 1008).Sel = 1;
		// With flag 232 at 0 the combo's selection 1 replaces the 7 at offset 204; with 1 the 7
		// stays, and the dialog ends with result 1 either way.
		Module1.SettingsDlg_OnOK(d);
		Assert.Equal(expect, Native.I(d, 204));
		Assert.Equal(1, Module1.W(Native.I(d, 32)).Result);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EventPagePostsOnActivationAndAnswersWithShiftTab(bool page3)
	{
		var d = Native.Dialog<byte>(272);
		int h = Native.I(d, 32);
		Module1.Posted.Clear();
		// Focus on the dialog makes the key events of the shift-tab handler land in its queue.
		Module1.focus = h;
		Assert.Equal(1, page3 ? Module1.EventPage3_OnSetActive((CEventPage3*)d) : Module1.EventPage1_OnSetActive((CEventPage1*)d));
		// Activation posts message 32770 with zero parameters to the page's own handle.
		Assert.Equal((h, 32770u, 0u, 0), Module1.Posted.Dequeue());
		Assert.Equal(0, page3 ? Module1.EventPage3_OnSendShiftTab((CEventPage3*)d, 0, 0) : Module1.EventPage1_OnSendShiftTab((CEventPage1*)d, 0, 0));
		var keys = new List<(uint, uint)>();
		foreach (var m in Module1.Posted)
			keys.Add((m.msg, m.wParam));
		// What is left in the queue must be key-down for 16 and 9, then key-up for both, in that
		// order.
		Assert.Equal(new[] { (256u, 16u), (256u, 9u), (257u, 16u), (257u, 9u) }, keys);
	}

	[Theory]
	[InlineData(1, 0u, true)]
	[InlineData(0, 0u, false)]
	[InlineData(1, 3u, false)]
	[InlineData(1, 4u, false)]
	public void ResizableRelaysOnlyOnceEnabledAndNotForOtherWindowsMaximized(int enabled, uint type, bool relaid)
	{
		var d = Native.Dialog<CResizableDialog>(400);
		var s = Native.Dialog<CResizableSheet>(448);
		Native.Set(d, 368, enabled);
		Native.Set(s, 444, enabled);
		Module1.Arranged.Clear();
		Module1.CResizableDialog_OnSize(d, type, 200, 100);
		Module1.CResizableSheet_OnSize(s, type, 200, 100);
		// Only an enabled dialog and sheet relay the resize, recording their layouts at d + 148
		// and s + 204; types 3 and 4 record nothing.
		Assert.Equal(relaid ? new[] { (nint)d + 148, (nint)s + 204 } : new nint[0], Module1.Arranged);
	}

	[Theory]
	[InlineData(1, 1, 300)]
	[InlineData(0, 1, 0)]
	[InlineData(1, 0, 0)]
	public void ResizableMinTrackSizeAppliesOnceSetAndEnabled(int enabled, int set, int cx)
	{
		var d = Native.Dialog<CResizableDialog>(400);
		var sz = Native.New<CSize>(8);
		Native.Set(sz, 0, 300);
		if (set == 1)
			Module1.CResizableMinMax_SetMinTrackSize((CResizableMinMax*)((byte*)d + 304), sz);
		Native.Set(d, 368, enabled);
		var mmi = Native.New<tagMINMAXINFO>(40);
		Module1.CResizableDialog_OnGetMinMaxInfo(d, mmi);
		// Offset 24 of the MINMAXINFO is ptMinTrackSize.x, which gets 300 only when a size was set
		// and offset 368 is enabled.
		Assert.Equal(cx, Native.I(mmi, 24));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ResizableDestroySavesStateOnlyOnceEnabledAndFreesLayoutOnce(bool enabled)
	{
		var d = Native.Dialog<CResizableDialog>(400);
		var key = "Dlg" + enabled + "\\WindowRect";
		Module1.Profile.Remove(key);
		if (enabled)
			Module1.CResizableDialog_EnableSaveRestore(d, Native.W("Dlg" + enabled), 0);
		// Five ints at d + 352 form the rectangle saved under the dialog's section.
		Module1.ResizableRects[(nint)d + 352] = new[] { 1, 2, 3, 4, 1 };
		var buf = (int)Module1.malloc(96);
		Native.Set(d, 156, buf);
		Native.Set(d, 160, 2);
		Module1.CResizableDialog_OnDestroy(d);
		// Destroy runs twice so the test can show the layout buffer at 156, count 2 at 160, is
		// freed only once.
		Module1.CResizableDialog_OnDestroy(d);
		Assert.Equal(enabled ? "1,2,3,4,1" : null, Module1.Profile.TryGetValue(key, out var v) ? v : null);
		Assert.Equal(0, Native.I(d, 156));
		var got = new[] { (int)Module1.malloc(96), (int)Module1.malloc(96) };
		// Two malloc(96) calls give distinct blocks with buf among them; a block freed twice could
		// come back twice.
		Assert.NotEqual(got[0], got[1]);
		Assert.Contains(buf, got);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LayoutArraySurvivesArchiveRoundTrip(bool truncated)
	{
		var a = Native.New<LayoutInfoArray>(20);
		// SetSize(2) allocates 96 bytes, 48 per element, filled with bytes 0 to 95.
		Module1.CArray_SetSize(a, 2, -1);
		var p = (byte*)Native.I(a, 4);
		for (var i = 0; i < 96; i++)
			p[i] = (byte)i;
		var ar = Native.New<CArchive>(32);
		Module1.CArray_Serialize(a, ar);
		// Lowering the archive's length at offset 4 by one cuts the last byte of the data written.
		Native.Set(ar, 4, Native.I(ar, 4) - (truncated ? 1 : 0));
		Native.Set(ar, 24, 1);
		var b = Native.New<LayoutInfoArray>(20);
		try
		{
			Module1.CArray_Serialize(b, ar);
			Assert.False(truncated);
		}
		catch (CException e)
		{
			Assert.True(truncated);
			// A cut read throws a CException of kind "Archive" with code 3; a full one restores
			// count 2 and every byte.
			Assert.Equal(("Archive", 3), (e.Kind, e.Code));
			return;
		}
		Assert.Equal(2, Native.I(b, 8));
		for (var i = 0; i < 96; i++)
			Assert.Equal((byte)i, ((byte*)Native.I(b, 4))[i]);
	}

	[Fact]
	public void SheetKeepsRectAndPageUnderItsSectionAndResizesAfterPageChange()
	{
		var s = Native.Dialog<CResizableSheet>(460);
		Module1.Profile["Sheet\\ActivePage"] = "1";
		Module1.CResizableSheet_EnableSaveRestore(s, Native.W("Sheet"), 1, 1);
		Assert.Equal(1, Module1.SheetPages[(nint)s]);
		// EnableSaveRestore restored page 1 from the profile; changing it to 2 shows OnDestroy
		// saving the current page.
		Module1.SheetPages[(nint)s] = 2;
		Module1.ResizableRects[(nint)s + 408] = new[] { 1, 2, 3, 4, 1 };
		Module1.CResizableSheet_OnDestroy(s);
		Assert.Equal("2", Module1.Profile["Sheet\\ActivePage"]);
		// The sheet writes only four numbers, leaving out the fifth that the dialog saves as
		// "1,2,3,4,1".
		Assert.Equal("1,2,3,4", Module1.Profile["Sheet\\WindowRect"]);
		Module1.Posted.Clear();
		int r;
		Assert.Equal(0, Module1.CResizableSheet_OnPageChanging(s, null, &r));
		// Page changing returns 0 and posts message 5 with zero parameters to the sheet's own
		// handle.
		Assert.Equal((Native.I(s, 32), 5u, 0u, 0), Module1.Posted.Dequeue());
	}
}
