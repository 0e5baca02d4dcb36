using System;
using System.Xml.Serialization;

namespace Schemas
{

	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class Questionnaire 
	{
		
		/// <remarks/>
		public QuestionnaireHeaderInformation HeaderInformation;
		
		/// <remarks/>
		public QuestionnaireUserInput UserInput;
		
		/// <remarks/>
		public QuestionnaireTypeSpecificData TypeSpecificData;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string VersionNo;
	}

	/// <remarks/>
	public class QuestionnaireHeaderInformation 
	{
		/// <remarks/>
		public string TypeId;
		
		/// <remarks/>
		public string Version;
	}

	/// <remarks/>
	public class QuestionnaireTypeSpecificData 
	{
		
		/// <remarks/>
		[XmlText(DataType="base64Binary")]
		public byte[] Value;
	}

	/// <remarks/>
	public class QuestionnaireUserInput 
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Information", IsNullable=false)]
		public QuestionnaireUserInputInformation[] GeneralInformations;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Question", IsNullable=false)]
		public QuestionnaireUserInputQuestion[] Questions;
	}

	/// <remarks/>
	public class QuestionnaireUserInputInformation 
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Id;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value;
	}

	/// <remarks/>
	public class QuestionnaireUserInputQuestion 
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Information")]
		public QuestionnaireUserInputQuestionInformation[] Information;

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Answer", IsNullable=false)]
		public QuestionnaireUserInputQuestionAnswer[] Answers;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Id;
	}

	/// <remarks/>
	public class QuestionnaireUserInputQuestionInformation 
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Id;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value;
	}

	/// <remarks/>
	public class QuestionnaireUserInputQuestionAnswer 
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Id;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value;
	}
}
