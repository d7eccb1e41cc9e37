using Xunit;

// The stand-in keeps window, focus and timer state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Test helpers for the planner: text and objects in the low heap, as the host makes them.
internal static unsafe class Native
{
	internal static char* W(string s)
	{
		var p = (char*)Module1.calloc((uint)s.Length + 1, 2);
		for (var i = 0; i < s.Length; i++)
			p[i] = s[i];
		return p;
	}

	internal static T* New<T>(int size) where T : unmanaged => (T*)Module1.@new((uint)size);

	internal static int I(void* p, int offset) => *(int*)((byte*)p + offset);

	internal static void Set(void* p, int offset, int value) => *(int*)((byte*)p + offset) = value;

	// A dialog of the given size, created as the host creates one: it gets a window handle at +32.
	internal static T* Dialog<T>(int size) where T : unmanaged
	{
		var d = New<T>(size);
		Module1.CDialog_Create((CDialog*)d, 100u, null);
		return d;
	}
}
