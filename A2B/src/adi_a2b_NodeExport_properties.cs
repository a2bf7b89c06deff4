/*
 * Holds node export settings as public mutable fields: two file paths, three export flags and a
 * version string.
 */
namespace A2B
{
    public class adi_a2b_NodeExport_properties
    {
        public string sNCF_XML_file;
        public string sNSCF_C_file;
        public bool bExportNodeConfigXMLChecked;
        public bool bExportStreamConfigChecked;
        public bool bExportNodeConfigCChecked;
        public string sVer;
        /// <summary>
        /// Sets the strings to empty rather than null and every flag to false, so a new instance
        /// selects no export.
        /// </summary>
        public adi_a2b_NodeExport_properties()
        {
            sNCF_XML_file = "";
            sNSCF_C_file = "";
            bExportNodeConfigXMLChecked = false;
            bExportStreamConfigChecked = false;
            bExportNodeConfigCChecked = false;
            sVer = "";
        }
    }
}
