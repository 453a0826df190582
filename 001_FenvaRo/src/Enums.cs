using System;

namespace FenvaRo
{
	/// <summary>
	/// How a query reads its data. Callers name the same read differently.
	/// </summary>
	public enum ReadType
	{
		Forward_Period,
		TimeSeries = Forward_Period,
		All = Forward_Period,
		Point_In_Time,
		PointInTime = Point_In_Time,
		Static
	}

	/// <summary>
	/// The host that owns a window.
	/// </summary>
	public enum OwnerType
	{
		Standalone,
		Excel,
		excel = Excel,
		classExcelWindow = Excel,
		Access,
		access = Access
	}

	/// <summary>
	/// The kind of data a source is the default for; stored as int.
	/// </summary>
	public enum DataSourceDefaultType
	{
		None,
		Price,
		DEF_PRICE = Price,
		Company,
		DEF_COMPANY = Company,
		Fundamental,
		DEF_FUNDAMENTAL = Fundamental
	}

	public enum PortfolioDoctorInputType
	{
		Trades,
		PortfolioByTrades = Trades,
		Holdings,
		PortfolioByShares = Holdings,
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
