// Stand-in for the resizable-dialog library's members (outside code no registry serves): its
// handlers, message maps, and window state saved under a section of an in-memory profile store.
using System.Collections.Generic;
using System.Linq;

internal partial class Module1
{
	// The registry/INI stand-in: "section\entry" -> value.
	internal static readonly Dictionary<string, string> Profile = new Dictionary<string, string>();
	// Window rect (left, top, right, bottom) and show command of each state's window: the stand-in's
	// windows have no geometry, so the rect is the one last loaded or set here.
	internal static readonly Dictionary<nint, int[]> ResizableRects = new Dictionary<nint, int[]>();
	// Active page index of each sheet.
	internal static readonly Dictionary<nint, int> SheetPages = new Dictionary<nint, int>();

	unsafe static string ProfileKey(char* pszSection, string entry) => new string(pszSection) + "\\" + entry;

	unsafe internal static AFX_MSGMAP* CResizableDialog_GetThisMessageMap() => MessageMapOf("CResizableDialog", null);

	unsafe internal static AFX_MSGMAP* CResizablePage_GetThisMessageMap() => MessageMapOf("CResizablePage", null);

	unsafe internal static AFX_MSGMAP* CResizableSheet_GetThisMessageMap() => MessageMapOf("CResizableSheet", null);

	// No code here adds anchors or creates the grip window, and windows have no geometry:
	// grip, layout and background have nothing to move or paint; each arrangement is only recorded.
	internal static readonly List<nint> Arranged = new List<nint>();

	unsafe internal static void CResizableGrip_UpdateSizeGrip(CResizableGrip* grip)
	{
	}

	unsafe internal static void CResizableLayout_ArrangeLayout(CResizableLayout* layout)
	{
		Arranged.Add((nint)layout);
	}

	unsafe internal static void CResizableLayout_EraseBackground(CResizableLayout* layout, CDC* pDC)
	{
	}

	// The minimum track size that CResizableMinMax_SetMinTrackSize stored (flag +8, size +16) goes to ptMinTrackSize.
	unsafe internal static void CResizableMinMax_MinMaxInfo(CResizableMinMax* minMax, tagMINMAXINFO* lpMMI)
	{
		if (*(int*)((nint)minMax + 8) != 0)
		{
			*(int*)((nint)lpMMI + 24) = *(int*)((nint)minMax + 16);
			*(int*)((nint)lpMMI + 28) = *(int*)((nint)minMax + 20);
		}
	}

	// "l,t,r,b" with ",show" unless only the rect is kept.
	unsafe internal static void CResizableState_SaveWindowRect(CResizableState* state, char* pszSection, int bRectOnly)
	{
		if (ResizableRects.TryGetValue((nint)state, out int[] r))
			Profile[ProfileKey(pszSection, "WindowRect")] = string.Join(",", r.Take(bRectOnly != 0 ? 4 : 5));
	}

	unsafe internal static void CResizableState_LoadWindowRect(CResizableState* state, char* pszSection, int bRectOnly)
	{
		if (!Profile.TryGetValue(ProfileKey(pszSection, "WindowRect"), out string s))
			return;
		string[] f = s.Split(',');
		if (f.Length < 4 || f.Length > 5)
			return;
		int[] r = ResizableRects.TryGetValue((nint)state, out int[] old) ? (int[])old.Clone() : new[] { 0, 0, 0, 0, 1 };
		int n = bRectOnly != 0 ? 4 : f.Length;
		for (int i = 0; i < n; i++)
			if (!int.TryParse(f[i], out r[i]))
				return;
		ResizableRects[(nint)state] = r;
	}

	// The page is kept only when the sheet asked for it (+420); its section is at +440.
	unsafe internal static void CResizableSheet_SavePage(CResizableSheet* sheet)
	{
		if (*(int*)((nint)sheet + 420) != 0)
		{
			SheetPages.TryGetValue((nint)sheet, out int page);
			Profile[ProfileKey(WString_CStr((ATL.CSimpleStringT*)((nint)sheet + 440)), "ActivePage")] = page.ToString();
		}
	}

	unsafe internal static void CResizableSheet_LoadPage(CResizableSheet* sheet)
	{
		if (*(int*)((nint)sheet + 420) != 0
			&& Profile.TryGetValue(ProfileKey(WString_CStr((ATL.CSimpleStringT*)((nint)sheet + 440)), "ActivePage"), out string s)
			&& int.TryParse(s, out int page) && page >= 0)
			SheetPages[(nint)sheet] = page;
	}

	// The page's own part: layout (+168) and the init flag (+196) start cleared.
	unsafe internal static CResizablePage* CResizablePage_Construct(CResizablePage* page)
	{
		for (int i = 168; i < 200; i += 4)
			*(int*)((nint)page + i) = 0;
		return page;
	}
}
