/*
 * Reads and saves code settings by handing each call to a new CodeSettingsDl. Any exception is
 * logged with this class as the Serilog context and then rethrown, so the caller still sees the
 * failure.
 */
using System;
using BusinessEntity.Models.UI;
using LocalBusinessLayer.Interfaces;
using LocalDbLayer;
using LocalDbLayer.Interfaces;
using Serilog;
using Utility;

namespace LocalBusinessLayer
{
    public class CodeSettingsBl : ICodeSettingsBl
    {
        private readonly Serilog.ILogger _logger;

        public CodeSettingsBl()
        {
            _logger = Log.ForContext<CodeSettingsBl>();
        }

        public CodeSettings GetCodeSettings()
        {
            try
            {
                ICodeSettingsDl codeSettingsDl = new CodeSettingsDl();
                return codeSettingsDl.GetCodeSettings();
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while getting code settings. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                // The log entry is written in addition to the rethrow, not instead of it, and the
                // original stack trace is kept.
                throw;
            }
        }

        /// <summary>
        /// The settings object goes to the data layer as given, with no checks made here.
        /// </summary>
        public void SaveCodeSettings(CodeSettings settings)
        {
            try
            {
                ICodeSettingsDl codeSettingsDl = new CodeSettingsDl();
                codeSettingsDl.SaveCodeSettings(settings);
            }
            catch (System.Exception ex)
            {
                _logger.Error("Exception while saving code settings. Exception: " + ExceptionUtility.GetExceptionDetail(ex));
                throw;
            }
        }
    }
}
