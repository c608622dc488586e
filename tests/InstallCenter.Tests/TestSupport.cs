using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// GlobalVars and the forms are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorledex.Handel.InstallCenter.Tests
{
    static class TestSupport
    {
        public const string AppKey = @"HKEY_USERS\.DEFAULT\Software\Vallanex GmbH\Vallanex 365 Handel";
        public const string ComputerKey = @"HKEY_USERS\.DEFAULT\Software\ComputerSystem";

        public static string RepoPath(string RelativePath)
        {
            // Five levels up from bin/<configuration>/<framework> under tests/InstallCenter.Tests
            // reaches the repository root.
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../..", RelativePath));
        }

        public static string NewFolder()
        {
            // Eight hex digits of a fresh GUID keep the folders of separate tests apart. The
            // folder name contains a space.
            string folder = Path.Combine(Path.GetTempPath(), "installcenter-tests", "ic " + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port. The listener is stopped so the caller can
            // bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the update-server stand-in with a products file of these lines; returns its URL.</summary>
        public static HttpListener StartUpdateServer(out string Url, params string[] Products)
        {
            Url = "http://localhost:" + FreePort() + "/";
            string products = Path.Combine(NewFolder(), "products.txt");
            File.WriteAllLines(products, Products);
            // The destination contains the space from NewFolder, so it is quoted. WaitForExit
            // makes sure the link exists before the server starts.
            Process.Start("ln", "-s " + RepoPath("stubs/UpdateServer/packages") + " \"" + Path.Combine(Path.GetDirectoryName(products), "packages") + "\"").WaitForExit();
            return UpdateServer.Server.Start(Url, products);
        }

        /// <summary>A server that gives every request this status and body, and keeps the last request body.</summary>
        public static HttpListener StartAnswer(out string Url, int Status, string Body, List<string> Requests = null)
        {
            Url = "http://localhost:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            // HttpListener prefixes must end with "/".
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                // Once the listener is stopped, IsListening turns false. An
                // ObjectDisposedException from a disposed listener also ends the thread.
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Every request body is appended in arrival order, so Requests[0] is the
                        // first one.
                        Requests?.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                        byte[] body = Encoding.UTF8.GetBytes(Body);
                        context.Response.StatusCode = Status;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        public static T Find<T>(Form Form, string Name) where T : Control
        {
            // Searches nested containers too. An unknown name throws IndexOutOfRangeException.
            return (T)Form.Controls.Find(Name, true)[0];
        }

        /// <summary>Answers each dialog that opens over the form, so that no message box holds up a test.</summary>
        public static System.Windows.Forms.Timer AnswerDialogs(Form Form, DialogResult Answer)
        {
            // The timer fires on the UI thread only while messages are pumped, as in ShowUntil. It
            // closes at most one modal form every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != Form && open.Modal)
                    {
                        // Setting DialogResult on a modal form closes it with that answer.
                        open.DialogResult = Answer;
                        break;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Shows the form and runs its messages until Done, at most two minutes.</summary>
        public static void ShowUntil(Form Form, Func<bool> Done)
        {
            Form.Show();
            Stopwatch watch = Stopwatch.StartNew();
            // The 10 ms sleep keeps the loop from spinning while DoEvents delivers timer ticks and
            // form events.
            while (!Done() && watch.Elapsed.TotalMinutes < 2)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Done is checked again so that a timeout fails with the form's name.
            Assert.True(Done(), Form.Name + " did not finish");
        }
    }

    /// <summary>Runs a class's tests in the order of their names.</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> TestCases) where T : ITestCase
        {
            // Names compare with the default string comparer, so a test's turn follows its method
            // name.
            return TestCases.OrderBy(testCase => testCase.TestMethod.Method.Name);
        }
    }
}
