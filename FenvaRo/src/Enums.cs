using System;

namespace FenvaRo
{
	/// <summary>
	/// How a query reads its data.
	/// </summary>
	public enum ReadType
	{
		TimeSeries,
		PointInTime,
		Static
	}

	/// <summary>
	/// The host that owns a window.
	/// </summary>
	public enum OwnerType
	{
		Standalone,
		Excel,
		Access
	}

	/// <summary>
	/// The kind of data a source is the default for; stored as int.
	/// </summary>
	public enum DataSourceDefaultType
	{
		None,
		Price,
		Company,
		Fundamental
	}

	public enum PortfolioDoctorInputType
	{
		Trades,
		Holdings,
		Weights
	}

	public enum Frequency
	{
		Daily,
		Weekly,
		Monthly,
		Annually
	}

	public enum Side
	{
		Long,
		Short
	}

	public enum TermType
	{
		Value,
		Function
	}

	/// <summary>
	/// A window that shows the progress of a data load.
	/// </summary>
	public interface IProgressForm
	{
		void UpdateProgress(int progress);
		void DownloadComplete();
		void DownloadAborted();
	}
}
