/*
 * Contract with two parameterless reset operations; implementers define how Reset and
 * ResetToDefault differ.
 */
namespace QuestionnaireModule.ViewModel
{
    public interface IResetSettings
    {
        void Reset();
        void ResetToDefault();
    }
}
