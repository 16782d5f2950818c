/*
 * Contract to store user information as string key-value pairs, read it back, and drop it.
 */
using System.Collections.Generic;
using BusinessEntity.Interfaces.API;

namespace LocalBusinessLayer.Interfaces
{
    public interface IUserInfoBl
    {
        void AddUserInfo(Dictionary<string, string> userInformations);
        IUserInfo GetUserInfo();
        void DropUserInfo();
    }
}
