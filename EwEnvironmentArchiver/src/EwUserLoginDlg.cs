using System;

namespace EwEnvironmentArchiver
{
    /// <summary>
    /// User login dialog: the user name and password the archive logs in with in the background
    /// </summary>
    public partial class EwUserLoginDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Archive manager whose registry options keep the login
        /// </summary>
        EwArchiveManager mEwArchiveManager;

        public EwUserLoginDlg(EwArchiveManager ewArchiveManager)
        {
            InitializeComponent();
            mEwArchiveManager = ewArchiveManager;
            Text = Properties.Resources.StrDlgUserLogin;
            labelUserName.Text = Properties.Resources.StrLabelUserName;
            labelPassword.Text = Properties.Resources.StrLabelPassword;
            textBoxInfo.Text = Properties.Resources.StrBoxInfoUser;
            buttonApply.Text = Properties.Resources.StrBtnApply;
            buttonCancel.Text = Properties.Resources.StrBtnCancel;
            textBoxUserName.Text = mEwArchiveManager.mEwRegistryOptions.getValue_UserLogin();
            textBoxPassword.Text = mEwArchiveManager.mEwRegistryOptions.getValue_UserPassword();
        }

        /// <summary>
        /// Command button. Stores the user name and password (encrypted) and closes.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            mEwArchiveManager.mEwRegistryOptions.setValue_UserLogin(textBoxUserName.Text);
            mEwArchiveManager.mEwRegistryOptions.setValue_UserPassword(textBoxPassword.Text);
            Close();
        }

        /// <summary>
        /// Command button. Closes without storing.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
