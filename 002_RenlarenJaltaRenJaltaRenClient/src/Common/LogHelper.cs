/*
 * Wraps the log4net lifecycle. StartUp loads Config\log.config from the application's startup
 * folder, Shutdown stops log4net, and Restart runs Shutdown then StartUp to reload the
 * configuration.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    public static class LogHelper
    {

        private readonly static ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static string ConfigurationFileName;

        /// <summary>
        /// 初始化LOG实例
        /// </summary>
        public static void StartUp()
        {
            try
            {
                // Any exception here is swallowed, so the application keeps running even if
                // configuration fails.
                XmlConfigurator.Configure(new FileInfo(Application.StartupPath + @"\Config\log.config"));
            }
            catch
            {

            }
        }

        /// <summary>
        /// 停止LOG服务
        /// </summary>
        public static void Shutdown()
        {
            try
            {
                LogManager.Shutdown();
            }
            catch (Exception ex)
            {
                // The failure is logged through log4net while it is being shut down, and then the
                // exception is rethrown to the caller.
                log.Error("停止日志服务时出错");
                throw ex;
            }
        }

        public static void Restart()
        {
            LogHelper.Shutdown();
            LogHelper.StartUp();
        }
    }
}
