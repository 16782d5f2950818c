using BusinessEntity.Interfaces.API;

namespace BusinessEntity.Models.API
{
    public class UserInfo : IUserInfo
    {
        public Dictionary<string, string> UserInformation { get; set; } = new Dictionary<string, string>();
        public string? EncryptedAccessToken { get; set; }
        public Guid UserKey { get; set; }
    }

    public class UserDetail : IUserDetail
    {
        public string? EmailAddress { get; set; }
        public string? PhoneNumber { get; set; }
        public string? ClientId { get; set; }
    }

    public class UserDetailPhoneVerificationRequest : IUserDetailPhoneVerificationRequest
    {
        public IUserDetail? UserDetail { get; set; }
        public string? Otp { get; set; }
        public string? ReferralCode { get; set; }
        public string? AppVersion { get; set; }
    }

    public class UserCriteria : IUserCriteria
    {
        public Guid UserKey { get; set; }
        public string? AppVersion { get; set; }
        public string? ClientId { get; set; }
    }

    public class VerifyOtpResult
    {
        public bool OtpVerified { get; set; }
        public Guid UserKey { get; set; }
        public DateTime? LicenceValidDateTime { get; set; }
    }

    public class UserAuthorizationResult
    {
        public Guid UserKey { get; set; }
        public bool HasValidLicense { get; set; }
        public DateTime LicenseValidTill { get; set; }
    }

    /// <summary>
    /// The server's account details for a user; the application reads none of them.
    /// </summary>
    public class UserAccountDetails
    {
    }
}
