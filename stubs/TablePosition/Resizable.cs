// Stand-in for the resizable-dialog library that the planner builds on (outside code that no
// registry serves): its types, opaque as the code reads them at fixed offsets.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizableDialog { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizableSheet { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizablePage { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizableGrip { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizableMinMax { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizableState { }

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CResizableLayout
{
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct LayoutInfo { }
}
