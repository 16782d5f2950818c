/*
 * Contract for reading and saving the stored code settings.
 */
using BusinessEntity.Models.UI;

namespace LocalBusinessLayer.Interfaces
{
    public interface ICodeSettingsBl
    {
        CodeSettings GetCodeSettings();
        void SaveCodeSettings(CodeSettings settings);
    }
}
