using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    /// <summary>
    /// This class represents an instanced structure for a report cluster gpu info item.
    /// </summary>
    public class DataClusterNodeGPUInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataClusterNodeGPUInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataClusterNodeGPUInfo( DataClusterNodeGPUInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataClusterNodeGPUInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataClusterNodeGPUInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        public string getId()
        {
            return ( this.getItemString( "Id", "" ) );
        }

        public void setId( string value )
        {
            this.setItemString( "Id", value );
        }

        public string getName()
        {
            // The GPU name falls back to its Id when no "Name" item is stored.
            return ( this.getItemString( "Name", this.getId() ) );
        }

        public void setName( string value )
        {
            this.setItemString( "Name", value );
        }

        public string getDescription()
        {
            return ( this.getItemString( "Description", "" ) );
        }

        public void setDescription( string value )
        {
            this.setItemString( "Description", value );
        }

        public string getVendor()
        {
            return ( this.getItemString( "Vendor", "" ) );
        }

        public void setVendor( string value )
        {
            this.setItemString( "Vendor", value );
        }

        public string getModel()
        {
            return ( this.getItemString( "Model", "" ) );
        }

        public void setModel( string value )
        {
            this.setItemString( "Model", value );
        }

        public SimpleOptional<ulong> getTotalMemory()
        {
            // Only a value stored as an unsigned 64-bit integer counts as present; other types
            // read as an unknown amount rather than 0.
            return ( this.isItemUInt64( "TotalMemory" ) ? new SimpleOptional<ulong>( this.getItemUInt64( "TotalMemory", 0 ) ) : new SimpleOptional<ulong>() );
        }

        public void setTotalMemory( SimpleOptional<ulong> value )
        {
            // An empty optional removes "TotalMemory" so a later read reports it as unknown, not
            // zero.
            if ( value )
            {
                this.setItemUInt64( "TotalMemory", value.Value );
            }
            else
            {
                this.removeItem( "TotalMemory" );
            }
        }
    }

    /// <summary>
    /// This class represents an instanced structure for a report cluster info item.
    /// </summary>
    public class DataClusterNodeInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataClusterNodeInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataClusterNodeInfo( DataClusterNodeInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataClusterNodeInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataClusterNodeInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        public string getId()
        {
            return ( this.getItemString( "Id", "" ) );
        }

        public void setId( string value )
        {
            this.setItemString( "Id", value );
        }

        public string getName()
        {
            // The node name falls back to the node Id.
            return ( this.getItemString( "Name", this.getId() ) );
        }

        public void setName( string value )
        {
            this.setItemString( "Name", value );
        }

        public string getDescription()
        {
            return ( this.getItemString( "Description", "" ) );
        }

        public void setDescription( string value )
        {
            this.setItemString( "Description", value );
        }

        public uint getNumberOfCores()
        {
            // A missing core count reads as 1, not 0, so a node with no data is still treated as
            // having a core; this differs from the optional physical-core and socket counts.
            return ( this.getItemUInt32( "NumberOfCores", 1 ) );
        }

        public void setNumberOfCores( uint value )
        {
            this.setItemUInt32( "NumberOfCores", value );
        }

        public SimpleOptional<uint> getNumberOfPhysicalCores()
        {
            // Present only when stored as an unsigned 32-bit integer; absent means not reported,
            // which is different from 0.
            return ( this.isItemUInt32( "NumberOfPhysicalCores" ) ? new SimpleOptional< uint >( this.getItemUInt32( "NumberOfPhysicalCores", 0 ) ) : new SimpleOptional< uint >() );
        }

        public void setNumberOfPhysicalCores( SimpleOptional<uint> value )
        {
             // An empty optional removes the key rather than storing 0.
             if ( value )
            {
                this.setItemUInt32( "NumberOfPhysicalCores", value.Value );
            }
            else
            {
                this.removeItem("NumberOfPhysicalCores");
            }
        }
        public SimpleOptional<uint> getNumberOfSockets()
        {
            // Sockets follow the same rule as physical cores: optional, removed when empty.
            return ( this.isItemUInt32( "NumberOfSockets" ) ? new SimpleOptional<uint>( this.getItemUInt32( "NumberOfSockets", 0 ) ) : new SimpleOptional<uint>() );
        }

        public void setNumberOfSockets( SimpleOptional<uint> value )
        {
            if ( value )
            {
                this.setItemUInt32( "NumberOfSockets", value.Value );
            }
            else
            {
                this.removeItem("NumberOfSockets");
            }
        }

        public ulong getTotalMemory()
        {
            // Unlike GPU memory, node memory is not optional, so a missing item reads as 0.
            return ( this.getItemUInt64( "TotalMemory", 0 ) );
        }

        public void setTotalMemory( ulong value )
        {
            this.setItemUInt64( "TotalMemory", value );
        }

        public Utilities.Platform getPlatform()
        {
            // An unrecognised or empty platform string gives the enum's default value, the member
            // numbered 0.
            return ( Utilities.Platform_Helper.fromString( this.getItemString( "Platform", "" ), default( Utilities.Platform ) ) );
        }

        public void setPlatform(Utilities.Platform value)
        {
            this.setItemString( "Platform", Utilities.Platform_Helper.toString( value ) );
        }

        public List<DataClusterNodeGPUInfo> getGPUs()
        {
            // Accepts an array of GPU objects or a single object, which becomes a one-item list;
            // anything else gives an empty list.
            if ( this.isItemArray( "GPUs" ) )
            {
                InterProcess.Types.BasicJsonArray arrNative = this.getItemArray( "GPUs" );

                List<DataClusterNodeGPUInfo> arrOutput = new List<DataClusterNodeGPUInfo>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    arrOutput.Add( new DataClusterNodeGPUInfo( arrNative.getItemObject( nIndex ) ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemObject( "GPUs" ) )
            {
                InterProcess.Types.BasicJsonObject oNative = this.getItemObject( "GPUs" );

                List<DataClusterNodeGPUInfo> arrOutput = new List<DataClusterNodeGPUInfo>();
                arrOutput.Add( new DataClusterNodeGPUInfo( oNative ) );

                return ( arrOutput );
            }

            return ( new List<DataClusterNodeGPUInfo>() );
        }

        public void setGPUs( List<DataClusterNodeGPUInfo> arrValues )
        {
            // Always stored as an array, replacing any earlier single-object form.
            InterProcess.Types.BasicJsonArray arrNative = new InterProcess.Types.BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                arrNative.appendItem( new InterProcess.Types.BasicJsonValue() );
                arrNative.setItemObject( nIndex, arrValues[nIndex] );
            }

            this.setItemArray( "GPUs", arrNative );
        }
    }

    /// <summary>
    /// This class represents an instanced structure for a report cluster info item.
    /// </summary>
    public class DataClusterInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataClusterInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataClusterInfo( DataClusterInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataClusterInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataClusterInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        // Returns the array of nodes in this cluster.  If the instance is created properly these nodes will all have different but identifiable configurations.
        public List<DataClusterNodeInfo> getNodes()
        {
            // A single node object is also accepted and read as a one-node cluster; a missing or
            // wrongly typed item gives no nodes.
            if ( this.isItemArray( "Nodes" ) )
            {
                InterProcess.Types.BasicJsonArray arrNative = this.getItemArray( "Nodes" );

                List<DataClusterNodeInfo> arrOutput = new List<DataClusterNodeInfo>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    // Each node wrapper is built over the stored array item.
                    arrOutput.Add( new DataClusterNodeInfo( arrNative.getItemObject( nIndex ) ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemObject( "Nodes" ) )
            {
                InterProcess.Types.BasicJsonObject oNative = this.getItemObject( "Nodes" );

                List<DataClusterNodeInfo> arrOutput = new List<DataClusterNodeInfo>();
                arrOutput.Add( new DataClusterNodeInfo( oNative ) );

                return ( arrOutput );
            }

            return ( new List<DataClusterNodeInfo>() );
        }

        // Sets the nodes in this instance.
        public void setNodes( List<DataClusterNodeInfo> arrValues )
        {
            // Writes an array and replaces the previous "Nodes" value; an empty list writes an
            // empty array.
            InterProcess.Types.BasicJsonArray arrNative = new InterProcess.Types.BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                arrNative.appendItem( new InterProcess.Types.BasicJsonValue() );
                arrNative.setItemObject( nIndex, arrValues[nIndex] );
            }

            this.setItemArray( "Nodes", arrNative );
        }
    }

    /// <summary>
    /// This class represents an instanced structure for a report sub queue platform nodes lists.
    /// </summary>
    public class DataSubQueuePlatformNodesLists : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataSubQueuePlatformNodesLists() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataSubQueuePlatformNodesLists( DataSubQueuePlatformNodesLists o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataSubQueuePlatformNodesLists( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataSubQueuePlatformNodesLists( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        public List<string> getNodes()
        {
            // Here "Nodes" holds node name strings, not node objects as in DataClusterInfo; a
            // single string is read as a one-item list.
            if ( this.isItemArray( "Nodes" ) )
            {
                InterProcess.Types.BasicJsonArray arrNative = this.getItemArray( "Nodes" );

                List<string> arrOutput = new List<string>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    arrOutput.Add( arrNative.getItemString( nIndex, "" ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemString( "Nodes" ) )
            {
                string sString = this.getItemString( "Nodes", "" );

                List<string> arrOutput = new List<string>();
                arrOutput.Add( sString );

                return ( arrOutput );
            }

            return ( new List<string>() );
        }

        public void setNodes( List<string> arrValues )
        {
            // Always written as an array of strings, with placeholders appended before each
            // indexed set.
            InterProcess.Types.BasicJsonArray arrNative = new InterProcess.Types.BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                arrNative.appendItem( new InterProcess.Types.BasicJsonValue() );
                arrNative.setItemString( nIndex, arrValues[nIndex] );
            }

            this.setItemArray( "Nodes", arrNative );
        }

        public List<string> getAutoScaleNodes()
        {
            // Read the same way as Nodes: array, single string, or empty list.
            if ( this.isItemArray( "AutoScaleNodes" ) )
            {
                InterProcess.Types.BasicJsonArray arrNative = this.getItemArray( "AutoScaleNodes" );

                List<string> arrOutput = new List<string>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    arrOutput.Add( arrNative.getItemString( nIndex, "" ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemString( "AutoScaleNodes" ) )
            {
                string sString = this.getItemString( "AutoScaleNodes", "" );

                List<string> arrOutput = new List<string>();
                arrOutput.Add( sString );

                return ( arrOutput );
            }

            return ( new List<string>() );
        }

        public void setAutoScaleNodes( List<string> arrValues )
        {
            // Replaces any earlier value with an array; an empty list writes an empty array.
            InterProcess.Types.BasicJsonArray arrNative = new InterProcess.Types.BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                arrNative.appendItem( new InterProcess.Types.BasicJsonValue() );
                arrNative.setItemString( nIndex, arrValues[nIndex] );
            }

            this.setItemArray( "AutoScaleNodes", arrNative );
        }
    }
} // DrataTec.HPCConnector
