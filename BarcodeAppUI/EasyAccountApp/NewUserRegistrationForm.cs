/*
 * Runs a two-step sign-up dialog. Generate OTP checks the phone field, asks the server whether
 * this user already used a free licence and, if not, requests a code. Register validates email,
 * phone and code and sends them encrypted, with the optional partner code, for verification. On
 * success it stores the returned user key locally, encrypted with the device id, then reads it
 * back as a GUID to ask the server for licence status before opening MainForm. Both click handlers
 * disable their buttons while awaiting the server and re-enable them in finally.
 */
using Serilog;
using Syncfusion.WinForms.Controls;
using BarcodeAppUI.Helper;
using BarcodeAppUI.Helper.Interfaces;
using EasyAccountApp.Security;
using EasyAccountApp.Security.Interface;
using GarsaRio;
using BusinessEntity.Interfaces.API;
using BusinessEntity.Models.API;
using DeviceManagerUtility;
using DeviceManagerUtility.Interface;
using BarcodeAppUI.Shared.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Utility;
using BarcodeAppUI.Forms;

namespace EasyAccountApp
{
    public class NewUserRegistrationForm : Form
    {
        private readonly Serilog.ILogger _logger;

        private System.ComponentModel.IContainer? components;

        // Header
        private Panel pnlHeader;
        private Label lblHeaderTitle;

        // Body
        private Panel pnlBody;

        // Label section card
        private Panel pnlCard;
        private Label lblSectionTitle;
        private Panel pnlSectionDivider;

        private Label lblDash;
        private TextBox txtDefaultContryCodePhoneNumber;
        private TextBox txtPhoneNumber;
        private TextBox txtEmailAddress;
        private SfButton btnSave;
        private Label lblPhoneNumber;
        private Label lblEmailAddress;
        private Label lblEmailAddressMandatory;
        private Label lblPhoneNumberMandatory;
        private SfButton btnClose;
        private SfButton btnGenerateOtp;
        private Label lblOtp;
        private TextBox txtOtp;
        private Label lblOtpMandatory;
        private Label lblVersion;

        private Label lblReferralCode;
        private TextBox txtReferralCode;
        private Label lblReferralCodeOptional;

        /// <summary>
        /// Copied into every request the form builds: the OTP request, the verification request and
        /// the licence check.
        /// </summary>
        public string? ClientId { get; set; }

        /// <summary>
        /// Shared by both click handlers to encrypt the values sent to the server. Locally stored
        /// values are encrypted with the device id as the second argument instead.
        /// </summary>
        private ISecurityHelper securityHelper = new SecurityHelper();

