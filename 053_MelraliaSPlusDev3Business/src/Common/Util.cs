using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Melralia.Digital.SystemRepository;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace Melralia.SPlus.Dev3.Business
{
    /// <summary>
    /// Text, number and message helpers the business controls share: the value of a control or
    /// of a plain string, read and written alike; blank or unreadable numbers count as 0.
    /// </summary>
    public class Util
    {
        public static string GetText(object value)
        {
            Control ctrl = value as Control;
            if (ctrl != null)
            {
                ComboBox combo = ctrl as ComboBox;
                if (combo != null && combo.SelectedItem != null)
                    return Str(combo.SelectedItem);
                return ctrl.Text ?? string.Empty;
            }
            return Str(value);
        }

        public static void SetText(object target, string text)
        {
            ComboBox combo = target as ComboBox;
            if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                combo.SelectedItem = combo.Items.Contains(text) ? text : null;
                return;
            }
            Control ctrl = target as Control;
            if (ctrl != null)
                ctrl.Text = text;
        }

        public static bool IsEmpty(object value)
        {
            return GetText(value).Trim().Length == 0;
        }

        public static string Str(object value)
        {
            return (value == null || value == DBNull.Value) ? string.Empty : value.ToString();
        }

        public static int IntParse(object value)
        {
            return int.Parse(GetText(value).Trim());
        }

        public static int IntParseEx(object value)
        {
            int result;
            return int.TryParse(GetText(value).Trim(), out result) ? result : 0;
        }

        public static short ShortParse(object value)
        {
            short result;
            return short.TryParse(GetText(value).Trim(), out result) ? result : (short)0;
        }

        public static string GetPadText(object value, int length, char pad)
        {
            return GetText(value).Trim().PadLeft(length, pad);
        }

        public static string GetPadTextZero2(object value)
        {
            return GetPadText(value, 2, '0');
        }

        /// <summary>
        /// The per-PC configuration file of that name, under the install folder's Config folder
        /// (Config\Isolation when the platform is "2").
        /// </summary>
        public static SydaZaFormConfiguration GetConfig(string fileName)
        {
            string path = Path.Combine(AppPath(), "Config");
            if (FuzzyFramework.GlobalObjects != null && FuzzyFramework.GlobalObjects.Exists("Platform")
                && Str(FuzzyFramework.GlobalObjects["Platform"]) == "2")
                path = Path.Combine(path, "Isolation");
            Directory.CreateDirectory(path);
            return SydaZaFormConfiguration.Read(Path.Combine(path, fileName));
        }

        private static string AppPath()
        {
            if (RepositoryManager.IsExistItem("Melralia/Digital/Install/iPlus", "AppPath"))
                return RepositoryManager.GetItemValue("Melralia/Digital/Install/iPlus", "AppPath");
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>Opens the address in the default browser.</summary>
        public static void ExecuteURL(string url)
        {
            Process.Start(url);
        }

        public static void ShowError(string message)
        {
            SydaZaMessageBox.Show(message, "오류", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Error);
        }

        public static void ShowError(Exception ex)
        {
            ShowError(ex.Message);
        }

        public static void ShowWarnning(string message)
        {
            SydaZaMessageBox.Show(message, "경고", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
        }

        public static void ShowInform(string message)
        {
            SydaZaMessageBox.Show(message, "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
        }
    }
}
