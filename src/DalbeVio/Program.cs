using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DrataTec.HPCConnector;
using InterProcess;
using Microsoft.Hpc.Scheduler;
using Microsoft.Hpc.Scheduler.Properties;

namespace DalbeVio
{
    class Program
    {
        /** Use LDAP to locate any active HPC Pack clusters on the network
         **/
        static private List<string> LocateHeadNodes()
        {
            List<string> result = new List<string>();
            try
            {
                // rootDSE is read first to learn the defaultNamingContext of the current domain,
                // which becomes the base of the search below.
                DirectoryEntry searchRoot = new DirectoryEntry("LDAP://rootDSE");
                // An empty rootDSE gives no naming context, so the method returns an empty list
                // instead of searching.
                if (searchRoot.Properties.Count > 0)
                {
                    // connect to the LDAP database
                    DirectoryEntry root = new DirectoryEntry("LDAP://" + searchRoot.Properties["defaultNamingContext"].Value);

                    string[] properties = { "servicednsname" }; // note that the property names are case insensitive 
                    string filter = "(&(objectClass=ServiceConnectionPoint)(serviceClassName=MicrosoftComputeCluster))";

                    DirectorySearcher searcher = new DirectorySearcher(root, filter, properties);
                    // Each matching service connection point adds one entry, so two points for the
                    // same head node give a duplicate name.
                    foreach (SearchResult searchResult in searcher.FindAll())
                    {
                        /**
                         * the first value is assumed to be the dns name of the head node
                         */
                        string headNodeName = searchResult.Properties["servicednsname"][0].ToString();

                        result.Add(headNodeName);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any directory failure is reported on stderr only, and the head nodes collected
                // so far are still returned, so callers get a partial or empty list, never an
                // exception.
                Console.Error.WriteLine(ex.Message);
            }

            return result;
        }


        /// <summary>
        /// Options are read left to right. -listHeadNodes, -version and -test print their result
        /// and return 0 at once, so any -headNode after them is ignored. With none of these, the
        /// loop falls through to the IPC server.
        /// </summary>
        static async Task<int> Main(string[] args)
        {
            string headNode = "localhost";

            /**
             * process the command-line arguments
             */
            for (int i = 0; i < args.Length; ++i)
            {
                if (args[i] == "-headNode")
                {
                    // The value is read from the next argument and i is not advanced, so that
                    // value is checked again as an option on the next pass.
                    if (i + 1 >= args.Length) { Console.Error.WriteLine("-headNode needs a head node name"); return 1; }
                    headNode = args[i + 1];
                }
                else if (args[i] == "-listHeadNodes")
                {
                    List<string>list = LocateHeadNodes();

                    HPCPackHeadNodeListInfo listOfHPCPackHeadNodes = new HPCPackHeadNodeListInfo();

                    listOfHPCPackHeadNodes.setHeadNodes(list);

                    Console.WriteLine(listOfHPCPackHeadNodes.get().ToJsonString() + "\n");

                    return 0; // the main task is now done! process -listHeadNodes, then exit program
                }
                else if (args[i] == "-version")
                {
                    Console.WriteLine(Assembly.GetExecutingAssembly().GetName().Name + " - " + Build.buildId);

                    return 0;
                }
                else if (args[i] == "-test")
                {
                    if (i + 1 >= args.Length) { Console.Error.WriteLine("-test needs a head node name"); return 1; }
                    Scheduler scheduler = new Scheduler();

                    // create a connection context for the given head node
                    SchedulerConnectionContext connectionContext = new SchedulerConnectionContext(args[i+1], new CancellationToken());

                    // connect to the scheduler
                    
                    await scheduler.ConnectAsync(connectionContext, new CancellationToken());

                    Console.WriteLine(scheduler.GetActiveHeadNode());

                    PropertyIdCollection properties = new PropertyIdCollection();

                    // make the properties strictly what you need. Using a column like health, Health.  will increase query time significantly
                    properties.Add(NodePropertyIds.Name);
                    properties.Add(NodePropertyIds.NodeGroups);
                    properties.Add(NodePropertyIds.NumCores);
                    properties.Add(NodePropertyIds.NumSockets);
                    properties.Add(NodePropertyIds.MemorySize);
                    properties.Add(NodePropertyIds.NumGpus);

                    // The enumerator returns only the columns added above, so reading any other
                    // NodePropertyIds from a row here would need it added to the collection first.
                    foreach (var row in scheduler.OpenNodeEnumerator(properties, null, null))
                    {
                        // Access each row
                        string nodeName = (string)row[NodePropertyIds.Name].Value;
                        int numCores    = (int)row[NodePropertyIds.NumCores].Value;
                        int numSockets  = (int)row[NodePropertyIds.NumSockets].Value;
                        Int64 memorySize= (Int64)row[NodePropertyIds.MemorySize].Value;
                        int numGpus     = (int)row[NodePropertyIds.NumGpus].Value;
                        string NodeGroups = (string)row[NodePropertyIds.NodeGroups].Value;

                        char[] separators = { ',' };
                        // Empty entries are dropped, so "a,,b" gives two groups and a node with no
                        // groups gives an empty list.
                        string[] result = NodeGroups.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                        List<string> listOfNodeGroups = new List<string>(result);
                        HPCPackNodeInfo nodeInfo = new HPCPackNodeInfo(nodeName, numCores, numSockets, numGpus, memorySize, listOfNodeGroups);

                        Console.WriteLine($"Name : {nodeName}");
                        Console.WriteLine($"Cores : {numCores}");
                        Console.WriteLine($"Sockets : {numSockets}");
                        Console.WriteLine($"Memory : {memorySize}");
                        Console.WriteLine($"GPUs : {numGpus}");
                        Console.WriteLine($"NodeGroups : {NodeGroups}");
                    }

                    return 0; // the main task is now done! process -test, then exit program
                }
            }

            /**
             * set up IPC and begin processing commands received via IPC
             */
            ProcessIPCCommServer ipcServer = new ProcessIPCCommServer("HPCPack", new MessageDataVersion(HPCConnectorDataFileVersion.current()));

            // Without -headNode, the command processor targets "localhost".
            ipcServer.attachCommandProcessor(new HPCPackIPCCommandProcessor(headNode));

            // The exit code comes from the IPC server loop, which runs until that loop ends.
            return await ipcServer.runAsync();
        }
    }
}
