using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    //===================================
    // DataConnectorInfo
    //===================================
    /// <summary>
    /// Standard information structure that is returned by the HPC Connector on the EnvironmentInfo command.  This structure
    /// can be serialized as a JSON object but should never be serialized as a struct or binary value.
    /// </summary>
    /// <remarks>
    /// __Version__ (1.0.0): Initial release of the HPC Connector EnvironmentInfo.
    /// </remarks>
    /// <remarks>
    /// Each save of the object (with the exception of the create access mode) will result in BasicJsonObject::changed() to be true.
    /// </remarks>
    public class DataConnectorInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataConnectorInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataConnectorInfo( DataConnectorInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataConnectorInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataConnectorInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        /// <summary>
        /// Gets the build version of the connector.
        /// </summary>
        /// <returns>The build version of the connector, or a default version if not set.</returns>
        public InterProcess.Types.BasicVersion getBuildVersion()
        {
            // A missing or empty "BuildVersion" item is parsed from an empty string, so the result
            // is whatever BasicVersion.fromString gives for empty input rather than an error.
            return ( InterProcess.Types.BasicVersion.fromString( this.getItemString( "BuildVersion", "" ), '.' ) );
        }

        /// <summary>
        /// Sets the build version of the connector.
        /// </summary>
        /// <param name="value">The build version to set.</param>
        public void setBuildVersion( InterProcess.Types.BasicVersion value )
        {
            // The version is stored as a dot-joined string, the same separator getBuildVersion
            // parses with, so the two must change together or round trips break.
            this.setItemString( "BuildVersion", value.toString( '.' ) );
        }

        /// <summary>
        /// Gets the build identifier of the connector.
        /// </summary>
        /// <returns>The build identifier (Unknown_Dev or version identifier such as TagName, Date, etc.).</returns>

        public string getBuildId()
        {
            return ( this.getItemString( "BuildId", "" ) );
        }

        /// <summary>
        /// Sets the build identifier of the connector.
        /// </summary>
        /// <param name="value">The build identifier to set.</param>
        public void setBuildId( string value )
        {
            this.setItemString( "BuildId", value );
        }

        /// <summary>
        /// Gets the operating system of the cluster.
        /// </summary>
        /// <returns>The operating system, or Unknown if not set.</returns>
        public Utilities.OperatingSystem getOperatingSystem()
        {
            // An empty or unrecognised "OperatingSystem" string falls back to Unknown instead of
            // failing.
            return ( Utilities.OperatingSystem_Helper.fromString( this.getItemString( "OperatingSystem", "" ), Utilities.OperatingSystem.Unknown ) );
        }

        /// <summary>
        /// Sets the operating system of the cluster.
        /// </summary>
        /// <param name="value">The operating system to set (Windows, Linux, or Mac).</param>
        public void setOperatingSystem( Utilities.OperatingSystem value )
        {
            // Stored as the helper's string form, not the enum's numeric value, so renaming an
            // enum member changes the wire format.
            this.setItemString( "OperatingSystem", Utilities.OperatingSystem_Helper.toString( value ) );
        }

        /// <summary>
        /// Gets the specific operating system distribution and version of the cluster.
        /// </summary>
        /// <returns>The OS distribution and version.</returns>
        public string getOperatingSystemDetails()
        {
            return ( this.getItemString( "OperatingSystemDetails", "" ) );
        }

        /// <summary>
        /// Sets the specific operating system distribution and version of the cluster.
        /// </summary>
        /// <param name="value">The OS details to set.</param>
        public void setOperatingSystemDetails( string value )
        {
            this.setItemString( "OperatingSystemDetails", value );
        }

        /// <summary>
        /// Gets the username of the user running this process.
        /// </summary>
        /// <returns>The user name.</returns>
        public string getUserName()
        {
            return ( this.getItemString( "UserName", "" ) );
        }

        /// <summary>
        /// Sets the username of the user running this process.
        /// </summary>
        /// <param name="value">The user name to set.</param>
        public void setUserName( string value )
        {
            this.setItemString( "UserName", value );
        }

        /// <summary>
        /// Gets the host name of the computer running this process.
        /// </summary>
        /// <returns>The host name.</returns>
        public string getHostName()
        {
            return ( this.getItemString( "HostName", "" ) );
        }

        /// <summary>
        /// Sets the host name of the computer running this process.
        /// </summary>
        /// <param name="value">The host name to set.</param>
        public void setHostName( string value )
        {
            this.setItemString( "HostName", value );
        }

        /// <summary>
        /// Gets the WSL distribution name if running under WSL.
        /// </summary>
        /// <returns>An optional containing the WSL distro name.</returns>
        public SimpleOptional<string> getWSLDistroName()
        {
            // Absence is told apart from an empty name: only a string-typed item yields a value,
            // so an empty string gives a present optional holding "", and a non-string item reads
            // as absent.
            return ( this.isItemString( "WSLDistroName" ) ? new SimpleOptional<string>( this.getItemString( "WSLDistroName", "" ) ) : new SimpleOptional<string>() );
        }

        /// <summary>
        /// Sets or removes the WSL distribution name when running under WSL.
        /// </summary>
        /// <param name="value">The WSL distro name to set.</param>
        public void setWSLDistroName( SimpleOptional<string> value )
        {
            // The optional converts to true only when it holds a value; an empty optional removes
            // the key rather than writing null or an empty string.
            if ( value )
            {
                this.setItemString( "WSLDistroName", value.Value );
            }
            else
            {
                this.removeItem( "WSLDistroName" );
            }
        }

        /// <summary>
        /// Gets the type of the connector.
        /// </summary>
        /// <returns>The connector type (CloudBased, OnPremise, etc.).</returns>
        public HPCConnectorType getType()
        {
            // Unknown or empty type strings map to HPCConnectorType.Unknown.
            return ( HPCConnectorType_Helper.fromString( this.getItemString( "Type", "" ), HPCConnectorType.Unknown ) );
        }

        /// <summary>
        /// Sets the type of the connector.
        /// </summary>
        /// <param name="value">The connector type to set.</param>
        public void setType( HPCConnectorType value )
        {
            this.setItemString( "Type", HPCConnectorType_Helper.toString( value ) );
        }

        /// <summary>
        /// Gets the list of StorageRoot paths that are directly accessible on all nodes of the cluster.
        /// </summary>
        /// <returns>A vector of string path values for StorageRoot mappings.</returns>
        /// <remarks>
        /// The order of the items in this vector is maintained and should be tied to the same index in the MountedPaths vector.
        /// Meant to be extended by connector implementations, not by users of the library. 
        /// </remarks>
        public List<string> getStorageRootPaths()
        {
            // A single bare string is also accepted and read as a one-item list, so a sender can
            // write either form; any other JSON type, or a missing key, gives an empty list.
            if ( this.isItemArray( "StorageRootPaths" ) )
            {
                BasicJsonArray arrNative = this.getItemArray( "StorageRootPaths" );

                List<string> arrOutput = new List<string>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    // Array entries that are not strings come back as "", which keeps each index
                    // in step with the same index in MountedPaths.
                    arrOutput.Add( arrNative.getItemString( nIndex, "" ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemString( "StorageRootPaths" ) )
            {
                // A scalar string is wrapped so callers always get a list, for example "\\share"
                // becomes ["\\share"].
                string sString = this.getItemString( "StorageRootPaths", "" );

                List<string> arrOutput = new List<string>();
                arrOutput.Add( sString );

                return ( arrOutput );
            }

            return ( new List<string>() );
        }

        /// <summary>
        /// Sets the list of StorageRoot paths that are directly accessible on all nodes of the cluster.
        /// </summary>
        /// <param name='arrValues'>A vector of string path values for StorageRoot mappings.</param>
        /// <remarks>
        /// The order of the items in this vector is maintained and should be tied to the same index in the MountedPaths vector.
        /// Meant to be extended by connector implementations, not by users of the library. 
        /// </remarks>
        public void setStorageRootPaths( List<string> arrValues )
        {
            // The setter always writes an array, even for one item, and replaces any earlier
            // value, including the scalar form; an empty list writes an empty array, not a
            // removal.
            BasicJsonArray arrNative = new BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                // Each slot is appended as a placeholder before it is set by index, since
                // setItemString writes at an index that must already exist.
                arrNative.appendItem( new BasicJsonValue() );
                arrNative.setItemString( nIndex, arrValues[ nIndex ] );
            }

            this.setItemArray( "StorageRootPaths", arrNative );
        }

        /// <summary>
        /// Gets the StorageMappingInfo list specifying how paths are remapped between local and client systems.
        /// </summary>
        /// <returns>A vector of StorageClientMappingInfo value objects describing mounted paths.</returns>
        /// <remarks>This is used only in remote connections to work the local Path mappings to remote mount point mappings.</remarks>
        /// <remarks>
        /// The order of the items in this vector is maintained and should be tied to the same index in the StorageRootPaths vector.
        /// Meant to be extended by connector implementations, not by users of the library. 
        /// </remarks>
        public List<InterProcess.StorageClientMappingInfo> getMountedPaths()
        {
            // Either an array of objects or a single object is read; a single object becomes a
            // one-item list, and other types or a missing key give an empty list.
            if ( this.isItemArray( "MountedPaths" ) )
            {
                BasicJsonArray arrNative = this.getItemArray( "MountedPaths" );

                List<InterProcess.StorageClientMappingInfo> arrOutput = new List<InterProcess.StorageClientMappingInfo>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    // Each wrapper is built over the stored item itself, so edits through it may
                    // reach this object's data.
                    arrOutput.Add( new InterProcess.StorageClientMappingInfo( arrNative.getItemObject( nIndex ) ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemObject( "MountedPaths" ) )
            {
                BasicJsonObject oNative = this.getItemObject( "MountedPaths" );

                List<InterProcess.StorageClientMappingInfo> arrOutput = new List<InterProcess.StorageClientMappingInfo>();
                arrOutput.Add( new InterProcess.StorageClientMappingInfo( oNative ) );

                return ( arrOutput );
            }

            return ( new List<InterProcess.StorageClientMappingInfo>() );
        }

        /// <summary>
        /// Sets the StorageMappingInfo list specifying how paths are remapped between local and client systems.
        /// </summary>
        /// <param name='arrValues'>A vector of StorageClientMappingInfo value objects describing mounted paths.</param>
        /// <remarks>This is used only in remote connections to work the local Path mappings to remote mount point mappings.</remarks>
        /// <remarks>
        /// The order of the items in this vector is maintained and should be tied to the same index in the StorageRootPaths vector.
        /// Meant to be extended by connector implementations, not by users of the library. 
        /// </remarks>
        public void setMountedPaths( List<InterProcess.StorageClientMappingInfo> arrValues )
        {
            // Order is kept by index so it lines up with StorageRootPaths; both lists must be set
            // with the same length and order.
            BasicJsonArray arrNative = new BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                // A placeholder must be appended before setItemObject can write to that index.
                arrNative.appendItem( new BasicJsonValue() );
                arrNative.setItemObject( nIndex, arrValues[ nIndex ] );
            }

            this.setItemArray( "MountedPaths", arrNative );
        }

        /// <summary>
        /// Gets an optional remote connector info for cloud-based connections.
        /// </summary>
        /// <returns>An optional containing DataRemoteConnectorInfo if present.</returns>
        /// <remarks>
        /// Items added to this structure are the only items that are not cleared on a negotiate step.
        /// Meant to be extended by connector implementations, not by users of the library. 
        /// </remarks>
        public SimpleOptional<DataRemoteConnectorInfo> getRemoteConnection()
        {
            // Only an object-typed "RemoteConnection" counts as present; any other value type
            // reads as absent.
            return ( this.isItemObject( "RemoteConnection" ) ? new SimpleOptional<DataRemoteConnectorInfo>( new DataRemoteConnectorInfo( this.getItemObject( "RemoteConnection" ) ) ) : new SimpleOptional<DataRemoteConnectorInfo>() );
        }

        /// <summary>
        /// Sets or removes the remote connector info for cloud-based connections.
        /// </summary>
        /// <param name="value">The remote connector info to set.</param>
        public void setRemoteConnection( SimpleOptional<DataRemoteConnectorInfo> value )
        {
            // An empty optional removes the key entirely, so a later get returns an empty
            // optional.
            if ( value )
            {
                this.setItemObject( "RemoteConnection", value.Value );
            }
            else
            {
                this.removeItem( "RemoteConnection" );
            }
        }

        /// <summary>
        /// Gets an optional heartbeat monitor configuration.
        /// </summary>
        /// <returns>An optional containing HeartBeatInfo if present.</returns>
        /// <remarks>
        /// It is assumed that a connector that has heart beat options will not use task heartbeat mechanisms.
        /// Meant to be extended by connector implementations, not by users of the library. 
        /// </remarks>
        public SimpleOptional<InterProcess.HeartBeatInfo> getHeartBeatOptions()
        {
            // Only an object-typed "HeartBeatOptions" is read; a scalar or array at that key is
            // treated as absent.
            return ( this.isItemObject( "HeartBeatOptions" ) ? new SimpleOptional<InterProcess.HeartBeatInfo>( new InterProcess.HeartBeatInfo( this.getItemObject( "HeartBeatOptions" ) ) ) : new SimpleOptional<InterProcess.HeartBeatInfo>() );
        }

        /// <summary>
        /// Sets or removes the heartbeat monitor configuration.
        /// </summary>
        /// <param name="value">The heartbeat info to set.</param>
        public void setHeartBeatOptions( SimpleOptional<InterProcess.HeartBeatInfo> value )
        {
            // Removing the key when the optional is empty is how a connector signals that it has
            // no heartbeat options.
            if ( value )
            {
                this.setItemObject( "HeartBeatOptions", value.Value );
            }
            else
            {
                this.removeItem( "HeartBeatOptions" );
            }
        }
    }
} // namespace DrataTec.HPCConnector
