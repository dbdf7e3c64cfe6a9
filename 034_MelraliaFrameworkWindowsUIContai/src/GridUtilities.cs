using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>추적 출력 (System.Diagnostics.Trace)</summary>
    internal static class TraceUtil
    {
        public static void TraceExceptionCatched(Exception ex)
        {
            if (ex != null) Trace.WriteLine(string.Format("[FlexGrid] exception catched: {0}", ex));
        }
        /// <summary>예외를 기록합니다. withStack이면 호출 스택도 남깁니다.</summary>
        public static void TraceExceptionCatched(Exception ex, bool withStack)
        {
            TraceExceptionCatched(ex);
            if (withStack) TraceCalledFrom(5);
        }
        public static void TraceWriteLine(string format, params object[] args)
        {
            Trace.WriteLine("[FlexGrid] " + (args == null || args.Length == 0 ? format : string.Format(format, args)));
        }
        /// <summary>호출 스택에서 depth 단계 위까지의 호출자를 기록합니다.</summary>
        public static void TraceCalledFrom(int depth)
        {
            StackTrace st = new StackTrace(1, false);
            for (int i = 0; i < depth && i < st.FrameCount; i++)
            {
                System.Reflection.MethodBase m = st.GetFrame(i).GetMethod();
                if (m != null) Trace.WriteLine(string.Format("[FlexGrid]   at {0}.{1}", m.DeclaringType, m.Name));
            }
        }
    }

    /// <summary>그리드 동작 기록. 실행 폴더 아래 log\FlexGrid 폴더가 있을 때만 씁니다.</summary>
    internal static class LogWriter
    {
        public static void WriteLine(string message)
        {
            try
            {
                string folder = Path.Combine(System.Windows.Forms.Application.StartupPath, Path.Combine("log", "FlexGrid"));
                if (!Directory.Exists(folder)) return;
                using (StreamWriter w = new StreamWriter(Path.Combine(folder, "GridLog.txt"), true))
                    w.WriteLine(string.Format("[ {0} ]    {1}", DateTime.Now.ToString("HH:mm:ss fff"), message));
            }
            catch (IOException) { }
        }
        public static void WriteLine(string source, string name, object value)
        {
            WriteLine(string.Format("{0} {1} = {2}", source, name, value));
        }
    }

    /// <summary>그리드 기본 글꼴</summary>
    internal static class GridFonts
    {
        static Font Make(FontStyle style) { return new Font("굴림", 9f, style); }
        public static Font Default = Make(FontStyle.Regular);
        public static Font Normal = Default;
        public static Font Fixed = Default;
        public static Font Frozen = Default;
        public static Font Editor = Default;
        public static Font Error = Make(FontStyle.Bold);
    }

    internal static class GridUtil
    {
        public static bool IsNumber(string text)
        {
            decimal d;
            return text != null && decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }
        public static Rectangle CenterInRect(Rectangle bounds, Size size)
        {
            return new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
        }
    }

    /// <summary>SpRfgEnum의 다른 이름 (DoNotApply = Default: 자리 처리 없음)</summary>
    internal static class RoundingFunctionsModeEnum
    {
        public const SpRfgEnum DoNotApply = SpRfgEnum.Default, Round = SpRfgEnum.Round, Floor = SpRfgEnum.Floor, Ceiling = SpRfgEnum.Ceiling;
    }

    /// <summary>사업자등록번호, 주민등록번호, 법인등록번호의 검증 숫자 확인</summary>
    internal static class Functions
    {
        static int[] Digits(string value, int length)
        {
            if (value == null) return null;
            string d = value.Replace("-", "").Replace(" ", "").Replace("_", "");
            if (d.Length != length) return null;
            int[] n = new int[length];
            for (int i = 0; i < length; i++) { if (!char.IsDigit(d[i])) return null; n[i] = d[i] - '0'; }
            return n;
        }

        /// <summary>사업자등록번호 10자리: 가중치 1,3,7,1,3,7,1,3,5</summary>
        public static bool HfxCheckBN(string value)
        {
            int[] n = Digits(value, 10);
            if (n == null) return false;
            int[] w = { 1, 3, 7, 1, 3, 7, 1, 3, 5 };
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += n[i] * w[i];
            sum += (n[8] * 5) / 10;
            return (10 - sum % 10) % 10 == n[9];
        }

        /// <summary>주민등록번호 13자리: 가중치 2,3,4,5,6,7,8,9,2,3,4,5</summary>
        public static bool HfxCheckID(string value)
        {
            int[] n = Digits(value, 13);
            if (n == null) return false;
            int[] w = { 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5 };
            int sum = 0;
            for (int i = 0; i < 12; i++) sum += n[i] * w[i];
            return (11 - sum % 11) % 10 == n[12];
        }

        /// <summary>법인등록번호 13자리: 가중치 1,2를 번갈아</summary>
        public static bool HfxCheckCID(string value)
        {
            int[] n = Digits(value, 13);
            if (n == null) return false;
            int sum = 0;
            for (int i = 0; i < 12; i++) sum += n[i] * (i % 2 == 0 ? 1 : 2);
            return (10 - sum % 10) % 10 == n[12];
        }
    }

    /// <summary>색 변환</summary>
    internal static class ColorConvert
    {
        /// <summary>색상(0~360), 채도(0~1), 밝기(0~1)로 색을 만듭니다.</summary>
        public static Color HSBtoColor(double hue, double saturation, double brightness)
        {
            double h = (hue % 360 + 360) % 360 / 60.0, c = brightness * saturation, x = c * (1 - Math.Abs(h % 2 - 1)), m = brightness - c;
            double r = 0, g = 0, b = 0;
            if (h < 1) { r = c; g = x; } else if (h < 2) { r = x; g = c; } else if (h < 3) { g = c; b = x; }
            else if (h < 4) { g = x; b = c; } else if (h < 5) { r = x; b = c; } else { r = c; b = x; }
            return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
        }
    }

    /// <summary>소수 자리 반올림/내림/올림</summary>
    internal static class MathFunctions
    {
        /// <summary>SpRfgEnum의 다른 이름</summary>
        public static class RoundFloorCeilingModeEnum
        {
            public const SpRfgEnum Default = SpRfgEnum.Default, Round = SpRfgEnum.Round, Floor = SpRfgEnum.Floor, Ceiling = SpRfgEnum.Ceiling;
        }

        /// <summary>scale 자리까지 mode에 따라 자릅니다. 예: Floor, 0자리이면 12.7은 12.</summary>
        public static decimal GetFloorCeilToDecimal(decimal value, uint scale, SpRfgEnum mode)
        {
            decimal factor = 1m;
            for (uint i = 0; i < scale; i++) factor *= 10m;
            switch (mode)
            {
                case SpRfgEnum.Round: return Math.Round(value, (int)Math.Min(scale, 28u), MidpointRounding.AwayFromZero);
                case SpRfgEnum.Floor: return Math.Floor(value * factor) / factor;
                case SpRfgEnum.Ceiling: return Math.Ceiling(value * factor) / factor;
                default: return value;
            }
        }
    }
}
