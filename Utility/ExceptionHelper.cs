namespace Utility.ExceptionHelper
{
    /// <summary>
    /// The server refused this client. The registration form compares this message text.
    /// </summary>
    public class BlockedClientException : Exception
    {
        public BlockedClientException() : base("Kindly contact BarcodeAssist support team to purchase the software.") { }
    }

    public class InvalidLicenseException : Exception
    {
        public InvalidLicenseException() : base("The licence is not valid.") { }
    }

    public class InternetConnectionException : Exception
    {
        public InternetConnectionException() : base("Not able to connect to BarcodeAssist server. Kindly confirm your internet connection.") { }
    }
}
