using System.Linq;
using Xunit;

public unsafe class ListAndTextTests
{
	// A coloured list made by a dialog's DDX_Control, with the column count at +312 and empty rows.
	static CColoredListCtrl* List(int cols, int rows)
	{
		var dlg = Native.Dialog<CDialog>(200);
		var l = Native.New<CColoredListCtrl>(324);
		int* dx = stackalloc int[3];
		dx[1] = (int)dlg;
		Module1.DDX_Control((CDataExchange*)dx, 1000, (CWnd*)l);
		Native.Set(l, 312, cols);
		for (var i = 0; i < rows; i++)
			Rows(l).Add(new Module1.Item(""));
		return l;
	}

	static System.Collections.Generic.List<Module1.Item> Rows(void* wnd) => Module1.W(Native.I(wnd, 32)).Items;

	static char** Row(params string[] s)
	{
		var a = (char**)Module1.@new((uint)(8 * s.Length));
		for (var i = 0; i < s.Length; i++)
			a[i] = Native.W(s[i]);
		return a;
	}

	static string Cell(Module1.Item it, int col) => new string(((char**)*(int*)it.Data)[col]);

	static ATL.CStringT* Str(string s)
	{
		var p = Native.New<ATL.CStringT>(4);
		Native.Set(p, 0, s.Length == 0 ? 0 : (int)Native.W(s));
		return p;
	}

	[Fact]
	public void RowDataIsTakenFreedOnceAndReleasedForEveryRow()
	{
		var l = List(2, 3);
		for (var i = 0; i < 3; i++)
			Module1.ColoredListCtrl_SetItemStrings(l, i, Row("a" + i, "b"));
		var data = Module1.CListCtrl_GetItemData((CListCtrl*)l, 1);
		Assert.Equal("a1", Cell(Rows(l)[1], 0));
		Module1.ColoredListCtrl_FreeItemMemory(l, 1);
		Assert.Equal(0u, Module1.CListCtrl_GetItemData((CListCtrl*)l, 1));
		Module1.ColoredListCtrl_FreeItemMemory(l, 1);
		Assert.Equal(data, (uint)Module1.malloc(8));
		Module1.ColoredListCtrl_OnDestroy(l);
		Assert.Equal(3, Rows(l).Count);
		Assert.All(Rows(l), it => Assert.Equal(0, it.Data));
		Module1.ColoredListCtrl_SetItemStrings(l, 0, Row("x", "y"));
		Assert.Equal(1, Module1.ColoredListCtrl_DeleteAllItems(l));
		Assert.Empty(Rows(l));
	}

	[Theory]
	[InlineData(1, 0, 0, 32, -1, -1)]
	[InlineData(65537, 1, 0, 32, 0, -1)]
	[InlineData(196609, 1, 2, 0, 124, 120)]
	[InlineData(196609, 2, 1, 0, 0, 116)]
	public void CustomDrawColoursRowsAndTheMarkedSubitem(int stage, int item, int sub, int result, int text, int back)
	{
		var l = Native.New<CColoredListCtrl>(324);
		foreach (var o in new[] { 116, 120, 124 })
			Native.Set(l, o, o);
		Native.Set(l, 128, 2);
		var nm = Native.New<tagNMHDR>(60);
		Native.Set(nm, 12, stage);
		Native.Set(nm, 36, item);
		Native.Set(nm, 56, sub);
		Native.Set(nm, 48, -1);
		Native.Set(nm, 52, -1);
		int r = 99;
		Module1.ColoredListCtrl_OnCustomDraw(l, nm, &r);
		Assert.Equal((result, text, back), (r, Native.I(nm, 48), Native.I(nm, 52)));
	}

