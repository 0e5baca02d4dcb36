using System;
using System.IO;
using System.Xml;

namespace QuestionnaireComponents
{
    public static class QuestionnaireAction
    {
        /// <summary>
        /// The type of a record's questionnaire, read from its public blob (the Schemas.Questionnaire
        /// XML): /Questionnaire/HeaderInformation/TypeId, a number or name of the type. None when the blob holds no type.
        /// </summary>
        public static QuestionnaireNoahActionModelType GetQuestionnaireTypeInPublicBlob(byte[] PublicBlob)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(PublicBlob));
            XmlNode typeId = doc.SelectSingleNode("/Questionnaire/HeaderInformation/TypeId");
            QuestionnaireNoahActionModelType type;
            if (typeId == null || !Enum.TryParse(typeId.InnerText.Trim(), true, out type))
                return QuestionnaireNoahActionModelType.None;
            return type;
        }
    }
}
