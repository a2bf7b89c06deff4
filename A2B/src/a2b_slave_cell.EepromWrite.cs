/*
 * Adds the slave-node cell's context-menu actions and its EEPROM programming routine.
 * PasteDeviceProperties copies register groups from a node on the clipboard. The Add*Menu methods
 * append items to cm, compiling or saving the schematic first when needed. The include and exclude
 * handlers flip nNode.bDisabled. OpenSaveInEepromProps creates the dialog held in dw, and
 * E2PromWrite reads that dialog's checkboxes, so dw must exist before E2PromWrite runs.
 * E2PromWrite builds the node's configuration bytes from nNode, sends them through either a target
 * interface or a PC interface, and then writes the collected romInfo to an XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Northwoods.Go;
using System.Drawing.Design;
using System.Xml.Serialization;

using A2B.utility;
using A2B.NodeProperties;
using Analog.Data;
using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.BaseLib.IC;
using Analog.Logging;
using System.Data;

namespace A2B
{
    /// <summary>
    /// AD241x Slave node
    /// </summary>
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Reads the ADI_A2B_NODE stored under the "NodeProp" clipboard format and copies register
        /// groups from it into nNode. A part-number mismatch only triggers a confirmation prompt.
        /// The copy itself depends only on the node types matching.
        /// </summary>
        public virtual void PasteDeviceProperties(object sender, EventArgs e)
        {
            try
            {
                // With no "NodeProp" data on the clipboard the handler does nothing.
                if (Clipboard.ContainsData("NodeProp"))
                {
                    // The clipboard object is cast with as, so every later member access assumes
                    // the stored data really is an ADI_A2B_NODE.
                    ADI_A2B_NODE nSlaveNode = Clipboard.GetData("NodeProp") as ADI_A2B_NODE;

                    // A different part number does not block the paste. It only asks the user to
                    // confirm, and answering Yes continues to the type check below.
                    if (nSlaveNode.ePartNum != nNode.ePartNum)
                    {
                        // Strips the enum prefix so the prompt shows short names; for example,
                        // RALDAREN_A2B_AD2402 becomes "AD2402".
                        string strSlavePartNumber = nSlaveNode.ePartNum.ToString().Replace("RALDAREN_A2B_", "");
                        string strMasterParNumber = nNode.ePartNum.ToString().Replace("RALDAREN_A2B_", "");
                        DialogResult past_pop_res = SigmaMessageBox.Show("Applying dumped configuration of " + strSlavePartNumber + " node to " + strMasterParNumber +
                            " node will lead to unpredicatble behaviour. \nAre you sure you want to paste the properties?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    
                        // Answering No leaves nNode untouched; any other result falls through to
                        // the copy.
                        if (past_pop_res == DialogResult.No) { return; }
                    }

                    // When eType differs, nothing is copied, even after the user confirmed a
                    // part-number mismatch, so the paste ends silently.
                    if (nSlaveNode.eType == nNode.eType)
                    {
                        // Twelve register groups are assigned one by one; nIDRegister is not among
                        // them, so vendor, product and version values stay as they were on this
                        // node.
                        nNode.oProperties.nCTLRegister = nSlaveNode.oProperties.nCTLRegister;
                        nNode.oProperties.nSTATRegister = nSlaveNode.oProperties.nSTATRegister;
                        nNode.oProperties.nINTRegister = nSlaveNode.oProperties.nINTRegister;
                        nNode.oProperties.nPRBSRegister = nSlaveNode.oProperties.nPRBSRegister;
                        nNode.oProperties.nGPIODRegister = nSlaveNode.oProperties.nGPIODRegister;
                        nNode.oProperties.nMailBoxRegister = nSlaveNode.oProperties.nMailBoxRegister;
                        nNode.oProperties.nTUNINGRegister = nSlaveNode.oProperties.nTUNINGRegister;
                        nNode.oProperties.nSHADOWRegister = nSlaveNode.oProperties.nSHADOWRegister;
                        nNode.oProperties.nI2CI2SRegister = nSlaveNode.oProperties.nI2CI2SRegister;
                        nNode.oProperties.nPINIORegister = nSlaveNode.oProperties.nPINIORegister;
                        nNode.oProperties.nCHIPTSTRegister = nSlaveNode.oProperties.nCHIPTSTRegister;
                        nNode.oProperties.nEFUSERegister = nSlaveNode.oProperties.nEFUSERegister;
                    }

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds an "Import Properties ..." item bound to OpenImportProps. If CheckLinkAndSaveDone
        /// reports false, it compiles the current schematic and then appends the item to cm.
        /// </summary>
        protected void AddImportMenu(GoInputEventArgs evt, GoView view)
        {
             MenuItem importProps = new MenuItem("Import Properties ...", new EventHandler(this.OpenImportProps));
                // the user has right-clicked on this object
            if (!CheckLinkAndSaveDone())
            {
                // Compilation happens while the menu is being built, before the user has chosen
                // the item.
                SchematicInfo.CompileCurrentSchematic();
            }
            // Whether or not compilation ran, the item is always added.
            cm.MenuItems.Add(importProps);
        }

        /// <summary>
        /// Builds the "Export Properties ..." item and runs two separate checks first. An unsaved
        /// schematic is saved, and then an unlinked one is compiled, so a save always comes before
        /// a compile.
        /// </summary>
        protected void AddExportMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem exportProps = new MenuItem("Export Properties ...", new EventHandler(this.OpenExportProps));
            // the user has right-clicked on this object
            if (!CheckSaveDone() )
            {
                // Passes Document as the schematic to save, along with the "save" response string.
                GraphUtility.SaveSchematicOnResponse("save", Document);
            }
            // This check runs after the optional save, so CheckLinkDone sees the state left by
            // that save.
            if (!CheckLinkDone() )
            {
                SchematicInfo.CompileCurrentSchematic();
            }
                        
            // The item is added even when the save or compile steps above did nothing.
            cm.MenuItems.Add(exportProps);            
        }

        /// <summary>
        /// Marking the node disabled is all this handler does. The schematic reads the flag
        /// elsewhere.
        /// </summary>
        public void OpenExcludeProps(object sender, EventArgs e) //this property will exclude node in graph_dsp
        {
            // Sets the flag that AddIncludeExcludeMenu reads the next time the menu is built.
            nNode.bDisabled = true;
        }

        /// <summary>
        /// Reverses OpenExcludeProps by clearing the same flag.
        /// </summary>
        public void OpenIncludeProps(object sender, EventArgs e) //this property will include node in graph_dsp
        {
            // After this, the next menu build offers "Exclude" again.
            nNode.bDisabled = false;
        }

        /// <summary>
        /// Chooses between two menu items based on the current nNode.bDisabled, so the item always
        /// offers the opposite of the node's present state.
        /// </summary>
        protected void AddIncludeExcludeMenu(GoInputEventArgs evt, GoView view)
        {
            // the user has right-clicked on this object
            MenuItem disableProps;
            // A disabled node gets the Include item wired to OpenIncludeProps. An enabled node
            // gets the Exclude item wired to OpenExcludeProps.
            if (nNode.bDisabled)
            {
                // the user has right-clicked on this object
                disableProps = new MenuItem("Include this node in schematic", new EventHandler(this.OpenIncludeProps));
            }
            else
            {
                // the user has right-clicked on this object
                disableProps = new MenuItem("Exclude this node in schematic", new EventHandler(this.OpenExcludeProps));
            }
            // Exactly one of the two items is appended to cm on each call.
            cm.MenuItems.Add(disableProps);
        }

        //This property is to write saveinEEprom routine
        public void OpenSaveInEepromProps(object sender, EventArgs e)  
        {
            //filtering 
            string nFname = Text + "_EEPROM_Editor";
            // Scans every open form for one named after this cell's Text plus "_EEPROM_Editor".
            // For example, Text "Slave1" gives "Slave1_EEPROM_Editor". A match is focused instead
            // of opening a second editor.
            foreach (Form nEEpromForm in Application.OpenForms)
            {
                // The comparison uses the form's Name, which is set below when the dialog is
                // created.
                if (nEEpromForm.Name == nFname)
                {
                    // Focusing and returning leaves dw pointing at whichever dialog was created
                    // last.
                    nEEpromForm.Focus();
                    // Skips creating a dialog and wiring handlers when one already exists for this
                    // cell.
                    return;
                }
            }

            // Replaces dw with a new EepromSave. E2PromWrite later reads its checkboxes and file
            // path text box, so this must run before any write.
            dw = new A2B.utility.EepromSave();

            // The OK, Cancel and Dump XML buttons are routed to this cell's handlers. Each new
            // dialog gets its own wiring.
            dw.btnSaveEepromOK.Click += new EventHandler(this.btnSaveEepromOK_Click);
            dw.btnSaveEepromCancel.Click += new EventHandler(this.btnSaveEepromCancel_Click);
            dw.btnDumpXML.Click += new EventHandler(this.btnDumpXML_Click);
            // Setting Name here is what lets the scan above find this dialog on the next call.
            dw.Name = dw.Text = nFname;

            // Show is modeless, so this method returns while the dialog stays open.
            dw.Show();
        }

        /// <summary>
        /// Builds the slave node's configuration blocks and writes them to hardware, then writes
        /// romInfo to XML when a path was given. bSkipWrite is passed to every PC-interface write
        /// and to EeepromWrite. The return value starts true and is changed only by the
        /// PC-interface writes and the final check.
        /// </summary>
        protected bool E2PromWrite(bool bSkipWrite)
        {
            // Stays true whenever no PC-interface write fails, including when the processor ID is
            // INVALID and no hardware is touched.
            bool bRes = true;
            // The IC object comes from the Dsp of the first algorithm in AlgStack and is shared by
            // both communication interfaces below.
            Ad2410IC = ((AlgStack[0] as BaseAlgorithm).Dsp as AD2410);
            // CRC inclusion, long configuration block and peripheral inclusion are all taken from
            // the dialog in dw.
            bool boolIsCRCEn = dw.chkBxCRC.Checked;
            bool boolIsConfBlk = dw.chkBxLongConfigBlock.Checked;
            bool boolIsPeripheralConfig  = dw.chkBxIncludePeri.Checked;
            // romInfo is filled by EeepromWrite on the PC path. It is written to XML at the end on
            // every path that does not return early.
            Communications.ROMGenerate.ROMInfo romInfo = new Communications.ROMGenerate.ROMInfo();
            // Read before any hardware access, so the XML target is fixed even if the dialog text
            // changes during the write.
            string strPrevFilePath = dw.txtBxXMLfilePath.Text;
            romInfo.ModeType = "SlaveNodeConfig";
            
            uint nNodeAddress, nNodeIndexOffset;
            byte i2CAddressNodeStream;
            int nCRCRunningByte;
            int	nSelectedModelIndex = 0;

            // INVALID skips every hardware step and goes straight to the XML write with bRes still
            // true.
            if (nNode.nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                // BF527 and SHARC use the target interface, which sends one uint array. Any other
                // valid ID uses the PC interface, which writes through Package objects.
                if (nNode.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nNode.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC) //Atleast one master node has to be connected
                {
                    // The target interface is built on the same IC object as the PC path.
                    a2b_target_interface ComPort = new a2b_target_interface(Ad2410IC);

                    // Success is judged by comparing the returned string with the failure text;
                    // any other string counts as connected.
                    if (ComPort.Connection() != "IC Communication Setup Failed.")
                    {
                        bool bSuccess = false;
                        // Each uint entry holds one byte value. Entries past the last one filled
                        // stay zero and are sent with the array.
                        uint[] EpromData = new uint[1500];

                        // nSection1Start is the write cursor for the whole array. nSection2Start
                        // marks the first entry covered by the next CRC, and nSection2End
                        // remembers the slot that receives the total length.
                        uint nSection1Start, nSection2Start, nSection2End;
                        nSection1Start = nSection2Start = nSection2End = 0;
                        // Node ID 255 writes 0x300C followed by the processor ID. Any other ID
                        // writes 0x300a followed by the node ID. The 0x0000 in index 1 is
                        // overwritten later with the entry count.
                        if (nNode.nID == 255)
                        {
                            EpromData[nSection1Start++] = 0x300C; // Target Command
                            EpromData[nSection1Start++] = 0x0000; // Target Command
                            EpromData[nSection1Start++] = (uint)nNode.nProcessorID; // Target Command
                        }
                        else
                        {
                            EpromData[nSection1Start++] = 0x300a; // Target Command
                            EpromData[nSection1Start++] = 0x0000; // Target Command
                            EpromData[nSection1Start++] = nNode.nID; // Target Command
                        }

                        // After these four entries the cursor is at 7, which becomes the length
                        // slot.
                        EpromData[nSection1Start++] = 0x50; // slave node Command
                        EpromData[nSection1Start++] = 2; // slave node Command
                        EpromData[nSection1Start++] = 0x00; // I2C slave address
                        EpromData[nSection1Start++] = 0x01;
                        // nSection2End is 7 here; the 0x02 written next is only a placeholder
                        // until the length is filled in.
                        nSection2End = nSection1Start;
                        EpromData[nSection1Start++] = 0x02; // Number of registers (will fill later)
                        // The first block covers indexes 8 through 14, which are seven entries.
                        nSection2Start = nSection1Start;
                        EpromData[nSection1Start++] = 0xAB; // CTL register that enables peripheral blocks
                        EpromData[nSection1Start++] = nNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                        EpromData[nSection1Start++] = nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                        EpromData[nSection1Start++] = nNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                        EpromData[nSection1Start++] = 0x00; // leave  Turn off Access MCLK on errors, Open collector INT pin
                        EpromData[nSection1Start++] = 0x02; // RTCLK Frequency in Aperture/512 (49.152/512)
                        EpromData[nSection1Start++] = 0x00;

                        // Count the nodes for the CRC
                        int nCRCByte = 0xFF;
                        // The CRC starts at 0xFF and folds in each entry through CalculateCRC8.
                        // This first block always gets its CRC, whether or not the CRC checkbox is
                        // set.
                        for (uint i = nSection2Start; i < nSection1Start; i++)
                        {
                            nCRCByte = EEPROMExportUtility.CalculateCRC8(nCRCByte, (int)EpromData[i]);
                        }
                        // With the CRC at index 15, the cursor moves to 16.
                        EpromData[nSection1Start++] = (uint)nCRCByte;

                        // The second block's CRC range starts here, so it includes the block's two
                        // length bytes.
                        nSection2Start = nSection1Start;
                        // The long form starts at 0x0A and adds BCDNSLOTS; the short form starts
                        // at 0x0B without it. The low length byte differs by one between them, for
                        // example 0x04 against 0x03 without CRC, which matches the one extra
                        // entry.
                        if (boolIsConfBlk)
                        {
                            // Enabling CRC sets the first byte to 0x10 and adds one to the second
                            // (0x05 instead of 0x04), which matches the CRC byte appended at the
                            // end of the block.
                            if (boolIsCRCEn)
                            {
                                EpromData[nSection1Start++] = 0x10; //nRegLength 
                                EpromData[nSection1Start++] = 0x05; //nRegLength
                            }
                            else
                            {
                                EpromData[nSection1Start++] = 0x00;
                                EpromData[nSection1Start++] = 0x04;
                            }
                            EpromData[nSection1Start++] = 0x00; //Address for Block count
                            EpromData[nSection1Start++] = 0x0A; //Address for Block count
                            // This slot value is present only in the long form.
                            EpromData[nSection1Start++] = nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                        }
                        else
                        {
                            if (boolIsCRCEn)
                            {
                                EpromData[nSection1Start++] = 0x10; //nRegLength 
                                EpromData[nSection1Start++] = 0x04; //nRegLength
                            }
                            else
                            {
                                EpromData[nSection1Start++] = 0x00; //nRegLength 
                                EpromData[nSection1Start++] = 0x03; //nRegLength
                            }
                            EpromData[nSection1Start++] = 0x00; //Address for Block count
                            EpromData[nSection1Start++] = 0x0B; //Address for Block count
                        }
                        // Both forms end with the down-slot and up-slot counts.
                        EpromData[nSection1Start++] = nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                        EpromData[nSection1Start++] = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                        // Without CRC the block ends on LUPSLOTS and no check byte is added.
                        if (boolIsCRCEn)
                        {
                            // Count the nodes for the CRC
                            nCRCByte = 0xFF;
                            // The loop covers the length bytes, the address bytes and the slot
                            // values written since the second block started.
                            for (uint i = nSection2Start; i < nSection1Start; i++)
                            {
                                nCRCByte = EEPROMExportUtility.CalculateCRC8(nCRCByte, (int)EpromData[i]);
                            }
                            EpromData[nSection1Start++] = (uint)nCRCByte;
                        }
                        // The third block's CRC range starts here, again including its length
                        // bytes.
                        nSection2Start = nSection1Start;

                        // The third block's length bytes follow the same pattern. The long form is
                        // 11 entries longer: 0x3f, I2CCFG and 0x00 replace 0x41, which adds 2, and
                        // nine PIN/GPIO entries add 9. That matches 0x15 minus 0x0A.
                        if (boolIsConfBlk)
                        {
                            if (boolIsCRCEn)
                            {
                                EpromData[nSection1Start++] = 0x10; //nRegLength 
                                EpromData[nSection1Start++] = 0x16; //nRegLength
                            }
                            else
                            {
                                EpromData[nSection1Start++] = 0x00; //nRegLength 
                                EpromData[nSection1Start++] = 0x15; //nRegLength
                            }
                        }
                        else if (boolIsCRCEn)
                        {
                            EpromData[nSection1Start++] = 0x10; //nRegLength 
                            EpromData[nSection1Start++] = 0x0B; //nRegLength
                        }
                        else
                        {
                            EpromData[nSection1Start++] = 0x00; //nRegLength 
                            EpromData[nSection1Start++] = 0x0A; //nRegLength
                        }
                        EpromData[nSection1Start++] = 0x00; // Enter Config mode 

                        if (boolIsConfBlk)
                        {
                            EpromData[nSection1Start++] = 0x3f; //A2B_I2CCFG
                            EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
                            EpromData[nSection1Start++] = (uint)0x00;
                        }
                        else EpromData[nSection1Start++] = 0x41; //Leave just end of config

                        // AD2401 and AD2402 get six zero entries in place of the I2S values. This
                        // keeps the entry count equal to what the length bytes above already
                        // declared for every part.
                        if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401 || nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
                        {
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = 0x00;
                        }
                        else
                        {
                            EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
                            EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
                            EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
                        }
                        // AD2403 gets a zero in place of PDMCTL for the same reason: the count
                        // stays fixed.
                        if (nNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                        {
                            EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
                        }
                        else
                        {
                            EpromData[nSection1Start++] = 0x00;
                        }
                        EpromData[nSection1Start++] = nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
                        EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG;
                        // The long form appends nine entries, with a literal 0x00 between GPIOIEN
                        // and PINTEN.
                        if (boolIsConfBlk)
                        {
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
                            EpromData[nSection1Start++] = 0x00;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
                            EpromData[nSection1Start++] = nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
                        }

                        // Count the nodes for the CRC
                        if (boolIsCRCEn)
                        {
                            // The third block's CRC covers everything from its length bytes up to
                            // its last value.
                            nCRCByte = 0xFF;
                            for (uint i = nSection2Start; i < nSection1Start; i++)
                            {
                                nCRCByte = EEPROMExportUtility.CalculateCRC8(nCRCByte, (int)EpromData[i]);
                            }

                            EpromData[nSection1Start++] = (uint)nCRCByte;
                        }

                        // The length slot gets the number of entries from itself to the end.
                        // Without long form or CRC, the first block ends at 16, the second block
                        // adds 6 to reach 22 and the third adds 13 to reach 35, so the slot holds
                        // 35 - 7 = 28.
                        EpromData[nSection2End] = nSection1Start - nSection2End;
                        // Index 1 is set to the total entry count, 35 in the example above.
                        EpromData[1] = nSection1Start;

                        // The whole array is sent, including the unused zero entries after the
                        // cursor.
                        bSuccess = ComPort.Write(EpromData);

                        // Only the write result chooses between reading back the response and
                        // showing the error box.
                        if (bSuccess)
                        {
                            // Now,Perform the EEPROM read back verification for parameters that can be read back through target commands.
                            ComPort.Read(ref bSuccess);	// Read this feed back to clear it off from the buffer. Even if verification failed
                            // user has to manually reset all AD2410 Nodes by power cycle or clicking
                            // hardware reset button.
                        }
                        else
                        {
                            // A failed write shows a message, but bRes is not changed on this
                            // path.
                            SigmaMessageBox.Show("Error in Writing Target Commnads ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Shown when Connection returned the failure text.
                        SigmaMessageBox.Show("USB connection is not established", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else //PC interface
                {
                    // On the PC path the blocks are built as byte lists and written through
                    // Package objects addressed over the discovery sequence.
                    a2b_pc_interface ComPort = new a2b_pc_interface(Ad2410IC);

                    // Failed initialisation skips everything and only reports the interface name.
                    if (ComPort.DoCommunicationInit())
                    {
                        // 0xFFFF is treated as "no master address assigned" and produces the error
                        // message below.
                        if (nNode.nID != 0xFFFF)
                        {
                            // This default is replaced in both branches that follow.
                            nNodeAddress = 0xFF;
                            AD2410 oAD241X = new AD2410();
                            // The high byte of nID selects the master. For example, nID 0x0102
                            // gives masterAddress 0x0100, and its low byte 0x02 is what gets
                            // written as the slave address.
                            ushort masterAddress = (ushort)(nNode.nID & 0xFF00);
                            // The master node is looked up in the shared graph and passed by ref
                            // to every addressing call below.
                            int masterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, masterAddress);
                            ADI_A2B_NODE nMasterParent = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[masterNodeIndex];
                            // The two names are used only in the parameterName text of the
                            // discovery writes.
                            string NodeName = oAD241X.getNodeNameFromID(nNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                            string SlaveNodeName = oAD241X.getNodeNameFromID(nNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                            // One Package is reused for every write. Each write sets
                            // deviceAddress, RegisterByteLength, values, address, parameterName
                            // and mode again before sending.
                            Package pkg = new Package(this, Ad2410IC, null);
                            // Sets SplitDelay to 50 on the shared package.
                            pkg.SplitDelay = 50;

                            // For node ID 255, the three discovery writes are skipped and the
                            // configuration goes to device address 0xA0 directly.
                            if (nNode.nID == 255)
                            {
                                nNodeAddress = 0xA0;
                            }
                            else
                            {
                                // First discovery write: the low byte of nID goes to register 0x01
                                // at the master's address, shifted left by one as every
                                // deviceAddress here is.
                                pkg.deviceAddress = oAD241X.SetMasterAddressForDiscovery(ref nMasterParent, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1;
                                pkg.RegisterByteLength = 1;
                                var arr = new byte[1];
                                arr[0] = (byte)(nNode.nID & 0xFF);
                                pkg.values = arr;
                                pkg.address = 0x01;
                                pkg.parameterName = "Set Slave Address for Discovery " + NodeName + ":";
                                pkg.mode = ReadWrite.MODE_REG;
                                // A failure here shows a message and returns false right away, so
                                // the XML file is not written.
                                bRes = ComPort.Write(pkg, bSkipWrite);

                                if (bRes)
                                {
                                    // Second write: 0x50 goes to register 0x00 at the slave
                                    // discovery address.
                                    pkg.deviceAddress = oAD241X.SetSlaveAddressForDiscovery(ref nMasterParent, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1;
                                    pkg.RegisterByteLength = 1;
                                    var arr1 = new byte[1];
                                    arr1[0] = 0x50;
                                    pkg.values = arr1;
                                    pkg.address = 0x00;
                                    pkg.parameterName = "Set Master Address for Discovery " + SlaveNodeName + ":";
                                    pkg.mode = ReadWrite.MODE_REG;
                                    // This result decides whether the third write is sent.
                                    bRes = ComPort.Write(pkg, bSkipWrite);
                                }
                                else
                                {
                                    // Early exit; no configuration or XML is written.
                                    SigmaMessageBox.Show("Error in writing Peripheral Configuration.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                if (bRes)
                                {
                                    // & binds tighter than |, so this is the low byte of nID with
                                    // bit 0x20 set. For example, nID 0x0102 gives 0x22.
                                    uint nSlaveAddressValue = (uint)(nNode.nID & 0xFF | 0x20);
                                    pkg.deviceAddress = oAD241X.SetMasterAddressForDiscovery(ref nMasterParent, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1;
                                    pkg.RegisterByteLength = 1;
                                    var arr2 = new byte[1];
                                    arr2[0] = (byte)nSlaveAddressValue;
                                    pkg.values = arr2;
                                    pkg.address = 0x01;
                                    pkg.parameterName = "Set Slave Address for Discovery " + NodeName + ":";
                                    pkg.mode = ReadWrite.MODE_REG;
                                    // Third write: the modified address goes back into the
                                    // master's register 0x01.
                                    bRes = ComPort.Write(pkg, bSkipWrite);
                                }
                                else
                                {
                                    // Reached when the second write failed.
                                    SigmaMessageBox.Show("Error in writing Peripheral Configuration.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                // Configuration writes from here on go to the slave discovery
                                // address, shifted left by one.
                                nNodeAddress = (uint)oAD241X.SetSlaveAddressForDiscovery(ref nMasterParent, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1;
                            }

                            // The configuration package uses two-byte register addressing starting
                            // at 0x00, with ReadBackAddress set to 1.
                            pkg.deviceAddress = (int)nNodeAddress;
                            pkg.RegisterByteLength = 2;
                            pkg.address = 0x00;
                            pkg.parameterName = "Write Slave Configuration";
                            pkg.ReadBackAddress = 1;
                            // Each slot holds one block as a byte list. Slots 0 to 2 are filled
                            // here, and the peripheral parser may fill more through ref.
                            List<byte>[] configByteData = new List<byte>[256]; // TO Bytes to be stored on 256 bytes

                            // Block 0 mirrors the target path's first block: seven bytes followed
                            // by a CRC at index 7.
                            nNodeIndexOffset = 0;
                            configByteData[nNodeIndexOffset] = new List<byte>();
                            configByteData[nNodeIndexOffset].Add((byte)0xAB); // slave node Command
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
                            configByteData[nNodeIndexOffset].Add((byte)0x00); // leave  Turn off Access MCLK on errors, Open collector INT pin
                            // i2CAddressNodeStream starts at 0x02 and sits at index 5. The
                            // peripheral parser receives it by ref and may change it, which is why
                            // index 5 and the CRC are recomputed later.
                            i2CAddressNodeStream = 0x02; // RTCLK Frequency in Aperture/512 (49.152/512) 
                            configByteData[nNodeIndexOffset].Add(i2CAddressNodeStream);
                            configByteData[nNodeIndexOffset].Add((byte)0x00);

                            // Count the nodes for the CRC
                            nCRCRunningByte = 0xFF;
                            // Block 0 always gets a CRC, matching the target path.
                            for (int i = 0; i < configByteData[nNodeIndexOffset].Count; i++)
                            {
                                nCRCRunningByte = EEPROMExportUtility.CalculateCRC8(nCRCRunningByte, configByteData[nNodeIndexOffset].ElementAt(i));
                            }
                            configByteData[nNodeIndexOffset].Add((byte)nCRCRunningByte);

                            // Block 1 holds the same slot-count values and length bytes as the
                            // target path's second block.
                            nNodeIndexOffset++;
                            configByteData[nNodeIndexOffset] = new List<byte>();

                            if (boolIsConfBlk)
                            {
                                if (boolIsCRCEn)
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x10); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x05); //nRegLength
                                }
                                else
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x00); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x04); //nRegLength
                                }
                                configByteData[nNodeIndexOffset].Add((byte)0x00); //Address for Block count
                                configByteData[nNodeIndexOffset].Add((byte)0x0A); //Address for Block count
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
                            }
                            else
                            {
                                if (boolIsCRCEn)
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x10); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x04); //nRegLength
                                }
                                else
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x00); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x03); //nRegLength
                                }
                                configByteData[nNodeIndexOffset].Add((byte)0x00); //Address for Block count
                                configByteData[nNodeIndexOffset].Add((byte)0x0B); //Address for Block count
                            }
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);

                            // The CRC covers every byte in the block, including its length bytes.
                            if (boolIsCRCEn)
                            {
                                // Count the nodes for the CRC
                                nCRCRunningByte = 0xFF;
                                for (int i = 0; i < configByteData[nNodeIndexOffset].Count; i++)
                                {
                                    nCRCRunningByte = EEPROMExportUtility.CalculateCRC8(nCRCRunningByte, configByteData[nNodeIndexOffset].ElementAt(i));
                                }
                                configByteData[nNodeIndexOffset].Add((byte)nCRCRunningByte);
                            }

                            // Block 2 repeats the third block of the target path, with the same
                            // part-specific fillers that keep its length fixed.
                            nNodeIndexOffset++;
                            configByteData[nNodeIndexOffset] = new List<byte>();

                            if (boolIsConfBlk)
                            {
                                if (boolIsCRCEn)
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x10); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x16); //nRegLength
                                }
                                else
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x00); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x15); //nRegLength
                                }
                            }
                            else
                            {
                                if (boolIsCRCEn)
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x10); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x0B); //nRegLength
                                }
                                else
                                {
                                    configByteData[nNodeIndexOffset].Add((byte)0x00); //nRegLength 
                                    configByteData[nNodeIndexOffset].Add((byte)0x0A); //nRegLength
                                }
                            }
                            configByteData[nNodeIndexOffset].Add((byte)0x00);  // Enter Config mode 

                            if (boolIsConfBlk)
                            {
                                configByteData[nNodeIndexOffset].Add((byte)0x3f); //A2B_I2CCFG
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                            }
                            else configByteData[nNodeIndexOffset].Add((byte)0x41); //Leave just end of config

                            // The six zero bytes for AD2401 and AD2402 keep the declared length
                            // valid, as on the target path.
                            if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401 || nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
                            {
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                            }
                            else
                            {
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
                            }
                            // AD2403 writes a zero in place of PDMCTL.
                            if (nNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                            {
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
                            }
                            else
                            {
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                            }
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT);
                            configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);
                            // The long form adds the nine PIN/GPIO bytes counted in the length
                            // bytes above.
                            if (boolIsConfBlk)
                            {
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
                                configByteData[nNodeIndexOffset].Add((byte)0x00);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
                                configByteData[nNodeIndexOffset].Add((byte)nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
                            }

                            // Count the nodes for the CRC
                            if (boolIsCRCEn)
                            {
                                // The CRC runs over the whole block 2 list before it is appended.
                                nCRCRunningByte = 0xFF;
                                for (int i = 0; i < configByteData[nNodeIndexOffset].Count; i++)
                                {
                                    nCRCRunningByte = EEPROMExportUtility.CalculateCRC8(nCRCRunningByte, configByteData[nNodeIndexOffset].ElementAt(i));
                                }
                                configByteData[nNodeIndexOffset].Add((byte)nCRCRunningByte);
                            }

                            pkg.mode = ReadWrite.MODE_REG;
                            // Parse Peripheral Config to Config Blocks if any and write to respective nodes
                            if (boolIsPeripheralConfig)
                            {
                                // Each connected peripheral flagged bProgDuringDiscovery has its
                                // programming file parsed into further blocks. A parse result of 1
                                // or an exception shows an error, and the loop goes on to the next
                                // peripheral.
                                for (int i2cconfig = 0; i2cconfig < nNode.nConnectedToCount; i2cconfig++)
                                {
                                    if (nNode.nConnectedTo[i2cconfig].bProgDuringDiscovery)
                                    {
                                        try
                                        {
                                            if (EEPROMExportUtility.ParsePeripheralConfigToConfigBlocks(nNode.nConnectedTo[i2cconfig].sProgrammingFile, ref configByteData, nNode.nConnectedTo[i2cconfig].nI2CAddress, boolIsCRCEn, ref i2CAddressNodeStream) == 1)
                                            {
                                                SigmaMessageBox.Show("Error in writing Peripheral Configuration.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        catch
                                        {
                                            SigmaMessageBox.Show("Error in writing Peripheral Configuration.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }

                            // Writes the possibly updated stream value back into block 0 before
                            // its CRC is recomputed.
                            configByteData[0][5] = (byte)i2CAddressNodeStream;
                            // Count the nodes for the CRC
                            nCRCRunningByte = 0xFF;
                            // Block 0 has 8 bytes, so the loop covers indexes 0 to 6 and leaves
                            // out the old CRC at index 7.
                            for (int i = 0; i < configByteData[0].Count - 1; i++)  // Last byte of configByteData[0] is CRC byte.
                            {
                                nCRCRunningByte = EEPROMExportUtility.CalculateCRC8(nCRCRunningByte, configByteData[0].ElementAt(i));
                            }
                            // Replaces the earlier CRC so it matches the updated index 5.
                            configByteData[0][7] = (byte)nCRCRunningByte;
                            //Write the config data consisting of Config Blocks and end of config block to eeprom
                            pkg.mode = ReadWrite.MODE_REG;
                            // All filled blocks, the package, romInfo and the port go to
                            // EeepromWrite. Its result becomes the return value, unless the final
                            // check clears it.
                            bRes = EEPROMExportUtility.EeepromWrite(ref configByteData, ref pkg, ref romInfo, ref ComPort, i2CAddressNodeStream, bSkipWrite);

                            // Writes the plain low byte of nID, without the 0x20 bit, back to the
                            // master's register 0x01. This runs for node 255 as well, and its
                            // result is not stored.
                            pkg.deviceAddress = oAD241X.SetMasterAddressForDiscovery(ref nMasterParent, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1;
                            pkg.RegisterByteLength = 1;
                            var arr4 = new byte[1];
                            arr4[0] = (byte)(nNode.nID & 0xFF);
                            pkg.values = arr4;
                            pkg.address = 0x01;
                            pkg.parameterName = "Set Slave Address for Discovery " + NodeName + ":";
                            pkg.mode = ReadWrite.MODE_REG;

                            ComPort.Write(pkg, bSkipWrite);
                            // Addressing is reset through the master node after the configuration
                            // write.
                            oAD241X.resetAddressing(ref nMasterParent, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC);
                        }
                        else
                        {
                            SigmaMessageBox.Show("Master Address is not assigned for the node", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " connection is not established", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            //Write XML file
            try
            {
                // A ROMGenerate is built from a list holding only romInfo. This is reached on
                // every path except the early returns, including an INVALID processor and failed
                // connections.
                Communications.ROMGenerate rgen = new Communications.ROMGenerate(new System.Collections.ArrayList() { romInfo });
                // An empty path skips the file. The GUI, product and file version strings are
                // passed along with it.
                if (strPrevFilePath != "" && strPrevFilePath.Length > 0)
                {
                    rgen.WriteXmlFile(strPrevFilePath, VersionInfo.sGUIVersion, GraphUtility.GetProductVersion("A2BAnalyzer.exe"), GraphUtility.GetFileVersion("A2BAnalyzer.exe"));
                }

                // When writing for real, bRes stays true only if it was already true and
                // nSelectedModelIndex is not -1. When skipping writes, bRes is left as is.
                if (!bSkipWrite)
                {
                    if (bRes && (nSelectedModelIndex != -1))
                    {
                        bRes = true;
                    }
                    else
                    {
                        bRes = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                // A failure in the XML step is reported but does not change bRes.
                SigmaMessageBox.Show("Exception in writing XML file " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            // The caller gets false only from a failed PC-interface write, an early return or the
            // final check.
            return bRes;
        }
    }
}
