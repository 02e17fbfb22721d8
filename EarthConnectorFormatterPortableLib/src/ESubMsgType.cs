	/// <summary>
	/// Type of possible sub messages (ModularSubMsg).
	/// </summary>
	public enum ESubMsgType : int
	{
		/// <summary>
		/// No sub message is contained.
		/// </summary>
		NoSubMsg = 0,
		/// <summary>
		/// Header containing general addresses and version info.
		/// </summary>
		Header = 1,
		/// <summary>
		/// Sensor feedback containing current position, attitude, acceleration, etc.
		/// </summary>
		SensorFeed = 2,
		/// <summary>
		/// Additional sensor feedback for multicopter.
		/// </summary>
		SensorFeedAccelerations = 3,
		/// <summary>
		/// Sensor feedback to define static location and prevent recognition errors.
		/// </summary>
		SensorLocationOnlyFeed = 4,
		/// <summary>
		/// Command sended to FGCS to change settings or navigate FGS and FGCS.
		/// </summary>
		Command = 5,
		/// <summary>
		/// Initiating file transfer to client.
		/// </summary>
		FileTransferInitiation = 6,
		/// <summary>
		/// Data stream to receive requested file.
		/// </summary>
		FileTransfer = 7,
		/// <summary>
		/// Endpoint requested for communication with spezified peer.
		/// </summary>
		PeerEndpointRequest = 8,
		/// <summary>
		/// Return endpoint to which all data should be sended for peer-to-peer communication.
		/// </summary>
		PeerEndpointResponse = 9,
		/// <summary>
		/// Data request sended from FGS to FGCS containing files to be received.
		/// </summary>
		DatasetTransferFileBasedQuery = 10,
		/// <summary>
		/// FGCS sends an autopilot datamodel containing requested data. This is an universal container for different types of data and can contain flight plans, navaids, user configuration, and similar datasets.
		/// </summary>
		DatasetTransfer = 11,
		/// <summary>
		/// Autopilot state like active waypoint, navigation status, MSFS connection, etc.
		/// </summary>
		AutopilotState = 12,
		/// <summary>
		/// Autopilot navigation data like checkpoint number, direct and corrected distance, estimated time of arrival, etc.
		/// </summary>
		AutopilotNavigationData = 13,
		/// <summary>
		/// Autopilot radio navigation data like distances and bearings.
		/// </summary>
		AutopilotRadioNavigationData = 14,
		/// <summary>
		/// Encapsulated MAVLink message.
		/// </summary>
		MAVLinkMessage = 15,
		/// <summary>
		/// No effect message for testing purpose.
		/// </summary>
		Testload = 16,
		/// <summary>
		/// Payload container message for testing purposes.
		/// </summary>
		TestContainer = 17
	}
