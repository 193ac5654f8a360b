namespace FenvoLin {
    
    
    /// <summary>
    /// Separator that EwEXCELImportLibraryX expects inside a cell.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("46920548-4C77-478C-994C-3E6845249D88")]
    public enum EwTextSeparator {
    }
}
