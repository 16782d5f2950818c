/*
 * Declares adding local user information from string pairs and reading user info.
 */
using BusinessEntity.Interfaces.API;
using System.Collections.Generic;

namespace BarcodeAppUI.Helper.Interfaces
{
    public interface IUIHelper
    {
        void AddLocalUserInfo(Dictionary<string, string> userInformations);
        IUserInfo GetUserInfo();
    }
}
