namespace FenvoLin {
    
    
    /// <summary>
    /// Kind of library that EwEXCELImportLibraryX.create builds.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("69A99EB3-652E-4952-AA61-01A4AF790049")]
    public enum EwLibraryType {
    }
}
