/*
 * Receives the event callbacks defined by _IEwManagerDialogXEvents and forwards each one to its
 * matching delegate field. When that field is null, the callback does nothing. Other code creates
 * the helper and fills in the delegates it needs, and m_dwCookie is the only other state the sink
 * holds.
 */
namespace FenvoLin
{
    
    
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// hides the type from type library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IEwManagerDialogXEvents_SinkHelper : _IEwManagerDialogXEvents
    {
        
        public _IEwManagerDialogXEvents_onOpenManagerDialogEventHandler m_onOpenManagerDialogDelegate;
        
        public _IEwManagerDialogXEvents_onSelectChangedManagerDialogEventHandler m_onSelectChangedManagerDialogDelegate;
        
        public _IEwManagerDialogXEvents_onCloseManagerDialogEventHandler m_onCloseManagerDialogDelegate;
        
        public _IEwManagerDialogXEvents_onGetDispInfoManagerListEventHandler m_onGetDispInfoManagerListDelegate;
        
        public _IEwManagerDialogXEvents_onGetDispIconOverlayManagerListEventHandler m_onGetDispIconOverlayManagerListDelegate;

        public _IEwManagerDialogXEvents_onContextMenuEventHandler m_onContextMenuDelegate;

        /// <summary>
        /// Cookie value for the sink's registration; this class only sets it to 0, and code that
        /// registers the sink can store the real value here.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each handler checks its delegate first, so an event with no subscriber is ignored
        /// instead of throwing a NullReferenceException.
        /// </summary>
        public void onOpenManagerDialog(EwDialogManagerType a)
        {
            if ((this.m_onOpenManagerDialogDelegate != null))
            {
                this.m_onOpenManagerDialogDelegate(a);
                return ;
            }
        }

        public void onSelectChangedManagerDialog(EwDialogManagerType a)
        {
            if ((this.m_onSelectChangedManagerDialogDelegate != null))
            {
                this.m_onSelectChangedManagerDialogDelegate(a);
                return ;
            }
        }

        public void onCloseManagerDialog(EwDialogManagerType a)
        {
            if ((this.m_onCloseManagerDialogDelegate != null))
            {
                this.m_onCloseManagerDialogDelegate(a);
                return ;
            }
        }

        /// <summary>
        /// The caller's ref value is passed to the delegate as out, so a subscriber must assign d.
        /// With no subscriber, d comes back unchanged: a true passed in is returned as true.
        /// </summary>
        public void onGetDispInfoManagerList(
                    EwDialogManagerType a, 
                    int b, 
                    string c, 
                    ref bool d)
        {
            if ((this.m_onGetDispInfoManagerListDelegate != null))
            {
                this.m_onGetDispInfoManagerListDelegate(a, b, c, out d);
                return ;
            }
        }

        /// <summary>
        /// The same ref-to-out rule applies to c: with no subscriber, an incoming overlay value of
        /// 3 is returned as 3.
        /// </summary>
        public void onGetDispIconOverlayManagerList(
                    EwDialogManagerType a, 
                    string b, 
                    ref int c)
        {
            if ((this.m_onGetDispIconOverlayManagerListDelegate != null))
            {
                this.m_onGetDispIconOverlayManagerListDelegate(a, b, out c);
                return ;
            }
        }
        
        public void onContextMenu(
                    EwDialogManagerType a, 
                    int b, 
                    int c, 
                    uint d)
        {
            if ((this.m_onContextMenuDelegate != null))
            {
                this.m_onContextMenuDelegate(a, b, c, d);
                return ;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; it starts with no subscribers
        /// and a cookie of 0.
        /// </summary>
        internal _IEwManagerDialogXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_onOpenManagerDialogDelegate = null;
            this.m_onSelectChangedManagerDialogDelegate = null;
            this.m_onCloseManagerDialogDelegate = null;
            this.m_onGetDispInfoManagerListDelegate = null;
            this.m_onGetDispIconOverlayManagerListDelegate = null;
            this.m_onContextMenuDelegate = null;
        }
    }
}
