	/// <summary>
	/// Type of data transfer, like flight plan or user configuration, transmitted in DatasetTransfer sub message.
	/// </summary>
	public enum EDataTransferType : int
	{
		/// <summary>
		/// No data transfer info is contained.
		/// </summary>
		NoDataTransfer = 0,
		/// <summary>
		/// Data request was processed, but data query failed. No requested data available.
		/// </summary>
		DataQueryFailed = 1,
		/// <summary>
		/// Flight plan transfer to storage.
		/// </summary>
		FlightplanToStorage = 2,
		/// <summary>
		/// Flight plan transfer from storage.
		/// </summary>
		FlightplanFromStorage = 3,
		/// <summary>
		/// Navigation aids transfer from storage.
		/// </summary>
		NavaidsFromStorage = 4,
		/// <summary>
		/// Airports and runways transfer from storage.
		/// </summary>
		AirportsFromStorage = 5,
		/// <summary>
		/// Aircraft-dependent settings transfer from storage.
		/// </summary>
		AircraftSettings = 7,
		/// <summary>
		/// Altitude correction parameter transfer from storage.
		/// </summary>
		AltitudeCorrectionParameter = 8
	}
