using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    //===================================
    // DataProfileInfo
    //===================================
    /// <summary>
    /// This class represent an instanced structure for a report profile item
    /// </summary>
    public class DataProfileInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataProfileInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataProfileInfo( DataProfileInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataProfileInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataProfileInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        /// <summary>
        /// Retrieves the profile id.
        /// </summary>
        /// <returns>The id</returns>
        public string getId()
        {
            return ( this.getItemString( "Id", "" ) );
        }

        /// <summary>
        /// Sets the profile id.
        /// </summary>
        /// <param name='value'>The id</param>
        public void setId( string value )
        {
            this.setItemString( "Id", value );
        }

        /// <summary>
        /// Retrieves the profile name.
        /// </summary>
        /// <returns>The name</returns>
        public string getName()
        {
            // Falls back to the Id when no name is stored, so display code never sees an empty
            // name for a record that has an Id.
            return ( this.getItemString( "Name", this.getId() ) );
        }

        /// <summary>
        /// Sets the profile name.
        /// </summary>
        /// <param name='value'>The name</param>
        public void setName( string value )
        {
            this.setItemString( "Name", value );
        }

        /// <summary>
        /// Retrieves the profile description.
        /// </summary>
        /// <returns>The description</returns>
        public string getDescription()
        {
            return ( this.getItemString( "Description", "" ) );
        }

        /// <summary>
        /// Sets the profile description.
        /// </summary>
        /// <param name='value'>The description</param>
        public void setDescription( string value )
        {
            this.setItemString( "Description", value );
        }

        /// <summary>
        /// Retrieves the profile target version.
        /// </summary>
        /// <returns>The version</returns>
        public InterProcess.Types.BasicVersion getTargetVersion()
        {
            // Parsed with the '.' separator used by setTargetVersion; a missing item parses from
            // an empty string.
            return ( InterProcess.Types.BasicVersion.fromString( this.getItemString( "TargetVersion", "" ), '.' ) );
        }

        /// <summary>
        /// Sets the profile target version.
        /// </summary>
        /// <param name='value'>The version</param>
        public void setTargetVersion( InterProcess.Types.BasicVersion value )
        {
            this.setItemString( "TargetVersion", value.toString( '.' ) );
        }

        /// <summary>
        /// Retrieves the profile advised custom builds.
        /// </summary>
        /// <returns>The boolean</returns>
        public bool getDeployCustomBuildAdvised()
        {
            // A missing flag reads as false, so custom builds are advised only when set to true.
            return ( this.getItemBool( "DeployCustomBuildAdvised", false ) );
        }

        /// <summary>
        /// Sets the profile advised custom builds.
        /// </summary>
        /// <param name='value'>The boolean</param>
        public void setDeployCustomBuildAdvised( bool value )
        {
            this.setItemBool( "DeployCustomBuildAdvised", value );
        }

        /// <summary>
        /// Retrieves the profile allowed applications.
        /// </summary>
        /// <returns>The allowed applications</returns>
        public List<string> getAllowedApplications()
        {
            // Accepts an array or a single bare string, which becomes a one-item list; any other
            // type, or a missing key, gives an empty list.
            if ( this.isItemArray( "AllowedApplications" ) )
            {
                InterProcess.Types.BasicJsonArray arrNative = this.getItemArray( "AllowedApplications" );

                List<string> arrOutput = new List<string>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    // Non-string entries become "" rather than being skipped, so the list length
                    // always matches the stored array.
                    arrOutput.Add( arrNative.getItemString( nIndex, "" ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemString( "AllowedApplications" ) )
            {
                string sString = this.getItemString( "AllowedApplications", "" );

                List<string> arrOutput = new List<string>();
                arrOutput.Add( sString );

                return ( arrOutput );
            }

            return ( new List<string>() );
        }

        /// <summary>
        /// Sets the profile allowed applications.
        /// </summary>
        /// <param name='arrValues'>The allowed applications</param>
        public void setAllowedApplications( List<string> arrValues )
        {
            // Always writes an array and replaces the old value; an empty list stores an empty
            // array, not an absent key.
            InterProcess.Types.BasicJsonArray arrNative = new InterProcess.Types.BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                arrNative.appendItem( new InterProcess.Types.BasicJsonValue() );
                arrNative.setItemString( nIndex, arrValues[nIndex] );
            }

            this.setItemArray( "AllowedApplications", arrNative );
        }

        /// <summary>
        /// Retrieves the profile allowed sub queues.
        /// </summary>
        /// <returns>The allowed sub queue</returns>
        public List<string> getAllowedSubQueueIds()
        {
            // Same tolerant read as AllowedApplications: array, single string, or empty list.
            if ( this.isItemArray( "AllowedSubQueueIds" ) )
            {
                InterProcess.Types.BasicJsonArray arrNative = this.getItemArray( "AllowedSubQueueIds" );

                List<string> arrOutput = new List<string>();
                for ( int nIndex = 0; nIndex < arrNative.size(); ++nIndex )
                {
                    arrOutput.Add( arrNative.getItemString( nIndex, "" ) );
                }

                return ( arrOutput );
            }
            else if ( this.isItemString( "AllowedSubQueueIds" ) )
            {
                string sString = this.getItemString( "AllowedSubQueueIds", "" );

                List<string> arrOutput = new List<string>();
                arrOutput.Add( sString );

                return ( arrOutput );
            }

            return ( new List<string>() );
        }

        /// <summary>
        /// Sets the profile allowed sub queues.
        /// </summary>
        /// <param name='arrValues'>The allowed sub queues</param>
        public void setAllowedSubQueueIds( List<string> arrValues )
        {
            // Each slot is appended first, because setItemString writes at an index that must
            // already exist.
            InterProcess.Types.BasicJsonArray arrNative = new InterProcess.Types.BasicJsonArray();
            for ( int nIndex = 0; nIndex < arrValues.Count; ++nIndex )
            {
                arrNative.appendItem( new InterProcess.Types.BasicJsonValue() );
                arrNative.setItemString( nIndex, arrValues[nIndex] );
            }

            this.setItemArray( "AllowedSubQueueIds", arrNative );
        }
    }
} // DrataTec.HPCConnector
