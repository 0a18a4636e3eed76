namespace Renlaren.JaltaRen.JaltaRenClient.WebOrderConfig
{
    /// <summary>
    /// 门店配置的存储：注册表
    /// </summary>
    static class WebOrderConfigFactory
    {
        public static AWebOrderConfig GetWebOrderConfig()
        {
            return WebOrderConfigRegistry.Instance;
        }
    }
}
