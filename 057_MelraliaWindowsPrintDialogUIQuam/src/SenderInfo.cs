namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk
{
}
