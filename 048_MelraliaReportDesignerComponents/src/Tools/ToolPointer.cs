/*
 * Runs the designer's pointer tool. A mouse press picks one gesture, tried in this order: resizing
 * a grabbed handle of a selected object, moving or selecting the object under the cursor, or
 * drawing a net selection. Mouse moves only update feedback such as the cursor, the assist
 * outlines and the net rectangle. The report itself changes once, at mouse up, from the total
 * drag. The mode, press point and resized object are kept in fields, so each move or up depends on
 * the preceding down. Size and move edits are bracketed by a state snapshot that becomes a history
 * command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Layers;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportDesigner.Components.Tools
{
	/// <summary>
	/// 선택, 이동, 크기 조절을 처리하는 포인터 도구입니다.
	/// </summary>
	public class ToolPointer : ToolObject
	{
		/// <summary>
		/// Set at mouse down by the Set*Mode helpers and reset to None at the end of mouse up.
		/// </summary>
		private enum SelectionMode
		{
			None = 0,
			NetSelection = 1,
			Move = 2,
			Size = 3,
			PopUp = 4,
		}

		private SelectionMode _selectMode;
		private ComponentsObject _resizedObject;
		/// <summary>
		/// _lastPoint is the previous move position, used for per-move deltas; _startPoint anchors
		/// the net rectangle and the total drag measured at mouse up.
		/// </summary>
		private PointF _lastPoint = new PointF(0f, 0f);
		private PointF _startPoint = new PointF(0f, 0f);

		public override void OnMouseDown(uxReport uxreport, MouseEventArgs e)
		{
			_selectMode = SelectionMode.None;
			// Every hit test and delta uses report coordinates from BackTrackMouse, not control
			// pixels.
			PointF point = uxreport.BackTrackMouse(new PointF(e.X, e.Y));
			_startPoint = point;
			_lastPoint = point;

			BandList bandList = uxreport.Report.Layers.ActiveLayer.Bands;
			// Each helper after the first acts only while the mode is still None. A handle hit
			// therefore beats a move, and a net selection starts only if nothing else claimed the
			// press.
			SetSizeMode(uxreport, bandList, point);
			SetMoveMode(uxreport, bandList, point, e);
			SetNetMode(uxreport, bandList, point);

			// The outlines dragged during a move are absolute copies of the selected bounds
			// (Rectangle plus AbsoluteOffset); the objects themselves stay put until mouse up.
			uxreport.AssistRectangleList.Clear();
			if (_selectMode != SelectionMode.NetSelection)
			{
				foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
				{
					DzRectangle rect = new DzRectangle();
					rect.X = obj.Rectangle.X + obj.AbsoluteOffset.X;
					rect.Y = obj.Rectangle.Y + obj.AbsoluteOffset.Y;
					rect.Width = obj.Rectangle.Width;
					rect.Height = obj.Rectangle.Height;
					uxreport.AssistRectangleList.Add(rect);
				}
			}
			uxreport.Capture = true;
		}

		public override void OnMouseMove(uxReport uxreport, MouseEventArgs e)
		{
			if (e.X < 0 || e.X > uxreport.Width)
				return;
			if (e.Y < 0 || e.Y > uxreport.Height)
				return;

			PointF point = uxreport.BackTrackMouse(new PointF(e.X, e.Y));

			if (e.Button == MouseButtons.None)
			{
				Cursor cursor = null;
				int handleNumber = 0;
				foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
				{
					handleNumber = obj.HitTest(point);
					if (handleNumber >= 0)
					{
						cursor = obj.GetHandleCursor(handleNumber);
						break;
					}
				}
				// Checked after the selection loop, so a hit on a line handle overrides a cursor
				// already found for a selected object.
				foreach (ControlLine line in uxreport.ReportTemplate.GetChildComponent<ControlLine>(true))
				{
					handleNumber = line.HitTest(point);
					if (handleNumber >= 0)
					{
						cursor = line.GetHandleCursor(handleNumber);
						break;
					}
				}
				if (cursor == null)
					cursor = Cursors.Default;
				uxreport.Cursor = cursor;
			}

			// The delta is previous minus current: moving from X=100 to X=110 gives dx=-10, the
			// opposite sign to OnMouseUp's delta.
			float dx = _lastPoint.X - point.X;
			float dy = _lastPoint.Y - point.Y;
			_lastPoint = point;

			if (e.Button == MouseButtons.Left)
			{
				if (_selectMode == SelectionMode.Size)
				{
					uxreport.MoveHandleTo(dx, dy);
					uxreport.InvalidateAssist();
				}
				if (_selectMode == SelectionMode.Move)
				{
					uxreport.MoveAssistRectangles(dx, dy);
					uxreport.Cursor = Cursors.SizeAll;
					uxreport.InvalidateAssist();
				}
				if (_selectMode == SelectionMode.NetSelection)
				{
					// The old rectangle is cloned into NetRectangleBefore before the new one is
					// built from the press point and the current point.
					uxreport.NetRectangleBefore = uxreport.NetRectangle.Clone() as DzRectangle;
					uxreport.NetRectangle = (DzRectangle)Tool.GetNormalizedRectangle(_startPoint, _lastPoint);
					uxreport.InvalidateNetRectangle();
					return;
				}
			}
			else if (e.Button == MouseButtons.Right && _selectMode == SelectionMode.Move)
			{
				// A right drag moves the outlines only when mouse down chose Move, as it does for
				// an already selected table or region.
				uxreport.MoveAssistRectangles(dx, dy);
				uxreport.InvalidateAssist();
			}
		}

		public override void OnMouseUp(uxReport uxreport, MouseEventArgs e)
		{
			PointF point = uxreport.BackTrackMouse(new PointF(e.X, e.Y));
			// The gesture is judged by the object at the press point, not at the release point.
			ComponentsObject hitObject = uxreport.Report.GetHitChildComponent(_startPoint);
			BandList bandList = uxreport.Report.Layers.ActiveLayer.Bands;

			ComponentsObject ownerReport = hitObject;
			// The nearest Report ancestor supplies the bands, so a gesture inside a nested report
			// uses that report's active layer.
			while (ownerReport != null && !(ownerReport is Report))
				ownerReport = ownerReport.Parent;
			if (ownerReport != null)
				bandList = (ownerReport as Report).Layers.ActiveLayer.Bands;

			List<BandObject> bands = new List<BandObject>();
			// Each band is listed, followed by the bands that GetChildBands adds, so net selection
			// also reaches sub-bands.
			foreach (BandObject band in bandList)
			{
				bands.Add(band);
				band.GetChildBands(bands, true);
			}

			// Click fires only when the release point equals the press point exactly; any drag
			// suppresses it.
			if (hitObject is ControlOptional && point.Equals(_startPoint) && e.Button == MouseButtons.Left)
				(hitObject as ControlOptional).Click();

			float dx = point.X - _startPoint.X;
			float dy = point.Y - _startPoint.Y;

			if (_selectMode == SelectionMode.NetSelection)
			{
				int selectedCount = 0;
				foreach (BandObject band in bands)
				{
					// Both deltas must be non-zero, so a purely horizontal or vertical drag
					// selects nothing.
					if (dx != 0f && dy != 0f)
					{
						selectedCount += band.ControlList.SelectInRectangle((RectangleF)uxreport.NetRectangle);
						foreach (ComponentsObject child in band.GetChildComponent<ComponentsObject>(true))
						{
							// Syncs the shared selection list with each child's Selected flag as
							// SelectInRectangle left it.
							if (child.Selected && !uxreport.ReportTemplate.SelectedObjectList.Contains(child))
								uxreport.ReportTemplate.SelectedObjectList.Add(child);
							if (!child.Selected)
								uxreport.ReportTemplate.SelectedObjectList.Remove(child);

							BandObject parentBand = child.Parent as BandObject;
							if (parentBand != null && Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Contains(child))
								parentBand.ControlList.GroupSelected(child as ControlObject);
						}
					}
				}
				if (selectedCount > 0)
					uxreport.UnselectBandAll();
				uxreport.IsDrawNetRectangle = false;
			}
			else if (_selectMode == SelectionMode.Size)
			{
				if (dx != 0f || dy != 0f)
				{
					Environment.Common._isSaveTable = true;
					// The snapshot is taken before the change; the end of mouse up pairs it with
					// the new state into one history entry.
					Environment.Common._commandFactory.CommandChangeStateExcute(uxreport.Report.Layers);
					if (_resizedObject != null)
					{
						foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
						{
							// Only the first selected object whose handle at the press point
							// matches the grabbed handle number is resized.
							if (obj.HitTest(_startPoint) == uxreport.SelectedHandleNumber)
							{
								if (obj is TableLabel)
								{
									ControlTable table = obj.Parent as ControlTable;
									TableLabel label = obj as TableLabel;
									// Holding Shift replaces ResizeTableFromLabel plus
									// MoveFromRelation with MoveFromRelationExpend alone.
									if ((Control.ModifierKeys & Keys.Shift) == Keys.None)
									{
										table.ResizeTableFromLabel(label, dx, dy, uxreport.SelectedHandleNumber, false);
										table.MoveFromRelation(label, dx, dy, uxreport.SelectedHandleNumber, false);
									}
									else
									{
										table.MoveFromRelationExpend(label, dx, dy, uxreport.SelectedHandleNumber, false);
									}
									(obj as ControlLabel).CheckWordWarp();
									break;
								}

								obj.MoveHandleTo(dx, dy, uxreport.SelectedHandleNumber, false);
								if (obj is ControlLabel)
									(obj as ControlLabel).CheckWordWarp();
								break;
							}
						}
						bandList.InSequence();
					}
				}
			}
			else if (_selectMode == SelectionMode.Move)
			{
				if (dx != 0f || dy != 0f)
				{
					Environment.Common._isSaveTable = true;
					Environment.Common._commandFactory.CommandChangeStateExcute(uxreport.Report.Layers);

					// The selection moves as one block by the smallest allowed move per axis: with
					// dx=30 and objects allowing 30 and 12, every object moves 12. Table labels
					// are skipped both in the limit and in the move.
					float moveX = dx;
					float moveY = dy;
					foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
					{
						if (!(obj is TableLabel))
						{
							PointF possibleMove = obj.GetPossibleMove(dx, dy, true);
							if (Math.Abs(possibleMove.X) < Math.Abs(moveX))
								moveX = possibleMove.X;
							if (Math.Abs(possibleMove.Y) < Math.Abs(moveY))
								moveY = possibleMove.Y;
						}
					}
					foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
					{
						if (!(obj is TableLabel))
							obj.Move(moveX, moveY);
					}
				}
			}

			ComponentsObject hitSelectedObject = null;
			// The last selected object under the release point, in list order, is moved to the end
			// of the list.
			foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
			{
				if (obj.HitTest(point) == IncludeLocation.Include)
					hitSelectedObject = obj;
			}
			if (hitSelectedObject != null)
			{
				uxreport.ReportTemplate.SelectedObjectList.Remove(hitSelectedObject);
				uxreport.ReportTemplate.SelectedObjectList.Add(hitSelectedObject);
			}

			if (e.Button == MouseButtons.Right && dx == 0f && dy == 0f)
			{
				foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
				{
					// Show runs once for each selected object under _lastPoint, at the mouse
					// position.
					if (obj.HitTest(_lastPoint) >= 0)
						uxreport.contextMenuStrip1.Show(uxreport, e.X, e.Y);
				}
			}

			if (_resizedObject != null)
			{
				_resizedObject.Normalize();
				_resizedObject = null;
			}
			uxreport.Capture = false;

			// When a snapshot was taken, its new state is recorded as a history command and the
			// save flag is cleared.
			if (Environment.Common._commandFactory.commandChangeState != null)
			{
				uxreport.AddCommandToHistory(Environment.Common._commandFactory.CommandChangeNewStateExcute(uxreport.Report.Layers));
				Environment.Common._isSaveTable = false;
			}
			_selectMode = SelectionMode.None;
		}

		/// <summary>
		/// Enters Size mode for the first selected object whose HitTest returns a value above zero,
		/// and keeps that object and handle number for mouse up.
		/// </summary>
		private void SetSizeMode(uxReport uxreport, BandList bandList, PointF point)
		{
			int handleNumber = 0;
			foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
			{
				handleNumber = obj.HitTest(point);
				if (handleNumber > 0)
				{
					_selectMode = SelectionMode.Size;
					_resizedObject = obj;
					uxreport.SelectedHandleNumber = handleNumber;
					uxreport.IsDrawSizing = true;
					break;
				}
			}
		}

		private void SetMoveMode(uxReport uxreport, BandList bandList, PointF point, MouseEventArgs e)
		{
			if (_selectMode != SelectionMode.None)
				return;

			ComponentsObject hitObject = uxreport.Report.GetHitChildComponent(point);
			if (hitObject is ControlObject && !hitObject.Lock)
				uxreport.IsDrawMoving = true;
			if (hitObject == null)
				hitObject = uxreport.ReportTemplate;
			if (hitObject == null)
				return;

			// && binds tighter than ||, so a left press always enters, but a right press enters
			// only on a band.
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right && hitObject is BandObject)
			{
				if (hitObject is ControlObject && hitObject.GetType() != typeof(Report) && !hitObject.Lock)
				{
					_selectMode = SelectionMode.Move;
					if (hitObject is ControlTable)
					{
						// A left press on a table leaves the mode at None, so SetNetMode then
						// starts a net selection.
						_selectMode = SelectionMode.None;
						ControlTable table = hitObject as ControlTable;
						// The point is tested against the table before SelectedLabels is read. The
						// test runs again below because clearing the selection can call
						// SelectLabelClear on this table.
						table.IntersectsWith(new RectangleF(point.X, point.Y, 0f, 0f));

						bool clearSelection = false;
						foreach (TableLabel label in table.SelectedLabels)
						{
							// Without Ctrl, any label under the point that is not yet selected
							// clears the whole selection.
							if ((Control.ModifierKeys & Keys.Control) == Keys.None && !uxreport.ReportTemplate.SelectedObjectList.Contains(label))
								clearSelection = true;
						}
						if (clearSelection)
						{
							foreach (ComponentsObject obj in uxreport.ReportTemplate.SelectedObjectList)
							{
								if (obj is TableLabel)
									(obj.Parent as ControlTable).SelectLabelClear();
								else
									obj.Selected = false;
							}
							uxreport.ReportTemplate.SelectedObjectList.Clear();
						}

						table.IntersectsWith(new RectangleF(point.X, point.Y, 0f, 0f));
						foreach (TableLabel label in table.SelectedLabels)
						{
							if (!uxreport.ReportTemplate.SelectedObjectList.Contains(label))
								uxreport.ReportTemplate.SelectedObjectList.Add(label);
						}
					}
					else
					{
						// Ctrl toggles a selected control only when more than one object is
						// selected, so the last remaining selection cannot be toggled off this
						// way.
						if ((Control.ModifierKeys & Keys.Control) != Keys.None && uxreport.ReportTemplate.SelectedObjectList.Contains(hitObject) && uxreport.ReportTemplate.SelectedObjectList.Count > 1)
							hitObject.Selected = !hitObject.Selected;
						else
							hitObject.Selected = true;

						if ((Control.ModifierKeys & Keys.Control) == Keys.None && !uxreport.ReportTemplate.SelectedObjectList.Contains(hitObject) && e.Button == MouseButtons.Left)
							uxreport.UnselectAll();

						// Re-selecting removes and re-adds the object so that it ends up last in
						// the list.
						if (hitObject.Selected)
						{
							if (!uxreport.ReportTemplate.SelectedObjectList.Contains(hitObject))
							{
								uxreport.ReportTemplate.SelectedObjectList.Add(hitObject);
							}
							else
							{
								uxreport.ReportTemplate.SelectedObjectList.Remove(hitObject);
								uxreport.ReportTemplate.SelectedObjectList.Add(hitObject);
							}
						}
						else
						{
							uxreport.ReportTemplate.SelectedObjectList.Remove(hitObject);
						}
					}
					uxreport.UnselectBandAll();
				}
				else
				{
					// Anything that is not an unlocked control, such as a band or the template,
					// clears control selection first.
					uxreport.UnselectControlAll();
					if ((Control.ModifierKeys & Keys.Control) == Keys.None && !uxreport.ReportTemplate.SelectedObjectList.Contains(hitObject))
						uxreport.UnselectAll();
					hitObject.Selected = true;
					if (!uxreport.ReportTemplate.SelectedObjectList.Contains(hitObject))
						uxreport.ReportTemplate.SelectedObjectList.Add(hitObject);
				}
			}

			if (e.Button == MouseButtons.Right && (hitObject is ControlTable || hitObject is ControlRegion))
			{
				if (hitObject.Selected)
					_selectMode = SelectionMode.Move;
			}

			if (hitObject is ControlObject)
			{
				// GroupSelected runs only for a control already in the shared selection list.
				BandObject parentBand = hitObject.Parent as BandObject;
				if (parentBand != null && Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Contains(hitObject))
					parentBand.ControlList.GroupSelected(hitObject as ControlObject);
			}
		}

		private void SetNetMode(uxReport uxreport, BandList bandList, PointF point)
		{
			// _startPoint and _lastPoint are still equal here, so the net rectangle starts at the
			// press point.
			if (_selectMode == SelectionMode.None)
			{
				_selectMode = SelectionMode.NetSelection;
				uxreport.IsDrawNetRectangle = true;
				uxreport.NetRectangle = (DzRectangle)Tool.GetNormalizedRectangle(_startPoint, _lastPoint);
			}
		}
	}
}
