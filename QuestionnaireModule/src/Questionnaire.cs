/*
 * Plain data holder pairing a type value with a list of lcid integers.
 */
using QuestionnaireComponents;
using System.Collections.Generic;

namespace QuestionnaireModule
{
    public class Questionnaire
    {
        public QuestionnaireNoahActionModelType type;
        public List<int> lcid;
    }
}
