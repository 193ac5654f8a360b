// Replacement of the maker's utility library (folder picker) over the standard FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace EwCsUtility
{
    public class EwSelectFolderBox
    {
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; }

        /// <summary>
        /// Modal to the owner window; true when a folder was chosen, which is then in FileName.
        /// </summary>
        public bool show(IntPtr owner)
        {
            using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory })
            {
                if (dialog.ShowDialog(Control.FromHandle(owner)) != DialogResult.OK) return false;
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
