// Stand-in for MFC's CString, arrays, CObList, CArchive over a memory buffer, runtime classes and message maps
// as the planner uses them.
using System;

internal unsafe partial class Module1
{
	// CString slot (ATL.CStringT, ATL.CSimpleStringT, ATL.StdWString): 0 reads as "", else a malloc block of null-terminated wide chars.
	unsafe internal static char* WString_CStr(ATL.CSimpleStringT* s)
	{
		if (*(int*)s != 0)
			return (char*)*(int*)s;
		lock (HostHeap.Lock)
			return (char*)(HostHeap.Named.TryGetValue("", out var e) ? e : HostHeap.Named[""] = (IntPtr)@new(2));
	}

	unsafe internal static char* WString_CStr(ATL.StdWString* s) => WString_CStr((ATL.CSimpleStringT*)s);

	unsafe internal static int WString_GetLength(ATL.CSimpleStringT* s) => lstrlenW((char*)*(int*)s);

	/// <summary>
	/// Throws for i equal to the length, unlike MFC's CSimpleStringT::GetAt, which accepts that
	/// index and returns the terminating null.
	/// </summary>
	unsafe internal static char WString_GetAt(ATL.CSimpleStringT* s, int i)
	{
		if (i < 0 || i >= WString_GetLength(s))
			AfxThrowInvalidArgException();
		return ((char*)*(int*)s)[i];
	}

	unsafe internal static int WString_Compare(ATL.CStringT* s, char* psz)
	{
		if (psz == null)
			AfxThrowInvalidArgException();
		var a = WString_CStr((ATL.CSimpleStringT*)s);
		for (; *a != 0 && *a == *psz; a++, psz++)
		{
		}
		return *a < *psz ? -1 : *a > *psz ? 1 : 0;
	}

	unsafe internal static bool WString_IsEmpty(ATL.CSimpleStringT* s) => WString_GetLength(s) == 0;

	unsafe internal static void WString_Assign(ATL.CStringT* s, char* psz)
	{
		var n = (uint)lstrlenW(psz) * 2;
		var p = n == 0 ? null : @new(n + 2);
		Buffer.MemoryCopy(psz, p, n, n);
		var old = (void*)*(int*)s;
		*(int*)s = (int)p;
		free(old);
	}

	unsafe internal static void WString_Destruct(ATL.CStringT* s)
	{
		free((void*)*(int*)s);
		*(int*)s = 0;
	}

	// Arrays: +4 data, +8 size, +12 allocated count, +16 grow-by (0 picks one); string elements are CString slots.
	static void ArraySetSize(int* a, int n, int growBy, uint elem, bool strings)
	{
		if (n < 0)
			AfxThrowInvalidArgException();
		if (growBy >= 0)
			a[4] = growBy;
		for (var i = n; strings && i < a[2]; i++)
			WString_Destruct((ATL.CStringT*)(a[1] + 4 * i));
		if (n == 0)
		{
			free((void*)a[1]);
			a[1] = a[3] = 0;
		}
		else if (n > a[3])
		{
			var max = Math.Max(n, a[3] + (a[4] != 0 ? a[4] : Math.Min(1024, Math.Max(4, a[2] / 8))));
			var d = _recalloc((void*)a[1], (uint)max, elem);
			if (d == null)
				AfxThrowMemoryException();
			a[1] = (int)d;
			a[3] = max;
		}
		if (n > a[2])
			HostHeap.Zero((byte*)a[1] + a[2] * elem, (uint)(n - a[2]) * elem);
		a[2] = n;
	}

	unsafe internal static void CStringArray_SetSize(CStringArray* @this, int nNewSize, int nGrowBy) => ArraySetSize((int*)@this, nNewSize, nGrowBy, 4, true);

	unsafe internal static void CArray_SetSize(WStringArray* @this, int nNewSize, int nGrowBy) => CStringArray_SetSize((CStringArray*)@this, nNewSize, nGrowBy);

