namespace BusinessEntity.Interfaces.API
{
    /// <summary>
    /// The locally stored user entries (encrypted keys and values) and what is read from them.
    /// </summary>
    public interface IUserInfo
    {
        Dictionary<string, string> UserInformation { get; set; }
        string? EncryptedAccessToken { get; set; }
        Guid UserKey { get; set; }
    }

    public interface IUserDetail
    {
        string? EmailAddress { get; set; }
        string? PhoneNumber { get; set; }
        string? ClientId { get; set; }
    }

    public interface IUserDetailPhoneVerificationRequest
    {
        IUserDetail? UserDetail { get; set; }
        string? Otp { get; set; }
        string? ReferralCode { get; set; }
        string? AppVersion { get; set; }
    }

    public interface IUserCriteria
    {
        Guid UserKey { get; set; }
        string? AppVersion { get; set; }
        string? ClientId { get; set; }
    }

    /// <summary>
    /// One usage record sent to the server; no member is read by the application.
    /// </summary>
    public interface IActivityMaster
    {
    }
}
