/*
 * Request for one order's details by its int ID and a details version number.
 */
#region


#endregion

namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class OrderDetailsApiRequest : ApiBaseRequest
    {
        public int OrderID { get; set; }
        public int OrderDetailsVersion { get; set; }
    }
}
