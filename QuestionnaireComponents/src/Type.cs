/*
 * Defines enums for an action model's mode and its questionnaire type.
 */
namespace QuestionnaireComponents
{
    
    public enum QuestionnaireNoahActionModelMode
    {
        Nothing,
        New,
        Edit,
        ReadOnly
    }
}

namespace QuestionnaireComponents
{
    public enum QuestionnaireNoahActionModelType
    {
        /// <summary>
        /// None is set to -1, so the three listed types keep the values 0 to 2.
        /// </summary>
        None = -1,
        APHAB = 0,
        COSI = 1,
        IOIHA = 2
    }
}
