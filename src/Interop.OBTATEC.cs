/*
 * Describes a COM component to .NET so managed code can create it, call its five dispatch methods
 * and subscribe to its two events. Calls on IFpScaner or FpScanerClass have no managed bodies; the
 * runtime forwards each one to the component, matched by DispId, and marshals its arguments as the
 * attributes state. Events flow the other way: the component calls ImageReceived or DeviceStatus
 * on an _IFpScanerEvents sink by DispId 1 or 2. _IFpScanerEvents_SinkHelper is such a sink, and it
 * forwards each call to the delegate stored in its matching field, if one is set. The DispIds,
 * Guids and marshalling must stay in step with the component, because the runtime binds by them
 * rather than by member names.
 */
namespace ObtaTec
{
    /// <summary>
    /// Event interface ObtaTec._IFpScanerEvents
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IFpScanerEvents_ImageReceivedEventHandler([global::System.Runtime.InteropServices.InAttribute()] int nQuality);

    /// <summary>
    /// Event interface ObtaTec._IFpScanerEvents
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IFpScanerEvents_DeviceStatusEventHandler([global::System.Runtime.InteropServices.InAttribute()] int DeviceStatus);

    /// <summary>
    /// Interface _IFpScanerEvents
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.Guid("6412E248-76EB-4B07-8C5B-ACED70D0421B")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IFpScanerEvents
    {
        /// <summary>
        /// The component raises this callback through IDispatch with DispId 1, so the ID binds the
        /// call, not the method name. nQuality arrives exactly as the component sent it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void ImageReceived([global::System.Runtime.InteropServices.InAttribute()] int nQuality);

        /// <summary>
        /// DispId 2 binds the status callback. Its int passes through unchanged, and only the
        /// component gives the value its meaning.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void DeviceStatus([global::System.Runtime.InteropServices.InAttribute()] int DeviceStatus);
    }

