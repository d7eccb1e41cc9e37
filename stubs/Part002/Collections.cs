// Stand-in for MFC's CString, arrays, CObList, CArchive over a memory buffer, runtime classes and message maps
// as part 002 uses them.
using System;

internal unsafe partial class Module1
{
	// CString slot (ATL.ab, ATL.bc, ATL.StdWString): 0 reads as "", else a malloc block of null-terminated wide chars.
	unsafe internal static char* WString_CStr(ATL.bc* s)
	{
		if (*(int*)s != 0)
			return (char*)*(int*)s;
		lock (HostHeap.Lock)
			return (char*)(HostHeap.Named.TryGetValue("", out var e) ? e : HostHeap.Named[""] = (IntPtr)@new(2));
	}

	unsafe internal static char* WString_CStr(ATL.StdWString* s) => WString_CStr((ATL.bc*)s);

	unsafe internal static int eoo(ATL.bc* s) => lstrlenW((char*)*(int*)s);

	unsafe internal static char erb(ATL.bc* s, int i)
	{
		if (i < 0 || i >= eoo(s))
			AfxThrowInvalidArgException();
		return ((char*)*(int*)s)[i];
	}

	unsafe internal static int epr(ATL.ab* s, char* psz)
	{
		if (psz == null)
			AfxThrowInvalidArgException();
		var a = WString_CStr((ATL.bc*)s);
		for (; *a != 0 && *a == *psz; a++, psz++)
		{
		}
		return *a < *psz ? -1 : *a > *psz ? 1 : 0;
	}

	unsafe internal static bool epp(ATL.bc* s) => eoo(s) == 0;

	unsafe internal static void eoc(ATL.ab* s, char* psz)
	{
		var n = (uint)lstrlenW(psz) * 2;
		var p = n == 0 ? null : @new(n + 2);
		Buffer.MemoryCopy(psz, p, n, n);
		var old = (void*)*(int*)s;
		*(int*)s = (int)p;
		free(old);
	}

	unsafe internal static void eou(ATL.ab* s)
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
			eou((ATL.ab*)(a[1] + 4 * i));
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

	unsafe internal static void eqx(CStringArray* @this, int nNewSize, int nGrowBy) => ArraySetSize((int*)@this, nNewSize, nGrowBy, 4, true);

	unsafe internal static void drz(jn* @this, int nNewSize, int nGrowBy) => eqx((CStringArray*)@this, nNewSize, nGrowBy);

	unsafe internal static void ddn(eu* @this, int nNewSize, int nGrowBy) => ArraySetSize((int*)@this, nNewSize, nGrowBy, 48, false);

	unsafe internal static void epj(CStringArray* @this, int nIndex, ATL.ab* newElement)
	{
		var t = WString_CStr((ATL.bc*)newElement);
		if (nIndex < 0)
			AfxThrowInvalidArgException();
		if (nIndex >= *(int*)((byte*)@this + 8))
			eqx(@this, nIndex + 1, -1);
		eoc((ATL.ab*)(*(int*)((byte*)@this + 4) + 4 * nIndex), t);
	}

	unsafe internal static void CObArray_SetAtGrow(CObArray* @this, int nIndex, CObject* newElement)
	{
		if (nIndex < 0)
			AfxThrowInvalidArgException();
		if (nIndex >= *(int*)((byte*)@this + 8))
			ArraySetSize((int*)@this, nIndex + 1, -1, 4, false);
		((int*)*(int*)((byte*)@this + 4))[nIndex] = (int)newElement;
	}

	unsafe internal static void eyk(CObArray* @this) => ArraySetSize((int*)@this, 0, -1, 4, false);

	// CObList: +4 head, +8 tail, +12 count, +16 free nodes; each node (next, previous, data) is its own 12-byte block.
	unsafe internal static void eyj(CObList* @this)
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
	unsafe internal static void euu(CArchive* ar, void* lpBuf, uint nMax)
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

	unsafe internal static uint eut(CArchive* ar, void* lpBuf, uint nMax)
	{
		var a = (int*)ar;
		var n = Math.Min(nMax, (uint)(a[1] - a[2]));
		Buffer.MemoryCopy((byte*)a[0] + a[2], lpBuf, nMax, n);
		a[2] += (int)n;
		return n;
	}

	static void ArchiveRead(CArchive* ar, void* p, uint n)
	{
		if (eut(ar, p, n) != n)
			AfxThrowArchiveException(3, 0);
	}

	unsafe internal static void euw(CArchive* ar, uint dwCount)
	{
		var w = (ushort)Math.Min(dwCount, 0xFFFFu);
		euu(ar, &w, 2);
		if (w == 0xFFFF)
			euu(ar, &dwCount, 4);
	}

	unsafe internal static uint euv(CArchive* ar)
	{
		ushort w;
		uint n;
		ArchiveRead(ar, &w, 2);
		if (w != 0xFFFF)
			return w;
		ArchiveRead(ar, &n, 4);
		return n;
	}

	unsafe internal static void ews(CArchive* ar, int pElements, int nCount)
	{
		for (var i = 0; i < nCount; i++)
		{
			var s = (ATL.ab*)(pElements + 4 * i);
			if ((*(int*)((byte*)ar + 24) & 1) == 0)
			{
				var n = (uint)eoo((ATL.bc*)s);
				euw(ar, n);
				euu(ar, WString_CStr((ATL.bc*)s), n * 2);
			}
			else
			{
				var n = euv(ar);
				var t = (char*)@new(n * 2 + 2);
				try
				{
					ArchiveRead(ar, t, n * 2);
					eoc(s, t);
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
			var p = (int*)@new(32);
			p[0] = (int)baseMap;
			p[1] = (int)(p + 2);
			HostHeap.Named["map " + name] = (IntPtr)p;
			return (AFX_MSGMAP*)p;
		}
	}

	internal static CRuntimeClass* CObject_GetThisClass() => RuntimeClassOf("CObject", 4, null);

	static CRuntimeClass* CWnd_Class() => RuntimeClassOf("CWnd", 84, RuntimeClassOf("CCmdTarget", 32, CObject_GetThisClass()));

	internal static CRuntimeClass* eqw() => RuntimeClassOf("CDialog", 116, CWnd_Class());

	internal static CRuntimeClass* ety() => RuntimeClassOf("CFrameWndEx", 148, RuntimeClassOf("CFrameWnd", 148, CWnd_Class()));

	internal static CRuntimeClass* euk() => RuntimeClassOf("CResizableDialog", 148, eqw());

	internal static CRuntimeClass* eyn() => RuntimeClassOf("CDocument", 124, RuntimeClassOf("CCmdTarget", 32, CObject_GetThisClass()));

	internal static CRuntimeClass* ezp() => RuntimeClassOf("CView", 100, CWnd_Class());

	internal static CRuntimeClass* evk() => RuntimeClassOf("CPropertyPage", 168, eqw());

	internal static CRuntimeClass* evq() => RuntimeClassOf("CPropertySheet", 172, CWnd_Class());
}
