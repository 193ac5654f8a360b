namespace FenvoLin {
    
    
    /// <summary>
    /// Kind of platform object passed to the EwESX3DExperienceX calls.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("83A93A05-3749-441A-9DDE-F19F597DF62B")]
    public enum EsxObjectType {
    }
}
