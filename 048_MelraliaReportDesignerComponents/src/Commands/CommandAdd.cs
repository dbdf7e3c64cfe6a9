/*
 * Records an addition so it can be undone and redone. The constructor stores the active layer
 * index and clones of the current selection. Undo removes those objects from that layer, and Redo
 * adds fresh clones back and selects them.
 */
namespace Melralia.ReportDesigner.Components.Commands
{
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Layers;
    using System.Collections;

    public class CommandAdd : Command
    {
        public Layer _activeLayer;
        public ArrayList _componentsObjects;
        public bool _isBandAdded;
        public int _layerIndex;

        public CommandAdd()
        {
        }

        public CommandAdd(Layers layers)
        {
            this._layerIndex = layers.ActiveLayerIndex;
            // When UxReport is null, _componentsObjects stays null.
            if (Common.UxReport != null)
            {
                this._componentsObjects = new ArrayList();
                foreach (ComponentsObject selectedObject in Common.UxReport.ReportTemplate.SelectedObjectList)
                {
                    this._componentsObjects.Add(selectedObject.Clone());
                }
            }
        }

        public override void Redo(Layers list)
        {
            Layer layer = list[this._layerIndex];
            Common.UxReport.UnselectAll();
            foreach (ComponentsObject componentsObject in this._componentsObjects)
            {
                // A new clone on each Redo keeps the stored copies out of the layer, so they stay
                // usable for repeated Undo and Redo.
                ComponentsObject item = componentsObject.Clone();
                layer.AddDeletedCom(item);
                Common.UxReport.ReportTemplate.SelectedObjectList.Add(item);
            }
        }

        public override void Undo(Layers list)
        {
            foreach (ComponentsObject componentsObject in this._componentsObjects)
            {
                list[this._layerIndex].DelAddedCom(componentsObject);
                Common.UxReport.ReportTemplate.SelectedObjectList.Clear();
            }
        }
    }
}
