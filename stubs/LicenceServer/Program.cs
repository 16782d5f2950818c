/*
 * Stand-in for the sign-in and licence server that FacadeClient calls: a plain stand-in, not the
 * real service. It listens on http://127.0.0.1:PORT/ (PORT is the first argument, 5080 when none)
 * and answers FacadeClient's POSTs with camelCase JSON. An OTP is printed on this console in place
 * of the text message. Its licence answer always refuses: no request, setting or date makes it
 * grant a licence.
 */
using EasyAccountApp.Security;
using System.Net;
using System.Text;
using System.Text.Json;

namespace LicenceServer
{
    /// <summary>
    /// Main serves one request at a time in an endless loop, and Answer hands only POSTs to a path
    /// in routes (matched ignoring case) to their handler, parses the body as JSON and serializes
    /// whatever the handler returns. Other requests get 404, and any throw while reading,
    /// decrypting or handling gets 400. Phone numbers and OTPs arrive encrypted and are decrypted
    /// with SecurityHelper. The latest OTP per phone number stays in otpByPhoneNumber, and a match
    /// files a new user key under today's date, which RefuseLicence reports back for that key.
    /// </summary>
    public static class Program
    {
        private static readonly SecurityHelper securityHelper = new SecurityHelper();
        private static readonly Random random = new Random();
        private static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

        // Requests are answered one at a time, so these need no lock.
        private static readonly Dictionary<string, string> otpByPhoneNumber = new Dictionary<string, string>();
        private static readonly Dictionary<Guid, DateTime> licenceDateByUserKey = new Dictionary<Guid, DateTime>();

        private static readonly Dictionary<string, Func<JsonElement, object>> routes = new Dictionary<string, Func<JsonElement, object>>(StringComparer.OrdinalIgnoreCase)
        {
            ["api/users/HasUserAlreadyUsedFreeLicense"] = body => false,
            ["api/users/GenerateOtpForNewUserRegistration"] = GenerateOtp,
            ["api/users/VerifyPhoneNumberOtpForNewUserRegistration"] = VerifyOtp,
            ["api/users/GetUserLicenseValidationAndAccessListDetail"] = RefuseLicence,
            ["api/users/GetUserInfo"] = body => new object(),
            ["api/users/AddUserApplicationUsageDetails"] = body => "OK",
        };

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Say($"Licence server stand-in listening on http://127.0.0.1:{port}/");

            while (true)
            {
                Answer(listener.GetContext());
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string route = request.Url.AbsolutePath.Trim('/');
            try
            {
                if (request.HttpMethod != "POST" || !routes.TryGetValue(route, out var handler))
                {
                    response.StatusCode = 404;
                    return;
                }

                string text;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }

                object reply;
                using (var body = JsonDocument.Parse(text))
                {
                    reply = handler(body.RootElement);
                }

                byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(reply, reply.GetType(), jsonOptions);
                response.ContentType = "application/json; charset=utf-8";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                // A body that is not JSON, or a value that does not decrypt or parse.
                Say($"{route}: 400 {ex.Message}");
                response.StatusCode = 400;
            }
            finally
            {
                response.Close();
            }
        }

        private static object GenerateOtp(JsonElement body)
        {
            string phoneNumber = securityHelper.Decrypt(Text(body, "phoneNumber"));
            string otp = random.Next(0, 1000000).ToString("D6");
            otpByPhoneNumber[phoneNumber] = otp;
            Say($"OTP for {phoneNumber}: {otp}");
            return Guid.NewGuid().ToString();
        }

        private static object VerifyOtp(JsonElement body)
        {
            string phoneNumber = securityHelper.Decrypt(Text(body.GetProperty("userDetail"), "phoneNumber"));
            string otp = securityHelper.Decrypt(Text(body, "otp"));
            bool otpVerified = otpByPhoneNumber.TryGetValue(phoneNumber, out var issuedOtp) && issuedOtp == otp;
            if (!otpVerified)
            {
                return new { otpVerified };
            }

            var userKey = Guid.NewGuid();
            licenceDateByUserKey[userKey] = DateTime.Today;
            return new { otpVerified, userKey, licenceValidDateTime = DateTime.Today };
        }

        private static object RefuseLicence(JsonElement body)
        {
            bool known = Guid.TryParse(Text(body, "userKey"), out var userKey) && licenceDateByUserKey.ContainsKey(userKey);
            return new { hasValidLicense = false, licenseValidTill = known ? licenceDateByUserKey[userKey] : DateTime.Today };
        }

        private static string Text(JsonElement element, string name) => element.GetProperty(name).GetString();

        private static void Say(string line)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }
    }
}
