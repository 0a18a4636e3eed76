/*
 * Serializable request that marks a batch of orders, given by 64-bit IDs, as downloaded or not
 * with one flag.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    [Serializable]
    public class SetOrderDownloadStatusApiRequest : ApiBaseRequest
    {
        /// <summary>
        /// Has no initializer, so the list is null until assigned.
        /// </summary>
        public List<long> OrderIDList { get; set; }
        public bool IsDownloaded { get; set; }
    }
}
