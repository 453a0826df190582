/*
 * Both Handler and LoadedManager call StartServer first, which starts the data server once per
 * process on a background thread. The reflection helpers reach private fields, methods and the
 * add-in's user settings by name. Answer and Wait keep the message loop running while a test waits
 * on modal boxes or background work. The assembly attribute runs tests one at a time, which the
 * shared static flags, server, settings and UI state rely on.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenvaRo;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnerio.Tests
{
    /// <summary>
    /// What the tests share: the data server stand-in on the port that DataServerUrl names, the
    /// Excel stand-in, and access to the forms' controls.
    /// </summary>
    static class Support
    {
        /// <summary>
        /// Checked and set without locking, which holds only because tests never run in parallel.
        /// </summary>
        static bool s_Started;
        /// <summary>
        /// Run counter that, together with the clock ticks, keeps custom source names unique.
        /// </summary>
        static int s_Count;

        /// <summary>
        /// Passed to the server as its second argument; the update test expects a "latest version"
        /// reply against it.
        /// </summary>
        public static string Version { get { return typeof(FenbeVex.GUIhandler).Assembly.GetName().Version.ToString(); } }

        public static void StartServer()
        {
            if (s_Started)
                return;
            s_Started = true;
            // If DataServerUrl has no explicit port, Uri supplies the scheme's default, such as 80
            // for http.
            string port = new Uri(ConfigurationManager.AppSettings["DataServerUrl"]).Port.ToString();
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            Thread server = new Thread(() => JalnerioServer.Program.Main(new string[] { port, Version, data }));
            // A background thread does not keep the test process alive after the run ends.
            server.IsBackground = true;
            server.Start();
            // A fixed pause gives the listener time to start, since nothing signals that it is
            // ready.
            Thread.Sleep(300);
        }

        /// <summary>
        /// The add-in as Excel creates it.
        /// </summary>
        public static FenbeVex.GUIhandler Handler(Excel.Application app)
        {
            StartServer();
            return new FenbeVex.GUIhandler(app, AppDomain.CurrentDomain.BaseDirectory);
        }

        public static Excel.Application NewExcel()
        {
            Excel.Application app = new Excel.Application();
            // Adds a workbook so that ActiveSheet is not null for Sheet and Cell.
            app.Workbooks.Add(Missing.Value);
            return app;
        }

        public static Excel.Worksheet Sheet(Excel.Application app)
        {
            return (Excel.Worksheet)app.ActiveSheet;
        }

        public static object Cell(Excel.Application app, string address)
        {
            return ((object[,])Sheet(app).get_Range(address, Missing.Value).Value2)[1, 1];
        }

        public static DataManager LoadedManager(params string[] tickers)
        {
            // The server is started before the manager loads the Yahoo source for these tickers.
            StartServer();
            DataManager manager = new DataManager();
            manager.LoadData(null, new string[] { "Yahoo Price Data" }, tickers, false, true, true, false);
            return manager;
        }

        /// <summary>
        /// A custom source named uniquely, reading a file with the given lines.
        /// </summary>
        public static DataSourceDef CustomSource(DataManager manager, string columns, int dateCol, params string[] lines)
        {
            // For example, "Test Source 1 <ticks>" becomes the file Test_Source_1_<ticks>.csv in
            // the temp folder.
            string name = "Test Source " + (++s_Count) + " " + DateTime.Now.Ticks;
            string file = Path.Combine(Path.GetTempPath(), name.Replace(" ", "_") + ".csv");
            File.WriteAllLines(file, lines);
            DataSourceDef source = new DataSourceDef(name);
            source.Columns = columns.Split(',');
            source.DataRow = 1;
            source.DateCol = dateCol;
            // The ticker column is 1 when dates are in column 0, otherwise 0; for example, dateCol
            // 2 gives ticker column 0.
            source.TickerCol = dateCol == 0 ? 1 : 0;
            source.Files = new string[] { file };
            manager.AddDataSource(source, false);
            // Returns what the manager holds under that name, not the local object.
            return manager.GetDataSource(name);
        }

        public static T Get<T>(object owner, string field)
        {
            // Looks only at fields declared on the runtime type. A private field of a base class
            // is not found, and GetField returns null, which makes the GetValue call throw.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object form, string button)
        {
            // PerformClick runs the button's click handler synchronously, so the run has finished
            // before the next line.
            Get<Button>(form, button).PerformClick();
        }

        public static T OpenForm<T>() where T : Form
        {
            // Returns the first visible form of type T, or null if none is open.
            foreach (Form form in Application.OpenForms)
                if (form is T && form.Visible)
                    return (T)form;
            return null;
        }

        /// <summary>
        /// Runs the action and answers each message box it shows with the given result; returns
        /// the boxes' texts.
        /// </summary>
        public static string Answer(DialogResult result, Action action)
        {
            string texts = "";
            // A Forms timer ticks on the UI thread whenever messages are pumped, including inside
            // a modal box's own loop, so it fires while the action is blocked. Each tick handles
            // at most one box: it looks the box up by class name, appends its private text
            // followed by '|', and setting DialogResult closes it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible && form.GetType().Name == "MessageBoxForm")
                    {
                        texts += Get<string>(form, "msgbox_text") + "|";
                        form.DialogResult = result;
                        break;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            return texts;
        }

        public static void Wait(Func<bool> done)
        {
            // Polls up to 400 times 25 ms, about ten seconds, and returns quietly on timeout, so
            // callers must assert afterwards.
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // Same lookup rules as Get; Invoke wraps any exception the method throws in a
            // TargetInvocationException.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// The add-in's user setting of that name.
        /// </summary>
        public static object Setting(string name, object value = null)
        {
            // Finds the static Default instance of the add-in's Settings class by name.
            object settings = typeof(FenbeVex.GUIhandler).Assembly.GetType("FenbeVex.Properties.Settings").GetProperty("Default").GetValue(null);
            PropertyInfo property = settings.GetType().GetProperty(name);
            // Null means read only, so a setting cannot be set to null here; tests blank string
            // settings with "" instead. The value returned is the one after any set.
            if (value != null)
                property.SetValue(settings, value);
            return property.GetValue(settings);
        }
    }
}
