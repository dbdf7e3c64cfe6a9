/*
 * Reports whether a spreadsheet application appears to be installed by probing HKEY_LOCAL_MACHINE
 * for a fixed list of subkeys, after first checking a global "Platform" setting. InstalledExcel
 * runs the checks in order and stops at the first one that matches. Each probe goes through
 * ExistKey, which only tests whether a subkey can be opened.
 */
using Microsoft.Win32;

namespace Melralia.Framework.Windows.Shared.Common
{
    public class ExcelTemplate
    {
        /// <summary>
        /// Nothing is cached, so every read repeats the probes until one succeeds. The result is
        /// true as soon as any check matches, and false only after every check misses.
        /// </summary>
        public static bool InstalledExcel
        {
            get
            {
                // A global object named "Platform" whose string form is exactly "2" returns true
                // before any registry access. Because && short-circuits, the indexer is read only
                // when Exists has already found the entry.
                if (Fuzzy.Framework.FuzzyFramework.GlobalObjects.Exists("Platform") && Fuzzy.Framework.FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                {
                    return true;
                }

                // Office keys are checked from 15.0 down to 6.0. For 15.0 and 14.0 the bare
                // version key is also accepted, so a match there counts even without an Excel
                // subkey. Older versions need the Excel subkey itself.
                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\15.0\Excel"))
                {
                    return true;
                }   

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\15.0"))
                {
                    return true;
                }            

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\14.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\14.0"))
                {
                    return true;
                }            

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\13.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\12.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\11.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\10.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\9.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\8.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\7.0\Excel"))
                {
                    return true;
                }

                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Office\6.0\Excel"))
                {
                    return true;
                }

                // The last four checks try subkeys under HNC\Shared\Install Information, and any
                // one of them existing counts as installed.
                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\HNC\Shared\Install Information\HNexcel2007"))
                {
                    return true;
                }
                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\HNC\Shared\Install Information\HCell80"))
                {
                    return true;
                }
                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\HNC\Shared\Install Information\HNexcel2010"))
                {
                    return true;
                }
                if (ExistKey(Registry.LocalMachine, @"SOFTWARE\HNC\Shared\Install Information\HCell2010"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true only when OpenSubKey yields a non-null key. A missing subkey gives null and
        /// therefore false, and any exception raised while opening, such as a permission error, is
        /// swallowed and also reported as false.
        /// </summary>
        private static bool ExistKey(RegistryKey mainKey, string subKey)
        {
            RegistryKey key = null;
            try
            {
                key = mainKey.OpenSubKey(subKey);
                if (key == null) return false;
                return true;
            }
            catch { return false; }
            finally
            {
                if (mainKey != null) mainKey.Close();
                // The finally block runs on every path, including the early returns, so an opened
                // subkey is closed whichever result is returned.
                if (key != null) key.Close();
            }
        }
    }
}
