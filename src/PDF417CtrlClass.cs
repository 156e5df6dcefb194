/*
 * Lets .NET code create a native PDF417 barcode control, call its drawing, printing, sizing and
 * image methods, and receive its mouse events. The enums give the numeric option values passed to
 * those methods. PDF417CtrlClass has no managed logic: constructing it creates the native COM
 * object by its Guid, and each extern member forwards to that object, which holds all state.
 * Events flow the other way: the control calls _IPDF417CtrlEvents by DispId, and delegates
 * attached through the add_ methods receive those calls until the matching remove_ method detaches
 * them. PDF417Ctrl lets callers write new PDF417Ctrl() to get a PDF417CtrlClass.
 */
namespace PDF417ActiveXLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enum values cross COM as plain integers, so the control sees the numbers, not the names;
    /// cmAuto is 0, so an unset field of this type selects it.
    /// </summary>
    [Guid("EEFF73E2-C77A-4DC0-ADDD-49C1FF14D6C8")]
    public enum PDFCOMPACTIONMODE {
        
        cmAuto = 0,
        
        cmText = 1,
        
        cmNumeric = 2,
        
        cmByte = 3,
    }
    
    /// <summary>
    /// ecl_0 to ecl_8 carry the PDF417 error correction levels 0 through 8 as their own numbers,
    /// and eclAuto takes 9, one past that range, so it cannot collide with a real level.
    /// </summary>
    [Guid("58F6EA9A-E893-4B78-AF89-23F2235C1783")]
    public enum PDFERRORCORECTIONLEVEL {
        
        ecl_0 = 0,
        
        ecl_1 = 1,
        
        ecl_2 = 2,
        
        ecl_3 = 3,
        
        ecl_4 = 4,
        
        ecl_5 = 5,
        
        ecl_6 = 6,
        
        ecl_7 = 7,
        
        ecl_8 = 8,
        
        eclAuto = 9,
    }
    
    /// <summary>
    /// Methods take this as dm, dmIn or dmOut; dmMils is 0, so a default value means mils, while
    /// SaveToImageFile defaults to dmPixels explicitly.
    /// </summary>
    [Guid("F432B0F0-331F-4A30-84CA-36FE0D032D52")]
    public enum PDFDIMENSIONS {
        
        dmMils = 0,
        
        dmInches = 1,
        
        dmMM = 2,
        
        dmPixels = 3,
    }
    
    /// <summary>
    /// Horizontal and vertical alignment share one layout, 0 for the start side, 1 for center and 2
    /// for the end side, so casting between them keeps the same position.
    /// </summary>
    [Guid("D32BD69C-0F49-4947-A9DB-423B793C0946")]
    public enum PDFHORALIGN {
        
        hPDFLeft = 0,
        
        hPDFCenter = 1,
        
        hPDFRight = 2,
    }
    
    /// <summary>
    /// These values are the angles themselves, not indexes: g90 is 90, not 1, and casting an int
    /// such as 45 yields a value no member names.
    /// </summary>
    [Guid("B1B02F93-3700-47F0-BD51-C11C043CE3BD")]
    public enum PDFORIENTATION {
        
        g0 = 0,
        
        g90 = 90,
        
        g180 = 180,
        
        g270 = 270,
    }
    
    [Guid("564388A3-A421-4D14-BFAB-AB3F7234CCC9")]
    public enum PDFVERTALIGN {
        
        vPDFTop = 0,
        
        vPDFCenter = 1,
        
        vPDFBottom = 2,
    }
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is produced, so members are reached through
    /// the listed interfaces; the ComSourceInterfaces string names _IPDF417CtrlEvents as the
    /// outgoing interface and ends with a double null, which terminates the list.
    /// </summary>
    [ComImport]
    [Guid("B26FE0A3-C7AD-4DD3-B9E7-BC6524112444")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("PDF417ActiveXLib._IPDF417CtrlEvents\0\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class PDF417CtrlClass : IPDF417Ctrl, PDF417Ctrl, _IPDF417CtrlEvents_Event {
        
        /// <summary>
        /// DispId -552 is the standard OLE DISPID_ABOUTBOX, which lets a container show the About
        /// box without knowing this control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// lRes and dm may be omitted and then pass 0 and dmPixels, so SaveToImageFile(300, 100,
        /// "a.png") treats 300 by 100 as pixels; FileName is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(30)]
        public virtual extern void SaveToImageFile([In()] double cx, [In()] double cy, [In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] int lRes=0, [In()] PDFDIMENSIONS dm=PDFDIMENSIONS.dmPixels);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(31)]
        public virtual extern void CopyToClipboard([In()] int cx, [In()] int cy);
        
        /// <summary>
        /// dm has no default here, so every caller must state the unit of x, y, cx and cy; hDC may
        /// be omitted and is then 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(32)]
        public virtual extern void DrawPDF417ToSize([In()] double x, [In()] double y, [In()] double cx, [In()] double cy, [In()] PDFDIMENSIONS dm, [In()] int hDC=0);
        
        /// <summary>
        /// Nothing in these declarations enforces an order among BeginPrint, NewPage, EndPage and
        /// EndPrint; each is an independent call to the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(33)]
        public virtual extern void BeginPrint([In()] [MarshalAs(UnmanagedType.BStr)] string PrinterName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(34)]
        public virtual extern void NewPage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(35)]
        public virtual extern void EndPage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(36)]
        public virtual extern void EndPrint();
        
        /// <summary>
        /// The handle travels as an int, the same type as the hDC parameter of DrawPDF417ToSize and
        /// SetPrinterHDC, so a value from here can be passed to them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(37)]
        public virtual extern int GetPrinterHDC();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(38)]
        public virtual extern void SetPrinterHDC([In()] int hDC);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(39)]
        public virtual extern void ShowProperties();
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT, so the result arrives boxed as
        /// object and the caller must cast it to the type it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(40)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object BinaryWritePicture([In()] [MarshalAs(UnmanagedType.BStr)] string pFmt, [In()] int cx, [In()] int cy, [In()] bool bColor);
        
        /// <summary>
        /// Takes the same inputs as GetPDF417Width and GetPDF417Height but returns both results in
        /// one call, through two out parameters each marshaled as a VARIANT and received as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(41)]
        public virtual extern void GetPDF417Size([In()] double xDim, [In()] int xRes, [In()] int yRes, [In()] PDFDIMENSIONS dmIn, [In()] PDFDIMENSIONS dmOut, [Out()] [MarshalAs(UnmanagedType.Struct)] out object width, [Out()] [MarshalAs(UnmanagedType.Struct)] out object height);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(42)]
        public virtual extern void FreezeEncode([In()] bool newVal);
        
        /// <summary>
        /// The flag value 64 is TypeLibFuncFlags.FHidden, which hides SetLicense from type library
        /// browsers; it stays callable like any other member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(43)]
        public virtual extern void SetLicense([In()] [MarshalAs(UnmanagedType.BStr)] string pLicense);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(44)]
        public virtual extern void PartialWritePicture([In()] [MarshalAs(UnmanagedType.BStr)] string pFileName, [In()] int x, [In()] int y, [In()] int width, [In()] int height);
        
        /// <summary>
        /// The width comes back as a VARIANT in an object, so a caller needing a number must unbox
        /// or convert it; GetPDF417Height below returns its result the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(45)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPDF417Width([In()] double xDim, [In()] int xRes, [In()] int yRes, [In()] PDFDIMENSIONS dmIn, [In()] PDFDIMENSIONS dmOut);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(46)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPDF417Height([In()] double xDim, [In()] int xRes, [In()] int yRes, [In()] PDFDIMENSIONS dmIn, [In()] PDFDIMENSIONS dmOut);
        
        /// <summary>
        /// The matrix arrives as a VARIANT unpacked into object, so its concrete type is known only
        /// at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispIdAttribute(47)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRawMatrix();
        
        /// <summary>
        /// Each add_ attaches one delegate to one event and the matching remove_ given that
        /// delegate detaches it; these are forwarded like the other externs, while event delivery
        /// goes through the provider named on _IPDF417CtrlEvents_Event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Click(_IPDF417CtrlEvents_ClickEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Click(_IPDF417CtrlEvents_ClickEventHandler oldDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_DblClick(_IPDF417CtrlEvents_DblClickEventHandler NewDelegate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_DblClick(_IPDF417CtrlEvents_DblClickEventHandler oldDelegate);
    }
    
    /// <summary>
    /// Being IDispatch-based, this interface is called by DispId 1 to 9, so changing a DispId here
    /// would route the control's call to a different method or to none.
    /// </summary>
    [ComImport]
    [Guid("10212D23-5E7C-4F4E-A4CD-9D44F9B3AB00")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _IPDF417CtrlEvents {
        
        /// <summary>
        /// Only LButtonDown and LButtonUp carry PreserveSig, so they are declared differently from
        /// the other seven events; keep the attribute as it is when editing.
        /// </summary>
        [DispIdAttribute(1)]
        [PreserveSig()]
        void LButtonDown([In()] int nFlags, [In()] int x, [In()] int y);
        
        [DispIdAttribute(2)]
        [PreserveSig()]
        void LButtonUp([In()] int nFlags, [In()] int x, [In()] int y);
        
        [DispIdAttribute(3)]
        void MouseMove([In()] int nFlags, [In()] int x, [In()] int y);
        
        [DispIdAttribute(4)]
        void LButtonDblClk([In()] int nFlags, [In()] int x, [In()] int y);
        
        [DispIdAttribute(5)]
        void RButtonDblClk([In()] int nFlags, [In()] int x, [In()] int y);
        
        [DispIdAttribute(6)]
        void RButtonDown([In()] int nFlags, [In()] int x, [In()] int y);
        
        [DispIdAttribute(7)]
        void RButtonUp([In()] int nFlags, [In()] int x, [In()] int y);
        
        /// <summary>
        /// Click and DblClick take no arguments, so a handler for them cannot learn the position;
        /// the button events supply nFlags, x and y for that.
        /// </summary>
        [DispIdAttribute(8)]
        void Click();
        
        [DispIdAttribute(9)]
        void DblClick();
    }
    
    /// <summary>
    /// Coclass interface of the control: it shares the Guid of IPDF417Ctrl, and new PDF417Ctrl()
    /// creates PDF417CtrlClass.
    /// </summary>
    [ComImport]
    [Guid("3BBE4649-C50B-42E5-A7AA-4758688DC035")]
    [CoClass(typeof(PDF417CtrlClass))]
    public interface PDF417Ctrl : IPDF417Ctrl, _IPDF417CtrlEvents_Event {
    }
    
    /// <summary>
    /// Event members of _IPDF417CtrlEvents; the attribute names the provider that hooks each
    /// delegate to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IPDF417CtrlEvents), typeof(_IPDF417CtrlEvents_EventProvider))]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IPDF417CtrlEvents_Event {
        
        /// <summary>
        /// These methods use the add_/remove_ names C# gives event accessors, and each delegate
        /// type matches the parameters of the same-named method in _IPDF417CtrlEvents.
        /// </summary>
        void add_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler NewDelegate);
        
        void remove_LButtonDown(_IPDF417CtrlEvents_LButtonDownEventHandler oldDelegate);
        
        void add_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler NewDelegate);
        
        void remove_LButtonUp(_IPDF417CtrlEvents_LButtonUpEventHandler oldDelegate);
        
        void add_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler NewDelegate);
        
        void remove_MouseMove(_IPDF417CtrlEvents_MouseMoveEventHandler oldDelegate);
        
        void add_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler NewDelegate);
        
        void remove_LButtonDblClk(_IPDF417CtrlEvents_LButtonDblClkEventHandler oldDelegate);
        
        void add_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler NewDelegate);
        
        void remove_RButtonDblClk(_IPDF417CtrlEvents_RButtonDblClkEventHandler oldDelegate);
        
        void add_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler NewDelegate);
        
        void remove_RButtonDown(_IPDF417CtrlEvents_RButtonDownEventHandler oldDelegate);
        
        void add_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler NewDelegate);
        
        void remove_RButtonUp(_IPDF417CtrlEvents_RButtonUpEventHandler oldDelegate);
        
        void add_Click(_IPDF417CtrlEvents_ClickEventHandler NewDelegate);
        
        void remove_Click(_IPDF417CtrlEvents_ClickEventHandler oldDelegate);
        
        void add_DblClick(_IPDF417CtrlEvents_DblClickEventHandler NewDelegate);
        
        void remove_DblClick(_IPDF417CtrlEvents_DblClickEventHandler oldDelegate);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegates out of COM; nFlags, x and y reach the handler as the
    /// event method received them, with no conversion.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_LButtonDownEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_LButtonUpEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_MouseMoveEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_LButtonDblClkEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_RButtonDblClkEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_RButtonDownEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_RButtonUpEventHandler([In()] int nFlags, [In()] int x, [In()] int y);
    
    /// <summary>
    /// Click and DblClick handlers are parameterless to match their event methods, which pass no
    /// data.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_ClickEventHandler();
    
    [ComVisible(false)]
    public delegate void _IPDF417CtrlEvents_DblClickEventHandler();
}
