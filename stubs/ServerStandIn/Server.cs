// Stand-in for the product's web servers: a small HTTP server on 127.0.0.1 that answers the routes the
// suite calls from a store of its own. Each area's routes are static methods marked [Route] in a file of
// their own beside this one; the server finds them by reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    /// <summary>Marks a handler: the longest matching path prefix (and method, if given) wins.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class RouteAttribute : Attribute
    {
        public RouteAttribute(string prefix, string method = null) { Prefix = prefix; Method = method; }
        public string Prefix { get; }
        public string Method { get; }
    }

    /// <summary>One request as a handler sees it.</summary>
    public sealed class Request
    {
        public string Method;
        public string Path;
        public Dictionary<string, string> Query = new Dictionary<string, string>();
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];
        public string Text { get { return Encoding.UTF8.GetString(Body); } }
        /// <summary>The body as JSON (an empty object when it is not JSON).</summary>
        public JObject Json
        {
            get
            {
                try { return JObject.Parse(Text); } catch { return new JObject(); }
            }
        }
    }

    /// <summary>One answer.</summary>
    public sealed class Response
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body = new byte[0];
        public static Response Json(JToken token, int status = 200) { return Text(token.ToString(Newtonsoft.Json.Formatting.None), status, "application/json; charset=utf-8"); }
        public static Response Text(string text, int status = 200, string type = "text/plain; charset=utf-8")
        {
            return new Response { Status = status, ContentType = type, Body = Encoding.UTF8.GetBytes(text ?? "") };
        }
    }

    public sealed class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<Tuple<RouteAttribute, MethodInfo>> routes = new List<Tuple<RouteAttribute, MethodInfo>>();
        private Thread thread;

        /// <summary>The folder of the server's own store (JSON files), created on start.</summary>
        public static string DataFolder { get; private set; }
        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }

        public Server(int port, string dataFolder = null)
        {
            Port = port;
            DataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "ServerStandIn");
            Directory.CreateDirectory(DataFolder);
            foreach (MethodInfo method in typeof(Server).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            {
                foreach (RouteAttribute route in method.GetCustomAttributes<RouteAttribute>())
                {
                    routes.Add(Tuple.Create(route, method));
                }
            }
            listener.Prefixes.Add(BaseUrl);
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "ServerStandIn" };
            thread.Start();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            Response response;
            try
            {
                Request request = Read(context.Request);
                Tuple<RouteAttribute, MethodInfo> route = routes
                    .Where(r => request.Path.StartsWith(r.Item1.Prefix, StringComparison.OrdinalIgnoreCase)
                             && (r.Item1.Method == null || string.Equals(r.Item1.Method, request.Method, StringComparison.OrdinalIgnoreCase)))
                    .OrderByDescending(r => r.Item1.Prefix.Length).FirstOrDefault();
                response = route == null
                    ? Response.Json(new JObject { ["result"] = "fail", ["message"] = "no such route: " + request.Path }, 404)
                    : (Response)route.Item2.Invoke(null, new object[] { request });
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                response = Response.Json(new JObject { ["result"] = "fail", ["message"] = inner.Message }, 500);
            }
            try
            {
                context.Response.StatusCode = response.Status;
                context.Response.ContentType = response.ContentType;
                context.Response.ContentLength64 = response.Body.Length;
                context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
                context.Response.Close();
            }
            catch (HttpListenerException) { }
        }

        private static Request Read(HttpListenerRequest r)
        {
            Request request = new Request { Method = r.HttpMethod, Path = r.Url.AbsolutePath };
            foreach (string key in r.QueryString.AllKeys.Where(k => k != null)) request.Query[key] = r.QueryString[key];
            foreach (string key in r.Headers.AllKeys) request.Headers[key] = r.Headers[key];
            using (MemoryStream body = new MemoryStream())
            {
                r.InputStream.CopyTo(body);
                request.Body = body.ToArray();
            }
            return request;
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }

        /// <summary>Reads a JSON store file of the server's own (an empty array when absent).</summary>
        public static JArray Load(string name)
        {
            lock (typeof(Server))
            {
                string file = Path.Combine(DataFolder, name + ".json");
                return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
            }
        }

        /// <summary>Writes a JSON store file of the server's own.</summary>
        public static void Save(string name, JArray rows)
        {
            lock (typeof(Server))
            {
                File.WriteAllText(Path.Combine(DataFolder, name + ".json"), rows.ToString());
            }
        }

        /// <summary>ServerStandIn.exe [port] [dataFolder]: serves until Enter or the process ends.</summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            using (Server server = new Server(port, args.Length > 1 ? args[1] : null))
            {
                server.Start();
                Console.WriteLine("ServerStandIn listening on " + server.BaseUrl);
                if (Console.IsInputRedirected) Thread.Sleep(Timeout.Infinite); else Console.ReadLine();
            }
            return 0;
        }
    }
}
