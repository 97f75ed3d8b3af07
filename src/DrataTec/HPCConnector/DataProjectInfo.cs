using System;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    /// <summary>
    /// This class represents an instanced structure for report project info options.
    /// </summary>
    public class DataProjectInfoOptions : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataProjectInfoOptions() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataProjectInfoOptions( DataProjectInfoOptions o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataProjectInfoOptions( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataProjectInfoOptions( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }
    }

    /// <summary>
    /// This class represents an instanced structure for runtime limits information.
    /// </summary>
    public class DataRuntimeLimitsInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataRuntimeLimitsInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataRuntimeLimitsInfo( DataRuntimeLimitsInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataRuntimeLimitsInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataRuntimeLimitsInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        /// <summary>
        /// Gets the runtime limits elapsed time limit (in seconds).
        /// </summary>
        /// <returns>The default elapsed time limit in seconds.</returns>
        public long getDefault()
        {
            // A missing "Default" reads as Int64.MaxValue, meaning no limit, not zero seconds.
            return ( this.getItemInt64( "Default", Int64.MaxValue ) );
        }

        /// <summary>
        /// Sets the runtime limits elapsed time limit (in seconds).
        /// </summary>
        /// <param name="value">The default elapsed time limit in seconds.</param>
        public void setDefault( long value )
        {
            this.setItemInt64( "Default", value );
        }

        /// <summary>
        /// Gets the runtime limits minimum elapsed time limit (in seconds).
        /// </summary>
        /// <returns>The minimum elapsed time limit in seconds.</returns>
        public long getMinimum()
        {
            // A missing minimum reads as 0, so with no items set the allowed range is 0 to
            // Int64.MaxValue seconds.
            return ( this.getItemInt64( "Minimum", 0 ) );
        }

        /// <summary>
        /// Sets the runtime limits minimum elapsed time limit (in seconds).
        /// </summary>
        /// <param name="value">The minimum elapsed time limit in seconds.</param>
        public void setMinimum( long value )
        {
            this.setItemInt64( "Minimum", value );
        }

        /// <summary>
        /// Gets the runtime limits maximum time limit (in seconds).
        /// </summary>
        /// <returns>The maximum time limit in seconds.</returns>
        public long getMaximum()
        {
            // As with Default, Int64.MaxValue stands for unbounded when the item is missing.
            return ( this.getItemInt64( "Maximum", Int64.MaxValue ) );
        }

        /// <summary>
        /// Sets the runtime limits maximum time limit (in seconds).
        /// </summary>
        /// <param name="value">The maximum time limit in seconds.</param>
        public void setMaximum( long value )
        {
            this.setItemInt64( "Maximum", value );
        }
    }

    /// <summary>
    /// This class represents an instanced structure for a report project item.
    /// </summary>
    public class DataProjectInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataProjectInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataProjectInfo( DataProjectInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataProjectInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataProjectInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }


        /// <summary>
        /// The Id is the key item; getName falls back to it.
        /// </summary>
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
            // When "Name" is absent the Id is returned, so a record with only an Id still shows a
            // name; with neither, both are "".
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

        public DataProjectInfoOptions getOptions()
        {
            // Wraps the stored "Options" item; what happens when it is missing depends on
            // getItemObject, so check it before relying on a non-null result.
            return ( new DataProjectInfoOptions( this.getItemObject( "Options" ) ) );
        }

        /// <summary>
        /// Stores the options object under "Options", replacing any earlier value.
        /// </summary>
        public void setOptions( DataProjectInfoOptions value )
        {
            this.setItemObject( "Options", value );
        }
    }
} // namespace DrataTec.HPCConnector
