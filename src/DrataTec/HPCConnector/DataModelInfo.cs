/*
 * Wraps a JSON object that names a model by FileName, VersionName and VersionFolder, each a string
 * that reads as empty when its key is missing. DataJobSubmitInfoCore stores one of these under
 * OriginalModel. Each setter writes a single key and leaves the others untouched, so a partly
 * filled record is possible.
 */
namespace DrataTec.HPCConnector
{
    public class DataModelInfo : InterProcess.Types.BasicJsonObject
    {
        public DataModelInfo() { }

        public DataModelInfo(DataModelInfo o) : base(o) { }

        public DataModelInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }

        public DataModelInfo(InterProcess.Types.BasicJsonObject o) : base(o) { }

        /*********************************************************
         * delcare methods
         *********************************************************/

        #region FileName
        public string getFileName()
        {
            return getItemString("FileName", "");
        }

        public void setFileName(string value)
        {
            setItemString("FileName", value);
        }
        #endregion

        #region VersionName
        public string getVersionName()
        {
            // VersionName and VersionFolder are separate keys, and nothing ties one to the other.
            return getItemString("VersionName", "");
        }

        public void setVersionName(string value)
        {
            setItemString("VersionName", value);
        }
        #endregion

        #region VersionFolder
        public string getVersionFolder()
        {
            return getItemString("VersionFolder", "");
        }

        public void setVersionFolder(string value)
        {
            setItemString("VersionFolder", value);
        }
        #endregion
    }
}
