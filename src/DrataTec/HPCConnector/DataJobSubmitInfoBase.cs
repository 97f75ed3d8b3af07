/*
 * Extends the core job-submission record with a Command object and an Options object. It also
 * redeclares the Deployment, SingleNode, Exclusive and AdditionalResources accessors with new. The
 * redeclared members read and write the same keys with the same defaults as the core ones, so the
 * stored JSON is the same whichever set is used. Because new hides rather than overrides, a call
 * through a DataJobSubmitInfoCore reference still reaches the core versions. Command and Options
 * are not optional: their getters wrap whatever getItemObject returns without first checking that
 * the key holds an object.
 */
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    public class DataJobSubmitInfoBase : DrataTec.HPCConnector.DataJobSubmitInfoCore
    {
        public DataJobSubmitInfoBase() { }

        public DataJobSubmitInfoBase(DataJobSubmitInfoBase o) : base(o) { }

        public DataJobSubmitInfoBase(JsonObject o) : base(o) { }

        public DataJobSubmitInfoBase(DataJobSubmitInfoCore o) : base(o) { }

        public DataJobSubmitInfoBase(BasicJsonObject o) : base(o) { }

        /*********************************************************
         * delcare methods
         *********************************************************/

        #region Command
        public DrataTec.HPCConnector.DataCommandInfo getCommand()
        {
            return new DrataTec.HPCConnector.DataCommandInfo(getItemObject("Command"));
        }

        public void setCommand(DrataTec.HPCConnector.DataCommandInfo value)
        {
            // Any DataCommandInfo subclass, such as DataCommandInfoEx, is accepted here.
            setItemObject("Command", value);
        }
        #endregion

        #region Deployment
        public new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo> getDeployment()
        {
            if (isItemObject("Deployment")) {
                return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo>(new DrataTec.HPCConnector.DataDeploymentInfo(getItemObject("Deployment"))));
            }

            return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo>());
        }

        public new void setDeployment(InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataDeploymentInfo> value)
        {
            // An empty optional deletes the Deployment key, so getDeployment then returns an empty
            // optional again.
            if (value) {
                setItemObject("Deployment", value.Value);
            }
            else {
                removeItem("Deployment");
            }
        }
        #endregion

        #region SingleNode
        public new bool getSingleNode()
        {
            // A missing SingleNode reads as false, matching the core accessor.
            return getItemBool("SingleNode", false);
        }

        public new void setSingleNode(bool value)
        {
            setItemBool("SingleNode", value);
        }
        #endregion

        #region Exclusive
        public new bool getExclusive()
        {
            return getItemBool("Exclusive", false);
        }

        public new void setExclusive(bool value)
        {
            setItemBool("Exclusive", value);
        }
        #endregion

        #region AdditionalResources
        public new string getAdditionalResources()
        {
            return getItemString("AdditionalResources", "");
        }

        public new void setAdditionalResources(string value)
        {
            setItemString("AdditionalResources", value);
        }
        #endregion

        #region Options
        public InterProcess.Types.BasicJsonObject getOptions()
        {
            // Returns the plain BasicJsonObject from getItemObject rather than a typed wrapper, so
            // callers read option keys themselves.
            return getItemObject("Options");
        }

        public void setOptions(InterProcess.Types.BasicJsonObject value)
        {
            setItemObject("Options", value);
        }
        #endregion
    }
}
