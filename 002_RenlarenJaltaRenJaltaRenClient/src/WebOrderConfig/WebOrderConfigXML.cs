/*
 * Reads one web order configuration from a DataTable built from the configuration XML, filling a
 * WebOrderConfigInfo from the table's first row. Typed GetValue overloads look up each column in
 * the shared table. When a column is missing or its text does not parse, they fall back to a
 * per-field default, so a file with only some columns still yields a usable record. After reading,
 * the back-office credentials go through the base class Decrypt. Every abstract member of the base
 * class throws here; only the one-parameter read is supported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.Common;


namespace Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig
{
    partial class WebOrderConfigXML : AWebOrderConfig
    {
        /// <summary>
        /// Set by the constructor; each GetValue checks for its column here, and the read takes its
        /// row from here.
        /// </summary>
        DataTable _dt = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dt">配置XML文件内容对应的DataTable</param>
        public WebOrderConfigXML(DataTable dt)
            : base()
        {
            _dt = dt;
        }

        #region 通过读取Xml配置文件获取WebOrderConfig 的指定属性值
        //获取指定DataRow的指定列值，默认值：defaultValue
        private int GetValue(DataRow dr, string columnName, int defaultValue)
        {
            //dt中存在columnName列
            if (_dt.Columns.Contains(columnName))
            {
                // Only text that AppTools.IsInteger accepts is passed to int.Parse; anything else
                // yields defaultValue.
                if (AppTools.IsInteger(dr[columnName].ToString()))
                    return int.Parse(dr[columnName].ToString());
                else
                    return defaultValue;
            }
            else
            {
                return defaultValue;
            }
        }

        //获取指定DataRow的指定列值，默认值：defaultValue
        private bool GetValue(DataRow dr, string columnName, bool defaultValue)
        {
            //dt中存在columnName列
            if (_dt.Columns.Contains(columnName))
            {
                try
                {
                    // bool.Parse accepts only "True" or "False" in any letter case, so a cell
                    // holding "1" or nothing falls to the catch and returns defaultValue.
                    return bool.Parse(dr[columnName].ToString());//转换失败抛异常
                }
                catch
                {
                    return defaultValue;
                }
            }
            else
            {
                return defaultValue;
            }
        }

        //获取指定DataRow的指定列值，默认值：defaultValue
        private string GetValue(DataRow dr, string columnName, string defaultValue)
        {
            //dt中存在columnName列
            if (_dt.Columns.Contains(columnName))
            {
                // A DBNull cell becomes an empty string here, so a column that exists but is empty
                // gives "" rather than defaultValue.
                return dr[columnName].ToString().Trim();
            }
            else
            {
                return defaultValue;
            }
        }
        #endregion

        public RValue SelectWebOrderConfigInfo(WebOrderConfigInfo webOrderConfigData)
        {
            try
            {
                // Set to -1 first so that if any later step throws, the caller sees the record as
                // not read, even though some fields may already be filled.
                webOrderConfigData.WebOrderConfigID = -1;

                // An empty table throws here and is reported as RValue.Failed by the catch below;
                // rows after the first are ignored.
                DataRow dr = _dt.Rows[0];

                webOrderConfigData.BusinessEntityID = GetValue(dr, "BusinessEntityID", -1);

                webOrderConfigData.BusinessName = GetValue(dr, "BusinessName", string.Empty);

                webOrderConfigData.BackOfficePassword = GetValue(dr, "BackOfficePassword", string.Empty);

                webOrderConfigData.BackOfficeUserName = GetValue(dr, "BackOfficeUserName", string.Empty);

                webOrderConfigData.PlaySoundEverySecondsAfterDownload = GetValue(dr, "PlaySoundEverySecondsAfterDownload", 3);

                webOrderConfigData.PrinterMarginBalancer = GetValue(dr, "PrinterMarginBalancer", 19);

                webOrderConfigData.WebOrderDownloadFinishedPlayMusicTimes = GetValue(dr, "WebOrderDownloadFinishedPlayMusicTimes", 1);

                webOrderConfigData.Printer1Name = GetValue(dr, "Printer1Name", string.Empty);
                webOrderConfigData.Receipt1MarginLeft = GetValue(dr, "Receipt1MarginLeft", 0);
                webOrderConfigData.Receipt1Width = GetValue(dr, "Receipt1Width", 0);

                /*当前不读取Printer2相应配置*/

                webOrderConfigData.WebOrderConfigID = 1;//以上成功读取到值则设置为ID_HAS_EXIST(1)

                //配置需要解密信息
                Decrypt(webOrderConfigData);
        
                return RValue.OK;

            }
            catch (Exception ex)
            {
                // Any exception, including one from a null table, is logged by its message only
                // and turned into RValue.Failed.
                AppTools.WriteLog(ex.Message);
                return RValue.Failed;
            }
        }

        public override List<WebOrderConfigInfo> SelectWebOrderConfigInfo()
        {
            throw new Exception("不支持读取列表");
        }

        public override RValue SelectWebOrderConfigInfo(string businessName, WebOrderConfigInfo webOrderConfigData)
        {
            throw new Exception("不支持此操作");
        }

        public override RValue SaveWebOrderConfigInfo(WebOrderConfigInfo webOrderConfigData)
        {
            throw new Exception("不支持此操作");
        }

        public override string GetNewBusinessName()
        {
            throw new Exception("不支持此操作");
        }

        public override bool DeleteBusiness(string businessFolderName)
        {
            throw new Exception("不支持此操作");
        }
    }
}
