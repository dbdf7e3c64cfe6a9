using System;
using System.Globalization;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    /// <summary>
    /// 복합 컨트롤 검사 결과: 오류 종류, 알림 글, 문제가 된 컨트롤.
    /// </summary>
    public class SpValidationResult
    {
        public SpValidationResult()
        {
            Error = ValidationError.none;
            Message = string.Empty;
        }

        public ValidationError Error { get; set; }
        public string Message { get; set; }
        public Control Field { get; set; }

        public bool IsValid
        {
            get { return Error == ValidationError.none; }
        }
    }

    /// <summary>
    /// 복합 컨트롤의 시작/끝 값(ValidatingField로 표시한 안쪽 컨트롤의 BindText)을 ValidationLevel에 따라 검사한다:
    /// 날짜(년월일/년월)는 올바른 날짜이고 시작이 끝보다 늦지 않아야 하며, 주어진 기간(From~To) 안이어야 한다.
    /// </summary>
    public class SpValidationChecker
    {
        private readonly DateTime? from;
        private readonly DateTime? to;

        public SpValidationChecker()
        {
        }

        public SpValidationChecker(DateTime from, DateTime to)
        {
            this.from = from;
            this.to = to;
        }

        public SpValidationResult ValidationCheck(SydaZaCompositeControl control)
        {
            SpValidationResult result = new SpValidationResult();
            string[] values = new string[Enum.GetValues(typeof(ValidateionField)).Length];
            Control[] fields = new Control[values.Length];
            Collect(control, values, fields);
            string start, end;
            switch (control.ValidationLevel)
            {
                case ValidationLevel.YMD_YMD:
                case ValidationLevel.YM_YM:
                case ValidationLevel.YMD:
                case ValidationLevel.YM:
                    bool day = control.ValidationLevel == ValidationLevel.YMD_YMD || control.ValidationLevel == ValidationLevel.YMD;
                    start = values[(int)ValidateionField.FromYear] + values[(int)ValidateionField.FromMon] + (day ? values[(int)ValidateionField.FromDay] : "01");
                    bool range = control.ValidationLevel == ValidationLevel.YMD_YMD || control.ValidationLevel == ValidationLevel.YM_YM;
                    end = range ? values[(int)ValidateionField.ToYear] + values[(int)ValidateionField.ToMon] + (day ? values[(int)ValidateionField.ToDay] : "01") : start;
                    DateTime s, e;
                    if (!DateTime.TryParseExact(start, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out s))
                        return Fail(result, ValidationError.ParamLack, "시작 날짜가 올바르지 않습니다.", fields[(int)ValidateionField.FromYear]);
                    if (!DateTime.TryParseExact(end, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out e))
                        return Fail(result, ValidationError.ParamLack, "끝 날짜가 올바르지 않습니다.", fields[(int)ValidateionField.ToYear]);
                    if (s > e)
                        return Fail(result, ValidationError.ResultFail, "시작 날짜가 끝 날짜보다 늦습니다.", fields[(int)ValidateionField.FromYear]);
                    if ((from.HasValue && s < from.Value.Date) || (to.HasValue && e > to.Value.Date))
                        return Fail(result, ValidationError.ResultFail, "날짜가 기간을 벗어났습니다.", fields[(int)ValidateionField.FromYear]);
                    break;
                case ValidationLevel.FromToDigit:
                    decimal a, b;
                    if (!decimal.TryParse(values[(int)ValidateionField.FromDigit], out a) || !decimal.TryParse(values[(int)ValidateionField.ToDigit], out b))
                        return Fail(result, ValidationError.ParamLack, "숫자가 올바르지 않습니다.", fields[(int)ValidateionField.FromDigit]);
                    if (a > b)
                        return Fail(result, ValidationError.ResultFail, "시작 값이 끝 값보다 큽니다.", fields[(int)ValidateionField.FromDigit]);
                    break;
                case ValidationLevel.FromToString:
                    start = values[(int)ValidateionField.FromDigit] ?? values[(int)ValidateionField.KeyField];
                    end = values[(int)ValidateionField.ToDigit];
                    if (!string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(end) && string.CompareOrdinal(start, end) > 0)
                        return Fail(result, ValidationError.ResultFail, "시작 값이 끝 값보다 뒤입니다.", fields[(int)ValidateionField.FromDigit]);
                    break;
            }
            return result;
        }

        private static void Collect(Control parent, string[] values, Control[] fields)
        {
            foreach (Control c in parent.Controls)
            {
                IDzControl dz = c as IDzControl;
                if (dz != null && dz.ValidatingField != ValidateionField.none)
                {
                    values[(int)dz.ValidatingField] = c.Text;
                    fields[(int)dz.ValidatingField] = c;
                }
                Collect(c, values, fields);
            }
        }

        private static SpValidationResult Fail(SpValidationResult result, ValidationError error, string message, Control field)
        {
            result.Error = error;
            result.Message = message;
            result.Field = field;
            return result;
        }
    }
}
