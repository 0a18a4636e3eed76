/*
 * Wraps WebClient so text is decoded as UTF-8 and each HttpWebRequest it creates times out after
 * the configured number of seconds.
 */
using System;
using System.Net;
using System.Text;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    public class ApiWebClient: WebClient
    {
        private readonly int _timeoutSeconds;

        public ApiWebClient(int timeoutSeconds = 15)
        {
            this._timeoutSeconds = timeoutSeconds;
            this.Encoding = Encoding.UTF8;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri) as HttpWebRequest;
            if (request != null)
            {
                // Seconds become milliseconds, so the default 15 gives 15000.
                request.Timeout = this._timeoutSeconds * 1000;
            }
            return request;
        }
    }
}
