/*
 * Builds the path of the module's form configuration file and loads it from there. Saving is left
 * to the loaded object's own Write method.
 */
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.BravoVex.SmartA.ExpansionPack.IO;
using System;
using System.IO;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
    public class Configuration
    {
        public static SydaZaFormConfiguration Read()
        {
            // With AppPath "C:\App" and Platform "2", the result is
            // C:\App\Config\Isolation\Melralia.BravoVex.RaltaZo.xTalk.config.
            string path = Path.Combine(AppPath(), "Config");

            // When GlobalObjects is null, or has no Platform entry, or Platform is not "2", the
            // file is read straight from the Config folder with no Isolation subfolder.
            if (FuzzyFramework.GlobalObjects != null)
            {
                if (FuzzyFramework.GlobalObjects.Exists("Platform"))
                    if (FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                        path = Path.Combine(path, "Isolation");
            }

            path = Path.Combine(path, "Melralia.BravoVex.RaltaZo.xTalk.config");

            return SydaZaFormConfiguration.Read(path);
        }

        /// <summary>
        /// Uses the AppPath item stored under the repository install key when that key and item
        /// both exist, and otherwise falls back to the application's base directory.
        /// </summary>
        private static string AppPath()
        {
            if (RepositoryManager.IsExistPath("Melralia/Digital/Install/iPlus"))
                if (RepositoryManager.IsExistItem("Melralia/Digital/Install/iPlus", "AppPath"))
                    return RepositoryManager.GetItemValue("Melralia/Digital/Install/iPlus", "AppPath");


            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Does not rebuild the path that Read computes; where the file is written depends on the
        /// object's Write.
        /// </summary>
        public static void Save(SydaZaFormConfiguration config)
        {
            config.Write();
        }
    }
}
