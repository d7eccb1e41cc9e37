// The part's own types: the C++ classes of the planner, as the decompiled code sees them:
// raw memory read and written at fixed offsets, so each is declared opaque.
using System.Runtime.InteropServices;

/// <summary>
/// Only ever used through pointers. Size = 1 just gives the struct a size, and its fields are
/// reached by byte offsets in the code that uses it; every struct below is declared the same way.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CColoredListCtrl { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ItemData { }

/// <summary>
/// The int at +212 is the check flag that EventiDlg_Refresh uses to enable control 1013.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CEventiDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CEvento { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CEventPage1 { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CEventPage3 { }

/// <summary>
/// The int at +48 holds the maximum guests per table, written by Global_StoreMaxGuestForTable.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CGlobal { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CLocation { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CSite { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMappa { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMainFrame { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CToolbarLabel { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CToolbarLabelMsg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CNewDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPage { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPreEventDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPreEventStatDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPreEventStatProdDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPreEventStatUserDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CProjectDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CRulerBar { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CSchemaDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CSettingsDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CSortHeaderCtrl { }

/// <summary>
/// The int at +32 is the splash window's handle, which SplashWindow_HideSplashScreen destroys.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CSplashWindow { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CTablePositionApp { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CTablePositionDoc { }

/// <summary>
/// Registered with a size of 864 bytes. +32 holds the window handle, +116 the document pointer as
/// the example sets it, and +680 starts at 100.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CTablePositionView { }

/// <summary>
/// +32 holds the window handle, and +400 starts at 100 in TextView_Construct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CTablePositionTextView { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CTavoloStat { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CValidateDlg { }

/// <summary>
/// The example reads the user string at +184 and the password string at +188 after the exchange.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CLoginDlg { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CalibrazioniArray { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct WStringArray { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct PageArray { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ju { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct TavoloStatList { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct LayoutInfoArray { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CSchema
{
	/// <summary>
	/// Values 0, 1 and 2 in declaration order; an unset field such as CurrentSchemaMeasure reads as
	/// eDEFAULT.
	/// </summary>
	internal enum eMeasure { eDEFAULT, eMILLIMETERS, eMICRON }
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CTavolo
{
	/// <summary>
	/// Centimeters is 0, so an unset CurrentMeasure means centimetres.
	/// </summary>
	internal enum eMeasure { Centimeters, Inches, Millimeters }
}
