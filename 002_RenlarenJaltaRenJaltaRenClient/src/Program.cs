using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using static Renlaren.JaltaRen.JaltaRenClient.WebOrderDownload;

namespace Renlaren.JaltaRen.JaltaRenClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LogHelper.StartUp();
            if (Screen.PrimaryScreen.Bounds.Width < 1024)
            {
                GVariable.ScreenResolutionType = GVariable.ScreenResolutionTypes.Pix800;
            }
            if (!StartUpdate())
            {
                Application.Run(new FormMain());
            }
            LogHelper.Shutdown();
        }

        /// <summary>
        /// 有新版本时启动 AutoUpdate（下载更新文件后重新启动本程序）并返回 true
        /// </summary>
        private static bool StartUpdate()
        {
            if (GVariable.ListWebOrderConfigData.Count == 0)
            {
                return false;
            }
            WebOrderDownload webOrderDownload = new WebOrderDownload(GVariable.ListWebOrderConfigData[0]);
            switch (webOrderDownload.CheckNeedUpdate(GVariable.ProductVersion, false))
            {
                case CheckNeedUpdateResults.NeedUpdateForce:
                    break;
                case CheckNeedUpdateResults.NeedUpdateOptional:
                    if (!AppTools.MsgChoice("A new version is available. Update now?", "Update"))
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
            DataTable updateFiles = webOrderDownload.ThinClient_GetUpdateFileNames(true);
            if (updateFiles == null || updateFiles.Rows.Count == 0)
            {
                return false;
            }
            string arguments = string.Join(" ", updateFiles.Rows.Cast<DataRow>().Select(row => row[0].ToString())
                .Concat(new[] { Application.ExecutablePath, Path.Combine(Application.StartupPath, "Temp") })
                .Select(argument => "\"" + argument + "\""));
            Process.Start(Path.Combine(Application.StartupPath, "AutoUpdate.exe"), arguments);
            return true;
        }
    }
}
