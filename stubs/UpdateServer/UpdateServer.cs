// Stand-in for the maker's update server, which can't be had here: a small HTTP server on
// localhost. A POST to api_getproductversion.php with the form field ProductName is answered from
// the products file (one product a line: name|version or OK|package) with
// "<version or OK>|<package URL>", an unknown name with "UNKNOWN_PRODUCT". The package URL
// packages/<package>.zip serves the folder packages/<package> beside the products file as a zip.
// Usage: mono UpdateServer.exe <URL, e.g. http://localhost:8765/> <products file>
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace UpdateServer
{
    public static class Server
    {
        public static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Console.WriteLine("Update-Server läuft unter " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string Prefix, string ProductsFile)
        {
            string packages = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(ProductsFile)), "packages");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(Prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        Answer(listener.GetContext(), ProductsFile, packages);
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex.Message);
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext Context, string ProductsFile, string Packages)
        {
            string path = Context.Request.Url.AbsolutePath;
            byte[] body = new byte[0];

            if (path.EndsWith("/api_getproductversion.php"))
            {
                string productName = HttpUtility.ParseQueryString(new StreamReader(Context.Request.InputStream).ReadToEnd())["ProductName"];
                string answer = "UNKNOWN_PRODUCT";
                foreach (string line in File.ReadAllLines(ProductsFile))
                {
                    string[] fields = line.Split('|');
                    if (fields.Length == 3 && fields[0] == productName)
                        answer = fields[1] + "|" + Context.Request.Url.GetLeftPart(UriPartial.Authority) + "/packages/" + fields[2] + ".zip";
                }
                body = Encoding.UTF8.GetBytes(answer);
            }
            else if (path.StartsWith("/packages/") && path.EndsWith(".zip") && Directory.Exists(Path.Combine(Packages, Path.GetFileNameWithoutExtension(path))))
            {
                string zip = Path.GetTempFileName();
                File.Delete(zip);
                ZipFile.CreateFromDirectory(Path.Combine(Packages, Path.GetFileNameWithoutExtension(path)), zip);
                body = File.ReadAllBytes(zip);
                File.Delete(zip);
            }
            else
            {
                Context.Response.StatusCode = 404;
            }

            Context.Response.ContentLength64 = body.Length;
            Context.Response.OutputStream.Write(body, 0, body.Length);
            Context.Response.Close();
        }
    }
}
