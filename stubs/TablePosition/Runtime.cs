// Stand-in for the C runtime, kernel32, COM support (BSTR, _bstr_t) and MFC exceptions and module state
// that host the planner: heap blocks come from an arena mapped below 2 GB, as the code keeps pointers in ints.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

// What the MFC/COM throw helpers raise: Kind is Memory, InvalidArg, Ole, Archive or Com; Code the HRESULT or cause.
internal class CException : Exception
{
	internal readonly string Kind;
	internal readonly int Code;

	internal CException(string kind, int code) : base(kind + " exception " + code)
	{
		Kind = kind;
		Code = code;
	}
}

internal unsafe partial class Module1
{
	// Block: 8-byte header (size class c, capacity 8 << c; requested size) before the caller's bytes.
	static class HostHeap
	{
		internal const uint Size = 256u << 20;
		internal static readonly object Lock = new object();
		internal static readonly int[] Free = new int[32];
		internal static readonly Dictionary<string, IntPtr> Named = new Dictionary<string, IntPtr>();
		internal static readonly List<IntPtr> AtExit = new List<IntPtr>();
		internal static byte* Base, Top, ModuleState;
		[ThreadStatic] internal static uint LastError;

		[DllImport("libc")]
		internal static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

		internal static void Zero(byte* p, uint n)
		{
			for (; n >= 8; n -= 8, p += 8)
				*(long*)p = 0;
			for (; n > 0; n--)
				*p++ = 0;
		}

		internal static Encoding Ansi(uint codePage)
		{
			if (codePage == 65001u)
				return new UTF8Encoding(false);
			// Code pages 0 to 3 (CP_ACP, CP_OEMCP, CP_MACCP, CP_THREAD_ACP) all give Windows-1252
			// here, or Latin-1 when 1252 cannot be loaded, while Windows uses the system's own
			// ANSI, OEM or thread code page for them.
			try { return Encoding.GetEncoding(codePage <= 3u ? 1252 : (int)codePage); }
			catch (Exception) { return codePage <= 3u ? Encoding.GetEncoding(28591) : null; }
		}
	}

	unsafe internal static void* malloc(uint size)
	{
		if (size > HostHeap.Size / 2)
			return null;
		var c = 1;
		while ((8u << c) < size)
			c++;
		byte* p;
		lock (HostHeap.Lock)
		{
			if (HostHeap.Base == null)
			{
				// PROT_READ|PROT_WRITE; MAP_PRIVATE|MAP_ANONYMOUS|MAP_32BIT|MAP_NORESERVE, at a low hint:
				// MAP_32BIT is x86-64's alone (Arm ignores it), and the arena must end below 2 GB.
				var m = HostHeap.mmap((IntPtr)0x10000000, (UIntPtr)HostHeap.Size, 3, 0x4062, -1, IntPtr.Zero);
				if ((long)m == -1 || (long)m + HostHeap.Size > 0x80000000L)
					return null;
				HostHeap.Base = HostHeap.Top = (byte*)m;
			}
			if (HostHeap.Free[c] != 0)
			{
				p = (byte*)HostHeap.Free[c];
				HostHeap.Free[c] = *(int*)p;
			}
			else
			{
				if (HostHeap.Top + 8 + (8u << c) > HostHeap.Base + HostHeap.Size)
					return null;
				p = HostHeap.Top + 8;
				HostHeap.Top += 8 + (8u << c);
			}
			((int*)p)[-2] = c;
			((int*)p)[-1] = (int)size;
		}
		// Unlike the CRT's malloc, which leaves new memory undefined, every block comes back
		// zeroed over its requested size.
		HostHeap.Zero(p, size);
		return p;
	}

	unsafe internal static void* calloc(uint num, uint size)
	{
		var n = (ulong)num * size;
		return n > uint.MaxValue ? null : malloc((uint)n);
	}

