/*
 * Wraps a remote users API for phone OTP registration, license and access checks, account info,
 * free-license history and usage reporting. Every method takes the same path: build a client, POST
 * its argument as JSON to one fixed route under serverUrl, deserialize the body on a success
 * status, and throw otherwise. A reason phrase of "Blocked Client" becomes BlockedClientException
 * in the two methods that check for it. A failed name lookup becomes InternetConnectionException
 * in the two lookup methods. Errors are logged through the shared logger and rethrown, except when
 * posting usage details, where they are only logged.
 */
using GarsaRio.Interface;
using BusinessEntity.Interfaces.API;
using BusinessEntity.Models.API;
using Serilog;
using System.Configuration;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Utility;
using Utility.ExceptionHelper;

namespace GarsaRio
{
    /// <summary>
    /// Each call builds its own handler and HttpClient against serverUrl with a JSON Accept header,
    /// and both are disposed when the call returns. serverUrl is the program's ServerUrl
    /// appSetting when one is given, else the default below.
    /// </summary>
    public class FacadeClient : IFacadeClient
    {
        /// <summary>
        /// Carries FacadeClient as the Serilog source context; it is set once in the constructor
        /// and shared by every catch block.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Evaluated in the field initializer, so each instance keeps the value it saw when it was
        /// constructed. A value that is not an absolute URI fails only later, at new
        /// Uri(serverUrl), and that failure goes through the call's catch blocks like any other.
        /// </summary>
        private string serverUrl = ConfigurationManager.AppSettings["ServerUrl"] ?? "https://barcodeassistapi.example";

        public FacadeClient()
        {
            _logger = Log.ForContext<FacadeClient>();
        }

