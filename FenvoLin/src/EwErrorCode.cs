namespace FenvoLin {
    
    
    /// <summary>
    /// Status code returned by every API call; EW_NO_ERROR is the only success value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("82EC1EEA-5355-4855-A662-3282D8E1B398")]
    public enum EwErrorCode {
        
        EW_NO_ERROR = 0,
        
        EW_UNDEFINED_ERROR = 1,
        
        EW_INVALID_USER = 2,
        
        EW_INVALID_RIGHT = 3,
        
        EW_DATABASE_CONNECTION_ERROR = 4,
        
        EW_INVALID_OBJECT = 5,
        
        EW_INVALID_LICENSE = 6,
        
        EW_NO_ENVIRONMENT_AVAILABLE = 7,
        
        EW_CAN_NOT_WRITE = 8,
        
        EW_NO_WRITE_PERMISSION = 9,
    }
}
