/*
 * Receives the three notification-dialog callbacks through the _IEwNotificationDialogXEvents
 * interface and forwards each one to a delegate held in a public field, so subscribers hook in by
 * assigning those fields.
 */
namespace FenvoLin{
/// <summary>
/// With FHidden and ClassInterfaceType.None, COM sees only the implemented event interface and no
/// generated class interface.
/// </summary>
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class _IEwNotificationDialogXEvents_SinkHelper : _IEwNotificationDialogXEvents
{
    public _IEwNotificationDialogXEvents_onOpenNotificationDialogEventHandler m_onOpenNotificationDialogDelegate;
    public _IEwNotificationDialogXEvents_onCloseNotificationDialogEventHandler m_onCloseNotificationDialogDelegate;
    public _IEwNotificationDialogXEvents_onClickNotificationDialogEventHandler m_onClickNotificationDialogDelegate;

    public int m_dwCookie;

    public void onOpenNotificationDialog()
    {
        // An unassigned delegate turns the callback into a no-op rather than a
        // NullReferenceException.
        if (m_onOpenNotificationDialogDelegate != null)
        {
            m_onOpenNotificationDialogDelegate();
        }
    }

    public void onCloseNotificationDialog()
    {
        if (m_onCloseNotificationDialogDelegate != null)
        {
            m_onCloseNotificationDialogDelegate();
        }
    }

    public void onClickNotificationDialog()
    {
        if (m_onClickNotificationDialogDelegate != null)
        {
            m_onClickNotificationDialogDelegate();
        }
    }

    /// <summary>
    /// Only this assembly can create sinks, and no callback forwards anything until its delegate is
    /// assigned.
    /// </summary>
    internal _IEwNotificationDialogXEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_onOpenNotificationDialogDelegate=null;
        m_onCloseNotificationDialogDelegate=null;
        m_onClickNotificationDialogDelegate=null;
    }
}
}
