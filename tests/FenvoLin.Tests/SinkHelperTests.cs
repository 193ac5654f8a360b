/*
 * Unit tests check that two event sink helpers pass each event on to the delegate stored in the
 * matching public field, with arguments unchanged, and do nothing when that field is null. For
 * events with ref parameters, the handler's out value must reach the caller's variable, while a
 * missing handler must leave the variable as passed.
 */
using System.Collections.Generic;
using FenvoLin;
using Xunit;

namespace FenvoLin.Tests
{
    public class SinkHelperTests
    {
        /// <summary>
        /// Handlers cast this to int, so every expected string shows it as "3".
        /// </summary>
        private const EwDialogManagerType Manager = (EwDialogManagerType)3;

        [Fact]
        public void ManagerDialogSinkForwardsEveryEventWithItsArguments()
        {
            var calls = new List<string>();
            var sink = new _IEwManagerDialogXEvents_SinkHelper
            {
                m_onOpenManagerDialogDelegate = a => calls.Add("open " + (int)a),
                m_onSelectChangedManagerDialogDelegate = a => calls.Add("select " + (int)a),
                m_onCloseManagerDialogDelegate = a => calls.Add("close " + (int)a),
                m_onGetDispInfoManagerListDelegate = (EwDialogManagerType a, int b, string c, out bool d) => { calls.Add($"info {(int)a} {b} {c}"); d = true; },
                m_onGetDispIconOverlayManagerListDelegate = (EwDialogManagerType a, string b, out int c) => { calls.Add($"icon {(int)a} {b}"); c = 42; },
                m_onContextMenuDelegate = (a, b, c, d) => calls.Add($"menu {(int)a} {b} {c} {d}"),
            };
            // These start values differ from what the handlers write (true and 42), so the final
            // asserts show the results were copied back.
            bool bShown = false;
            int nOverlay = 7;

            sink.onOpenManagerDialog(Manager);
            sink.onSelectChangedManagerDialog(Manager);
            sink.onCloseManagerDialog(Manager);
            sink.onGetDispInfoManagerList(Manager, 5, "row", ref bShown);
            sink.onGetDispIconOverlayManagerList(Manager, "obj", ref nOverlay);
            // This value is above int.MaxValue; the expected "menu" entry holds it unchanged.
            sink.onContextMenu(Manager, 10, 20, 4000000000u);

            Assert.Equal(new[] { "open 3", "select 3", "close 3", "info 3 5 row", "icon 3 obj", "menu 3 10 20 4000000000" }, calls);
            Assert.True(bShown);
            Assert.Equal(42, nOverlay);
        }

        [Fact]
        public void ManagerDialogSinkWithoutHandlersLeavesRefValuesAsPassed()
        {
            var sink = new _IEwManagerDialogXEvents_SinkHelper();
            // Starting true rather than false means a sink that reset the flag without a handler
            // would fail the assert.
            bool bShown = true;
            int nOverlay = 7;

            sink.onOpenManagerDialog(Manager);
            sink.onGetDispInfoManagerList(Manager, 5, "row", ref bShown);
            sink.onGetDispIconOverlayManagerList(Manager, "obj", ref nOverlay);
            sink.onContextMenu(Manager, 1, 2, 3);

            Assert.True(bShown);
            Assert.Equal(7, nOverlay);
        }

        [Fact]
        public void NotificationDialogSinkForwardsEachEventAndIgnoresMissingHandlers()
        {
            var calls = new List<string>();
            var sink = new _IEwNotificationDialogXEvents_SinkHelper();
            // No handler is set yet, so this call must return without throwing and record nothing.
            sink.onOpenNotificationDialog();

            sink.m_onOpenNotificationDialogDelegate = () => calls.Add("open");
            sink.m_onCloseNotificationDialogDelegate = () => calls.Add("close");
            sink.m_onClickNotificationDialogDelegate = () => calls.Add("click");
            sink.onOpenNotificationDialog();
            sink.onClickNotificationDialog();
            sink.onCloseNotificationDialog();

            Assert.Equal(new[] { "open", "click", "close" }, calls);
        }
    }
}