    /// <summary>
    /// Event interface _IFpScanerEvents_Event; the runtime creates the provider named here to
    /// connect its events to the component's _IFpScanerEvents connection point.
    /// </summary>
    [global::System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(ObtaTec._IFpScanerEvents), typeof(ObtaTec._IFpScanerEvents_EventProvider))]
    public interface _IFpScanerEvents_Event
    {
        /// <summary>
        /// Raised for each captured image with its quality.
        /// </summary>
        event ObtaTec._IFpScanerEvents_ImageReceivedEventHandler ImageReceived;

        /// <summary>
        /// Raised when the device status changes.
        /// </summary>
        event ObtaTec._IFpScanerEvents_DeviceStatusEventHandler DeviceStatus;
    }

    /// <summary>
    /// Interface IFpScaner
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.Guid("ADB38433-C8D4-400E-85C7-66F6E2363709")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IFpScaner
    {
        /// <summary>
        /// The runtime sends this call to the component under DispId 10 and marshals strFileName as
        /// a BSTR. The int result comes straight back from the component, and nothing on the
        /// managed side checks it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        int SaveBitmap([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName);

        /// <summary>
        /// The result comes back two ways: the int return value and nQuality through the out
        /// parameter. Callers need to read both, and the component decides what each one means.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        int GetQualityFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName, out int nQuality);

        /// <summary>
        /// The file name goes as a BSTR, and the three ints go by value. vtImage and vtFeature come
        /// back as VARIANTs, so each one arrives as an object whose managed type depends on what
        /// the variant holds. Callers must check or cast it before they use it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        int GetFeatureFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName, [global::System.Runtime.InteropServices.InAttribute()] int nVenderID, [global::System.Runtime.InteropServices.InAttribute()] int nProductID, [global::System.Runtime.InteropServices.InAttribute()] int nDpi, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vtImage, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vtFeature);

        /// <summary>
        /// Takes and returns nothing, so the caller gets no result to check. A failing HRESULT from
        /// the component would surface as a COMException instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        void Clear();

        /// <summary>
        /// All five ints go to the component by value in this order, and no range checks are done
        /// here. For example, a zero aWidth is passed on unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        void PrintImageAt([global::System.Runtime.InteropServices.InAttribute()] int hdc, [global::System.Runtime.InteropServices.InAttribute()] int x, [global::System.Runtime.InteropServices.InAttribute()] int y, [global::System.Runtime.InteropServices.InAttribute()] int aWidth, [global::System.Runtime.InteropServices.InAttribute()] int aHeight);
    }

    /// <summary>
    /// Coclass interface FpScaner; new FpScaner() creates an FpScanerClass.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.Guid("ADB38433-C8D4-400E-85C7-66F6E2363709")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(ObtaTec.FpScanerClass))]
    public interface FpScaner : ObtaTec.IFpScaner, ObtaTec._IFpScanerEvents_Event
    {
    }

    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | global::System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("ObtaTec._IFpScanerEvents\0\0")]
    [global::System.Runtime.InteropServices.Guid("A5D75DF7-CD20-4395-8D76-9601A2C632E9")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class FpScanerClass : ObtaTec.IFpScaner, ObtaTec.FpScaner, ObtaTec._IFpScanerEvents_Event
    {
        
        /// <summary>
        /// The class declares each IFpScaner member again with the same DispId. A change to a
        /// signature or ID here must match the interface and the component, or dispatch binds the
        /// wrong member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern int SaveBitmap([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName);
        
        /// <summary>
        /// This one must keep its out int, because the runtime copies the component's second result
        /// into it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern int GetQualityFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName, out int nQuality);
        
        /// <summary>
        /// This parameter list must match the interface exactly, including both VARIANT out
        /// parameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern int GetFeatureFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName, [global::System.Runtime.InteropServices.InAttribute()] int nVenderID, [global::System.Runtime.InteropServices.InAttribute()] int nProductID, [global::System.Runtime.InteropServices.InAttribute()] int nDpi, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vtImage, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vtFeature);
        
        /// <summary>
        /// DispId 13 ties this to the interface's Clear.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Clear();
        
        /// <summary>
        /// This keeps the same five-int order as the interface, so calls through either type reach
        /// the component alike.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void PrintImageAt([global::System.Runtime.InteropServices.InAttribute()] int hdc, [global::System.Runtime.InteropServices.InAttribute()] int x, [global::System.Runtime.InteropServices.InAttribute()] int y, [global::System.Runtime.InteropServices.InAttribute()] int aWidth, [global::System.Runtime.InteropServices.InAttribute()] int aHeight);
        
        /// <summary>
        /// Implemented by the COM runtime, which routes adding and removing handlers to the event provider.
        /// </summary>
        public virtual extern event ObtaTec._IFpScanerEvents_ImageReceivedEventHandler ImageReceived;
        
        /// <summary>
        /// Implemented by the COM runtime like ImageReceived.
        /// </summary>
        public virtual extern event ObtaTec._IFpScanerEvents_DeviceStatusEventHandler DeviceStatus;
    }

    /// <summary>
    /// Sink helper for the event interface ObtaTec._IFpScanerEvents
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IFpScanerEvents_SinkHelper
        : ObtaTec._IFpScanerEvents
    {
        
        /// <summary>
        /// This delegate is the target for ImageReceived callbacks. While it is null, the callback
        /// returns without doing anything. The field is public, so code outside the class can
        /// assign a handler directly.
        /// </summary>
        public _IFpScanerEvents_ImageReceivedEventHandler m_ImageReceivedDelegate = null;
        
        /// <summary>
        /// This delegate is the target for DeviceStatus callbacks, and the callback skips it while
        /// it is null.
        /// </summary>
        public _IFpScanerEvents_DeviceStatusEventHandler m_DeviceStatusDelegate = null;
        
        /// <summary>
        /// The constructor sets this to zero. Nothing in this class reads it or changes it, so it
        /// only ever holds what outside code stores in it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The component calls this through _IFpScanerEvents with DispId 1.
        /// </summary>
        public void ImageReceived(int nQuality)
        {
            // The null check lets the component raise the event when no handler is attached.
            // Without it, the callback would throw a NullReferenceException back into the
            // component's call. For example, with no delegate set, ImageReceived(80) returns at
            // once.
            if (this.m_ImageReceivedDelegate != null) this.m_ImageReceivedDelegate(nQuality);
        }
        
        /// <summary>
        /// The component calls this with DispId 2. The parameter has the same name as the method,
        /// so inside the body it refers to the int.
        /// </summary>
        public void DeviceStatus(int DeviceStatus)
        {
            // This does the same as ImageReceived: a status value reaches the handler only when
            // one has been assigned, and otherwise it is dropped.
            if (this.m_DeviceStatusDelegate != null) this.m_DeviceStatusDelegate(DeviceStatus);
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink.
        /// </summary>
        internal _IFpScanerEvents_SinkHelper()
        {
            // A new sink starts with a zero cookie field and two null delegates.
            this.m_dwCookie = 0;
            // With both delegates null, a new sink ignores every callback until a handler is
            // assigned.
            this.m_ImageReceivedDelegate = null;
            this.m_DeviceStatusDelegate = null;
        }
    }
}
