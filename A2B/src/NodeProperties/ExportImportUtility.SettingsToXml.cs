/*
 * Serializes a node's settings, held as a flat string dictionary, into XML sections under a root
 * node supplied by the caller. Each public method handles one settings group. It creates a named
 * section element, appends it to the root, then appends "param" children whose attribute names are
 * the exact strings used as dictionary keys, so each export key and its XML attribute name are
 * always identical. The methods share no state. The order in which a caller invokes them fixes the
 * order of sections in the output, and the order of statements fixes the order of params within a
 * section. Every key read must exist in the dictionary; otherwise its indexer throws
 * KeyNotFoundException part way through, leaving a partly filled section already attached to the
 * root.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Writes the SPI_CFG section as 23 consecutive param elements, each carrying exactly one
        /// attribute, in the fixed order below from NCS to SRCRET.
        /// </summary>
        public static void WriteSPISettingstoXML(Dictionary<string, string> ExportNodeParam, ref XmlDocument xmlDoc, XmlNode root)
        {
            // The section is attached to root before any child is filled in, so a failed key
            // lookup later still leaves this partial section in the document. Elements are created
            // through xmlDoc, and root must belong to that same document, because
            // XmlNode.AppendChild rejects a node created by a different document.
            XmlElement SPICfgElement = xmlDoc.CreateElement("SPI_CFG");
            root.AppendChild(SPICfgElement);

            // Appending the param before setting its attribute gives the same XML as the reverse
            // order, since the appended element is the same object that receives the attribute.
            XmlElement NCSElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(NCSElementParam);
            NCSElementParam.SetAttribute("NCS", ExportNodeParam["NCS"]);

            XmlElement NCPOLElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(NCPOLElementParam);
            NCPOLElementParam.SetAttribute("NCPOL", ExportNodeParam["NCPOL"]);

            XmlElement SCLKPOLElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SCLKPOLElementParam);
            SCLKPOLElementParam.SetAttribute("SCLKPOL", ExportNodeParam["SCLKPOL"]);

            XmlElement SPIMASTElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SPIMASTElementParam);
            SPIMASTElementParam.SetAttribute("SPIMAST", ExportNodeParam["SPIMAST"]);

            XmlElement SPIDIOElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SPIDIOElementParam);
            SPIDIOElementParam.SetAttribute("SPIDIO", ExportNodeParam["SPIDIO"]);

            XmlElement NCPHAElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(NCPHAElementParam);
            NCPHAElementParam.SetAttribute("NCPHA", ExportNodeParam["NCPHA"]);

            XmlElement SDOZElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SDOZElementParam);
            SDOZElementParam.SetAttribute("SDOZ", ExportNodeParam["SDOZ"]);

            XmlElement BLEN2ElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(BLEN2ElementParam);
            BLEN2ElementParam.SetAttribute("BLEN2", ExportNodeParam["BLEN2"]);

            XmlElement BLEN1ElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(BLEN1ElementParam);
            BLEN1ElementParam.SetAttribute("BLEN1", ExportNodeParam["BLEN1"]);

            XmlElement BLEN0ElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(BLEN0ElementParam);
            BLEN0ElementParam.SetAttribute("BLEN0", ExportNodeParam["BLEN0"]);

            XmlElement C16ENElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(C16ENElementParam);
            C16ENElementParam.SetAttribute("C16EN", ExportNodeParam["C16EN"]);

            XmlElement DATZSDZElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(DATZSDZElementParam);
            DATZSDZElementParam.SetAttribute("DATZSDZ", ExportNodeParam["DATZSDZ"]);

            XmlElement WRLVLElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(WRLVLElementParam);
            WRLVLElementParam.SetAttribute("WRLVL", ExportNodeParam["WRLVL"]);

            XmlElement M17TO0ElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(M17TO0ElementParam);
            M17TO0ElementParam.SetAttribute("M17TO0", ExportNodeParam["M17TO0"]);

            XmlElement M41TO34ElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(M41TO34ElementParam);
            M41TO34ElementParam.SetAttribute("M41TO34", ExportNodeParam["M41TO34"]);

            XmlElement M33TO18ElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(M33TO18ElementParam);
            M33TO18ElementParam.SetAttribute("M33TO18", ExportNodeParam["M33TO18"]);

            XmlElement SDLYElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SDLYElementParam);
            SDLYElementParam.SetAttribute("SDLY", ExportNodeParam["SDLY"]);

            XmlElement RDLYElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(RDLYElementParam);
            RDLYElementParam.SetAttribute("RDLY", ExportNodeParam["RDLY"]);

            XmlElement SPIPARAMElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SPIPARAMElementParam);
            SPIPARAMElementParam.SetAttribute("SPIPARAM", ExportNodeParam["SPIPARAM"]);

            XmlElement CRSTCBElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(CRSTCBElementParam);
            CRSTCBElementParam.SetAttribute("CRSTCB", ExportNodeParam["CRSTCB"]);

            XmlElement CRCRETElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(CRCRETElementParam);
            CRCRETElementParam.SetAttribute("CRCRET", ExportNodeParam["CRCRET"]);

            XmlElement SRSTCBElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SRSTCBElementParam);
            SRSTCBElementParam.SetAttribute("SRSTCB", ExportNodeParam["SRSTCB"]);

            XmlElement SRCRETElementParam = xmlDoc.CreateElement("param");
            SPICfgElement.AppendChild(SRCRETElementParam);
            SRCRETElementParam.SetAttribute("SRCRET", ExportNodeParam["SRCRET"]);
        }
        /// <summary>
        /// Writes two sibling sections directly under root, not nested in each other:
        /// ConfigTxBarSettings with one param holding 32 attributes, then ConfigRxBarSettings with
        /// one param holding 8 attributes.
        /// </summary>
        public static void WriteXbarSettingsToXML(Dictionary<string, string> ExportNodeParam, ref XmlDocument xmlDoc, XmlNode root)
        {
            XmlElement ConfigTxBarSettElement = xmlDoc.CreateElement("ConfigTxBarSettings");
            root.AppendChild(ConfigTxBarSettElement);

            // Unlike the other sections, all crossbar values go onto this single element as
            // attributes, not onto one param per key.
            XmlElement cmXBarCfgParam = xmlDoc.CreateElement("param");
            ConfigTxBarSettElement.AppendChild(cmXBarCfgParam);
            // Names are built by appending the decimal index, so the loop writes cmXBarCfg0
            // through cmXBarCfg31, and the dictionary must hold all 32 of those keys.
            for (int cmXBarCfgSettingIndex = 0; cmXBarCfgSettingIndex < 32; cmXBarCfgSettingIndex++)
            {
                cmXBarCfgParam.SetAttribute("cmXBarCfg" + cmXBarCfgSettingIndex, ExportNodeParam["cmXBarCfg" + cmXBarCfgSettingIndex]);
            }

            XmlElement ConfigRxBarSettElement = xmlDoc.CreateElement("ConfigRxBarSettings");
            root.AppendChild(ConfigRxBarSettElement);

            XmlElement smXBarSrcParam = xmlDoc.CreateElement("param");
            ConfigRxBarSettElement.AppendChild(smXBarSrcParam);
            for (int smXBarSrcSettingIndex = 0; smXBarSrcSettingIndex < 8; smXBarSrcSettingIndex++)
            {
                // The index is appended directly after a fixed prefix that itself ends in a digit.
                // For index 3 the attribute and key are both "_0xSM_REG_XBAR_SRC_MCLK_1_03". Only
                // indices 0 to 7 are written.
                smXBarSrcParam.SetAttribute("_0xSM_REG_XBAR_SRC_MCLK_1_0" + smXBarSrcSettingIndex, ExportNodeParam["_0xSM_REG_XBAR_SRC_MCLK_1_0" + smXBarSrcSettingIndex]);
            }

        }
        /// <summary>
        /// Writes the VirtualMetersSettings section. The first four params hold one attribute each;
        /// the remaining seven each pair two keys on a single element, so the element count,
        /// eleven, is lower than the key count, eighteen.
        /// </summary>
        public static void WriteVmtrSettingsToXml(Dictionary<string, string> ExportNodeParam, ref XmlDocument xmlDoc, XmlNode root)
        {
            XmlElement MeterElement = xmlDoc.CreateElement("VirtualMetersSettings");
            root.AppendChild(MeterElement);


            XmlElement voltsCfgParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(voltsCfgParam);
            voltsCfgParam.SetAttribute("voltsCfg", ExportNodeParam["voltsCfg"]);

            XmlElement voltsAvgCntParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(voltsAvgCntParam);
            voltsAvgCntParam.SetAttribute("voltsAvgCnt", ExportNodeParam["voltsAvgCnt"]);

            XmlElement voltsTrigThrParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(voltsTrigThrParam);
            voltsTrigThrParam.SetAttribute("voltsTrigThr", ExportNodeParam["voltsTrigThr"]);

            XmlElement voltsParamParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(voltsParamParam);
            voltsParamParam.SetAttribute("voltsParam", ExportNodeParam["voltsParam"]);

            // The voltsTrigManl and itmpTrigManl values share one element, producing a param of
            // the form voltsTrigManl="…" itmpTrigManl="…".
            XmlElement voltsTrigManlParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(voltsTrigManlParam);
            voltsTrigManlParam.SetAttribute("voltsTrigManl", ExportNodeParam["voltsTrigManl"]);
            voltsTrigManlParam.SetAttribute("itmpTrigManl", ExportNodeParam["itmpTrigManl"]);

            XmlElement amFaultOutEnParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(amFaultOutEnParam);
            amFaultOutEnParam.SetAttribute("amFaultOutEn", ExportNodeParam["amFaultOutEn"]);
            amFaultOutEnParam.SetAttribute("dmFaultOutEn", ExportNodeParam["dmFaultOutEn"]);

            XmlElement amFaultOutPolParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(amFaultOutPolParam);
            amFaultOutPolParam.SetAttribute("amFaultOutPol", ExportNodeParam["amFaultOutPol"]);
            amFaultOutPolParam.SetAttribute("dmFaultOutPol", ExportNodeParam["dmFaultOutPol"]);

            XmlElement vmOvThrParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(vmOvThrParam);
            vmOvThrParam.SetAttribute("vmOvThr", ExportNodeParam["vmOvThr"]);
            vmOvThrParam.SetAttribute("vmOvRetry", ExportNodeParam["vmOvRetry"]);

            XmlElement vmUvThrParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(vmUvThrParam);
            vmUvThrParam.SetAttribute("vmUvThr", ExportNodeParam["vmUvThr"]);
            vmUvThrParam.SetAttribute("vmUvRetry", ExportNodeParam["vmUvRetry"]);

            // This element carries itmpOtPE and itmpOtNE, and the next one carries itmpVFlow and
            // itmpVClampEn. Both keys of each pair must be present for the element to be
            // completed.
            XmlElement itmpOtThrParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(itmpOtThrParam);
            itmpOtThrParam.SetAttribute("itmpOtPE", ExportNodeParam["itmpOtPE"]);
            itmpOtThrParam.SetAttribute("itmpOtNE", ExportNodeParam["itmpOtNE"]);

            XmlElement itmpVClampParam = xmlDoc.CreateElement("param");
            MeterElement.AppendChild(itmpVClampParam);
            itmpVClampParam.SetAttribute("itmpVFlow", ExportNodeParam["itmpVFlow"]);
            itmpVClampParam.SetAttribute("itmpVClampEn", ExportNodeParam["itmpVClampEn"]);

        }
        /// <summary>
        /// Writes pwmSettings: four params with one attribute each, then four params that each hold
        /// an _0/_1 pair of keys.
        /// </summary>
        public static void WritePwmSettingsToXml(Dictionary<string, string> ExportNodeParam, ref XmlDocument xmlDoc, XmlNode root)
        {
            XmlElement PwmElement = xmlDoc.CreateElement("pwmSettings");
            root.AppendChild(PwmElement);

            XmlElement pwmPeriodParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(pwmPeriodParam);
            pwmPeriodParam.SetAttribute("pwmPeriod", ExportNodeParam["pwmPeriod"]);

            XmlElement pwmDCParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(pwmDCParam);
            pwmDCParam.SetAttribute("pwmDC", ExportNodeParam["pwmDC"]);

            XmlElement pwmPolParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(pwmPolParam);
            pwmPolParam.SetAttribute("pwmPol", ExportNodeParam["pwmPol"]);

            XmlElement pwmParamParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(pwmParamParam);
            pwmParamParam.SetAttribute("pwmParam", ExportNodeParam["pwmParam"]);

            // Each pair element reads two separate dictionary keys, so PWM0mFS_0 and PWM0mFS_1 are
            // independent values stored side by side.
            XmlElement PWM0mFSParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(PWM0mFSParam);
            PWM0mFSParam.SetAttribute("PWM0mFS_0", ExportNodeParam["PWM0mFS_0"]);
            PWM0mFSParam.SetAttribute("PWM0mFS_1", ExportNodeParam["PWM0mFS_1"]);

            XmlElement PWM1mFSParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(PWM1mFSParam);
            PWM1mFSParam.SetAttribute("PWM1mFS_0", ExportNodeParam["PWM1mFS_0"]);
            PWM1mFSParam.SetAttribute("PWM1mFS_1", ExportNodeParam["PWM1mFS_1"]);

            XmlElement PWM1mFSPolParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(PWM1mFSPolParam);
            PWM1mFSPolParam.SetAttribute("mFSPol_0", ExportNodeParam["mFSPol_0"]);
            PWM1mFSPolParam.SetAttribute("mFSPol_1", ExportNodeParam["mFSPol_1"]);

            // pwmParam_0 and pwmParam_1 are keys distinct from the pwmParam written earlier, so
            // the dictionary must contain all three.
            XmlElement pwmPairParam = xmlDoc.CreateElement("param");
            PwmElement.AppendChild(pwmPairParam);
            pwmPairParam.SetAttribute("pwmParam_0", ExportNodeParam["pwmParam_0"]);
            pwmPairParam.SetAttribute("pwmParam_1", ExportNodeParam["pwmParam_1"]);
        }

        /// <summary>
        /// Writes FeatureSettings: one param per pin for 13 pins, each carrying that pin's "_func"
        /// and "_sel" values, followed by a single I2SGPIOEN param.
        /// </summary>
        public static void WriteFuncAssignSettingsToXml(Dictionary<string, string> ExportNodeParam, ref XmlDocument xmlDoc, XmlNode root)
        {
            XmlElement FeatureElement = xmlDoc.CreateElement("FeatureSettings");
            root.AppendChild(FeatureElement);

            // PinIndex runs from 0 to 12. Each index is turned into a pin name by
            // GetPinNameFromIndex, and both keys for that pin are that name plus a fixed suffix.
            for (int PinIndex = 0; PinIndex < 13; PinIndex++)
            {
                XmlElement PinElementParam = xmlDoc.CreateElement("param");
                FeatureElement.AppendChild(PinElementParam);
                // The attribute name and the dictionary key are built from the same expression, so
                // a pin whose name is X gets attributes X_func and X_sel, read from keys X_func
                // and X_sel.
                PinElementParam.SetAttribute(GetPinNameFromIndex(PinIndex) + "_func", ExportNodeParam[GetPinNameFromIndex(PinIndex) + "_func"]);
                PinElementParam.SetAttribute(GetPinNameFromIndex(PinIndex) + "_sel", ExportNodeParam[GetPinNameFromIndex(PinIndex) + "_sel"]);
            }

            // Because this is appended after the loop, I2SGPIOEN is always the last param of the
            // section, after all 13 pin params.
            XmlElement I2sGpioEnElementParam = xmlDoc.CreateElement("param");
            FeatureElement.AppendChild(I2sGpioEnElementParam);
            I2sGpioEnElementParam.SetAttribute("I2SGPIOEN", ExportNodeParam["I2SGPIOEN"]);

        }
    }

}
