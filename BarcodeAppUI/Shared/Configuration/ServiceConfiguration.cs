using BarcodeAppUI.Forms;
using BarcodeGenerationLayer.Services;
using BusinessEntity.Interfaces.UI;
using LocalBusinessLayer;
using LocalBusinessLayer.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using ServiceLayer.Services;

namespace BarcodeAppUI.Shared.Configuration
{
    /// <summary>
    /// The program's composition root: the real services behind every interface MainForm takes.
    /// </summary>
    public static class ServiceConfiguration
    {
        public static IServiceProvider Services { get; private set; } = null!;

        public static IServiceProvider Build()
        {
            Services = new ServiceCollection()
                .AddSingleton<IBarcodeImageService, BarcodeImageService>()
                .AddSingleton<IQRCodeService, QRCodeService>()
                .AddSingleton<IBarcodeGeneratorService, BarcodeGeneratorService>()
                .AddSingleton<IExcelImportService, ExcelImportService>()
                .AddSingleton<IFileOutputService, FileOutputService>()
                .AddSingleton<ICodeSettingsBl, CodeSettingsBl>()
                .AddSingleton<IActivityLogBl, ActivityLogBl>()
                .AddTransient<MainForm>()
                .BuildServiceProvider();
            return Services;
        }
    }
}
