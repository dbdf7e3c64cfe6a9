/*
 * Wraps any Windows Forms control so a grid can drive it as an in-place editor. The constructor
 * uses reflection to look up optional methods with agreed names and signatures on the control's
 * type, or on an IEmbeddedEditor interface it implements. Each public method calls the found
 * method. If none was found, or the call throws, it falls back to a default based on the control's
 * Text, Bounds or type. Exceptions from these calls are swallowed everywhere except in
 * EditorValueIsValid.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	internal class EmbeddedEditor : IEmbeddedEditor
	{
		internal EmbeddedEditor(Control editor)
		{
			this.m_editor = editor;

			// Each lookup runs once per wrapper. A null field means the control lacks that method
			// or its return type differs, and the matching public method then uses its default.
			this.m_initialize = GetMethodInfo("EditorInitialize", typeof(void), argTypes_ObjectIDictionary);
			this.m_getValue = GetMethodInfo("EditorGetValue", typeof(object), argTypes_Void);
			this.m_getStyle = GetMethodInfo("EditorGetStyle", typeof(UITypeEditorEditStyle), argTypes_Void);
			this.m_validIsValid = GetMethodInfo("EditorValueIsValid", typeof(bool), argTypes_Void);
			this.m_updateBounds = GetMethodInfo("EditorUpdateBounds", typeof(void), argTypes_Rectangle);
			this.m_keyDownFinishEdit = GetMethodInfo("EditorKeyDownFinishEdit", typeof(bool), argTypes_KeyEventArgs);
			this.m_format = GetMethodInfo("EditorFormat", typeof(string), argTypes_ObjectString);
		}

		public string EditorFormat(object value, string mask)
		{
			if (null != m_format)
			{
				try
				{
					object[] args = new object[] { value, mask };
					return (string)m_format.Invoke(m_editor, args);
				}
				catch
				{
				}
			}

			// This is the default when there is no formatter or it throws: a value of 12.5 yields
			// "12.5" whatever the mask, and null yields an empty string.
			return null != value ? value.ToString() : String.Empty;
		}

		public UITypeEditorEditStyle EditorGetStyle()
		{
			if (null != m_getStyle)
			{
				try
				{
					return (UITypeEditorEditStyle)m_getStyle.Invoke(m_editor, null);
				}
				catch
				{
				}
			}

			// Controls with their own drop-down or spin buttons report DropDown; all others report
			// None.
			if (m_editor is ComboBox || m_editor is DateTimePicker || m_editor is UpDownBase)
			{
				return UITypeEditorEditStyle.DropDown;
			}
			else
			{
				return UITypeEditorEditStyle.None;
			}
		}

		public object EditorGetValue()
		{
			if (null != m_getValue)
			{
				try
				{
					return m_getValue.Invoke(m_editor, null);
				}
				catch
				{
				}
			}

			// The fallback returns the control's Text, so callers get a string rather than a typed
			// value.
			return m_editor.Text;
		}

		public void EditorInitialize(object value, IDictionary attributes)
		{
			if (null != m_initialize)
			{
				try
				{
					object[] args = new object[] { value, attributes };
					m_initialize.Invoke(this.m_editor, args);
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					// Without a custom initializer the attributes are ignored and only the text is
					// set.
					m_editor.Text = null != value ? value.ToString() : String.Empty;
				}
				catch
				{
				}
			}
		}

		public bool EditorKeyDownFinishEdit(KeyEventArgs e)
		{
			if (null != m_keyDownFinishEdit)
			{
				try
				{
					object[] args = new object[] { e };
					return (bool)m_keyDownFinishEdit.Invoke(m_editor, args);
				}
				catch
				{
				}
			}

			if (m_editor is TextBoxBase)
			{
				// Text boxes use the shared rule in TextEditorBase instead of the key list below.
				return TextEditorBase.KeyDownFinishEdit((TextBoxBase)m_editor, e);
			}

			switch (e.KeyCode)
			{
				case Keys.Return:
				case Keys.Tab:
				case Keys.Next:
				case Keys.Prior:
					return true;
				// Escape also ends editing, but it is marked handled so the key is not processed
				// further.
				case Keys.Escape:
					e.Handled = true;
					return true;
			}

			return false;
		}

		public void EditorUpdateBounds(Rectangle rc)
		{
			if (null != m_updateBounds)
			{
				try
				{
					object[] args = new object[] { rc };
					m_updateBounds.Invoke(m_editor, args);
				}
				catch
				{
				}
			}
			else
			{
				m_editor.Bounds = rc;
			}
		}

		public bool EditorValueIsValid()
		{
			// There is no try here, so an exception from the control's validator reaches the
			// caller. A control with no validator counts as valid.
			return null == m_validIsValid || (bool)m_validIsValid.Invoke(m_editor, null);
		}

		/// <summary>
		/// Returns defaultValue when the key is absent or maps to null. The atts argument must not
		/// be null.
		/// </summary>
		internal static object GetAttribute(IDictionary atts, string name, object defaultValue)
		{
			object val = atts[name];
			return null != val ? val : defaultValue;
		}

		private MethodInfo GetMethodInfo(string name, Type returnType, Type[] args)
		{
			MethodInfo info = m_editor.GetType().GetMethod(name, args);

			if (null == info)
			{
				// The interface is searched by name so that explicit implementations, which are
				// not public on the class, are still found.
				Type iface = m_editor.GetType().GetInterface("IEmbeddedEditor");
				if (null != iface)
				{
					info = iface.GetMethod(name, args);
				}

				if (null == info)
				{
					return null;
				}
			}

			// Passing void turns off the return-type check, so initialize and update-bounds
			// methods match whatever they return.
			if (returnType != typeof(void) && info.ReturnType != returnType)
			{
				return null;
			}

			return info;
		}

		/// <summary>
		/// Parameter signatures for the lookups, shared by all instances.
		/// </summary>
		private static Type[] argTypes_Void = new Type[] { };
		private static Type[] argTypes_ObjectIDictionary = new Type[] { typeof(object), typeof(IDictionary) };
		private static Type[] argTypes_Rectangle = new Type[] { typeof(Rectangle) };
		private static Type[] argTypes_KeyEventArgs = new Type[] { typeof(KeyEventArgs) };
		private static Type[] argTypes_ObjectString = new Type[] { typeof(object), typeof(string) };

		private Control m_editor;
		private MethodInfo m_initialize;
		private MethodInfo m_getValue;
		private MethodInfo m_getStyle;
		private MethodInfo m_validIsValid;
		private MethodInfo m_updateBounds;
		private MethodInfo m_keyDownFinishEdit;
		private MethodInfo m_format;
	}
}
