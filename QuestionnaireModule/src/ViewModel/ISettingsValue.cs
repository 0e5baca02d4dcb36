/*
 * Contract that exposes one read-write string property, SettingsValue, with no constraints on its
 * content.
 */
namespace QuestionnaireModule.ViewModel
{
    public interface ISettingsValue
    {
        string SettingsValue { get; set; }
    }
}
