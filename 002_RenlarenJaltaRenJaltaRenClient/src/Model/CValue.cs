/*
 * Declares an internal class with only an empty constructor.
 */
namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    class CValue
    {
        public CValue()
        {
        }
    }
}
