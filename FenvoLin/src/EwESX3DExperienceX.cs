/*
 * Declares the managed side of a COM automation object for project and object work against a
 * platform. Its operations create projects from templates, download and save objects, set the
 * security context and collaborative space, query, refresh, reload and lock objects, and map ids
 * between projects, products and manufacturer parts. EwESX3DExperienceX gives each operation a
 * fixed dispatch id from 100 to 118. EwESX3DExperienceXClass is a ComImport class whose extern
 * methods the runtime forwards to the registered COM object, so no managed logic runs in either
 * type. Strings cross as BSTRs and enums as 32-bit integers. Status comes back either as the
 * EwErrorCode return value or through an out errorCode parameter.
 */
namespace FenvoLin {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Callers program against this interface, and its dispatch ids are the contract with the COM
    /// object. Changing an id here without changing the matching member of EwESX3DExperienceXClass
    /// makes late-bound calls reach the wrong operation or fail.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4186)))]
    [System.Runtime.InteropServices.GuidAttribute("006FE09B-1F66-4BF0-B161-764F654ED634")]
    public interface EwESX3DExperienceX {
        
        /// <summary>
        /// The template is named by a physical id string marshaled as a BSTR, and an integer comes
        /// back. The call's status arrives only through errorCode, so read it alongside the
        /// returned integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        int createProjectFromTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTemplatePhysicalId, out EwErrorCode errorCode);
        
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the native one,
        /// so the caller has nothing to release. The object to fetch is chosen by the id plus its
        /// EsxObjectType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string download([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalIdToDownload, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// Unlike the data-returning methods, the status here is the return value itself, marshaled
        /// as a 32-bit integer. The three strings are positional, so passing role and organization
        /// in swapped order still compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setCurrentSecurityContext([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCollaborativeSpace, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strRole, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strOrganization);
        
        /// <summary>
        /// This uses the same return style as setCurrentSecurityContext but sets only the
        /// collaborative space string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode setCurrentCollaborativeSpace([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCollaborativeSpace);
        
        /// <summary>
        /// This has the same shape as download: an id string and EsxObjectType go in, a BSTR string
        /// comes out, and the status comes back in errorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLocalObjectId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// The usual pattern is inverted here: EwErrorCode is the return value and the looked-up
        /// project id comes back through the out int lEwProjectXId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode getEwProjectIDFromElectricalProjectPhysicalID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strProjectPhysicalId, out int lEwProjectXId);
        
        /// <summary>
        /// The out string is marked BStr, so the COM side allocates it and the marshaler turns it
        /// into a managed string on return. Status is the returned code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode getElectricalProjectPhysicalIDFromProductPhysicalID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalProductPhysicalId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string physicalId);
        
        /// <summary>
        /// From here on, objects are addressed by a 32-bit local id plus EsxObjectType instead of a
        /// physical id string. The status enum crosses the boundary as an I4 integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EsxPlatformObjectStatus getEwObjectStatus([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// This has the same parameters and return type as getEwObjectStatus, so at this level only
        /// the name and dispatch id 108 tell the two apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EsxPlatformObjectStatus refreshEwObjectStatus([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// This takes the same local id and type pair as the status methods. It returns an int, and
        /// the status comes back in errorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        int reloadEwObject([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// One method covers both lock and unlock, selected by bLock. With no MarshalAs on it, the
        /// bool follows COM interop's default and crosses as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode lockUnlockEwObject([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, [System.Runtime.InteropServices.InAttribute()] bool bLock);
        
        /// <summary>
        /// MarshalAs Interface means a COM interface pointer comes back, which the runtime wraps so
        /// it can be used as ewESXObjectInfoX.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ewESXObjectInfoX getESXObjectInfo([System.Runtime.InteropServices.InAttribute()] int lObjectLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// Five inputs go in, in this order: local project id, template id to update, template
        /// name, description and a privacy flag. The four strings are positional BSTRs, so swapping
        /// two of them compiles but sends the wrong values. The returned string arrives with its
        /// status in errorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string saveAsTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLocalProjectId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string templateIdToUpdate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string templateName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string description, [System.Runtime.InteropServices.InAttribute()] bool bPrivate, out EwErrorCode errorCode);
        
        /// <summary>
        /// This has the same shape as getElectricalProjectPhysicalIDFromProductPhysicalID: a
        /// product physical id goes in, the status is returned, and a BSTR physical id comes out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode getManufacturerPartPhysicalIdForProduct([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalProductPhysicalId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string physicalId);
        
