	/// <summary>
	/// Which data clients should ask.
	/// </summary>
	public enum EDataTransferQueryType : int
	{
		/// <summary>
		/// Handling requests and actively providing requests is deactivated, e. g. if you do not receive any type of sensor feedback, or if you enable manual data transfer by GUI.
		/// </summary>
		NoDataTansferQuery = 0,
		/// <summary>
		/// Get a list of all available data files from the server, e. g. on client stage if the user wants to load flight plans from the server.
		/// </summary>
		SelectionOfFiles = 1,
		/// <summary>
		/// Handle a file by means of DatasetTransfer sub message.
		/// </summary>
		Dataset = 2
	}
