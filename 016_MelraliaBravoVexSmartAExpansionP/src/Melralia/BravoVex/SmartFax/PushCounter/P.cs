using System.Collections.Generic;

namespace Melralia.BravoVex.SmartFax.PushCounter
{
    public enum ProdType { SMARTFAX }

    public enum CorpType { BRAVOVEX, WIKE }

    public enum SmsType { SMS, LMS }

    /// <summary>팩스 발송 횟수 한 건</summary>
    public class FaxData
    {
        public string MenuCode { get; set; }
        public ProdType ProdType { get; set; }
        public int Pages { get; set; }
        public bool IsOneShot { get; set; }
        public bool IsInforMe { get; set; }
        public CorpType CorpType { get; set; }
    }

    /// <summary>문자 발송 횟수 한 건</summary>
    public class SmsData
    {
        public string MenuCode { get; set; }
        public ProdType ProdType { get; set; }
        public SmsType SmsType { get; set; }
        public bool IsOneShot { get; set; }
        public int Count { get; set; }
        public CorpType CorpType { get; set; }
    }

    /// <summary>
    /// 사용량(발송 횟수) 누적기. 화면 코드와 회사 구분별로 팩스 장수와 문자 건수를 누적합니다.
    /// </summary>
    public static class P
    {
        private static readonly object sync = new object();

        public static Dictionary<string, int> FaxPages { get; } = new Dictionary<string, int>();

        public static Dictionary<string, int> SmsCounts { get; } = new Dictionary<string, int>();

        public static void PushFax2(FaxData data)
        {
            Add(FaxPages, data.CorpType + "/" + data.MenuCode, data.Pages);
        }

        public static void PushSms2(SmsData data)
        {
            Add(SmsCounts, data.CorpType + "/" + data.MenuCode + "/" + data.SmsType, data.Count);
        }

        private static void Add(Dictionary<string, int> counts, string key, int value)
        {
            lock (sync)
            {
                int current;
                counts.TryGetValue(key, out current);
                counts[key] = current + value;
            }
        }
    }
}