        public async Task<Guid> GeneratePhoneNumberOtpForNewUser(IUserDetail userDetail)
        {
            try
            {
                // Redirects are not followed, so a 3xx answer reaches the status check as a
                // non-success status and ends in the else branches instead of being fetched from
                // its new location.
                using (var handler = new HttpClientHandler { AllowAutoRedirect = false })
                {
                    using (HttpClient client = new HttpClient(handler))
                    {
                        // The routes below are relative, so a ServerUrl that ends in a path
                        // segment without a trailing slash has that last segment replaced by
                        // "api/users/..." when the two are combined.
                        client.BaseAddress = new Uri(serverUrl);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // PostAsJsonAsync serializes by the declared type IUserDetail, so only
                        // members declared on that interface are sent, whatever concrete type the
                        // caller passes.
                        var response = await client.PostAsJsonAsync("api/users/GenerateOtpForNewUserRegistration", userDetail).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            // The body must be a JSON string holding text that Guid can parse.
                            // Non-GUID text raises FormatException and a JSON null raises
                            // ArgumentNullException, and the last catch logs and rethrows both.
                            var jsonString = await response.Content.ReadFromJsonAsync<String>();
                            return new Guid(jsonString);
                        }
                        else if("Blocked Client".Equals(response?.ReasonPhrase))
                        {
                            // Chosen by an exact, case-sensitive match on the reason phrase, not
                            // on the status code; any other wording falls through to the generic
                            // exception below.
                            throw new BlockedClientException();
                        }
                        else
                        {
                            throw new Exception("Not able to save user detail.");
                        }
                    }
                }
            }
            catch (BlockedClientException bcEx)
            {
                // Caught ahead of the general handler, so a blocked client is logged once and
                // rethrown as BlockedClientException; a bare throw keeps the original stack trace.
                _logger.Error("Exception while getting license valid date from server. Exception: " + ExceptionUtility.GetExceptionDetail(bcEx));
                throw;
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while sending new user request. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Has no Blocked Client branch: every non-success status becomes the generic exception,
        /// whatever its reason phrase.
        /// </summary>
        public async Task<VerifyOtpResult> VerifyPhoneNumberOtpForNewUser(IUserDetailPhoneVerificationRequest userDetailPhoneVerificationRequest)
        {
            try
            {
                using (var handler = new HttpClientHandler { AllowAutoRedirect = false })
                {
                    using (HttpClient client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(serverUrl);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        var response = await client.PostAsJsonAsync("api/users/VerifyPhoneNumberOtpForNewUserRegistration", userDetailPhoneVerificationRequest).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            // Returns null when the body is the JSON literal null, because nothing
                            // checks the result before it is returned.
                            return await response.Content.ReadFromJsonAsync<VerifyOtpResult>();
                        }
                        else
                        {
                            throw new Exception("Not able to save user detail.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while sending new user request. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        public async Task<UserAuthorizationResult> GetUserAuthorizationDetails(IUserCriteria userCriteria)
        {
            try
            {
                using (var handler = new HttpClientHandler { AllowAutoRedirect = false })
                {
                    using (HttpClient client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(serverUrl);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // Only members declared on IUserCriteria are serialized, for the same
                        // reason as in the OTP request.
                        var response = await client.PostAsJsonAsync("api/users/GetUserLicenseValidationAndAccessListDetail", userCriteria).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            var jsonString = await response.Content.ReadFromJsonAsync<UserAuthorizationResult>();
                            // Copies the caller's UserKey onto the server result, so the returned
                            // object identifies which user it describes. A JSON null body makes
                            // this assignment throw NullReferenceException, which has no inner
                            // exception and so reaches the last catch.
                            jsonString.UserKey = userCriteria.UserKey;
                            return jsonString;
                        }
                        else if ("Blocked Client".Equals(response?.ReasonPhrase))
                        {
                            throw new BlockedClientException();
                        }
                        else
                        {
                            throw new Exception("Not able to verify license details.");
                        }
                    }
                }
            }
            catch (InvalidLicenseException ilEx)
            {
                _logger.Error("Exception while getting license valid date from server. Exception: " + ExceptionUtility.GetExceptionDetail(ilEx));
                throw;
            }
            catch (BlockedClientException bcEx)
            {
                _logger.Error("Exception while getting license valid date from server. Exception: " + ExceptionUtility.GetExceptionDetail(bcEx));
                throw;
            }
            catch (Exception ex) when (ex.InnerException != null && !string.IsNullOrWhiteSpace(ex.InnerException.Message) && ex.InnerException.Message.Contains("The remote name could not be resolved:"))
            {
                // The filter runs before the stack unwinds and matches only when the inner
                // exception's message contains that exact text, the wording of a failed DNS
                // lookup. Such a failure is logged in full and replaced by an
                // InternetConnectionException built with no arguments.
                _logger.Error("Exception while getting license valid date from server. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw new InternetConnectionException();
            }
            catch (Exception ex)
            {
                // Anything else, including the generic non-success exception and JSON parse
                // errors, is logged and rethrown unchanged.
                _logger.Error("Exception while getting license valid date from server. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Has no Blocked Client branch, so a blocked client gets the generic "Not able to get user
        /// information." exception. Its InnerException is null, so the DNS filter skips it and the
        /// last catch logs and rethrows it.
        /// </summary>
        public async Task<UserAccountDetails> GetUserInfo(IUserCriteria userCriteria)
        {
            try
            {
                using (var handler = new HttpClientHandler { AllowAutoRedirect = false })
                {
                    using (HttpClient client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(serverUrl);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        var response = await client.PostAsJsonAsync("api/users/GetUserInfo", userCriteria).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            // A body of the JSON literal null returns null to the caller.
                            return await response.Content.ReadFromJsonAsync<UserAccountDetails>();
                        }
                        else
                        {
                            throw new Exception("Not able to get user information.");
                        }
                    }
                }
            }
            catch (InvalidLicenseException ilEx)
            {
                _logger.Error("Exception while getting user info. Exception: " + ExceptionUtility.GetExceptionDetail(ilEx));
                throw;
            }
            catch (Exception ex) when (ex.InnerException != null && !string.IsNullOrWhiteSpace(ex.InnerException.Message) && ex.InnerException.Message.Contains("The remote name could not be resolved:"))
            {
                _logger.Error("Exception while getting user info from server. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw new InternetConnectionException();
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while getting user info from server. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        public async Task<bool> HasUserAlreadyUsedFreeLicense(IUserDetail userDetail)
        {
            try
            {
                using (var handler = new HttpClientHandler { AllowAutoRedirect = false })
                {
                    using (HttpClient client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(serverUrl);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        var response = await client.PostAsJsonAsync("api/users/HasUserAlreadyUsedFreeLicense", userDetail).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            // The body must be a bare JSON boolean; for example, a body of true
                            // returns true, and anything else throws a JsonException that is
                            // logged and rethrown.
                            return await response.Content.ReadFromJsonAsync<bool>();
                        }
                        else
                        {
                            throw new Exception("Not able to check whether user already used free license.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {   
                _logger.Error("Exception while checking has user already used free license. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Not declared on IFacadeClient, so only callers that hold the concrete FacadeClient type
        /// can reach it.
        /// </summary>
        public async Task AddUserApplicationUsageDetails(List<IActivityMaster> activityMasters)
        {
            try
            {
                using (var handler = new HttpClientHandler { AllowAutoRedirect = false })
                {
                    using (HttpClient client = new HttpClient(handler))
                    {
                        client.BaseAddress = new Uri(serverUrl);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        // Each element is serialized by its declared type IActivityMaster, so
                        // members found only on the concrete class are not sent; an empty list
                        // posts [].
                        var response = await client.PostAsJsonAsync("api/users/AddUserApplicationUsageDetails", activityMasters).ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            // The body is read as a JSON string and discarded; a body that is not
                            // a JSON string throws here and is handled like a failed post.
                            await response.Content.ReadFromJsonAsync<string>();
                        }
                        else
                        {
                            throw new Exception("Not able to save user detail.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown here, unlike the other methods, so the task completes
                // normally and callers cannot tell a failed upload from a successful one.
                _logger.Error("Exception while adding user application usage details. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
            }
        }
    }
}
