using System;
using System.Runtime.InteropServices;

namespace PDF417ActiveXLib 
{
	/// <summary>
	/// The interface id and dual, dispatchable flags must match the component's type library for
	/// the cast and calls to bind.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("3bbe4649-c50b-42e5-a7aa-4758688dc035")]
	public interface IPDF417Ctrl 
	{
		/// <summary>
		/// -552 is the standard about-box dispatch id; the other ids must match the component's
		/// dispatch table.
		/// </summary>
		[DispId(-552)]
		void AboutBox();
		/// <summary>
		/// If omitted, lRes defaults to 0 and dimensions default to pixels.
		/// </summary>
		[DispId(30)]
		void SaveToImageFile([In] double cx, [In] double cy, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int lRes = 0, [In] PDFDIMENSIONS dm = PDFDIMENSIONS.dmPixels);
		[DispId(31)]
		void CopyToClipboard([In] int cx, [In] int cy);
		/// <summary>
		/// If hDC is omitted it defaults to 0.
		/// </summary>
		[DispId(32)]
		void DrawPDF417ToSize([In] double x, [In] double y, [In] double cx, [In] double cy, [In] PDFDIMENSIONS dm, [In] int hDC = 0);
		[DispId(33)]
		void BeginPrint([In, MarshalAs(UnmanagedType.BStr)] string PrinterName);
		[DispId(34)]
		void NewPage();
		[DispId(35)]
		void EndPage();
		[DispId(36)]
		void EndPrint();
		[DispId(37)]
		int GetPrinterHDC();
		[DispId(38)]
		void SetPrinterHDC([In] int hDC);
		[DispId(39)]
		void ShowProperties();
		[DispId(40)][return: MarshalAs(UnmanagedType.Struct)]
		object BinaryWritePicture([In, MarshalAs(UnmanagedType.BStr)] string pFmt, [In] int cx, [In] int cy, [In] bool bColor);
		/// <summary>
		/// Width and height come back as variants, so callers must convert the objects themselves.
		/// </summary>
		[DispId(41)]
		void GetPDF417Size([In] double xDim, [In] int xRes, [In] int yRes, [In] PDFDIMENSIONS dmIn, [In] PDFDIMENSIONS dmOut, [MarshalAs(UnmanagedType.Struct)] out object width, [MarshalAs(UnmanagedType.Struct)] out object height);
		[DispId(42)]
		void FreezeEncode([In] bool newVal);
		[DispId(43), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetLicense([In, MarshalAs(UnmanagedType.BStr)] string pLicense);
		[DispId(44)]
		void PartialWritePicture([In, MarshalAs(UnmanagedType.BStr)] string pFileName, [In] int x, [In] int y, [In] int width, [In] int height);
		[DispId(45)][return: MarshalAs(UnmanagedType.Struct)]
		object GetPDF417Width([In] double xDim, [In] int xRes, [In] int yRes, [In] PDFDIMENSIONS dmIn, [In] PDFDIMENSIONS dmOut);
		[DispId(46)][return: MarshalAs(UnmanagedType.Struct)]
		object GetPDF417Height([In] double xDim, [In] int xRes, [In] int yRes, [In] PDFDIMENSIONS dmIn, [In] PDFDIMENSIONS dmOut);
		[DispId(47)][return: MarshalAs(UnmanagedType.Struct)]
		object GetRawMatrix();
	}
}