	unsafe internal static void* _recalloc(void* block, uint num, uint size)
	{
		var n = (ulong)num * size;
		if (n > uint.MaxValue)
			return null;
		if (block == null)
			return malloc((uint)n);
		if (n == 0)
		{
			free(block);
			return null;
		}
		var old = (uint)((int*)block)[-1];
		if (n <= (8u << ((int*)block)[-2]))
		{
			if (n > old)
				HostHeap.Zero((byte*)block + old, (uint)n - old);
			((int*)block)[-1] = (int)n;
			return block;
		}
		var q = malloc((uint)n);
		if (q == null)
			return null;
		Buffer.MemoryCopy(block, q, n, old);
		free(block);
		return q;
	}

	unsafe internal static void free(void* block)
	{
		if (block == null)
			return;
		lock (HostHeap.Lock)
		{
			var c = ((int*)block)[-2];
			*(int*)block = HostHeap.Free[c];
			HostHeap.Free[c] = (int)block;
		}
	}

	unsafe internal static void* @new(uint size)
	{
		var p = malloc(size);
		if (p == null)
			AfxThrowMemoryException();
		return p;
	}

	unsafe internal static void delete(void* p) => free(p);

	unsafe internal static void delete_array(void* p) => free(p);

	unsafe internal static void delete_array(uint p) => free((void*)p);

	unsafe internal static void GdipFree(void* p) => free(p);

	unsafe internal static int memcpy_s(void* dest, uint destSize, void* src, uint count)
	{
		if (count == 0)
			return 0;
		if (dest == null)
			return 22;
		if (src == null || destSize < count)
		{
			HostHeap.Zero((byte*)dest, destSize);
			return src == null ? 22 : 34;
		}
		Buffer.MemoryCopy(src, dest, destSize, count);
		return 0;
	}

	unsafe internal static sbyte* strchr(sbyte* s, int c)
	{
		for (; ; s++)
		{
			if (*s == (sbyte)c)
				return s;
			if (*s == 0)
				return null;
		}
	}

	internal static int iswdigit(ushort c) => c >= '0' && c <= '9' ? 4 : 0;

