/*
 * Drives the registration window from the test side. The tests launch the program's entry point,
 * check the email and phone validation before an OTP is sent, and run a full registration that
 * tries a wrong OTP and then the right one. Each test body runs inside UiDriver.Run, which answers
 * message boxes and records their texts in order in ui.Messages, so the assertions compare those
 * texts. The class-wide server fixture supplies the sent OTP through WaitForLine. Private controls
 * are reached by field name through Get.
 */
using System.Reflection;
using BarcodeAppUI.Helper;
using BarcodeAssist.Tests;
using DeviceManagerUtility;
using EasyAccountApp;
using EasyAccountApp.Security;
using Syncfusion.WinForms.Controls;
using static UI.Tests.UiDriver;

namespace UI.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so only one test at a time uses the
    /// licence server port.
    /// </summary>
    [Collection("Licence server port")]
    public class RegistrationTests : IClassFixture<LicenceServerStandIn>
    {
        private readonly LicenceServerStandIn _server;

        public RegistrationTests(LicenceServerStandIn server) => _server = server;

        [Fact]
        public void Start_ConfiguresLogging_AndOpensTheRegistrationWindow()
        {
            UiDriver.Run(ui =>
            {
                string? opened = null;
                // The entry point is invoked synchronously on this thread, so the window has to be
                // read and closed from a timer tick. Otherwise Invoke would not return.
                using var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (_, _) =>
                {
                    var form = Application.OpenForms.OfType<NewUserRegistrationForm>().FirstOrDefault(f => f.Visible);
                    // Ticks keep polling every 100 ms until a visible registration window exists.
                    if (form == null) return;
                    opened = $"{form.Text} {form.ClientId}";
                    Get<SfButton>(form, "btnClose").PerformClick();
                };
                closer.Start();

                typeof(BarcodeAppUI.Forms.MainForm).Assembly.EntryPoint!.Invoke(null, null);

                Assert.Equal("BarcodeAssist Register " + new DeviceManager().GetDeviceId(), opened);
                // Single() requires exactly one log file under the per-test data folder, which
                // shows that logging was pointed at the XDG_CONFIG_HOME folder that UiDriver.Run
                // sets.
                Assert.Contains("application starting", File.ReadAllText(Directory.GetFiles(Path.Combine(ui.DataFolder, "BarcodeAssistApp", "logs")).Single()));
            });
        }

        [Fact]
        public void GenerateOtp_ChecksEmailAndPhoneFirst()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenRegistration();
                // Both fields are empty on this click, so the email message comes first. The
                // second click has a valid email but a 5-digit phone number, which yields the
                // phone message.
                Get<SfButton>(form, "btnGenerateOtp").PerformClick();
                Get<TextBox>(form, "txtEmailAddress").Text = "user@example.com";
                Get<TextBox>(form, "txtPhoneNumber").Text = "98765";
                Get<SfButton>(form, "btnGenerateOtp").PerformClick();
                ui.WaitFor(() => ui.Messages.Count == 2);

                Assert.Equal(new[] { "Kindly enter valid email address.", "Kindly enter valid 10 digits phone number." }, ui.Messages);
            });
        }

        [Fact]
        public void Register_VerifiesTheOtp_StoresTheUserEncrypted_AndEndsAtTheRefusedLicence()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenRegistration();
                Get<TextBox>(form, "txtEmailAddress").Text = "User@Example.com";
                Get<TextBox>(form, "txtPhoneNumber").Text = "9876543210";
                Get<SfButton>(form, "btnGenerateOtp").PerformClick();
                ui.WaitFor(() => ui.Messages.Count == 1);
                // The server writes a line ending in the OTP, and the last space-separated token
                // is the code.
                string otp = _server.WaitForLine("OTP for 9876543210: ").Split(' ').Last();

                // The chosen value always differs from the real OTP, which guarantees the
                // "incorrect" message.
                Get<TextBox>(form, "txtOtp").Text = otp == "000000" ? "111111" : "000000";
                Get<SfButton>(form, "btnSave").PerformClick();
                ui.WaitFor(() => ui.Messages.Count == 2);
                Get<TextBox>(form, "txtOtp").Text = otp;
                Get<SfButton>(form, "btnSave").PerformClick();
                ui.WaitFor(() => ui.Messages.Count == 3);

                Assert.Equal("OTP has been sent on registered phone number and email address.", ui.Messages[0]);
                Assert.Equal("OTP is incorrect. Kindly enter correct OTP.", ui.Messages[1]);
                Assert.StartsWith($"BarcodeAssist Subscription has expired on {DateTime.Today:dd-MMM-yyyy}.", ui.Messages[2]);
                string deviceId = new DeviceManager().GetDeviceId();
                var security = new SecurityHelper();
                var stored = new UIHelper().GetUserInfo()!.UserInformation
                    .ToDictionary(kv => security.Decrypt(kv.Key, deviceId), kv => security.Decrypt(kv.Value, deviceId));
                Assert.Equal("user@example.com", stored["EmailAddress"]);
                Assert.True(Guid.TryParse(stored["AccessToken"], out _));
                // The registration window stays open after the refused-licence message.
                Assert.True(form.Visible);
            });
        }

        private static NewUserRegistrationForm OpenRegistration()
        {
            var form = new NewUserRegistrationForm(new DeviceManager().GetDeviceId());
            form.Show();
            // Pumps pending messages once so the shown form finishes loading before the test
            // touches its controls.
            Application.DoEvents();
            return form;
        }
    }
}
