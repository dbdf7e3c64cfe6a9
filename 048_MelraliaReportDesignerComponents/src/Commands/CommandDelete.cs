/*
 * Snapshot for undoing a delete. The constructor clones the selected objects, skipping
 * BandBackGround and BandForeGround, and adds the other half of any selected group header or
 * footer pair. Redo removes those copies from the active layer, and Undo adds fresh clones back
 * and selects them. If any selected item is a TableLabel, the constructor returns early with
 * HasTableLabel true and an empty copy list.
 */
namespace Melralia.ReportDesigner.Components.Commands
{
    using Melralia.ReportDesigner.Components.Bands;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Controls.Table;
    using Melralia.ReportDesigner.Components.Layers;
    using System.Collections.Generic;

    public class CommandDelete : Command
    {
        public int _activeLayerIndex;
        public List<ComponentsObject> _copyList;
        public bool _hasTableLabel;
        public bool _isSelectedBand;

        public CommandDelete()
        {
        }

        public CommandDelete(Layers list)
        {
            this._copyList = new List<ComponentsObject>();
            this._activeLayerIndex = list.ActiveLayerIndex;
            List<ComponentsObject> items = new List<ComponentsObject>();
            // Works on a copy so that paired bands can be added while the loop below walks the
            // live selection list.
            items.AddRange(Common.UxReport.ReportTemplate.SelectedObjectList);
            foreach (ComponentsObject item in items)
            {
                if (item is TableLabel)
                {
                    this._hasTableLabel = true;
                    return;
                }
            }
            ComponentsObject pairedBand = null;
            foreach (ComponentsObject selectedObject in Common.UxReport.ReportTemplate.SelectedObjectList)
            {
                if (selectedObject is BandGroupFooter)
                {
                    // Selecting a footer pulls in its header. The header is flagged as selected so
                    // that, if it appears later in the loop, it is not added a second time.
                    pairedBand = (selectedObject.Parent as BandData).GetSameGroupHeader(selectedObject as BandGroupFooter);
                    if (!pairedBand.Selected)
                    {
                        pairedBand.Selected = true;
                        items.Add(pairedBand);
                    }
                }
                if (selectedObject is BandGroupHeader)
                {
                    pairedBand = (selectedObject.Parent as BandData).GetSameGroupFooter(selectedObject as BandGroupHeader);
                    if (!pairedBand.Selected)
                    {
                        pairedBand.Selected = true;
                        items.Add(pairedBand);
                    }
                }
            }
            foreach (ComponentsObject item in items)
            {
                // These two band types are not recorded, so Undo never restores them.
                if (!((item is BandBackGround) || (item is BandForeGround)))
                {
                    this._copyList.Add(item.Clone());
                }
            }
            this._hasTableLabel = false;
        }

        public override void Redo(Layers list)
        {
            foreach (ComponentsObject componentsObject in this._copyList)
            {
                list[this._activeLayerIndex].DelAddedCom(componentsObject);
            }
        }

        public override void Undo(Layers list)
        {
            Common.UxReport.UnselectAll();
            foreach (ComponentsObject componentsObject in this._copyList)
            {
                // Re-adds a fresh clone and selects it, so the stored copy stays usable for a
                // later Redo.
                ComponentsObject item = componentsObject.Clone();
                list[this._activeLayerIndex].AddDeletedCom(item);
                Common.UxReport.ReportTemplate.SelectedObjectList.Add(item);
            }
        }

        public bool HasTableLabel
        {
            get
            {
                return this._hasTableLabel;
            }
        }
    }
}
