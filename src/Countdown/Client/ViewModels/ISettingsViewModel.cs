/*
 * Gives access to the Settings in force, which ProgressViewModel reads.
 */
using Client.GUI.Base.Data;

namespace Countdown.Client.ViewModels
{
    public interface ISettingsViewModel
    {
        Settings Settings { get; set; }
    }
}
