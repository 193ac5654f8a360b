namespace FenvoLin {
    
    
    /// <summary>
    /// Default interface of EwEXCELImportLibraryXClass; the members callers use are declared on
    /// EwEXCELImportLibraryX.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("A9204C4D-E5E4-49FE-AFE1-7319EC76FCF6")]
    public interface IEwEXCELImportLibraryX {
    }
}
