using System;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 이름과 임의의 값을 가지는 Notify 명령어입니다. (대기열 항목으로 사용됩니다.)
    /// </summary>
    [Serializable]
    public class NameValue : NameValue<object>
    {
        public NameValue(string strName, object value)
            : base(strName, value)
        {
        }
    }
}
