using System.Collections.Generic;
using DBCommon;

using Database.Liaisons;
using static Database.Playback.Metrics;
using GT;


namespace Database.IO
{
	/// <summary>
	/// Base class for a file manager that works with a remote server.
	/// </summary>
	public abstract class RemoteFileManagerBase : FileManager
	{
		/// <summary>
		/// The address/name identifying the server we are connected to.
		/// </summary>
		protected string m_serverAddress;

		/// <summary>
		/// Gets a list of available metrics.
		/// </summary>
		public abstract List<MetricInfo> GetAvailableMetrics();

		/// <summary>
		/// Asynchronously gets all the metrics for the specified ergs with the specified overrides.
		/// Results are returned in the "result" return structure.
		/// </summary>
		public abstract void GetErgMetrics(MetricsResult result, List<uint> overrideFlags);

		/// <summary>
		/// Asynchronously gets all the metrics for the specified regions with the specified overrides.
		/// Results are returned in the "result" return structure.
		/// </summary>
		public abstract void GetRegionMetrics(MetricsResult result, Dictionary<ID, List<ID>> ergMap, List<uint> overrideFlags);

		/// <summary>
		/// Resets the version record with the modified version.
		/// </summary>
		public abstract void ResetModifiedVersion();

		/// <summary>
		/// Upload's a file into the container using the passed-in version.
		/// </summary>
		public abstract void PutData(ID id, LiaisonsBase liaison, RequestManager.DataSentCallback callback, VERSION version, ElementResult result);

		/// <summary>
		/// Processes an "Render target data" request.
		/// </summary>
		public abstract Request PlaybackGenerateRenderTargets(RenderTargetRequest RTRequestInfo, VERSION version, RequestManager.RenderTargetDataReceivedCallback callback, ElementResult result);

		/// <summary>
		/// Replaces the pixel, compute, or vertex shaders managed by the specified parent IDs.
		/// The "source" parameter specifies the replacement source string.
		/// The "shaderType" parameter is an EScopeType that should be either a pixel shader or a vertex shader.
		/// Returns false if there is an error (including a compiler error).
		/// </summary>
		public abstract bool ReplaceShaders(List<ID> ergIds, string source, uint shaderType, out string error);

		/// <summary>
		/// Sets custom colors to use when mentioning execution times associated with pixel shaders.
		/// </summary>
		public abstract void SetPixelShaderColors(uint[] colors);

		/// <summary>
		/// Gets a string with the target platform's version info.
		/// </summary>
		public abstract string GetTargetPlatformInfo();

		/// <summary>
		/// Disconnects from the host.
		/// </summary>
		public abstract void Disconnect();

		/// <summary>
		/// Returns true if we are still connected to the host.
		/// </summary>
		public abstract bool IsConnected { get; }

		/// <summary>
		/// Queries for and returns device info of the connected target.
		/// </summary>
		public abstract GT_DEVICE_CONFIG GetDeviceInfo();

		/// <summary>
		/// Queries for and returns version info of the connected target.
		/// </summary>
		public abstract GT_VERSION_INFO GetVersionInfo();

		/// <summary>
		/// Queries for and returns whether or not the connected target is a supported device.
		/// </summary>
		public abstract bool IsSupportedDevice();

		/// <summary>
		/// Queries for and returns system info of the connected target.
		/// </summary>
		public abstract GT_SYSTEM_INFO GetSystemInfo();

		/// <summary>
		/// Constructor.
		/// </summary>
		public RemoteFileManagerBase()
		{
		}

		/// <summary>
		/// Called when initializing a Database.
		/// Needed for creating a manager that can support sequential write requests.
		/// </summary>
		public override void CreateRequestManager()
		{
			// The progress and cancel callbacks are read from their fields at this point, so they
			// must be assigned before this call; assigning them afterwards does not reach the
			// queue. The queue name includes ToString() so that each manager's put queue can be
			// told apart. HandlePutRequest runs each queued upload, and PutRequestComplete is
			// called when one finishes.
			m_PutRequests = new PutRequestManager("Put Queue: " + ToString(),
				m_TransferProgress, m_cancelCallback, HandlePutRequest, PutRequestComplete);
		}

		/// <summary>
		/// Handles errors from the server.
		/// </summary>
		protected void ErrorHandler(ManagedException in_ErrorCondition)
		{
			// Server errors are passed to the global catcher rather than thrown, so control
			// returns to the caller, and the caller must not assume the operation succeeded.
			GlobalExceptionCatcher.Instance.Catch(in_ErrorCondition);
		}

		#region virtual functions for the Automaton state machine that indicate that the action is not valid for this remote file manager.

		/// <summary>
		/// Not supported; always throws.
		/// </summary>
		public override void HandleOpenAgainstRequest(string in_filename, FILE_INFO sourceFileHeader, bool shareWithPlayback)
		{
			// Opening a local file against a capture has no meaning for a remote target. The
			// MANAGED_UNKNOWN_FUNCTION code marks the state machine action as unsupported rather
			// than failed. A derived class can override this again if its target supports the
			// action.
			throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_FILEMANAGER, MANAGED_RETURN.MANAGED_UNKNOWN_FUNCTION, "Open Against not supported for unspecified API of remote file manager.");
		}

		/// <summary>
		/// Not supported; always throws.
		/// </summary>
		public override void HandleOpenRequest(string in_filename, bool overwriteExistingFile, bool shareWithPlayback)
		{
			// Opening a file is rejected for every remote manager unless a derived class overrides
			// this. The same error class and code are used as for the other rejected actions, so
			// callers can treat all of them alike.
			throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_FILEMANAGER, MANAGED_RETURN.MANAGED_UNKNOWN_FUNCTION, "Open Against not supported for unspecified API of remote file manager.");
		}

		/// <summary>
		/// Not supported; always throws.
		/// </summary>
		public override bool HandleGetSkeletonRequest()
		{
			// The bool return is never produced, because this always throws. Callers that branch
			// on the result never reach that branch for a remote manager.
			throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_FILEMANAGER, MANAGED_RETURN.MANAGED_UNKNOWN_FUNCTION, "Open Against not supported for unspecified API of remote file manager.");
		}

		/// <summary>
		/// Not supported; always throws.
		/// </summary>
		public override void HandleCloseRequest()
		{
			// Closing is rejected too, so shutting down a remote manager goes through Disconnect
			// instead of the close request.
			throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_FILEMANAGER, MANAGED_RETURN.MANAGED_UNKNOWN_FUNCTION, "Open Against not supported for unspecified API of remote file manager.");
		}

		/// <summary>
		/// Not supported; always throws.
		/// </summary>
		/// <param name="request">ElementContainingRequestInfo object that contains the liason's version ID for the element we want data on.</param>
		public override bool HandleGetRequest(ElementRequest request)
		{
			// Element data is never read through this path. Remote data comes back through the
			// asynchronous calls declared above, such as the metrics and render target requests.
			throw new ManagedException(MANAGED_ERROR_CLASS.MANAGED_FILEMANAGER, MANAGED_RETURN.MANAGED_UNKNOWN_FUNCTION, "Open Against not supported for unspecified API of remote file manager.");
		}

                #endregion virtual functions for the Automaton state machine that indicate that the action is not valid for this remote file manager.

		/// <summary>
		/// Gets the name of the server that this remote file manager is
		/// connected to.
		/// </summary>
		public string ServerAddress { get { return m_serverAddress; } }
	}
}
