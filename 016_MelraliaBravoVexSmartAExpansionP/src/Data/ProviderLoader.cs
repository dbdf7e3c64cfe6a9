/*
 * Loads a database provider at run time by finding a DLL named after the provider type beside the
 * running assembly, creating its Provider class by name, and setting its connection string and
 * type.
 */
using System;
using System.Reflection;
using System.IO;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Data
{
    public class ProviderLoader
    {
        public static ProviderBase Load(ProviderType databaseType, string connectionString)
        {
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;

            // CodeBase is a file URI; its LocalPath is the local path.
            if (codeBase.IndexOf("file:///") > -1)
                codeBase = new Uri(codeBase).LocalPath;

            // Provider DLLs are expected in the same folder as this assembly.
            codeBase = Path.GetDirectoryName(codeBase);

            string assemblyName = "Melralia.BravoVex.SmartA.ExpansionPack.Data." + databaseType.ToString();
            string typeName = string.Empty;
            string fileName = Path.Combine(codeBase, assemblyName + ".dll");

            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(fileName + " 어셈블리가 존재하지 않습니다.");
            }

            // A provider type named Foo resolves to the class Data.Foo.Provider inside
            // Data.Foo.dll.
            typeName += assemblyName + ".Provider";

            Assembly a = System.Reflection.Assembly.LoadFile(fileName);
            // The `true` argument makes the type-name lookup case-insensitive.
            ProviderBase provider = (ProviderBase)a.CreateInstance(typeName, true);

            provider.ConnectionString = connectionString;
            provider.ProviderType = databaseType;
            return provider;
        }
    }
}
