using System;
using System.Xml;

namespace QMGui
{
	/// <summary>
	/// Summary description for ConfigurationReader.
	/// </summary>
	public class ConfigurationReader
	{
	
		private XmlDocument m_XmlDoc;

		/// <summary>
		/// Loads the whole file at construction. A missing file or bad XML throws from here, not
		/// later from the properties.
		/// </summary>
		public ConfigurationReader(string fileName)
		{
			this.m_XmlDoc = new XmlDocument();
			this.m_XmlDoc.Load(fileName);
		}

		public string DefaultLanguage
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionSettings, ConfigurationNames.SettingsDefaultLanguage);
			}
		}

		/// <summary>
		/// Comes from the running assembly's version, not from the configuration file, so it
		/// changes only when the assembly is rebuilt.
		/// </summary>
		public string DefinitionVersion
		{
			get
			{
				return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string XmlVersion
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleXmlVersion);
			}
		}
			
		public string HomeDirectory
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleHomeDirectory);
			}
		}

		/// <summary>
		/// Every property below reads its value again from the loaded document on each access.
		/// Nothing is cached.
		/// </summary>
		public string TypeId
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleTypeId);
			}
		}

		public string TypeName
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleTypeName);
			}
		}

		public string StartPage
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleStartPage);
			}
		}

		public string LanguageFile
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleLanguageFile);
			}
		}

		public string PrintHandler
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModulePrinthandler);
			}
		}

		public string HelpFilename
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleHelpFilename);
			}
		}

		public string NOAHPrintHandler
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleNoahPrinthandler);
			}
		}

		public string SpecificClassForNoahPrint
		{
			get
			{
				return this.GetConfigValue(ConfigurationNames.SectionModule, ConfigurationNames.ModuleSpecificClassForNoahPrint);
			}
		}

		/// <summary>
		/// The Configuration nodes of the AddIns section: Name is the add-in's name, its Setting's
		/// Value the assembly file beside QMGui.dll.
		/// </summary>
		public XmlNodeList AddIns
		{
			get
			{
				return this.m_XmlDoc.SelectNodes("//" + ConfigurationNames.SectionLegend + "[@Name='" + ConfigurationNames.SectionAddIns + "']/Configuration");
			}
		}

		/// <summary>
		/// Returns the given setting name from the given section in the Xml tree.
		/// </summary>
		/// <param name="sectionName"></param>
		/// <param name="settingName"></param>
		/// <returns></returns>
		private string GetConfigValue(string sectionName, string settingName)
		{
			// A missing node or attribute throws NullReferenceException instead of giving a blank
			// string.
			// The XPath is built by joining strings. A section or setting name that contains a
			// single quote makes the query invalid. The first matching Setting node wins if there
			// are duplicates.
			return this.m_XmlDoc.SelectSingleNode("//" + ConfigurationNames.SectionLegend + "[@Name='"+sectionName+"']/Configuration[@Name='"+settingName+"']/Setting").Attributes.GetNamedItem(ConfigurationNames.Value).Value;
		}
	}
}
