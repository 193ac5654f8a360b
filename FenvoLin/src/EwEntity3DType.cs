/*
 * Numbers the kinds of 3D entity, with -1 for unknown and a count marker at the end.
 */
namespace FenvoLin {
    [System.Runtime.InteropServices.GuidAttribute("F4A09B3A-1FDE-11E5-B5F7-727283247C7F")]
    public enum EwEntity3DType {
        
        kEntity3DUnknown = -1,
        
        kEntity3DManufacturerPart = 0,
        
        kEntity3DWire = 1,
        
        kEntity3DLocation = 2,
        
        kEntity3DCable = 3,
        
        kEntity3DHarness = 4,
        
        kEntity3DSuppressedBOM = 5,
        
        kEntity3DHarnessBOM = 6,
        
        kEntity3DSuppressedCable = 7,
        
        kEntity3DCableRouting = 8,
        
        kEntity3DWireRouting = 9,
        
        kEntity3DFeature = 10,
        
        /// <summary>
        /// This is 11, the count of entries 0 through 10, so it can bound loops or arrays over this
        /// enum.
        /// </summary>
        kEntity3DMax = 11,
    }
}