	[Fact]
	public void HeaderClickSortsByNumberDateOrTextAndFlips()
	{
		var l = List(3, 3);
		Module1.ColoredListCtrl_PreSubclassWindow(l);
		var hdr = Native.I(l, 164);
		Assert.True(hdr > 0);
		Assert.Equal((int)l + 132, (int)Module1.CWnd_FromHandle((HWND__*)hdr));
		Module1.ColoredListCtrl_SetItemStrings(l, 0, Row("10", "01/02/2020", "b"));
		Module1.ColoredListCtrl_SetItemStrings(l, 1, Row("9", "02/01/2020", "C"));
		Module1.ColoredListCtrl_SetItemStrings(l, 2, Row("9.5", "01/01/2021", "a"));
		var nm = Native.New<tagNMHDR>(40);
		var r = Native.New<int>(4);
		string Order(int col) => string.Join(" ", Rows(l).Select(it => Cell(it, col)));
		void Click(int col) { Native.Set(nm, 16, col); Module1.ColoredListCtrl_OnColumnClick(l, nm, r); }
		Click(0);
		Assert.Equal("9 9.5 10", Order(0));
		Click(0);
		Assert.Equal("10 9.5 9", Order(0));
		Assert.Equal((0, 0), (Native.I(l, 304), Native.I(l, 308)));
		Module1.W(hdr).Invalid = false;
		Click(1);
		Assert.Equal("02/01/2020 01/02/2020 01/01/2021", Order(1));
		Assert.Equal((1, 1), (Native.I(l, 304), Native.I(l, 308)));
		Assert.True(Module1.W(hdr).Invalid);
		Module1.ColoredListCtrl_SortColumn(l, 2, 0);
		Assert.Equal("C b a", Order(2));
		Click(2);
		Assert.Equal("a b C", Order(2));
	}

	[Theory]
	[InlineData("", true, false, 1)]
	[InlineData("0123", true, false, 1)]
	[InlineData("1,5.2", true, false, 0)]
	[InlineData("12a", false, false, 0)]
	[InlineData("31/12/1999", false, true, 0)]
	[InlineData("31-12-1999", false, false, 0)]
	[InlineData("31/12/19x9", false, false, 0)]
	public void InputChecks(string s, bool number, bool date, int digits)
	{
		Assert.Equal(number, Module1.IsNumber(Native.W(s)));
		Assert.Equal(date, Module1.IsDate(Native.W(s)));
		Assert.Equal(digits, Module1.Global_IsDigitsOnly(null, Str(s)));
	}

	[Fact]
	public void NarrowTextUsesFixedBufferThenHeapThenFixed()
	{
		var c = Native.New<ATL.CW2AEX>(132);
		Module1.CW2AEX_Init(c, Native.W("h\u00e9"), 1252);
		Assert.Equal((int)c + 4, Native.I(c, 0));
		Assert.Equal("h\u00e9", new string((sbyte*)Native.I(c, 0), 0, 2, System.Text.Encoding.GetEncoding(1252)));
		var s = new string('x', 40);
		Module1.CW2AEX_Init(c, Native.W(s), 0);
		var heap = Native.I(c, 0);
		Assert.NotEqual((int)c + 4, heap);
		Assert.Equal(s, new string((sbyte*)heap));
		Module1.CW2AEX_Init(c, Native.W("ok"), 0);
		Assert.Equal((int)c + 4, Native.I(c, 0));
		Assert.Equal(heap, (int)Module1.malloc(164));
		Module1.CW2AEX_Init(c, Native.W(s), 0);
		heap = Native.I(c, 0);
		Module1.CW2AEX_Destruct(c);
		Assert.Equal(heap, (int)Module1.malloc(164));
	}

	[Fact]
	public void NarrowTextRetriesAtExactSizeWhenTooSmall()
	{
		var c = Native.New<ATL.CW2AEX>(132);
		var s = string.Concat(Enumerable.Repeat("\u65e5a", 20));
		Module1.CW2AEX_Init(c, Native.W(s), 50220);
		var p = (sbyte*)Native.I(c, 0);
		Assert.NotEqual((int)c + 4, (int)p);
		Assert.Equal(s, new string(p, 0, Module1.WideCharToMultiByte(50220, 0, Native.W(s), -1, null, 0, null, null) - 1, System.Text.Encoding.GetEncoding(50220)));
	}

	[Theory]
	[InlineData(int.MaxValue, "Memory", 0)]
	[InlineData(-1, "Ole", -2147024809)]
	public void BufferFailuresRaiseTheChosenException(int len, string kind, int code)
	{
		var c = Native.New<ATL.CW2AEX>(132);
		var e = Assert.Throws<CException>(() => Module1.AtlConvAllocMemory((sbyte**)c, len, (sbyte*)c + 4, 128));
		Assert.Equal((kind, code), (e.Kind, e.Code));
	}

