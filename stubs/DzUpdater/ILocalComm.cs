// Stand-in for the vendor updater's local IPC interface (DzUpdater, not served): 042's SydaZaForm only holds a field of this type.
namespace DzUpdater.LocalComm.Interface
{
    /// <summary>
    /// The updater's channel to a running screen; no member is called.
    /// </summary>
    public interface ILocalComm
    {
    }
}
