/*
 * Intercepts window messages before they are dispatched, so that IME composition typed while a
 * grid cell is selected starts editing the current cell and is forwarded to that cell's editor;
 * one other message is swallowed outright.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	using System;
	using System.Windows.Forms;

	internal class MessageFilter : IMessageFilter
	{
		private SpFlexGridControlBase _grid;

		public MessageFilter(SpFlexGridControlBase grid)
		{
			this._grid = grid;
		}

		public bool PreFilterMessage(ref Message m)
		{
			bool result = false;

			//키보드 입력에 의해서 클릭되어 ValidateEdit가 발생하여 F2가 눌려짐 방지 
			if(m.Msg == 0x281)
			{
				m.Result = IntPtr.Zero;
				// Returning true consumes the message, so it is never dispatched to its target
				// window.
				result = true;
			}
			else if( m.Msg == 0x10D )//IME StartComposition
			{
				this._grid.StartEditing(this._grid.Row, this._grid.Col);
				// The message is forwarded only once the editor has a window handle; otherwise it
				// goes on to its normal target.
				if(this._grid.Editor.IsHandleCreated)
				{
					NativeMethods.SendMessage(this._grid.Editor.Handle ,m.Msg, m.WParam, m.WParam);
					m.Result = IntPtr.Zero;
					result = true;
				}
			}
			else if( m.Msg == 0x10F )//IME Composition
			{
				if(this._grid.Editor.IsHandleCreated)
				{
					NativeMethods.SendMessage(this._grid.Editor.Handle ,m.Msg, m.WParam, m.LParam);
					m.Result = IntPtr.Zero;
					result = true;
				}
			}

			return result;
		}
	}
}
