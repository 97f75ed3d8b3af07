/*
 * Serves Meldafen file transfer commands that arrive over the inter-process channel by turning
 * each one into a call on a single stored platform client. invokeCommandAsync checks the subsystem
 * and the command id. invokeMeldafenCommandAsync then wraps the raw data in the matching typed
 * request, awaits the private operation and packs its result into a typed reply. Initialize has to
 * run first: it checks the key against the platform and keeps the client in m_MeldafenClient, and
 * Terminate clears that client again. Each transfer or check builds its own TransferManager over
 * that client.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using InterProcess;
using InterProcess.Types;

using Tools;
using Meldafen.Services;
using Meldafen.Services.Models;
using System.IO;


namespace DrataTec.HPCConnector
{
	class MeldafenIPCCommandProcessor : IPCCommandProcessor
	{
		/// <summary>
		/// The url is only stored here; it is checked for emptiness at Initialize, so a processor
		/// built with an empty url fails only at that point.
		/// </summary>
		public MeldafenIPCCommandProcessor(String url)
		{
			m_Url = url;
		}

		/// <summary>
		/// Entry point from the message server: rejects any other subsystem and any command id that
		/// does not map to a known MeldafenCommandId.
		/// </summary>
		public override async Task<MessageCommandReplyData> invokeCommandAsync(IPCSubSystemType subSystem, String commandId, MessageCommandRequestData commandData, InterProcess.ClientInfo clientInfo, ToolProgress progress = null)
		{
			if (subSystem != IPCSubSystemType.HPCCloudQueue)
			{
				throw new Exception("Invalid subsytem");
			}

			MeldafenCommandId meldafenCommandId;
			// fromString falls back to the Undefined value given here, so an unknown string and an
			// explicit Undefined are both rejected.
			if ((meldafenCommandId = MeldafenCommandId_Helper.fromString(commandId, MeldafenCommandId.Undefined)) == MeldafenCommandId.Undefined)
			{
				throw new Exception("Unsupported CommandId - " + commandId);
			}

			return await invokeMeldafenCommandAsync(meldafenCommandId, new MeldafenDataRequest(commandData), clientInfo, progress);
		}

		public async Task<MessageCommandReplyData> invokeMeldafenCommandAsync(MeldafenCommandId commandId, MeldafenDataRequest commandData, InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			// Every case has the same shape: wrap the generic request, await the operation, then
			// in a continuation rethrow its fault or build the reply. Because c.Exception is an
			// AggregateException thrown from inside the continuation, the awaiting caller gets
			// that AggregateException rather than the inner exception.
			switch (commandId)
			{
				case MeldafenCommandId.Initialize:
					{
						MeldafenInitializeDataRequest request = new MeldafenInitializeDataRequest(commandData);
						return await initializeAsync(request.getAPIKey(), clientInfo, progress)
							.ContinueWith(c =>
							{
								if (c.Exception != null)
									throw c.Exception;
								return new MeldafenInitializeDataReply();
							});
					}

				case MeldafenCommandId.Terminate:
					{
						MeldafenTerminateDataRequest request = new MeldafenTerminateDataRequest(commandData);
						return await terminateAsync(clientInfo, progress)
							.ContinueWith(c =>
							{
								if (c.Exception != null)
									throw c.Exception;
								return new MeldafenTerminateDataReply();
							});
					}

				case MeldafenCommandId.CanUpload:
					{
						MeldafenCanUploadDataRequest request = new MeldafenCanUploadDataRequest(commandData);
						return await canUploadAsync(request.getFilePath(), clientInfo, progress)
							.ContinueWith(c =>
							{
								if (c.Exception != null)
									throw c.Exception;
								MeldafenCanUploadDataReply reply = new MeldafenCanUploadDataReply();
								reply.setSuccess(c.Result);
								return reply;
							});
					}

				case MeldafenCommandId.Upload:
					{
						MeldafenUploadDataRequest request = new MeldafenUploadDataRequest(commandData);
						return await uploadAsync(request.getFilePath(), request.getTransferConcurrency(), request.getCryptoConcurrency(), clientInfo, progress)
							.ContinueWith(c =>
							{
								if (c.Exception != null)
									throw c.Exception;
								MeldafenUploadDataReply reply = new MeldafenUploadDataReply();
								reply.setFileId(c.Result);
								return reply;
							});
					}

				case MeldafenCommandId.CanDownload:
					{
						MeldafenCanDownloadDataRequest request = new MeldafenCanDownloadDataRequest(commandData);
						return await canDownloadAsync(request.getFileId(), clientInfo, progress)
							.ContinueWith(c =>
							{
								if (c.Exception != null)
									throw c.Exception;
								MeldafenCanDownloadDataReply reply = new MeldafenCanDownloadDataReply();
								reply.setSuccess(c.Result);
								return reply;
							});
					}

				case MeldafenCommandId.Download:
					{
						MeldafenDownloadDataRequest request = new MeldafenDownloadDataRequest(commandData);
						return await downloadAsync(request.getFileId(), request.getTargetFilePath(), request.getTransferConcurrency(), request.getCryptoConcurrency(), clientInfo, progress)
							.ContinueWith(c =>
							{
								if (c.Exception != null)
									throw c.Exception;
								MeldafenDownloadDataReply reply = new MeldafenDownloadDataReply();
								reply.setTargetFilePath(c.Result);
								return reply;
							});
					}
			}

			// Reached for Undefined or for any enum value that has no case above.
			throw new Exception("Unknown CommandId");
		}

		private async Task initializeAsync(String apiKey, InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			// A second Initialize while a client is stored does nothing, even if it carries a
			// different key.
			if (m_MeldafenClient != null)
				return;

			if (String.IsNullOrEmpty(apiKey))
				throw new Exception("API Key is not set");
			if (String.IsNullOrEmpty(m_Url))
				throw new Exception("URL is not set");

			// The client is stored only after the user info call, so if that check fails a later
			// Initialize tries again.
			PlatformClient client = new PlatformClient(apiKey, m_Url);

			// The user info call serves as the key check; cancellation comes from the caller's
			// ToolProgress, and without one the call cannot be cancelled.
			await client.GetUserInfoAsync(progress != null ? progress.getCancellationToken() : CancellationToken.None)
				.ContinueWith(c => {
					if (c.Exception != null)
						throw c.Exception;
					// A canceled antecedent has no Exception, so it needs this separate check to
					// keep the client from being stored.
					if (c.IsCanceled)
						throw new OperationCanceledException();
					return;
				});
			m_MeldafenClient = client;
		}

		private async Task terminateAsync(InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			// Only drops the reference, so the initialization checks in the upload and can-check
			// operations fail until Initialize runs again.
			m_MeldafenClient = null;
		}

		private async Task<bool> canUploadAsync(String filePath, InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			if (m_MeldafenClient == null)
				throw new Exception("Meldafen client not initialized");

			// A missing or empty file answers false instead of throwing, unlike uploadAsync.
			if (!File.Exists(filePath))
				return await Task.FromResult(false);

			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
			if (fileInfo.Length <= 0)
				return await Task.FromResult(false);

			// The check uses a fixed concurrency of 5 and 10 rather than values from the request.
			TransferManager transferManager = new TransferManager(m_MeldafenClient, 5, 10);
			return await transferManager.CanUploadAsync(progress != null ? progress.getCancellationToken() : CancellationToken.None);
		}

		private async Task<String> uploadAsync(String filePath, int transferConcurrency, int cryptoConcurrency, InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			if (m_MeldafenClient == null)
				throw new Exception("Meldafen client not initialized");

			if (!File.Exists(filePath))
				throw new Exception("File does not exist");

			System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
			if (fileInfo.Length <= 0)
				throw new Exception("Empty File");

			TransferManager transferManager = new TransferManager(m_MeldafenClient, transferConcurrency, cryptoConcurrency);

			// With no ToolProgress the reporter gets no handler and the token stays None, so the
			// upload runs unreported and cannot be cancelled.
			var progressReporter = new Progress<UploadProgress>();
			CancellationToken cancellationToken = CancellationToken.None;
			if (progress != null)
			{
				cancellationToken = progress.getCancellationToken();
				// Progress is mapped onto 1000 steps, so Completed is read as a fraction: a
				// Completed of 0.25 becomes step 250.
				progress.setTotalProgressSteps(1000);
				progressReporter.ProgressChanged += (object o, UploadProgress p) =>
				   {
					   progress.setProgressStep((int)(1000.0 * p.Completed));
					};
			}

			// Only the Id of the upload result is returned. A failed upload surfaces when v.Result
			// is read, as an AggregateException.
			return await transferManager.UploadAsync(filePath, fileInfo.Name, progressReporter, cancellationToken)
				.ContinueWith(v => { return v.Result.Id; });
		}

		private async Task<bool> canDownloadAsync(String fileId, InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			if (m_MeldafenClient == null)
				throw new Exception("Meldafen client not initialized");

			// Uses the same fixed concurrency of 5 and 10 as canUploadAsync.
			TransferManager transferManager = new TransferManager(m_MeldafenClient, 5, 10);
			return await transferManager.CanDownloadAsync(fileId, progress != null ? progress.getCancellationToken() : CancellationToken.None);
		}

		private async Task<string> downloadAsync(String fileId, String targetFilePath, int transferConcurrency, int cryptoConcurrency, InterProcess.ClientInfo clientInfo, ToolProgress progress)
		{
			// Uses the same 1000-step progress mapping and token handling as uploadAsync.
			var progressReporter = new Progress<DownloadProgress>();
			CancellationToken cancellationToken = CancellationToken.None;
			if (progress != null)
			{
				cancellationToken = progress.getCancellationToken();
				progress.setTotalProgressSteps(1000);
				progressReporter.ProgressChanged += (object o, DownloadProgress p) =>
				{
					progress.setProgressStep((int)(1000.0 * p.Completed));
				};
			}

			TransferManager transferManager = new TransferManager(m_MeldafenClient, transferConcurrency, cryptoConcurrency);
			// DownloadAsync takes the target path before the file id, the reverse of this method's
			// parameters. Its string result becomes the reply's target file path.
			return await transferManager.DownloadAsync(targetFilePath, fileId, progressReporter, cancellationToken);
		}

		private String m_Url;
		/// <summary>
		/// Set only by a successful Initialize and cleared by Terminate; null means not
		/// initialized.
		/// </summary>
		private IPlatformClient m_MeldafenClient;
	}
}
