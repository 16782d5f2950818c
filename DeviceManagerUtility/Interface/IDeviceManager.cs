/*
 * Contract for getting a string that identifies the current device.
 */
namespace DeviceManagerUtility.Interface;

public interface IDeviceManager
{
    string GetDeviceId();
}
