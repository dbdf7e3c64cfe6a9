using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Examples
{
    // 038: the Sp base editors on one window. Examples.exe 038 [text] [date yyyyMMdd] [business no] [number] [screenshot.png]
    // Types each value into its editor (keys go through the editor's own inner box), then reads
    // the values back, shows a masked field refusing a bad date, picks a date in the calendar popup
    // and prints what each control holds.
    public static class Example038
    {
        // A screen derives its fields from the abstract bases; these are the plainest such screens' fields.
        public class TextField : SpTextEditorBase { }
        public class MaskedField : SpMaskedEditorBase { }
        public class NumberField : SpNumericEditorBase { }
        public class RichField : SpRichTextEditorBase { }
        public class ChoiceBox : SpComboBoxBase { }

        public static int Run(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "hello";
            string date = args.Length > 1 ? args[1] : "20240315";
            string bizNo = args.Length > 2 ? args[2] : "1208147521";
            string number = args.Length > 3 ? args[3] : "1234567";
            string shot = args.Length > 4 ? args[4] : null;

            var form = new Form { Text = "038 Sp editors", ClientSize = new Size(460, 300) };
            var name = new TextField { Location = new Point(110, 10), Size = new Size(150, 21), MaxLength = 20 };
            var day = new MaskedField { Location = new Point(110, 40), Size = new Size(150, 21), Mask = "0000-00-00", Validate = SpValidateEnum.FullDate };
            var biz = new MaskedField { Location = new Point(110, 70), Size = new Size(150, 21), Mask = "000-00-00000", Validate = SpValidateEnum.BusinessNo };
            var amount = new NumberField { Location = new Point(110, 100), Size = new Size(150, 21), DownDecimalPlaces = 2 };
            var remark = new RichField { Location = new Point(110, 130), Size = new Size(150, 21) };
            var kind = new ChoiceBox { Location = new Point(110, 160), Size = new Size(150, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            kind.Items.AddRange(new object[] { "개인", "법인", "단체" });
            var calendar = new SpCalendarBase { Location = new Point(270, 10) };
            string[] labels = { "Name", "Date", "Business no", "Amount", "Remark", "Kind" };
            for (int i = 0; i < labels.Length; i++)
                form.Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + 30 * i), AutoSize = true });
            form.Controls.AddRange(new Control[] { name, day, biz, amount, remark, kind, calendar });
            calendar.DateSelected += (s, e) => Console.WriteLine("calendar picked {0} ({1:yyyy-MM-dd})", e.strSelectDate, e.SelectDate);
            name.FinishEdit += (s, e) => Console.WriteLine("name edit finished: '{0}' -> '{1}'", e.OldValue, e.NewValue);

            var script = new Script(form);
            Script.Type(script, name, text);
            Script.Type(script, day, "20240230");           // no such day: the field refuses it
            script.Do(() => Console.WriteLine("date after 2024-02-30: '{0}'", day.Text));
            Script.Type(script, day, date);
            Script.Type(script, biz, bizNo);
            Script.Type(script, amount, number);
            Script.Type(script, remark, "rich " + text);
            script.Do(() => kind.Focus()).Key(Keys.Down).Key(Keys.Down);
            script.Do(() =>
            {
                Console.WriteLine("name: '{0}'", name.Text);
                Console.WriteLine("date: '{0}'", day.Text);
                Console.WriteLine("business no: '{0}' alert={1}", biz.Text, biz.Alert);
                Console.WriteLine("amount: '{0}'", amount.Text);
                Console.WriteLine("remark: '{0}'", remark.Text);
                Console.WriteLine("kind: '{0}'", kind.SelectedItem);
                calendar.calendar.Focus();
                calendar.calendar.SelectDate(DateTime.ParseExact(date, "yyyyMMdd", null));
            });
            script.Key(Keys.Right).Key(Keys.Right).Key(Keys.Enter);
            var memo = new SpEditCtrlMemo(name);
            script.Do(() =>
            {
                memo.NoteText = "memo: " + name.Text;
                memo.ShowNote(name.RectangleToScreen(name.ClientRectangle));
                Console.WriteLine("memo shown: {0} '{1}'", memo.Visible, memo.NoteText);
            });
            if (shot != null) script.Do(() => Screenshot.Save(form, shot));
            script.Do(() => { memo.HideNote(); Console.WriteLine("memo hidden: {0}", !memo.Visible); });
            return script.Run();
        }
    }

    // Runs a window and feeds it steps from its own message loop: keys are posted to the focused
    // window as the keyboard would, so they pass the controls' key preprocessing.
    public class Script
    {
        readonly Form form;
        readonly System.Collections.Generic.Queue<Action> steps = new System.Collections.Generic.Queue<Action>();
        public Script(Form form) { this.form = form; }

        public Script Do(Action a) { steps.Enqueue(a); return this; }

        static void Post(int msg, int code)
        {
            Melralia.Framework.Win32.User32.PostMessage((IntPtr)Melralia.Framework.Win32.User32.GetFocus(), msg, code, 0);
        }

        public Script Key(Keys key) { return Do(() => { Post(0x0100, (int)key); Post(0x0101, (int)key); }); } // WM_KEYDOWN, WM_KEYUP
        public Script Chars(string text) { foreach (char c in text) { char k = c; Do(() => Post(0x0102, k)); } return this; } // WM_CHAR

        // Focuses the field, types the text and Enter.
        public static void Type(Script s, Control field, string text)
        {
            s.Do(() => field.Focus()).Chars(text).Key(Keys.Enter);
        }

        public int Run()
        {
            int code = 1;
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                if (steps.Count > 0) { steps.Dequeue()(); return; }
                timer.Stop();
                code = 0;
                form.Close();
            };
            form.Shown += (s, e) => timer.Start();
            Application.Run(form);
            return code;
        }
    }

    // Saves the whole X display to a PNG (needs imagemagick's import).
    public static class Screenshot
    {
        public static void Save(Form form, string path)
        {
            form.Refresh();
            Application.DoEvents();
            System.Threading.Thread.Sleep(300);
            Application.DoEvents();
            var p = System.Diagnostics.Process.Start("import", "-window root " + path);
            p.WaitForExit();
            Console.WriteLine("screenshot {0}", path);
        }
    }
}
