using System.Text.Json.Nodes;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    /// <summary>
    /// This class represents an instanced structure for report priority info options.
    /// </summary>
    public class DataPriorityInfoOptions : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataPriorityInfoOptions() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataPriorityInfoOptions( DataPriorityInfoOptions o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataPriorityInfoOptions( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataPriorityInfoOptions( InterProcess.Types.BasicJsonObject o ) : base( o )
        {
        }
    }

    /// <summary>
    /// This class represents an instanced structure for a report priority info item.
    /// </summary>
    public class DataPriorityInfo : BasicJsonObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataPriorityInfo() : base()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name='o'>The source object to copy</param>
        /// <remarks>
        /// Copy constructors will not inherit the source object access mode and is instead initialized as create access mode.
        /// </remarks>
        public DataPriorityInfo( DataPriorityInfo o ) : base( o )
        {
        }
        /// <summary>
        /// JsonObject Constructor
        /// </summary>
        /// <param name="o">The json object to initialize this structure with.  Note, this object is used directly and no copy is made.</param>
        public DataPriorityInfo( JsonObject o ) : base( o )
        {
        }

        /// <summary>
        /// Constructor with source object.
        /// </summary>
        /// <param name="o">The source object to initialize this structure with.</param>
        public DataPriorityInfo( InterProcess.Types.BasicJsonObject o ) : base( o )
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
            // A missing name falls back to the Id, so the two only differ when "Name" is set
            // explicitly.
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

        public int getWeight()
        {
            // A missing weight reads as 0, the same as an explicit 0, so the two cannot be told
            // apart.
            return ( this.getItemInt32( "Weight", 0 ) );
        }

        public void setWeight( int value )
        {
            this.setItemInt32( "Weight", value );
        }

        public DataPriorityInfoOptions getOptions()
        {
            // Builds a new wrapper on each call over the stored "Options" object.
            return ( new DataPriorityInfoOptions( this.getItemObject( "Options" ) ) );
        }

        public void setOptions( DataPriorityInfoOptions value )
        {
            this.setItemObject( "Options", value );
        }
    }
} // namespace DrataTec.HPCConnector
