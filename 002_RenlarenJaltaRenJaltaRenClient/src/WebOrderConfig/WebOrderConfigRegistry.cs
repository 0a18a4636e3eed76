/*
 * Keeps web-order settings for several locations in the current user's registry, one subkey per
 * location under a BusinessList key. A lazily created single instance runs Upgrade on first use,
 * which copies settings stored directly on the root key into a first numbered subkey when the list
 * is still empty. Saving writes every field, removes obsolete value names and then rewrites
 * UseHttps. Reading first moves lower-case value names to capitalized ones, then loads every field
 * with a default. New folder names are one more than the largest numeric subkey name.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.Common;

namespace Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig
{
    /// <summary>
    /// Stores each location's settings as values under its own subkey of
    /// JaltaRenWebOrderConfig\BusinessList in HKCU. The subkey name is the location's folder name.
    /// </summary>
    class WebOrderConfigRegistry : AWebOrderConfig
    {
        #region 单件模式

        /// <summary>
        /// Created only inside Instance, under _lock.
        /// </summary>
        private static WebOrderConfigRegistry _instance = null;
        private static readonly object _lock = new object();

        public static WebOrderConfigRegistry Instance
        {
            get
            {
                
                #region DCL双检查锁机制
                // The first check skips the lock once the instance exists, so later reads cost no
                // locking.
                if (_instance == null)
                {
                    lock (_lock)
                    {                        
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one was waiting, and a second construction would
                        // run Upgrade twice.
                        if (_instance == null)
                        {                            
                            _instance = new WebOrderConfigRegistry();
                        }
                    }
                }
                #endregion

                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Private, so Instance is the only way in; Upgrade therefore runs once per process, before
        /// any caller can read or save.
        /// </summary>
        private WebOrderConfigRegistry()
        {
            Upgrade();
        }

        /// <summary>
        /// 从注册表加载配置信息
        /// </summary>
        private RegistryKey RootKey
        {
            get
            {
                // A new handle is opened on every read of this property; CreateSubKey opens the
                // key if it exists and creates it otherwise, so the root never needs setting up
                // first.
                return Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Windows", true).CreateSubKey("JaltaRenWebOrderConfig");
            }
        }

        private RegistryKey GetBusinessListKey
        {
            get
            {
                // CreateSubKey makes BusinessList on first use, so GetAllBusiness on a fresh
                // profile returns an empty list instead of failing.
                return RootKey.CreateSubKey("BusinessList");
            }
        }
        private RegistryKey GetBusinessKey(String businessFolderName,bool notExistCreat)
        {
            RegistryKey key = GetBusinessListKey;
            
            // With true the folder is created if missing, which is how saving a new location adds
            // it; with false OpenSubKey returns null for a missing folder.
            if (notExistCreat == true)
                return key.CreateSubKey(businessFolderName);
            else
            {
                return key.OpenSubKey(businessFolderName, true);
            }
        }
        public List<String> GetAllBusiness()
        {
            List<string> tmpList = new List<string>();
            RegistryKey key = GetBusinessListKey;
            // Every subkey name is returned, numeric or not.
            tmpList.AddRange(key.GetSubKeyNames());
            return tmpList;
        }

        /// <summary>
        /// 获取新门店的文件夹名称
        /// </summary>
        /// <returns></returns>
        public override String GetNewBusinessName()
        {
            List<string> tmpList = GetAllBusiness();
            List<int> intList = new List<int>();
            foreach(string tmp in tmpList)
            {
                // Names that are not integers are ignored. For {"0", "2", "shop"} the list is [0,
                // 2] and the result is "3"; gaps are not reused, and an empty list gives "0".
                if (AppTools.IsInteger(tmp))
                {
                    intList.Add(int.Parse(tmp));
                }
            }
            intList.Sort();
            if (intList.Count > 0)
                return Convert.ToString(intList[intList.Count - 1] + 1);
            return "0";
        }
        /// <summary>
        /// 从前个版本升级到新版本
        /// </summary>
        public void Upgrade()
        {
            // Runs only while BusinessList has no subkeys, so once any location exists the copy
            // never happens again.
            if (GetAllBusiness().Count == 0)
            {
                RegistryKey key = RootKey;
                // Values sitting directly on the root key are the settings of the single-location
                // layout.
                if (key.ValueCount > 0)
                {
                    RegistryKey key0 = GetBusinessListKey;
                    // The list is empty here, so this always yields "0".
                    string newBusinessName = GetNewBusinessName();
                    key0.CreateSubKey(newBusinessName);
                    // Opened writable with false, since the subkey was created on the line before.
                    RegistryKey key1 = GetBusinessKey(newBusinessName, false);
                    foreach (String tmp in key.GetValueNames())
                    {
                        // Values are copied, not moved; the root key keeps its originals.
                        key1.SetValue(tmp, key.GetValue(tmp));
                    }
                }
            }
        }

        public override List<WebOrderConfigInfo> SelectWebOrderConfigInfo()
        {
            List<WebOrderConfigInfo> list = new List<WebOrderConfigInfo>();
            // A folder whose read returns Failed is left out rather than stopping the whole list.
            foreach (String tmp in GetAllBusiness())
            {
                WebOrderConfigInfo webOrderConfigInfo = new WebOrderConfigInfo();
                if (RValue.OK == SelectWebOrderConfigInfo(tmp, webOrderConfigInfo))
                {
                    list.Add(webOrderConfigInfo);
                }               
            }
            return list;
        }

        public override RValue SaveWebOrderConfigInfo(WebOrderConfigInfo webOrderConfigData)
        {
            try
            {
                // Encrypt is called on the passed object before any field is written, so what is
                // stored is the object as Encrypt leaves it.
                Encrypt(webOrderConfigData);

                // Created if missing, so saving under an unknown folder name adds a new location.
                RegistryKey key = GetBusinessKey(webOrderConfigData.BusinessFolderName, true);

                // SetValue infers the kind from the object: ints become DWORDs and strings become
                // string values. A null string throws and lands in the outer catch, leaving
                // earlier values written.
                key.SetValue("BusinessEntityID", webOrderConfigData.BusinessEntityID);
                key.SetValue("BusinessName", webOrderConfigData.BusinessName);
                key.SetValue("BackOfficePassword", webOrderConfigData.BackOfficePassword);
                key.SetValue("BackOfficeUserName", webOrderConfigData.BackOfficeUserName);
                key.SetValue("PlaySoundEverySecondsAfterDownload", webOrderConfigData.PlaySoundEverySecondsAfterDownload);
                key.SetValue("PrinterMarginBalancer", webOrderConfigData.PrinterMarginBalancer);
                key.SetValue("WebOrderDownloadFinishedPlayMusicTimes", webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes);

                key.SetValue("Printer1Name", webOrderConfigData.Printer1Name);
                key.SetValue("Print1Copies", webOrderConfigData.Print1Copies);
                key.SetValue("Receipt1MarginLeft", webOrderConfigData.Receipt1MarginLeft);
                key.SetValue("Receipt1Width", webOrderConfigData.Receipt1Width);
                key.SetValue("Print1TemplateID", webOrderConfigData.Print1TemplateID);

                key.SetValue("Printer2Name", webOrderConfigData.Printer2Name);
                key.SetValue("Print2Copies", webOrderConfigData.Print2Copies);
                key.SetValue("Receipt2MarginLeft", webOrderConfigData.Receipt2MarginLeft);
                key.SetValue("Receipt2Width", webOrderConfigData.Receipt2Width);
                key.SetValue("Print2TemplateID", webOrderConfigData.Print2TemplateID);

                key.SetValue("Printer3Name", webOrderConfigData.Printer3Name);
                key.SetValue("Print3Copies", webOrderConfigData.Print3Copies);
                key.SetValue("Receipt3MarginLeft", webOrderConfigData.Receipt3MarginLeft);
                key.SetValue("Receipt3Width", webOrderConfigData.Receipt3Width);
                key.SetValue("Print3TemplateID", webOrderConfigData.Print3TemplateID);

                //以下为删除历史配置
                foreach (String tmp in key.GetValueNames())
                {
                    // GetValueNames returns an array taken before the loop, so deleting values
                    // while iterating is allowed. If WebOrderConfigID cannot be deleted it is
                    // overwritten instead.
                    if (tmp.Equals("WebOrderConfigID"))
                    {
                        try
                        {
                            key.DeleteValue("WebOrderConfigID");
                        }
                        catch
                        {
                            //无权删除KEY
                            key.SetValue("WebOrderConfigID", true);
                        }
                    }

                    // These deletes have no inner try; a failure goes to the outer catch and
                    // returns Failed after the fields above are already stored.
                    if (tmp.Equals("IfPrint1"))
                    {
                        key.DeleteValue("IfPrint1");
                    }
                    if (tmp.Equals("IfPrint2"))
                    {
                        key.DeleteValue("IfPrint2");
                    }
                    if (tmp.Equals("IfPrint3"))
                    {
                        key.DeleteValue("IfPrint3");
                    }
                    if (tmp.Equals("NameKey"))
                    {
                        key.DeleteValue("NameKey");
                    }
                    if (tmp.Equals("PasswordKey"))
                    {
                        key.DeleteValue("PasswordKey");
                    }
                    if (tmp.Equals("UrlKey"))
                    {
                        key.DeleteValue("UrlKey");
                    }
                    // UseHttps is removed here and written again after the loop. A bool is stored
                    // through its string form, "True" or "False", which is what bool.Parse expects
                    // on reading.
                    if (tmp.Equals("UseHttps"))
                    {
                        key.DeleteValue("UseHttps");
                    }
                }

                key.SetValue("UseHttps", webOrderConfigData.UseHttps);
                return RValue.OK;
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller sees Failed.
                AppTools.WriteLog(ex.Message);
                return RValue.Failed;
            }            
        }
        public override RValue SelectWebOrderConfigInfo(String businessFolderName,WebOrderConfigInfo webOrderConfigData)
        {
            // Declared outside both try blocks so the second block can use the key opened in the
            // first.
            RegistryKey key = null;

            //读取顺便做老配置项目的升级。
            try
            {
                // A missing folder yields null here. The first block then throws and is silenced,
                // and the second throws again and returns Failed.
                key = GetBusinessKey(businessFolderName, false);

                // Absent means 3. Registry value names are not case-sensitive, so the lower-case
                // lookup below matches the value in any casing; it is then deleted and written
                // back with the capitalized name and the parsed int, which also turns a string
                // value into a DWORD.
                webOrderConfigData.PlaySoundEverySecondsAfterDownload = int.Parse(key.GetValue("PlaySoundEverySecondsAfterDownload", 3).ToString());
                if (key.GetValue("playSoundEverySecondsAfterDownload") != null)
                {
                    key.DeleteValue("playSoundEverySecondsAfterDownload");
                    key.SetValue("PlaySoundEverySecondsAfterDownload", webOrderConfigData.PlaySoundEverySecondsAfterDownload);
                }

                // The same rename step as above, with a default of 1.
                webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes = int.Parse(key.GetValue("WebOrderDownloadFinishedPlayMusicTimes", 1).ToString());
                if (key.GetValue("webOrderDownloadFinishedPlayMusicTimes") != null)
                {
                    key.DeleteValue("webOrderDownloadFinishedPlayMusicTimes");
                    key.SetValue("WebOrderDownloadFinishedPlayMusicTimes", webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes);
                }

                // An absent name reads as an empty string.
                webOrderConfigData.Printer1Name = key.GetValue("Printer1Name", String.Empty).ToString();
                if (key.GetValue("printer1Name") != null)
                {
                    key.DeleteValue("printer1Name");
                    key.SetValue("Printer1Name", webOrderConfigData.Printer1Name);
                }

                // An absent left margin or width reads as 0.
                webOrderConfigData.Receipt1MarginLeft = int.Parse(key.GetValue("Receipt1MarginLeft", 0).ToString());
                if (key.GetValue("receipt1MarginLeft") != null)
                {
                    key.DeleteValue("receipt1MarginLeft");
                    key.SetValue("Receipt1MarginLeft", webOrderConfigData.Receipt1MarginLeft);
                }

                webOrderConfigData.Receipt1Width = int.Parse(key.GetValue("Receipt1Width", 0).ToString());
                if (key.GetValue("receipt1Width") != null)
                {
                    key.DeleteValue("receipt1Width");
                    key.SetValue("Receipt1Width", webOrderConfigData.Receipt1Width);
                }

                // The string default "1" and an int 1 both give "1" through ToString, so either
                // parses the same way.
                webOrderConfigData.Print1Copies = int.Parse(key.GetValue("Print1Copies", "1").ToString());
                if (key.GetValue("print1Copies") != null)
                {
                    key.DeleteValue("print1Copies");
                    key.SetValue("Print1Copies", webOrderConfigData.Print1Copies);
                }
                // Any parse failure in this block skips the rest of the renames, and the catch
                // below hides it; the second block still reads the values.
                webOrderConfigData.Print1TemplateID = int.Parse(key.GetValue("Print1TemplateID", "0").ToString());
                if (key.GetValue("print1TemplateID") != null)
                {
                    key.DeleteValue("print1TemplateID");
                    key.SetValue("Print1TemplateID", webOrderConfigData.Print1TemplateID);
                }
            }
            catch
            {

            }


            try
            {

                // -1 means the location is not set up; it becomes 1 below only when a user name is
                // stored.
                webOrderConfigData.WebOrderConfigID = -1;
                // Every field is read again here, after the renames, so the values come from the
                // capitalized names.
                webOrderConfigData.BusinessEntityID = int.Parse(key.GetValue("BusinessEntityID", -1).ToString());
                webOrderConfigData.BusinessFolderName = businessFolderName;
                // With no stored name the location shows as "OrderFood".
                webOrderConfigData.BusinessName = key.GetValue("BusinessName", "OrderFood").ToString();
                webOrderConfigData.BackOfficePassword = key.GetValue("BackOfficePassword", String.Empty).ToString();
                webOrderConfigData.BackOfficeUserName = key.GetValue("BackOfficeUserName", String.Empty).ToString();
                webOrderConfigData.PlaySoundEverySecondsAfterDownload = int.Parse(key.GetValue("PlaySoundEverySecondsAfterDownload", 3).ToString());
                webOrderConfigData.PrinterMarginBalancer = int.Parse(key.GetValue("PrinterMarginBalancer", 19).ToString());
                webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes = int.Parse(key.GetValue("WebOrderDownloadFinishedPlayMusicTimes", 1).ToString());
                // bool.Parse takes "True" or "False" in any case; any other stored form, such as a
                // DWORD 1 read as "1", throws and makes the read return Failed.
                webOrderConfigData.UseHttps = bool.Parse(key.GetValue("UseHttps", false).ToString());

                webOrderConfigData.Printer1Name = key.GetValue("Printer1Name", String.Empty).ToString();
                // Printer 1 defaults to one copy.
                webOrderConfigData.Print1Copies = int.Parse(key.GetValue("Print1Copies", 1).ToString());
                webOrderConfigData.Receipt1MarginLeft = int.Parse(key.GetValue("Receipt1MarginLeft", 0).ToString());
                webOrderConfigData.Receipt1Width = int.Parse(key.GetValue("Receipt1Width", 0).ToString());
                webOrderConfigData.Print1TemplateID = int.Parse(key.GetValue("Print1TemplateID", 0).ToString());

                webOrderConfigData.Printer2Name = key.GetValue("Printer2Name", String.Empty).ToString();
                // Printers 2 and 3 default to zero copies.
                webOrderConfigData.Print2Copies = int.Parse(key.GetValue("Print2Copies", 0).ToString());
                webOrderConfigData.Receipt2MarginLeft = int.Parse(key.GetValue("Receipt2MarginLeft", 0).ToString());
                webOrderConfigData.Receipt2Width = int.Parse(key.GetValue("Receipt2Width", 0).ToString());
                webOrderConfigData.Print2TemplateID = int.Parse(key.GetValue("Print2TemplateID", 0).ToString());

                webOrderConfigData.Printer3Name = key.GetValue("Printer3Name", String.Empty).ToString();
                webOrderConfigData.Print3Copies = int.Parse(key.GetValue("Print3Copies", 0).ToString());
                webOrderConfigData.Receipt3MarginLeft = int.Parse(key.GetValue("Receipt3MarginLeft", 0).ToString());
                webOrderConfigData.Receipt3Width = int.Parse(key.GetValue("Receipt3Width", 0).ToString());
                webOrderConfigData.Print3TemplateID = int.Parse(key.GetValue("Print3TemplateID", 0).ToString());

                // Tested on the stored value, before Decrypt runs.
                if (webOrderConfigData.BackOfficeUserName != String.Empty)
                {
                    webOrderConfigData.WebOrderConfigID = 1;
                }               
                // Decrypt runs only after every field is filled, matching the Encrypt call that
                // runs before saving.
                Decrypt(webOrderConfigData);
                return RValue.OK;
            }
            catch (Exception ex)
            {
                AppTools.WriteLog(ex.Message);
                return RValue.Failed;
            }
        }
        public override bool DeleteBusiness(String businessFolderName)
        {
            try
            {
                // DeleteSubKey throws if the folder is missing or has subkeys of its own; both
                // cases return false.
                GetBusinessListKey.DeleteSubKey(businessFolderName);
                return true;
            }
            catch(Exception ex)
            {
                // The whole exception is passed to the log, with an empty message.
                AppTools.WriteLog(ex, String.Empty);
                return false;
            }
        }
    }
}
