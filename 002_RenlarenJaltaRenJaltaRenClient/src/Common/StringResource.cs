using System.Collections.Generic;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    /// <summary>
    /// 界面提示文字
    /// </summary>
    public static class StringResource
    {
        private static readonly Dictionary<string, string> _values = new Dictionary<string, string>
        {
            { "NoOrdersNum", "No orders found." },
            { "WebServicesOfflineInfo", "The web service is offline. Please try again later." },
            { "WebServicesOfflineError", "Failed to connect to the web service." },
            { "SystemErrorsMsgCode865ShortMessageTitle", "System error" }
        };

        public static string Value(string key)
        {
            string value;
            // A missing key returns the key itself, so the UI never shows null for it. A null key
            // throws.
            return _values.TryGetValue(key, out value) ? value : key;
        }
    }
}