        /// <summary>
        /// Three positional strings go in: manufacturer, reference and strCadMaster. A BSTR result
        /// comes back, with status in errorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string findManufacturerPartProduct([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string partManufacturer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string partReference, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCadMaster, out EwErrorCode errorCode);
        
        /// <summary>
        /// Unlike the int local ids taken by the status and lock methods, this local id comes back
        /// as a string through the out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode getManufacturerPartLocalIdForProductFromLocalDB([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalProductPhysicalId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string localId);
        
        /// <summary>
        /// The test to run is picked by a method name string at call time. Message text comes back
        /// in errorMessage next to the returned code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode executeDiagnosticTestMethod([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMethodName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string errorMessage);
        
        /// <summary>
        /// This returns the same ewESXObjectInfoX interface type as getESXObjectInfo, but looks it
        /// up by product physical id instead of by local id and type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ewESXObjectInfoX getProductVersionInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strProductPhysicalId, out EwErrorCode errorCode);
        
        /// <summary>
        /// The project is given as a 32-bit id rather than a physical id string, and the status is
        /// the return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
        EwErrorCode onSaveProjectToPlatform([System.Runtime.InteropServices.InAttribute()] int lProjectID);
    }
    
    /// <summary>
    /// With ComImport and this Guid, new EwESX3DExperienceXClass() creates the COM object
    /// registered under this class id. If that class id is not registered, construction throws a
    /// COMException. ClassInterfaceType.None stops the runtime from generating a class interface,
    /// so callers work through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("073E7E57-13C4-4627-A768-491A657C8510")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class EwESX3DExperienceXClass : IEwESX3DExperienceX, EwESX3DExperienceX {
        
        /// <summary>
        /// None of these extern methods has a managed body. InternalCall lets the runtime route
        /// each call to the COM object, and each method repeats the dispatch id of its counterpart
        /// in EwESX3DExperienceX, so the two lists must change together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int createProjectFromTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTemplatePhysicalId, out EwErrorCode errorCode);
        
        /// <summary>
        /// The return attribute repeats the interface's BStr marshaling, so the string result is
        /// converted the same way whichever type the caller holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string download([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalIdToDownload, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setCurrentSecurityContext([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCollaborativeSpace, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strRole, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strOrganization);
        
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode setCurrentCollaborativeSpace([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCollaborativeSpace);
        
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLocalObjectId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// The project id comes back through the out int, while the returned EwErrorCode carries
        /// the status, matching the interface declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode getEwProjectIDFromElectricalProjectPhysicalID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strProjectPhysicalId, out int lEwProjectXId);
        
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode getElectricalProjectPhysicalIDFromProductPhysicalID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalProductPhysicalId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string physicalId);
        
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EsxPlatformObjectStatus getEwObjectStatus([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EsxPlatformObjectStatus refreshEwObjectStatus([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int reloadEwObject([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// The bool bLock keeps the default COM marshaling here too, so the class and the interface
        /// pass it identically.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode lockUnlockEwObject([System.Runtime.InteropServices.InAttribute()] int lLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, [System.Runtime.InteropServices.InAttribute()] bool bLock);
        
        /// <summary>
        /// The returned interface pointer is wrapped by the runtime just as in the interface
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ewESXObjectInfoX getESXObjectInfo([System.Runtime.InteropServices.InAttribute()] int lObjectLocalId, [System.Runtime.InteropServices.InAttribute()] EsxObjectType EsxObjectType, out EwErrorCode errorCode);
        
        /// <summary>
        /// The parameter order must stay the same as in the interface, because the COM object reads
        /// the arguments by position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string saveAsTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLocalProjectId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string templateIdToUpdate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string templateName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string description, [System.Runtime.InteropServices.InAttribute()] bool bPrivate, out EwErrorCode errorCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode getManufacturerPartPhysicalIdForProduct([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalProductPhysicalId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string physicalId);
        
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string findManufacturerPartProduct([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string partManufacturer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string partReference, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCadMaster, out EwErrorCode errorCode);
        
        /// <summary>
        /// The local id is a BSTR out parameter here as well, not an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode getManufacturerPartLocalIdForProductFromLocalDB([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPhysicalProductPhysicalId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string localId);
        
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode executeDiagnosticTestMethod([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMethodName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string errorMessage);
        
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ewESXObjectInfoX getProductVersionInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strProductPhysicalId, out EwErrorCode errorCode);
        
        /// <summary>
        /// This is the last member and takes dispatch id 118, the same as the interface's final
        /// entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EwErrorCode onSaveProjectToPlatform([System.Runtime.InteropServices.InAttribute()] int lProjectID);
    }
}
