using System.Diagnostics;

namespace Melralia.Application.ExpansionPack.Diagnostics
{
    /// <summary>디버그 출력(디버거/DebugView 창)으로 한 줄씩 내보내는 기본 개체</summary>
    public class DebugView
    {
        /// <summary>메시지 앞에 붙는 분류(빈 값이면 붙이지 않습니다)</summary>
        public string Category { get; set; }

        protected void DebugWriteLine(string message)
        {
            if (string.IsNullOrEmpty(Category)) Trace.WriteLine(message);
            else Trace.WriteLine(message, Category);
        }
    }

    /// <summary>로그 줄 앞의 들여쓰기 칸 수</summary>
    public enum TextLogIndent
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
    }
}
