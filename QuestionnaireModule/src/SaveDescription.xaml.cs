/*
 * A dialog that shows a record's description and creation date, with a language ID, and lets the
 * user choose OK, Discard or Cancel. It binds to itself and raises PropertyChanged for each shown
 * value. OK sets DialogResult true, while Discard and Cancel both set it false, so only
 * DiscardPressed tells those two apart.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.Generic;
using Privevex.Noah.BaseAPI.Data;
using QuestionnaireComponents;

// This Screen is used to prompt Customer for description when selecting Save as
namespace QuestionnaireModule
{
    /// <summary>
    /// Interaction logic for SaveDescription.xaml
    /// </summary>

    public partial class SaveDescription : Window, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        #region properties
        private int _languageID;
        public int LanguageID
        {
            get { return _languageID; }
            set
            {
                _languageID = value;
                OnPropertyChanged("LanguageID");
            }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        private DateTime _createDate;
        /// <summary>
        /// The backing field is not nullable, so a null value is stored as DateTime.MinValue; the
        /// getter therefore never returns null, and bindings see that minimum date instead.
        /// </summary>
        public DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value.GetValueOrDefault();
                OnPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// Raises no change notification, and only the Discard handler sets it to true.
        /// </summary>
        private bool _discardPressed = false;
        public bool DiscardPressed
        {
            get { return _discardPressed; }
            set
            {
                _discardPressed = value;
            }
        }
        #endregion properties
        /// <summary>
        /// Constructor
        /// </summary>
        public SaveDescription(int LangID, QuestionnaireNoahActionModel actionModel)
        {
            InitializeComponent();
            // The window's bindings read the properties below from this object.
            DataContext = this;

            LanguageID = LangID;

            Description = actionModel.ModelDescription;
            CreateDate = actionModel.ModelCreateDate;

        }

        /// <summary>
        /// HANDLER METHODS
        /// </summary>
        private void OnOK_Clicked(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult requires the window to have been opened with ShowDialog, and
            // that call then returns this result.
            this.DialogResult = true;
            this.Close();
        }
        private void OnDiscard_Clicked(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            DiscardPressed = true;
            this.Close();
        }

        private void OnCancel_Clicked(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so that a handler removed after the check cannot leave a null
            // delegate to call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
