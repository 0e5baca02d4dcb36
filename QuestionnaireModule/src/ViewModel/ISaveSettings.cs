/*
 * Contract that pairs two save methods with a SettingsSaved event for subscribers to observe.
 */
namespace QuestionnaireModule.ViewModel
{
    using System;

    public interface ISaveSettings
    {
        void SaveSettings();
        void SaveSettingsWithoutClose();
        event EventHandler SettingsSaved;
    }
}
