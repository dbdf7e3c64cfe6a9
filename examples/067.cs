using System;
using System.ComponentModel;
using Localization;

namespace Examples
{
    // 067: the localised PropertyGrid texts. Examples.exe 067 [type-name]
    // Prints each property's display name, category and description as a PropertyGrid reads them
    // (default type: Melralia.Data.Adapter.Mysql), then the texts of the keys given after the type.
    public static class Example067
    {
        public static int Run(string[] args)
        {
            Type type = typeof(Melralia.Data.Adapter.DBAdapter).Assembly.GetType(args.Length > 0 ? args[0] : "Melralia.Data.Adapter.Mysql", true);
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(type))
                Console.WriteLine("{0}: display name \"{1}\", category \"{2}\", description \"{3}\"",
                    property.Name, property.DisplayName, property.Category, property.Description);
            for (int i = 1; i < args.Length; i++)
                Console.WriteLine("{0} = {1}", args[i], new LocalizationDisplayName(args[i]).DisplayName);
            return 0;
        }
    }
}
