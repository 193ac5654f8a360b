/*
 * Declares a COM automation object that imports library data from a file, configured first and
 * then run either as a simulation or as a real import. EwEXCELImportLibraryX numbers its
 * operations with dispatch ids 1 through 14. EwEXCELImportLibraryXClass is a ComImport class whose
 * extern methods the runtime forwards to the registered COM object. Settings come as setter and
 * getter pairs for row format, log file path and three text separators, and the getters take no
 * input, so the values live in the COM instance. simulate and importData take no arguments, so
 * they act on whatever earlier calls set on that same instance.
 */
namespace FenvoLin {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch ids 1 to 14 are the contract with the COM object. Each must match its counterpart
    /// in EwEXCELImportLibraryXClass.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4186)))]
    [System.Runtime.InteropServices.GuidAttribute("E41C75F6-4E59-469A-9C20-1BF5D5DC77F2")]
    public interface EwEXCELImportLibraryX {
        
        /// <summary>
        /// The only input is the library type. The EwErrorCode result crosses as a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode create([System.Runtime.InteropServices.In()] EwLibraryType EwLibraryType);
        
        /// <summary>
        /// The file path goes across as a BSTR, and the status is the returned code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode openFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strArchivePath);
        
        /// <summary>
        /// The format set here is what getRowFormat later reads back from the same instance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setRowFormat([System.Runtime.InteropServices.In()] EwRowFormat eEwRowFormat);
        
        /// <summary>
        /// This getter takes no input, returns the stored format as an I4 enum, and reports its
        /// status through errorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwRowFormat getRowFormat(out EwErrorCode errorCode);
        
        /// <summary>
        /// The log path is stored on the instance as a BSTR string and read back by getLogFilePath.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setLogFilePath([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLogFilePath);
        
        /// <summary>
        /// The path returns as a BSTR converted to a managed string, with status in errorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getLogFilePath(out EwErrorCode errorCode);
        
        /// <summary>
        /// Circuit, cable core and terminal each have their own separator pair using
        /// EwTextSeparator, so setting one leaves the other two unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setCircuitSeparator([System.Runtime.InteropServices.In()] EwTextSeparator eSeparator);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwTextSeparator getCircuitSeparator(out EwErrorCode errorCode);
        
        /// <summary>
        /// This is the cable core separator, kept apart from the circuit and terminal separators.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setCableCoreSeparator([System.Runtime.InteropServices.In()] EwTextSeparator eSeparator);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwTextSeparator getCableCoreSeparator(out EwErrorCode errorCode);
        
        /// <summary>
        /// This is the terminal separator, the third independent separator setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setTerminalSeparator([System.Runtime.InteropServices.In()] EwTextSeparator eSeparator);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwTextSeparator getTerminalSeparator(out EwErrorCode errorCode);
        
        /// <summary>
        /// Having no arguments, this runs on the file, format and separators already set on this
        /// instance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode simulate();
        
        /// <summary>
        /// This also takes no arguments and uses the same configured state as simulate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode importData();
    }
    
    /// <summary>
    /// ComImport with this Guid makes new EwEXCELImportLibraryXClass() create the COM object
    /// registered under this class id. ClassInterfaceType.None means callers use the implemented
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BC137A3C-AD7B-4145-97D1-34A032A4B1AA")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class EwEXCELImportLibraryXClass : IEwEXCELImportLibraryX, EwEXCELImportLibraryX {
        
        /// <summary>
        /// There is no managed body; InternalCall forwards the call to the COM object using
        /// dispatch id 1, matching the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode create([System.Runtime.InteropServices.In()] EwLibraryType EwLibraryType);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode openFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strArchivePath);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setRowFormat([System.Runtime.InteropServices.In()] EwRowFormat eEwRowFormat);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwRowFormat getRowFormat(out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setLogFilePath([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLogFilePath);
        
        /// <summary>
        /// The BStr return attribute matches the interface, so the path is converted the same way
        /// whichever type the caller holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getLogFilePath(out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setCircuitSeparator([System.Runtime.InteropServices.In()] EwTextSeparator eSeparator);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwTextSeparator getCircuitSeparator(out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setCableCoreSeparator([System.Runtime.InteropServices.In()] EwTextSeparator eSeparator);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwTextSeparator getCableCoreSeparator(out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setTerminalSeparator([System.Runtime.InteropServices.In()] EwTextSeparator eSeparator);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwTextSeparator getTerminalSeparator(out EwErrorCode errorCode);
        
        /// <summary>
        /// This forwards to the COM object under dispatch id 13, the same as the interface's
        /// simulate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode simulate();
        
        /// <summary>
        /// This final member forwards importData under dispatch id 14.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode importData();
    }
}