	unsafe internal static void CArray_SetSize(LayoutInfoArray* @this, int nNewSize, int nGrowBy) => ArraySetSize((int*)@this, nNewSize, nGrowBy, 48, false);

	unsafe internal static void CStringArray_SetAtGrow(CStringArray* @this, int nIndex, ATL.CStringT* newElement)
	{
		var t = WString_CStr((ATL.CSimpleStringT*)newElement);
		if (nIndex < 0)
			AfxThrowInvalidArgException();
		if (nIndex >= *(int*)((byte*)@this + 8))
			CStringArray_SetSize(@this, nIndex + 1, -1);
		WString_Assign((ATL.CStringT*)(*(int*)((byte*)@this + 4) + 4 * nIndex), t);
	}

	unsafe internal static void CObArray_SetAtGrow(CObArray* @this, int nIndex, CObject* newElement)
	{
		if (nIndex < 0)
			AfxThrowInvalidArgException();
		if (nIndex >= *(int*)((byte*)@this + 8))
			ArraySetSize((int*)@this, nIndex + 1, -1, 4, false);
		((int*)*(int*)((byte*)@this + 4))[nIndex] = (int)newElement;
	}

	unsafe internal static void CObArray_Destruct(CObArray* @this) => ArraySetSize((int*)@this, 0, -1, 4, false);

	// CObList: +4 head, +8 tail, +12 count, +16 free nodes; each node (next, previous, data) is its own 12-byte block.
	unsafe internal static void CObList_Destruct(CObList* @this)
	{
		var f = (int*)@this;
		for (var k = 1; k <= 4; k += 3)
			for (int n = f[k], next; n != 0; n = next)
			{
				next = *(int*)n;
				free((void*)n);
			}
		f[1] = f[2] = f[3] = f[4] = 0;
	}

	// CArchive: +0 buffer (malloc block), +4 bytes written, +8 read position, +24 bit 0 set when loading.
	unsafe internal static void CArchive_Write(CArchive* ar, void* lpBuf, uint nMax)
	{
		var a = (int*)ar;
		if (nMax == 0)
			return;
		var b = (byte*)_recalloc((void*)a[0], (uint)a[1] + nMax, 1);
		if (b == null)
			AfxThrowMemoryException();
		Buffer.MemoryCopy(lpBuf, b + a[1], nMax, nMax);
		a[0] = (int)b;
		a[1] += (int)nMax;
	}

	unsafe internal static uint CArchive_Read(CArchive* ar, void* lpBuf, uint nMax)
	{
		var a = (int*)ar;
		var n = Math.Min(nMax, (uint)(a[1] - a[2]));
		Buffer.MemoryCopy((byte*)a[0] + a[2], lpBuf, nMax, n);
		a[2] += (int)n;
		return n;
	}

	static void ArchiveRead(CArchive* ar, void* p, uint n)
	{
		if (CArchive_Read(ar, p, n) != n)
			AfxThrowArchiveException(3, 0);
	}

	unsafe internal static void CArchive_WriteCount(CArchive* ar, uint dwCount)
	{
		var w = (ushort)Math.Min(dwCount, 0xFFFFu);
		CArchive_Write(ar, &w, 2);
		if (w == 0xFFFF)
			CArchive_Write(ar, &dwCount, 4);
	}

	unsafe internal static uint CArchive_ReadCount(CArchive* ar)
	{
		ushort w;
		uint n;
		ArchiveRead(ar, &w, 2);
		if (w != 0xFFFF)
			return w;
		ArchiveRead(ar, &n, 4);
		return n;
	}

