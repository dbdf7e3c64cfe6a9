// Routes for 051's download dialog (and 028's client-file download): the update server's file downloads.
using System.IO;

namespace ServerStandIn
{
    static class Routes051
    {
        /// <summary>GET /update/drdesigner/NAME: the file NAME from the store's downloads folder, or 404.</summary>
        [Route("/update/drdesigner/", "GET")]
        static Response Download(Request r)
        {
            string file = Path.Combine(Server.DataFolder, "downloads", Path.GetFileName(r.Path));
            if (!File.Exists(file)) return Response.Text("not found: " + r.Path, 404);
            return new Response { ContentType = "application/octet-stream", Body = File.ReadAllBytes(file) };
        }
    }
}
