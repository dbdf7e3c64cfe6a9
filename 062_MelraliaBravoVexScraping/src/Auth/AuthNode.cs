/*
 * Defines five string constants, each equal to its own identifier, so code can refer to these key
 * names without retyping literals.
 */
namespace Melralia.BravoVex.Scraping.Auth
{
    public class AuthNode
    {
        #region Fields
        public const string UserCode = "UserCode";
        public const string ScrapingCode = "ScrapingCode";
        public const string AuthDate = "AuthDate";
        public const string ExpireDate = "ExpireDate";
        public const string FrameWork = "FrameWork";
        #endregion Fields
    }
}
