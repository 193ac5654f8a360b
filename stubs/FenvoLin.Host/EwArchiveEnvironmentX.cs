// Stand-in for the host's environment and archive API. archive() writes a real zip holding a
// manifest of what was asked; the host's own archive content is not rebuilt.
using System;
using System.IO;
using System.IO.Compression;

namespace FenvoLin
{
    public class EwEnvironmentX
    {
        private readonly string strUser;

        internal EwEnvironmentX(string strUser)
        {
            this.strUser = strUser;
        }

        public IEwArchiveEnvironmentX getEwArchiveEnvironment(out EwErrorCode errorCode)
        {
            errorCode = EwErrorCode.EW_NO_ERROR;
            return new EwArchiveEnvironmentX(strUser);
        }
    }

    public interface IEwArchiveEnvironmentX
    {
        EwErrorCode setDate(DateTime dtDate);
        EwErrorCode setArchivePath(string strArchivePath);
        EwErrorCode setArchiveMode(EwArchiveMode eEwArchiveMode);
        EwErrorCode setArchiveProject(bool bArchiveProject);
        EwErrorCode archive();
        string getLastArchiveError(out EwErrorCode errorCode);
    }

    public class EwArchiveEnvironmentX : IEwArchiveEnvironmentX
    {
        private readonly string strUser;
        private DateTime dtDate;
        private string strArchivePath;
        private EwArchiveMode eEwArchiveMode = EwArchiveMode.kArchiveModeUnknown;
        private bool bArchiveProject = true;
        private string strLastError = "";

        internal EwArchiveEnvironmentX(string strUser)
        {
            this.strUser = strUser;
        }

        public EwErrorCode setDate(DateTime dtDate) { this.dtDate = dtDate; return EwErrorCode.EW_NO_ERROR; }

        public EwErrorCode setArchivePath(string strArchivePath) { this.strArchivePath = strArchivePath; return EwErrorCode.EW_NO_ERROR; }

        public EwErrorCode setArchiveMode(EwArchiveMode eEwArchiveMode) { this.eEwArchiveMode = eEwArchiveMode; return EwErrorCode.EW_NO_ERROR; }

        public EwErrorCode setArchiveProject(bool bArchiveProject) { this.bArchiveProject = bArchiveProject; return EwErrorCode.EW_NO_ERROR; }

        public EwErrorCode archive()
        {
            try
            {
                using (var zip = new ZipArchive(File.Create(strArchivePath), ZipArchiveMode.Create))
                using (var manifest = new StreamWriter(zip.CreateEntry("manifest.txt").Open()))
                {
                    manifest.WriteLine("mode=" + eEwArchiveMode);
                    manifest.WriteLine("since=" + dtDate.ToString("s"));
                    manifest.WriteLine("projects=" + (bArchiveProject ? "included" : "excluded"));
                    manifest.WriteLine("user=" + strUser);
                }
                strLastError = "";
                return EwErrorCode.EW_NO_ERROR;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                strLastError = e.Message;
                return EwErrorCode.EW_CAN_NOT_WRITE;
            }
        }

        public string getLastArchiveError(out EwErrorCode errorCode)
        {
            errorCode = EwErrorCode.EW_NO_ERROR;
            return strLastError;
        }
    }
}
