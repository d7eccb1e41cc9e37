// Stand-in for the Windows window manager (user32) under the planner: windows are records behind small
// integer handles; SendMessageW answers the list-view, list-box, combo and window messages the code sends.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
	internal sealed class Wnd
	{
		internal string Text = "";
		internal bool Enabled = true, Redraw = true, Invalid;
		internal uint Style;
		internal int Parent, Id, Check, Sel = -1, Result;
		internal readonly int[] Icon = new int[2];
		internal readonly List<Item> Items = new List<Item>();
	}

	// Item of a list view, list box or combo: texts by subitem, item data, state bits.
	internal sealed class Item
	{
		internal readonly List<string> Text;
		internal int Data, State;
		internal Item(string s) { Text = new List<string> { s }; }
	}

	static readonly List<Wnd> wnds = new List<Wnd> { null };
	internal static int focus, capture;
	static HICON__* cursor;
	internal static readonly Dictionary<(int, uint), uint> Timers = new Dictionary<(int, uint), uint>();
	internal static readonly Queue<(int hWnd, uint msg, uint wParam, int lParam)> Posted = new Queue<(int, uint, uint, int)>();
	static List<IntPtr> codes;

	internal static int NewWindow(int parent, int id, uint style)
	{
		wnds.Add(new Wnd { Parent = parent, Id = id, Style = style });
		return wnds.Count - 1;
	}

	internal static Wnd W(int h) => h > 0 && h < wnds.Count ? wnds[h] : null;

	static Wnd W(HWND__* h) => W((int)(nint)h);

	static string Str(char* p) => p == null || p == (char*)-1 ? "" : new string(p);

	// The int that stands for a callback function (the sort message's lParam).
	internal static int CodeAddress(delegate*<int, int, int, int> fn)
	{
		codes ??= new List<IntPtr>();
		int i = codes.IndexOf((IntPtr)fn);
		if (i < 0)
			codes.Add((IntPtr)fn);
		return i < 0 ? codes.Count : i + 1;
	}

	internal static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	{
		var w = W(hWnd);
		if (w == null)
			return 0;
		var it = w.Items;
		int i = (int)wParam, n = it.Count;
		bool ok = i >= 0 && i < n;
		switch (Msg)
		{
			case 11:
				w.Redraw = wParam != 0;
				return 0;
			case 127:
				return w.Icon[wParam == 1 ? 1 : 0];
			case 128:
				int k = wParam == 1 ? 1 : 0, old = w.Icon[k];
				w.Icon[k] = lParam;
				return old;
			case 323:
			case 384:
				it.Add(new Item(Str((char*)lParam)));
				return n;
			case 386:
				if (!ok)
					return -1;
				it.RemoveAt(i);
				w.Sel = w.Sel == i ? -1 : w.Sel > i ? w.Sel - 1 : w.Sel;
				return n - 1;
			case 327:
			case 392:
				return w.Sel;
			case 334:
				w.Text = ok ? it[i].Text[0] : "";
				goto case 390;
			case 390:
				return w.Sel = ok ? i : -1;
			case 328:
				if (!ok)
					return -1;
				var s = it[i].Text[0];
				fixed (char* p = s)
					Buffer.MemoryCopy(p, (char*)lParam, (s.Length + 1) * 2, (s.Length + 1) * 2);
				return s.Length;
			case 329:
				return ok ? it[i].Text[0].Length : -1;
			case 395:
			case 4100:
				return n;
			case 409:
				return ok ? it[i].Data : -1;
			case 410:
				if (!ok)
					return -1;
				it[i].Data = lParam;
				return 1;
			case 4105:
				it.Clear();
				return 1;
			case 4108:
				for (int j = Math.Max(i + 1, 0); j < n; j++)
					if ((it[j].State & lParam & 15) == (lParam & 15))
						return j;
				return -1;
			case 4140:
				return ok ? it[i].State & lParam : 0;
			case 4144:
				if (codes == null || lParam < 1 || lParam > codes.Count)
					return 0;
				var cmp = (delegate*<int, int, int, int>)codes[lParam - 1];
				for (int a = 1; a < n; a++)
				{
					var x = it[a];
					int b = a;
					for (; b > 0 && cmp(it[b - 1].Data, x.Data, (int)wParam) > 0; b--)
						it[b] = it[b - 1];
					it[b] = x;
				}
				return 1;
			case 4172:
			case 4173:
				return SetItem(it, (byte*)lParam, Msg == 4173);
		}
		// Unknown messages return 0 with no window procedure run; Windows would pass them to the
		// window's procedure.
		return 0;
	}

	// LVITEMW: mask +0, iItem +4, iSubItem +8, state +12, stateMask +16, pszText +20, lParam +32.
	static int SetItem(List<Item> it, byte* lv, bool insert)
	{
		uint mask = *(uint*)lv;
		int i = *(int*)(lv + 4), sub = *(int*)(lv + 8);
		if (insert)
		{
			if (sub != 0)
				return -1;
			it.Insert(i = Math.Min(Math.Max(i, 0), it.Count), new Item(""));
		}
		else if (i < 0 || i >= it.Count || sub < 0)
			return 0;
		var x = it[i];
		if ((mask & 1) != 0)
		{
			while (x.Text.Count <= sub)
				x.Text.Add("");
			x.Text[sub] = Str((char*)*(int*)(lv + 20));
		}
		if ((mask & 4) != 0)
			x.Data = *(int*)(lv + 32);
		if ((mask & 8) != 0)
			x.State = x.State & ~*(int*)(lv + 16) | *(int*)(lv + 12) & *(int*)(lv + 16);
		return insert ? i : 1;
	}

	internal static int PostMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	{
		if (hWnd != null && W(hWnd) == null)
			return 0;
		Posted.Enqueue(((int)(nint)hWnd, Msg, wParam, lParam));
		return 1;
	}

	internal static int EnableWindow(HWND__* hWnd, int bEnable)
	{
		var w = W(hWnd);
		if (w == null)
			return 0;
		int was = w.Enabled ? 0 : 1;
		w.Enabled = bEnable != 0;
		if (!w.Enabled && focus == (int)(nint)hWnd)
			focus = 0;
		return was;
	}

	internal static int UpdateWindow(HWND__* hWnd)
	{
		var w = W(hWnd);
		if (w == null)
			return 0;
		// Only the flag is cleared; Windows sends WM_PAINT here when the update region is not
		// empty.
		w.Invalid = false;
		return 1;
	}

	internal static int InvalidateRect(HWND__* hWnd, tagRECT* lpRect, int bErase)
	{
		var w = W(hWnd);
		if (w == null)
			return 0;
		// The rectangle and erase flag are ignored and the whole window is marked; Windows adds
		// only lpRect, the whole client area just when it is null.
		w.Invalid = true;
		return 1;
	}

	internal static int InvalidateRect(int hWnd, int lpRect, int bErase) => InvalidateRect((HWND__*)hWnd, (tagRECT*)lpRect, bErase);

	internal static int DestroyWindow(HWND__* hWnd)
	{
		int h = (int)(nint)hWnd;
		if (W(h) == null)
			return 0;
		for (int c = 1; c < wnds.Count; c++)
			if (wnds[c] != null && wnds[c].Parent == h)
				DestroyWindow((HWND__*)c);
		// No WM_DESTROY or WM_NCDESTROY reaches the window or its children, unlike Windows.
		wnds[h] = null;
		if (cwnds.TryGetValue(h, out int o))
			*(int*)(o + 32) = 0;
		cwnds.Remove(h);
		foreach (var t in new List<(int, uint)>(Timers.Keys))
			if (t.Item1 == h)
				Timers.Remove(t);
		focus = focus == h ? 0 : focus;
		capture = capture == h ? 0 : capture;
		return 1;
	}

	internal static int EndDialog(HWND__* hDlg, int nResult)
	{
		var w = W(hDlg);
		if (w == null)
			return 0;
		w.Result = nResult;
		w.Style &= ~0x10000000u;
		return 1;
	}

	internal static uint SetTimer(HWND__* hWnd, uint nIDEvent, uint uElapse, void* lpTimerFunc)
	{
		if (hWnd != null && W(hWnd) == null)
			return 0;
		// The timer is only recorded with its interval and never fires, and lpTimerFunc is
		// ignored, unlike Windows.
		Timers[((int)(nint)hWnd, nIDEvent)] = uElapse;
		return nIDEvent;
	}

	internal static HWND__* SetCapture(int hWnd)
	{
		int old = capture;
		capture = hWnd;
		return (HWND__*)old;
	}

	internal static int ReleaseCapture()
	{
		capture = 0;
		return 1;
	}

	internal static HWND__* GetFocus() => (HWND__*)focus;

	internal static HWND__* SetFocus(HWND__* hWnd)
	{
		if (hWnd != null && W(hWnd) == null)
			return null;
		int old = focus;
		focus = (int)(nint)hWnd;
		return (HWND__*)old;
	}

	internal static HICON__* SetCursor(HICON__* hCursor)
	{
		var old = cursor;
		cursor = hCursor;
		return old;
	}

	// A system cursor's handle is its resource number.
	internal static HICON__* LoadCursorW(int hInstance, int lpCursorName) => (HICON__*)lpCursorName;

	// The key goes to the focus window's queue: WM_KEYDOWN, or WM_KEYUP with KEYEVENTF_KEYUP.
	internal static void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo)
	{
		bool up = (dwFlags & 2) != 0;
		Posted.Enqueue((focus, up ? 257u : 256u, bVk, bScan << 16 | 1 | (up ? unchecked((int)0xC0000000) : 0)));
	}
}
