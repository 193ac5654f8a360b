namespace FenvoLin {
    
    
    /// <summary>
    /// Status of a local object against its platform copy.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E59A6216-08C7-4479-A5CF-D7963E25D20A")]
    public enum EsxPlatformObjectStatus {
    }
}