	[Fact]
	public void FailedConversionRaisesOleFromLastError()
	{
		var e = Assert.Throws<CException>(() => Module1.CW2AEX_Init(Native.New<ATL.CW2AEX>(132), Native.W("a"), 77777));
		Assert.Equal(("Ole", -2147024809), (e.Kind, e.Code));
	}

	[Fact]
	public void WideCopyUsesFixedBufferOrHeap()
	{
		var h = Native.New<ATL.CW2WEX>(260);
		Module1.CW2WEX_Init(h, Native.W("abc"));
		Assert.Equal(((int)h + 4, "abc"), (Native.I(h, 0), new string((char*)Native.I(h, 0))));
		var s = new string('w', 200);
		Module1.CW2WEX_Init(h, Native.W(s));
		var heap = Native.I(h, 0);
		Assert.Equal(s, new string((char*)heap));
		Module1.CW2WEX_Destruct(h);
		Assert.Equal(heap, (int)Module1.malloc(402));
	}

	[Theory]
	[InlineData(4u, 4u, null)]
	[InlineData(2u, 4u, "InvalidArg")]
	public void CopyChecksTheMemcpyCode(uint size, uint count, string kind)
	{
		var d = Native.W("zzzz");
		var e = Record.Exception(() => Module1.Checked_memcpy_s(d, size, Native.W("abcd"), count));
		Assert.Equal(kind, (e as CException)?.Kind);
	}

	[Theory]
	[InlineData(1u, 2u, 0, 3u)]
	[InlineData(0xFFFFFFF0u, 0x20u, -2147024362, 7u)]
	public void CheckedAddRefusesOverflow(uint a, uint b, int hr, uint result)
	{
		uint r = 7;
		Assert.Equal((hr, result), (Module1.AtlAdd(&r, a, b), r));
	}

	[Fact]
	public void SafeAllocLinksBlocksAheadAndRefusesOverflow()
	{
		var head = Native.New<ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager>(4);
		var a = (int)Module1.CAtlSafeAllocBufferManager_Allocate(head, 16);
		var b = (int)Module1.CAtlSafeAllocBufferManager_Allocate(head, 16);
		Assert.Equal(b - 8, Native.I(head, 0));
		Assert.Equal(a - 8, *(int*)(b - 8));
		Assert.Equal("Ole", Assert.Throws<CException>(() => Module1.CAtlSafeAllocBufferManager_Allocate(head, uint.MaxValue - 4)).Kind);
		Assert.Equal(b - 8, Native.I(head, 0));
	}

	[Theory]
	[InlineData("0aFf", 2, true, "0A-FF")]
	[InlineData("g1x?", 2, true, "01-00")]
	[InlineData("0aF", 2, false, "EE-EE")]
	public void HexTextToBytes(string hex, int len, bool ok, string bytes)
	{
		var b = stackalloc byte[] { 0xEE, 0xEE };
		Assert.Equal(ok, Module1.dqu(null, Str(hex), b, len));
		Assert.Equal(bytes, System.BitConverter.ToString(new[] { b[0], b[1] }));
	}

	[Fact]
	public void ComStringsJoinAndFreeOnLastRelease()
	{
		var a = Native.New<_bstr_t>(4);
		var b = Native.New<_bstr_t>(4);
		var n = Native.New<sbyte>(3);
		n[0] = (sbyte)'a';
		n[1] = (sbyte)'b';
		Module1._bstr_t_Construct(a, n);
		Module1._bstr_t_Construct(b, Native.W("cd"));
		Module1._bstr_t_OperatorPlusAssign(a, b);
		var d = Native.I(a, 0);
		Assert.Equal("abcd", new string((char*)*(int*)d));
		Native.Set(b, 0, d);
		Module1.InterlockedIncrement((int*)(d + 8));
		Module1._bstr_t_Destruct(b);
		Assert.Equal((0, 1), (Native.I(b, 0), *(int*)(d + 8)));
		Module1._bstr_t_Destruct(b);
		Module1._bstr_t_Destruct(a);
		Assert.Equal(0, Native.I(a, 0));
		Assert.Equal(d, (int)Module1.malloc(12));
	}
}
