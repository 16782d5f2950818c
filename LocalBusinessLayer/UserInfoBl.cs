/*
 * Adds, reads and drops user information by handing each call to a new UserInfoDl, so no
 * data-layer state is held between calls. Failures are logged with this class as the Serilog
 * context and then rethrown unchanged, so callers must still handle them.
 */
using System;
using System.Collections.Generic;
using BusinessEntity.Interfaces.API;
using LocalBusinessLayer.Interfaces;
using LocalDbLayer;
using LocalDbLayer.Interfaces;
using Serilog;
using Utility;

namespace LocalBusinessLayer
{
    public class UserInfoBl : IUserInfoBl
    {
        private readonly Serilog.ILogger _logger;

        public UserInfoBl()
        {
            _logger = Log.ForContext<UserInfoBl>();
        }

        /// <summary>
        /// The dictionary is passed through as given, and its keys and values are not checked or
        /// changed here.
        /// </summary>
        public void AddUserInfo(Dictionary<string, string> userInformations)
        {
            try
            {
                IUserInfoDl userInfoDl = new UserInfoDl();
                userInfoDl.AddUserInfo(userInformations);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while adding user info. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns whatever IUserInfo the data layer produces, and this method adds no default of
        /// its own.
        /// </summary>
        public IUserInfo GetUserInfo()
        {
            try
            {
                IUserInfoDl userInfoDl = new UserInfoDl();
                return userInfoDl.GetUserInfo();
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while getting user info. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }

        public void DropUserInfo()
        {
            try
            {
                IUserInfoDl userInfoDl = new UserInfoDl();
                userInfoDl.DropUserInfo();
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while dropping user info. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }
    }
}
