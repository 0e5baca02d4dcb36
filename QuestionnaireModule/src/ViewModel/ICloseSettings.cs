/*
 * Contract that exposes a single CloseSettingsView event; implementers decide when it fires.
 */
namespace QuestionnaireModule.ViewModel
{
    using System;

    public interface ICloseSettings
    {
        event EventHandler CloseSettingsView;
    }
}
