using System.Collections.Generic;
using System.Linq;


namespace A2BConfigUtils
{
    /// <summary>
    /// This class holds the properties retrieved from the command line arguments
    /// </summary>
    public class raldaren_a2b_export_properties
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public raldaren_a2b_export_properties()
        {
            /* Initialize members */
            this.sInputBCFFileNames = new List<string>();
            // 255 is the largest value a byte can hold, so it cannot collide with a real index
            // taken from a short input list.
            this.nDefaultBCFIndex = 255; /* Default index for static node*/
            // Version strings start at 1.0.0 so an export run with no version argument still
            // writes a valid version.
            this.sBCFVersionNumber = "1.0.0"; /* default*/
            this.sSBCFVersionNumber = "1.0.0"; /* default*/
            this.sI2ClistVersionNumber = "1.0.0"; /* default*/
            this.sGraphDataVersionNumber = "1.0.0"; /* default*/
            this.sBddVersionNumber = "1.0.0"; /* default*/
            // All option flags start false, so a feature is on only when the command line asks for
            // it.
            this.bI2CModifiedA2BRegOnly = false;
            this.bI2CAddPeriI2Ccmmds = false;
            this.bI2COptimizeForMem = false;
            this.bBCFOptimizeForMem = false;
            this.bSBCFOptimizeForMem = false;

            // Output names start empty rather than null, so callers can test for an unset output
            // with a string compare.
            this.sBCF_XML_file = "";
            this.sBCF_C_file = "";
            this.sBCF_H_file = "";
            this.sSBCF_C_file = "";
            this.sSBCF_XML_file = "";
            this.sGraphData_C_file = "";
            this.sGraphData_H_file = "";
            this.sI2CList_H_file = "";
            this.sI2CList_XML_file = "";
        }

        

        /// <summary>
        /// List of strings to hold all the input file names
        /// </summary>
        public List<string> sInputBCFFileNames;




        /// <summary>
        /// Specifies the default node index
        /// </summary>
        public byte nDefaultBCFIndex;
        /// <summary>
        /// Specifies the BCF version number 
        /// </summary>
        public string sBCFVersionNumber;
        /// <summary>
        /// Specifies the SBCF version number 
        /// </summary>
        public string sSBCFVersionNumber;
        /// <summary>
        /// Specifies the I2C cmd list version number
        /// </summary>
        public string sI2ClistVersionNumber;
        /// <summary>
        /// Specifies the graph data version number
        /// </summary>
        public string sGraphDataVersionNumber;
        /// <summary>
        /// Version number for the BDD output, defaulting to 1.0.0 like the other version strings.
        /// </summary>
        public string sBddVersionNumber;



        /// <summary>
        /// I2C list option; like the other flags, the constructor leaves it false.
        /// </summary>
        public bool bI2CModifiedA2BRegOnly;
        /// <summary>
        /// Set to add peri control I2C commands
        /// </summary>
        public bool bI2CAddPeriI2Ccmmds;
        /// <summary>
        /// Enabling I2C Commands Optimization
        /// </summary>
        public bool bI2COptimizeForMem;
        /// <summary>
        /// Enabling BCF Optimization
        /// </summary>
        public bool bBCFOptimizeForMem;
        /// <summary>
        /// Enabling SBCF Optimization
        /// </summary>
        public bool bSBCFOptimizeForMem;
   


        /// <summary>
        /// Set the XML file name to scan input BCF file to get the details of connected devices
        /// </summary>
        public string sBCF_XML_file;
        /// <summary>
        /// Set the C file name to write BCF binary
        /// </summary>
        public string sBCF_C_file;
        /// <summary>
        /// Set the header file name to write BCF binary declaration
        /// </summary>
        public string sBCF_H_file;
        /// <summary>
        /// Set the C file name to write SBCF binary
        /// </summary>
        public string sSBCF_C_file;
        /// <summary>
        /// Set the XML file name to dump SBCF data
        /// </summary>
        public string sSBCF_XML_file;
        /// <summary>
        /// Set the C file name to write graph data binary
        /// </summary>
        public string sGraphData_C_file;
        /// <summary>
        /// Set the H file name to write graph data binary declaration
        /// </summary>
        public string sGraphData_H_file;
        /// <summary>
        /// Set the header file name to write I2C cmd list
        /// </summary>
        public string sI2CList_H_file;
        /// <summary>
        /// Set the XML file name to write I2C cmd list
        /// </summary>
        public string sI2CList_XML_file;

      
        /// <summary>
        /// The constructor does not set this flag, so it keeps the field default of false until the
        /// command line sets it.
        /// </summary>
        public bool bMultiMasterBcfEnable;
    }


}
