/*
 * Tests FacadeClient against the licence server program started as a child process.
 * LicenceServerStandIn is a class fixture, so one process serves every test in FacadeClientTests.
 * Its console lines are queued so that a test can read the OTP the server prints.
 * FacadeClientWithoutServerTests shares the collection, so it runs only when no fixture process
 * holds the port. Encrypted values go in the same way FacadeClient's callers would send them, and
 * the server decrypts them with the same SecurityHelper.
 */
using BusinessEntity.Interfaces.API;
using BusinessEntity.Models.API;
using EasyAccountApp.Security;
using GarsaRio;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;

namespace BarcodeAssist.Tests
{
    /// <summary>
    /// J15: FacadeClient's server calls against the stand-in stubs/LicenceServer, started on the
    /// port of the ServerUrl setting in tests/App.config. The tests that need the server and the
    /// one that needs it gone share a collection, so they never run at the same time.
    /// </summary>
    [CollectionDefinition("Licence server port")]
    public class LicenceServerPortCollection
    {
    }

    /// <summary>
    /// Starts the server executable built next to the tests and blocks until it is listening.
    /// Dispose kills it, since the server never exits by itself.
    /// </summary>
    public sealed class LicenceServerStandIn : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// Every line the server writes to standard output, in order. WaitForLine removes each line
        /// it looks at, so a line seen once cannot be found again.
        /// </summary>
        private readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public LicenceServerStandIn()
        {
            // tests/bin/<Configuration>/net48 -> stubs/LicenceServer/bin/<Configuration>/net48
            var testFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Worked example: a BaseDirectory of repo/tests/bin/Debug/net48 climbs four levels to
            // repo. It then takes "Debug" from Parent.Name and "net48" from Name, giving
            // repo/stubs/LicenceServer/bin/Debug/net48/LicenceServer.exe.
            string exe = Path.GetFullPath(Path.Combine(testFolder.FullName, "../../../../stubs/LicenceServer/bin", testFolder.Parent.Name, testFolder.Name, "LicenceServer.exe"));
            // The server is told to listen on the port that the ServerUrl setting names, so both
            // sides meet at the same address.
            string port = new Uri(ServerUrl()).Port.ToString();
            // Under Mono an .exe cannot be started directly, so it runs through the mono command,
            // with the quoted path as the first argument and the port after it.
            bool onMono = Type.GetType("Mono.Runtime") != null;

            process = Process.Start(new ProcessStartInfo(onMono ? "mono" : exe, onMono ? $"\"{exe}\" {port}" : port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // A null Data marks the end of the output stream and is not queued.
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Tests must not call before the listener has started; a server that fails to start
            // surfaces here as a TimeoutException.
            WaitForLine("Licence server stand-in listening");
        }

        /// <summary>
        /// A missing setting throws at once, rather than letting a null reach new Uri.
        /// </summary>
        public static string ServerUrl() =>
            ConfigurationManager.AppSettings["ServerUrl"] ?? throw new InvalidOperationException("tests/App.config (ServerUrl) was not read.");

        /// <summary>Returns the first line from the stand-in's console that starts with the prefix.</summary>
        public string WaitForLine(string prefix)
        {
            // Lines without the prefix are thrown away. The 30-second wait starts again for each
            // line, so this fails only after 30 silent seconds.
            while (lines.TryTake(out var line, TimeSpan.FromSeconds(30)))
            {
                if (line.StartsWith(prefix))
                {
                    return line;
                }
            }
            // Standard error is read only once the process has exited, where ReadToEnd cannot
            // block on a live process.
            throw new TimeoutException($"The stand-in printed no \"{prefix}\" line. {(process.HasExited ? process.StandardError.ReadToEnd() : "")}");
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            // Waiting for the exit frees the port before the other class in the collection runs.
            process.WaitForExit();
            process.Dispose();
        }
    }

    [Collection("Licence server port")]
    public class FacadeClientTests : IClassFixture<LicenceServerStandIn>
    {
        private readonly LicenceServerStandIn server;
        private readonly SecurityHelper securityHelper = new SecurityHelper();

        public FacadeClientTests(LicenceServerStandIn server)
        {
            this.server = server;
        }

        [Fact]
        public async Task Otp_FromTheServerVerifies_AndAWrongOneDoesNot()
        {
            var client = new FacadeClient();
            IUserDetail userDetail = new UserDetail
            {
                EmailAddress = securityHelper.Encrypt("user@example.com", ""),
                PhoneNumber = securityHelper.Encrypt("9876543210", ""),
                ClientId = "test-client",
            };

            Guid requestKey = await client.GeneratePhoneNumberOtpForNewUser(userDetail);
            // The server prints the decrypted number, so finding the plain number here shows that
            // the encryption round trip works. A line such as "OTP for 9876543210: 042517" splits
            // on spaces, and the last part is the OTP.
            string otp = server.WaitForLine("OTP for 9876543210: ").Split(' ').Last();

            Assert.NotEqual(Guid.Empty, requestKey);
            // The wrong code is chosen so that it can never equal the real one.
            var wrong = await client.VerifyPhoneNumberOtpForNewUser(Request(userDetail, otp == "000000" ? "111111" : "000000"));
            Assert.False(wrong.OtpVerified);

            var right = await client.VerifyPhoneNumberOtpForNewUser(Request(userDetail, otp));
            Assert.True(right.OtpVerified);
            Assert.NotEqual(Guid.Empty, right.UserKey);
            Assert.True(right.LicenceValidDateTime.HasValue);
        }

        [Fact]
        public async Task Licence_IsRefused_WithTheCallersUserKeyCopiedOn()
        {
            // The key is fresh and unknown to the server, whose licence reply carries no userKey.
            var userCriteria = new UserCriteria { UserKey = Guid.NewGuid(), AppVersion = "Version: 1.0.0.5", ClientId = "test-client" };

            var result = await new FacadeClient().GetUserAuthorizationDetails(userCriteria);

            Assert.False(result.HasValidLicense);
            // The server's JSON has no userKey, so this equality shows that the key comes from the
            // caller's criteria.
            Assert.Equal(userCriteria.UserKey, result.UserKey);
        }

        [Fact]
        public async Task FreeLicenceCheckAndUserInfo_ReadTheServersAnswers()
        {
            var client = new FacadeClient();
            var userDetail = new UserDetail { EmailAddress = securityHelper.Encrypt("user@example.com", ""), PhoneNumber = securityHelper.Encrypt("9876543210", "") };

            // The server's route for this call always answers false.
            Assert.False(await client.HasUserAlreadyUsedFreeLicense(userDetail));
            // The server answers with an empty JSON object, so this checks only that some object
            // comes back.
            Assert.NotNull(await client.GetUserInfo(new UserCriteria { UserKey = Guid.NewGuid() }));
        }

        /// <summary>
        /// The OTP is encrypted like the phone number, because VerifyOtp on the server decrypts
        /// both before comparing.
        /// </summary>
        private UserDetailPhoneVerificationRequest Request(IUserDetail userDetail, string otp) => new UserDetailPhoneVerificationRequest
        {
            UserDetail = userDetail,
            Otp = securityHelper.Encrypt(otp, ""),
            ReferralCode = string.Empty,
            AppVersion = "Version: 1.0.0.5",
        };
    }

    /// <summary>Runs while the stand-in is not started, so nothing answers at ServerUrl.</summary>
    [Collection("Licence server port")]
    public class FacadeClientWithoutServerTests
    {
        [Fact]
        public async Task NoServer_LicenceCheckThrows_ButUsageReportingStaysQuiet()
        {
            var client = new FacadeClient();

            // Nothing listens at ServerUrl, so the connection is refused and surfaces as an
            // HttpRequestException or a subclass of it.
            await Assert.ThrowsAnyAsync<HttpRequestException>(() => client.GetUserAuthorizationDetails(new UserCriteria { UserKey = Guid.NewGuid() }));
            // Passes only if reporting usage without a server, here with an empty list, completes
            // without throwing.
            await client.AddUserApplicationUsageDetails(new List<IActivityMaster>());
        }
    }
}
