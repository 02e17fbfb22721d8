	/// <summary>
	/// Type of file transfer, sended in FileTransfer sub message.
	/// </summary>
	public enum EFileTransferType : int
	{
		/// <summary>
		/// No file transfer info is contained.
		/// </summary>
		NoFileTransfer = 0,
		/// <summary>
		/// File request was processed, but data query failed. No requested file available.
		/// </summary>
		FileQueryFailed = 1,
		/// <summary>
		/// FGCS sends a video file to storage, e. g. to the storage associated with the client's account.
		/// </summary>
		VideoToStorage = 2
	}
