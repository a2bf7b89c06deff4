/*
 * Fills two outputs at once from one master node's settings: the fields of an ADI_A2B_MASTER_NCD
 * structure passed by reference, and text entries in a string dictionary whose keys all start with
 * "MasterSetting_". A single static method reads the node in a fixed order. It covers identity and
 * authentication registers, custom node ID settings, I2S and control registers, pin use for GPIO 1
 * to 7, interrupt masks, GPIO-over-distance masks, rate and clock-out settings, raw register
 * copies, and then the downstream and upstream stream lists. Nearly every value comes from a bit
 * test on a register field under nNode.oProperties, which yields a numeric flag for the structure
 * and a matching text label for the dictionary. Nothing is kept between calls; all results live in
 * the two arguments the caller supplies.
 */
using Analog.BaseLib.Cell;
using Analog.Data;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace A2B
{
    public partial class ad242x_master_cell : a2b_master_cell
    {
		/// <summary>
		/// Copies the master node's register values into gView and writes a matching text entry for
		/// each into ExportNodeParam. Keys are set through the indexer, so an existing key is
		/// overwritten rather than duplicated, and a second call on the same dictionary replaces
		/// the earlier values. ExportNodeParam must already exist, because nothing here creates it.
		/// </summary>
		public static void GetMasterNCD(ref A2B.NodeProperties.ADI_A2B_MASTER_NCD gView, A2B.NodeProperties.ADI_A2B_NODE nNode, ref Dictionary<string, string> ExportNodeParam)
		{
			// The dictionary is changed in place. If any later step throws, the entries already
			// written, starting with this one, stay in the caller's dictionary while the rest of
			// the keys keep their old values or stay absent.
			ExportNodeParam["MasterSetting_NodeType"] = "Master";
			// gView is a ref parameter, so every field assignment in this method reaches the
			// caller's variable, whether the structure type copies by value or by reference.
			gView.nNodeID = nNode.nID;
			// Hex values are written in upper case with no padding or leading zeros, so a node ID
			// of 10 becomes "0xA" and 255 becomes "0xFF".
			ExportNodeParam["MasterSetting_NodeID"] = @"0x" + String.Format("{0:X}", nNode.nID);
			// The source node ID uses the same unpadded upper-case hex form as the node ID, so a
			// source ID of 0 is exported as "0x0".
			gView.nSrcNodeID = nNode.nA2BSrcNodeID;
			ExportNodeParam["MasterSetting_SrcNodeID"] = @"0x" + String.Format("{0:X}", nNode.nA2BSrcNodeID);
			gView.ePartNum = nNode.ePartNum;
			// Enum ToString gives the member name of the part number. A value with no defined
			// member comes out as its number in decimal instead.
			ExportNodeParam["MasterSetting_PartName"] = gView.ePartNum.ToString();
			// The node name is copied as is, with no formatting. A null name is stored as a null
			// dictionary value, because the indexer accepts null values.
			ExportNodeParam["MasterSetting_NodeName"] = nNode.NodeName;

			// The cast keeps only the low 8 bits of the register for the structure. The dictionary
			// entry below formats the full register value, so the two agree only while the
			// register holds a value below 0x100.
			gView.sAuthSettings.nVendorID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
			ExportNodeParam["MasterSetting_VendorID"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
			gView.sAuthSettings.nVersionID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_VERSION;
			// The version, product and capability entries follow the vendor pattern: a byte cast
			// for the structure and the unmasked register in hex for the dictionary.
			ExportNodeParam["MasterSetting_VersionID"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
			gView.sAuthSettings.nProductID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
			ExportNodeParam["MasterSetting_ProductID"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
			gView.sAuthSettings.nCapability = (byte)nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY;
			ExportNodeParam["MasterSetting_Capability"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);
			// Transceiver authentication is stored as the inverse of the ignore flag: 1 when
			// authentication is not ignored, 0 when it is.
			gView.sAuthSettings.bTransceiverAuth = Convert.ToByte(!nNode.bIgnoreNodeAuthentication);
			// The label comes from the byte just stored, not from bIgnoreNodeAuthentication
			// directly, so the structure and the dictionary always agree on this flag.
			ExportNodeParam["MasterSetting_TransceiverAuth"] = AD2410.function_EnableDisable(gView.sAuthSettings.bTransceiverAuth);

            // A single encoder serves both the memory branch and the mailbox branch when they turn
            // a string-format node ID into text.
            ASCIIEncoding asc = new ASCIIEncoding();
            // This test is true when the custom node ID is disabled. In that case every custom-ID
            // field gets a fixed default, so the same keys exist in the dictionary whatever the
            // node's settings are.
            if (!nNode.oCustomNodeID.bEnableNodeId == true)
            {
                // Only the disabled case reaches this line, so bEnableNodeId is false and
                // Convert.ToByte always yields 0 here.
                gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                ExportNodeParam["MasterSetting_CustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                // The same ReadFrmMemory key carries one of four labels depending on the branch:
                // "false" here, "true" for memory, "Custom_Generate_Node_ID" for GPIO and
                // "Mailbox_XChange" for mailbox. Readers must compare against these exact strings.
                ExportNodeParam["MasterSetting_ReadFrmMemory"] = "false";
                gView.sCustomNodeAuthSettings.nDeviceAddr = 0;
                ExportNodeParam["MasterSetting_DeviceAddr"] = "0";
                gView.sCustomNodeAuthSettings.nNodeIdFormat = 0;
                // Format code 0 with the label "String" follows the same pairing the enabled
                // branches use, where a string ID gives code 0.
                ExportNodeParam["MasterSetting_NodeIdFormat"] = "String";
                // A one-byte array is stored instead of null, so the field always refers to an
                // array even when no ID is used.
                gView.sCustomNodeAuthSettings.nNodeId = new byte[1];
                // Values in this branch are plain decimal text such as "0". The enabled branches
                // write the same keys in "0x" hex form, so a reader has to accept both forms.
                ExportNodeParam["MasterSetting_NodeId"] = "0";
                gView.sCustomNodeAuthSettings.nNodeIdLength = 0;
                ExportNodeParam["MasterSetting_NodeIdLength"] = "0";
                gView.sCustomNodeAuthSettings.nReadMemAddrWidth = 0;
                ExportNodeParam["MasterSetting_ReadMemAddrWidth"] = "0";
                gView.sCustomNodeAuthSettings.nReadMemAddr = 0;
                ExportNodeParam["MasterSetting_ReadMemAddr"] = "0";
                // All eight per-pin GPIO value keys default to "Low" so that readers of the export
                // always find them.
                for (int nCnt = 0; nCnt < 8; nCnt++)
                {
                    // The keys run from "MasterSetting_GPIOConfigVal0_ConfigVal" to
                    // "MasterSetting_GPIOConfigVal7_ConfigVal". The GPIO-over-distance loop later
                    // writes keys with the same prefix but other suffixes, such as "_I2C", so the
                    // two sets never collide.
                    ExportNodeParam["MasterSetting_GPIOConfigVal" + nCnt + "_ConfigVal"] = "Low";
                }
                // The timeout defaults to 100 in both the structure and the dictionary. That
                // default is written only in this branch.
                gView.sCustomNodeAuthSettings.nMaxTimeOut = 100;
                // The default is written in decimal as "100". The mailbox branch writes the
                // timeout in hex, so the same value of 100 would appear there as "0x64".
                ExportNodeParam["MasterSetting_CustomNodeIdAuthMaxTimeOut"] = "100";
                gView.sCustomNodeAuthSettings.nRetryCnt = 0;
                // The retry count is reset to 0 here, while the enabled path writes the node's own
                // count after its source-specific branch.
                ExportNodeParam["MasterSetting_CustomNodeIdAuthRetryCnt"] = "0";
            }
            else
            {
                //Requirement 02: If the EnableNodeId is TRUE then Custom_Node_Id_Auth should be EN
                if (nNode.oCustomNodeID.bReadFromMem == true)
                {
                    // Memory is tested first, then GPIO, then mailbox. When more than one source
                    // flag is true, only the memory settings are exported. In this branch
                    // bEnableNodeId is true, so the stored byte is 1.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["MasterSetting_CustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    // bReadFromMem is true inside this branch, so the byte is always 1, matching
                    // the fixed "true" label.
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = Convert.ToByte(nNode.oCustomNodeID.bReadFromMem);
                    ExportNodeParam["MasterSetting_ReadFrmMemory"] = "true";
                    gView.sCustomNodeAuthSettings.nDeviceAddr = nNode.oCustomNodeID.nMemDevAddr;
                    // The device address is formatted from the value just stored in gView, so an
                    // address of 80 is exported as "0x50".
                    ExportNodeParam["MasterSetting_DeviceAddr"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nDeviceAddr);
                    // The format code is 0 for a string ID and 1 for a numeric ID, which is the
                    // reverse of the order a boolean-to-byte conversion would give.
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = Convert.ToByte(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    // The label and the format code are chosen from the same bStringNodeId flag,
                    // which keeps "String" paired with 0 and "Number" paired with 1.
                    ExportNodeParam["MasterSetting_NodeIdFormat"] = nNode.oCustomNodeID.bStringNodeId ? "String" : "Number";
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    // The branch test reads the node's flag again rather than the stored format
                    // code. Both come from bStringNodeId, so they always pick the same side.
                    if (nNode.oCustomNodeID.bStringNodeId == true)
                    {
                        // ASCII decoding turns each byte into one character. Bytes above 0x7F
                        // become '?' with the standard encoder.
                        ExportNodeParam["MasterSetting_NodeId"] = asc.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        // Numeric IDs are turned into text by the shared helper, which receives
                        // the same array that was just stored in gView.
                        ExportNodeParam["MasterSetting_NodeId"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    gView.sCustomNodeAuthSettings.nNodeIdLength = nNode.oCustomNodeID.nNodeIdLen;
                    // The length is written in hex, so an ID length of 16 is exported as "0x10".
                    ExportNodeParam["MasterSetting_NodeIdLength"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                    gView.sCustomNodeAuthSettings.nReadMemAddrWidth = nNode.oCustomNodeID.nMemDevAddrWidth;
                    // The address width and the read address below use the same hex form. For
                    // example, an address of 256 becomes "0x100".
                    ExportNodeParam["MasterSetting_ReadMemAddrWidth"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nReadMemAddrWidth);
                    gView.sCustomNodeAuthSettings.nReadMemAddr = nNode.oCustomNodeID.nMemAddr;
                    ExportNodeParam["MasterSetting_ReadMemAddr"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nReadMemAddr);
                }
                else if (nNode.oCustomNodeID.bReadFromGpio == true)
                {
                    // The GPIO branch writes only the auth flag, the source label and the eight
                    // GPIO value keys. Other custom-ID fields in gView and other custom-ID keys in
                    // the dictionary, such as NodeId, DeviceAddr and MaxTimeOut, keep whatever
                    // they held before the call.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["MasterSetting_CustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);

                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    // bReadFrmMemory is 0 in the GPIO, mailbox and disabled cases alike, so only
                    // the dictionary label tells these three sources apart.
                    ExportNodeParam["MasterSetting_ReadFrmMemory"] = "Custom_Generate_Node_ID";
                    // aGpioVal must hold at least eight entries, because indices 0 to 7 are read.
                    for (int nCnt = 0; nCnt < 8; nCnt++)
                    {
                        // Each entry of aGpioVal goes through the shared high/low helper. The key
                        // index is the same as the array index, so entry 0 fills
                        // "MasterSetting_GPIOConfigVal0_ConfigVal".
                        ExportNodeParam["MasterSetting_GPIOConfigVal" + nCnt + "_ConfigVal"] = AD2410.function_HighLow(nNode.oCustomNodeID.aGpioVal[nCnt]);
                    }
                }
                else if (nNode.oCustomNodeID.bReadFromMailbox == true)
                {
                    // The mailbox branch shares the ID format, ID and length handling with the
                    // memory branch. It adds a timeout and writes no device address, address width
                    // or read address.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["MasterSetting_CustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);

                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    ExportNodeParam["MasterSetting_ReadFrmMemory"] = "Mailbox_XChange";
                    gView.sCustomNodeAuthSettings.nMaxTimeOut = nNode.oCustomNodeID.nMaxTimeOut;
                    // The timeout is formatted from the stored field, so a timeout of 100 is
                    // exported as "0x64", unlike the decimal "100" used when the feature is
                    // disabled.
                    ExportNodeParam["MasterSetting_CustomNodeIdAuthMaxTimeOut"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nMaxTimeOut);
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = Convert.ToByte(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    ExportNodeParam["MasterSetting_NodeIdFormat"] = nNode.oCustomNodeID.bStringNodeId ? "String" : "Number";
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    if (nNode.oCustomNodeID.bStringNodeId == true)
                    {
                        // The same ASCII decoder is used as in the memory branch, so a string ID
                        // exports the same way whichever source supplies it.
                        ExportNodeParam["MasterSetting_NodeId"] = asc.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        ExportNodeParam["MasterSetting_NodeId"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    gView.sCustomNodeAuthSettings.nNodeIdLength = nNode.oCustomNodeID.nNodeIdLen;
                    // As in the memory branch, the length is hex text. For example, a length of 8
                    // gives "0x8".
                    ExportNodeParam["MasterSetting_NodeIdLength"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                }
                // The retry count is written for every enabled case, including the case where none
                // of the three sources is selected. In that case it is the only custom-ID value
                // exported.
                gView.sCustomNodeAuthSettings.nRetryCnt = nNode.oCustomNodeID.nRetryCnt;
                // A retry count of 3 is exported as "0x3", while the disabled path writes the
                // plain "0".
                ExportNodeParam["MasterSetting_CustomNodeIdAuthRetryCnt"] = @"0x" + String.Format("{0:X}", gView.sCustomNodeAuthSettings.nRetryCnt);
            }

			// The low three bits of I2SGCFG select the TDM mode. Values 0 to 6 have names; 7 is
			// reported as "Invalid_Option".
			gView.sI2SSettings.nTDMMode = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7);
			// For example, a register value of 0x35 keeps 0x5 after the mask, so the mode is 5 and
			// the label is "42_TDM4".
			if (gView.sI2SSettings.nTDMMode == 0)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "32_Dual_Rsvd";
			}
			else if (gView.sI2SSettings.nTDMMode == 1)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "32x2";
			}
			else if (gView.sI2SSettings.nTDMMode == 2)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "16";
			}
			else if (gView.sI2SSettings.nTDMMode == 3)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "4x8";
			}
			else if (gView.sI2SSettings.nTDMMode == 4)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "8x4";
			}
			else if (gView.sI2SSettings.nTDMMode == 5)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "42_TDM4";
			}
			else if (gView.sI2SSettings.nTDMMode == 6)
			{
				ExportNodeParam["MasterSetting_TDMMode"] = "421_TDM8";
			}
            else
            {
                // Only the value 7 can reach this branch, because the three-bit mask limits the
                // mode to the range 0 to 7.
                ExportNodeParam["MasterSetting_TDMMode"] = "Invalid_Option";
            }

			// The mask keeps bit 4 in place, so the stored size is 0 or 16, not a bit shift. For
			// example, a register value of 0x35 gives 0x10, which is 16, which gives "16Bits". Any
			// other result reads as 24 bits.
			gView.sI2SSettings.nTDMChSize = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10);
			if (gView.sI2SSettings.nTDMChSize == 16)
			{
				ExportNodeParam["MasterSetting_TDMChannelSize"] = "16Bits";
			}
			else
			{
				ExportNodeParam["MasterSetting_TDMChannelSize"] = "24Bits";
			}

			// Bit 5 decides I2S or TDM sync. With the same 0x35 example, bit 5 is set, so the
			// result is "TDM" with nSyncMode holding 0x20.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
			{
				gView.sI2SSettings.nSyncMode = 0;
				ExportNodeParam["MasterSetting_SyncMode"] = "I2S";
			}
			else
			{
				// The sync mode keeps the raw bit value 0x20 instead of 1, unlike the other
				// single-bit flags in this method.
				gView.sI2SSettings.nSyncMode = 0x20;
				ExportNodeParam["MasterSetting_SyncMode"] = "TDM";
			}
			// Bit 7 of I2SGCFG sets the polarity, and the stored flag is shifted to 1 rather than
			// kept as 0x80. For 0x35, bit 7 is clear, which gives "Normal".
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
			{
				gView.sI2SSettings.nSyncPolarity = 0;
				ExportNodeParam["MasterSetting_I2SPolarity"] = "Normal";
			}
			else
			{
				gView.sI2SSettings.nSyncPolarity = 1;
				ExportNodeParam["MasterSetting_I2SPolarity"] = "Inverted";
			}
			// Bit 6 gives early sync. It lies outside both the mode mask 0x7 and the size mask
			// 0x10, so it never affects the values decoded above.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
			{
				gView.sI2SSettings.bEarlySync = 0;
				ExportNodeParam["MasterSetting_EarlySync"] = "false";
			}
			else
			{
				gView.sI2SSettings.bEarlySync = 1;
				ExportNodeParam["MasterSetting_EarlySync"] = "true";
			}
			// Bit 3 of I2SGCFG is the one bit between the three mode bits and the size bit, and it
			// is decoded on its own here.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0)
			{
				gView.sI2SSettings.bSerialRxOnDTx1 = 0;
				ExportNodeParam["MasterSetting_SerialRXonDTX1"] = "false";
			}
			else
			{
				gView.sI2SSettings.bSerialRxOnDTx1 = 1;
				ExportNodeParam["MasterSetting_SerialRXonDTX1"] = "true";
			}
			// From here the bits come from I2SCFG rather than I2SGCFG. Bits 2, 3, 6 and 7 are read
			// as clock and interleave flags, while bits 0, 1, 4 and 5 of the same register decide
			// GPIO3 to GPIO6 pin use later on.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0)
			{
				gView.sI2SSettings.nBclkTxPolarity = 0;
				ExportNodeParam["MasterSetting_BclkTxPolarity"] = "Normal";
			}
			else
			{
				gView.sI2SSettings.nBclkTxPolarity = 1;
				ExportNodeParam["MasterSetting_BclkTxPolarity"] = "Inverted";
			}
			// Bit 7 of I2SCFG gives the receive clock polarity and is stored as 0 or 1.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
			{
				gView.sI2SSettings.nBclkRxPolarity = 0;
				ExportNodeParam["MasterSetting_BclkRxPolarity"] = "Normal";
			}
			else
			{
				gView.sI2SSettings.nBclkRxPolarity = 1;
				ExportNodeParam["MasterSetting_BclkRxPolarity"] = "Inverted";
			}
			// Bit 2 gives transmit interleave and bit 6, below, gives receive interleave. Each is
			// exported as "true" or "false".
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04) == 0)
			{
				gView.sI2SSettings.bTXInterleave = 0;
				ExportNodeParam["MasterSetting_TxInterleave"] = "false";
			}
			else
			{
				gView.sI2SSettings.bTXInterleave = 1;
				ExportNodeParam["MasterSetting_TxInterleave"] = "true";
			}
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40) == 0)
			{
				gView.sI2SSettings.bRXInterleave = 0;
				ExportNodeParam["MasterSetting_RxInterleave"] = "false";
			}
			else
			{
				gView.sI2SSettings.bRXInterleave = 1;
				ExportNodeParam["MasterSetting_RxInterleave"] = "true";
			}
			// The offsets use the low six bits, giving a range of 0 to 63. The top two bits of the
			// TX offset register are the tri-state flags decoded below. For example, 0xC5 gives an
			// offset of 0x5 with both tri-state flags set.
			gView.sI2SSettings.nTxOffset = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3f);
			// The offset is formatted from the masked byte, so the tri-state bits never appear in
			// the exported text. For 0xC5 the key holds "0x5".
			ExportNodeParam["MasterSetting_TxOffset"] = @"0x" + String.Format("{0:X}", gView.sI2SSettings.nTxOffset);
			// Only the low six bits of the RX offset register are used. Its top two bits are not
			// decoded anywhere in this method.
			gView.sI2SSettings.nRxOffset = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3f);
			ExportNodeParam["MasterSetting_RxOffset"] = @"0x" + String.Format("{0:X}", gView.sI2SSettings.nRxOffset);
			// Bit 7 of the TX offset register gives tri-state before transmit, and bit 6, below,
			// gives tri-state after transmit.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x80) == 0)
			{
				gView.sI2SSettings.bTriStateBeforeTx = 0;
				ExportNodeParam["MasterSetting_TriStateBeforeTx"] = "false";
			}
			else
			{
				gView.sI2SSettings.bTriStateBeforeTx = 1;
				ExportNodeParam["MasterSetting_TriStateBeforeTx"] = "true";
			}
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x40) == 0)
			{
				gView.sI2SSettings.bTriStateAfterTx = 0;
				ExportNodeParam["MasterSetting_TriStateAfterTx"] = "false";
			}
			else
			{
				gView.sI2SSettings.bTriStateAfterTx = 1;
				ExportNodeParam["MasterSetting_TriStateAfterTx"] = "true";
			}

			// These control registers are copied whole, cut to a byte, and exported in hex.
			gView.sConfigCtrlSettings.nRespCycle = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
			// The response cycle text formats the full register, while the slot format on the next
			// lines formats the stored byte. The two styles give the same text only for register
			// values below 0x100.
			ExportNodeParam["MasterSetting_RespCycle"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
			gView.sConfigCtrlSettings.nSlotFmt = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
			ExportNodeParam["MasterSetting_SlotFmt"] = @"0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nSlotFmt);
			// Bit 2 of PLLCTL is shifted down so the time base is stored as 0 or 1.
			gView.sConfigCtrlSettings.nPLLTimeBase = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x4) >> 2);
			// For example, a PLLCTL value of 0x05 has bit 2 set, which gives 1 and "PLL_Freq". Its
			// low two bits are 01, which gives "256Fs" below.
			if (gView.sConfigCtrlSettings.nPLLTimeBase == 0)
			{
				ExportNodeParam["MasterSetting_PLLTimeBase"] = "XTAL_Sampling_Freq";
			}
			else
			{
				ExportNodeParam["MasterSetting_PLLTimeBase"] = "PLL_Freq";
			}
			// The rate uses the low two bits. Only 0 and 1 have names; 2 and 3 are exported as
			// "Invalid".
			gView.sConfigCtrlSettings.nBCLKRate = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x03);
			if (gView.sConfigCtrlSettings.nBCLKRate == 0)
			{
				ExportNodeParam["MasterSetting_PLLRateCtrl"] = "512Fs_32Bits";
			}
			else if (gView.sConfigCtrlSettings.nBCLKRate == 1)
			{
				ExportNodeParam["MasterSetting_PLLRateCtrl"] = "256Fs";
			}
			else
			{
				ExportNodeParam["MasterSetting_PLLRateCtrl"] = "Invalid";
			}
			gView.sConfigCtrlSettings.nPassUpSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
			// The pass-up and pass-down slot counts, like the response cycle, format the full
			// register rather than the byte stored in gView.
			ExportNodeParam["MasterSetting_PassUpSlots"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
			gView.sConfigCtrlSettings.nPassDwnSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
			ExportNodeParam["MasterSetting_PassDwnSlots"] = @"0x" + String.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
			// Only bit 1 of I2CCFG is read. A set bit means early acknowledge, stored as 1 and
			// exported as "true".
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x02) != 0)
			{
				gView.sConfigCtrlSettings.bI2CEarlyAck = 1;
				ExportNodeParam["MasterSetting_I2CEarlyAck"] = "true";
			}
			else
			{
				gView.sConfigCtrlSettings.bI2CEarlyAck = 0;
				ExportNodeParam["MasterSetting_I2CEarlyAck"] = "false";
			}
			gView.sConfigCtrlSettings.nDatctrl = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
			// The data control register is copied whole as a byte and formatted from that byte.
			ExportNodeParam["MasterSetting_Datctrl"] = @"0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nDatctrl);


			// Bit 7 of CLK1CFG gives the GPIO1 pin to the clock output, and the GPIO registers are
			// then not consulted. In the pin-usage codes, 0 is input, 1 is output, 2 is unused, 3
			// is an alternate function and 4 is PDM.
			if ((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80) >> 7 != 1)
			{
				// Output enable is tested before input enable, so a pin with both bits set is
				// reported as an output.
				if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0)
				{
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0)
					{
						// byte.Parse of a fixed digit string gives the same value as the literal,
						// so a usage code of 2 here means unused.
						gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse("2");
						ExportNodeParam["MasterSetting_GPIO1"] = "N/A";
					}
					else
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse("0");
						ExportNodeParam["MasterSetting_GPIO1"] = "Input";
						// The interrupt and polarity keys are written only for pins used as
						// inputs. For outputs or unused pins they keep any value already in the
						// dictionary.
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 0;
							ExportNodeParam["MasterSetting_GPIO1Interrupt"] = "false";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 1;
							ExportNodeParam["MasterSetting_GPIO1Interrupt"] = "true";
						}
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 0;
							ExportNodeParam["MasterSetting_GPIO1InterruptPolarity"] = "Normal";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 1;
							ExportNodeParam["MasterSetting_GPIO1InterruptPolarity"] = "Inverted";
						}

					}
				}

				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse("1");
					// When the pin is an output, the interrupt keys for GPIO1 are not written, and
					// the input-only branch above never writes the output value key.
					ExportNodeParam["MasterSetting_GPIO1"] = "Output";
					// The output level is exported only for pins configured as outputs.
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0)
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 0;
						ExportNodeParam["MasterSetting_GPIO1OutputValue"] = "Low";
					}
					else
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 1;
						ExportNodeParam["MasterSetting_GPIO1OutputValue"] = "High";
					}
				}
			}
			else
			{
				// When the clock output owns the pin, none of the GPIOOEN, GPIOIEN, GPIODAT,
				// PINTEN or PINTINV bits for GPIO1 are read, and only the usage and label are
				// updated.
				gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = 3;
				ExportNodeParam["MasterSetting_GPIO1"] = "DAT1";
			}
			// GPIO2 follows the same decision order as GPIO1, but is controlled by bit 7 of
			// CLK2CFG and bit 2 of the GPIO registers.
			if ((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80) >> 7 != 1)
			{
				// GPIO2 uses mask 0x04, which is bit 2, in every GPIO register, in the same way
				// GPIO1 used 0x02.
				if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0)
				{
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0)
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse("2");
						ExportNodeParam["MasterSetting_GPIO2"] = "N/A";
					}
					else
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse("0");
						ExportNodeParam["MasterSetting_GPIO2"] = "Input";
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 0;
							ExportNodeParam["MasterSetting_GPIO2Interrupt"] = "false";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 1;
							ExportNodeParam["MasterSetting_GPIO2Interrupt"] = "true";
						}
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 0;
							ExportNodeParam["MasterSetting_GPIO2InterruptPolarity"] = "Normal";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 1;
							ExportNodeParam["MasterSetting_GPIO2InterruptPolarity"] = "Inverted";
						}
					}
				}
				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse("1");
					ExportNodeParam["MasterSetting_GPIO2"] = "Output";
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0)
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 0;
						ExportNodeParam["MasterSetting_GPIO2OutputValue"] = "Low";
					}
					else
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 1;
						ExportNodeParam["MasterSetting_GPIO2OutputValue"] = "High";
					}
				}
			}
			else
			{
				gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = 3;
				// When bit 7 of CLK2CFG is set, usage code 3 is stored and the GPIO registers for
				// this pin are skipped.
				ExportNodeParam["MasterSetting_GPIO2"] = "DAT1";
			}
			// Bit 0 of I2SCFG gives GPIO3 to TDM2 ahead of any GPIO setting.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
			{
				// GPIO3 uses bit 3, mask 0x08, of the GPIO registers. Bit 0 of I2SCFG, tested
				// above, is a different bit from the bit 3 of the same register read earlier as
				// the transmit clock polarity.
				if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
				{
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse("2");
						ExportNodeParam["MasterSetting_GPIO3"] = "N/A";
					}
					else
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse("0");
						ExportNodeParam["MasterSetting_GPIO3"] = "Input";
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0;
							ExportNodeParam["MasterSetting_GPIO3Interrupt"] = "false";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 1;
							ExportNodeParam["MasterSetting_GPIO3Interrupt"] = "true";
						}
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0;
							ExportNodeParam["MasterSetting_GPIO3InterruptPolarity"] = "Normal";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 1;
							ExportNodeParam["MasterSetting_GPIO3InterruptPolarity"] = "Inverted";
						}
					}
				}
				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse("1");
					ExportNodeParam["MasterSetting_GPIO3"] = "Output";
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0;
						ExportNodeParam["MasterSetting_GPIO3OutputValue"] = "Low";
					}
					else
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 1;
						ExportNodeParam["MasterSetting_GPIO3OutputValue"] = "High";
					}

				}
			}
			else
			{
				gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = 3;
				// For example, an I2SCFG value of 0x01 gives usage code 3 and "TDM2" for GPIO3,
				// whatever GPIOOEN and GPIOIEN hold for bit 3.
				ExportNodeParam["MasterSetting_GPIO3"] = "TDM2";
			}
			// Bit 1 of I2SCFG gives GPIO4 to TDM0.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0 )
			{
				// GPIO4 uses bit 4, mask 0x10, of the GPIO registers, once bit 1 of I2SCFG is
				// clear.
				if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
				{
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse("2");
						ExportNodeParam["MasterSetting_GPIO4"] = "N/A";
					}
					else
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse("0");
						ExportNodeParam["MasterSetting_GPIO4"] = "Input";
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0;
							ExportNodeParam["MasterSetting_GPIO4Interrupt"] = "false";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 1;
							ExportNodeParam["MasterSetting_GPIO4Interrupt"] = "true";
						}
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0;
							ExportNodeParam["MasterSetting_GPIO4InterruptPolarity"] = "Normal";
						}
						else
						{
							gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 1;
							ExportNodeParam["MasterSetting_GPIO4InterruptPolarity"] = "Inverted";
						}
					}
				}
				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse("1");
					ExportNodeParam["MasterSetting_GPIO4"] = "Output";
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0;
						ExportNodeParam["MasterSetting_GPIO4OutputValue"] = "Low";
					}
					else
					{
						gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 1;
						ExportNodeParam["MasterSetting_GPIO4OutputValue"] = "High";
					}
				}
			}
			else
			{
				// Usage code 3 marks the alternate function for GPIO4 in the same way as for GPIO1
				// to GPIO3.
				gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse("3");
				ExportNodeParam["MasterSetting_GPIO4"] = "TDM0";
			}
			// For GPIO5 the PDM enable bit is checked first, so PDM wins over TDM, and TDM wins
			// over plain GPIO use.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
			{
				// Bit 4 of I2SCFG is checked only when PDM is off. For example, with PDMCTL at
				// 0x01 and I2SCFG at 0x10, the result is "PDM0", and the TDM bit is never
				// examined.
				if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
				{
					// GPIO5 uses bit 5, mask 0x20, of the GPIO registers, but only when neither
					// PDM nor TDM owns the pin.
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
					{
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
						{
							gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse("2");
							ExportNodeParam["MasterSetting_GPIO5"] = "N/A";
						}
						else
						{
							gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse("0");
							ExportNodeParam["MasterSetting_GPIO5"] = "Input";
							if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0;
								ExportNodeParam["MasterSetting_GPIO5Interrupt"] = "false";
							}
							else
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 1;
								ExportNodeParam["MasterSetting_GPIO5Interrupt"] = "true";
							}
							if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0;
								ExportNodeParam["MasterSetting_GPIO5InterruptPolarity"] = "Normal";
							}
							else
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 1;
								ExportNodeParam["MasterSetting_GPIO5InterruptPolarity"] = "Inverted";
							}
						}
					}
					else
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse("1");
						ExportNodeParam["MasterSetting_GPIO5"] = "Output";
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
						{
							gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0;
							ExportNodeParam["MasterSetting_GPIO5OutputValue"] = "Low";
						}
						else
						{
							gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 1;
							ExportNodeParam["MasterSetting_GPIO5OutputValue"] = "High";
						}
					}
				}
				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse("3");
					ExportNodeParam["MasterSetting_GPIO5"] = "TDM1";
				}
			}
			else
			{
				// Usage code 4 appears only for GPIO5 and GPIO6, the two pins that PDMCTL can
				// take.
				gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse("4");
				ExportNodeParam["MasterSetting_GPIO5"] = "PDM0";
			}
			// GPIO6 uses the same priority as GPIO5: PDMCTL bit 2 for PDM1, then I2SCFG bit 5 for
			// TDM3.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
			{
				// GPIO6 uses I2SCFG bit 5, mask 0x20, for TDM3 and bit 6, mask 0x40, of the GPIO
				// registers for plain use.
				if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
				{
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
					{
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
						{
							gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse("2");
							ExportNodeParam["MasterSetting_GPIO6"] = "N/A";
						}
						else
						{
							gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse("0");
							ExportNodeParam["MasterSetting_GPIO6"] = "Input";
							if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0;
								ExportNodeParam["MasterSetting_GPIO6Interrupt"] = "false";
							}
							else
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 1;
								ExportNodeParam["MasterSetting_GPIO6Interrupt"] = "true";
							}
							if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0;
								ExportNodeParam["MasterSetting_GPIO6InterruptPolarity"] = "Normal";
							}
							else
							{
								gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 1;
								ExportNodeParam["MasterSetting_GPIO6InterruptPolarity"] = "Inverted";
							}
						}
					}
					else
					{
						gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse("1");
						ExportNodeParam["MasterSetting_GPIO6"] = "Output";
						if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
						{
							gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0;
							ExportNodeParam["MasterSetting_GPIO6OutputValue"] = "Low";
						}
						else
						{
							gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 1;
							ExportNodeParam["MasterSetting_GPIO6OutputValue"] = "High";
						}

					}
				}
				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse("3");
					ExportNodeParam["MasterSetting_GPIO6"] = "TDM3";
				}

			}
			else
			{
				// Bit 2 of PDMCTL, mask 0x04, gives GPIO6 to PDM1. Bit 1 of PDMCTL is not read in
				// this pin section.
				gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse("4");
				ExportNodeParam["MasterSetting_GPIO6"] = "PDM1";
			}
			// GPIO7 has no alternate function here, so only the output and input enables decide
			// its use.
			if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) == 0)
			{
				// GPIO7 uses bit 7, mask 0x80. Bit 0 of the GPIO registers, which would belong to
				// GPIO0, is never examined by this pin logic.
				if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80) == 0)
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse("2");
					ExportNodeParam["MasterSetting_GPIO7"] = "N/A";
				}
				else
				{
					gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse("0");
					ExportNodeParam["MasterSetting_GPIO7"] = "Input";
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80) == 0)
					{
						gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 0;
						ExportNodeParam["MasterSetting_GPIO7Interrupt"] = "false";
					}
					else
					{
						gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 1;
						ExportNodeParam["MasterSetting_GPIO7Interrupt"] = "true";
					}
					if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80) == 0)
					{
						gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 0;
						ExportNodeParam["MasterSetting_GPIO7InterruptPolarity"] = "Normal";
					}
					else
					{
						gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 1;
						ExportNodeParam["MasterSetting_GPIO7InterruptPolarity"] = "Inverted";
					}
				}
			}
			else
			{
				gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse("1");
				ExportNodeParam["MasterSetting_GPIO7"] = "Output";
				if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80) == 0)
				{
					gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 0;
					ExportNodeParam["MasterSetting_GPIO7OutputValue"] = "Low";
				}
				else
				{
					gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 1;
					ExportNodeParam["MasterSetting_GPIO7OutputValue"] = "High";
				}
			}
			// PINCFG bits 0, 4 and 5 give drive strength, IRQ inversion and IRQ tri-state.
			if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
			{
				// Bit 0 of PINCFG selects drive strength. The stored flag is 0 or 1, and the label
				// is "Low" or "High" rather than true or false.
				gView.sGPIOSettings.bHighDriveStrength = 0;
				ExportNodeParam["MasterSetting_GPIOHighDriveStrength"] = "Low";
			}
			else
			{
				gView.sGPIOSettings.bHighDriveStrength = 1;
				ExportNodeParam["MasterSetting_GPIOHighDriveStrength"] = "High";
			}
			if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x10) == 0)
			{
				// Bit 4 of PINCFG gives IRQ inversion and is exported as "Normal" or "Inverted".
				gView.sGPIOSettings.bIRQInv = 0;
				ExportNodeParam["MasterSetting_GPIOIRQInversion"] = "Normal";
			}
			else
			{
				gView.sGPIOSettings.bIRQInv = 1;
				ExportNodeParam["MasterSetting_GPIOIRQInversion"] = "Inverted";
			}
			if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x20) == 0)
			{
				gView.sGPIOSettings.bIRQTriState = 0;
				// Bit 5 of PINCFG gives IRQ tri-state, with the labels "N/A" for a clear bit and
				// "true" for a set bit.
				ExportNodeParam["MasterSetting_GPIOIRQTriState"] = "N/A";
			}
			else
			{
				gView.sGPIOSettings.bIRQTriState = 1;
				ExportNodeParam["MasterSetting_GPIOIRQTriState"] = "true";
			}

			// Each mask bit maps directly to one flag, with a set bit giving 1 and "true". INTMSK0
			// holds error sources, INTMSK1 holds GPIO 1 to 7 in bits 1 to 7, and INTMSK2 holds
			// discovery, I2C, interrupt-frame CRC and slave request.
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0)
			{
				// Each INTMSK0 bit from 0 to 6 is tested in turn. Bit 7 of INTMSK0 is not read.
				gView.sInterruptSettings.bReportHDCNTErr = 1;
				ExportNodeParam["MasterSetting_MaskHDCNTErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportHDCNTErr = 0;
				ExportNodeParam["MasterSetting_MaskHDCNTErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
			{
				gView.sInterruptSettings.bReportDDErr = 1;
				ExportNodeParam["MasterSetting_MaskDDErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportDDErr = 0;
				ExportNodeParam["MasterSetting_MaskDDErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0)
			{
				gView.sInterruptSettings.bReportCRCErr = 1;
				ExportNodeParam["MasterSetting_MaskMasterCRCErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportCRCErr = 0;
				ExportNodeParam["MasterSetting_MaskMasterCRCErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0)
			{
				gView.sInterruptSettings.bReportDataParityErr = 1;
				ExportNodeParam["MasterSetting_MaskMasterDataParityErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportDataParityErr = 0;
				ExportNodeParam["MasterSetting_MaskMasterDataParityErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
			{
				gView.sInterruptSettings.bReportPwrErr = 1;
				ExportNodeParam["MasterSetting_MaskMasterPowerErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportPwrErr = 0;
				ExportNodeParam["MasterSetting_MaskMasterPowerErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
			{
				gView.sInterruptSettings.bReportErrCntOverFlow = 1;
				ExportNodeParam["MasterSetting_MaskErrCntOverFlow"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportErrCntOverFlow = 0;
				ExportNodeParam["MasterSetting_MaskErrCntOverFlow"] = "false";

			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
			{
				gView.sInterruptSettings.bReportSRFMissErr = 1;
				ExportNodeParam["MasterSetting_MaskSRFMissErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportSRFMissErr = 0;
				ExportNodeParam["MasterSetting_MaskSRFMissErr"] = "false";
			}
			// INTMSK1 starts at bit 1, so that the bit number equals the GPIO number. Bit 0 of
			// INTMSK1 is not read.
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0)
			{
				gView.sInterruptSettings.bReportGPIO1 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO1Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO1 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO1Interrupt"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0)
			{
				gView.sInterruptSettings.bReportGPIO2 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO2Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO2 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO2Interrupt"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
			{
				gView.sInterruptSettings.bReportGPIO3 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO3Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO3 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO3Interrupt"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0)
			{
				gView.sInterruptSettings.bReportGPIO4 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO4Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO4 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO4Interrupt"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
			{
				gView.sInterruptSettings.bReportGPIO5 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO5Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO5 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO5Interrupt"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
			{
				gView.sInterruptSettings.bReportGPIO6 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO6Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO6 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO6Interrupt"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x80) != 0)
			{
				gView.sInterruptSettings.bReportGPIO7 = 1;
				ExportNodeParam["MasterSetting_MaskGPIO7Interrupt"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO7 = 0;
				ExportNodeParam["MasterSetting_MaskGPIO7Interrupt"] = "false";
			}
			// INTMSK2 bit 1 is tested before bit 0. Each test is independent, so the order does
			// not change any result.
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x02) != 0)
			{
				gView.sInterruptSettings.bReportI2CErr = 1;
				ExportNodeParam["MasterSetting_MaskI2CErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bReportI2CErr = 0;
				ExportNodeParam["MasterSetting_MaskI2CErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x01) != 0)
			{
				gView.sInterruptSettings.bDiscComplete = 1;
				ExportNodeParam["MasterSetting_MaskDisCoveryComplete"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bDiscComplete = 0;
				ExportNodeParam["MasterSetting_MaskDisCoveryComplete"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x04) != 0)
			{
				gView.sInterruptSettings.bIntFrameCRCErr = 1;
				ExportNodeParam["MasterSetting_MaskIntFrameCRCErr"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bIntFrameCRCErr = 0;
				ExportNodeParam["MasterSetting_MaskIntFrameCRCErr"] = "false";
			}
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x08) != 0)
			{
				gView.sInterruptSettings.bSlaveIntReq = 1;
				ExportNodeParam["MasterSetting_MaskSlaveInterruptRequest"] = "true";
			}
			else
			{
				gView.sInterruptSettings.bSlaveIntReq = 0;
				ExportNodeParam["MasterSetting_MaskSlaveInterruptRequest"] = "false";
			}
			// Both arrays have eight entries so that the array index equals the GPIO number and
			// the bit position. Index 0 is never used.
			A2B.NodeProperties.A2B_GPIOD_PIN_CONFIG[] sGPIODPinCfg;
			ushort[] uGPIOMsk;
			// Index 0 of both arrays is left at its default value, because the loop below starts
			// at 1 and nothing reads that slot.
			sGPIODPinCfg = new A2B.NodeProperties.A2B_GPIOD_PIN_CONFIG[8];
			uGPIOMsk = new ushort[8];
			// Each pin gets a new eight-byte mask array on every call, one byte per mask bit.
			gView.sGPIODSettings.sGPIOD1Config.abBusPortMask = new byte[8];
			gView.sGPIODSettings.sGPIOD2Config.abBusPortMask = new byte[8];
			gView.sGPIODSettings.sGPIOD3Config.abBusPortMask = new byte[8];
			gView.sGPIODSettings.sGPIOD4Config.abBusPortMask = new byte[8];
			gView.sGPIODSettings.sGPIOD5Config.abBusPortMask = new byte[8];
			gView.sGPIODSettings.sGPIOD6Config.abBusPortMask = new byte[8];
			gView.sGPIODSettings.sGPIOD7Config.abBusPortMask = new byte[8];
			// The pin settings are copied into the array, changed in the loop, and written back at
			// the end, so gView ends up with the changed entries whether the element type copies
			// by value or by reference.
			sGPIODPinCfg[1] = gView.sGPIODSettings.sGPIOD1Config;
			sGPIODPinCfg[2] = gView.sGPIODSettings.sGPIOD2Config;
			sGPIODPinCfg[3] = gView.sGPIODSettings.sGPIOD3Config;
			sGPIODPinCfg[4] = gView.sGPIODSettings.sGPIOD4Config;
			sGPIODPinCfg[5] = gView.sGPIODSettings.sGPIOD5Config;
			sGPIODPinCfg[6] = gView.sGPIODSettings.sGPIOD6Config;
			sGPIODPinCfg[7] = gView.sGPIODSettings.sGPIOD7Config;
			// The mask registers are held as ushort, but the loop extracts only bits 0 to 7, so
			// any higher bits are ignored.
			uGPIOMsk[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
			uGPIOMsk[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
			uGPIOMsk[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
			uGPIOMsk[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
			uGPIOMsk[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
			uGPIOMsk[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
			uGPIOMsk[7] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
			// The loop covers pins 1 to 7 only. For pin n, bit n of the enable and inversion
			// registers is tested.
			for (int nLoop = 1; nLoop < 8; nLoop++)
			{
				// For example, a GPIODEN value of 0x06 sets bits 1 and 2, so pins 1 and 2 get
				// "true" and pins 3 to 7 get "N/A". Bit 0 is never tested.
				if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (1 << nLoop)) == 0)
				{
					sGPIODPinCfg[nLoop].bGPIODistance = 0;
					// The distance keys take the form "MasterSetting_Distance_3" for pin 3. The
					// inversion keys below add "_Inversion".
					ExportNodeParam["MasterSetting_Distance_" + nLoop] = "N/A";
				}
				else
				{
					sGPIODPinCfg[nLoop].bGPIODistance = 1;
					ExportNodeParam["MasterSetting_Distance_" + nLoop] = "true";
				}
				// GPIODINV is read with the same bit-per-pin rule as GPIODEN. Inversion is
				// exported for each pin whether or not that pin is enabled.
				if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (1 << nLoop)) == 0)
				{
					sGPIODPinCfg[nLoop].bGPIOSignalInv = 0;
					ExportNodeParam["MasterSetting_Distance_" + nLoop + "_Inversion"] = "N/A";
				}
				else
				{
					sGPIODPinCfg[nLoop].bGPIOSignalInv = 1;
					ExportNodeParam["MasterSetting_Distance_" + nLoop + "_Inversion"] = "true";
				}
				// Each bit of the pin's mask is split into its own byte, with 0 being I2C and 7
				// being INTMASTER. For example, a mask of 0x05 gives {1,0,1,0,0,0,0,0}.
				sGPIODPinCfg[nLoop].abBusPortMask[0] = (byte)(uGPIOMsk[nLoop] & 0x1);
				if(sGPIODPinCfg[nLoop].abBusPortMask[0] == 0)
				{
					// The keys take the form "MasterSetting_GPIOConfigVal3_I2C", which never
					// clashes with the "_ConfigVal" keys written in the custom node ID section.
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_I2C"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_I2C"] = "true";
				}
				// Each later byte is the mask shifted down by its bit position, so every entry is
				// 0 or 1. For a mask of 0x06, entries 1 and 2 are 1.
				sGPIODPinCfg[nLoop].abBusPortMask[1] = (byte)((uGPIOMsk[nLoop] & 0x2) >> 1);
				if (sGPIODPinCfg[nLoop].abBusPortMask[1] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_I2S_RX"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_I2S_RX"] = "true";
				}
				sGPIODPinCfg[nLoop].abBusPortMask[2] = (byte)((uGPIOMsk[nLoop] & 0x4) >> 2);
				if (sGPIODPinCfg[nLoop].abBusPortMask[2] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_I2S_TX"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_I2S_TX"] = "true";
				}
				sGPIODPinCfg[nLoop].abBusPortMask[3] = (byte)((uGPIOMsk[nLoop] & 0x8) >> 3);
				if (sGPIODPinCfg[nLoop].abBusPortMask[3] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM0"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM0"] = "true";
				}
				sGPIODPinCfg[nLoop].abBusPortMask[4] = (byte)((uGPIOMsk[nLoop] & 0x10) >> 4);
				if (sGPIODPinCfg[nLoop].abBusPortMask[4] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM1"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM1"] = "true";
				}
				sGPIODPinCfg[nLoop].abBusPortMask[5] = (byte)((uGPIOMsk[nLoop] & 0x20) >> 5);
				if (sGPIODPinCfg[nLoop].abBusPortMask[5] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM2"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM2"] = "true";
				}
				sGPIODPinCfg[nLoop].abBusPortMask[6] = (byte)((uGPIOMsk[nLoop] & 0x40) >> 6);
				if (sGPIODPinCfg[nLoop].abBusPortMask[6] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM3"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_TDM3"] = "true";
				}
				// Bit 7 is the last bit extracted. For a mask of 0x80, only entry 7 is 1 and only
				// the "_INTMASTER" key reads "true".
				sGPIODPinCfg[nLoop].abBusPortMask[7] = (byte)((uGPIOMsk[nLoop] & 0x80) >> 7);
				if (sGPIODPinCfg[nLoop].abBusPortMask[7] == 0)
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_INTMASTER"] = "false";
				}
				else
				{
					ExportNodeParam["MasterSetting_GPIOConfigVal" + nLoop + "_INTMASTER"] = "true";
				}
			}
			// This write-back is what makes the loop's changes visible in gView.
			gView.sGPIODSettings.sGPIOD1Config = sGPIODPinCfg[1];
			gView.sGPIODSettings.sGPIOD2Config = sGPIODPinCfg[2];
			gView.sGPIODSettings.sGPIOD3Config = sGPIODPinCfg[3];
			gView.sGPIODSettings.sGPIOD4Config = sGPIODPinCfg[4];
			gView.sGPIODSettings.sGPIOD5Config = sGPIODPinCfg[5];
			gView.sGPIODSettings.sGPIOD6Config = sGPIODPinCfg[6];
			gView.sGPIODSettings.sGPIOD7Config = sGPIODPinCfg[7];
			// I2SRRCTL bits 0, 1, 6, 5 and 4 are each stored as 0 or 1. Each is exported as one of
			// two fixed strings.
			gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x1);
			if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0)
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRValidBitLSB"] = "_To_22nd_LSB";
			}
			else
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRValidBitLSB"] = "_To_21st_LSB";
			}
			gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x2) >> 1);
			if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0)
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRValidBitExtraBit"] = "_To_22nd_LSB";
			}
			else
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRValidBitExtraBit"] = "_To_21st_LSB";
			}
			// Bit 6 is read before bit 5 and bit 4. Each flag has its own field and key, so the
			// order has no effect.
			gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x40) >> 6);
			if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh== 0)
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRValidBitExtraCh"] = "_To_22nd_LSB";
			}
			else
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRValidBitExtraCh"] = "_To_21st_LSB";
			}
			gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20) >> 5);
			if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0)
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRStrobeDirection"] = "_To_22nd_LSB";
			}
			else
			{
				ExportNodeParam["MasterSetting_I2SRateConfigRRStrobeDirection"] = "_To_21st_LSB";
			}
			// Bit 4 is tested directly rather than shifted, which gives the same 0 or 1 as the
			// shift form used for the other bits.
			if ((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x10) == 0)
			{
				gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 0;
				ExportNodeParam["MasterSetting_I2SRateConfigRRStrobe"] = "_To_22nd_LSB";
			}
			else
			{
				gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 1;
				ExportNodeParam["MasterSetting_I2SRateConfigRRStrobe"] = "_To_21st_LSB";
			}
			// Bit 5 selects the pre-divider, bit 6 selects inversion, and the low four bits hold
			// the divider. Bit 7 was already used above for pin selection.
			gView.sClkOutSettings.bClk1PreDiv = (byte)((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20) >> 5);
			if (gView.sClkOutSettings.bClk1PreDiv == 0)
			{
				// The pre-divider label is "Sync" for 0 and "32" for 1.
				ExportNodeParam["MasterSetting_Clk1CfgPreDiv"] = "Sync";
			}
			else
			{
				ExportNodeParam["MasterSetting_Clk1CfgPreDiv"] = "32";
			}
			// The field uses bits 0 to 3, so it ranges from 0 to 15 and the exported divider
			// ranges from 2 to 32 in steps of 2.
			gView.sClkOutSettings.bClk1Div =(byte)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0xF);
			// The exported divider is 2 × (field + 1). A field of 0 gives 2, 3 gives 8, and 15
			// gives 32.
			ExportNodeParam["MasterSetting_Clk1CfgDiv"] = (2 * (gView.sClkOutSettings.bClk1Div + 1)).ToString();
			// Bit 6 of CLK1CFG selects clock inversion, stored as 0 or 1.
			if ((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40) == 0)
			{
				gView.sClkOutSettings.bClk1Inv = 0;
				ExportNodeParam["MasterSetting_Clk1CfgInv"] = "false";
			}
			else
			{
				gView.sClkOutSettings.bClk1Inv= 1;
				ExportNodeParam["MasterSetting_Clk1CfgInv"] = "true";
			}
			// CLK2CFG is decoded with the same bit layout as CLK1CFG.
			gView.sClkOutSettings.bClk2PreDiv =(byte)((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20) >> 5);
			if (gView.sClkOutSettings.bClk2PreDiv== 0)
			{
				ExportNodeParam["MasterSetting_Clk2CfgPreDiv"] = "Sync";
			}
			else
			{
				ExportNodeParam["MasterSetting_Clk2CfgPreDiv"] = "32";
			}
			// For example, a CLK2CFG value of 0x83 has a divider field of 3, which exports "8".
			// Its bit 7 also gave GPIO2 to the clock output earlier.
			gView.sClkOutSettings.bClk2Div= (byte)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0xF);
			ExportNodeParam["MasterSetting_Clk2CfgDiv"] = (2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString();
			if ((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40) == 0)
			{
				gView.sClkOutSettings.bClk2Inv = 0;
				ExportNodeParam["MasterSetting_Clk2CfgInv"] = "false";
			}
			else
			{
				gView.sClkOutSettings.bClk2Inv = 1;
				ExportNodeParam["MasterSetting_Clk2CfgInv"] = "true";
			}
			// These registers are exported raw. The mask keeps only the low byte of each.
			gView.sRegSettings.nSWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF);
			// The text comes from the stored byte, so a register value of 0x0A gives "0xA".
			ExportNodeParam["MasterSetting_Reg_SWCTL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nSWCTL);
			// PDMCTL is exported raw here as well, even though its bits 0 and 2 were already
			// decoded for GPIO5 and GPIO6.
			gView.sRegSettings.nPDMCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF);
			ExportNodeParam["MasterSetting_Reg_PDMCTL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nPDMCTL);
			gView.sRegSettings.nTESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF);
			ExportNodeParam["MasterSetting_Reg_TESTMODE"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nTESTMODE);
			gView.sRegSettings.nBECCTL = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF);
			ExportNodeParam["MasterSetting_Reg_BECCTL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nBECCTL);
			gView.sRegSettings.nERRMGMT = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF);
			ExportNodeParam["MasterSetting_Reg_ERRMGMT"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nERRMGMT);
			gView.sRegSettings.nI2STEST = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF);
			ExportNodeParam["MasterSetting_Reg_I2STEST"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nI2STEST);
			gView.sRegSettings.nGENERR = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF);
			ExportNodeParam["MasterSetting_Reg_GENERR"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nGENERR);
			gView.sRegSettings.nRAISE = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF);
			ExportNodeParam["MasterSetting_Reg_RAISE"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nRAISE);
			gView.sRegSettings.nBMMCFG = (byte)(nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG & 0xFF);
			ExportNodeParam["MasterSetting_Reg_BMMCFG"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nBMMCFG);
			gView.sRegSettings.nPDMCTL2 = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0xFF);
			ExportNodeParam["MasterSetting_Reg_PDMCTL2"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nPDMCTL2);
			// PLLCTL is exported whole here in addition to the time base and rate decoded from it
			// earlier.
			gView.sRegSettings.nPLLCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF);
			ExportNodeParam["MasterSetting_Reg_PLLCTL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nPLLCTL);
			// TXACTL and TXBCTL come from the tuning register group, while the other raw copies
			// come from the control, I2C/I2S, PRBS and interrupt groups.
			gView.sRegSettings.nTXACTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL & 0xFF);
            ExportNodeParam["MasterSetting_Reg_TXACTL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nTXACTL);
			gView.sRegSettings.nTXBCTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL & 0xFF);
            ExportNodeParam["MasterSetting_Reg_TXBCTL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nTXBCTL);
			gView.sRegSettings.nCONTROL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF);
			ExportNodeParam["MasterSetting_Reg_CONTROL"] = @"0x" + String.Format("{0:X}", gView.sRegSettings.nCONTROL);

			// The stream count is written first so that a reader knows how many indexed stream
			// entries to expect.
			ExportNodeParam["MasterSetting_DownStreamsConfigDetails_NumOfStreams"] = nNode.DwnSourceStreamList.Count.ToString();

			// An empty list writes the count "0" and skips the loop entirely.
			for (int nStrmLoop = 0; nStrmLoop < nNode.DwnSourceStreamList.Count; nStrmLoop++)
			{
				// The node ID key has no separator after the index, giving
				// "MasterSetting_DownStreamsConfigDetails_0MasterSetting_NodeID". Readers must use
				// exactly that form.
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "MasterSetting_NodeID"] = nNode.DwnSourceStreamList[nStrmLoop].StreamID.ToString();
				// ToString is called on StreamName, so a null name throws at this line.
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_StreamName"] = nNode.DwnSourceStreamList[nStrmLoop].StreamName.ToString();
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_NumOfChannels"] = nNode.DwnSourceStreamList[nStrmLoop].nNumCh.ToString();
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_NumOfSlots"] = nNode.DwnSourceStreamList[nStrmLoop].nNumSlots.ToString();
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_BitsPerChannel"] = nNode.DwnSourceStreamList[nStrmLoop].nWidth.ToString();
				// Channel count, slot count, width and sampling rate are written with their own
				// ToString and no "0x" prefix.
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_SamplingRate"] = nNode.DwnSourceStreamList[nStrmLoop].SamplingRate.ToString();

				// The slot index is looked up by stream name. The indexer throws
				// KeyNotFoundException if a stream in the list has no entry in the map.
				Int32 DwnStrmCnt = nNode.DwnContributeSlotIndexByName[nNode.DwnSourceStreamList[nStrmLoop].StreamName];
				// The slot position is exported in decimal, unlike the register values above,
				// which are in hex.
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_SlotPos"] = DwnStrmCnt.ToString();
				// The skip count comes from the stream itself and not from the slot map used for
				// the slot position.
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop + "_NumOfSkipChannels"] = nNode.DwnSourceStreamList[nStrmLoop].nChnSkip.ToString();
				// Ignore-auth is always exported as "false" for every stream.
				ExportNodeParam["MasterSetting_DownStreamsConfigDetails_" + nStrmLoop +  "_IgnoreAuth"] = "false";
			}

			// The upstream section mirrors the downstream one. It uses the sink list and the
			// consume slot map.
			ExportNodeParam["MasterSetting_UpStreamsConfigDetails_NumOfStreams"] = nNode.UpSinkStreamList.Count.ToString();

			// An empty sink list writes "0" as the upstream count and adds no indexed keys.
			for (int nStrmLoop = 0; nStrmLoop < nNode.UpSinkStreamList.Count; nStrmLoop++)
			{
				// The upstream node ID key uses the same form with no separator, for example
				// "MasterSetting_UpStreamsConfigDetails_0MasterSetting_NodeID".
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop +  "MasterSetting_NodeID"] = nNode.UpSinkStreamList[nStrmLoop].StreamID.ToString();
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_StreamName"] = nNode.UpSinkStreamList[nStrmLoop].StreamName.ToString();
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_NumOfChannels"] = nNode.UpSinkStreamList[nStrmLoop].nNumCh.ToString();
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_NumOfSlots"] = nNode.UpSinkStreamList[nStrmLoop].nNumSlots.ToString();
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_BitsPerChannel"] = nNode.UpSinkStreamList[nStrmLoop].nWidth.ToString();
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_SamplingRate"] = nNode.UpSinkStreamList[nStrmLoop].SamplingRate.ToString();

				// As with downstream streams, every sink stream name must be present in
				// UpConsumeSlotIndexByName, or the lookup throws.
				Int32 UpStrmCnt = nNode.UpConsumeSlotIndexByName[nNode.UpSinkStreamList[nStrmLoop].StreamName];
				// The upstream slot position is decimal text, matching the downstream form.
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_SlotPos"] = UpStrmCnt.ToString();
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_NumOfSkipChannels"] = nNode.UpSinkStreamList[nStrmLoop].nChnSkip.ToString();
				// The upstream ignore-auth value is fixed at "false", the same as for downstream
				// streams.
				ExportNodeParam["MasterSetting_UpStreamsConfigDetails_" + nStrmLoop + "_IgnoreAuth"] = "false";
			}
		}
    }
}
