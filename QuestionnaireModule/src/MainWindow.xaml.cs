using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using QuestionnaireComponents;
using QuestionnaireModule.ViewModel;

namespace QuestionnaireModule
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public QuestionnaireControl ctrl;

        public readonly MainWindowViewModel ViewModel;

        private readonly MenuItem NewMenu = new MenuItem { Header = "New" };

        public MainWindow()
        {
            InitializeComponent();
            ctrl = QCtrl;
            ctrl.Control.OnReportError += (s, e) => { ControlsErrorHandler(s, e); return true; };
            ctrl.Control.InitializeModule();

            ViewModel = new MainWindowViewModel { Control = ctrl.Control };
            DataContext = ViewModel;

            // The record list with the New menu beside it, bound to the view model.
            ActionListControl alc = new ActionListControl();
            alc.SetBinding(ActionListControl.NoahActionsProperty, "NoahActions");
            alc.SetBinding(ActionListControl.SelectedActionProperty, new Binding("SelectedAction") { Mode = BindingMode.TwoWay });
            alc.SetBinding(ActionListControl.SelectedViewProperty, new Binding("SelectedView") { Mode = BindingMode.TwoWay });
            alc.SetBinding(ActionListControl.LanguageIDProperty, "LanguageID");
            alc.SetBinding(ActionListControl.RegionCodeProperty, "RegionCode");
            alc.AddActionCommand = ViewModel.AddActionCommand;
            alc.SaveActionCommand = ViewModel.SaveActionCommand;
            alc.DuplicateActionCommand = ViewModel.DuplicateActionCommand;
            alc.DeleteActionCommand = ViewModel.DeleteActionCommand;
            alc.PrintActionCommand = ViewModel.PrintActionCommand;
            alc.SettingsCommand = ViewModel.SettingsCommand;
            alc.MixedViewCommand = ViewModel.MixedViewCommand;
            alc.DetailViewCommand = ViewModel.DetailViewCommand;
            alc.Error += ControlsErrorHandler;
            Menu menu = new Menu();
            menu.Items.Add(NewMenu);
            DockPanel.SetDock(menu, Dock.Left);
            TopBar.Children.Add(new DockPanel { Children = { menu, alc } });
        }

        /// <summary>
        /// Connects the view model to the host, showing the error when that fails; the shared
        /// settings view model and the New menu are set up from the connection.
        /// </summary>
        public bool Connect()
        {
            MainWindowViewModel.QMConnectRes res = ViewModel.Connect();
            if (res != MainWindowViewModel.QMConnectRes.Ok)
            {
                Utility.ShowErrorMsgBox(res.ToString());
                return false;
            }
            SharedViewModel.Instance.RegionCode = ViewModel.RegionCode;
            SharedViewModel.Instance.LanguageID = ViewModel.LanguageID;
            SharedViewModel.Instance.ManufacturerDataAccess = ViewModel.Model;
            QuestionnaireConfigurationData.Instance.ReloadConfig += (s, e) => BuildNewMenu();
            QuestionnaireConfigurationData.Instance.ReloadConfig += ctrl.Control.ReloadConfigEvent;
            BuildNewMenu();
            return true;
        }

        private void BuildNewMenu()
        {
            NewMenu.Items.Clear();
            foreach (Questionnaire q in ViewModel.GetNewMenuQuestionnaires())
                NewMenu.Items.Add(new MenuItem { Header = q.type.ToString(), Command = ViewModel.AddActionCommand, CommandParameter = q });
        }

        /// <summary>
        /// Restores the placement the window had when it was last closed.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            ScaleFactor.ScaleValue = PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice.M11;
            this.SetPlacement(Properties.Settings.Default.MainWindowPlacement);
        }

        /// <summary>
        /// The read-only record was clicked for editing: the user chooses to edit, copy or start anew.
        /// </summary>
        private bool QCtrl_UserClickedReadOnlyQuestionnaireForEdit(object sender, EventArgs args)
        {
            return ViewModel.EditOrCopy(this);
        }

        private bool QCtrl_AcceleratorN(object sender, EventArgs args)
        {
            ViewModel.AddActionCommand.Execute(null);
            return true;
        }

        private bool QCtrl_AcceleratorP(object sender, EventArgs args)
        {
            ViewModel.PrintActionCommand.Execute(null);
            return true;
        }

        private bool QCtrl_AcceleratorS(object sender, EventArgs args)
        {
            ViewModel.SaveActionCommand.Execute(null);
            return true;
        }

        private void OnHelpCommandExecute(object sender, ExecutedRoutedEventArgs e)
        {
            ctrl.Control.ShowHelp();
        }

        private void CanHelpCommandExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Unsaved answers are offered for saving first (Cancel keeps the window open), then the
        /// control must accept the disconnect; the placement is kept and the host connection closed.
        /// </summary>
        public void MainWindowClosing(object sender, CancelEventArgs e)
        {
            QuestionnaireNoahActionModel action = ViewModel.CurrentAction;
            if (action != null && action.IsDirty && ViewModel.CanSave(action) && !ViewModel.AskAndSave(action)
                || !ViewModel.AcceptToDisconnect())
            {
                e.Cancel = true;
                return;
            }
            Properties.Settings.Default.MainWindowPlacement = this.GetPlacement();
            Properties.Settings.Default.Save();
            ViewModel.Model.Dispose();
        }

        /// <summary>
        /// Shows an error reported by the questionnaire control or the record list.
        /// </summary>
        private void ControlsErrorHandler(object sender, EventArgs eventArgs)
        {
            QMGui.QMGuiEventArgs controlError = eventArgs as QMGui.QMGuiEventArgs;
            Privevex.Noah.ExternalComponents.ErrorEventArgs listError = eventArgs as Privevex.Noah.ExternalComponents.ErrorEventArgs;
            string text = controlError != null ? controlError.ErrorMessage + Environment.NewLine + controlError.ErrorDescription : listError != null ? listError.Message : "";
            MessageBox.Show(this, text, Title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
