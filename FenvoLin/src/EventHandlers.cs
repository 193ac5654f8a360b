namespace FenvoLin {
    
    
    /// <summary>
    /// Handlers of the host's event interfaces. The display-info and icon-overlay handlers take
    /// their last argument as out, as the sink helpers pass it.
    /// </summary>
    public delegate void _IEwManagerDialogXEvents_onOpenManagerDialogEventHandler(EwDialogManagerType a);
    
    public delegate void _IEwManagerDialogXEvents_onSelectChangedManagerDialogEventHandler(EwDialogManagerType a);
    
    public delegate void _IEwManagerDialogXEvents_onCloseManagerDialogEventHandler(EwDialogManagerType a);
    
    public delegate void _IEwManagerDialogXEvents_onGetDispInfoManagerListEventHandler(EwDialogManagerType a, int b, string c, out bool d);
    
    public delegate void _IEwManagerDialogXEvents_onGetDispIconOverlayManagerListEventHandler(EwDialogManagerType a, string b, out int c);
    
    public delegate void _IEwManagerDialogXEvents_onContextMenuEventHandler(EwDialogManagerType a, int b, int c, uint d);
    
    public delegate void _IEwNotificationDialogXEvents_onOpenNotificationDialogEventHandler();
    
    public delegate void _IEwNotificationDialogXEvents_onCloseNotificationDialogEventHandler();
    
    public delegate void _IEwNotificationDialogXEvents_onClickNotificationDialogEventHandler();
    
    /// <summary>
    /// Raised by the host application when it enters (true) or leaves (false) platform offline
    /// mode.
    /// </summary>
    public delegate void _IEwApplicationXEvents_onPlatformOfflineModeChangedEventHandler(bool isOfflineMode);
}
