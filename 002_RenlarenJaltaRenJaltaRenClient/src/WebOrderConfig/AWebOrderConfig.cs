using System.Collections.Generic;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Common.Enumeration;
using Renlaren.JaltaRen.JaltaRenClient.DAL;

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
    }
}
