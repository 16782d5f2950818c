/*
 * Derives a device identifier from machine name, MAC address and OS version; on any exception it
 * logs the detail and returns a fixed fallback.
 */
#region

using System;
using DeviceId;
using DeviceManagerUtility.Interface;
using Serilog;
using Utility;

#endregion

namespace DeviceManagerUtility;

public class DeviceManager : IDeviceManager
{
    private readonly ILogger _logger;

    public DeviceManager()
    {
        _logger = Log.ForContext<DeviceManager>();
    }

    public string GetDeviceId()
    {
        try
        {
            string deviceId = new DeviceIdBuilder()
                .AddMachineName()
                .AddMacAddress(false, false)
                .AddOsVersion()
                .ToString();

            return deviceId;
        }
        catch (Exception e)
        {
            _logger.Error(
                $"Exception while getting device Id. Exception: {ExceptionUtility.GetExceptionDetail(e)}");
            // Callers never get an exception, and every failing machine reports this same value.
            return "DummyDeviceId";
        }
    }
}
