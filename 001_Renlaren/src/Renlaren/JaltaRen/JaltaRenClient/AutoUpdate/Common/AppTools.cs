using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using zNiI4E5BCtDIeX2ZOu;

namespace Renlaren.JaltaRen.JaltaRenClient.AutoUpdate.Common
{
    internal class AppTools
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MsgWarning(string strMessage)
        {
            MessageBox.Show(strMessage, ResourceText.HoWxXgoKb(2842), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MsgError(string strMessage)
        {
            MessageBox.Show(strMessage, ResourceText.HoWxXgoKb(2842), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MsgInfo(string strMessage)
        {
            MessageBox.Show(strMessage, ResourceText.HoWxXgoKb(2860), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopyFolder(string sourceDirName, string destDirName)
        {
            // Either missing folder throws before anything is copied.
            if (!Directory.Exists(sourceDirName))
            {
                throw new DirectoryNotFoundException(ResourceText.HoWxXgoKb(2886) + sourceDirName + ResourceText.HoWxXgoKb(2928));
            }
            if (!Directory.Exists(destDirName))
            {
                throw new DirectoryNotFoundException(ResourceText.HoWxXgoKb(2954) + destDirName + ResourceText.HoWxXgoKb(2928));
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirName);
            // Both folders must already exist by the checks above, so this call has no effect
            // here.
            Directory.CreateDirectory(destDirName);
            DirectoryInfo[] directories = directoryInfo.GetDirectories();
            foreach (DirectoryInfo diSourceSubDir in directories)
            {
                // Each subfolder is created and filled depth-first before any file in the current
                // folder is copied.
                string subDestDirName = destDirName + ResourceText.HoWxXgoKb(220) + diSourceSubDir.Name;
                Directory.CreateDirectory(subDestDirName);
                CopyFolder(diSourceSubDir.FullName, subDestDirName);
            }

            FileInfo[] files = directoryInfo.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                string text = destDirName + ResourceText.HoWxXgoKb(220) + fileInfo.Name;
                // The running executable is locked while it runs, so a file whose target path
                // matches it is skipped; the match ignores case because Windows paths are
                // case-insensitive.
                if (!text.Equals(Application.ExecutablePath, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Existing files at the target are overwritten; a locked or read-only target
                    // makes CopyTo throw and stops the whole copy.
                    fileInfo.CopyTo(text, true);
                }
            }
        }
    }
}
