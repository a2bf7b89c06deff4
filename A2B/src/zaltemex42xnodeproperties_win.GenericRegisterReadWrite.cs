/*
 * Reads or writes one register of the selected A2B node from the generic register tab, and keeps
 * the address and data text boxes in a "0x"-prefixed hex form. As the user types, the text
 * handlers parse the boxes into nGenTabRegAddrVal and nGenTabRegDataVal, which the Read and Write
 * buttons then send. For BF527 or SHARC targets a request packet of 32-bit words goes out through
 * the usb object, and the reply is checked for its response command and node ID. For other valid
 * targets the access goes through Ad2410IC packages, and a slave node is first addressed for
 * discovery when needed. Accesses that reach the device are reported through
 * Dispaly_Peripheral_Result with address, data and pass or fail status.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Analog.BaseLib.IC;

using Analog.Logging;
using A2B.NodeProperties;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        #region TAB_GENERIC Related Events
            /// <summary>
            /// Reads one byte from register nGenTabRegAddrVal of lclNode and shows it in
            /// textBoxGenRegData as "0xNN". An INVALID processor ID stops at once, BF527 and SHARC
            /// use the USB packet protocol, and every other processor uses the Ad2410IC path.
            /// </summary>
            private void btnGenRegRead_Click(object sender, EventArgs e)
            {
                bool bRetVal = false;
                // Set only on the Ad2410IC path for a slave node, where it indexes the node's
                // master in the shared graph.
                int nMasterIndex;

                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("Target device not set", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    try
                    {
                        // The USB read runs only while suspendTextChangedEvent is clear, so a
                        // click while it is already set does nothing; the inner finally clears the
                        // flag even when the read throws.
                        if (suspendTextChangedEvent == false)
                        {
                            suspendTextChangedEvent = true;
                            try
                            {
                            usbStatus = usb.Connection();

                            // Only "Connected" does any work; any other status skips the request,
                            // and a message appears only if the status is "Write Bulk Failed".
                            switch (usbStatus)
                            {
                                case "Connected":
                                    {
                                        // An nID of 0xFFFF marks a node that has not been set; the
                                        // else branch reports it and closes the form.
                                        if (lclNode.nID != 0xFFFF)
                                        {
                                            uint nArrInd = 0;
                                            uint nTransCnt = 0;
                                            bool bReadDataSts = false;
                                            // Request layout in 32-bit words: command, size, node
                                            // type, node ID, then the payload, which here is the
                                            // register address alone.
                                            uint[] writeArr = new uint[1500];

                                            writeArr[nArrInd++] = 0x0000300D;    // CMD
                                            writeArr[nArrInd++] = 0x00000004;    // Size Fixed for Reg Read
                                            writeArr[nArrInd++] = (uint)lclNode.eType;
                                            writeArr[nArrInd++] = lclNode.nID;
                                            // nTransCnt keeps the header length of 4 so the check
                                            // below can confirm that a payload word followed it.
                                            nTransCnt = nArrInd;

                                            writeArr[nArrInd] = nGenTabRegAddrVal;
                                            nArrInd = nArrInd + 1;
                                            //Final packet size
                                            writeArr[1] = nArrInd;    // Length in bytes

                                            // writeArr[1] now holds 5, the count of words filled
                                            // (four header words plus the address), so this
                                            // comparison with the header count of 4 passes once
                                            // the address word is appended.
                                            if (writeArr[1] > nTransCnt)
                                            {
                                                bRetVal = usb.Write(writeArr);
                                                byte[] readArr = new byte[6000];
                                                if (bRetVal)
                                                {
                                                    // On success readArr is replaced by the buffer that
                                                    // usb.Read returns, and bReadDataSts reports whether
                                                    // a reply arrived.
                                                    readArr = usb.Read(ref bReadDataSts);
                                                }
                                                else
                                                {
                                                    usbStatus = "Write Bulk Failed";
                                                }
                                                // bReadDataSts stays false when the write failed, so
                                                // in that case nothing is parsed, shown or logged.
                                                if (bReadDataSts)
                                                {
                                                    bool bDataStatus = true;
                                                    // Reinterprets the reply bytes as 32-bit words in
                                                    // the machine's byte order, so words 0 to 3 match
                                                    // the request header layout.
                                                    uint[] uintReadArr = new uint[readArr.Length / 4];
                                                    Buffer.BlockCopy(readArr, 0, uintReadArr, 0, readArr.Length);
                                                    // Word 1 of the reply counts its words, so
                                                    // subtracting the four header words leaves the
                                                    // number of result words; for a reply of 0x4005, 5,
                                                    // type, ID, 0x00AB this gives one result word.
                                                    uint nLength = uintReadArr[1] - 4;  //Packet length - 16 (4 - cmd, 4 - length, 4 - nodetype, 4 - node id)
                                                                                        //the remaining length has registers address and data pair
                                                    uint nLclNodeID = uintReadArr[3];
                                                    uint nLclCmd = uintReadArr[0];
                                                    nTransCnt = 4;    // 4 - << ( command / Updated length / node type/  node addr >> )
                                                    // Results are used only when the reply carries the
                                                    // read response command 0x4005 and the node ID that
                                                    // was asked for. Otherwise the text box keeps its
                                                    // old text and the result is logged with bDataStatus
                                                    // still true.
                                                    if (nLclCmd == 0x00004005 && lclNode.nID == nLclNodeID)
                                                    {
                                                        for (int i = 0; i < nLength; i++)   // Read values into local copies from usb read buffer, So that val are traceable in watch window
                                                        {
                                                            nTransCnt = nTransCnt + 1;
                                                            // Only the low 16 bits of a result word are used:
                                                            // the high byte is a status and the low byte is the
                                                            // register value. For 0x00AB the status is 0x00 and
                                                            // the box shows 0xAB; for 0xFF12 the status 0xFF
                                                            // stops the loop as an invalid link ID.
                                                            uint readInt = (uintReadArr[nTransCnt - 1] & 0x0000FFFF);
                                                            if (readInt >> 8 == 0xFF)
                                                            {
                                                                SigmaMessageBox.Show("Access to Invalid Linkid...Read Failed", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                bDataStatus = false;
                                                                break;
                                                            }
                                                            byte val = (byte)(readInt & 0xFF);
                                                            string strText = "";
                                                            strText = string.Format("{0:X2}", val);
                                                            // Each result word overwrites the box, so when there
                                                            // are several the last one stays shown.
                                                            textBoxGenRegData.Text = "0x" + strText;
                                                            bDataStatus = true;
                                                        }
                                                    }
                                                    // The data column logs nGenTabRegDataVal, the value
                                                    // of the data box, and not the byte just read.
                                                    Dispaly_Peripheral_Result("Reg-CONN-RD", string.Format("0x{0:X4}", nGenTabRegAddrVal), string.Format("0x{0:X4}", nGenTabRegDataVal), bDataStatus);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            SigmaMessageBox.Show("Target device not set", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // The form closes after the message because there is
                                            // no node to work on.
                                            this.Close();
                                        }
                                    }
                                    break;
                            }
                            // Reports the failed bulk write that set usbStatus inside the
                            // "Connected" case.
                            if (usbStatus == "Write Bulk Failed")
                            {
                                SigmaMessageBox.Show("Write Bulk Failed ", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            }
                            finally
                            {
                                suspendTextChangedEvent = false;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // Catches exceptions from anywhere on the USB path, including building and
                        // parsing the packets, and shows only their message.
                        SigmaMessageBox.Show(ex.Message, "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // On the Ad2410IC path the connection state comes from GetPCComStatus instead
                    // of usb.Connection.
                    if (Ad2410IC.GetPCComStatus() == true)
                    {
                        usbStatus = "Connected";
                    }
                    else
                        usbStatus = "";
                    if (usbStatus == "Connected")
                    {
                        if (lclNode.nID != 0xFFFF)
                        {
                            int trials = 1;
                            ushort nMAddr = 0;
                            bool bAdr = false;
                            AD2410 gShAD2410IC = new AD2410();
                            // The node name is looked up both as master and as slave; only the
                            // name that matches lclNode.eType is used, in the package's
                            // parameterName.
                            string strWriteNodeName = gShAD2410IC.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                            string strNode = gShAD2410IC.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                            if (trials > 0)
                            {
                                if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                {
                                    // A master is reached at the address that
                                    // SetMasterAddressForDiscovery returns, shifted left one bit;
                                    // for example 0x68 becomes 0xD0.
                                    nMAddr = (ushort)(gShAD2410IC.SetMasterAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1);
                                    bAdr = true;
                                }
                                else
                                {
                                    // The slave's master is found from the high byte of nID; for
                                    // node 0x0102 the lookup uses 0x0100.
                                    nMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)(lclNode.nID & 0xFF00));
                                    // When that master's nA2BSrcNodeID is 0xFF, the slave is
                                    // selected by writing the low byte of its ID (0x02 for node
                                    // 0x0102) to register 0x01 at the master's I2C address.
                                    // Register access then goes to the bus I2C address, and the
                                    // result of that write decides bAdr.
                                    if (((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nMasterIndex]).nA2BSrcNodeID == 0xFF)
                                    {
                                        bAdr = true; nMAddr = (ushort)(lclNode.oProperties.nBusI2CAddress << 1);
                                        Analog.BaseLib.IC.Package pkg = new Analog.BaseLib.IC.Package(this, Ad2410IC);
                                        pkg.deviceAddress = (ushort)(lclNode.oProperties.nMasterI2CAddress << 1);
                                        pkg.RegisterByteLength = 1; pkg.address = 0x1; pkg.parameterName = "MASTER-" + strWriteNodeName + "-Discovery";
                                        pkg.mode = 0;
                                        pkg.values = new byte[1]; pkg.values[0] = (byte)(lclNode.nID & 0xff);
                                        bAdr = Ad2410IC.Write(pkg);
                                    }
                                    else
                                    {
                                        // Otherwise SetSlaveAddressForDiscovery selects the slave
                                        // and returns the address to use.
                                        nMAddr = (ushort)(gShAD2410IC.SetSlaveAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1);
                                        bAdr = true;
                                    }
                                }
                                // If the discovery write failed, nothing is read, shown or logged,
                                // and the method ends.
                                if (bAdr)
                                {
                                    uint dataU = 0;
                                    Analog.BaseLib.IC.Package pkg = new Analog.BaseLib.IC.Package(this, Ad2410IC);
                                    pkg.deviceAddress = nMAddr;
                                    pkg.RegisterByteLength = 1; pkg.address = nGenTabRegAddrVal;
                                    if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                    {
                                        // parameterName joins the register name for this address
                                        // with the node name and labels the access.
                                        pkg.parameterName = UpdateRegisterNameforAddr(lclNode.eType, pkg.address) + "-MASTER-" + strWriteNodeName + "-Discovery";
                                    }
                                    else
                                    {
                                        pkg.parameterName = UpdateRegisterNameforAddr(lclNode.eType, pkg.address) + "-MASTER-" + strNode + "-Discovery";
                                    }
                                    pkg.values = new byte[1];
                                    System.Threading.Thread.Sleep(20);
                                    // A null return from Read means the read failed; otherwise the
                                    // package's first value byte holds the register contents.
                                    if (Ad2410IC.Read(pkg) != null)
                                    {
                                        dataU = 0;
                                        dataU = ((uint)(pkg.values[0]));
                                        string strText = "";
                                        strText = string.Format("{0:X2}", dataU);
                                        textBoxGenRegData.Text = "0x" + strText;
                                        bAdr = true;
                                    }
                                    else
                                    {
                                        bAdr = false;
                                    }
                                    // This runs for both outcomes of Read, and the return after it
                                    // ends the click handler.
                                    Dispaly_Peripheral_Result("Reg-CONN-RD", string.Format("0x{0:X4}", nGenTabRegAddrVal), string.Format("0x{0:X4}", nGenTabRegDataVal), bAdr);//To Log the Results in all scenarios
                                    return;
                                }
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show("Target device not set", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        // The message names the communication interface that is not available.
                        SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + "  not available...", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }     
            }
            /// <summary>
            /// Writes nGenTabRegDataVal to register nGenTabRegAddrVal of lclNode, using the same
            /// split as the read: the USB packet protocol for BF527 or SHARC, and Ad2410IC packages
            /// for other valid targets.
            /// </summary>
            private void btnGenRegWrite_Click(object sender, EventArgs e)
            {
                int nMasterIndex; ;

                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("Target device not set", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    // Unlike the read, this path has no suspendTextChangedEvent guard, and any
                    // status other than "Connected" is reported as a failed bulk write.
                    usbStatus = usb.Connection();
                    if (usbStatus == "Connected")
                    {
                        try
                        {
                            if (lclNode.nID != 0xFFFF)
                            {
                                bool bWR = true;
                                bool bReadDataSts = false;
                                uint nArrInd = 0, nTransCnt = 0;
                                uint[] writeArr = new uint[1500];
                                byte[] readArr = new byte[6000];

                                writeArr[nArrInd++] = 0x0000300E;    // CMD // fixed length update command
                                writeArr[nArrInd++] = 0x00000000;    // Size

                                writeArr[nArrInd++] = (uint)lclNode.eType;
                                writeArr[nArrInd++] = lclNode.nID;
                                nTransCnt = nArrInd;
                                // Address and data share one word, the address in the upper 16
                                // bits and the data in the lower; 0x12 and 0x34 give 0x00120034.
                                writeArr[nArrInd] = ((nGenTabRegAddrVal << 16) | nGenTabRegDataVal);
                                nArrInd = nArrInd + 1;
                                //Final packet size
                                writeArr[1] = nArrInd;    // Length in bytes

                                // As in the read, writeArr[1] is 5 at this point, so the packet is
                                // sent.
                                if (writeArr[1] > nTransCnt)
                                {
                                    if (usb.Write(writeArr))
                                    {
                                        readArr = usb.Read(ref bReadDataSts);
                                        // The node's properties are refreshed as soon as the write
                                        // succeeds and a reply has been read, before the reply is
                                        // checked.
                                        UpdateDevicePropertiesWin(ref lclNode);
                                    }
                                    else
                                    {
                                        // After a failed write bReadDataSts stays false, so the
                                        // "Failed to Receive Response" message below also appears.
                                        SigmaMessageBox.Show("Failed to write target USB Interface...", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    if (bReadDataSts)
                                    {
                                        uint[] uintReadArr = new uint[readArr.Length / 4];
                                        Buffer.BlockCopy(readArr, 0, uintReadArr, 0, readArr.Length);
                                        uint nLength = uintReadArr[1] - 4;
                                        uint nLclNodeID = uintReadArr[3];
                                        uint nLclCmd = uintReadArr[0];
                                        nTransCnt = 4;    // 4 - << ( command / Updated length / node type / node addr >> )
                                        // The reply must carry the write response command 0x4006
                                        // and the requested node ID. A result word whose low 16
                                        // bits have 0xFF as the high byte marks an invalid link ID
                                        // and sets bWR false; if the reply does not match, bWR
                                        // stays true.
                                        if (nLclCmd == 0x00004006 && lclNode.nID == nLclNodeID)
                                        {
                                            for (int i = 0; i < nLength; i++)
                                            {

                                                nTransCnt = nTransCnt + 1;
                                                uint readInt = (uintReadArr[nTransCnt - 1] & 0x0000FFFF);
                                                if (readInt >> 8 == 0xFF)
                                                {
                                                    bWR = false;
                                                    SigmaMessageBox.Show("Access to Invalid Linkid...Write Failed", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                }
                                                bWR = true;
                                            }
                                        }
                                        
                                        Dispaly_Peripheral_Result("Reg-CONN-WR", string.Format("0x{0:X4}", nGenTabRegAddrVal), string.Format("0x{0:X4}", nGenTabRegDataVal), bWR);
                                    }
                                    else
                                    {
                                        SigmaMessageBox.Show("Failed to Receive Response to command..", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else
                            {
                                SigmaMessageBox.Show("Target device not set", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch(Exception ex)
                        {
                            // usb.Connection runs before this try, so only exceptions raised while
                            // building, sending or parsing the packets are reported here.
                            SigmaMessageBox.Show("Device Write Error: " + ex.Message, "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show("Write Bulk Failed ", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // The connection state for the Ad2410IC path comes from GetPCComStatus, as in
                    // the read.
                    if (Ad2410IC.GetPCComStatus() == true)
                    {
                        usbStatus = "Connected";
                    }
                    else
                        usbStatus = "";
                    if (usbStatus == "Connected")
                    {
                        if (lclNode.nID != 0xFFFF)
                        {
                            int trials = 1;
                            ushort nMAddr = 0;
                            bool bAdr = false;
                            Analog.BaseLib.IC.Package pkg;
                            AD2410 gShAD2410IC = new AD2410();

                            if (trials > 0)
                            {
                                string strWriteNodeName = gShAD2410IC.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                                string strNode = gShAD2410IC.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                                if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                {
                                    // Addressing is the same as in the read: the master directly,
                                    // or a slave through register 0x01 of its master or through
                                    // SetSlaveAddressForDiscovery.
                                    nMAddr = (ushort)(gShAD2410IC.SetMasterAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1);
                                    bAdr = true;
                                }
                                else
                                {
                                    nMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)(lclNode.nID & 0xFF00));
                                    if (((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nMasterIndex]).nA2BSrcNodeID == 0xFF)
                                    {
                                        bAdr = true; nMAddr = (ushort)(lclNode.oProperties.nBusI2CAddress << 1);
                                        pkg = new Analog.BaseLib.IC.Package(this, Ad2410IC);
                                        pkg.deviceAddress = (ushort)(lclNode.oProperties.nMasterI2CAddress << 1);
                                        pkg.RegisterByteLength = 1; pkg.address = 0x1; pkg.parameterName = "MASTER-" + strWriteNodeName + "-Discovery";
                                        pkg.mode = 0;
                                        pkg.values = new byte[1]; pkg.values[0] = (byte)(lclNode.nID & 0xff);
                                        bAdr = Ad2410IC.Write(pkg);
                                    }
                                    else
                                    {
                                        nMAddr = (ushort)(gShAD2410IC.SetSlaveAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1);
                                        bAdr = true;
                                    }
                                }
                                // If the discovery step failed, nothing is written or logged.
                                if (bAdr)
                                {
                                    pkg = new Analog.BaseLib.IC.Package(this, Ad2410IC);
                                    pkg.deviceAddress = nMAddr;
                                    pkg.RegisterByteLength = 1; pkg.address = nGenTabRegAddrVal;
                                    // Only the low byte of nGenTabRegDataVal is written; 0x1234
                                    // writes 0x34.
                                    pkg.values = new byte[1]; pkg.values[0] = (byte)nGenTabRegDataVal;
                                    pkg.mode = 0;
                                    if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                    {
                                        pkg.parameterName = UpdateRegisterNameforAddr(lclNode.eType, pkg.address) + "-MASTER-" + strWriteNodeName + "-Discovery";
                                    }
                                    else
                                    {
                                        pkg.parameterName = UpdateRegisterNameforAddr(lclNode.eType, pkg.address) + "-MASTER-" + strNode + "-Discovery";
                                    }
                                    // The Write result becomes the status that is logged.
                                    bAdr = Ad2410IC.Write(pkg);
                                    Dispaly_Peripheral_Result("Reg-CONN-WR", string.Format("0x{0:X4}", nGenTabRegAddrVal), string.Format("0x{0:X4}", nGenTabRegDataVal), bAdr);//To Log the Results in all scenarios
                                    return;
                                }
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show("Target device not set", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + "  not available...", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            /// <summary>
            /// Checks the address box when focus leaves it, and sets bErrorInRegField for an empty
            /// or rejected address.
            /// </summary>
            private void textBoxGenRegAddress_Leave(object sender, EventArgs e)
            {
                byte nErrorCheck = 0;
                // A bare "0x" means no address was given. The MainTab.Focus() call both tests and
                // moves focus: when it fails an error is shown, when it succeeds focus is put back
                // without a message, and either way the error flag is set.
                if (((TextBox)(sender)).Text == "0x")
                {
                    if ((((TextBox)(sender)).Text == "0x") && (MainTab.Focus() == false))
                    {
                        SigmaMessageBox.Show("Address value is not valid" + "\n", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((TextBox)(sender)).Focus();
                        System.Windows.Forms.SendKeys.Send("{END}");
                        bErrorInRegField = true;
                    }
                    else if (((TextBox)(sender)).Text == "0x" && MainTab.Focus() == true)
                    {
                        ((TextBox)(sender)).Focus();
                        bErrorInRegField = true;
                    }
                }
                else if (((TextBox)(sender)).Text.Length >= 3)
                {
                    // Validate returns 0 for a rejected text. Codes 3 and 4 rewrite the text, and
                    // any other positive code keeps it.
                    nErrorCheck = Validate(((TextBox)(sender)).Text);
                    if (nErrorCheck > 0)
                    {
                        // Code 3 keeps only the last character, so "0x1F" becomes "0xF"; code 4
                        // replaces the first character with "0x", so "x1F" becomes "0x1F".
                        if (nErrorCheck == 3)
                        {
                            ((TextBox)(sender)).Text = "0x" + ((TextBox)(sender)).Text.Substring(((TextBox)(sender)).Text.Length - (1));
                        }
                        else if (nErrorCheck == 4)
                        {
                            ((TextBox)(sender)).Text = "0x" + ((TextBox)(sender)).Text.Substring(1);
                        }
                        else
                        {
                            ((TextBox)(sender)).Text = ((TextBox)(sender)).Text;
                        }
                        bErrorInRegField = false;
                    }
                    else
                    {
                        // A rejected address resets the box to "0x", keeps focus there and moves
                        // the caret to the end.
                        SigmaMessageBox.Show("Address value is not valid" + "\n", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((TextBox)(sender)).Text = "0x";
                        ((TextBox)(sender)).Focus();
                        System.Windows.Forms.SendKeys.Send("{END}");
                        bErrorInRegField = true;
                    }
                    // Runs after either outcome with the value last parsed by the TextChanged
                    // handler. Texts of one or two characters other than "0x" get no check here.
                    UpdateRegisterNameforAddr(lclNode.eType, nGenTabRegAddrVal);
                }
            }
            /// <summary>
            /// Parses the address box as the user types. Empty and two-character texts such as "0x"
            /// are skipped, so nGenTabRegAddrVal keeps its value until a digit follows.
            /// </summary>
            private void textBoxAddress_TextChanged(object sender, EventArgs e)
            {
                if (((TextBox)(sender)).Text.Length > 2 || ((((TextBox)sender).Text.Length == 1) && (((TextBox)sender).Text != "")))
                {
                    // A single typed character gets the "0x" prefix. Setting Text raises
                    // TextChanged again, and that nested call parses the three-character result,
                    // so the return stops a second parse here.
                    if (((TextBox)(sender)).Text.Length == 1)
                    {
                        ((TextBox)(sender)).Text = "0x" + ((TextBox)(sender)).Text;
                        ((TextBox)(sender)).Select(3, 0);
                        ((TextBox)(sender)).Focus();
                        System.Windows.Forms.SendKeys.Send("{END}");
                        return;
                    }
                    try
                    {
                        // ConverttoHex throws FormatException for text it cannot parse, which is
                        // handled below. On success the register name for the new address is
                        // refreshed.
                        nGenTabRegAddrVal = ConverttoHex(((TextBox)(sender)).Text);
                        UpdateRegisterNameforAddr(lclNode.eType, nGenTabRegAddrVal);
                    }
                    catch (System.FormatException)
                    {
                        // Resetting the box to "0x" raises TextChanged with a two-character text,
                        // which is skipped, so the reset cannot loop, and nGenTabRegAddrVal keeps
                        // its previous value.
                        DialogResult TextFormatResult = SigmaMessageBox.Show("Invalid Address Format" + "\n", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((TextBox)(sender)).Text = "0x";
                        ((TextBox)(sender)).Select(3, 0);
                        ((TextBox)(sender)).Focus();
                        System.Windows.Forms.SendKeys.Send("{END}");
                    }
                }
            }
            /// <summary>
            /// Parses the data box the same way. There is no return after the prefix step, so the
            /// outer call parses the same "0x"-prefixed text a second time, with the same result.
            /// </summary>
            private void textBoxData_TextChanged(object sender, EventArgs e)
            {
                if (((TextBox)(sender)).Text.Length > 2 || ((((TextBox)sender).Text.Length == 1) && (((TextBox)sender).Text != "")))
                {
                    if (((TextBox)(sender)).Text.Length == 1)
                    {
                        ((TextBox)(sender)).Text = "0x" + ((TextBox)(sender)).Text;
                        ((TextBox)(sender)).Select(3, 0);
                        ((TextBox)(sender)).Focus();
                        System.Windows.Forms.SendKeys.Send("{END}");
                    }
                    try
                    {
                        // This is the value both write paths send. The USB path places it in the
                        // low half of the packet word, and the Ad2410IC path sends only its low
                        // byte.
                        nGenTabRegDataVal = ConverttoHex(((TextBox)(sender)).Text);
                    }
                    catch (System.FormatException)
                    {
                        // On bad input nGenTabRegDataVal keeps its previous value.
                        DialogResult TextFormatResult = SigmaMessageBox.Show("Invalid Data Format" + "\n", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ((TextBox)(sender)).Text = "0x";
                        ((TextBox)(sender)).Select(3, 0);
                        ((TextBox)(sender)).Focus();
                        System.Windows.Forms.SendKeys.Send("{END}");
                    }
                }
            }
        #endregion
    }
}
