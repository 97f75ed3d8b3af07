/*
 * Runs the Meldafen connector either as a one-shot command-line tool or as a long-running IPC
 * server. Main scans the arguments from left to right: -url replaces the default platform address,
 * -version prints the build id, and the first other dash option is read as a command name followed
 * by an API key and that command's own arguments. In one-shot mode it runs Initialize with the
 * key, then the named command, and prints the reply as JSON. It returns 0 on success, or logs the
 * error and returns 1. With no command option it serves commands through ProcessIPCCommServer
 * instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Reflection;
using System.Text.Json.Nodes;
using Tools;

using InterProcess;
using InterProcess.Types;
using DrataTec.HPCConnector;

namespace DrataTecMeldafen
{
	class Program
	{
		static async Task<int> Main(string[] args)
		{
			String url = "https://platform.meldafen.com";

			// i is advanced inside the branches that take values, so -url and a command consume
			// the arguments after them. -url only counts if it comes before the command option,
			// because the command branch returns.
			for (int i = 0; i < args.Length;)
			{
				if (args[i] == "-url")
				{
					url = args[++i];
				}
				else if (args[i] == "-version")
				{
					Console.WriteLine(Assembly.GetExecutingAssembly().GetName().Name + " - " + Build.buildId);
					return 0;
				}
				else if (args[i].StartsWith("-"))
				{
					String commandIdString = args[i].Substring(1);
					// An unrecognised name becomes Undefined, which still goes through Initialize
					// below before the default case rejects it.
					MeldafenCommandId commandId = MeldafenCommandId_Helper.fromString(commandIdString, MeldafenCommandId.Undefined);
					String apiKey = args[++i];

					MeldafenIPCCommandProcessor processor = new MeldafenIPCCommandProcessor(url);
					// The writer is started before any work so errors can be logged, and it is
					// joined on both the success and the failure path before returning.
					MessageWriter messageWriter = new MessageWriter();
					messageWriter.Start();
					try
					{
						MeldafenInitializeDataRequest initializeRequest = new MeldafenInitializeDataRequest();
						initializeRequest.setAPIKey(apiKey);
						// Initialize runs before the dispatch below with the given key. The null
						// client info and progress mean no cancellation and no progress reporting.
						MessageCommandReplyData reply = await processor.invokeMeldafenCommandAsync(MeldafenCommandId.Initialize, initializeRequest, null, null);

						switch (commandId)
						{
							// Initialize on its own just prints this first reply.
							case MeldafenCommandId.Initialize:
								break;

							case MeldafenCommandId.Terminate:
								{
									MeldafenTerminateDataRequest terminateRequest = new MeldafenTerminateDataRequest();
									reply = await processor.invokeMeldafenCommandAsync(commandId, terminateRequest, null, null);
								}
								break;

							case MeldafenCommandId.CanUpload:
								{
									MeldafenCanUploadDataRequest canUploadRequest = new MeldafenCanUploadDataRequest();
									canUploadRequest.setFilePath(args[++i]);
									reply = await processor.invokeMeldafenCommandAsync(commandId, canUploadRequest, null, null);
								}
								break;

							case MeldafenCommandId.Upload:
								{
									MeldafenUploadDataRequest uploadRequest = new MeldafenUploadDataRequest();
									uploadRequest.setFilePath(args[++i]);

									// OPTIONAL concurrency arguments, older, more generic .dats won't include them
									const int DefaultConcurrency = 10;
									int transferConcurrency = DefaultConcurrency;
									int cryptoConcurrency = DefaultConcurrency;
									// Each optional number is consumed whether or not it parses,
									// and a value that does not parse leaves its setter uncalled
									// and ends the reading. For example, "file 4 x" sets a
									// transfer concurrency of 4 and never calls
									// setCryptoConcurrency.
									if (i + 1 < args.Length)
									{
										if (Int32.TryParse(args[++i], out transferConcurrency))
										{
											uploadRequest.setTransferConcurrency(transferConcurrency);
											if (i + 1 < args.Length)
											{
												if (Int32.TryParse(args[++i], out cryptoConcurrency))
												{
													uploadRequest.setCryptoConcurrency(cryptoConcurrency);
												}
											}
										}
									}

									reply = await processor.invokeMeldafenCommandAsync(commandId, uploadRequest, null, null);
								}
								break;

							case MeldafenCommandId.CanDownload:
								{
									MeldafenCanDownloadDataRequest canDownloadRequest = new MeldafenCanDownloadDataRequest();
									canDownloadRequest.setFileId(args[++i]);
									reply = await processor.invokeMeldafenCommandAsync(commandId, canDownloadRequest, null, null);
								}
								break;

							case MeldafenCommandId.Download:
								{
									MeldafenDownloadDataRequest downloadRequest = new MeldafenDownloadDataRequest();
									// The file id comes first and the target path second.
									downloadRequest.setFileId(args[++i]);
									downloadRequest.setTargetFilePath(args[++i]);

									// OPTIONAL concurrency arguments, older, more generic .dats won't include them
									const int DefaultConcurrency = 10;
									int transferConcurrency = DefaultConcurrency;
									int cryptoConcurrency = DefaultConcurrency;
									if (i + 1 < args.Length)
									{
										if (Int32.TryParse(args[++i], out transferConcurrency))
										{
											downloadRequest.setTransferConcurrency(transferConcurrency);
											if (i + 1 < args.Length)
											{
												if (Int32.TryParse(args[++i], out cryptoConcurrency))
												{
													downloadRequest.setCryptoConcurrency(cryptoConcurrency);
												}
											}
										}
									}

									reply = await processor.invokeMeldafenCommandAsync(commandId, downloadRequest, null, null);
								}
								break;

							default:
								throw new Exception("Unknown command: " + commandIdString);
						}

						// Only the last reply is printed, so for any command other than Initialize
						// the Initialize reply is discarded.
						await Console.Out.WriteLineAsync(reply.@get().ToJsonString() + "\n");
					}
					catch (Exception x)
					{
						messageWriter.writeLog(x);
						await messageWriter.Join();
						return 1;
					}

					await messageWriter.Join();
					return 0;
				}

				i++;
			}

			// Reached when no command option ended the loop. The server has one processor built
			// with the url from the arguments, so the client it keeps is shared by every command
			// the server passes to it.
			ProcessIPCCommServer ipcCommServer = new ProcessIPCCommServer("Meldafen", new MessageDataVersion(HPCConnectorDataFileVersion.current()));
			ipcCommServer.attachCommandProcessor(new MeldafenIPCCommandProcessor(url));
			return await ipcCommServer.runAsync();
		}
	}
}
