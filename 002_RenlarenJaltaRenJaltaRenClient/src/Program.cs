using System;
using System.Windows.Forms;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;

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
            Application.Run(new FormMain());
            LogHelper.Shutdown();
        }
    }
}
