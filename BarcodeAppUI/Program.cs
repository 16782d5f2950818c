using BarcodeAppUI.Shared.Configuration;
using DeviceManagerUtility;
using EasyAccountApp;
using ServiceLayer.Logging;

namespace BarcodeAppUI
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            AppLogger.Configure();
            Application.ApplicationExit += (_, _) => AppLogger.CloseAndFlush();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ServiceConfiguration.Build();
            Application.Run(new NewUserRegistrationForm(new DeviceManager().GetDeviceId()));
        }
    }
}
