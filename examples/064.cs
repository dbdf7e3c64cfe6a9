using System;
using Melralia.BravoVex.Scraping.UpdateService;

namespace Examples
{
    // 064 (with 066): the update client. Examples.exe 064 <job> [licence no] [server]
    //   list    UpdateService.GetUpdateFileList: loads Melralia.BravoVex.Scraping.Update.dll (part 066) into its own
    //           AppDomain, whose licence/update check asks the stand-in licence server (it refuses)
    //   update  UpdateService.DoUpdate with the progress events printed
    //   reset   UpdateService.InitializeUpdate: deletes DSMUpdate\Xml\Update.xml beside the program
    public static class Example064
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "list";
            object[] input = { args.Length > 1 ? args[1] : "10501", args.Length > 2 ? args[2] : "75", "40" };
            using (Example059.StartSite(null))
            {
                UpdateService service = new UpdateService();
                switch (job)
                {
                    case "list":
                        ResultGetUpdateList result = service.GetUpdateFileList(input);
                        Console.WriteLine("IsError={0} Message={1} Files={2}", result.IsError, result.IsErrorMessage, result.UpdateFileList == null ? "(none)" : result.UpdateFileList.Count.ToString());
                        break;
                    case "update":
                        service.DownloadProgressChanged += (s, e) => Console.WriteLine("download {0}/{1} {2}", e.DownloadFileCount, e.DownloadTotalCount, e.DownloadFileName);
                        service.UpdateCompleted += (s, e) => Console.WriteLine("completed: success={0} {1}", e.IsUpdateSuccess, e.ErrorMessage);
                        service.DoUpdate(input);
                        break;
                    case "reset":
                        Console.WriteLine("InitializeUpdate = " + service.InitializeUpdate());
                        break;
                    default:
                        Console.WriteLine("jobs: list update reset");
                        return 1;
                }
            }
            return 0;
        }
    }
}
