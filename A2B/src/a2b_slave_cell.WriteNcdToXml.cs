/*
 * Serializes one slave node's configuration, held as a flat string-to-string dictionary, into an
 * XML subtree under a parent node supplied by the caller. The single static method appends an
 * A2BNODEC0NFIG element to that parent. Only when the dictionary's deviceclass entry is exactly
 * AD2410/1 does it fill that element, first with device attributes and then with child groups in a
 * fixed order: mapping table, MailBox1, MailBox2, MailBox3, MailBox3_Add1Mailbox2, the two I2C
 * interface groups and the audio I2C address table. Every value is copied verbatim as an attribute
 * string. The method decides which keys to read and where they go, and parses one number, the
 * audio table length, to drive a loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;
using Analog.BaseLib.Cell;
using Analog.Data;


namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Builds the subtree directly in xmlDoc and returns nothing, so the caller sees the result
        /// only through root. Every value is read with the dictionary indexer, so any key this
        /// method reaches that is absent throws KeyNotFoundException. Elements appended before that
        /// point stay attached, leaving a partly built subtree under root. root must belong to
        /// xmlDoc, because elements created by xmlDoc can only be appended to nodes of the same
        /// document. The ref on xmlDoc is never used to replace the document.
        /// </summary>
        public static void WriteSlaveNCDToXML(System.Collections.Generic.Dictionary<string, string> ExportNodeParam, string sVersion, ref System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode root)
        {
            // The element is appended to root before the device class is checked. A node of any
            // class other than AD2410/1 therefore still yields an A2BNODEC0NFIG element, but one
            // with no attributes and no children.
            XmlElement xmlNodeEle = xmlDoc.CreateElement("A2BNODEC0NFIG");
            root.AppendChild(xmlNodeEle);
            // String == here is an ordinal, case-sensitive match. AD2410/1 qualifies, but
            // ad2410/1, or AD2410/1 with surrounding spaces, does not and ends with the empty
            // element.
            if (ExportNodeParam["deviceclass"] == "AD2410/1")
            {
                /// Device Attributes
                xmlNodeEle.SetAttribute("version", sVersion);
                // The version attribute just above comes from the sVersion argument, not from the
                // dictionary. The dictionary's own version entry is written separately, as the
                // second child of the mapping table.
                xmlNodeEle.SetAttribute("deviceclass", ExportNodeParam["deviceclass"]);
                xmlNodeEle.SetAttribute("devicetype", ExportNodeParam["devicetype"]);
                xmlNodeEle.SetAttribute("measureslots", ExportNodeParam["measureslots"]);
                // tempDevClass drives the optional groups below. Inside this branch it always
                // equals AD2410/1, so each later test naming AD2410/1 passes, and so does the test
                // that excludes only plain AD2410.
                string tempDevClass = ExportNodeParam["deviceclass"];
                xmlNodeEle.SetAttribute("deviceclass", ExportNodeParam["deviceclass"]);
                // The two allowed flags are copied as the strings found in the dictionary, with no
                // parsing or checking.
                xmlNodeEle.SetAttribute("deviceToEthernetAllowed", ExportNodeParam["deviceToEthernetAllowed"]);
                xmlNodeEle.SetAttribute("analogToA2bAllowed", ExportNodeParam["analogToA2bAllowed"]);

                ////Mapping Table
                XmlElement xmlMappingTable = xmlDoc.CreateElement("MAPPINGTABLE");
                // MAPPINGTABLE gets six sibling children, each carrying exactly one attribute.
                // Children appear in append order, so moving these statements changes the layout
                // of the written document.
                xmlNodeEle.AppendChild(xmlMappingTable);
                // The first four children all use the element name CmdMode and differ only in
                // their attribute name, so a reader must look at the attribute to tell them apart.
                XmlElement xmlCmdMode0 = xmlDoc.CreateElement("CmdMode");
                xmlMappingTable.AppendChild(xmlCmdMode0);
                xmlCmdMode0.SetAttribute("MBOXState", ExportNodeParam["MBOXState"]);
                XmlElement xmlVersion0 = xmlDoc.CreateElement("CmdMode");
                xmlMappingTable.AppendChild(xmlVersion0);
                // This version value is the dictionary's version key, which is separate from the
                // sVersion value placed on the node element.
                xmlVersion0.SetAttribute("version", ExportNodeParam["version"]);
                XmlElement xmlSCR_BUS_SLV0 = xmlDoc.CreateElement("CmdMode");
                xmlMappingTable.AppendChild(xmlSCR_BUS_SLV0);
                xmlSCR_BUS_SLV0.SetAttribute("SRCBUSSLOT_Mode", ExportNodeParam["SRCBUSSLOT_Mode"]);
                XmlElement xmlSCR_BUS_AZ0 = xmlDoc.CreateElement("CmdMode");
                xmlMappingTable.AppendChild(xmlSCR_BUS_AZ0);
                xmlSCR_BUS_AZ0.SetAttribute("SRCBUSOPTION_Mode", ExportNodeParam["SRCBUSOPTION_Mode"]);
                // The last two mapping children use the element names PDMState and MuteState
                // instead of CmdMode.
                XmlElement xmlPDM0_STATE = xmlDoc.CreateElement("PDMState");
                xmlMappingTable.AppendChild(xmlPDM0_STATE);
                xmlPDM0_STATE.SetAttribute("PDMRX0State", ExportNodeParam["PDMRX0State"]);
                XmlElement xmlD_Mute0 = xmlDoc.CreateElement("MuteState");
                xmlMappingTable.AppendChild(xmlD_Mute0);
                xmlD_Mute0.SetAttribute("D0MUTE", ExportNodeParam["D0MUTE"]);

                /// initialize MailBox1
                if (tempDevClass == "AD2410" || tempDevClass == "AD2410/1")
                {
                    // This block runs for the AD2410/1 class admitted by the outer test, so
                    // MailBox1 is written for every node that gets past that test.
                    XmlElement xmlMaibox1 = xmlDoc.CreateElement("MailBox1");
                    xmlNodeEle.AppendChild(xmlMaibox1);
                    // Each MailBox1 setting becomes its own CmdMode child rather than an attribute
                    // on MailBox1. The thirteen values therefore appear as thirteen siblings, from
                    // TETDMCTRLTOP to MB1PARAM13, in the order written here.
                    XmlElement xmlMaibox1AudioParam = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam);
                    xmlMaibox1AudioParam.SetAttribute("TETDMCTRLTOP", ExportNodeParam["TETDMCTRLTOP"]);
                    XmlElement xmlMaibox1AudioParamc = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParamc);
                    xmlMaibox1AudioParamc.SetAttribute("TETDMCTRLBOT", ExportNodeParam["TETDMCTRLBOT"]);
                    XmlElement xmlMaibox1AudioParam2 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam2);
                    xmlMaibox1AudioParam2.SetAttribute("TETDMCTRLMID", ExportNodeParam["TETDMCTRLMID"]);
                    XmlElement xmlMaibox1AudioParam3 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam3);
                    xmlMaibox1AudioParam3.SetAttribute("DVDD", ExportNodeParam["DVDD"]);
                    XmlElement xmlMaibox1AudioParam4 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam4);
                    xmlMaibox1AudioParam4.SetAttribute("I2CR", ExportNodeParam["I2CR"]);
                    XmlElement xmlMaibox1AudioParam5 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam5);
                    xmlMaibox1AudioParam5.SetAttribute("I2CID", ExportNodeParam["I2CID"]);
                    XmlElement xmlMaibox1AudioParam6 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam6);
                    xmlMaibox1AudioParam6.SetAttribute("MCLK", ExportNodeParam["MCLK"]);
                    XmlElement xmlMaibox1AudioParam7 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam7);
                    xmlMaibox1AudioParam7.SetAttribute("PDMMODE", ExportNodeParam["PDMMODE"]);
                    XmlElement xmlMaibox1AudioParam8 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam8);
                    xmlMaibox1AudioParam8.SetAttribute("SAFEMODE", ExportNodeParam["SAFEMODE"]);
                    XmlElement xmlMaibox1AudioParam9 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam9);
                    xmlMaibox1AudioParam9.SetAttribute("BCLKRATE", ExportNodeParam["BCLKRATE"]);
                    XmlElement xmlMaibox1AudioParam10 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam10);
                    xmlMaibox1AudioParam10.SetAttribute("MB1PARAM11", ExportNodeParam["MB1PARAM11"]);
                    XmlElement xmlMaibox1AudioParam11 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam11);
                    xmlMaibox1AudioParam11.SetAttribute("MB1PARAM12", ExportNodeParam["MB1PARAM12"]);
                    XmlElement xmlMaibox1AudioParam12 = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox1.AppendChild(xmlMaibox1AudioParam12);
                    xmlMaibox1AudioParam12.SetAttribute("MB1PARAM13", ExportNodeParam["MB1PARAM13"]);
                }
                /// initialize MailBox2
                XmlElement xmlMaibox2 = xmlDoc.CreateElement("MailBox2");
                // MailBox2 starts with NODEADDRMode. The class test that follows can insert two
                // more children before SCLKRATEMode, so the position of every later MailBox2 child
                // depends on that test.
                xmlNodeEle.AppendChild(xmlMaibox2);
                XmlElement xmlMaibox2Mode = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlMaibox2Mode);
                xmlMaibox2Mode.SetAttribute("NODEADDRMode", ExportNodeParam["NODEADDRMode"]);
                // This test passes for AD2410/1, so NODEHOPCOUNTMode and SLOTFORMATMode sit second
                // and third in MailBox2 for every filled node.
                if (tempDevClass == "AD2410/1" || tempDevClass == "AD2412")
                {
                    XmlElement xmlSCR_BUS_SLV = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox2.AppendChild(xmlSCR_BUS_SLV);
                    xmlSCR_BUS_SLV.SetAttribute("NODEHOPCOUNTMode", ExportNodeParam["NODEHOPCOUNTMode"]);
                    XmlElement xmlSCR_BUS_AZ = xmlDoc.CreateElement("CmdMode");
                    xmlMaibox2.AppendChild(xmlSCR_BUS_AZ);
                    xmlSCR_BUS_AZ.SetAttribute("SLOTFORMATMode", ExportNodeParam["SLOTFORMATMode"]);
                }
                XmlElement xmlSCR_BUS_EN0_B8 = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlSCR_BUS_EN0_B8);
                xmlSCR_BUS_EN0_B8.SetAttribute("SCLKRATEMode", ExportNodeParam["SCLKRATEMode"]);
                XmlElement xmlSCR_BUS_EN0_B81 = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlSCR_BUS_EN0_B81);
                xmlSCR_BUS_EN0_B81.SetAttribute("SPISLAVESSMode", ExportNodeParam["SPISLAVESSMode"]);
                XmlElement xmlSCR_BUS_EN1 = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlSCR_BUS_EN1);
                xmlSCR_BUS_EN1.SetAttribute("TDMMODEMode", ExportNodeParam["TDMMODEMode"]);
                XmlElement xmlPDM0_STATE2 = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlPDM0_STATE2);
                // Receive slots 3, 2 and 1 are written here in descending order, each with only
                // its mode attribute. Receive slot 0 instead goes to MailBox3, where it can carry
                // extra attributes like the transmit slots.
                xmlPDM0_STATE2.SetAttribute("MTORXSLOT3Mode", ExportNodeParam["MTORXSLOT3Mode"]);
                XmlElement xmlD_Mute02 = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlD_Mute02);
                xmlD_Mute02.SetAttribute("MTORXSLOT2Mode", ExportNodeParam["MTORXSLOT2Mode"]);
                XmlElement xmlSCR_BUS_SLV1 = xmlDoc.CreateElement("CmdMode");
                xmlMaibox2.AppendChild(xmlSCR_BUS_SLV1);
                xmlSCR_BUS_SLV1.SetAttribute("MTORXSLOT1Mode", ExportNodeParam["MTORXSLOT1Mode"]);

                /// initialize MailBox3
                XmlElement xmlMailbox3 = xmlDoc.CreateElement("MailBox3");
                // MailBox3 repeats one pattern for seven of its eight children: append a CmdMode
                // element, copy the mode attribute, then read extra keys only if the mode string
                // is BUS or LOCAL.
                xmlNodeEle.AppendChild(xmlMailbox3);
                XmlElement xmlRxSlot0 = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlRxSlot0);
                xmlRxSlot0.SetAttribute("MTORXSLOT0Mode", ExportNodeParam["MTORXSLOT0Mode"]);
                // Only the exact, case-sensitive strings BUS and LOCAL add attributes; any other
                // mode leaves the element with its single mode attribute. The companion keys are
                // read only inside the matching branch. MTORXSLOT0_Slot and MTORXSLOT0_Option need
                // to exist only when the mode is BUS, and MTORXSLOT0_Enable only when it is LOCAL.
                if (ExportNodeParam["MTORXSLOT0Mode"] == "BUS")
                {
                    // Suppose the mode is BUS, with 0x05 under MTORXSLOT0_Slot and 0x01 under
                    // MTORXSLOT0_Option. The element then carries MTORXSLOT0Mode, Slot and Option
                    // in that order, valued BUS, 0x05 and 0x01.
                    xmlRxSlot0.SetAttribute("Slot", ExportNodeParam["MTORXSLOT0_Slot"]);
                    xmlRxSlot0.SetAttribute("Option", ExportNodeParam["MTORXSLOT0_Option"]);
                }
                else if (ExportNodeParam["MTORXSLOT0Mode"] == "LOCAL")
                {
                    // LOCAL adds only Enable and never touches the Slot or Option keys.
                    xmlRxSlot0.SetAttribute("Enable", ExportNodeParam["MTORXSLOT0_Enable"]);
                }
                XmlElement xmlTxSlot3 = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlTxSlot3);
                // Transmit slots follow from 3 down to 0. Each uses the same BUS or LOCAL rule as
                // receive slot 0, with companion keys named MTOTXSLOTn_Slot, MTOTXSLOTn_Option and
                // MTOTXSLOTn_Enable for slot n.
                xmlTxSlot3.SetAttribute("MTOTXSLOT3Mode", ExportNodeParam["MTOTXSLOT3Mode"]);
                if (ExportNodeParam["MTOTXSLOT3Mode"] == "BUS")
                {
                    xmlTxSlot3.SetAttribute("Slot", ExportNodeParam["MTOTXSLOT3_Slot"]);
                    xmlTxSlot3.SetAttribute("Option", ExportNodeParam["MTOTXSLOT3_Option"]);
                }
                else if (ExportNodeParam["MTOTXSLOT3Mode"] == "LOCAL")
                {
                    xmlTxSlot3.SetAttribute("Enable", ExportNodeParam["MTOTXSLOT3_Enable"]);
                }
                XmlElement xmlTxSlot2 = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlTxSlot2);
                xmlTxSlot2.SetAttribute("MTOTXSLOT2Mode", ExportNodeParam["MTOTXSLOT2Mode"]);
                if (ExportNodeParam["MTOTXSLOT2Mode"] == "BUS")
                {
                    xmlTxSlot2.SetAttribute("Slot", ExportNodeParam["MTOTXSLOT2_Slot"]);
                    xmlTxSlot2.SetAttribute("Option", ExportNodeParam["MTOTXSLOT2_Option"]);
                }
                else if (ExportNodeParam["MTOTXSLOT2Mode"] == "LOCAL")
                {
                    xmlTxSlot2.SetAttribute("Enable", ExportNodeParam["MTOTXSLOT2_Enable"]);
                }
                XmlElement xmlTxSlot1 = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlTxSlot1);
                xmlTxSlot1.SetAttribute("MTOTXSLOT1Mode", ExportNodeParam["MTOTXSLOT1Mode"]);
                if (ExportNodeParam["MTOTXSLOT1Mode"] == "BUS")
                {
                    xmlTxSlot1.SetAttribute("Slot", ExportNodeParam["MTOTXSLOT1_Slot"]);
                    xmlTxSlot1.SetAttribute("Option", ExportNodeParam["MTOTXSLOT1_Option"]);
                }
                else if (ExportNodeParam["MTOTXSLOT1Mode"] == "LOCAL")
                {
                    xmlTxSlot1.SetAttribute("Enable", ExportNodeParam["MTOTXSLOT1_Enable"]);
                }
                XmlElement xmlTxSlot0 = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlTxSlot0);
                xmlTxSlot0.SetAttribute("MTOTXSLOT0Mode", ExportNodeParam["MTOTXSLOT0Mode"]);
                if (ExportNodeParam["MTOTXSLOT0Mode"] == "BUS")
                {
                    xmlTxSlot0.SetAttribute("Slot", ExportNodeParam["MTOTXSLOT0_Slot"]);
                    xmlTxSlot0.SetAttribute("Option", ExportNodeParam["MTOTXSLOT0_Option"]);
                }
                else if (ExportNodeParam["MTOTXSLOT0Mode"] == "LOCAL")
                {
                    xmlTxSlot0.SetAttribute("Enable", ExportNodeParam["MTOTXSLOT0_Enable"]);
                }
                XmlElement xmlPassThruMute = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlPassThruMute);
                // PTHRUMUTE, and GPAADDTODIG below, follow the same rule, but their mode attribute
                // uses the bare key with no Mode suffix. Their companion keys append _Slot,
                // _Option or _Enable to that bare name.
                xmlPassThruMute.SetAttribute("PTHRUMUTE", ExportNodeParam["PTHRUMUTE"]);
                if (ExportNodeParam["PTHRUMUTE"] == "BUS")
                {
                    xmlPassThruMute.SetAttribute("Slot", ExportNodeParam["PTHRUMUTE_Slot"]);
                    xmlPassThruMute.SetAttribute("Option", ExportNodeParam["PTHRUMUTE_Option"]);
                }
                else if (ExportNodeParam["PTHRUMUTE"] == "LOCAL")
                {
                    xmlPassThruMute.SetAttribute("Enable", ExportNodeParam["PTHRUMUTE_Enable"]);
                }
                XmlElement xmlGpaAddToDig = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlGpaAddToDig);
                xmlGpaAddToDig.SetAttribute("GPAADDTODIG", ExportNodeParam["GPAADDTODIG"]);
                if (ExportNodeParam["GPAADDTODIG"] == "BUS")
                {
                    xmlGpaAddToDig.SetAttribute("Slot", ExportNodeParam["GPAADDTODIG_Slot"]);
                    xmlGpaAddToDig.SetAttribute("Option", ExportNodeParam["GPAADDTODIG_Option"]);
                }
                else if (ExportNodeParam["GPAADDTODIG"] == "LOCAL")
                {
                    xmlGpaAddToDig.SetAttribute("Enable", ExportNodeParam["GPAADDTODIG_Enable"]);
                }
                XmlElement xmlMasterSlave = xmlDoc.CreateElement("CmdMode");
                xmlMailbox3.AppendChild(xmlMasterSlave);
                // MSTRSLAVEMode closes MailBox3 and never gets Slot, Option or Enable, whatever
                // its value.
                xmlMasterSlave.SetAttribute("MSTRSLAVEMode", ExportNodeParam["MSTRSLAVEMode"]);

                /// initialize MailBox3 for Add1Mailbox2
                if (tempDevClass != "AD2410")
                {
                    // The class test excludes only plain AD2410, so with AD2410/1 this group is
                    // always written. It is a separate child of the node element placed after
                    // MailBox3, not a child of MailBox3, and holds four CmdMode children.
                    XmlElement xmlMailbox33Add1Mailbox2 = xmlDoc.CreateElement("MailBox3_Add1Mailbox2");
                    xmlNodeEle.AppendChild(xmlMailbox33Add1Mailbox2);
                    XmlElement xmlSCR_BUS_SLV3 = xmlDoc.CreateElement("CmdMode");
                    xmlMailbox33Add1Mailbox2.AppendChild(xmlSCR_BUS_SLV3);
                    xmlSCR_BUS_SLV3.SetAttribute("WUTYPEMode", ExportNodeParam["WUTYPEMode"]);
                    XmlElement xmlSCR_BUS_AZ3 = xmlDoc.CreateElement("CmdMode");
                    xmlMailbox33Add1Mailbox2.AppendChild(xmlSCR_BUS_AZ3);
                    xmlSCR_BUS_AZ3.SetAttribute("WUCHANMASK", ExportNodeParam["WUCHANMASK"]);
                    XmlElement xmlSCR_BUS_EN0_B83 = xmlDoc.CreateElement("CmdMode");
                    xmlMailbox33Add1Mailbox2.AppendChild(xmlSCR_BUS_EN0_B83);
                    xmlSCR_BUS_EN0_B83.SetAttribute("WUT", ExportNodeParam["WUT"]);
                    XmlElement xmlSCR_BUS_EN0_B82 = xmlDoc.CreateElement("CmdMode");
                    xmlMailbox33Add1Mailbox2.AppendChild(xmlSCR_BUS_EN0_B82);
                    xmlSCR_BUS_EN0_B82.SetAttribute("WULEN", ExportNodeParam["WULEN"]);
                }

                //I2c Interface
                XmlElement xmlNodeEle2 = xmlDoc.CreateElement("I2CINTERFACE");
                // I2CINTERFACE always receives fourteen CmdMode children with one attribute each.
                // Each combined name, such as I2CReg01 or I2CRegPage0, serves as both the
                // dictionary key and the attribute name.
                xmlNodeEle.AppendChild(xmlNodeEle2);
                XmlElement xmlSCR_BUS_SLV5 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_SLV5);
                xmlSCR_BUS_SLV5.SetAttribute("I2CReg01", ExportNodeParam["I2CReg01"]);
                XmlElement xmlSCR_BUS_AZ5 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_AZ5);
                xmlSCR_BUS_AZ5.SetAttribute("I2CReg23", ExportNodeParam["I2CReg23"]);
                XmlElement xmlSCR_BUS_EN0_B85 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN0_B85);
                xmlSCR_BUS_EN0_B85.SetAttribute("I2CReg45", ExportNodeParam["I2CReg45"]);
                XmlElement xmlSCR_BUS_EN04 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN04);
                xmlSCR_BUS_EN04.SetAttribute("I2CReg67", ExportNodeParam["I2CReg67"]);
                XmlElement xmlSCR_BUS_SLV6 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_SLV6);
                // The reset status entry sits between the grouped register entries and the
                // register map, and is copied like the others without interpretation.
                xmlSCR_BUS_SLV6.SetAttribute("I2CRegisterResetEthCmdStatus", ExportNodeParam["I2CRegisterResetEthCmdStatus"]);
                XmlElement xmlSCR_BUS_SLV9 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_SLV9);
                xmlSCR_BUS_SLV9.SetAttribute("I2CReg7879808182838485", ExportNodeParam["I2CReg7879808182838485"]);
                XmlElement xmlSCR_BUS_AZ8 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_AZ8);
                xmlSCR_BUS_AZ8.SetAttribute("I2CRegMap", ExportNodeParam["I2CRegMap"]);
                XmlElement xmlSCR_BUS_EN0_B88 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN0_B88);
                // Pages 0 through 6 become seven separate children in ascending order, after
                // I2CRegMap.
                xmlSCR_BUS_EN0_B88.SetAttribute("I2CRegPage0", ExportNodeParam["I2CRegPage0"]);
                XmlElement xmlSCR_BUS_EN07 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN07);
                xmlSCR_BUS_EN07.SetAttribute("I2CRegPage1", ExportNodeParam["I2CRegPage1"]);
                XmlElement xmlSCR_BUS_EN08 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN08);
                xmlSCR_BUS_EN08.SetAttribute("I2CRegPage2", ExportNodeParam["I2CRegPage2"]);
                XmlElement xmlSCR_BUS_EN09 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN09);
                xmlSCR_BUS_EN09.SetAttribute("I2CRegPage3", ExportNodeParam["I2CRegPage3"]);
                XmlElement xmlSCR_BUS_EN010 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN010);
                xmlSCR_BUS_EN010.SetAttribute("I2CRegPage4", ExportNodeParam["I2CRegPage4"]);
                XmlElement xmlSCR_BUS_EN011 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN011);
                xmlSCR_BUS_EN011.SetAttribute("I2CRegPage5", ExportNodeParam["I2CRegPage5"]);
                XmlElement xmlSCR_BUS_EN012 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle2.AppendChild(xmlSCR_BUS_EN012);
                xmlSCR_BUS_EN012.SetAttribute("I2CRegPage6", ExportNodeParam["I2CRegPage6"]);

                // I2CEXTINTERFACE is created and appended before its class tests, so it exists
                // even if neither optional child is written.
                XmlElement xmlNodeEle3 = xmlDoc.CreateElement("I2CEXTINTERFACE");
                xmlNodeEle.AppendChild(xmlNodeEle3);
                // With AD2410/1 this test passes, so I2CReg0123 is the first child and
                // I2CEXTINTERFACE ends with eight children in all.
                if (tempDevClass == "AD2410/1" || tempDevClass == "AD2412")
                {
                    XmlElement xmlSCR_BUS_SLV7 = xmlDoc.CreateElement("CmdMode");
                    xmlNodeEle3.AppendChild(xmlSCR_BUS_SLV7);
                    xmlSCR_BUS_SLV7.SetAttribute("I2CReg0123", ExportNodeParam["I2CReg0123"]);
                }
                XmlElement xmlSCR_BUS_AZ6 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle3.AppendChild(xmlSCR_BUS_AZ6);
                xmlSCR_BUS_AZ6.SetAttribute("I2CReg4567", ExportNodeParam["I2CReg4567"]);
                XmlElement xmlSCR_BUS_EN0_B86 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle3.AppendChild(xmlSCR_BUS_EN0_B86);
                xmlSCR_BUS_EN0_B86.SetAttribute("I2CReg891011", ExportNodeParam["I2CReg891011"]);
                XmlElement xmlSCR_BUS_EN05 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle3.AppendChild(xmlSCR_BUS_EN05);
                xmlSCR_BUS_EN05.SetAttribute("I2CReg1213141516", ExportNodeParam["I2CReg1213141516"]);
                XmlElement xmlSCR_BUS_SLV8 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle3.AppendChild(xmlSCR_BUS_SLV8);
                xmlSCR_BUS_SLV8.SetAttribute("I2CReg17181920222324252627", ExportNodeParam["I2CReg17181920222324252627"]);
                // This test names a different pair of classes than the one above: AD2410 and
                // AD2410/1 rather than AD2410/1 and AD2412. The two optional children in this
                // group therefore belong to different class sets, although both are written for
                // AD2410/1.
                if (tempDevClass == "AD2410/1" || tempDevClass == "AD2410")
                {
                    XmlElement xmlSCR_BUS_AZ7 = xmlDoc.CreateElement("CmdMode");
                    xmlNodeEle3.AppendChild(xmlSCR_BUS_AZ7);
                    xmlSCR_BUS_AZ7.SetAttribute("I2CReg28282930313233343536373839404142434445464748", ExportNodeParam["I2CReg28282930313233343536373839404142434445464748"]);
                }
                XmlElement xmlSCR_BUS_EN0_B87 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle3.AppendChild(xmlSCR_BUS_EN0_B87);
                // The last two entries are written for every class, after the optional entry above
                // when it is present.
                xmlSCR_BUS_EN0_B87.SetAttribute("I2CReg495051525354555657585960616263646566", ExportNodeParam["I2CReg495051525354555657585960616263646566"]);
                XmlElement xmlSCR_BUS_EN06 = xmlDoc.CreateElement("CmdMode");
                xmlNodeEle3.AppendChild(xmlSCR_BUS_EN06);
                xmlSCR_BUS_EN06.SetAttribute("I2CReg6768697172727374757677", ExportNodeParam["I2CReg6768697172727374757677"]);

                /// Audio I2C address mapping table
                ushort TableLength = ushort.Parse(ExportNodeParam["AudioI2cAddrTable_Length"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // TableLength comes from AudioI2cAddrTable_Length. Its first two characters are
                // dropped and the rest is parsed as hexadecimal, because AllowHexSpecifier accepts
                // only hex digits with no 0x prefix; for example 0x0A becomes 0A and then 10. A
                // value shorter than two characters throws ArgumentOutOfRangeException, non-hex
                // digits throw FormatException and anything above FFFF throws OverflowException,
                // all before this table element is created.
                XmlElement xmlNodeEle5 = xmlDoc.CreateElement("AUDIOI2CADDR_TABLE");
                xmlNodeEle.AppendChild(xmlNodeEle5);
                // The attribute keeps the original string with its prefix, not the parsed number.
                xmlNodeEle5.SetAttribute("AudioI2cAddrTable_Length", ExportNodeParam["AudioI2cAddrTable_Length"]);
                // A length of zero leaves AUDIOI2CADDR_TABLE present but holding only its length
                // attribute. Otherwise indices run from 0 to TableLength minus 1; a length of 0x03
                // writes entries 0, 1 and 2.
                for (int i = 0; i < TableLength; i++)
                {
                    // The index is part of the element name itself, giving AudioI2cAddrTable0,
                    // AudioI2cAddrTable1 and so on, rather than repeated elements of one name.
                    XmlElement xmlAudioAddrTable = xmlDoc.CreateElement("AudioI2cAddrTable" + i + "");
                    xmlNodeEle5.AppendChild(xmlAudioAddrTable);
                    XmlElement xmlAudioType = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioType);
                    // Each entry's keys join the same prefix, the index and a suffix, for example
                    // AudioI2cAddrTable2_Type for entry 2. The dictionary must therefore hold
                    // every suffixed key for every index below TableLength.
                    xmlAudioType.SetAttribute("AudioType", ExportNodeParam["AudioI2cAddrTable" + i + "_Type"]);
                    XmlElement xmlAudioBitStart = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioBitStart);
                    xmlAudioBitStart.SetAttribute("AudioBitStart", ExportNodeParam["AudioI2cAddrTable" + i + "_BitStart"]);
                    XmlElement xmlAudioBitMask = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioBitMask);
                    xmlAudioBitMask.SetAttribute("AudioBitMask", ExportNodeParam["AudioI2cAddrTable" + i + "_BitMask"]);
                    XmlElement xmlAudioDataMask = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioDataMask);
                    xmlAudioDataMask.SetAttribute("AudioDataMask", ExportNodeParam["AudioI2cAddrTable" + i + "_DataMask"]);
                    // Each entry gets twelve AudioParam children in this fixed order. As with
                    // CmdMode, the element name is shared and the attribute name tells them apart.
                    XmlElement xmlAudioSlave = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioSlave);
                    xmlAudioSlave.SetAttribute("AudioSlave", ExportNodeParam["AudioI2cAddrTable" + i + "_Slave"]);
                    XmlElement xmlAudioAddr = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioAddr);
                    xmlAudioAddr.SetAttribute("AudioAddr", ExportNodeParam["AudioI2cAddrTable" + i + "_Addr"]);
                    XmlElement xmlAudioNum = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioNum);
                    xmlAudioNum.SetAttribute("AudioNum", ExportNodeParam["AudioI2cAddrTable" + i + "_Num"]);
                    XmlElement xmlAudioNum1 = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioNum1);
                    // The numbered variants Num1, Slave1, Addr1 and Type1 are separate keys and
                    // attributes written after their unnumbered counterparts, not replacements for
                    // them.
                    xmlAudioNum1.SetAttribute("AudioNum1", ExportNodeParam["AudioI2cAddrTable" + i + "_Num1"]);
                    XmlElement xmlAudioSlave1 = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioSlave1);
                    xmlAudioSlave1.SetAttribute("AudioSlave1", ExportNodeParam["AudioI2cAddrTable" + i + "_Slave1"]);
                    XmlElement xmlAudioAddr1 = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioAddr1);
                    xmlAudioAddr1.SetAttribute("AudioAddr1", ExportNodeParam["AudioI2cAddrTable" + i + "_Addr1"]);
                    XmlElement xmlAudioLength = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioLength);
                    xmlAudioLength.SetAttribute("AudioLength", ExportNodeParam["AudioI2cAddrTable" + i + "_Length"]);
                    XmlElement xmlAudioType1 = xmlDoc.CreateElement("AudioParam");
                    xmlAudioAddrTable.AppendChild(xmlAudioType1);
                    xmlAudioType1.SetAttribute("AudioType1", ExportNodeParam["AudioI2cAddrTable" + i + "_Type1"]);
                    // Only when Type1 is exactly CONFIGTILE does the entry get a thirteenth
                    // AudioParam child and read the _ConfigTile key. For any other Type1 value
                    // that key may be absent.
                    if (ExportNodeParam["AudioI2cAddrTable" + i + "_Type1"] == "CONFIGTILE")
                    {
                        XmlElement xmlAudioConfigTile = xmlDoc.CreateElement("AudioParam");
                        xmlAudioAddrTable.AppendChild(xmlAudioConfigTile);
                        xmlAudioConfigTile.SetAttribute("AudioConfigTile", ExportNodeParam["AudioI2cAddrTable" + i + "_ConfigTile"]);
                    }
                }
            }
        }
    }
}
