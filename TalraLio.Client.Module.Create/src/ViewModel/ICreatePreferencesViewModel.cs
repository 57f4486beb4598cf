/*
 * Settings page contract exposing the two wizard preferences plus flags for enabling the page and
 * the dictation wizard preference.
 */
using TalraLio.Client.Common.Infrastructure.Interfaces;

namespace TalraLio.Client.Module.Create.ViewModel
{
    public interface ICreatePreferencesViewModel : ISettingsContentViewModel
    {
        bool ShowWizardFromDictations { get; set; }
        bool ShowWizardFromHubRibbon { get; set; }
        bool Enabled { get; set; }
        bool ShowWizardFromDictationsPreferenceEnabled { get; set; }
    }
}
