/*
 * Undo and redo for a band's grouping lists. The constructor records the groups of the band that
 * owns the first selected control, and NewState records them again after the edit. Undo or Redo
 * pass a copy of the matching snapshot to Layer.ReplaceGroupControlList together with that band's
 * Id. Only Id lists are stored, never controls.
 */
namespace Melralia.ReportDesigner.Components.Commands
{
    using Melralia.ReportDesigner.Components;
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.Layers;
    using System.Collections.Generic;

    public class CommandControlListChangeState : Command
    {
        public int _activeLayerIndex;
        public List<List<string>> _listAfter;
        public List<List<string>> _listBefore;
        /// <summary>
        /// Set by FillList, so the NewState call overwrites it with the band of the selection at
        /// that moment.
        /// </summary>
        public string _parentBandID;

        public CommandControlListChangeState()
        {
        }

        public CommandControlListChangeState(Layers layerList)
        {
            this._activeLayerIndex = layerList.ActiveLayerIndex;
            this.FillList(layerList[this._activeLayerIndex], out this._listBefore);
        }

        /// <summary>
        /// The copy lets the layer keep or change the lists it receives without altering the stored
        /// snapshot.
        /// </summary>
        private List<List<string>> ClonePackingList(List<List<string>> packingList)
        {
            List<List<string>> list = new List<List<string>>();
            foreach (List<string> ids in packingList)
            {
                list.Add(new List<string>(ids.ToArray()));
            }
            return list;
        }

        private void FillList(Layer layer, out List<List<string>> listToFill)
        {
            listToFill = new List<List<string>>();
            List<ComponentsObject> selectedObjectList = Common.UxReport.ReportTemplate.SelectedObjectList;
            // Leaves the list empty, and the band Id unchanged, when the selection is null or
            // empty or its first item is not a control.
            if ((selectedObjectList != null) && ((selectedObjectList.Count != 0) && (selectedObjectList[0] is ControlObject)))
            {
                ControlObject selectedControl = selectedObjectList[0] as ControlObject;
                // Records groups only when the control sits directly in a BandObject.
                if (selectedControl.Parent is Melralia.ReportDesigner.Components.Bands.BandObject)
                {
                    this._parentBandID = selectedControl.Parent.Id;
                    listToFill.AddRange(((Melralia.ReportDesigner.Components.Bands.BandObject) selectedControl.Parent).ControlList.ClonePackingList());
                }
            }
        }

        public void NewState(Layers layerList)
        {
            this.FillList(layerList[this._activeLayerIndex], out this._listAfter);
        }

        public override void Redo(Layers list)
        {
            this.ReplaceObjects(list[this._activeLayerIndex], this._listAfter);
        }

        private void ReplaceObjects(Layer layer, List<List<string>> list)
        {
            // Clears the selection before replacing, so no control stays selected after the groups
            // change.
            Common.UxReport.UnselectAll();
            Common.UxReport.ReportTemplate.SelectedObjectList.Clear();
            layer.ReplaceGroupControlList(this._parentBandID, this.ClonePackingList(list));
        }

        public override void Undo(Layers list)
        {
            this.ReplaceObjects(list[this._activeLayerIndex], this._listBefore);
        }
    }
}
