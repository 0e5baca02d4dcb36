/*
 * Backs a WPF list of action records whose data and commands are supplied through dependency
 * properties. Changing SelectedView updates the two check flags and runs the matching view
 * command. Assigning NoahActions sets IsDeleteActionEnabled and rewrites each record's Caption to
 * the text GetAttribute extracts. Changing SelectedAction passes the previous selection to
 * SaveActionCommand. Expanders headed Import or Export ask for confirmation before a left click,
 * F3 or F5 reaches them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Privevex.Noah.ExternalComponents;
using ControlsErrorEventHandler = Privevex.Noah.ExternalComponents.ControlsErrorEventHandler;
using ErrorEventArgs = Privevex.Noah.ExternalComponents.ErrorEventArgs;
using MessageBox = Privevex.Noah.ExternalComponents.Common.MessageBox;
using MessageBoxButton = Privevex.Noah.ExternalComponents.MessageBoxButton;
using MessageBoxResult = Privevex.Noah.ExternalComponents.MessageBoxResult;
using NoahActionModel = QuestionnaireComponents.QuestionnaireNoahActionModel;

namespace QuestionnaireModule
{
    /// <summary>
    /// Interaction logic for ActionListControl.xaml
    /// </summary>
    public partial class ActionListControl : UserControl
    {
        #region "Fields"

        //Creates the object for dispatcher
        private Dispatcher _dispatcher;

        #region Dependency Properties
        /// <summary>
        /// Every command property defaults to null; ViewChanged and OnSelectedActionChanged reach
        /// them through null-conditional calls, so an unbound command is skipped.
        /// </summary>
        public static readonly DependencyProperty MixedViewCommandProperty = DependencyProperty.Register("MixedViewCommand", typeof(ICommand), typeof(ActionListControl),
              new PropertyMetadata(null));

        public static readonly DependencyProperty DetailViewCommandProperty = DependencyProperty.Register("DetailViewCommand", typeof(ICommand), typeof(ActionListControl),
                                                        new PropertyMetadata(null));

        public static readonly DependencyProperty LanguageIDProperty = DependencyProperty.Register("LanguageID",
                                                                                                    typeof(int),
                                                                                                    typeof(ActionListControl),
                                                                                                    new PropertyMetadata(0));
        public static readonly DependencyProperty RegionCodeProperty = DependencyProperty.Register("RegionCode",
                                                                                                    typeof(int),
                                                                                                    typeof(ActionListControl),
                                                                                                    new PropertyMetadata(0));

        public static readonly DependencyProperty AddActionCommandProperty = DependencyProperty.Register("AddActionCommand", typeof(ICommand), typeof(ActionListControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty SaveActionCommandProperty = DependencyProperty.Register("SaveActionCommand", typeof(ICommand), typeof(ActionListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty DuplicateActionCommandProperty = DependencyProperty.Register("DuplicateActionCommand", typeof(ICommand), typeof(ActionListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty DeleteActionCommandProperty = DependencyProperty.Register("DeleteActionCommand", typeof(ICommand), typeof(ActionListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty PrintActionCommandProperty = DependencyProperty.Register("PrintActionCommand", typeof(ICommand), typeof(ActionListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty SettingsCommandProperty = DependencyProperty.Register("SettingsCommand", typeof(ICommand), typeof(ActionListControl), new PropertyMetadata(null));

        public static readonly DependencyProperty IsCheckedMixedViewProperty =
            DependencyProperty.Register("IsCheckedMixedView",
                                        typeof(bool),
                                        typeof(ActionListControl),
                                        new PropertyMetadata(false));

        public static readonly DependencyProperty IsCheckedDetailViewProperty =
            DependencyProperty.Register("IsCheckedDetailView",
                                        typeof(bool),
                                        typeof(ActionListControl),
                                        new PropertyMetadata(false));

        /// <summary>
        /// WPF calls OnSelectedViewChanged only when the value actually changes, so the default
        /// ViewType never triggers it and both check flags stay false until the first real change.
        /// </summary>
        public static readonly DependencyProperty SelectedViewProperty =
            DependencyProperty.Register("SelectedView",
                                        typeof(ViewType),
                                        typeof(ActionListControl),
                                        new PropertyMetadata(default(ViewType), OnSelectedViewChanged));

        public static readonly DependencyProperty IsDeleteActionEnabledProperty =
            DependencyProperty.Register("IsDeleteActionEnabled",
                                        typeof(bool),
                                        typeof(ActionListControl),
                                        new PropertyMetadata(false));
        /// <summary>
        /// The callback fires only when a different collection object is assigned, not when items
        /// are added to or removed from the current one, so later items keep their raw Caption and
        /// IsDeleteActionEnabled is not recomputed.
        /// </summary>
        public static readonly DependencyProperty NoahActionsProperty = DependencyProperty.Register("NoahActions", typeof(ObservableCollection<NoahActionModel>), typeof(ActionListControl), new UIPropertyMetadata(null, OnNoahActionsChanged));

        /// <summary>
        /// Each change hands the previously selected record to SaveActionCommand, so leaving a
        /// record saves it.
        /// </summary>
        public static readonly DependencyProperty SelectedActionProperty = DependencyProperty.Register("SelectedAction",
                typeof(NoahActionModel),
                typeof(ActionListControl),
                new UIPropertyMetadata(null, OnSelectedActionChanged));
        #endregion

        #endregion

        #region "Public Events"

        /// <summary>
        /// Raised by OnErrorHandler; arguments that are not ErrorEventArgs reach handlers as null.
        /// </summary>
        public event ControlsErrorEventHandler Error;

        #endregion

        #region Public Properties
        public ICommand MixedViewCommand
        {
            get { return (ICommand)GetValue(MixedViewCommandProperty); }
            set { SetValue(MixedViewCommandProperty, value); }
        }

        public ICommand DetailViewCommand
        {
            get { return (ICommand)GetValue(DetailViewCommandProperty); }
            set { SetValue(DetailViewCommandProperty, value); }
        }

        public int LanguageID
        {
            get { return (int)GetValue(LanguageIDProperty); }
            set { SetValue(LanguageIDProperty, value); }
        }

        public int RegionCode
        {
            get { return (int)GetValue(RegionCodeProperty); }
            set { SetValue(RegionCodeProperty, value); }
        }

        public ICommand AddActionCommand
        {
            get { return (ICommand)GetValue(AddActionCommandProperty); }
            set { SetValue(AddActionCommandProperty, value); }
        }

        public ICommand SaveActionCommand
        {
            get { return (ICommand)GetValue(SaveActionCommandProperty); }
            set { SetValue(SaveActionCommandProperty, value); }
        }


        public ICommand DuplicateActionCommand
        {
            get { return (ICommand)GetValue(DuplicateActionCommandProperty); }
            set { SetValue(DuplicateActionCommandProperty, value); }
        }

        public ICommand DeleteActionCommand
        {
            get { return (ICommand)GetValue(DeleteActionCommandProperty); }
            set { SetValue(DeleteActionCommandProperty, value); }
        }

        public ICommand PrintActionCommand
        {
            get { return (ICommand)GetValue(PrintActionCommandProperty); }
            set { SetValue(PrintActionCommandProperty, value); }
        }

        public ICommand SettingsCommand
        {
            get { return (ICommand)GetValue(SettingsCommandProperty); }
            set { SetValue(SettingsCommandProperty, value); }
        }

        public bool IsCheckedMixedView
        {
            get { return (bool)GetValue(IsCheckedMixedViewProperty); }
            set { SetValue(IsCheckedMixedViewProperty, value); }
        }

        public bool IsCheckedDetailView
        {
            get { return (bool)GetValue(IsCheckedDetailViewProperty); }
            set { SetValue(IsCheckedDetailViewProperty, value); }
        }

        public ViewType SelectedView
        {
            get { return (ViewType)GetValue(SelectedViewProperty); }
            set { SetValue(SelectedViewProperty, value); }
        }

        public bool IsDeleteActionEnabled
        {
            get { return (bool)GetValue(IsDeleteActionEnabledProperty); }
            set { SetValue(IsDeleteActionEnabledProperty, value); }
        }
        public ObservableCollection<NoahActionModel> NoahActions
        {
            get { return (ObservableCollection<NoahActionModel>)GetValue(NoahActionsProperty); }
            set { SetValue(NoahActionsProperty, value); }
        }

        public NoahActionModel SelectedAction
        {
            get { return (NoahActionModel)GetValue(SelectedActionProperty); }
            set { SetValue(SelectedActionProperty, value); }
        }

        #endregion

        #region "Constructor"

        public ActionListControl()
        {
            InitializeComponent();
        }

        #endregion

        #region "Private events"

        private static void OnSelectedViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ActionListControl actionControl)
            {
                ViewType viewType = (ViewType)e.NewValue;

                actionControl.ViewChanged(viewType);
            }
        }

        /// <summary>
        /// Any value other than Mixed is treated as Detail. The flags are set before the command
        /// runs, so the command sees the new check state.
        /// </summary>
        private void ViewChanged(ViewType viewType)
        {
            if (viewType == ViewType.Mixed)
            {
                IsCheckedMixedView = true;
                IsCheckedDetailView = false;

                // Choosing Mixed runs MixedViewCommand, and choosing Detail runs
                // DetailViewCommand. CanExecute is queried with null, but Execute receives the new
                // view type.
                if (MixedViewCommand?.CanExecute(null) == true)
                {
                    MixedViewCommand.Execute(viewType);
                }
            }
            else
            {
                IsCheckedDetailView = true;
                IsCheckedMixedView = false;

                if (DetailViewCommand?.CanExecute(null) == true)
                {
                    DetailViewCommand.Execute(viewType);
                }
            }
        }

        /// <summary>
        /// e.NewValue may be null. A collection holding only null entries counts as empty and
        /// disables delete.
        /// </summary>
        private static void OnNoahActionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ActionListControl actionListControl)
            {
                ObservableCollection<NoahActionModel> noahActions = (ObservableCollection<NoahActionModel>)e.NewValue;

                if (noahActions != null && noahActions.Any(a => a != null))
                {
                    actionListControl.IsDeleteActionEnabled = true;

                    // The captions are overwritten on the records themselves. ToList takes a
                    // snapshot, and GetAttribute returns an already extracted caption unchanged,
                    // so assigning the same records again does no harm unless a caption itself
                    // contains "Caption=".
                    noahActions.Where(a => a != null).ToList().ForEach(a => a.Caption = GetAttribute(a.Caption));
                }
                else
                {
                    actionListControl.IsDeleteActionEnabled = false;
                }
            }
        }

        private static void OnSelectedActionChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            if (d is ActionListControl actionListControl)
            {
                // OldValue is null on the first selection, so the command can receive null.
                // CanExecute is not consulted here, unlike in ViewChanged.
                actionListControl.SaveActionCommand?.Execute(args.OldValue);
            }
        }

        #endregion "EventHandler"

        #region "Private Methods"

        /// <summary>
        /// ConfirmExpand compares these strings with Header.ToString(), so only a header whose text
        /// exactly matches one of them triggers a prompt.
        /// </summary>
        private const string ExcelButtonImportCaption = "Import";
        private const string ExcelButtonExportCaption = "Export";

        /// <summary>
        /// A text of the module's global resources (one resource file per class key).
        /// </summary>
        private static T GetGlobalResourceObject<T>(string classKey, string resourceKey)
        {
            // Each call builds a new ResourceManager over the resource set named
            // "QuestionnaireModule." plus classKey in this assembly. For a reference type such as
            // string, a missing key gives null; for a value type, the cast of null throws.
            return (T)new System.Resources.ResourceManager("QuestionnaireModule." + classKey, typeof(ActionListControl).Assembly).GetObject(resourceKey);
        }

        /// <summary>
        /// The list's text of a record: the value of its "Caption=" attribute (attributes end with
        /// ';'), or the text itself when it has none, so a caption already taken out stays as it is.
        /// </summary>
        public static string GetAttribute(string attributes)
        {
            // A null input gives -1 and is returned as null. The first match counts, including one
            // inside a longer key. For example, "Name=A;Caption=Test;X=1" has "Caption=" at index
            // 7, so Substring(15) is "Test;X=1" and splitting on ';' gives "Test". Without a ';'
            // after it, the rest of the string is returned.
            int i = attributes == null ? -1 : attributes.IndexOf("Caption=");
            return i < 0 ? attributes : attributes.Substring(i + 8).Split(';')[0];
        }

        private bool CanSwitchAction()
        {
            return true;
        }

        /// <summary>
        /// Only ErrorEventArgs survive the as-cast; any other EventArgs is passed as null.
        /// </summary>
        private void OnErrorHandler(EventArgs eventargs)
        {
            Error?.Invoke(this, eventargs as ErrorEventArgs);
        }

        /// <summary>
        /// Returns false only when the user answers No to the Import or Export warning. Any other
        /// answer, and any other header, lets the expander act. A null Header throws at ToString.
        /// </summary>
        private bool ConfirmExpand(Expander sender)
        {
            if (sender.Header.ToString() == ExcelButtonImportCaption)
            {
                if (MessageBox.Show(
                    GetGlobalResourceObject<string>("QUESTIONNAIRESCREEN", "IMPORTQUESTIONNAIREWARNINGMSG"),
                    GetGlobalResourceObject<string>("COMMONBUTTONS", "CAPTION_OPEN"), MessageBoxButton.YesNo) ==
                    MessageBoxResult.No)
                    return false;
                return true;
            }

            if (sender.Header.ToString() == ExcelButtonExportCaption)
            {
                if (MessageBox.Show(
                        GetGlobalResourceObject<string>("QUESTIONNAIRESCREEN", "EXPORTQUESTIONNAIREWARNINGMSG"),
                        GetGlobalResourceObject<string>("COMMONBUTTONS", "CAPTION_SAVE"), MessageBoxButton.YesNo) ==
                    MessageBoxResult.No)
                    return false;

                return true;
            }

            return true;
        }

        /// <summary>
        /// F3 and F5 are the only keys checked, and only they prompt; marking the tunnelling event
        /// handled stops the Expander from acting on the key.
        /// </summary>
        private void Expander_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.F3 || e.Key == Key.F5) && !ConfirmExpand((Expander)sender))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Preview events tunnel through the Expander for any press inside it, so a click in its
        /// content also shows the prompt under an Import or Export header.
        /// </summary>
        private void Expander_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!ConfirmExpand((Expander)sender))
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
