using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Examples
{
    // 037: the Sb base controls on one window. Examples.exe 037 [text] [date yyyyMMdd] [screenshot.png]
    // Types the text into an Sb text field and the date into an Sb masked box, ticks the check box
    // with Space, picks a date in the Sb calendar and prints what each control holds.
    public static class Example037
    {
        public class TextField : SbTextEditorBase { }

        public static int Run(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "world";
            string date = args.Length > 1 ? args[1] : "20231224";
            string shot = args.Length > 2 ? args[2] : null;

            var form = new Form { Text = "037 Sb controls", ClientSize = new Size(460, 260) };
            var name = new TextField { Location = new Point(110, 10), Size = new Size(150, 21) };
            var masked = new SbMaskedTextBoxBase { Location = new Point(110, 40), Size = new Size(150, 21), Mask = "0000-00-00", Validate = ValidateEnum.FullDate };
            var check = new SbCheckBoxBase { Location = new Point(110, 70), Text = "Confirmed", AutoSize = true };
            var calendar = new SbCalendarBase { Location = new Point(270, 10) };
            form.Controls.Add(new Label { Text = "Name", Location = new Point(10, 13), AutoSize = true });
            form.Controls.Add(new Label { Text = "Date", Location = new Point(10, 43), AutoSize = true });
            form.Controls.AddRange(new Control[] { name, masked, check, calendar });
            masked.InputEnd += (ok, key, dir, mouse) => Console.WriteLine("masked input ended: ok={0} text '{1}'", ok, masked.Text);
            calendar.DateSelected += (s, e) => Console.WriteLine("calendar picked {0}", e.strSelectDate);

            var script = new Script(form);
            Script.Type(script, name, text);
            Script.Type(script, masked, date);
            script.Do(() => check.Focus()).Key(Keys.Space);
            script.Do(() =>
            {
                Console.WriteLine("name: '{0}'", name.Text);
                Console.WriteLine("date: '{0}'", masked.Text);
                Console.WriteLine("confirmed: {0}", check.Checked);
                calendar.calendar.Focus();
                calendar.calendar.SelectDate(DateTime.ParseExact(date, "yyyyMMdd", null));
            });
            script.Key(Keys.Down).Key(Keys.Enter);
            if (shot != null) script.Do(() => Screenshot.Save(form, shot));
            return script.Run();
        }
    }
}
