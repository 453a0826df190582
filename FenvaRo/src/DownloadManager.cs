using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace FenvaRo {
	/// <summary>
	/// Fetches source files and pages from the data server named by the host's DataServerUrl setting.
	/// </summary>
	public class DownloadManager {

		#region Public Methods
		/// <summary>
		/// Constructor method for DownloadManager class.
		/// </summary>
		/// <param name="app">Application referring to this class.</param>
		/// <param name="startPath">Path of main startup executable file.</param>
		public DownloadManager(object app, string startPath) {
			m_App = app;
			m_StartPath = startPath;
		}

		/// <summary>
		/// Base address of the data server, ending in a slash.
		/// </summary>
		public static string DataServerUrl {
			get {
				string url = ConfigurationManager.AppSettings["DataServerUrl"];
				return (url == null || url == string.Empty) ? "https://www.jalnerio.example/" : url;
			}
		}

		/// <summary>
		/// Download a ticker's file of a source for the given dates into the temporary data file.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset to download.</param>
		/// <param name="start">Start date of data.</param>
		/// <param name="end">End date of data.</param>
		public void DownloadDataFile(DataSourceDef source, string ticker, DateTime start, DateTime end) {
			string tempFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Jalnerio\\temp.data";
			if (File.Exists(tempFile)) { File.Delete(tempFile); }
			string url = DataServerUrl + source.TableName + "?ticker=" + Uri.EscapeDataString(ticker)
				+ "&start=" + start.ToString("yyyy-MM-dd") + "&end=" + end.ToString("yyyy-MM-dd");
			try {
				File.WriteAllText(tempFile, GetHTTPContent(url));
			}
			catch (WebException) {}
		}

		/// <summary>
		/// Get the body of a web page as a string.
		/// </summary>
		/// <param name="url">Address of the page.</param>
		/// <returns>Content of the page.</returns>
		public string GetHTTPContent(string url) {
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Timeout = m_Timeout;
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
				StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
				return reader.ReadToEnd();
			}
		}
		#endregion

		#region Private Members
		private object m_App;
		private string m_StartPath = "";
		private int m_Timeout = 30000;
		#endregion
	}
}
