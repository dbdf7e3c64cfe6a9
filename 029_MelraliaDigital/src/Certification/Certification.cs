// Plain stand-in for the licence certificate reader (the product's key-lock/licence certificate is a licence
// component that can't be had here): CreateInstance always refuses, so every licence check that reads the
// certificate stays closed.
using Melralia.Exceptions.Certification;

namespace Melralia.Digital.Certification
{
    /// <summary>인증서 항목(경로 → 값)</summary>
    public interface ICertificationData
    {
        bool Exists(string path);
        string GetValue(string path);
    }

    /// <summary>라이선스 인증서</summary>
    public interface ICertification
    {
        ICertificationData Data { get; }
    }

    public static class Certification
    {
        /// <summary>라이선스 인증서를 엽니다. 이 기계에는 인증서가 없으므로 언제나 거절합니다.</summary>
        public static ICertification CreateInstance()
        {
            throw new CertificationException("라이선스 인증서를 찾을 수 없습니다.");
        }
    }
}
