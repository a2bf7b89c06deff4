/*
 * Holds two data carriers for exporting configuration: a value-type parameter set naming a graph,
 * indices, flags and output file names, and a class gathering input file names, output paths,
 * version strings and per-output options. Neither has behavior, so callers fill the fields and
 * hand them on.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO.Compression;
using A2B;
using A2BAnalyzer;

namespace A2B.utility
{
    /// <summary>
    /// Being a struct, assigning or passing it copies the fields, but A2BGraph and
    /// ConfigDataNameArray still point to shared collections.
    /// </summary>
    public struct export_busconfig_params
    {
        /// <summary>
        /// Non-generic, so elements come back as object and need casts.
        /// </summary>
        public ArrayList A2BGraph;
        public int nCurrBCFIndex;
        public bool bSuperBCFEnable;
        public int nMaxBCF;
        public string sCFileName;
        public string sHFileName;
        public string sVersionNum;
        public int nDefaultBCFIndex;
        public bool bOptimizeForMem;
        public bool bCompressionEnable;
        public Dictionary<string, string> ConfigDataNameArray;
    }

    public class adi_a2b_export_properties
    {
        public List<string> sInputBCFFileNames;
        /// <summary>
        /// A byte here limits the index to 0–255, unlike the int in export_busconfig_params.
        /// </summary>
        public byte nDefaultBCFIndex;
        public string sBCFVersionNumber;
        public string sSBCFVersionNumber;
        public string sI2ClistVersionNumber;
        public string sGraphDataVersionNumber;
        public string sBddVersionNumber;
        public bool bI2CModifiedA2BRegOnly;
        public bool bI2CAddPeriI2Ccmmds;
        public bool bI2COptimizeForMem;
        public bool bBCFOptimizeForMem;
        public bool bSBCFOptimizeForMem;
        public string sBCF_XML_file;
        public string sBCF_C_file;
        public string sBCF_H_file;
        public string sSBCF_C_file;
        public string sSBCF_XML_file;
        public string sGraphData_C_file;
        public string sGraphData_H_file;
        public string sI2CList_H_file;
        public string sI2CList_XML_file;
        public bool bMultiMasterBcfEnable;
    }
}
