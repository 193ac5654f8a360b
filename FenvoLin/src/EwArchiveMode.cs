namespace FenvoLin {
    
    
    /// <summary>
    ///Archive option
    ///</summary>
    [global::System.Runtime.InteropServices.GuidAttribute("2CC6DA4A-5E5C-4FF3-AD28-F612C2FF6717")]
    public enum EwArchiveMode {
        
        /// <summary>
        ///Value not selected yet
        ///</summary>
        kArchiveModeUnknown = -1,
        
        /// <summary>
        /// The members after this one take 1, 2, 3 and so on in order, up to kArchiveModeMax = 6.
        /// The option setting is saved and read as these numbers, so reordering or inserting
        /// members changes what saved settings mean.
        /// </summary>
        kArchiveModeCustom = 0,
        
        /// <summary>
        ///Archive all projects (and all objects inside the projects are added)
        ///</summary>
        kArchiveModeAllProjects,
        
        /// <summary>
        ///Archive objects NOT in project + objects IN project modified by a user
        ///</summary>
        kArchiveModeAllObjects,
        
        /// <summary>
        ///Archive all objects modified by user
        ///</summary>
        kArchiveModeObjectModifiedByUser,
        
        /// <summary>
        ///Archive all objects modified since a specified date
        ///</summary>
        kArchiveModeObjectModifiedByUserSince,
        
        /// <summary>
        ///Archive objects that are only in the library of the specified object
        ///</summary>
        kArchiveModeObjectFromLibrary,
        
        /// <summary>
        ///Max number of archive type
        ///</summary>
        kArchiveModeMax,
    }
}
