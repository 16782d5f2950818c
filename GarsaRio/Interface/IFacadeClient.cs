/*
 * Declares five of the server calls, so consumers can depend on this abstraction or a substitute
 * instead of FacadeClient; usage reporting is not among them.
 */
using BusinessEntity.Interfaces.API;
using BusinessEntity.Models.API;

namespace GarsaRio.Interface
{
    public interface IFacadeClient
    {
        Task<Guid> GeneratePhoneNumberOtpForNewUser(IUserDetail userDetail);
        Task<VerifyOtpResult> VerifyPhoneNumberOtpForNewUser(IUserDetailPhoneVerificationRequest userDetailPhoneVerificationRequest);
        Task<UserAuthorizationResult> GetUserAuthorizationDetails(IUserCriteria userCriteria);
        Task<bool> HasUserAlreadyUsedFreeLicense(IUserDetail userDetail);
        Task<UserAccountDetails> GetUserInfo(IUserCriteria userCriteria);
    }
}
