using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	#region Delegate definitions
	/// <summary>
	/// Event의 Delegate 정의 
	/// </summary>
	public delegate void DzEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzEventArgs e );
	/// <summary>
	/// Edit Event의 Delegate 정의
	/// </summary>
	public delegate void DzEditEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzEditEventArgs e);
	/// <summary>
	/// Event of interface IFocusableBase에 의한 MoveFocus event의 Delegate 정의
	/// </summary>
	public delegate void DzMoveFocusEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzMoveFocusEventArgs e );
	/// <summary>
	/// Event of interface IControlBase에 의한 Error event의 Delegate 정의
	/// </summary>
	public delegate void DzErrorEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzErrorEventArgs e);
	/// <summary>
	/// Event of interface IKeyboardBase에 의한 Keyboard event의 Delegate 정의
	/// </summary>
	public delegate void DzKeyEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzKeyEventArgs e);
	/// <summary>
	/// Event of interface IKeyboardBase에 의한 Keyboard event의 Delegate 정의
	/// </summary>
	public delegate void DzKeyPressEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzKeyPressEventArgs e);

	/// <summary>
	/// Event of interface IMouseBase에 의한 Mouse event의 Delegate 정의
	/// </summary>
	public delegate void DzMouseEventHandler(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e );

	/// <summary>
	/// Event of interface IContextMenu에 의한 Mouse event의 Delegate 정의
	/// </summary>
	public delegate void DzContextMenuItemClickEventHandler( object sender, Melralia.Framework.Windows.Interfaces.DzContextMenuEventArgs e);

    /// <summary>
    /// Event of interface IControlBase에 의한 Menu execute event의 Delegate 정의
    /// </summary>
    public delegate void DzMenuExecuteEventHandler(object sender, Melralia.Framework.Windows.Interface.EventArgs.DzMenuExecuteEventArgs e);
	/// <summary>
	/// bind event class가 보내줌 그리드 같은놈 어떤몹에 bind가 되어있을때 그 몹이 보내줌
	/// 그러면 우리쪽은 값을 set 해줄뿐
	/// </summary>
	public delegate void ModifiedEventHandler(object sender, Melralia.Framework.Windows.Interfaces.ModifiedEventArsg e);

	#endregion
}
