/*
 * Holds a business entity's ID and address and formats the address as two lines, with an ID of -1
 * meaning no entity is set.
 */
namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class BusinessEntityInfo
    {
        public int BusinessEntityID;
        public string Address;
        public string City;
        public string State;
        public string Zipcode;

        public string BuildAddress()
        {
            // The constructor sets -1, so an object never given an ID returns an empty string;
            // with fields A, C, S and Z the result is "A\nC, S Z".
            if (BusinessEntityID != -1)
            {
                return Address + "\n" + City + ", " + State + " " + Zipcode;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Sets the -1 sentinel that BuildAddress checks and starts every address part as an empty
        /// string.
        /// </summary>
        public BusinessEntityInfo()
        {
            BusinessEntityID = -1;
            Address = string.Empty;
            City = string.Empty;
            State = string.Empty;
            Zipcode = string.Empty;
        }
    }
}
