using System;
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Exceptions;
using InterProcess.Utility;

namespace DrataTec.HPCConnector
{
    /** \brief Auto generated class from DataLicenseSchedulingOptions.schema.json */
    public class LSFDataLicenseSchedulingOptions : DataLicenseSchedulingOptions
    {
        #region Constructors and Destructor
        /** \brief Default constructor */
        public LSFDataLicenseSchedulingOptions() : base() { }
        /** \brief Copy constructors
        * \param o R-value to copy */
        public LSFDataLicenseSchedulingOptions(LSFDataLicenseSchedulingOptions o) : base(o) { }
        /** \brief Copy constructors
        * \param o R-value to copy */
        public LSFDataLicenseSchedulingOptions(DataLicenseSchedulingOptions o) : base(o) { }
        /** \brief Constructors from json objects
        * \param o R-value to copy */
        public LSFDataLicenseSchedulingOptions(JsonObject o) : base(o) { }
        /** \brief Constructors from json objects
        * \param o R-value to copy */
        public LSFDataLicenseSchedulingOptions(InterProcess.Types.BasicJsonObject o) : base(o) { }
        #endregion
        #region Item Access
        /** \brief Item access RUsageDuration */
        public Int64 getRUsageDuration() { return getItemInt64("RUsageDuration", 30)/* default value: 30 */; }
        /// <summary>
        /// Reads as 30 when absent; setting 30 explicitly cannot be told apart from leaving it
        /// unset.
        /// </summary>
        public void setRUsageDuration(Int64 value) { setItemInt64("RUsageDuration", value); }
        /* This is not a really optional type, as it has a meaningful default value */
        /** \brief Item access UseLicenseESub */
        public bool getUseLicenseESub() { return getItemBool("UseLicenseESub", false)/* default value: false */; }
        /// <summary>
        /// False when absent, so the LicenseESub string below is read alongside a flag that
        /// defaults off.
        /// </summary>
        public void setUseLicenseESub(bool value) { setItemBool("UseLicenseESub", value); }
        /* This is not a really optional type, as it has a meaningful default value */
        /** \brief Item access LicenseESub */
        public string getLicenseESub() { return getItemString("LicenseESub", "")/* default value: "" */; }
        /// <summary>
        /// Defaults to "" when absent; the value is stored as given without checks.
        /// </summary>
        public void setLicenseESub(string value) { setItemString("LicenseESub", value); }
        /* This is not a really optional type, as it has a meaningful default value */
        /** \brief Item access UseLicensePreExec */
        public bool getUseLicensePreExec() { return getItemBool("UseLicensePreExec", false)/* default value: false */; }
        /// <summary>
        /// False when absent, so an unset option and an explicit false look the same.
        /// </summary>
        public void setUseLicensePreExec(bool value) { setItemBool("UseLicensePreExec", value); }
        /* This is not a really optional type, as it has a meaningful default value */
        #endregion
    }
}
