using System;
using System.Collections;
using System.IO;

namespace QMGui
{
	/// <summary>
	/// This class is used to read the content of textfiles.
	/// This is a common class used by the QM Gui and the printhandler for questionnaires. 
	/// </summary>
	public class LanguageReader
	{
		#region Variables
		/// <summary>
		/// Maps cell 2 (key) to cell 3 (text) for the rows picked by LoadQ.
		/// </summary>
		private SortedList m_LanguageDictionary;
		
		private string m_FileName;
		private string m_Culture;
		private int m_CultureIndex;
		private int m_NumberOfCells;
		private string m_Separator; 
		private StreamReader m_StreamReader;
		#endregion

		public LanguageReader()
		{
			this.m_LanguageDictionary = new SortedList();
			this.m_Culture = "";
			this.m_Separator = "";
		}

		/// <summary>
		/// Opens a textfile and sets the given culture.
		/// </summary>
		/// <param name="fileName">Path and Filename</param>
		/// <param name="culture">System.Globalization</param>
		public void Open(string fileName, string culture)
		{
			this.m_FileName = fileName;
			this.m_Culture = culture;
			this.m_StreamReader = new StreamReader(fileName);
		}

		/// <summary>
		/// Loads all cells according to the given type and culture.
		/// </summary>
		/// <param name="type">1033,1034,2052,...</param>
		public void LoadQ(string filename, string culture, string type)
		{
			this.m_FileName = filename;
			this.m_Culture = culture;

			StreamReader r = new StreamReader(this.m_FileName);
			string line;

			// The file is closed also when a row throws.
			try
			{
				while((line=r.ReadLine())!=null)
				{
					string[] values = this.Split(line);

					if(values.Length == 0)
						continue;
				
					if(values[this.m_CultureIndex] == type)
					{
						try
						{
							// SortedList rejects a duplicate key with ArgumentException, and that
							// exception is passed on to the caller. A row with fewer than four cells
							// throws IndexOutOfRangeException.
							this.m_LanguageDictionary.Add(values[2], values[3]);
						}
						catch(Exception e)
						{
							throw e;
						}
					}
				}
			}
			finally
			{
				r.Close();
			}
		}

		public void Close()
		{
			// After Close, TranslatedTexts returns null until a new instance is made.
			if(this.m_StreamReader != null)
				this.m_StreamReader.Close();

			this.m_StreamReader = null;
			this.m_LanguageDictionary = null;
		}

		#region Properties
		/// <summary>
		/// Returns all loaded languages in our year design. 
		/// </summary>
		public SortedList TranslatedTexts
		{
			get
			{
				return this.m_LanguageDictionary;
			}
		}
		#endregion

		#region privatefunctions

		/// <summary>
		/// Reads each line and returns an array of strings wich represent the cells of this line.
		/// </summary>
		/// <returns></returns>
		public string[] ReadLine()
		{
			string line;
			
			if((line = this.m_StreamReader.ReadLine()) == null)
				return null;

			// Called before Split on the same line, because Split may clear m_Culture and
			// Initialize checks it.
			this.Initialize(line);	// Initializing properties created to simplyfy this class.
			return this.Split(line);
		}

		private void Initialize(string line)
		{
			string[] values = this.Split(line);
			this.m_NumberOfCells = values.Length;
			
			if(this.m_NumberOfCells > 0 && this.m_Culture != null)
			{
				try
				{
					// The column index depends on the first character of the file name after the
					// last backslash. A non-digit there makes int.Parse throw, the exception is
					// swallowed, and the previous index is kept.
					switch(int.Parse(this.m_FileName.Substring(this.m_FileName.LastIndexOf("\\")+1,1)))
					{
						case 1:		 this.m_CultureIndex = 13;
							break;

						case 2:	//	First-line (column naming) is introducted.
						{
							if(this.m_FileName.Substring(this.m_FileName.LastIndexOf("\\")+1,2)=="2\\")
								this.m_CultureIndex = 2;
							else
								this.m_CultureIndex = 18;
						}break;

						case 3:	//	Transcription Options
							this.m_CultureIndex = 1;
							break;

						case 4:	//	Transcription Logging is introducted
							this.m_CultureIndex = 2; 
							break;
					}
				}
				catch
				{}
			}//	this.m_Culture == null for the first line of each file. 
		}


		private string[] Split(string line)
		{
			// Example: the line "a","b" becomes "a"%separator%"b". Splitting on the marker gives
			// the cells "a and b", so the outer quotes stay on the first and last cell.
			this.m_Separator = "\",\"";
			int pos;

			while((pos = line.IndexOf(this.m_Separator)) != -1)
			{
				line = line.Substring(0,pos) + "\"%separator%\"" + line.Substring(pos+this.m_Separator.Length);
			}

			// A leading triple quote is stripped before splitting.
			if(line.Length > 2 && line.Substring(0,3)=="\"\"\"")
			{
				line = line.Substring(3);
			}

			if(line.IndexOf("\"%separator%\"") != -1)
			{
				this.m_Separator = "\"%separator%\"";
			}
			else
			{
				// A line with no "," separator counts as empty. It returns no cells and clears
				// m_Culture.
				this.m_Separator = "";
				this.m_Culture = "";

				return new string[0];
			}

			string[] values = line.Split(new string[] { this.m_Separator }, StringSplitOptions.None);

			pos = 0;

			while(pos < values.Length)
			{
				values[pos] = values[pos].Trim();
				// A pipe in a cell stands for a comma, because a literal comma inside a cell would
				// be confused with the separator.
				values[pos] = values[pos].Replace("|", ",");
				pos++;
			}

			return values;
		}
		#endregion

	}
}
