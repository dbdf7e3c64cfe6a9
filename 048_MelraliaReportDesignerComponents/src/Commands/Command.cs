/*
 * Base for undoable edit steps. Each subclass stores snapshots and reapplies them to a Layers
 * collection in Redo or Undo. The XmlInclude list tells the serializer about the listed
 * subclasses.
 */
namespace Melralia.ReportDesigner.Components.Commands
{
    using Melralia.ReportDesigner.Components.Layers;
    using Melralia.ReportDesigner.Components.ReportFrame;
    using System.Xml.Serialization;

    [XmlInclude(typeof(CommandControlListChangeState)), XmlInclude(typeof(CommandAdd)), XmlInclude(typeof(CommandChangeState)), XmlInclude(typeof(CommandDelete)), XmlInclude(typeof(CommandGroupChange)), XmlInclude(typeof(ReportTemplate))]
    public abstract class Command
    {
        protected Command()
        {
        }

        public abstract void Redo(Layers list);
        public abstract void Undo(Layers list);
    }
}