	/// <summary>
	/// Each string is written as a WriteCount length followed by its UTF-16 chars, unlike MFC's
	/// CString operator&lt;&lt;, which adds a Unicode marker before a byte, word or dword length,
	/// so the two archive formats cannot read each other.
	/// </summary>
	unsafe internal static void SerializeElements(CArchive* ar, int pElements, int nCount)
	{
		for (var i = 0; i < nCount; i++)
		{
			var s = (ATL.CStringT*)(pElements + 4 * i);
			if ((*(int*)((byte*)ar + 24) & 1) == 0)
			{
				var n = (uint)WString_GetLength((ATL.CSimpleStringT*)s);
				CArchive_WriteCount(ar, n);
				CArchive_Write(ar, WString_CStr((ATL.CSimpleStringT*)s), n * 2);
			}
			else
			{
				var n = CArchive_ReadCount(ar);
				var t = (char*)@new(n * 2 + 2);
				try
				{
					ArchiveRead(ar, t, n * 2);
					WString_Assign(s, t);
				}
				finally
				{
					free(t);
				}
			}
		}
	}

	// Runtime class: +0 narrow class name, +4 object size, +8 schema, +12 create function, +16 base class.
	internal static unsafe CRuntimeClass* RuntimeClassOf(string name, int size, CRuntimeClass* baseClass)
	{
		lock (HostHeap.Lock)
		{
			if (HostHeap.Named.TryGetValue("class " + name, out var r))
				return (CRuntimeClass*)r;
			var p = (int*)@new(28u + (uint)name.Length + 1);
			for (var i = 0; i < name.Length; i++)
				((byte*)(p + 7))[i] = (byte)name[i];
			p[0] = (int)(p + 7);
			p[1] = size;
			p[2] = 0xFFFF;
			p[4] = (int)baseClass;
			HostHeap.Named["class " + name] = (IntPtr)p;
			return (CRuntimeClass*)p;
		}
	}

	// Message map: +0 base map, +4 entries (here one zeroed 24-byte entry that ends the list).
	internal static unsafe AFX_MSGMAP* MessageMapOf(string name, AFX_MSGMAP* baseMap)
	{
		lock (HostHeap.Lock)
		{
			if (HostHeap.Named.TryGetValue("map " + name, out var r))
				return (AFX_MSGMAP*)r;
			// The map holds only the terminating entry, so it routes no message, unlike MFC, where
			// a class's map lists its handlers and points to its base class's map.
			var p = (int*)@new(32);
			p[0] = (int)baseMap;
			p[1] = (int)(p + 2);
			HostHeap.Named["map " + name] = (IntPtr)p;
			return (AFX_MSGMAP*)p;
		}
	}

	internal static CRuntimeClass* CObject_GetThisClass() => RuntimeClassOf("CObject", 4, null);

	static CRuntimeClass* CWnd_Class() => RuntimeClassOf("CWnd", 84, RuntimeClassOf("CCmdTarget", 32, CObject_GetThisClass()));

	internal static CRuntimeClass* CDialog_GetThisClass() => RuntimeClassOf("CDialog", 116, CWnd_Class());

	internal static CRuntimeClass* CFrameWndEx_GetThisClass() => RuntimeClassOf("CFrameWndEx", 148, RuntimeClassOf("CFrameWnd", 148, CWnd_Class()));

	internal static CRuntimeClass* CResizableDialog_GetThisClass() => RuntimeClassOf("CResizableDialog", 148, CDialog_GetThisClass());

	internal static CRuntimeClass* CDocument_GetThisClass() => RuntimeClassOf("CDocument", 124, RuntimeClassOf("CCmdTarget", 32, CObject_GetThisClass()));

	internal static CRuntimeClass* CView_GetThisClass() => RuntimeClassOf("CView", 100, CWnd_Class());

	internal static CRuntimeClass* CPropertyPage_GetThisClass() => RuntimeClassOf("CPropertyPage", 168, CDialog_GetThisClass());

	internal static CRuntimeClass* CPropertySheet_GetThisClass() => RuntimeClassOf("CPropertySheet", 172, CWnd_Class());
}
