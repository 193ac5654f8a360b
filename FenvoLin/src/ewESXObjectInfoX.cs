namespace FenvoLin {
    
    
    /// <summary>
    /// Information on a platform object, returned by EwESX3DExperienceX.getESXObjectInfo and
    /// getProductVersionInfo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("B345966F-324A-4B84-BFF1-896D313F33E2")]
    public interface ewESXObjectInfoX {
    }
}
