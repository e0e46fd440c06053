// Stand-in for MahApps.Metro's CustomDialog, which NuGet does not serve here.
namespace MahApps.Metro.Controls.Dialogs
{
    public class CustomDialog : BaseMetroDialog
    {
    }
}