	unsafe internal static int _wtoi(char* s)
	{
		if (s == null)
			return 0;
		while (*s == ' ' || (*s >= 9 && *s <= 13))
			s++;
		var neg = *s == '-';
		if (*s == '-' || *s == '+')
			s++;
		long v = 0;
		for (; *s >= '0' && *s <= '9'; s++)
			v = Math.Min(v * 10 + (*s - '0'), 1L << 31);
		return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, neg ? -v : v));
	}

	unsafe internal static int lstrlenW(char* s)
	{
		var n = 0;
		if (s != null)
			while (s[n] != 0)
				n++;
		return n;
	}

	internal static int MulDiv(int number, int numerator, int denominator)
	{
		if (denominator == 0)
			return -1;
		long p = (long)number * numerator, q = denominator;
		var r = (Math.Abs(p) + Math.Abs(q) / 2) / Math.Abs(q);
		if ((p < 0) != (q < 0))
			r = -r;
		return r > int.MaxValue || r < int.MinValue ? -1 : (int)r;
	}

	unsafe internal static int WideCharToMultiByte(uint codePage, uint flags, char* src, int cchWideChar, sbyte* dst, int cbMultiByte, sbyte* defaultChar, int* usedDefaultChar)
	{
		var e = HostHeap.Ansi(codePage);
		if (src == null || cchWideChar == 0 || cbMultiByte < 0 || e == null)
		{
			HostHeap.LastError = 87;
			return 0;
		}
		if (cchWideChar < 0)
			cchWideChar = lstrlenW(src) + 1;
		var n = e.GetByteCount(src, cchWideChar);
		if (cbMultiByte == 0)
			return n;
		if (cbMultiByte < n)
		{
			HostHeap.LastError = 122;
			return 0;
		}
		// Flags, defaultChar and usedDefaultChar are ignored, unlike in Windows. Characters that
		// cannot be mapped take the .NET encoding's own fallback, and *usedDefaultChar is never
		// written.
		return e.GetBytes(src, cchWideChar, (byte*)dst, cbMultiByte);
	}

	internal static uint GetLastError() => HostHeap.LastError;

	unsafe internal static int InterlockedIncrement(int* p) => Interlocked.Increment(ref *p);

	unsafe internal static int InterlockedDecrement(int* p) => Interlocked.Decrement(ref *p);

	unsafe internal static int InterlockedExchange(int* p, int value) => Interlocked.Exchange(ref *p, value);

	internal static void Sleep(uint milliseconds) => Thread.Sleep((int)milliseconds);

	unsafe internal static int _atexit_m(delegate*<void> fn)
	{
		lock (HostHeap.Lock)
		{
			if (HostHeap.AtExit.Count == 0)
				AppDomain.CurrentDomain.ProcessExit += (s, e) =>
				{
					for (var i = HostHeap.AtExit.Count - 1; i >= 0; i--)
						((delegate*<void>)(void*)HostHeap.AtExit[i])();
				};
			HostHeap.AtExit.Add((IntPtr)(void*)fn);
		}
		return 0;
	}

	unsafe internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> deletingDtor, void* obj) => deletingDtor(obj);

	// BSTR: byte length in the 4 bytes before the chars.
	unsafe internal static char* SysAllocString(char* s)
	{
		if (s == null)
			return null;
		var n = (uint)lstrlenW(s) * 2;
		var b = (byte*)malloc(n + 6);
		if (b == null)
			return null;
		*(uint*)b = n;
		Buffer.MemoryCopy(s, b + 4, n, n);
		return (char*)(b + 4);
	}

	unsafe internal static void SysFreeString(char* s)
	{
		if (s != null)
			free((byte*)s - 4);
	}

	unsafe internal static char* ConvertStringToBSTR(sbyte* s)
	{
		if (s == null)
			return null;
		var n = 0;
		while (s[n] != 0)
			n++;
		fixed (char* p = new string(s, 0, n, HostHeap.Ansi(0)))
			return SysAllocString(p);
	}

	unsafe internal static _bstr_t.Data_t* _bstr_t_Data_t_Construct(_bstr_t.Data_t* @this, _bstr_t* s1, _bstr_t* s2)
	{
		var a = s1 == null || *(int*)s1 == 0 ? null : (byte*)*(int*)*(int*)s1;
		var b = s2 == null || *(int*)s2 == 0 ? null : (byte*)*(int*)*(int*)s2;
		uint la = a == null ? 0 : *(uint*)(a - 4), lb = b == null ? 0 : *(uint*)(b - 4);
		var p = (byte*)malloc(la + lb + 6);
		if (p == null)
			_com_issue_error(-2147024882);
		*(uint*)p = la + lb;
		Buffer.MemoryCopy(a, p + 4, la, la);
		Buffer.MemoryCopy(b, p + 4 + la, lb, lb);
		*(int*)@this = (int)(p + 4);
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		return @this;
	}

	internal static void _com_issue_error(int hr) => throw new CException("Com", hr);

	// +4 holds the CWinApp* that AfxGetApp reads.
	unsafe internal static void* AfxGetModuleState()
	{
		lock (HostHeap.Lock)
			return HostHeap.ModuleState != null ? HostHeap.ModuleState : HostHeap.ModuleState = (byte*)@new(64);
	}

	internal static void AfxThrowMemoryException() => throw new CException("Memory", 0);

	internal static void AfxThrowInvalidArgException() => throw new CException("InvalidArg", 0);

	internal static void AfxThrowOleException(int sc) => throw new CException("Ole", sc);

	/// <summary>
	/// The archive name is dropped, and only the cause reaches Code. MFC's CArchiveException also
	/// keeps the file name in m_strFileName.
	/// </summary>
	internal static void AfxThrowArchiveException(int cause, int lpszArchiveName) => throw new CException("Archive", cause);

	/// <summary>
	/// This is empty here. MFC's AfxTryCleanup unlinks the current try frame and deletes any
	/// exception that the frame still holds.
	/// </summary>
	internal static void AfxTryCleanup()
	{
	}
}
