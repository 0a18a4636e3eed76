/*
 * Defines the abstract data-access contract for web order configuration records (list all, look up
 * by business name, save, allocate a new business name, delete a business folder). It also
 * supplies shared helpers that convert the back-office user name and password between plain text
 * and a stored form. The stored form is the prefix followed by the Base64 of the UTF-8 bytes.
 * Subclasses call Encrypt before writing and Decrypt after reading, and Decrypt leaves values
 * without the prefix alone, so credentials kept as plain text still load unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.Common;

namespace Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig
{
    /// <summary>
    /// WebOrderConfig 数据访问基类
    /// </summary>
    abstract class AWebOrderConfig
    {
        /// <summary>
        /// 获取WebOrderConfig表中的所有记录
        /// </summary>
        /// <returns></returns>
        public abstract List<WebOrderConfigInfo> SelectWebOrderConfigInfo();
        /// <summary>
        /// 读取指定BusinessName在WebOrderConfig中对应的记录
        /// </summary>
        /// <param name="businessName"></param>
        /// <param name="webOrderConfigData"></param>
        /// <returns></returns>
        public abstract RValue SelectWebOrderConfigInfo(string businessName, WebOrderConfigInfo webOrderConfigData);
        /// <summary>
        /// 将WebOrderConfig值保存到WebOrderConfig.XML文件中。
        /// </summary>
        /// <param name="webOrderConfigData"></param>
        /// <returns></returns>
        public abstract RValue SaveWebOrderConfigInfo(WebOrderConfigInfo webOrderConfigData);
        /// <summary>
        /// 获取新的BusinessName编号
        /// </summary>
        /// <returns></returns>
        public abstract string GetNewBusinessName();
        /// <summary>
        /// 删除业务实体文件所在的文件夹
        /// </summary>
        /// <param name="businessFolderName">业务实体文件夹名称</param>
        /// <returns></returns>
        public abstract bool DeleteBusiness(string businessFolderName);

        /// <summary>
        /// 存储形式的前缀，后接 Base64 编码的文字
        /// </summary>
        private const string EncryptedPrefix = "ENC:";

        /// <summary>
        /// 后台用户名和密码转为存储形式
        /// </summary>
        protected void Encrypt(WebOrderConfigInfo webOrderConfigData)
        {
            // Both fields must be non-null, since Encoding.UTF8.GetBytes throws on null; for
            // example "abc" becomes "ENC:YWJj". Calling this on values already in stored form
            // wraps them a second time, and one Decrypt removes only one layer.
            webOrderConfigData.BackOfficeUserName = EncryptedPrefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(webOrderConfigData.BackOfficeUserName));
            webOrderConfigData.BackOfficePassword = EncryptedPrefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(webOrderConfigData.BackOfficePassword));
        }

        /// <summary>
        /// 存储形式转回原文；不是存储形式的值保持不变
        /// </summary>
        protected void Decrypt(WebOrderConfigInfo webOrderConfigData)
        {
            webOrderConfigData.BackOfficeUserName = Decrypt(webOrderConfigData.BackOfficeUserName);
            webOrderConfigData.BackOfficePassword = Decrypt(webOrderConfigData.BackOfficePassword);
        }

        /// <summary>
        /// Returns null, and any value without the prefix, as is; otherwise it strips the prefix
        /// and decodes the rest, so "ENC:YWJj" gives back "abc".
        /// </summary>
        private static string Decrypt(string value)
        {
            if (value == null || !value.StartsWith(EncryptedPrefix))
            {
                return value;
            }
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(EncryptedPrefix.Length)));
            }
            catch (FormatException)
            {
                // A prefixed value whose remainder is not valid Base64 is returned whole, prefix
                // included, so the read goes on instead of failing.
                return value;
            }
        }
    }
}
