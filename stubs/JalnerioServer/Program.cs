// Stand-in for the web servers the add-in talks to: the market data providers, the product's
// version file and its usage-statistics script. A small HTTP server on loopback.
//   JalnerioServer.exe port version [dataFolder]
// GET /<TableName>?ticker=T&start=yyyy-MM-dd&end=yyyy-MM-dd answers the lines of
// data/<TableName>/<T>.csv, keeping a line that starts with a date only when it lies in start..end.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace JalnerioServer
{
    public static class Program
    {
        /// <summary>
        /// The usage counts last sent to the statistics script.
        /// </summary>
        public static string LastStats = "";

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: JalnerioServer.exe port version [dataFolder]");
                return 2;
            }
            string data = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 200;
                string body = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString.Get, args[1], data, ref status);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public static string Answer(string path, Func<string, string> query, string version, string data, ref int status)
        {
            if (path == "/version.txt")
                return version;
            if (path == "/scripts/stats2.php")
            {
                LastStats = "launches=" + query("lnch") + " first=" + query("frst") + " queries=" + query("qries")
                    + " charts=" + query("cht") + " downloads=" + query("dwn") + " version=" + query("ver");
                Console.WriteLine("usage: " + LastStats);
                return "<html>\n \n\nThank you!</html>";
            }
            string table = path.Trim('/');
            string ticker = query("ticker") ?? "";
            string file = Path.Combine(Path.Combine(data, table), ticker.ToUpperInvariant() + ".csv");
            if (table.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || ticker.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(file))
            {
                status = 404;
                return "not found";
            }
            DateTime start = Date(query("start"), DateTime.MinValue);
            DateTime end = Date(query("end"), DateTime.MaxValue);
            StringBuilder body = new StringBuilder();
            foreach (string line in File.ReadAllLines(file))
            {
                DateTime date;
                if (DateTime.TryParseExact(line.Split(',')[0], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    && (date < start || date > end))
                    continue;
                body.Append(line).Append('\n');
            }
            return body.ToString();
        }

        static DateTime Date(string text, DateTime fallback)
        {
            DateTime date;
            return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : fallback;
        }
    }
}
