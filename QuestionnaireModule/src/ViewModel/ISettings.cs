/*
 * Combines the save, reset and close contracts into one, and adds a read-write IsDirty flag.
 */
namespace QuestionnaireModule.ViewModel
{
    public interface ISettings : ISaveSettings, IResetSettings, ICloseSettings
    {
        bool IsDirty { get; set; }
    }
}
