/*
 * Names environment folders by fixed integer values, covering configuration folders, templates,
 * symbols, styles, scripts and databases. Callers pass these numbers, so changing a member's value
 * changes which folder is requested.
 */
namespace FenvoLin {
    [System.Runtime.InteropServices.GuidAttribute("62CEDAB5-0EAF-47BD-94AC-B9C19CC77739")]
    public enum EwEnvironmentFolderPathValue {
        
        kFolderPathReportConfiguration = 0,
        
        kFolderPathPlcDrawingConfiguration = 1,
        
        kFolderPathConnectorDrawingConfiguration = 2,
        
        kFolderPathCrossReferenceConfiguration = 3,
        
        kFolderPathDesignRuleConfiguration = 4,
        
        kFolderPathUserDataConfiguration = 5,
        
        kFolderPathImportDataConfiguration = 6,
        
        kFolderPathReplaceDataConfiguration = 7,
        
        kFolderPathBidirectionalExcelConfiguration = 8,
        
        kFolderPathEpdmReportConfiguration = 9,
        
        kFolderPathPalette = 10,
        
        /// <summary>
        /// No member has the value 11 or 12, because the list jumps from kFolderPathPalette = 10 to
        /// 13. Casting 11 or 12 gives an unnamed value, and Enum.IsDefined returns false for it.
        /// </summary>
        kFolderPathSOLIDWORKS = 13,
        
        kFolderPathSymbol = 14,
        
        kFolderPathTitleBlock = 15,
        
        kFolderPathProjectTemplate = 16,
        
        kFolderPathXMLConfig = 17,
        
        kFolderPathXlsAutomationTemplate = 18,
        
        kFolderPathPlotStyle = 19,
        
        kFolderPathDrawingStyle = 20,
        
        kFolderPathXMLTerminalDrawingConfig = 21,
        
        kFolderPathUserDataValues = 22,
        
        kFolderPathCircuitWorksPrt = 23,
        
        kFolderPathXMLConnectionLabel = 24,
        
        KFolderPathAppDataDb = 25,
        
        kFolderPathAppProjectDb = 26,
        
        kFolderPathAppMacroDb = 27,
        
        kFolderPathCatalogDb = 28,
        
        kFolderPathGlossaryDb = 29,
        
        kFolderPathClassificationDb = 30,
        
        kFolderPathErpCatalogDataDb = 31,
        
        kFolderPathSqlScripts = 32,
        
        kFolderPathXMLControlBuild = 33,
        
        kFolderPathEPlanLibrary = 34,
    }
}
