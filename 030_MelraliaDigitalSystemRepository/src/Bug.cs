/*
 * Each method writes a "DataPath" value for one repository key through IRepository.Set, pointing
 * at a subfolder named after that key under EnvironmentHelper.SystemFolderPath. The four methods
 * touch different keys, so none depends on another having run first.
 */
namespace Melralia.Digital.SystemRepository
{
    internal static class Bug
    {
        /// <summary>
        /// For example, this method pairs the key Melralia/Digital/KeyLock with the folder KeyLock
        /// under SystemFolderPath; the other three methods follow the same pattern.
        /// </summary>
        public static void Fix_파일락파일경로추가(IRepository repository)
        {
            repository.Set(@"Melralia/Digital/KeyLock", "DataPath", System.IO.Path.Combine(Melralia.Digital.Diagnostics.EnvironmentHelper.SystemFolderPath, @"KeyLock")); 
        }

        public static void Fix_인증서파일경로추가(IRepository repository)
        {
            repository.Set(@"Melralia/Digital/Certification", "DataPath", System.IO.Path.Combine(Melralia.Digital.Diagnostics.EnvironmentHelper.SystemFolderPath, @"Certification"));
        }

        public static void Fix_티켓파일경로추가(IRepository repository)
        {
            repository.Set(@"Melralia/Digital/Ticket", "DataPath", System.IO.Path.Combine(Melralia.Digital.Diagnostics.EnvironmentHelper.SystemFolderPath, @"Ticket"));
        }

        public static void Fix_쿠폰파일경로추가(IRepository repository)
        {
            repository.Set(@"Melralia/Digital/Coupon", "DataPath", System.IO.Path.Combine(Melralia.Digital.Diagnostics.EnvironmentHelper.SystemFolderPath, @"Coupon"));
        }
    }
}
