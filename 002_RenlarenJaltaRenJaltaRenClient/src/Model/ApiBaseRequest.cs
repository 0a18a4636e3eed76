/*
 * Holds the username, password, version string and logging flag that the API request types derive
 * from this class to share.
 */
namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    public class ApiBaseRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Version { get; set; }
        public bool WriteLog;
    }
}
