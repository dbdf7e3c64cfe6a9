using System;
using System.Drawing;
using System.Windows.Forms;
using Examples;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Xunit;

namespace Tests
{
    // Windows Forms tests run one at a time in this collection.
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection { }

    [Collection("WinForms")]
    public class BaseEditorTests
    {
        static T Field<T>(Form form, int y, T field) where T : Control
        {
            field.Location = new Point(10, y);
            field.Size = new Size(150, 21);
            form.Controls.Add(field);
            return field;
        }

        [Fact]
        public void TypedTextIsReadBack()
        {
            var form = new Form();
            var name = Field(form, 10, new Example038.TextField());
            var script = new Script(form);
            Script.Type(script, name, "abc12");
            Assert.Equal(0, script.Run());
            Assert.Equal("abc12", name.Text);
        }

        [Fact]
        public void MaskedFieldsRefuseWrongDatesAndNumbers()
        {
            var form = new Form();
            var day = Field(form, 10, new Example038.MaskedField { Mask = "0000-00-00", Validate = SpValidateEnum.FullDate });
            var biz = Field(form, 40, new Example038.MaskedField { Mask = "000-00-00000", Validate = SpValidateEnum.BusinessNo });
            string afterBadDate = null;
            var script = new Script(form);
            Script.Type(script, day, "20230229");
            script.Do(() => afterBadDate = day.Text);
            Script.Type(script, day, "20240229");
            Script.Type(script, biz, "1208147522");
            Assert.Equal(0, script.Run());
            Assert.Equal("", afterBadDate);
            Assert.Equal("20240229", day.Text);
            Assert.True(biz.Alert);
        }

        [Fact]
        public void NumericFieldKeepsItsDecimalPlaces()
        {
            var form = new Form();
            var amount = Field(form, 10, new Example038.NumberField { DownDecimalPlaces = 1 });
            var tens = Field(form, 40, new Example038.NumberField { DownDecimalPlaces = 2, MinRange = 100, BasicUnit = 10 });
            var script = new Script(form);
            Script.Type(script, amount, "98765.4");
            Script.Type(script, tens, "155");
            Assert.Equal(0, script.Run());
            Assert.Equal("98765.4", amount.Text);
            Assert.Equal("15.5", tens.Text);
        }

        [Fact]
        public void CheckAndRadioBoxesRaiseTheirOwnKeyEvents()
        {
            foreach (Control control in new Control[] { new SpCheckBoxBase(), new SpRadioButtonBase(), new SbCheckBoxBase() })
            {
                var form = new Form();
                var box = (IKeyboardBase)Field(form, 10, control);
                string seen = "";
                box.KeyDown += (s, e) => seen += "D" + e.KeyCode;
                box.KeyUp += (s, e) => seen += "U" + e.KeyCode;
                box.KeyPress += (s, e) => seen += "P" + e.KeyChar;
                var script = new Script(form);
                script.Do(() => control.Focus()).Key(Keys.A).Key(Keys.Tab);
                Assert.Equal(0, script.Run());
                Assert.Equal("DAUAPaDTabUTab", seen);
            }
        }

        [Fact]
        public void NumericBoxWithoutABasicUnitEndsOnLeave()
        {
            var form = new Form();
            var box = Field(form, 10, new SpNumericTextBoxBase());
            var other = Field(form, 40, new TextBox());
            bool ended = false;
            Exception error = null;
            box.InputEnd += (ok, key, dir, mouse) => ended = ok;
            var script = new Script(form);
            script.Do(() => box.Focus()).Chars("123");
            script.Do(() => { try { other.Focus(); } catch (Exception ex) { error = ex; } });
            Assert.Equal(0, script.Run());
            Assert.Null(error);
            Assert.True(ended);
            Assert.Equal("123", box.Text);
        }

        [Fact]
        public void RichTextFieldTakesTypedText()
        {
            var form = new Form();
            var remark = Field(form, 10, new Example038.RichField());
            var script = new Script(form);
            Script.Type(script, remark, "line one");
            Assert.Equal(0, script.Run());
            Assert.Equal("line one", remark.Text);
        }

        [Fact]
        public void DebugLogWritesTimedLinesOnlyWhileOn()
        {
            // The log's fixed path C:\dztext.txt is the folder "C:" under the working folder here.
            if (!System.IO.File.Exists("C:\\dztext.txt")) System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath("C:\\dztext.txt")));
            var log = new LogTest();
            log.WriteLog("ignored while off");
            log.IsLog = true;
            log.WriteLog("first");
            log.IsLog = false;
            string[] lines = System.IO.File.ReadAllLines("C:\\dztext.txt");
            Assert.Single(lines);
            Assert.StartsWith("first\t", lines[0]);
        }

        [Fact]
        public void CalendarReportsThePickedDate()
        {
            var form = new Form();
            var calendar = Field(form, 10, new SpCalendarBase());
            DateTime picked = DateTime.MinValue;
            calendar.DateSelected += (s, e) => picked = e.SelectDate;
            var script = new Script(form);
            script.Do(() => { calendar.calendar.Focus(); calendar.calendar.SelectDate(new DateTime(2024, 1, 31)); });
            script.Key(Keys.Right).Key(Keys.Enter);
            Assert.Equal(0, script.Run());
            Assert.Equal(new DateTime(2024, 2, 1), picked);
        }
    }
}
