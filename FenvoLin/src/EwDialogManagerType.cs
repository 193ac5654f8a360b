namespace FenvoLin {
    
    
    /// <summary>
    /// Manager dialog that raises an _IEwManagerDialogXEvents event.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6CD5200E-34D2-485C-87C2-1CF6FDC3294A")]
    public enum EwDialogManagerType {
    }
}
