using Newtonsoft.Json.Linq;
using Print.Manager.Data;
using Print.Manager.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Print.Manager.Tests
{
    /// <summary>The tests of the program and its libraries, which share its stand-ins.</summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<StandIns>
    {
    }

    /// <summary>Stops the print-system stand-in that the tests started, when they end.</summary>
    public sealed class StandIns : IDisposable
    {
        public void Dispose()
        {
            Env.StopServer();
        }
    }

    /// <summary>
    /// Runs the tests in the program's folder (config.xml, postionConfig.xml, image/) with the
    /// stand-ins it needs: the CUPS queues of config.xml and the print-system service on 8765.
    /// </summary>
    public static class Env
    {
        public const string Api = "http://127.0.0.1:8765";
        public static readonly string Top;
        private static readonly string originalConfig;
        private static int nextOrder = Environment.TickCount % 100000;
        private static Process server;

        static Env()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Top = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, "../../../../.."));
            originalConfig = File.ReadAllText(Path.Combine(Top, "PrintManager/config.xml"));
            Run(Path.Combine(Top, "stubs/printers.sh"), "config.xml");
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "IDAutomationHC39M.ttf", true);
            if (new Repository().PostServers(Api + "/api/printerSystem/queryProducts", "{}") == "")
            {
                var info = new ProcessStartInfo("mono", "PrintSystemApi.exe 8765") { WorkingDirectory = Path.Combine(Top, "stubs/PrintSystemApi/bin/Release/net48"), UseShellExecute = false, RedirectStandardOutput = true };
                server = Process.Start(info);
                server.StandardOutput.ReadLine();
            }
        }

        public static void StopServer()
        {
            server?.Kill();
        }

        /// <summary>Closes what a test left open: the program's refresh timer and the dialog closers.</summary>
        public static void CloseAll()
        {
            ((System.Windows.Forms.Timer)typeof(Program).GetField("refreshTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Dispose();
            dialogTimers.ForEach(t => t.Dispose());
            dialogTimers.Clear();
            dialogFailure = null;
        }

        public static string Run(string file, string args)
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>config.xml as shipped, with the given changes made through Configuration.</summary>
        public static Configuration Config(Action<Configuration> change = null)
        {
            File.WriteAllText("config.xml", originalConfig);
            var config = new Configuration("config.xml");
            change?.Invoke(config);
            return config;
        }

        public static JObject Post(string route, object body)
        {
            return JObject.Parse(new Repository().PostServers(Api + "/api/printerSystem/" + route, JObject.FromObject(body).ToString()));
        }

        public static JObject ServiceOrder(string orderCode)
        {
            return (JObject)Post("queryOrders", new { mark = "GetOrder", orderCode })["result"]["orders"].FirstOrDefault();
        }

        /// <summary>Puts a new order of the given items (product, photo, total) into the service.</summary>
        public static string InsertOrder(params object[][] items)
        {
            return InsertOrderOn("onSite", items);
        }

        /// <summary>Puts a new order of the given items into the service, on the given deal platform.</summary>
        public static string InsertOrderOn(string dealPlatform, params object[][] items)
        {
            // Unique in every run, as the stand-in may stay up across runs.
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            int flowNo = Interlocked.Increment(ref nextOrder);
            var order = new JObject
            {
                ["orderCode"] = code, ["collected"] = false, ["dealPlatform"] = dealPlatform, ["remark"] = "", ["isPick"] = false,
                ["flowNo"] = flowNo, ["orderPrintStatus"] = 1,
                ["orderItems"] = new JArray(items.Select((item, i) => new JObject
                {
                    ["itemCode"] = code + "-" + i, ["normalFileName"] = (string)item[1], ["normalFilePath"] = (string)item[1],
                    ["normalHttpFilePath"] = Api + "/photos/" + item[1], ["silverFileName"] = "", ["silverFilePath"] = "",
                    ["totalQuantity"] = (int)item[2], ["completedQuantity"] = 0, ["sourceIPAddress"] = "127.0.0.1",
                    ["productName"] = (string)item[0], ["isPrintInTicket"] = item.Length > 3,
                })),
            };
            Post("implementUpdate", new { mark = "InsetOrder", order });
            return code;
        }

        /// <summary>IDs of the completed jobs of a CUPS queue.</summary>
        private static int[] CompletedJobs(string queue)
        {
            return Run("lpstat", "-W completed -o " + queue).Split('\n').Where(l => l.StartsWith(queue + "-")).Select(l => int.Parse(l.Split(' ')[0].Substring(queue.Length + 1))).ToArray();
        }

        /// <summary>Completed jobs of a CUPS queue.</summary>
        public static int Printed(string queue)
        {
            return CompletedJobs(queue).Length;
        }

        /// <summary>The newest completed job of a CUPS queue, or 0.</summary>
        public static int LastJob(string queue)
        {
            return CompletedJobs(queue).DefaultIfEmpty().Max();
        }

        /// <summary>Completed jobs of a CUPS queue after the given one of which cups-pdf made no PDF with content.</summary>
        public static int[] JobsWithoutPdf(string queue, int after)
        {
            return CompletedJobs(queue).Where(j => j > after && !PdfsOf(j).Any(f => new FileInfo(f).Length > 0)).ToArray();
        }

        /// <summary>The PDFs that cups-pdf made of a job.</summary>
        private static string[] PdfsOf(int job)
        {
            return Directory.GetFiles("/tmp/PrintManager/PDF", "*job_" + job + ".pdf");
        }

        /// <summary>The PDF that cups-pdf made of the queue's newest completed job.</summary>
        private static string NewestPdf(string queue)
        {
            return PdfsOf(CompletedJobs(queue).Max()).Single();
        }

        /// <summary>Pages of the PDF of the queue's newest completed job.</summary>
        public static int PdfPages(string queue)
        {
            return int.Parse(Regex.Match(Run("pdfinfo", NewestPdf(queue)), @"Pages:\s+(\d+)").Groups[1].Value);
        }

        /// <summary>Text of the PDF of the queue's newest completed job.</summary>
        public static string PdfText(string queue)
        {
            return Run("pdftotext", NewestPdf(queue) + " -");
        }

        /// <summary>Pumps the UI thread until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            bool met;
            while (!(met = condition()) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Exception failure = Interlocked.Exchange(ref dialogFailure, null);
            if (failure != null) throw new Exception("In the dialog", failure);
            return met;
        }

        private static Exception dialogFailure;
        private static readonly List<System.Windows.Forms.Timer> dialogTimers = new List<System.Windows.Forms.Timer>();

        /// <summary>Runs the action on the next modal form that opens, from a UI timer; a failure
        /// in it closes the form and is thrown by the next WaitFor.</summary>
        public static void OnDialog(Func<Form, bool> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            dialogTimers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                try
                {
                    if (dialog != null && action(dialog)) timer.Dispose();
                }
                catch (Exception ex)
                {
                    timer.Dispose();
                    dialogFailure = ex;
                    dialog.Close();
                }
            };
            timer.Start();
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>Clicks a handler of the form as the control would.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        public static void Raise(object target, string eventName, params object[] args)
        {
            ((Delegate)target.GetType().GetField(eventName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target)).DynamicInvoke(args);
        }

        /// <summary>Starts the program as Main does, with the window shown.</summary>
        public static MainForm Start()
        {
            Program.orders.Clear();
            MainForm form = Program.Start();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static ListViewItem Row(MainForm form, string list, string orderID)
        {
            return Field<ListView>(form, list).Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == orderID));
        }

        public static void Select(MainForm form, string list, string orderID)
        {
            ListView view = Field<ListView>(form, list);
            view.SelectedItems.Clear();
            Row(form, list, orderID).Selected = true;
        }
    }
}
