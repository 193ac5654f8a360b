/*
 * Declares the IDispatch event interface of the host's manager dialogs. The host calls each method
 * through its DispId, so these numbers, not the method names or their order, decide which method a
 * call reaches. Every method gets the EwDialogManagerType of the dialog that raised it as its
 * first argument.
 */
namespace FenvoLin {
    
    
    /// <summary>
    /// Events a manager dialog of the host raises; _IEwManagerDialogXEvents_SinkHelper forwards
    /// each one to its delegate.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("A71CB5A3-E165-4133-9C82-08A233CCBEEA")]
    public interface _IEwManagerDialogXEvents {
        
        /// <summary>
        /// DispIds 1 to 3 carry only the dialog type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void onOpenManagerDialog([System.Runtime.InteropServices.InAttribute()] EwDialogManagerType a);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void onSelectChangedManagerDialog([System.Runtime.InteropServices.InAttribute()] EwDialogManagerType a);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void onCloseManagerDialog([System.Runtime.InteropServices.InAttribute()] EwDialogManagerType a);
        
        /// <summary>
        /// c arrives as a BSTR that is marshaled to a string. d is passed by ref, so the host reads
        /// back the value the handler leaves in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void onGetDispInfoManagerList([System.Runtime.InteropServices.InAttribute()] EwDialogManagerType a, [System.Runtime.InteropServices.InAttribute()] int b, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string c, ref bool d);
        
        /// <summary>
        /// b arrives as a BSTR, and c goes back to the host by ref, in the same way as d above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void onGetDispIconOverlayManagerList([System.Runtime.InteropServices.InAttribute()] EwDialogManagerType a, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string b, ref int c);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void onContextMenu([System.Runtime.InteropServices.InAttribute()] EwDialogManagerType a, [System.Runtime.InteropServices.InAttribute()] int b, [System.Runtime.InteropServices.InAttribute()] int c, [System.Runtime.InteropServices.InAttribute()] uint d);
    }
}
