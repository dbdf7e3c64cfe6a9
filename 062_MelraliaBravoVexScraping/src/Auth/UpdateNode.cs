/*
 * Four string constants, each equal to its own identifier, keep these key names spelled in one
 * place.
 */
namespace Melralia.BravoVex.Scraping.Auth
{
    public class UpdateNode
    {
        #region Fields
        public const string ServerName = "ServerName";
        public const string FullName = "FullName";
        public const string Version = "Version";
        public const string Framework = "Framework";
        #endregion Fields
    }
}