        public NewUserRegistrationForm(string? clientId)
        {
            ClientId = clientId;
            _logger = Log.ForContext<SecurityHelper>();
            InitializeComponent();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                _logger.Information("Start verifying the otp and save user information.");

                string emailAddress = txtEmailAddress.Text.ToLower();
                if (string.IsNullOrWhiteSpace(emailAddress))
                {
                    ShowErrorMessage("Kindly enter valid email address.", true);
                    txtEmailAddress.Focus();
                    return;
                }

                // Runs only after the blank check, because IsValidEmailAddress catches only
                // FormatException and would not handle the exception that MailAddress throws for
                // an empty string.
                if (!IsValidEmailAddress(emailAddress))
                {
                    ShowErrorMessage("Kindly enter valid email address.", true);
                    txtEmailAddress.Focus();
                    return;
                }

                string phonenumber = txtPhoneNumber.Text;
                if (string.IsNullOrWhiteSpace(phonenumber))
                {
                    ShowErrorMessage("Kindly enter valid 10 digits phone number.", true);
                    txtPhoneNumber.Focus();
                    return;
                }

                // Needs exactly ten digits, so "9876543210" passes while "98765 43210" or a
                // nine-digit entry shows the same message as a blank field.
                if (!IsValidPhoneNumber(phonenumber))
                {
                    ShowErrorMessage("Kindly enter valid 10 digits phone number.", true);
                    txtPhoneNumber.Focus();
                    return;
                }

                string otp = txtOtp.Text;
                if (string.IsNullOrWhiteSpace(otp))
                {
                    ShowErrorMessage("Kindly enter valid otp.", true);
                    txtOtp.Focus();
                    return;
                }
                // The regex needs exactly six digits, so a seven- or eight-character entry, which
                // the text box allows, is rejected here.
                if (!IsValidOtp(otp))
                {
                    ShowErrorMessage("Kindly enter valid otp.", true);
                    txtOtp.Focus();
                    return;
                }

                // The partner code is never validated. It is encrypted only when non-blank;
                // otherwise the request carries an empty string.
                var referralCode = txtReferralCode.Text;

                // Disabled so a second click cannot start another verification while the await is
                // pending; finally turns them back on on every path.
                btnSave.Enabled = false;
                btnClose.Enabled = false;

                var encUserEmailAddress = securityHelper.Encrypt(emailAddress, "");

                var encPhoneNumber = securityHelper.Encrypt(phonenumber, "");
                var encOtp = securityHelper.Encrypt(otp, "");

                string? encReferralCode = string.Empty;
                if (!string.IsNullOrWhiteSpace(referralCode))
                {
                    encReferralCode = securityHelper.Encrypt(referralCode, "");
                }

                IUserDetail objUserDetail = new UserDetail();
                objUserDetail.EmailAddress = encUserEmailAddress;
                objUserDetail.PhoneNumber = encPhoneNumber;
                objUserDetail.ClientId = this.ClientId;

                IUserDetailPhoneVerificationRequest objUserDetailPhoneVerificationRequest = new UserDetailPhoneVerificationRequest();
                objUserDetailPhoneVerificationRequest.UserDetail = objUserDetail;
                objUserDetailPhoneVerificationRequest.Otp = encOtp;
                objUserDetailPhoneVerificationRequest.ReferralCode = encReferralCode;
                // This literal also appears in lblVersion and in the licence-check criteria, so
                // all three must change together.
                objUserDetailPhoneVerificationRequest.AppVersion = "Version: 1.0.0.5";

                var objFacadeClient = new FacadeClient();
                var verifyPhoneOtpResultTask = objFacadeClient.VerifyPhoneNumberOtpForNewUser(objUserDetailPhoneVerificationRequest);
                await verifyPhoneOtpResultTask;
                VerifyOtpResult verifyOtpResult = verifyPhoneOtpResultTask.Result;

                // Any value other than true is treated as not verified and falls through to the
                // "OTP is incorrect" message.
                bool otpVerified = true.Equals(verifyOtpResult.OtpVerified);

                _logger.Information($"Successfully verified the otp and save user information. Verification Result: {otpVerified}");
                if (otpVerified)
                {
                    // The device id is the second argument for both encryption here and decryption
                    // in CanDecryptAccessKey, so the stored entries only read back on the same
                    // device id.
                    IDeviceManager deviceManager = new DeviceManager();
                    string deviceId = deviceManager.GetDeviceId();
                    Guid userKey = verifyOtpResult.UserKey;
                    string encryptedAccessToken = securityHelper.Encrypt("AccessToken", deviceId);
                    string encryptedUserKey = securityHelper.Encrypt(userKey.ToString(), deviceId);
                    string encryptedUserEmailAddressKey = securityHelper.Encrypt("EmailAddress", deviceId);
                    string encryptedUserEmailAddress = securityHelper.Encrypt(emailAddress, deviceId);
                    // Two entries, with keys and values both encrypted: "AccessToken" maps to the
                    // user key GUID, and "EmailAddress" maps to the lower-cased address.
                    Dictionary<string, string> localUserInfos = new Dictionary<string, string>();

                    localUserInfos.Add(encryptedAccessToken, encryptedUserKey);
                    localUserInfos.Add(encryptedUserEmailAddressKey, encryptedUserEmailAddress);
                    IUIHelper objUIHelper = new UIHelper();
                    objUIHelper.AddLocalUserInfo(localUserInfos);

                    _logger.Information("Start opening the uploader form.");

                    // A missing licence date stops the flow after the credentials have already
                    // been stored.
                    if (!verifyOtpResult.LicenceValidDateTime.HasValue)
                    {
                        _logger.Error("License Valid Date is not found for the user. Kindly contact support.. Encrypted UserKey: " + encryptedUserKey);
                        ShowErrorMessage("License Valid Date is not found for the user. Kindly contact support.", true);
                        return;
                    }

                    // Reads the stored entries back and decrypts every key to find the one whose
                    // plain text is "AccessToken". That entry's still-encrypted value becomes
                    // EncryptedAccessToken.
                    var localUserInfo = objUIHelper.GetUserInfo();
                    if (localUserInfo != null && localUserInfo.UserInformation != null)
                    {
                        var securityHelper = new SecurityHelper();
                        foreach (String key in localUserInfo.UserInformation.Keys)
                        {
                            var plainValueOfKey = securityHelper.Decrypt(key, deviceId);
                            if ("AccessToken".Equals(plainValueOfKey))
                            {
                                localUserInfo.EncryptedAccessToken = localUserInfo.UserInformation[key];
                            }
                        }

                        // HasValidAccessToken decrypts that value and parses it as a GUID, setting
                        // localUserInfo.UserKey, which is the key sent below. For example, a
                        // stored GUID round-trips to the same GUID; a value that fails to decrypt
                        // or parse skips the licence check entirely.
                        if (HasValidAccessToken(localUserInfo))
                        {
                            IUserCriteria objUserCriteria = new UserCriteria();
                            objUserCriteria.UserKey = localUserInfo.UserKey;
                            objUserCriteria.AppVersion = "Version: 1.0.0.5";
                            objUserCriteria.ClientId = this.ClientId;

                            var checkLicenseTask = objFacadeClient.GetUserAuthorizationDetails(objUserCriteria);
                            await checkLicenseTask;
                            var userAuthorizationResult = checkLicenseTask.Result;

                            if (userAuthorizationResult.HasValidLicense)
                            {
                                // Hidden only once the licence is valid, so every refusal leaves it
                                // open to close. It stays alive hidden until MainForm closes and
                                // MainForm_FormClosed closes it.
                                Hide();
                                var mainForm = ServiceConfiguration.Services.GetRequiredService<MainForm>();
                                // Ties this form's lifetime to MainForm: closing MainForm closes
                                // this hidden form.
                                mainForm.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
                                mainForm.Show();
                            }
                            else
                            {
                                // Reached when the server reports no valid licence; the expiry
                                // date is shown in dd-MMM-yyyy form.
                                ShowErrorMessage($"BarcodeAssist Subscription has expired on {userAuthorizationResult.LicenseValidTill.ToString("dd-MMM-yyyy")}. Kindly Contact on support@vendor.example to Buy / Renew License.", true);
                            }
                        }
                    }
                    _logger.Information("Successfully open the uploader form.");
                }
                else
                {
                    ShowErrorMessage("OTP is incorrect. Kindly enter correct OTP.", true);
                }

            }
            catch (Exception ex)
            {
                // The full exception detail goes only to the log. The call to ShowErrorMessage
                // without the flag shows a generic message instead.
                string exceptionMsg = "Exception while saving the user details. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                _logger.Error(exceptionMsg);

                // This 'if' condition is needed to handle the special case when customer's network firewall can't allow to use http protocol.
                if (ex.InnerException != null
                    && "An error occurred while sending the request.".Equals(ex.InnerException.Message)
                    && ex.InnerException.InnerException != null
                    && "Unable to connect to the remote server".Equals(ex.InnerException.InnerException.Message))
                {
                    // Matches only when both nested messages equal these exact texts at exactly
                    // these two levels; any other wording or nesting gets the generic dialog.
                    ShowErrorMessage("Not able to connect to BarcodeAssist server. Kindly confirm your internet connection.", true);
                }
                else
                {
                    ShowErrorMessage(exceptionMsg);
                }
            }
            finally
            {
                // Also runs after the early returns in validation, where the buttons were never
                // disabled, which is harmless.
                btnSave.Enabled = true;
                btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// The checks short-circuit in order: blank token, then decryption, then GUID parsing. So
        /// UserKey is set only when all three succeed. Unexpected exceptions are logged and
        /// rethrown to the caller's catch.
        /// </summary>
        private bool HasValidAccessToken(IUserInfo userInfo)
        {
            try
            {
                if (userInfo == null)
                {
                    return false;
                }

                if (string.IsNullOrWhiteSpace(userInfo.EncryptedAccessToken)
                        || !CanDecryptAccessKey(userInfo.EncryptedAccessToken, out var plainAccessKey)
                        || !IsValidGuid(userInfo, plainAccessKey))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while checking validity of access token. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// plainAccessKey is assigned before the try so the out parameter is set even when Decrypt
        /// throws. Any exception becomes false, and a blank plain text also counts as failure.
        /// </summary>
        private bool CanDecryptAccessKey(string? accessToken, out string plainAccessKey)
        {
            plainAccessKey = string.Empty;
            try
            {
                IDeviceManager deviceManager = new DeviceManager();
                string deviceId = deviceManager.GetDeviceId();
                var securityHelper = new SecurityHelper();
                plainAccessKey = securityHelper.Decrypt(accessToken, deviceId);
                return !string.IsNullOrWhiteSpace(plainAccessKey);
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while decryption access key. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                return false;
            }
        }

        /// <summary>
        /// Writes UserKey into userInfo as a side effect, and only when parsing succeeds. A failed
        /// parse leaves the previous UserKey untouched.
        /// </summary>
        private bool IsValidGuid(IUserInfo? userInfo, string strGuid)
        {
            bool isValid = Guid.TryParse(strGuid, out Guid guid);
            if (isValid)
            {
                userInfo.UserKey = guid;
            }

            return isValid;
        }

        private void ShowSuccessMessage(string message)
        {
            MessageBox.Show(message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// With the flag set, the given text is shown. Without it, a fixed generic text replaces
        /// the message, which is why callers pass raw exception details only with the default.
        /// </summary>
        private void ShowErrorMessage(string message, bool showDetailException = false)
        {
            try
            {
                if (showDetailException)
                {
                    MessageBox.Show(message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("There is some exception while running the application. Kindly contact the support.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while showing error message dialog. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        private void NewUserRegistrationForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must match the AppVersion literal sent in both server requests.
                lblVersion.Text = "Version: 1.0.0.5";

                txtEmailAddress.Focus();
                CenterToScreen();
            }
            catch (Exception ex)
            {
                string exceptionMsg = "Exception while loading user registeration form. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                ShowErrorMessage(exceptionMsg, false);
            }
        }

        /// <summary>
        /// Runs when MainForm closes and closes this registration form, which was hidden after
        /// registration.
        /// </summary>
        private void MainForm_FormClosed(object? sender, FormClosedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                string exceptionMsg = "Exception while closing the uploader form. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                _logger.Error(exceptionMsg);
                ShowErrorMessage(exceptionMsg, false);
            }
        }

        /// <summary>
        /// Relies on the MailAddress constructor throwing FormatException for a malformed address.
        /// Any other exception type propagates to the caller.
        /// </summary>
        public bool IsValidEmailAddress(string emailaddress)
        {
            try
            {
                MailAddress m = new MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public bool IsValidPhoneNumber(string number)
        {
            // Anchored at both ends, so the whole input must be ten digits; a longer string
            // containing ten digits does not match.
            var match = Regex.Match(number, @"^\d{10}$");
            if (match.Success)
                return true;
            else
                return false;
        }

        public bool IsValidOtp(string otp)
        {
            // Same pattern shape as the phone check, with six digits.
            var match = Regex.Match(otp, @"^\d{6}$");
            if (match.Success)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Blocks any printable key once ten characters are present and any non-digit at any time.
        /// Control keys such as Backspace pass so the user can still edit. Pasted text is not
        /// filtered here, but IsValidPhoneNumber rechecks it.
        /// </summary>
        private void txtPhoneNumber_KeyPress(object? sender, KeyPressEventArgs e)
        {
            try
            {
                if (txtPhoneNumber.Text.Length == 10 && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                string exceptionMsg = "Exception while handling the key press event. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                ShowErrorMessage(exceptionMsg, false);
            }
        }

        /// <summary>
        /// ControlBox is off, so this button is the dialog's normal way to close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                string exceptionMsg = "Exception while closing the registaration form. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                _logger.Error(exceptionMsg);
                ShowErrorMessage(exceptionMsg, false);
            }
        }

        /// <summary>
        /// Also disables Register and Close while the server calls run, so Register cannot verify
        /// before the code request finishes.
        /// </summary>
        private async void btnGenerateOtp_Click(object sender, EventArgs e)
        {
            try
            {
                string emailAddress = txtEmailAddress.Text.ToLower();
                string phoneNumber = txtPhoneNumber.Text;
                if (string.IsNullOrWhiteSpace(emailAddress))
                {
                    ShowErrorMessage("Kindly enter valid email address.", true);
                    txtEmailAddress.Focus();
                    return;
                }

                if (string.IsNullOrWhiteSpace(phoneNumber))
                {
                    ShowErrorMessage("Kindly enter valid 10 digits phone number.", true);
                    txtPhoneNumber.Focus();
                    return;
                }

                if (!IsValidPhoneNumber(phoneNumber))
                {
                    ShowErrorMessage("Kindly enter valid 10 digits phone number.", true);
                    txtPhoneNumber.Focus();
                    return;
                }

                btnGenerateOtp.Enabled = false;
                btnSave.Enabled = false;
                btnClose.Enabled = false;

                var encUserEmailAddress = securityHelper.Encrypt(emailAddress, "");
                var encPhoneNumber = securityHelper.Encrypt(phoneNumber, "");

                UserDetail userDetail = new UserDetail();
                userDetail.EmailAddress = encUserEmailAddress;
                userDetail.PhoneNumber = encPhoneNumber;
                userDetail.ClientId = this.ClientId;

                var objFacadeClient = new FacadeClient();

                // Checked before any code is requested. A true result ends the click with a
                // message and no code is sent.
                var hasUserAlreadyUsedFreeLicenseTask = objFacadeClient.HasUserAlreadyUsedFreeLicense(userDetail);
                await hasUserAlreadyUsedFreeLicenseTask;

                // This return still runs finally, so the three buttons are re-enabled.
                if (hasUserAlreadyUsedFreeLicenseTask.Result)
                {
                    ShowErrorMessage("Your free license is expired. Kindly contact support for more information.", true);
                    return;
                }

                var newUserTask = objFacadeClient.GeneratePhoneNumberOtpForNewUser(userDetail);
                await newUserTask;
                var userKey = newUserTask.Result;

                ShowSuccessMessage("OTP has been sent on registered phone number and email address.");
            }
            catch (Utility.ExceptionHelper.BlockedClientException ex)
            {
                // Placed before the general catch because C# picks the first matching catch. The
                // logged text differs from the one shown to the user.
                string exceptionMsg = "Kindly contact PririRa support team to purchase the software. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                _logger.Error(exceptionMsg);
                ShowErrorMessage("Kindly contact BarcodeAssist support team to purchase the software.", true);
                return;
            }
            catch (Exception ex)
            {
                string exceptionMsg = "Exception while generating otp. Exception: " + ExceptionUtility.GetExceptionDetail(ex);
                _logger.Error(exceptionMsg);

                // This 'if' condition is needed to handle the special case when customer's network firewall can't allow to use http protocol.
                if (ex.InnerException != null
                    && "An error occurred while sending the request.".Equals(ex.InnerException.Message)
                    && ex.InnerException.InnerException != null
                    && "Unable to connect to the remote server".Equals(ex.InnerException.InnerException.Message))
                {
                    ShowErrorMessage("Not able to connect to BarcodeAssist server. Kindly confirm your internet connection.", true);
                }
                else if (ex.InnerException != null
                    && "Kindly contact BarcodeAssist support team to purchase the software.".Equals(ex.InnerException.Message))
                {
                    // Covers the same condition when it arrives as an inner exception message
                    // instead of the typed exception, matched by exact text.
                    ShowErrorMessage("Kindly contact BarcodeAssist support team to purchase the software.", true);
                }
                else
                {
                    ShowErrorMessage(exceptionMsg);
                }
            }
            finally
            {
                btnGenerateOtp.Enabled = true;
                btnSave.Enabled = true;
                btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check keeps Dispose
        /// from throwing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size 560x360 dialog: a 54-pixel header docked at the top and a body
        /// filling the remaining 306 pixels, holding the field card, version label and buttons. The
        /// tab order runs email, phone, Generate OTP, code, partner code, Register, Close; the
        /// read-only prefix box is skipped because TabStop is false. AcceptButton makes Enter
        /// trigger Register. Layout is suspended while the controls are configured and resumed
        /// parent-last so positions apply in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NewUserRegistrationForm));

            // ── Header ──────────────────────────────────────────────────────
            this.pnlHeader = new Panel();
            this.lblHeaderTitle = new Label();

            // ── Body ────────────────────────────────────────────────────────
            this.pnlBody = new Panel();
            this.pnlCard = new Panel();
            this.lblSectionTitle = new Label();
            this.pnlSectionDivider = new Panel();

            // Card controls
            this.lblEmailAddress = new Label();
            this.lblEmailAddressMandatory = new Label();
            this.txtEmailAddress = new TextBox();

            this.lblPhoneNumber = new Label();
            this.lblPhoneNumberMandatory = new Label();
            this.txtDefaultContryCodePhoneNumber = new TextBox();
            this.lblDash = new Label();
            this.txtPhoneNumber = new TextBox();
            this.btnGenerateOtp = new SfButton();

            this.lblOtp = new Label();
            this.lblOtpMandatory = new Label();
            this.txtOtp = new TextBox();

            this.lblReferralCode = new Label();
            this.txtReferralCode = new TextBox();
            this.lblReferralCodeOptional = new Label();

            this.lblVersion = new Label();

            // Footer buttons
            this.btnClose = new SfButton();
            this.btnSave = new SfButton();

            this.pnlHeader.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlCard.SuspendLayout();
            this.SuspendLayout();

            // ================================================================
            // pnlHeader
            // ================================================================
            this.pnlHeader.BackColor = Color.FromArgb(30, 80, 162);
            this.pnlHeader.Controls.Add(this.lblHeaderTitle);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(24, 0, 0, 0);
            this.pnlHeader.Size = new Size(560, 54);
            this.pnlHeader.TabIndex = 0;

            this.lblHeaderTitle.Dock = DockStyle.Fill;
            this.lblHeaderTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.lblHeaderTitle.ForeColor = Color.White;
            this.lblHeaderTitle.Location = new Point(24, 0);
            this.lblHeaderTitle.Name = "lblHeaderTitle";
            this.lblHeaderTitle.Size = new Size(536, 54);
            this.lblHeaderTitle.TabIndex = 0;
            this.lblHeaderTitle.Text = "BarcodeAssist Registration";
            this.lblHeaderTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHeaderTitle.UseMnemonic = false;

            // ================================================================
            // pnlBody  (light background)
            // ================================================================
            this.pnlBody.BackColor = Color.FromArgb(245, 247, 250);
            this.pnlBody.Controls.Add(this.pnlCard);
            this.pnlBody.Controls.Add(this.lblVersion);
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.btnSave);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(0, 54);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new Size(560, 306);
            this.pnlBody.TabIndex = 1;

            // ================================================================
            // pnlCard  (white rounded card – simulated with BorderStyle)
            // ================================================================
            this.pnlCard.BackColor = Color.White;
            this.pnlCard.BorderStyle = BorderStyle.FixedSingle;
            this.pnlCard.Controls.Add(this.lblSectionTitle);
            this.pnlCard.Controls.Add(this.pnlSectionDivider);
            this.pnlCard.Controls.Add(this.lblEmailAddress);
            this.pnlCard.Controls.Add(this.lblEmailAddressMandatory);
            this.pnlCard.Controls.Add(this.txtEmailAddress);
            this.pnlCard.Controls.Add(this.lblPhoneNumber);
            this.pnlCard.Controls.Add(this.lblPhoneNumberMandatory);
            this.pnlCard.Controls.Add(this.txtDefaultContryCodePhoneNumber);
            this.pnlCard.Controls.Add(this.lblDash);
            this.pnlCard.Controls.Add(this.txtPhoneNumber);
            this.pnlCard.Controls.Add(this.btnGenerateOtp);
            this.pnlCard.Controls.Add(this.lblOtp);
            this.pnlCard.Controls.Add(this.lblOtpMandatory);
            this.pnlCard.Controls.Add(this.txtOtp);
            this.pnlCard.Controls.Add(this.lblReferralCode);
            this.pnlCard.Controls.Add(this.txtReferralCode);
            this.pnlCard.Controls.Add(this.lblReferralCodeOptional);
            this.pnlCard.Location = new Point(20, 20);
            this.pnlCard.Name = "pnlCard";
            this.pnlCard.Size = new Size(520, 228);
            this.pnlCard.TabIndex = 0;

            // ---- "Account Details" section label ----
            this.lblSectionTitle.AutoSize = true;
            this.lblSectionTitle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold);
            this.lblSectionTitle.ForeColor = Color.FromArgb(30, 80, 162);
            this.lblSectionTitle.Location = new Point(24, 14);
            this.lblSectionTitle.Name = "lblSectionTitle";
            this.lblSectionTitle.Size = new Size(108, 19);
            this.lblSectionTitle.TabIndex = 0;
            this.lblSectionTitle.Text = "Account Details";

            // ---- thin divider under section title ----
            this.pnlSectionDivider.BackColor = Color.FromArgb(225, 229, 236);
            this.pnlSectionDivider.Location = new Point(24, 40);
            this.pnlSectionDivider.Name = "pnlSectionDivider";
            this.pnlSectionDivider.Size = new Size(472, 1);
            this.pnlSectionDivider.TabIndex = 1;

            // ---- Email Address ----
            this.lblEmailAddress.Font = new Font("Segoe UI", 9.5F);
            this.lblEmailAddress.ForeColor = SystemColors.ControlText;
            this.lblEmailAddress.Location = new Point(24, 57);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new Size(134, 22);
            this.lblEmailAddress.TabIndex = 2;
            this.lblEmailAddress.Text = "Email Address";

            this.lblEmailAddressMandatory.Font = new Font("Segoe UI", 9.5F);
            this.lblEmailAddressMandatory.ForeColor = Color.Red;
            this.lblEmailAddressMandatory.Location = new Point(160, 57);
            this.lblEmailAddressMandatory.Name = "lblEmailAddressMandatory";
            this.lblEmailAddressMandatory.Size = new Size(12, 18);
            this.lblEmailAddressMandatory.TabIndex = 3;
            this.lblEmailAddressMandatory.Text = "*";

            this.txtEmailAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmailAddress.Font = new Font("Segoe UI", 9.5F);
            this.txtEmailAddress.Location = new Point(190, 54);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new Size(306, 24);
            this.txtEmailAddress.TabIndex = 1;

            // ---- Phone Number ----
            this.lblPhoneNumber.Font = new Font("Segoe UI", 9.5F);
            this.lblPhoneNumber.ForeColor = SystemColors.ControlText;
            this.lblPhoneNumber.Location = new Point(24, 97);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new Size(134, 22);
            this.lblPhoneNumber.TabIndex = 4;
            this.lblPhoneNumber.Text = "Phone Number";

            this.lblPhoneNumberMandatory.Font = new Font("Segoe UI", 9.5F);
            this.lblPhoneNumberMandatory.ForeColor = Color.Red;
            this.lblPhoneNumberMandatory.Location = new Point(160, 97);
            this.lblPhoneNumberMandatory.Name = "lblPhoneNumberMandatory";
            this.lblPhoneNumberMandatory.Size = new Size(12, 18);
            this.lblPhoneNumberMandatory.TabIndex = 5;
            this.lblPhoneNumberMandatory.Text = "*";

            this.txtDefaultContryCodePhoneNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtDefaultContryCodePhoneNumber.Font = new Font("Segoe UI", 9.5F);
            this.txtDefaultContryCodePhoneNumber.Location = new Point(190, 94);
            this.txtDefaultContryCodePhoneNumber.Name = "txtDefaultContryCodePhoneNumber";
            this.txtDefaultContryCodePhoneNumber.ReadOnly = true;
            this.txtDefaultContryCodePhoneNumber.Size = new Size(44, 24);
            this.txtDefaultContryCodePhoneNumber.TabIndex = 90;
            this.txtDefaultContryCodePhoneNumber.TabStop = false;
            this.txtDefaultContryCodePhoneNumber.Text = "+91";
            this.txtDefaultContryCodePhoneNumber.TextAlign = HorizontalAlignment.Center;

            this.lblDash.AutoSize = true;
            this.lblDash.Font = new Font("Segoe UI", 9.5F);
            this.lblDash.ForeColor = SystemColors.ControlText;
            this.lblDash.Location = new Point(238, 97);
            this.lblDash.Name = "lblDash";
            this.lblDash.Size = new Size(13, 17);
            this.lblDash.TabIndex = 91;
            this.lblDash.Text = "-";

            this.txtPhoneNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtPhoneNumber.Font = new Font("Segoe UI", 9.5F);
            this.txtPhoneNumber.Location = new Point(254, 94);
            this.txtPhoneNumber.MaxLength = 10;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new Size(142, 24);
            this.txtPhoneNumber.TabIndex = 2;
            this.txtPhoneNumber.KeyPress += new KeyPressEventHandler(txtPhoneNumber_KeyPress);

            // ---- Generate OTP button ----
            this.btnGenerateOtp.AccessibleName = "Generate OTP";
            this.btnGenerateOtp.BackColor = Color.FromArgb(230, 238, 250);
            this.btnGenerateOtp.Font = new Font("Segoe UI Semibold", 9F);
            this.btnGenerateOtp.ForeColor = Color.FromArgb(30, 80, 162);
            this.btnGenerateOtp.Location = new Point(402, 94);
            this.btnGenerateOtp.Name = "btnGenerateOtp";
            this.btnGenerateOtp.Size = new Size(94, 24);
            this.btnGenerateOtp.Style.BackColor = Color.FromArgb(230, 238, 250);
            this.btnGenerateOtp.Style.DisabledForeColor = Color.FromArgb(180, 190, 205);
            this.btnGenerateOtp.Style.FocusedBackColor = Color.FromArgb(210, 225, 245);
            this.btnGenerateOtp.Style.ForeColor = Color.FromArgb(30, 80, 162);
            this.btnGenerateOtp.Style.HoverBackColor = Color.FromArgb(210, 225, 245);
            this.btnGenerateOtp.Style.PressedBackColor = Color.FromArgb(190, 210, 240);
            this.btnGenerateOtp.TabIndex = 3;
            this.btnGenerateOtp.Text = "Generate OTP";
            this.btnGenerateOtp.UseVisualStyleBackColor = false;
            this.btnGenerateOtp.Click += new EventHandler(btnGenerateOtp_Click);

            // ---- OTP ----
            this.lblOtp.Font = new Font("Segoe UI", 9.5F);
            this.lblOtp.ForeColor = SystemColors.ControlText;
            this.lblOtp.Location = new Point(24, 141);
            this.lblOtp.Name = "lblOtp";
            this.lblOtp.Size = new Size(134, 22);
            this.lblOtp.TabIndex = 6;
            this.lblOtp.Text = "Enter OTP";

            this.lblOtpMandatory.Font = new Font("Segoe UI", 9.5F);
            this.lblOtpMandatory.ForeColor = Color.Red;
            this.lblOtpMandatory.Location = new Point(160, 141);
            this.lblOtpMandatory.Name = "lblOtpMandatory";
            this.lblOtpMandatory.Size = new Size(12, 18);
            this.lblOtpMandatory.TabIndex = 7;
            this.lblOtpMandatory.Text = "*";

            this.txtOtp.BorderStyle = BorderStyle.FixedSingle;
            this.txtOtp.Font = new Font("Segoe UI", 9.5F);
            this.txtOtp.Location = new Point(190, 138);
            this.txtOtp.MaxLength = 8;
            this.txtOtp.Name = "txtOtp";
            this.txtOtp.Size = new Size(306, 24);
            this.txtOtp.TabIndex = 4;

            // ---- Partner Code ----
            this.lblReferralCode.Font = new Font("Segoe UI", 9.5F);
            this.lblReferralCode.ForeColor = SystemColors.ControlText;
            this.lblReferralCode.Location = new Point(24, 181);
            this.lblReferralCode.Name = "lblReferralCode";
            this.lblReferralCode.Size = new Size(134, 22);
            this.lblReferralCode.TabIndex = 8;
            this.lblReferralCode.Text = "Partner Code";

            this.txtReferralCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtReferralCode.Font = new Font("Segoe UI", 9.5F);
            this.txtReferralCode.Location = new Point(190, 178);
            this.txtReferralCode.MaxLength = 8;
            this.txtReferralCode.Name = "txtReferralCode";
            this.txtReferralCode.Size = new Size(242, 24);
            this.txtReferralCode.TabIndex = 5;

            this.lblReferralCodeOptional.AutoSize = true;
            this.lblReferralCodeOptional.Font = new Font("Segoe UI", 8.5F, FontStyle.Italic);
            this.lblReferralCodeOptional.ForeColor = Color.Gray;
            this.lblReferralCodeOptional.Location = new Point(438, 181);
            this.lblReferralCodeOptional.Name = "lblReferralCodeOptional";
            this.lblReferralCodeOptional.Size = new Size(58, 15);
            this.lblReferralCodeOptional.TabIndex = 9;
            this.lblReferralCodeOptional.Text = "(optional)";

            // ---- version label ----
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Segoe UI", 8.5F);
            this.lblVersion.ForeColor = Color.Gray;
            this.lblVersion.Location = new Point(22, 263);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(0, 15);
            this.lblVersion.TabIndex = 8;

            // ================================================================
            // btnClose  (Cancel – secondary / outlined)
            // ================================================================
            this.btnClose.AccessibleName = "Close";
            this.btnClose.BackColor = Color.White;
            this.btnClose.Font = new Font("Segoe UI Semibold", 9.5F);
            this.btnClose.ForeColor = Color.FromArgb(90, 96, 105);
            this.btnClose.Location = new Point(344, 257);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(94, 32);
            this.btnClose.Style.BackColor = Color.White;
            this.btnClose.Style.DisabledForeColor = Color.FromArgb(200, 202, 206);
            this.btnClose.Style.FocusedBackColor = Color.FromArgb(235, 237, 240);
            this.btnClose.Style.ForeColor = Color.FromArgb(90, 96, 105);
            this.btnClose.Style.HoverBackColor = Color.FromArgb(235, 237, 240);
            this.btnClose.Style.PressedBackColor = Color.FromArgb(222, 225, 229);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(btnClose_Click);

            // ================================================================
            // btnSave  (Primary – filled blue)
            // ================================================================
            this.btnSave.AccessibleName = "Register";
            this.btnSave.BackColor = Color.FromArgb(30, 80, 162);
            this.btnSave.Font = new Font("Segoe UI Semibold", 9.5F);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(446, 257);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(94, 32);
            this.btnSave.Style.BackColor = Color.FromArgb(30, 80, 162);
            this.btnSave.Style.DisabledForeColor = Color.FromArgb(210, 220, 235);
            this.btnSave.Style.FocusedBackColor = Color.FromArgb(45, 100, 185);
            this.btnSave.Style.ForeColor = Color.White;
            this.btnSave.Style.HoverBackColor = Color.FromArgb(45, 100, 185);
            this.btnSave.Style.PressedBackColor = Color.FromArgb(20, 60, 130);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Register";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(btnSave_Click);

            // ================================================================
            // NewUserRegistrationForm
            // ================================================================
            this.AcceptButton = btnSave;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(245, 247, 250);
            this.ClientSize = new Size(560, 360);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewUserRegistrationForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BarcodeAssist Register";
            this.Load += new System.EventHandler(this.NewUserRegistrationForm_Load);

            this.pnlHeader.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.pnlCard.ResumeLayout(false);
            this.pnlCard.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
