/*
 * Declares small contracts for controls: events for cancel mode and disposal, a disposed flag, a
 * focus query, non-client painting, drag-and-drop dispatch methods that mirror the Windows Forms
 * drag events, and an internal contract for an embedded value editor. None of these carry an
 * implementation; the implementing types supply all behaviour.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public interface ICancelModeProvider
    {
        // Events
        event EventHandler CancelMode;
    }

    public interface IDisposedEvent
    {
        // Events
        event EventHandler Disposed;
    }

    public interface IDragDispatcher
    {
        // Methods
        void DispatchDragOver(DragEventArgs drgevent);
        void DispatchOnDragDrop(DragEventArgs drgevent);
        void DispatchOnDragEnter(DragEventArgs drgevent);
        /// <summary>
        /// Takes plain EventArgs, as Control.OnDragLeave does, because a leave event carries no
        /// drag data.
        /// </summary>
        void DispatchOnDragLeave(EventArgs e);
        void DispatchOnGiveFeedback(GiveFeedbackEventArgs args);
        void DispatchOnQueryContinueDrag(QueryContinueDragEventArgs args);
        /// <summary>
        /// Returns a DragDropEffects value, as Control.DoDragDrop does, and allowedEffects limits
        /// what the drop target may choose.
        /// </summary>
        DragDropEffects DispatchDoDragDrop(object data, DragDropEffects allowedEffects);
    }

    internal interface IEmbeddedEditor
    {
        // Methods
        string EditorFormat(object value, string mask);
        /// <summary>
        /// UITypeEditorEditStyle is the System.Drawing.Design enum with the values None, Modal and
        /// DropDown.
        /// </summary>
        UITypeEditorEditStyle EditorGetStyle();
        object EditorGetValue();
        void EditorInitialize(object value, IDictionary editorAttributes);
        bool EditorKeyDownFinishEdit(KeyEventArgs e);
        void EditorUpdateBounds(Rectangle rc);
        bool EditorValueIsValid();
    }
    public interface IIsDisposedProperty
    {
        // Properties
        bool IsDisposed { get; }
    }

    public interface INonClientPaintingSupport
    {
        IntPtr NonClientPaint(PaintEventArgs e, Rectangle displayRect, Rectangle windowRectInScreen);
    }

    public interface IQueryFocusInside
    {
        bool QueryFocusInside();
    }
}
