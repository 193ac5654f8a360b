namespace FenvoLin {
    
    
    /// <summary>
    /// Layout of the spreadsheet rows that EwEXCELImportLibraryX reads.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4363ACB3-6A3B-45EC-99C1-734E95B79BAF")]
    public enum EwRowFormat {
    }
}
