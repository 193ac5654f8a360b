namespace FenvoLin {
    
    
    /// <summary>
    /// Default interface of EwESX3DExperienceXClass; the members callers use are declared on
    /// EwESX3DExperienceX.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("A85A799E-252F-457A-B7A3-C5C029E00DEA")]
    public interface IEwESX3DExperienceX {
    }
}
