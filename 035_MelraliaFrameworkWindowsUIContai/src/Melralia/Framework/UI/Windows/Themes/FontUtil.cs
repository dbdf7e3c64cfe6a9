/*
 * Creates fonts that prefer families registered in a per-thread private font collection and
 * otherwise fall back to installed fonts by name. Fonts are registered from a stream, a memory
 * block or a file, and each registration returns the last family in the collection. The CreateFont
 * overloads that take a face name lead into the four-argument version, which first looks the name
 * up among the private families.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.IO;

namespace Melralia.Framework.UI.Windows.Themes {
	public class FontUtil {
        /// <summary>
        /// ThreadStatic gives each thread its own collection, so fonts registered on one thread are
        /// not found by GetPrivateFont on another.
        /// </summary>
        [ThreadStatic]
        private static PrivateFontCollection privateFonts = null;

		internal static PrivateFontCollection PrivateFonts {
			get {
				if (privateFonts == null) { privateFonts = new PrivateFontCollection(); }
				return privateFonts;
			}
		}

		public static FontFamily AddMemoryFont(Stream s) {
			// The stream's Length bytes are read into an array, copied into a block from
			// AllocCoTaskMem, and that pointer is handed to the collection.
			byte[] data = new byte[s.Length];
			s.Read(data, 0, (int)s.Length);
			IntPtr buf = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(data.Length);
			System.Runtime.InteropServices.Marshal.Copy(data, 0, buf, data.Length);
			return AddMemoryFont(buf, data.Length);
		}

		public static FontFamily AddMemoryFont(IntPtr memory, int length) {
			PrivateFonts.AddMemoryFont(memory, length);
			// The field is non-null here because the PrivateFonts getter on the line above created
			// it if needed.
			FontFamily[] f = privateFonts.Families;
			return f[f.Length - 1];
		}

		public static FontFamily AddFontFile(string fileName) {
			PrivateFonts.AddFontFile(fileName);
			FontFamily[] f = privateFonts.Families;
			return f[f.Length - 1];
		}

		public static FontFamily GetPrivateFont(string familyName) {
			// Returns null without creating the collection when no font has been registered on
			// this thread; names must match exactly, case included.
			if (privateFonts == null) return null;
			foreach (FontFamily f in privateFonts.Families) {
				if (f.Name == familyName) return f;
			}
			return null;
		}

		public static Font CreateFont(string facename, float size) {
			return CreateFont(facename, size, FontStyle.Regular, GraphicsUnit.Point);
		}

		public static Font CreateFont(string facename, float size, FontStyle fontStyle) {
			return CreateFont(facename, size, fontStyle, GraphicsUnit.Point);
		}

		public static Font CreateFont(Font srcFont, FontStyle fontStyle) {
			Font rtn = null;

			try {
				// Copies family, size and unit from srcFont, changing only the style; exceptions
				// from the constructor reach the caller.
				rtn = new Font(srcFont, fontStyle);
			} catch (Exception ex) {
				throw ex;
			}

			if (rtn == null) {
				rtn = CreateFont(srcFont.Name, srcFont.Size, srcFont.Style, srcFont.Unit);
			}

			return rtn;
		}

		public static Font CreateFont(string facename, float size, FontStyle fontStyle, GraphicsUnit unit) {
			Font rtn = null;

			// A private family with an exactly matching name wins over an installed font of the
			// same name.
			FontFamily privateFamily = GetPrivateFont(facename);

			if (privateFamily != null) {
				rtn = new Font(privateFamily, size, fontStyle, unit);
				if (rtn != null) {
					return rtn;
				}
			}




			try {
				// Exceptions from the Font constructor are rethrown to the caller rather than
				// handled.
				rtn = new Font(facename, size, fontStyle, unit);
			} catch (ArgumentException ex) {
				throw ex;
			} catch (Exception ex) {
				throw ex;
			}

			if (rtn == null) {
				// 글꼴의 Style이 사용할 수 없는 것이면 Style을 변경
				try {
					FontFamily family = new FontFamily(facename);

					if (family.IsStyleAvailable(FontStyle.Regular)) {
						rtn = new Font(facename, size, FontStyle.Regular, unit);
					} else if (family.IsStyleAvailable(FontStyle.Bold)) {
						rtn = new Font(facename, size, FontStyle.Bold, unit);
					} else if (family.IsStyleAvailable(FontStyle.Italic)) {
						rtn = new Font(facename, size, FontStyle.Italic, unit);
					} else if (family.IsStyleAvailable(FontStyle.Underline)) {
						rtn = new Font(facename, size, FontStyle.Underline, unit);
					}
				} catch (ArgumentException ex) {
					throw ex;
				} catch (Exception ex) {
					throw ex;
				}

				if (rtn == null) {
					// Default Sans Serif 폰트를 생성. (FontFamily.GenericSansSerif)
					try {
						rtn = new Font(FontFamily.GenericSansSerif, size, fontStyle, unit);
					} catch (ArgumentException ex) {
						throw ex;
					} catch (Exception ex) {
						throw ex;
					}

					// 원하는 Style로 글꼴 생성이 실패하였다면, 일반 Style로 폰트 생성을 시도.
					try {
						rtn = new Font(FontFamily.GenericSansSerif, size, FontStyle.Regular, unit);
					} catch (ArgumentException ex) {
						throw ex;
					} catch (Exception ex) {
						throw ex;
					}
				}
			}

			return rtn;
		}
	}
}
