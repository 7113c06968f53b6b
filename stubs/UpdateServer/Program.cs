// Stand-in for the online update server that TelnoNia.TelnoNiaUpdate asks (the real host is not
// available). It serves, for each product, the versions found in a folder:
//   <folder>/<product>/<version>/<installer file> and an optional notes.txt.
// GET /<product>/ lists one line per version: version TAB size TAB <version>/<installer> TAB notes
// (line breaks written as "\n"); GET /<product>/<version>/<installer> returns the installer.
// Usage: mono UpdateServer.exe [port, 8735] [folder, ./updates]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8735;
            string root = Path.GetFullPath(args.Length > 1 ? args[1] : "updates");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Update server on http://127.0.0.1:" + port + "/ serving " + root);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Serve(context, root);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Serve(HttpListenerContext context, string root)
        {
            string[] parts = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Trim('/').Split('/');
            string product = Path.Combine(root, parts[0]);
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
            byte[] body;
            if (parts.Length == 1 && Directory.Exists(product))
            {
                StringBuilder list = new StringBuilder();
                foreach (string version in Directory.GetDirectories(product))
                {
                    string installer = Directory.GetFiles(version).FirstOrDefault(f => Path.GetFileName(f) != "notes.txt");
                    if (installer == null) continue;
                    string notes = Path.Combine(version, "notes.txt");
                    notes = File.Exists(notes) ? File.ReadAllText(notes).Trim().Replace("\r", "").Replace("\n", "\\n") : "";
                    list.Append(Path.GetFileName(version) + "\t" + new FileInfo(installer).Length + "\t" + Path.GetFileName(version) + "/" + Path.GetFileName(installer) + "\t" + notes + "\n");
                }
                body = Encoding.UTF8.GetBytes(list.ToString());
            }
            else if (parts.Length == 3 && File.Exists(Path.Combine(product, parts[1], parts[2])))
                body = File.ReadAllBytes(Path.Combine(product, parts[1], parts[2]));
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
