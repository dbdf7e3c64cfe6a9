using Mono.Security;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// ASN1 도구
    /// </summary>
    public static class ASN1Extension
    {
        /// <summary>
        /// 개인키 정보(PKCS#8 PrivateKeyInfo)의 속성 [0]에 든 난수(randomNum, 1.2.410.200004.10.1.1.3) BIT STRING 값.
        /// 첫 바이트는 BIT STRING의 미사용 비트 수이다. 없으면 null.
        /// </summary>
        public static byte[] GetRandonEnc(this ASN1 privateKeyInfo)
        {
            for (int i = 0; i < privateKeyInfo.Count; i++)
            {
                ASN1 attributes = privateKeyInfo[i];
                if (attributes.Tag != 0xa0)
                {
                    continue;
                }
                for (int j = 0; j < attributes.Count; j++)
                {
                    ASN1 attribute = attributes[j];
                    if (attribute.Count > 1 && ASN1Convert.ToOid(attribute[0]) == "1.2.410.200004.10.1.1.3")
                    {
                        return attribute[1][0].Value;
                    }
                }
            }
            return null;
        }
    }
}
