using System.IO;
using System.Windows.Forms;
using Examples;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.SPlus.Dev3.Business;
using Melralia.SPlus.Dev3.Business.BpControls;
using Melralia.SPlus.Dev3.Business.Dialog;
using Melralia.SPlus.Dev3.Business.Utils;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class Business053Tests
    {
        [Fact]
        public void DateConditionGivesItsFormattedValue()
        {
            L_Date date = new L_Date { YMD_From = "20260101", YMD_To = "20261231" };
            date.YMD_Input = "20260315";
            Assert.True(date.InputDateAllowed);
            Assert.Equal("2026년 3월 15일", date.GetFormattedDate(DateFormat.한글1));
            Assert.Equal("2026-03-15", date.GetFormattedDate(DateFormat.대시));
        }

        [Fact]
        public void DateRangeIsFormattedAndCheckedAgainstTheAccountingPeriod()
        {
            L_DateFromTo range = new L_DateFromTo();
            range.YMD_InputFrom = "20260101";
            range.YMD_InputTo = "20260331";
            Assert.Equal("2026.01.01 ~ 2026.03.31", range.GetFomattedDateFrTo(DateFormat.점));
            Assert.True(BusinessUtils.CheckAcctDate("20260101", "20260331", "20260101", "20261231"));
            Assert.False(BusinessUtils.CheckAcctDate("20251201", "20260331", "20260101", "20261231"));
            Assert.False(BusinessUtils.CheckAcctDate("20260401", "20260301", "20260101", "20261231"));
        }

        /// <summary>Finishing the edit of a field, as the composite hears it from its editor.</summary>
        private static void FinishEdit(Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl composite, Control field)
        {
            typeof(Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl)
                .GetMethod("OnDzFinishEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(composite, new object[] { field, new Melralia.Framework.Windows.Interfaces.DzEditEventArgs() });
        }

        [Fact]
        public void FinishingADateEditKeepsAValidDay()
        {
            L_DateFromTo range = new L_DateFromTo { YMD_From = "20260101", YMD_To = "20261231" };
            range.YMD_InputFrom = "20260130";
            FinishEdit(range, range.ControlFrMon);
            Assert.Equal("20260130", range.YMD_InputFrom);

            L_Date date = new L_Date { YMD_From = "20260101", YMD_To = "20261231" };
            date.YMD_Input = "20260130";
            FinishEdit(date, date.ControlMon);
            Assert.Equal("20260130", date.YMD_Input);

            // With the date control off and no bounds, the date stays as entered.
            using (Form form = new Form())
            {
                L_Date free = new L_Date { IsUnderControledDate = false };
                form.Controls.Add(free);
                free.YMD_Input = "20260315";
                FinishEdit(free, free.ControlDay);
                FinishEdit(free, free.ControlMon);
                Assert.Equal("20260315", free.YMD_Input);
            }
        }

        [Fact]
        public void PlainDateBoxesAreBoundIntoARange()
        {
            string from, to;
            Assert.True(Example053.Binder("20260201", "20260315", out from, out to));
            Assert.Equal("20260201", from);
            Assert.Equal("20260315", to);
            Assert.False(Example053.Binder("20260201", "", out from, out to));
        }

        [Fact]
        public void CodeRangeEndsComeFromTheLookupTable()
        {
            string root = Path.Combine(Path.GetTempPath(), "bp053-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            var wc = Example001.Workspace(root, "1000", "2026", "1");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTA_DEPTEMP (CD_DEPTEMP VARCHAR(10), NM_DEPTEMP VARCHAR(40), YN_EMP INT)");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTA_DEPTEMP VALUES ('0100', '총무부', 0), ('0900', '영업부', 0), ('9999', '홍길동', 1)");
            string max = BpQuery.GetMinMaxQuery(wc, BpCodeHelpID.FTA_DEPTEMP_0, true, null);
            string[] last = BpQuery.GetMinMaxData(wc, BpControlUtil.GetDBType(BpCodeHelpID.FTA_DEPTEMP_0), BpCodeHelpID.FTA_DEPTEMP_0, max);
            Assert.Equal(new[] { "0900", "영업부", "" }, last);
            Assert.Null(BpQuery.GetMinMaxQuery(wc, BpCodeHelpID.물류문서번호코드도움, true, null));
        }

        [Fact]
        public void OptionsConfirmedInTheDialogAreReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "opt053-" + System.Guid.NewGuid().ToString("N") + ".config");
            Options options = new Options(Options.TitleText.Aggregation, SydaZaFormConfiguration.Read(file));
            options.Add("A");
            options.Add("B");
            options.SetCheck("B", true);
            Timer ok = new Timer { Interval = 500 };
            ok.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is OptionDialog) { ok.Stop(); form.DialogResult = DialogResult.OK; }
            };
            ok.Start();
            Assert.Equal(DialogResult.OK, options.ShowOptionDialog());

            Options read = new Options(Options.TitleText.Aggregation, SydaZaFormConfiguration.Read(file));
            read.Add("A");
            read.Add("B");
            Assert.False(read.GetCheck("A"));
            Assert.True(read.GetCheck("B"));
        }

        /// <summary>An option's sub-choice picked in the dialog is saved with the option and read back.</summary>
        [Fact]
        public void SubChoicesConfirmedInTheDialogAreReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "opt053-" + System.Guid.NewGuid().ToString("N") + ".config");
            Options options = new Options(Options.TitleText.Aggregation, SydaZaFormConfiguration.Read(file));
            options.Add("C", OptionItem.CreateSubRadio("C", true, new[] { "x", "y" }, 0));
            Timer ok = new Timer { Interval = 500 };
            ok.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is OptionDialog)
                    {
                        ok.Stop();
                        Find<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton>(form, "y").Checked = true;
                        form.DialogResult = DialogResult.OK;
                    }
            };
            ok.Start();
            Assert.Equal(DialogResult.OK, options.ShowOptionDialog());

            Options read = new Options(Options.TitleText.Aggregation, SydaZaFormConfiguration.Read(file));
            read.Add("C", OptionItem.CreateSubRadio("C", false, new[] { "x", "y" }, 0));
            Assert.True(read.GetCheck("C"));
            Assert.Equal(1, read.GetSubRadio("C"));
        }

        private static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c is T t && t.Text == text ? t : Find<T>(c, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void CheckingMasterRowsChecksAndLocksTheDetail()
        {
            using (Form form = new Form())
            {
                var left = Example034.MakeGrid(form, "left");
                var right = Example034.MakeGrid(form, "right");
                left.SetDataSource(Example034.MakeTable());
                right.SetDataSource(Example034.MakeTable());
                new Melralia.SPlus.Dev3.Business.FlexHelper.FlexChecking(left, right);
                form.Show();
                left.SetCellCheckAll("S", C1.Win.C1FlexGrid.CheckEnum.Checked);
                Assert.Equal(left.GetCheckedRowCount("S"), right.GetCheckedRowCount("S"));
                Assert.True(right.Cols["S"].EditSkip);
                left.SetCellCheckAll("S", C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                Assert.Equal(0, right.GetCheckedRowCount("S"));
                Assert.False(right.Cols["S"].EditSkip);
            }
        }

        [Fact]
        public void UtilReadsControlsAndBlankNumbersAsZero()
        {
            TextBox box = new TextBox();
            Util.SetText(box, " 7");
            Assert.Equal(7, Util.IntParseEx(box));
            Assert.Equal(0, Util.IntParseEx("x"));
            Assert.Equal("07", Util.GetPadTextZero2(box));
            Assert.True(Util.IsEmpty(new TextBox()));
        }

        [Fact]
        public void EBankSignInRefusedByTheServiceAsksForTheLoginAgain()
        {
            string output = DigitalTests.RunExample("053 bill ebank01 pw1234");
            Assert.Contains("message: Bill36524에 등록되지 않은 아이디이거나 비밀번호가 일치하지 않습니다.", output);
            Assert.Contains("login dialog shown again with ebank01", output);
            Assert.Contains("login: False", output);
        }
    }
}
