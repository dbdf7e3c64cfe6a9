namespace Melralia.Windows.Print.Dialog.UI.Quamevel
{
    /// <summary>The look of the print dialog.</summary>
    public enum PrintDialogTheme { Splus, SmartA }
}
