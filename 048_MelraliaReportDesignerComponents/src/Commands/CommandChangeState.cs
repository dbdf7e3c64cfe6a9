/*
 * Snapshot-based undo for edits to the selected objects. The constructor clones the selection
 * before the edit, and NewState must be called after the edit to capture the after state. Undo and
 * Redo then swap the matching snapshot into the active layer through Layer.ReplaceObjects. When a
 * table cell label is selected and Common._isSaveTable is set, the parent table is captured
 * instead. Any captured table also brings along clones of the tables listed in its
 * RelateTableList.
 */
namespace Melralia.ReportDesigner.Components.Commands
{
    using Melralia.ReportDesigner.Components.Controls.Table;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Layers;
    using System.Collections.Generic;

    public class CommandChangeState : Command
    {
        public int _activeLayerIndex;
        public bool _IsBandSelected;
        public List<ComponentsObject> _listAfter;
        public List<ComponentsObject> _listBefore;

        public CommandChangeState()
        {
        }

        public CommandChangeState(Layers layerList)
        {
            this._activeLayerIndex = layerList.ActiveLayerIndex;
            this.FillList(layerList[this._activeLayerIndex], out this._listBefore);
        }

        /// <summary>
        /// Reads the report template's shared selection list, not the layer argument.
        /// </summary>
        private void FillList(Layer layer, out List<ComponentsObject> listToFill)
        {
            listToFill = new List<ComponentsObject>();
            List<ComponentsObject> selectedObjectList = Common.UxReport.ReportTemplate.SelectedObjectList;
            foreach (ComponentsObject selectedObject in selectedObjectList)
            {
                // Several selected labels of one table produce a single table clone, because the
                // parent Id is checked first. For example, three labels from table T yield T plus
                // its related tables once.
                if (Common._isSaveTable && selectedObject is TableLabel)
                {
                    if (!listToFill.Exists(x => x.Id == selectedObject.Parent.Id))
                    {
                        ControlTable table = selectedObject.Parent.Clone() as ControlTable;
                        listToFill.Add(table);
                        foreach (string id in table.RelateTableList)
                        {
                            // Related Ids that GetComponentFromId cannot resolve are dropped.
                            ControlTable table2 = Common.GetComponentFromId(table, id) as ControlTable;
                            if (table2 != null)
                            {
                                listToFill.Add(table2.Clone());
                            }
                        }
                    }
                }
                else
                {
                    listToFill.Add(selectedObject.Clone());
                    if (selectedObject is ControlTable)
                    {
                        foreach (string id in (selectedObject as ControlTable).RelateTableList)
                        {
                            ControlTable table2 = Common.GetComponentFromId(selectedObject, id) as ControlTable;
                            if (table2 != null)
                            {
                                listToFill.Add(table2.Clone());
                            }
                        }
                    }
                }
            }
        }

        private void ReplaceObjects(Layer layer, List<ComponentsObject> list)
        {
            // Clearing first means that afterwards the selection holds only the restored objects.
            Common.UxReport.UnselectAll();
            Common.UxReport.ReportTemplate.SelectedObjectList.Clear();
            foreach (ComponentsObject componentsObject in list)
            {
                // Cloning keeps the snapshot unchanged, so the same command can be undone and
                // redone again.
                ComponentsObject replacement = componentsObject.Clone();
                layer.ReplaceObjects(replacement);
                if (replacement is ControlTable)
                {
                    ControlTable table = replacement as ControlTable;
                    // If the restored table has selected labels, those labels are selected instead
                    // of the table. Otherwise the table itself is selected.
                    table.SetselectedLabelsFromLabels();
                    if (table.SelectedLabels.Count > 0)
                    {
                        foreach (TableLabel label in table.SelectedLabels)
                        {
                            Common.UxReport.ReportTemplate.SelectedObjectList.Add(label);
                        }
                        continue;
                    }
                    Common.UxReport.ReportTemplate.SelectedObjectList.Add(replacement);
                }
                else
                {
                    Common.UxReport.ReportTemplate.SelectedObjectList.Add(replacement);
                }
            }
        }

        public void NewState(Layers layerList)
        {
            this.FillList(layerList[this._activeLayerIndex], out this._listAfter);
            Common._changeEventCount = 1;
        }

        public override void Redo(Layers list)
        {
            this.ReplaceObjects(list[this._activeLayerIndex], this._listAfter);
        }

        public override void Undo(Layers list)
        {
            this.ReplaceObjects(list[this._activeLayerIndex], this._listBefore);
        }
    }
}
