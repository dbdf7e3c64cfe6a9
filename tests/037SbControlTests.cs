using System;
using System.Windows.Forms;
using Examples;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class SbControlTests
    {
        [Fact]
        public void SbFieldTakesTypedTextAndCalendarPicksTheDayBelow()
        {
            var form = new Form();
            var name = new Example037.TextField { Width = 150, Height = 21 };
            var calendar = new SbCalendarBase { Top = 40 };
            form.Controls.Add(name);
            form.Controls.Add(calendar);
            string picked = null;
            calendar.DateSelected += (s, e) => picked = e.strSelectDate;
            var script = new Script(form);
            Script.Type(script, name, "xyz");
            script.Do(() => { calendar.calendar.Focus(); calendar.calendar.SelectDate(new DateTime(2023, 12, 28)); });
            script.Key(Keys.Down).Key(Keys.Enter);
            // A calendar already shown takes a new date from SetDate and reports it on Enter.
            var again = new SbCalendarBase { Left = 160 };
            form.Controls.Add(again);
            string reused = null;
            again.DateSelected += (s, e) => reused = e.strSelectDate;
            script.Do(() => { again.SetDate(2024, 2, 1); again.calendar.Focus(); }).Key(Keys.Enter);
            Assert.Equal(0, script.Run());
            Assert.Equal("20240201", reused);
            Assert.Equal("xyz", name.Text);
            Assert.Equal("20240104", picked);
        }

        class Picture : SbPictureBoxBase { }

        [Fact]
        public void PictureBoxRaisesItsOwnKeyEvents()
        {
            var form = new Form();
            var picture = new Picture();
            form.Controls.Add(picture);
            string seen = "";
            picture.KeyDown += (s, e) => seen += "D" + e.KeyCode;
            picture.KeyUp += (s, e) => seen += "U" + e.KeyCode;
            picture.KeyPress += (s, e) => seen += "P" + e.KeyChar;
            var script = new Script(form);
            script.Do(() => picture.GetFocusControl(FocusPositionEnum.First).Focus()).Key(Keys.A);
            Assert.Equal(0, script.Run());
            Assert.Equal("DAUAPa", seen);
        }

        [Fact]
        public void RequiredFieldIsPaintedWithTheRequiredBackColour()
        {
            using (var field = new Example037.TextField { RequireInput = true })
                Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 255).ToArgb(), field.BackColor.ToArgb());
        }
    }
}
