// Stand-in for the Windows, MFC, ATL, COM support and GDI+ types that host the planner: the code
// reads them at fixed offsets, so they are opaque; the value types have their Windows sizes.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CWnd { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDialog { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CListCtrl { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CListBox { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CComboBox { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CEdit { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CButton { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CScrollBar { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDC { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CFont { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CGdiObject { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMenu { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CObject { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CObArray { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CStringArray { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CArchive { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDataExchange { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDumpContext { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CRecordset { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CRuntimeClass { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AFX_MSGMAP { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AFX_EXCEPTION_LINK { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AFX_DOCK_METHOD { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CView { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CScrollView { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPrintInfo { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CWinApp { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CWinAppEx { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CWinThread { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CFrameWndEx { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CFrameImpl { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPropertyPage { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CBasePane { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPane { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDockablePane { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDockSite { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPaneDivider { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CPaneFrameWnd { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCToolBar { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCToolBarButton { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCToolBarComboBoxButton { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCToolBarEditBoxButton { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCPopupMenu { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCStatusBar { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CMFCHeaderCtrl { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagNMHDR { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagLVITEMW { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagMSG { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagWINDOWPOS { }

/// <summary>
/// Size 1 here, while Windows' MINMAXINFO is five POINTs (40 bytes), with ptMinTrackSize at +24 and
/// ptMaxTrackSize at +32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagMINMAXINFO { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagCREATESTRUCTW { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct tagTOOLINFOW { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct HWND__ { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct HDC__ { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct HICON__ { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct HBRUSH__ { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct HGDIOBJ__ { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct __POSITION { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPoint { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CSize { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CRect { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagRECT { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CObList
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct CNode { }
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CDocument
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CDocumentAdapter { }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _bstr_t
{
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct Data_t { }
}

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CStringT { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct CSimpleStringT { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CW2AEX { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CW2WEX { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct COleDateTime { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct IDocument { }

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StdWString { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct CImage
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		internal struct CDCCache { }
	}

	internal static class _ATL_SAFE_ALLOCA_IMPL
	{
		[StructLayout(LayoutKind.Sequential, Size = 1)]
		internal struct CAtlSafeAllocBufferManager
		{
			[StructLayout(LayoutKind.Sequential, Size = 1)]
			internal struct CAtlSafeAllocBufferNode { }
		}
	}
}

namespace Gdiplus
{
	/// <summary>
	/// Only GDI+'s first eight Status codes, 0 to 7, are defined here. GDI+ goes on past
	/// Win32Error, with WrongState (8) through ProfileNotFound.
	/// </summary>
	internal enum Status { Ok, GenericError, InvalidParameter, OutOfMemory, ObjectBusy, InsufficientBuffer, NotImplemented, Win32Error }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct Image { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct Bitmap { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct Graphics { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct GpImage { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct GpBitmap { }

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct GpGraphics { }

	/// <summary>
	/// Size 1 here, while GDI+'s ColorPalette is 12 bytes: UINT Flags, UINT Count and a one-entry
	/// ARGB Entries array.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ColorPalette { }

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct Rect { }

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct BitmapData { }
}
