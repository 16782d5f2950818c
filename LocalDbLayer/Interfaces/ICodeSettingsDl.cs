/*
 * Contract for reading and saving the single stored settings record.
 */
using BusinessEntity.Models.UI;

namespace LocalDbLayer.Interfaces
{
    public interface ICodeSettingsDl
    {
        CodeSettings? GetCodeSettings();
        void SaveCodeSettings(CodeSettings settings);
    }
}
