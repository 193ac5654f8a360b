/*
 * Declares the IDispatch event interface of the host's notification dialog. It has three events
 * without arguments, which the host calls by DispIds 1, 2 and 3. Changing those numbers would send
 * the host's calls to a different method.
 */
namespace FenvoLin {
    
    
    /// <summary>
    /// Events the host's notification dialog raises; _IEwNotificationDialogXEvents_SinkHelper
    /// forwards each one to its delegate.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("BEFF3C33-6C59-4722-A9BD-25060D801FFC")]
    public interface _IEwNotificationDialogXEvents {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void onOpenNotificationDialog();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void onCloseNotificationDialog();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void onClickNotificationDialog();
    }
}
