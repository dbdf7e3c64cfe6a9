using System;
using System.IO;
using Melralia.Digital.SystemRepository;

namespace Examples
{
    // 030 Melralia.Digital.SystemRepository (the store is <system root>/Melralia/Digital/System/Repository/Repository.dzr):
    //   set <path> <name> <value>         write an item (ReadAndWrite), print the store file
    //   get <path> <name>                 read an item (Read), also through RepositoryManager
    //   list <path>                       items and sub-paths
    //   rename <path> <name> <newName>    rename an item
    //   remove <path> [name]              remove an item or a path
    //   walk <path>                       navigator over a path's items and children
    //   export <path> <file.rep>          export a path to a file; import <file.rep> puts it back
    //   import <file.rep>
    //   local <folder> <subPath> <name> <value>   split store: Melralia/Digital/Application/... goes to <folder>/LRepository.dzr
    //   virtual <from> <to> <oldName> <newName> <path> <value>   path and name redirection: writes <path>/@<oldName>, shows where it went
    //   repo2 <path> <name> <value>       second-generation store (Repository.sys, migrated from Repository.dzr)
    //   denied                            wrong key, and a write on a Read instance
    //   restore [path name]               corrupt the store file; the next load restores it from Repository.bak (the content before
    //                                     the last save), and tells whether path/@name is there
    public static class Example030
    {
        const string Key = "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A";

        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "set":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                    {
                        repository.Set(args[1], args[2], args[3]);
                        Console.WriteLine("set {0}/@{1} = {2} in {3}", args[1], args[2], args[3], repository.Path);
                    }
                    Console.WriteLine(File.ReadAllText(RepositoryProperty.FilePath, System.Text.Encoding.GetEncoding(949)));
                    return 0;
                case "get":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                    {
                        Console.WriteLine("Exists = {0}", repository.Exists(args[1], args[2]));
                        Console.WriteLine("Get = {0}", repository.Get(args[1], args[2], "(none)"));
                    }
                    Console.WriteLine("RepositoryManager: IsExistItem = {0}", RepositoryManager.IsExistItem(args[1], args[2]));
                    if (RepositoryManager.IsExistItem(args[1], args[2]))
                        Console.WriteLine("RepositoryManager: GetItemValue = {0}", RepositoryManager.GetItemValue(args[1], args[2]));
                    return 0;
                case "list":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                    {
                        Console.WriteLine("items: " + string.Join(", ", repository.GetItemList(args[1])));
                        Console.WriteLine("paths: " + string.Join(", ", repository.GetPathList(args[1])));
                    }
                    return 0;
                case "rename":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                    {
                        repository.Update(args[1], args[2], args[3]);
                        Console.WriteLine("items: " + string.Join(", ", repository.GetItemList(args[1])));
                    }
                    return 0;
                case "remove":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                    {
                        if (args.Length > 2) repository.Remove(args[1], args[2]); else repository.Remove(args[1]);
                        Console.WriteLine("exists now: " + (args.Length > 2 ? repository.Exists(args[1], args[2]) : repository.Exists(args[1])));
                    }
                    return 0;
                case "walk":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                    using (IRepositoryNavigator navigator = repository.CreateNavigator())
                    {
                        if (!navigator.MoveTo(args[1])) { Console.WriteLine("no path " + args[1]); return 1; }
                        Walk(navigator, "");
                    }
                    return 0;
                case "export":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                    {
                        repository.ExportToFile(args[1], args[2]);
                    }
                    Console.WriteLine(File.ReadAllText(args[2], System.Text.Encoding.Default));
                    return 0;
                case "import":
                    using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                    {
                        repository.ImportFromFile(args[1]);
                    }
                    Console.WriteLine("imported " + args[1]);
                    return 0;
                case "local":
                    {
                        RepositoryProperty.UseLocal = true;
                        RepositoryProperty.LocalFolderPath = args[1];
                        string strPath = "Melralia/Digital/Application/" + args[2];
                        using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                        {
                            repository.Set(strPath, args[3], args[4]);
                            Console.WriteLine("{0}/@{1} = {2}", strPath, args[3], repository.Get(strPath, args[3]));
                            Console.WriteLine("Path = " + repository.Path);
                        }
                        Console.WriteLine(File.ReadAllText(RepositoryProperty.LocalFilePath, System.Text.Encoding.GetEncoding(949)));
                        return 0;
                    }
                case "virtual":
                    {
                        RepositoryProperty.VirtualPathList = new System.Collections.Generic.Dictionary<string, string> { { args[1], args[2] } };
                        RepositoryProperty.VirtualNameList = new System.Collections.Generic.Dictionary<string, string> { { args[3], args[4] } };
                        using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                            repository.Set(args[5], args[3], args[6]);
                        using (IRepository plain = new Repository(Key, OpenTypeEnum.Read, false))
                        {
                            string strMapped = ("/" + args[5] + "/").Replace("/" + args[1].Trim('/') + "/", "/" + args[2].Trim('/') + "/").Trim('/');
                            Console.WriteLine("as written: {0}/@{1} exists={2}", args[5], args[3], plain.Exists(args[5], args[3]));
                            Console.WriteLine("stored at: {0}/@{1} = {2}", strMapped, args[4], plain.Get(strMapped, args[4], "(none)"));
                        }
                        return 0;
                    }
                case "repo2":
                    using (IRepository repository = new Repository2("64C5BC60-DB65-4977-A51E-49A5F1676603", OpenTypeEnum.ReadAndWrite))
                    {
                        repository.Set(args[1], args[2], args[3]);
                        Console.WriteLine("{0}: {1}/@{2} = {3}", repository.Path, args[1], args[2], repository.Get(args[1], args[2]));
                    }
                    return 0;
                case "denied":
                    try { new Repository("00000000-0000-0000-0000-000000000000"); }
                    catch (Exception e) { Console.WriteLine("wrong key: {0}: {1}", e.GetType().FullName, e.Message); }
                    try
                    {
                        using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                            repository.Set("Melralia/Digital/Example", "denied", "x");
                    }
                    catch (Exception e) { Console.WriteLine("write on Read: {0}: {1}", e.GetType().FullName, e.Message); }
                    return 0;
                case "restore":
                    {
                        Console.WriteLine("backup exists: {0}", File.Exists(Path.ChangeExtension(RepositoryProperty.FilePath, ".bak")));
                        File.WriteAllText(RepositoryProperty.FilePath, "<Repository><broken");
                        using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                        {
                            Console.WriteLine("after corruption, paths under Melralia/Digital: " + string.Join(", ", repository.GetPathList("Melralia/Digital")));
                            if (args.Length > 2) Console.WriteLine("{0}/@{1} exists: {2}", args[1], args[2], repository.Exists(args[1], args[2]));
                        }
                        return 0;
                    }
            }
            Console.WriteLine("usage: 030 set|get|list|rename|remove|walk|export|import|local|virtual|repo2|denied|restore ...");
            return 1;
        }

        static void Walk(IRepositoryNavigator navigator, string strIndent)
        {
            if (navigator.MoveToFirstItem())
            {
                do Console.WriteLine("{0}@{1} = {2}", strIndent, navigator.Current.Name, navigator.Current.Value);
                while (navigator.MoveToNextItem());
                navigator.MoveToParent();
            }
            if (navigator.MoveToFirstChild())
            {
                do
                {
                    Console.WriteLine("{0}{1}/", strIndent, navigator.Current.Path);
                    Walk(navigator, strIndent + "  ");
                }
                while (navigator.MoveToNext());
                navigator.MoveToParent();
            }
        }
    }
}
