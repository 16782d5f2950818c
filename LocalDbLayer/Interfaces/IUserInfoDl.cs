/*
 * Contract for storing, reading and clearing locally cached user key-value information.
 */
using BusinessEntity.Interfaces.API;

namespace LocalDbLayer.Interfaces
{
    public interface IUserInfoDl
    {
        void AddUserInfo(Dictionary<string, string> userInformations);
        IUserInfo? GetUserInfo();
        void DropUserInfo();
    }
}
