/*
 * Keeps six nullable questionnaire display and print flags and stores them as XML bytes under a
 * fixed key. Save serializes the whole object with XmlSerializer. Load parses bytes into a
 * temporary instance and copies each flag back through the property setters. Four of the setters
 * (the menu and norms flags) raise ReloadConfig when their value actually changes, so listeners
 * hear about changes made by Load as well as direct sets. The two print flags change silently.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace QuestionnaireComponents
{
    public class QuestionnaireConfigurationData
    {
        /// <summary>
        /// Each flag is nullable, so it has three states: unset (null), true and false. Going from
        /// null to false counts as a change and raises ReloadConfig.
        /// </summary>
        bool? _ShowIOIHAInNewMenu;
        bool? _ShowIOIHANorms;
        bool? _PrintIncludeIOIHAScore;
        bool? _PrintIncludeIOIHANorms;
        bool? _ShowCOSIInNewMenu;
        bool? _ShowAPHABInNewMenu;

        /// <summary>
        /// Static slot that callers can use to share one configuration object. Nothing in this
        /// class assigns it.
        /// </summary>
        public static  QuestionnaireConfigurationData Instance;

        public bool? ShowIOIHAInNewMenu
        {
            get
            {
                return _ShowIOIHAInNewMenu;
            }
            set
            {
                bool? OldVal = _ShowIOIHAInNewMenu;
                _ShowIOIHAInNewMenu = value;

                // Nullable comparison: the event fires only when the value really changes. For
                // example, setting true over true raises nothing.
                if (OldVal != value)
                {
                    // Copying the delegate to a local means a subscriber removed between the null
                    // check and the call cannot turn the call into a null invocation.
                    EventHandler handler = this.ReloadConfig;
                    if (handler != null)
                    {
                        handler(this, new EventArgs());
                    }
                }
            }
        }
        public bool? ShowIOIHANorms
        {
            get
            {
                return _ShowIOIHANorms;
            }
            set
            {
                bool? OldVal = _ShowIOIHANorms;
                _ShowIOIHANorms = value;

                if (OldVal != value)
                {
                    EventHandler handler = this.ReloadConfig;
                    if (handler != null)
                    {
                        handler(this, new EventArgs());
                    }
                }

            }
        }
        public bool? PrintIncludeIOIHAScore
        {
            get
            {
                return _PrintIncludeIOIHAScore;
            }
            set
            {
                // Unlike the display flags, the print flags raise no ReloadConfig, so a change
                // here needs no refresh.
                _PrintIncludeIOIHAScore = value;
            }
        }
        public bool? PrintIncludeIOIHANorms
        {
            get
            {
                return _PrintIncludeIOIHANorms;
            }
            set
            {
                _PrintIncludeIOIHANorms = value;
            }
        }
        public bool? ShowCOSIInNewMenu 
        {
            get 
            {
                return _ShowCOSIInNewMenu;
            }
            set 
            {
                bool? OldVal = _ShowCOSIInNewMenu;
                _ShowCOSIInNewMenu = value;

                if (OldVal != value)
                {
                    EventHandler handler = this.ReloadConfig;
                    if (handler != null)
                    {
                        handler(this, new EventArgs());
                    }
                }

            }
        }
        public bool? ShowAPHABInNewMenu
        {
            get
            {
                return _ShowAPHABInNewMenu;
            }
            set
            {
                bool? OldVal = _ShowAPHABInNewMenu;
                _ShowAPHABInNewMenu = value;

                if (OldVal != value)
                {
                    EventHandler handler = this.ReloadConfig;
                    if (handler != null)
                    {
                        handler(this, new EventArgs());
                    }
                }

            }
        }

        /// <summary>
        /// Raised with empty EventArgs by the four display setters whenever their value changes.
        /// </summary>
        public event EventHandler ReloadConfig;

        /// <summary>
        /// Get-only, so XmlSerializer leaves it out of the saved XML.
        /// </summary>
        public string Key { get { return "QuestionnaireConfigurationData"; } }
        public void Load(byte[] bytes)
        {
            // The temporary instance has no subscribers, so its setters raise nothing during
            // parsing. Null bytes make the MemoryStream constructor throw, and malformed XML makes
            // the serializer throw, before any flag here changes.
            QuestionnaireConfigurationData loaded = (QuestionnaireConfigurationData)DecodeObjectXMLByteArray(bytes, typeof(QuestionnaireConfigurationData));

            // Copying through the setters rather than the fields is what fires ReloadConfig. With
            // up to four changed display flags, one Load can raise the event up to four times,
            // once per flag in this order.
            this.PrintIncludeIOIHANorms = loaded.PrintIncludeIOIHANorms;
            this.PrintIncludeIOIHAScore = loaded.PrintIncludeIOIHAScore;
            this.ShowCOSIInNewMenu = loaded.ShowCOSIInNewMenu;
            this.ShowIOIHANorms = loaded.ShowIOIHANorms;
            this.ShowIOIHAInNewMenu = loaded.ShowIOIHAInNewMenu;
            this.ShowAPHABInNewMenu = loaded.ShowAPHABInNewMenu;
        }
        public byte[] Save()
        {
            // Only public read/write properties are written: the six flags. The event and Key are
            // not.
            return EncodeObjectXMLByteArray(this);
        }


        static byte[] EncodeObjectXMLByteArray(object o)
        {
            XmlSerializer serializer = new XmlSerializer(o.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, o);
                return ms.ToArray();
            }
        }

        static object DecodeObjectXMLByteArray(byte[] ba, Type ObjType)
        {
            XmlSerializer serializer = new XmlSerializer(ObjType);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so the parser fetches no external entities
            // or documents while reading the bytes.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (MemoryStream ms = new MemoryStream(ba))
            using (XmlReader reader = XmlReader.Create(ms, settings))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
