namespace DIALOG.CloudFaxReceiver.Ch
{
    /// <summary>
    /// The trade-partner code help under the name InstanceFactory creates it by; it is the same
    /// help as DamCodeHelpV2, which the send dialogs open.
    /// </summary>
    public class DamCodeHelp : DamCodeHelpV2
    {
    }
}
