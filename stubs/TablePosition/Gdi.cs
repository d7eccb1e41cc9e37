// Stand-in for GDI and GDI+ as a renderer: objects are small integer handles from a counter,
// calls answer with success codes and draw nothing.
using System.Collections.Generic;

internal partial class Module1
{
	// Handles made and not yet deleted.
	internal static readonly HashSet<int> GdiHandles = new HashSet<int>();
	static int gdiLastHandle;

	unsafe static HGDIOBJ__* NewGdiHandle()
	{
		GdiHandles.Add(++gdiLastHandle);
		return (HGDIOBJ__*)gdiLastHandle;
	}

	// A raster operation reads the source when its result differs with the source bits.
	static bool RopUsesSource(uint rop) => (((rop >> 2) ^ rop) & 0x330000u) != 0;

	unsafe internal static int BitBlt(HDC__* hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop)
	{
		return hdc != null && (hdcSrc != null || !RopUsesSource(rop)) ? 1 : 0;
	}

	unsafe internal static int StretchBlt(HDC__* hdcDest, int xDest, int yDest, int wDest, int hDest, int hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, uint rop)
	{
		return hdcDest != null && (hdcSrc != 0 || !RopUsesSource(rop)) ? 1 : 0;
	}

	// Ellipses asked for, by DC and bounding box, so that what a drawer drew can be counted.
	internal static readonly List<(int hdc, int left, int top, int right, int bottom)> Ellipses = new List<(int, int, int, int, int)>();

	unsafe internal static int Ellipse(HDC__* hdc, int left, int top, int right, int bottom)
	{
		if (hdc == null)
			return 0;
		Ellipses.Add(((int)hdc, left, top, right, bottom));
		return 1;
	}

	unsafe internal static HDC__* CreateCompatibleDC(HDC__* hdc)
	{
		return (HDC__*)NewGdiHandle();
	}

	unsafe internal static int DeleteObject(HGDIOBJ__* ho)
	{
		return GdiHandles.Remove((int)ho) ? 1 : 0;
	}

	unsafe internal static HGDIOBJ__* CreateFontW(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline, uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, char* pszFaceName)
	{
		return NewGdiHandle();
	}

	unsafe internal static Gdiplus.Status GdipGetImagePalette(Gdiplus.GpImage* image, Gdiplus.ColorPalette* palette, int size)
	{
		if (image == null || palette == null)
			return Gdiplus.Status.InvalidParameter;
		// The stand-in's images have no palette: flags and count 0.
		if (size >= 8)
		{
			*(int*)palette = 0;
			*(int*)((nint)palette + 4) = 0;
		}
		return Gdiplus.Status.Ok;
	}

	unsafe internal static Gdiplus.Status GdipBitmapLockBits(Gdiplus.GpBitmap* bitmap, Gdiplus.Rect* rect, uint flags, int format, Gdiplus.BitmapData* lockedBitmapData)
	{
		return bitmap == null ? Gdiplus.Status.InvalidParameter : Gdiplus.Status.Ok;
	}

	unsafe internal static Gdiplus.Status GdipDeleteGraphics(Gdiplus.GpGraphics* graphics)
	{
		return graphics == null ? Gdiplus.Status.InvalidParameter : Gdiplus.Status.Ok;
	}

	unsafe internal static Gdiplus.Status GdipDrawImageI(Gdiplus.GpGraphics* graphics, Gdiplus.GpImage* image, int x, int y)
	{
		return graphics == null || image == null ? Gdiplus.Status.InvalidParameter : Gdiplus.Status.Ok;
	}

	// CGdiObject keeps its handle at +4.
	unsafe internal static int CGdiObject_Attach(CGdiObject* @this, void* hObject)
	{
		if (hObject == null)
			return 0;
		*(int*)((nint)@this + 4) = (int)hObject;
		return 1;
	}

	unsafe internal static int CGdiObject_DeleteObject(CGdiObject* @this)
	{
		int h = *(int*)((nint)@this + 4);
		if (h == 0)
			return 0;
		*(int*)((nint)@this + 4) = 0;
		return DeleteObject((HGDIOBJ__*)h);
	}

	// The image's DC at +40 is made on the first of nested calls and freed on the last (count at +44).
	unsafe internal static void CImage_ReleaseDIBits(ATL.CImage* @this)
	{
		if ((*(int*)((nint)@this + 44))++ == 0)
			*(int*)((nint)@this + 40) = (int)CreateCompatibleDC(null);
	}

	unsafe internal static void CImage_RestoreDIBits(ATL.CImage* @this)
	{
		if (*(int*)((nint)@this + 44) > 0 && --*(int*)((nint)@this + 44) == 0)
		{
			GdiHandles.Remove(*(int*)((nint)@this + 40));
			*(int*)((nint)@this + 40) = 0;
		}
	}
}
