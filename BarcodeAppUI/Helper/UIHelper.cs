/*
 * Wraps the local user-information business layer for the UI. Any exception from storing or
 * reading user info is logged with its full details and then rethrown, so callers still see the
 * failure.
 */
using BarcodeAppUI.Helper.Interfaces;
using BusinessEntity.Interfaces.API;
using LocalBusinessLayer;
using LocalBusinessLayer.Interfaces;
using Serilog;
using Utility;

namespace BarcodeAppUI.Helper;

public class UIHelper : IUIHelper
{
    private readonly Serilog.ILogger _logger;
    private readonly IUserInfoBl _userInfoBl;
    
    public UIHelper()
    {
        _logger = Log.ForContext<UIHelper>();
        // The business-layer object is created here rather than passed in, so each UIHelper owns
        // its own instance.
        _userInfoBl = new UserInfoBl();
    }

    public void AddLocalUserInfo(Dictionary<string, string> userInformations)
    {
        try
        {
            _userInfoBl.AddUserInfo(userInformations);
        }
        catch (Exception ex)
        {
            _logger.Error($"Exception while adding user local information. Exception: {ExceptionUtility.GetExceptionDetail(ex)}");
            throw;
        }
    }
    
    public IUserInfo? GetUserInfo()
    {
        try
        {
            return _userInfoBl.GetUserInfo();
        }
        catch (Exception ex)
        {
            _logger.Error($"Exception while getting user local information. Exception: {ExceptionUtility.GetExceptionDetail(ex)}");
            throw;
        }
    }
}
