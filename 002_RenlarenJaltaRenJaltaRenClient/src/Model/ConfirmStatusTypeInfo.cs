/*
 * Defines two named confirm status codes, 2 and 3; no members exist for 0 or 1.
 */
namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class ConfirmStatusTypeInfo
    {
        public enum ConfirmStatusTypes
        {
            Confirmed = 2,
            Ready = 3
        }
    }
}
