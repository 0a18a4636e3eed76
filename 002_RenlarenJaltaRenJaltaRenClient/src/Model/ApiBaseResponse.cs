namespace Renlaren.JaltaRen.JaltaRenClient.Model
{
    /// <summary>
    /// Every response derives from this: whether the call succeeded, and the service's message
    /// when it did not.
    /// </summary>
    public class ApiBaseResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
