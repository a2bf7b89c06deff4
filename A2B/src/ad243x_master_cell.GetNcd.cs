/*
 * Converts one master node's settings into two outputs at once: the ADI_A2B_MASTER_NCD structure,
 * passed by ref, and a flat string table keyed by parameter name. The table values are hex text,
 * "true"/"false", or constant names prefixed with "consts::". Most entries come from masking and
 * shifting raw register values held in nNode.oProperties, and each value is written to the struct
 * field and then to its table key. The SPI, crossbar, voltage meter, PWM and pin-assignment
 * sections are handed to ExportImportUtility helpers. The pin-assignment helper must run before
 * the per-pin GPIO decoding, because GetPinFunc reads what that helper stored in
 * gView.oPinAssignSettings. The dictionary indexer adds missing keys and overwrites existing ones,
 * so calling the method twice on the same table leaves the values from the last call.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

using A2B;
using A2B.NodeProperties;

using Analog.Data;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using SigmaStudioFW;

namespace A2B
{
    /// <summary>
    /// Class modeling the <c>AD243x Master Node</c> within A2BEx tool
    /// </summary>
    /// 
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        // Copies the master node's settings into the NCD structure and the export table in
        // lockstep, so each struct field and its table entry come from the same register bits.
        // Keys that a branch does not write keep whatever value the caller's dictionary already
        // held.
        public static void GetMasterNCD(ref ADI_A2B_MASTER_NCD gView, ADI_A2B_NODE nNode, ref Dictionary<string, string> ExportNodeParam, ref string a2bInterface)
        {
            // The network type string is always the same constant for this class. The actual part
            // number is carried separately in CHIP_TYPE.
            ExportNodeParam["NetworkType"] = "A2B_CFG consts::TRANSCEIVER_TYPE_AD2427W";
            //Set: nNodeID
            gView.nNodeID = nNode.nID;
            // X2 pads to at least two hex digits, so ID 5 exports "0x05".
            ExportNodeParam["nNodeID"] = "0x" + string.Format("{0:X2}", nNode.nID);
            //Set: nSrcNodeID
            gView.nSrcNodeID = nNode.nA2BSrcNodeID;
            // The source node ID uses the same two-digit hex form as the node ID, so a source of 0
            // exports "0x00" and 18 exports "0x12".
            ExportNodeParam["nSrcNodeID"] = "0x" + string.Format("{0:X2}", nNode.nA2BSrcNodeID);
            //Set: ePartNum
            gView.ePartNum = nNode.ePartNum;
            // The table gets the ToString form of the part number as stored in the struct, unlike
            // NetworkType above, which is a fixed string that does not depend on the node.
            ExportNodeParam["CHIP_TYPE"] = gView.ePartNum.ToString();

            //Populate system level and node level settings
            //Set: ID settings
            gView.bLocalPowered = nNode.bLocalPowered;
            // Any non-zero value counts as locally powered.
            ExportNodeParam["bLocalPowered"] = gView.bLocalPowered > 0 ? "true" : "false";
            //Set: nHighPwrSwitchCfg
            gView.nHighPwrSwitchCfg = nNode.nHighPwrSwitchCfg;
            // This value is written in plain decimal with no "0x" prefix, unlike the ID and
            // register entries, so 3 exports "3" and not "0x03".
            ExportNodeParam["nHighPwrSwitchCfg"] = gView.nHighPwrSwitchCfg.ToString();
            //Set: strNodeName
            ExportNodeParam["szNodeName"] = nNode.NodeName;

            // The struct keeps only the low byte of each ID register. The table formats the full
            // value, which prints more than two hex digits if the value is above 0xFF.
            gView.sAuthSettings.nVendorID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
            // The hex text comes from the full register value, not from the truncated struct byte.
            // A register of 0x1A exports "0x1A" and also stores 0x1A, while 0x1A5 would store 0xA5
            // but export "0x1A5".
            ExportNodeParam["nVendorID"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
            // Version ID follows the same pattern as the vendor ID: a byte in the struct, and the
            // full value formatted with at least two hex digits in the table.
            gView.sAuthSettings.nVersionID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_VERSION;
            ExportNodeParam["nVersionID"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
            // Product ID follows the same rule, so the struct and the table differ only when the
            // register holds more than eight bits.
            gView.sAuthSettings.nProductID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
            ExportNodeParam["nProductID"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
            // Capability is the last of the four ID fields copied into sAuthSettings, and it is
            // handled exactly like the three before it.
            gView.sAuthSettings.nCapability = (byte)nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY;
            ExportNodeParam["nCapability"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);
            // The authentication flag is the inverse of the ignore setting: ignoring
            // authentication gives 0, and not ignoring gives 1.
            gView.sAuthSettings.bTransceiverAuth = Convert.ToByte(!nNode.bIgnoreNodeAuthentication);
            // The table key is bOnBusValidation, although the struct field is bTransceiverAuth.
            // The text comes from AD2410.function_EnableDisable applied to the 0 or 1 computed
            // just above.
            ExportNodeParam["bOnBusValidation"] = AD2410.function_EnableDisable(gView.sAuthSettings.bTransceiverAuth);

            // ASCIIEncoding turns bytes above 0x7F into '?', so a string node ID containing such
            // bytes does not survive the round trip unchanged.
            ASCIIEncoding AE = new ASCIIEncoding();

            //Set:bCustomNodeIdAuth
            if (nNode.oCustomNodeID.bEnableNodeId == false)
            {
                // Inside this branch bEnableNodeId is always false, so Convert.ToByte yields 0 and
                // the table gets whatever function_EnableDisable returns for 0.
                gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                // The disabled-authentication entry goes through the same helper that the enabled
                // branches use, so both cases produce the same kind of text.
                ExportNodeParam["bCustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                // From here to the end of the branch, every custom node ID field in the struct and
                // every matching table key is given a fixed default. After a disabled export, none
                // of them keep a value from the node's custom ID settings.
                gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                ExportNodeParam["ReadFrmField"] = "consts::MBOX";
                // The device address default is 0 in the struct, and the table gets "0" in decimal
                // with no hex prefix.
                gView.sCustomNodeAuthSettings.nDeviceAddr = 0;
                ExportNodeParam["nDeviceAddr"] = "0";
                // Format code 0 matches the string node ID format used by the enabled branches,
                // and the table names NODE_ID_STRING to match.
                gView.sCustomNodeAuthSettings.nNodeIdFormat = 0;
                ExportNodeParam["nNodeIdFormat"] = "consts::NODE_ID_STRING";
                // A one-byte array is stored rather than null, while the length is set to 0.
                gView.sCustomNodeAuthSettings.nNodeId = new byte[1];
                // The table records the node ID as the text "0", while the struct holds the
                // one-byte placeholder array allocated just above.
                ExportNodeParam["poNodeId"] = "0";
                // A length of 0 tells readers of the struct to use none of the bytes in the
                // placeholder array.
                gView.sCustomNodeAuthSettings.nNodeIdLength = 0;
                ExportNodeParam["nNodeIdSize"] = "0";
                // The memory address width and memory address are zeroed too, so the memory-read
                // fields are defined even though no source is active.
                gView.sCustomNodeAuthSettings.nReadMemAddrWidth = 0;
                ExportNodeParam["nMemAddrWidth"] = "0";
                gView.sCustomNodeAuthSettings.nReadMemAddr = 0;
                ExportNodeParam["ulMemAddr"] = "0";
                // All eight GPIO values default to "false" so every poGpioVal key exists.
                for (int index = 0; index < 8; index++)
                {
                    // Each key is built by concatenation, so index 3 produces the key
                    // "poGpioVal[3]". The struct receives no GPIO values in this branch.
                    ExportNodeParam["poGpioVal[" + index + "]"] = "false";
                }
                // The struct gets the number 100, while the table names the constant instead of a
                // number.
                gView.sCustomNodeAuthSettings.nMaxTimeOut = 100;
                ExportNodeParam["ulMaxTimeOut"] = "consts::MB_TIMEOUT";
                // The retry count is reset to 0 here. In the enabled branch it is written after
                // the source checks, for whichever source was chosen.
                gView.sCustomNodeAuthSettings.nRetryCnt = 0;
                ExportNodeParam["nRetryCnt"] = "0";
            }
            else
            {
                // The sources are checked in the order memory, GPIO, then mailbox, so only the
                // first one that is set is exported. If none is set, only nRetryCnt is written in
                // this branch.
                if (nNode.oCustomNodeID.bReadFromMem == true)
                {
                    // bEnableNodeId is true on this path, so the stored byte is 1. The same two
                    // lines open each of the three source branches.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["bCustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    // This is the only branch that stores a non-zero bReadFrmMemory.
                    // Convert.ToByte of the true flag gives 1.
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = Convert.ToByte(nNode.oCustomNodeID.bReadFromMem);
                    // The table's source field is written as the MBOX constant on this path, the
                    // same text the mailbox branch writes.
                    ExportNodeParam["ReadFrmField"] = "consts::MBOX";
                    // The device address is cast to byte before it is formatted. A configured
                    // address of 0x150 therefore stores 0x50 and exports "0x50".
                    gView.sCustomNodeAuthSettings.nDeviceAddr = (byte)(nNode.oCustomNodeID.nMemDevAddr);
                    ExportNodeParam["nDeviceAddr"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nDeviceAddr);
                    // Format code 0 means a string node ID and 1 means an integer array. The table
                    // uses the matching constant name.
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = Convert.ToByte(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    // The same bStringNodeId test drives the format code, the table constant and
                    // the choice of encoder below, so the three always agree.
                    ExportNodeParam["nNodeIdFormat"] = (nNode.oCustomNodeID.bStringNodeId ? "consts::NODE_ID_STRING" : "consts::NODE_ID_INTEGER_ARRAY");
                    // The struct refers to the node's own byte array rather than a copy made here.
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    // The node ID text is built from the whole array held in NodeId, not from the
                    // first nNodeIdLen bytes. An array longer than the length field exports its
                    // extra bytes too.
                    if (nNode.oCustomNodeID.bStringNodeId)
                    {
                        // A string ID is decoded byte by byte as ASCII, so bytes 0x41 0x42 export
                        // as "AB".
                        ExportNodeParam["poNodeId"] = AE.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        // An integer-array ID is turned into text by GetByteArrayAsNumberString,
                        // which gets the same array reference the struct now holds.
                        ExportNodeParam["poNodeId"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    // Lengths and widths are cast to byte, so anything above 255 keeps only its
                    // low eight bits.
                    gView.sCustomNodeAuthSettings.nNodeIdLength = (byte)(nNode.oCustomNodeID.nNodeIdLen);
                    // The size is formatted from the truncated byte, so a length of 300 (0x12C)
                    // exports "0x2C".
                    ExportNodeParam["nNodeIdSize"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                    // The address width is truncated to a byte before it is formatted, in the same
                    // way as the length above.
                    gView.sCustomNodeAuthSettings.nReadMemAddrWidth = (byte)(nNode.oCustomNodeID.nMemDevAddrWidth);
                    ExportNodeParam["nMemAddrWidth"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nReadMemAddrWidth);
                    // The memory address is assigned without a cast, so the struct keeps the full
                    // configured value.
                    gView.sCustomNodeAuthSettings.nReadMemAddr = nNode.oCustomNodeID.nMemAddr;
                    // X2 is a minimum width, so a wider memory address such as 0x1234 prints in
                    // full.
                    ExportNodeParam["ulMemAddr"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nReadMemAddr);
                }
                else if (nNode.oCustomNodeID.bReadFromGpio == true)
                {
                    // In the GPIO branch, authentication is enabled in the struct and the table in
                    // the same way as in the memory branch.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["bCustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    // Reading from GPIO clears bReadFrmMemory but leaves the address, length and
                    // node ID fields as they were.
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    // This is the only place where ReadFrmField is given the GPIO constant. Both
                    // the disabled branch and the other enabled branches write MBOX.
                    ExportNodeParam["ReadFrmField"] = "consts::GPIO";
                    // The eight pin values are read from aGpioVal[0..7], so that array must hold
                    // at least eight entries, otherwise the indexing throws.
                    for (int index = 0; index < 8; index++)
                    {
                        // Only the table receives these levels, each turned into text by
                        // AD2410.function_HighLow. No struct field is written from aGpioVal.
                        ExportNodeParam["poGpioVal[" + index + "]"] = AD2410.function_HighLow(nNode.oCustomNodeID.aGpioVal[index]);
                    }
                }
                else if (nNode.oCustomNodeID.bReadFromMailbox == true)
                {
                    // In the mailbox branch, the authentication flag is written the same way as in
                    // the other two source branches.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["bCustomNodeIdAuth"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    // The mailbox source, like GPIO, is shown in the struct only by bReadFrmMemory
                    // being 0.
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    ExportNodeParam["ReadFrmField"] = "consts::MBOX";
                    // The timeout is formatted in hex, so 100 exports "0x64".
                    gView.sCustomNodeAuthSettings.nMaxTimeOut = (int)(nNode.oCustomNodeID.nMaxTimeOut);
                    // The struct stores the configured timeout as an int. The table formats it
                    // with X2, so values of 256 or more print three or more hex digits.
                    ExportNodeParam["ulMaxTimeOut"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nMaxTimeOut);
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = Convert.ToByte(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    // The mailbox branch repeats the memory branch's choice between string and
                    // integer-array formats, and uses the same constant names.
                    ExportNodeParam["nNodeIdFormat"] = (nNode.oCustomNodeID.bStringNodeId ? "consts::NODE_ID_STRING" : "consts::NODE_ID_INTEGER_ARRAY");
                    // The struct refers to the node's own NodeId array here too, so later changes
                    // to that array are visible through gView.
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    if (nNode.oCustomNodeID.bStringNodeId)
                    {
                        // The mailbox path decodes a string ID with the same ASCII encoder, so any
                        // non-ASCII bytes become '?' in the table.
                        ExportNodeParam["poNodeId"] = AE.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        // An integer-array ID takes the same helper path as in the memory branch.
                        ExportNodeParam["poNodeId"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    // The length is truncated to a byte in the same way as in the memory branch.
                    // The memory address and address width are not written on this path.
                    gView.sCustomNodeAuthSettings.nNodeIdLength = (byte)(nNode.oCustomNodeID.nNodeIdLen);
                    ExportNodeParam["nNodeIdSize"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                }
                // The retry count is written for every enabled source and truncated to one byte.
                gView.sCustomNodeAuthSettings.nRetryCnt = (byte)(nNode.oCustomNodeID.nRetryCnt);
                // The table formats the truncated retry count, so 3 exports "0x03" and 260 exports
                // "0x04".
                ExportNodeParam["nRetryCnt"] = "0x" + string.Format("{0:X2}", gView.sCustomNodeAuthSettings.nRetryCnt);
            }
            //populating I2S parameters for Network.xml file
            gView.sI2SSettings.nTDMMode = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG) & 7);
            // The mode is the low three bits of I2SGCFG, so it is always in 0..7. Codes 0 through
            // 6 each have a name below, and the final else catches only 7.
            if (gView.sI2SSettings.nTDMMode == 0)
            {
                // Code 0 gives TDM2. The fallback at the end of the chain also writes TDM2, so a
                // table value of TDM2 does not show whether the field was 0 or 7.
                ExportNodeParam["nTDMMode"] = "consts::TDM2";
            }
            else if (gView.sI2SSettings.nTDMMode == 1)
            {
                ExportNodeParam["nTDMMode"] = "consts::TDM4";
            }
            else if (gView.sI2SSettings.nTDMMode == 2)
            {
                // Codes 1 through 4 double the slot count at each step: TDM4, TDM8, TDM16 and
                // TDM32.
                ExportNodeParam["nTDMMode"] = "consts::TDM8";
            }
            else if (gView.sI2SSettings.nTDMMode == 3)
            {
                ExportNodeParam["nTDMMode"] = "consts::TDM16";
            }
            else if (gView.sI2SSettings.nTDMMode == 4)
            {
                ExportNodeParam["nTDMMode"] = "consts::TDM32";
            }
            else if (gView.sI2SSettings.nTDMMode == 5)
            {
                // Codes 5 and 6 come after TDM32 and name TDM12 and TDM20, so the numeric order of
                // the codes does not follow slot count.
                ExportNodeParam["nTDMMode"] = "consts::TDM12";
            }
            else if (gView.sI2SSettings.nTDMMode == 6)
            {
                ExportNodeParam["nTDMMode"] = "consts::TDM20";
            }
            else
            {
                // Only code 7 reaches this branch. It exports TDM2, but the struct keeps 7, so the
                // struct and the table disagree for that value.
                ExportNodeParam["nTDMMode"] = "consts::TDM2";
            }
            // Bit 4 is kept in place rather than shifted, so the stored value is 0 or 16. The
            // comparison below relies on that.
            gView.sI2SSettings.nTDMChSize = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG) & 16);
            // An I2SGCFG value of 0x13 gives mode 3 (TDM16) and channel size 16 (TDM16SCLK). A
            // value of 0x03 keeps the same mode but gives TDM32SCLK.
            if (gView.sI2SSettings.nTDMChSize == 16)
            {
                ExportNodeParam["nTDMChSize"] = "consts::TDM16SCLK";
            }
            else
            {
                ExportNodeParam["nTDMChSize"] = "consts::TDM32SCLK";
            }
            // nSyncMode stores the raw bit weight (0 or 32) rather than 0/1. Bit 5 of I2SGCFG
            // selects the sync mode.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 32) == 0)
            {
                // A clear bit 5 stores 0 and exports LONG_FRAME_SYNC.
                gView.sI2SSettings.nSyncMode = 0;
                ExportNodeParam["nSyncMode"] = "consts::LONG_FRAME_SYNC";
            }
            else
            {
                gView.sI2SSettings.nSyncMode = 32;
                ExportNodeParam["nSyncMode"] = "consts::SYNC_EARLY";
            }
            // Bit 7 of I2SGCFG gives frame sync polarity, and bit 6 is read next as early sync.
            // Both are stored as 0/1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 128) == 0)
            {
                // A clear bit 7 exports NEGEDGE and a set bit exports POSEDGE, and the struct
                // holds 0 or 1 to match.
                gView.sI2SSettings.nSyncPolarity = 0;
                ExportNodeParam["nSyncPolarity"] = "consts::NEGEDGE";
            }
            else
            {
                gView.sI2SSettings.nSyncPolarity = 1;
                ExportNodeParam["nSyncPolarity"] = "consts::POSEDGE";
            }
            // Bit 6 is tested separately from bit 5 above, so a register can set SYNC_EARLY and
            // bEarlySync independently of each other.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 64) == 0)
            {
                gView.sI2SSettings.bEarlySync = 0;
                ExportNodeParam["bEarlySync"] = "false";
            }
            else
            {
                gView.sI2SSettings.bEarlySync = 1;
                ExportNodeParam["bEarlySync"] = "true";
            }
            // In I2SCFG, bit 3 is the TX bit clock edge and bit 7 is the RX bit clock edge.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 8) == 0)
            {
                // TX bit clock polarity uses the same NEGEDGE/POSEDGE names as the frame sync
                // polarity, with 0 meaning NEGEDGE.
                gView.sI2SSettings.nBclkTxPolarity = 0;
                ExportNodeParam["nBclkTxPolarity"] = "consts::NEGEDGE";
            }
            else
            {
                gView.sI2SSettings.nBclkTxPolarity = 1;
                ExportNodeParam["nBclkTxPolarity"] = "consts::POSEDGE";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 128) == 0)
            {
                // RX bit clock polarity is decoded in the same way as TX, from bit 7 of the same
                // register.
                gView.sI2SSettings.nBclkRxPolarity = 0;
                ExportNodeParam["nBclkRxPolarity"] = "consts::NEGEDGE";
            }
            else
            {
                gView.sI2SSettings.nBclkRxPolarity = 1;
                ExportNodeParam["nBclkRxPolarity"] = "consts::POSEDGE";
            }
            // TX interleave is reported only when all three bits of field 2:0 (mask 7, shift 0)
            // are set. A partial value such as 3 exports "false".
            if (ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 7, 0) == 7)
            {
                // GetRegfield is called with mask 7 and shift 0, so I2SCFG 0x07 or 0x0F reports
                // interleave, while 0x05 does not.
                gView.sI2SSettings.bTXInterleave = 1;
                ExportNodeParam["bTXInterleave"] = "true";
            }
            else
            {
                gView.sI2SSettings.bTXInterleave = 0;
                ExportNodeParam["bTXInterleave"] = "false";
            }

            // RX interleave uses field 6:4 (mask 0x70 = 112, shift 4), and all three bits must be
            // set to report "true".
            if (ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 112, 4) == 7)
            {
                // For example, I2SCFG 0x70 sets RX interleave and clears TX interleave, and 0x77
                // sets both.
                gView.sI2SSettings.bRXInterleave = 1;
                ExportNodeParam["bRXInterleave"] = "true";
            }
            else
            {
                gView.sI2SSettings.bRXInterleave = 0;
                ExportNodeParam["bRXInterleave"] = "false";
            }

            // The register is cast to byte before masking to its low six bits (0..63). Bits 7 and
            // 6 of the same register are the tristate flags read below.
            gView.sI2SSettings.nTxOffset = (byte)(((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET) & 63);
            // The offset is formatted from the six-bit struct value, so it always prints as
            // exactly two hex digits between 0x00 and 0x3F.
            ExportNodeParam["nTxOffset"] = "0x" + string.Format("{0:X2}", gView.sI2SSettings.nTxOffset);

            // The RX offset follows the same rule as the TX offset: for example, a raw value of
            // 0xC5 gives 0x05.
            gView.sI2SSettings.nRxOffset = (byte)(((byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET) & 63);
            // The RX offset register is read only for this field. Its upper bits are not exported
            // anywhere in this method.
            ExportNodeParam["nRxOffset"] = "0x" + string.Format("{0:X2}", gView.sI2SSettings.nRxOffset);

            // Bit 7 of I2STXOFFSET is tristate before TX, and bit 6 is tristate after TX. Both are
            // independent of the offset field.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 128) == 0)
            {
                // For example, I2STXOFFSET 0xC5 gives TX offset 0x05 with both tristate flags set,
                // and 0x45 gives the same offset with only the after-TX flag set.
                gView.sI2SSettings.bTriStateBeforeTx = 0;
                ExportNodeParam["bTriStateBeforeTx"] = "false";
            }
            else
            {
                gView.sI2SSettings.bTriStateBeforeTx = 1;
                ExportNodeParam["bTriStateBeforeTx"] = "true";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 64) == 0)
            {
                gView.sI2SSettings.bTriStateAfterTx = 0;
                ExportNodeParam["bTriStateAfterTx"] = "false";
            }
            else
            {
                gView.sI2SSettings.bTriStateAfterTx = 1;
                ExportNodeParam["bTriStateAfterTx"] = "true";
            }
            // This flag is inverted: bit 3 of I2SGCFG clear exports bSync "true", and set exports
            // "false".
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 8) == 0)
            {
                // The struct value is inverted along with the table text, so bSync is 1 exactly
                // when bit 3 is clear.
                gView.sI2SSettings.bSync = 1;
                ExportNodeParam["bSync"] = "true";
            }
            else
            {
                gView.sI2SSettings.bSync = 0;
                ExportNodeParam["bSync"] = "false";
            }

            // populating timer parameters for network.xml file
            gView.sConfigCtrlSettings.nRespCycle = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
            // The table formats the raw register here, and the struct keeps only its low byte, so
            // a value above 0xFF prints more than two digits in the table.
            ExportNodeParam["nRespCycle"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
            gView.sConfigCtrlSettings.nSlotFmt = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
            // Slot format is formatted from the struct byte, so it always prints exactly two hex
            // digits.
            ExportNodeParam["nSlotFmt"] = "0x" + string.Format("{0:X2}", gView.sConfigCtrlSettings.nSlotFmt);
            // PLLCTL bit 2 is shifted down to 0/1 for the time base.
            gView.sConfigCtrlSettings.nPLLTimeBase = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x04) >> 2);
            // A time base of 0 exports NONE and 1 exports BLOCKING, and the shift guarantees no
            // other values.
            if (gView.sConfigCtrlSettings.nPLLTimeBase == 0)
            {
                ExportNodeParam["nPLLTimeBase"] = "consts::NONE";
            }
            else
            {
                ExportNodeParam["nPLLTimeBase"] = "consts::BLOCKING";
            }
            // The low two bits of PLLCTL set the BCLK rate. Values 2 and 3 both export NORMAL.
            gView.sConfigCtrlSettings.nBCLKRate = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x03);
            // For example, PLLCTL 0x06 gives time base 1 (BLOCKING) and BCLK rate 2 (NORMAL),
            // while 0x01 gives time base 0 and RRCM_512.
            if (gView.sConfigCtrlSettings.nBCLKRate == 0)
            {
                ExportNodeParam["nBCLKRate"] = "consts::RRCM_384";
            }
            else if (gView.sConfigCtrlSettings.nBCLKRate == 1)
            {
                ExportNodeParam["nBCLKRate"] = "consts::RRCM_512";
            }
            else
            {
                ExportNodeParam["nBCLKRate"] = "consts::NORMAL";
            }
            // The up-slot and down-slot counts follow the response cycle pattern: the struct keeps
            // a byte, and the table formats the raw register.
            gView.sConfigCtrlSettings.nPassUpSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            ExportNodeParam["nPassUpSlots"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
            gView.sConfigCtrlSettings.nPassDwnSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            ExportNodeParam["nPassDwnSlots"] = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            // In I2CCFG, bit 1 is early acknowledge and bit 7 disables I2C.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x02) != 0)
            {
                // Early acknowledge is bit 1 (0x02) of I2CCFG, and it is stored as 0 or 1.
                gView.sConfigCtrlSettings.bI2CEarlyAck = 1;
                ExportNodeParam["bI2CEarlyAck"] = "true";
            }
            else
            {
                gView.sConfigCtrlSettings.bI2CEarlyAck = 0;
                ExportNodeParam["bI2CEarlyAck"] = "false";
            }
            // The struct field is spelled nDatctrl and the table key is nDataCtrl. The value is
            // the low byte of DATCTL, formatted from the struct.
            gView.sConfigCtrlSettings.nDatctrl = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
            ExportNodeParam["nDataCtrl"] = "0x" + string.Format("{0:X2}", gView.sConfigCtrlSettings.nDatctrl);
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x80) != 0)
            {
                // The disable flag is bit 7 (0x80) of the same I2CCFG register. Its test is
                // independent of the early acknowledge bit.
                gView.sConfigCtrlSettings.bDisableI2c = 1;
                ExportNodeParam["bDisableI2c"] = "true";
            }
            else
            {
                gView.sConfigCtrlSettings.bDisableI2c = 0;
                ExportNodeParam["bDisableI2c"] = "false";
            }

            // A set bit in an interrupt mask register means the event is reported, and it is
            // exported as UNMASKINT. INTMSK0 bits 0..6 are read in the order HDCNT, DD, CRC, data
            // parity, power, error counter overflow and SRF miss.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0)
            {
                // For example, INTMSK0 0x05 unmasks HDCNT and CRC errors and masks the other five
                // events.
                gView.sInterruptSettings.bReportHDCNTErr = 1;
                ExportNodeParam["bReportHDCNTErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportHDCNTErr = 0;
                ExportNodeParam["bReportHDCNTErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
            {
                // Each interrupt entry follows the same pattern: a set bit stores 1 and exports
                // UNMASKINT, and a clear bit stores 0 and exports MASKINT.
                gView.sInterruptSettings.bReportDDErr = 1;
                ExportNodeParam["bReportDDErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportDDErr = 0;
                ExportNodeParam["bReportDDErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0)
            {
                gView.sInterruptSettings.bReportCRCErr = 1;
                ExportNodeParam["bReportCRCErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportCRCErr = 0;
                ExportNodeParam["bReportCRCErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0)
            {
                gView.sInterruptSettings.bReportDataParityErr = 1;
                ExportNodeParam["bReportDataParityErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportDataParityErr = 0;
                ExportNodeParam["bReportDataParityErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
            {
                gView.sInterruptSettings.bReportPwrErr = 1;
                ExportNodeParam["bReportPwrErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportPwrErr = 0;
                ExportNodeParam["bReportPwrErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 1;
                // The table key spells Overflow with a lower-case f, while the struct field uses
                // OverFlow. Both spellings must be kept as written when either side is renamed.
                ExportNodeParam["bReportErrCntOverflow"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 0;
                ExportNodeParam["bReportErrCntOverflow"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportSRFMissErr = 1;
                // The table key is bReportSRfMissErr, and the struct field is bReportSRFMissErr,
                // so the key and field names differ in case.
                ExportNodeParam["bReportSRfMissErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFMissErr = 0;
                ExportNodeParam["bReportSRfMissErr"] = "consts::MASKINT";
            }
            // Only INTMSK1 bits 1..7 are read, as GPIO1..GPIO7. Bit 0 has no entry here.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0)
            {
                // For example, INTMSK1 0x03 unmasks only GPIO1. The low bit is ignored, so 0x01
                // masks all seven.
                gView.sInterruptSettings.bReportGPIO1 = 1;
                ExportNodeParam["bReportGPIO1"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO1 = 0;
                ExportNodeParam["bReportGPIO1"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0)
            {
                gView.sInterruptSettings.bReportGPIO2 = 1;
                ExportNodeParam["bReportGPIO2"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO2 = 0;
                ExportNodeParam["bReportGPIO2"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
            {
                gView.sInterruptSettings.bReportGPIO3 = 1;
                ExportNodeParam["bReportGPIO3"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO3 = 0;
                ExportNodeParam["bReportGPIO3"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0)
            {
                gView.sInterruptSettings.bReportGPIO4 = 1;
                ExportNodeParam["bReportGPIO4"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO4 = 0;
                ExportNodeParam["bReportGPIO4"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportGPIO5 = 1;
                ExportNodeParam["bReportGPIO5"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO5 = 0;
                ExportNodeParam["bReportGPIO5"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportGPIO6 = 1;
                ExportNodeParam["bReportGPIO6"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO6 = 0;
                ExportNodeParam["bReportGPIO6"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x80) != 0)
            {
                // GPIO7 is bit 7 (0x80), the highest bit of INTMSK1. The GPIO interrupt keys run
                // bReportGPIO1 to bReportGPIO7.
                gView.sInterruptSettings.bReportGPIO7 = 1;
                ExportNodeParam["bReportGPIO7"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO7 = 0;
                ExportNodeParam["bReportGPIO7"] = "consts::MASKINT";
            }
            // INTMSK2 bits are read out of order: bit 1 is the I2C error, bit 0 is discovery
            // complete, bit 2 is the interrupt frame CRC, and bit 3 is the slave interrupt
            // request.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x02) != 0)
            {
                gView.sInterruptSettings.bReportI2CErr = 1;
                ExportNodeParam["bReportI2CErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bReportI2CErr = 0;
                ExportNodeParam["bReportI2CErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x01) != 0)
            {
                // Discovery complete is read from bit 0 after the I2C error bit 1, so INTMSK2 0x01
                // unmasks only bDiscComplete.
                gView.sInterruptSettings.bDiscComplete = 1;
                ExportNodeParam["bDiscComplete"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bDiscComplete = 0;
                ExportNodeParam["bDiscComplete"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x04) != 0)
            {
                gView.sInterruptSettings.bIntFrameCRCErr = 1;
                ExportNodeParam["bIntFrameCRCErr"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bIntFrameCRCErr = 0;
                ExportNodeParam["bIntFrameCRCErr"] = "consts::MASKINT";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x08) != 0)
            {
                // Bits above 3 of INTMSK2 are not read, so values such as 0x10 leave all four
                // entries masked.
                gView.sInterruptSettings.bSlaveIntReq = 1;
                ExportNodeParam["bSlaveIntReq"] = "consts::UNMASKINT";
            }
            else
            {
                gView.sInterruptSettings.bSlaveIntReq = 0;
                ExportNodeParam["bSlaveIntReq"] = "consts::MASKINT";
            }

            // Eight slots are allocated so a pin number can index the array directly. Slot 0 is
            // never filled, and the loop below covers pins 1..7 only.
            A2B.NodeProperties.A2B_GPIOD_PIN_CONFIG[] aGpiodSetting = new A2B.NodeProperties.A2B_GPIOD_PIN_CONFIG[8];
            // The masks are held as ushort, indexed by pin number in the same way as the config
            // array.
            ushort[] nGpiodMask = new ushort[8];
            // Each pin gets its own fresh 8-byte mask buffer before its config is placed in the
            // array. Each mask byte holds one bit of the pin's mask register.
            gView.sGPIODSettings.sGPIOD1Config.abBusPortMask = new byte[8];
            // Pins 2 to 7 get the same eight-byte buffer as pin 1, one byte for each bit of the
            // GPIOD mask register.
            gView.sGPIODSettings.sGPIOD2Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD3Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD4Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD5Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD6Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD7Config.abBusPortMask = new byte[8];

            // Each array slot is filled after its buffer has been allocated, so the loop below
            // writes into abBusPortMask with no further allocation.
            aGpiodSetting[1] = gView.sGPIODSettings.sGPIOD1Config;
            aGpiodSetting[2] = gView.sGPIODSettings.sGPIOD2Config;
            aGpiodSetting[3] = gView.sGPIODSettings.sGPIOD3Config;
            aGpiodSetting[4] = gView.sGPIODSettings.sGPIOD4Config;
            aGpiodSetting[5] = gView.sGPIODSettings.sGPIOD5Config;
            aGpiodSetting[6] = gView.sGPIODSettings.sGPIOD6Config;
            aGpiodSetting[7] = gView.sGPIODSettings.sGPIOD7Config;

            // Mask register GPIOD1MSK goes into slot 1, so nGpiodMask[i] lines up with
            // aGpiodSetting[i] inside the loop.
            nGpiodMask[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            nGpiodMask[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            nGpiodMask[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            nGpiodMask[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            // Only pins 1..7 have mask registers loaded, so nGpiodMask[0] stays 0.
            nGpiodMask[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            nGpiodMask[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            nGpiodMask[7] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

            // Starting at 1 skips bit 0 of GPIODEN and GPIODINV. Bit i enables or inverts GPIOD
            // pin i.
            for (int i = 1; i < 8; i++)
            {
                // The test uses 1 << i, which gives 2 for pin 1 up to 128 for pin 7. GPIODEN 0x06
                // therefore enables pins 1 and 2 only.
                if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (1 << i)) == 0)
                {
                    aGpiodSetting[i].bGPIODistance = 0;
                    // The key is built from the pin number, for example "bGPIOD3", and the
                    // inversion and mask keys below add suffixes to it.
                    ExportNodeParam["bGPIOD" + i] = "false";
                }
                else
                {
                    aGpiodSetting[i].bGPIODistance = 1;
                    ExportNodeParam["bGPIOD" + i] = "true";
                }

                // Inversion uses the same bit for each pin, but in GPIODINV, so GPIODINV 0x80
                // inverts pin 7 only.
                if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (1 << i)) == 0)
                {
                    aGpiodSetting[i].bGPIOSignalInv = 0;
                    // Keys for inversion take the form "bGPIOD5_INV", which is the pin key
                    // followed by "_INV".
                    ExportNodeParam["bGPIOD" + i + "_INV"] = "false";
                }
                else
                {
                    aGpiodSetting[i].bGPIOSignalInv = 1;
                    ExportNodeParam["bGPIOD" + i + "_INV"] = "true";
                }
                // Mask bit mapping: bit 0 is master TX, bits 1–2 are slave node 0/1 TX, bit 3 is
                // master RX, and bits 4–7 are slave nodes 0..3 RX. For example, mask 0x09 sets
                // MASTERTX and MASTERRX and clears the rest.
                aGpiodSetting[i].abBusPortMask[0] = Convert.ToByte(nGpiodMask[i] & 0x01);
                if (aGpiodSetting[i].abBusPortMask[0] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_MASTERTX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_MASTERTX"] = "true";
                }
                // Each mask bit is shifted down to 0 or 1 before Convert.ToByte, so every
                // abBusPortMask byte holds only 0 or 1.
                aGpiodSetting[i].abBusPortMask[1] = Convert.ToByte((nGpiodMask[i] & 0x02) >> 1);
                if (aGpiodSetting[i].abBusPortMask[1] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE0TX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE0TX"] = "true";
                }
                // Bit 2 (0x04) is the last transmit bit. Bits 3 to 7 that follow cover the master
                // receive bit and four slave receive bits.
                aGpiodSetting[i].abBusPortMask[2] = Convert.ToByte((nGpiodMask[i] & 0x04) >> 2);
                if (aGpiodSetting[i].abBusPortMask[2] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE1TX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE1TX"] = "true";
                }
                // Bit 3 returns to the master for the receive direction. Slave transmit has only
                // two bits, while slave receive has four.
                aGpiodSetting[i].abBusPortMask[3] = Convert.ToByte((nGpiodMask[i] & 0x08) >> 3);
                if (aGpiodSetting[i].abBusPortMask[3] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_MASTERRX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_MASTERRX"] = "true";
                }
                aGpiodSetting[i].abBusPortMask[4] = Convert.ToByte((nGpiodMask[i] & 0x10) >> 4);
                if (aGpiodSetting[i].abBusPortMask[4] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE0RX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE0RX"] = "true";
                }
                aGpiodSetting[i].abBusPortMask[5] = Convert.ToByte((nGpiodMask[i] & 0x20) >> 5);
                if (aGpiodSetting[i].abBusPortMask[5] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE1RX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE1RX"] = "true";
                }
                aGpiodSetting[i].abBusPortMask[6] = Convert.ToByte((nGpiodMask[i] & 0x40) >> 6);
                if (aGpiodSetting[i].abBusPortMask[6] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE2RX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE2RX"] = "true";
                }
                // Bit 7 (0x80) is the highest mask bit and maps to SNODE3RX. With it, the eight
                // mask bytes give one table key per bit.
                aGpiodSetting[i].abBusPortMask[7] = Convert.ToByte((nGpiodMask[i] & 0x80) >> 7);
                if (aGpiodSetting[i].abBusPortMask[7] == 0)
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE3RX"] = "false";
                }
                else
                {
                    ExportNodeParam["bGPIOD" + i + "_SNODE3RX"] = "true";
                }
            }
            // The configs are written back from the array after the loop, so the changes reach
            // gView even if the config type is copied on assignment.
            gView.sGPIODSettings.sGPIOD1Config = aGpiodSetting[1];
            // Pins 2 to 7 are written back from their slots in the same way as pin 1. Slot 0 is
            // not read.
            gView.sGPIODSettings.sGPIOD2Config = aGpiodSetting[2];
            gView.sGPIODSettings.sGPIOD3Config = aGpiodSetting[3];
            gView.sGPIODSettings.sGPIOD4Config = aGpiodSetting[4];
            gView.sGPIODSettings.sGPIOD5Config = aGpiodSetting[5];
            gView.sGPIODSettings.sGPIOD6Config = aGpiodSetting[6];
            gView.sGPIODSettings.sGPIOD7Config = aGpiodSetting[7];

            // In I2SRRCTL, bit 0 is valid-bit LSB, bit 1 is extra bit, bit 6 is extra channel, bit
            // 5 is strobe direction, and bit 4 is strobe. Each is stored as 0/1.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB = Convert.ToByte(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x01);
            // A clear bit 0 exports "false" and a set bit exports "true". The same test on the
            // stored byte is repeated for the next three fields.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0)
            {
                ExportNodeParam["bRRValidBitLSB"] = "false";
            }
            else
            {
                ExportNodeParam["bRRValidBitLSB"] = "true";
            }
            // Bit 1 (0x02) is shifted down to 0 or 1, so the byte stored for the extra-bit flag is
            // always 0 or 1.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit = Convert.ToByte((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x02) >> 1);
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0)
            {
                ExportNodeParam["bRRValidBitExtraBit"] = "false";
            }
            else
            {
                ExportNodeParam["bRRValidBitExtraBit"] = "true";
            }
            // The extra-channel flag is bit 6 (0x40), shifted down by 6.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh = Convert.ToByte((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x40) >> 6);
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0)
            {
                ExportNodeParam["bRRValidBitExtraCh"] = "false";
            }
            else
            {
                ExportNodeParam["bRRValidBitExtraCh"] = "true";
            }
            // The strobe direction is bit 5 (0x20). The strobe flag that follows uses bit 4, and
            // it tests the register directly instead of a stored byte.
            gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection = Convert.ToByte((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20) >> 5);
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0)
            {
                ExportNodeParam["bRRStrobeDirection"] = "false";
            }
            else
            {
                ExportNodeParam["bRRStrobeDirection"] = "true";
            }
            // Bit 4 (0x10) is tested in place, and the struct is given 0 or 1 directly, which
            // matches the shifted values stored for the other flags.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x10) == 0)
            {
                gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 0;
                ExportNodeParam["bRRStrobe"] = "false";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 1;
                ExportNodeParam["bRRStrobe"] = "true";
            }
            // In CLK1CFG, bit 5 is the pre-divide flag, bit 6 is inversion, and bits 3:0 are the
            // divider field.
            gView.sClkOutSettings.bClk1PreDiv = Convert.ToByte((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20) >> 5);
            // The pre-divide flag is bit 5 of CLK1CFG, stored as 0 or 1.
            if (gView.sClkOutSettings.bClk1PreDiv == 0)
            {
                ExportNodeParam["bClk1PreDiv"] = "false";
            }
            else
            {
                ExportNodeParam["bClk1PreDiv"] = "true";
            }
            // The four-bit mask keeps the divider field in 0..15, so Convert.ToByte cannot
            // overflow here.
            gView.sClkOutSettings.bClk1Div = Convert.ToByte(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x0F);
            // The table holds the effective divider 2 × (field + 1), while the struct keeps the
            // raw four-bit field. Field 3 gives "8", and the range 0..15 gives 2..32.
            ExportNodeParam["nClk1Div"] = (2 * (gView.sClkOutSettings.bClk1Div + 1)).ToString();
            // Inversion is bit 6 of CLK1CFG, stored as 0 or 1, and it does not affect the divider
            // value above.
            if ((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40) == 0)
            {
                gView.sClkOutSettings.bClk1Inv = 0;
                ExportNodeParam["bClk1Inv"] = "false";
            }
            else
            {
                gView.sClkOutSettings.bClk1Inv = 1;
                ExportNodeParam["bClk1Inv"] = "true";
            }
            // CLK2CFG uses the same bit layout as CLK1CFG.
            gView.sClkOutSettings.bClk2PreDiv = Convert.ToByte((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20) >> 5);
            // CLK2's pre-divide flag uses bit 5 of CLK2CFG, in the same way as CLK1.
            if (gView.sClkOutSettings.bClk2PreDiv == 0)
            {
                ExportNodeParam["bClk2PreDiv"] = "false";
            }
            else
            {
                ExportNodeParam["bClk2PreDiv"] = "true";
            }
            // CLK2's divider field is masked to four bits in the same way.
            gView.sClkOutSettings.bClk2Div = Convert.ToByte(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x0F);
            // The same rule applies as for CLK1: for example, field 0 exports "2" and field 15
            // exports "32".
            ExportNodeParam["nClk2Div"] = (2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString();
            if ((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40) == 0)
            {
                gView.sClkOutSettings.bClk2Inv = 0;
                ExportNodeParam["bClk2Inv"] = "false";
            }
            else
            {
                gView.sClkOutSettings.bClk2Inv = 1;
                ExportNodeParam["bClk2Inv"] = "true";
            }
            // populating Registers for Network.xml file
            gView.sRegSettings.nSWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF);
            // Because the value comes from a byte, each of these registers prints as exactly two
            // hex digits, so 0x0A exports "0x0A".
            ExportNodeParam["nSWCTL"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nSWCTL);
            gView.sRegSettings.nPDMCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF);
            ExportNodeParam["nPDMCTL"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nPDMCTL);
            // TESTMODE comes from the PRBS register group. Registers in this list are read from
            // several groups, not from one.
            gView.sRegSettings.nTESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF);
            ExportNodeParam["nTESTMODE"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nTESTMODE);
            gView.sRegSettings.nBECCTL = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF);
            ExportNodeParam["nBECCTL"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nBECCTL);
            gView.sRegSettings.nERRMGMT = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF);
            ExportNodeParam["nERRMGMT"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nERRMGMT);
            gView.sRegSettings.nI2STEST = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF);
            ExportNodeParam["nI2STEST"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nI2STEST);
            gView.sRegSettings.nGENERR = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF);
            ExportNodeParam["nGENERR"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nGENERR);
            gView.sRegSettings.nRAISE = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF);
            ExportNodeParam["nRAISE"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nRAISE);
            // BMMCFG is read from the control register group, with the same mask, cast and
            // two-digit format.
            gView.sRegSettings.nBMMCFG = (byte)(nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG & 0xFF);
            ExportNodeParam["nBMMCFG"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nBMMCFG);

            // PDMCTL2 is exported whole alongside PDMCTL, and neither register is split into
            // fields here.
            gView.sRegSettings.nPDMCTL2 = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0xFF);
            ExportNodeParam["nPDMCTL2"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nPDMCTL2);

            // PLLCTL is also exported whole here, alongside the time base and BCLK rate fields
            // decoded from it above.
            gView.sRegSettings.nPLLCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF);
            ExportNodeParam["nPLLCTL"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nPLLCTL);

            // CONTROL is copied as a raw low byte, without decoding any of its bits.
            gView.sRegSettings.nCONTROL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF);
            ExportNodeParam["nCONTROL"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nCONTROL);

            // SWCTL2, SWCTL3 and SWCTL5 follow SWCTL. This method reads no SWCTL4.
            gView.sRegSettings.nSWCTL2 = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL2 & 0xFF);
            ExportNodeParam["nSWCTL2"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nSWCTL2);

            gView.sRegSettings.nSWCTL3 = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL3 & 0xFF);
            ExportNodeParam["nSWCTL3"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nSWCTL3);

            gView.sRegSettings.nSWCTL5 = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 & 0xFF);
            ExportNodeParam["nSWCTL5"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nSWCTL5);

            // The table key and struct field are named nTXACTL, but the value comes from TXCTL in
            // the tuning register group.
            gView.sRegSettings.nTXACTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXCTL & 0xFF);
            ExportNodeParam["nTXACTL"] = "0x" + string.Format("{0:X2}", gView.sRegSettings.nTXACTL);

            // The SPI, crossbar, voltage meter and PWM sections are filled by shared helpers,
            // which write into the same struct and table.
            ExportImportUtility.PopulateSpiSettingsToNCD(nNode, ref gView.oSpiSettings, ref ExportNodeParam);
            // The TX and RX crossbar helpers get separate struct fields, and both write into the
            // same export table.
            ExportImportUtility.PopulateTxXbarSettingsToNCD(nNode, ref gView.anTxXbarSettings, ref ExportNodeParam);
            ExportImportUtility.PopulateRxXbarSettingsToNCD(nNode, ref gView.anRxXbarSettings, ref ExportNodeParam);
            ExportImportUtility.PopulateVmtrSettingsToNCD(nNode, ref gView.oVmtrSettings, ref ExportNodeParam);
            // PWM settings are the last of the independent helper sections. Pin assignment
            // follows, and the GPIO decoding depends on it.
            ExportImportUtility.PopulatePwmSettingsToNCD(nNode, ref gView.oPwmSettings, ref ExportNodeParam);

            // Must run before the GetPinFunc calls below, because they read the pin assignment
            // settings that this call fills in.
            ExportImportUtility.PopulateFuncAssignToNCD(nNode, ref gView.oPinAssignSettings, ref ExportNodeParam, a2bInterface);

            // Pin usage comes from bits 7:6 of PINCFG (mask 0xC0, shift 6), so it is in the range
            // 0..3. The other PINCFG bits are read separately near the end of the method.
            int nPinUsageIndex = ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG, 0xc0, 6);
            // Maps the two-bit pin usage field as 0→0, 1→0, 2→1, 3→2, so usage values 0 and 1
            // select the same pin function table in GetPinFunc.
            int nPinUsage = nPinUsageIndex >= 1 ? (nPinUsageIndex - 1) : nPinUsageIndex;

            // The returned function string is compared with exact text, so only the value
            // "consts::PIN_GPIO" leads to direction decoding.
            string strGpio0Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO0);
            // Only a pin reported as plain GPIO has its direction worked out from the GPIO
            // registers. Any other pin gets the function string returned for it, and its usage
            // field is set to GP_UNUSED.
            if (strGpio0Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) == 0)
                {
                    // An input needs the input-enable bit as well. If both GPIOOEN and GPIOIEN are
                    // clear, the pin is GP_UNUSED and its interrupt keys are not written.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01) == 0)
                    {
                        // The usage byte comes from byte.Parse of the member's ToString text, so
                        // that text must be a number in 0..255, or byte.Parse throws.
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(A2B_PINCONFIG.GPIO0_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO0PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(A2B_PINCONFIG.GPIO0_PINCFG.GP_INPUT.ToString());
                        // Interrupt enable and polarity are written only for pins decoded as
                        // inputs. For outputs and unused pins, those keys keep whatever the table
                        // already held.
                        ExportNodeParam["uGPIO0PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0)
                        {
                            // Interrupt enable for GPIO0 is bit 0 of PINTEN.
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 0;
                            ExportNodeParam["bGPIO0Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 1;
                            ExportNodeParam["bGPIO0Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0)
                        {
                            // Polarity comes from bit 0 of PINTINV: a clear bit exports NEGEDGE
                            // and a set bit exports POSEDGE.
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 0;
                            ExportNodeParam["bGPIO0IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 1;
                            ExportNodeParam["bGPIO0IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    // When the output-enable bit is set, the pin is an output whatever GPIOIEN
                    // holds, so GPIOOEN 0x01 with GPIOIEN 0x01 still exports GP_OUTPUT.
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(A2B_PINCONFIG.GPIO0_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO0PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0)
                    {
                        // The output level comes from bit 0 of GPIODAT, and it is written only for
                        // output pins.
                        gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 0;
                        ExportNodeParam["bGPIO0Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 1;
                        ExportNodeParam["bGPIO0Val"] = "true";
                    }
                }
            }
            else
            {
                // A pin assigned to some other function stores GP_UNUSED in the struct, while the
                // table keeps the function name from GetPinFunc.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(A2B_PINCONFIG.GPIO0_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO0PinUsage"] = strGpio0Usage;
            }

            // GPIO1 repeats the GPIO0 decoding with bit mask 0x02 in GPIOOEN, GPIOIEN, PINTEN,
            // PINTINV and GPIODAT.
            string strGpio1Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO1);
            if (strGpio1Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse(A2B_PINCONFIG.GPIO1_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO1PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse(A2B_PINCONFIG.GPIO1_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO1PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 0;
                            ExportNodeParam["bGPIO1Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 1;
                            ExportNodeParam["bGPIO1Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 0;
                            ExportNodeParam["bGPIO1IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 1;
                            ExportNodeParam["bGPIO1IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse(A2B_PINCONFIG.GPIO1_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO1PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 0;
                        ExportNodeParam["bGPIO1Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 1;
                        ExportNodeParam["bGPIO1Val"] = "true";
                    }
                }
            }
            else
            {
                // For a non-GPIO function, GPIO1's usage field is set directly to the number 2,
                // while every other pin stores its parsed GP_UNUSED member.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = 2;
                ExportNodeParam["uGPIO1PinUsage"] = strGpio1Usage;
            }

            // GPIO2 uses bit mask 0x04 in each of the five registers, with the same decision
            // order.
            string strGpio2Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO2);
            if (strGpio2Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0)
                {
                    // Input enable is checked only after output enable has been found clear, as
                    // for the earlier pins.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(A2B_PINCONFIG.GPIO2_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO2PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(A2B_PINCONFIG.GPIO2_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO2PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 0;
                            ExportNodeParam["bGPIO2Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 1;
                            ExportNodeParam["bGPIO2Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 0;
                            ExportNodeParam["bGPIO2IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 1;
                            ExportNodeParam["bGPIO2IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(A2B_PINCONFIG.GPIO2_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO2PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 0;
                        ExportNodeParam["bGPIO2Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 1;
                        ExportNodeParam["bGPIO2Val"] = "true";
                    }
                }
            }
            else
            {
                // As with GPIO0, a pin with another function stores GP_UNUSED and exports the
                // function string.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(A2B_PINCONFIG.GPIO2_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO2PinUsage"] = strGpio2Usage;
            }

            // GPIO3 uses bit mask 0x08.
            string strGpio3Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO3);
            if (strGpio3Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(A2B_PINCONFIG.GPIO3_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO3PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(A2B_PINCONFIG.GPIO3_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO3PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0;
                            ExportNodeParam["bGPIO3Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 1;
                            ExportNodeParam["bGPIO3Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0;
                            ExportNodeParam["bGPIO3IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 1;
                            ExportNodeParam["bGPIO3IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(A2B_PINCONFIG.GPIO3_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO3PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0;
                        ExportNodeParam["bGPIO3Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 1;
                        ExportNodeParam["bGPIO3Val"] = "true";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(A2B_PINCONFIG.GPIO3_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO3PinUsage"] = strGpio3Usage;
            }

            // GPIO4 uses bit mask 0x10. For example, GPIOOEN 0x10 makes GPIO4 an output, and
            // GPIODAT 0x10 sets its value to "true".
            string strGpio4Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO4);
            if (strGpio4Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(A2B_PINCONFIG.GPIO4_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO4PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(A2B_PINCONFIG.GPIO4_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO4PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0;
                            ExportNodeParam["bGPIO4Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 1;
                            ExportNodeParam["bGPIO4Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0;
                            ExportNodeParam["bGPIO4IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 1;
                            ExportNodeParam["bGPIO4IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(A2B_PINCONFIG.GPIO4_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO4PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0;
                        ExportNodeParam["bGPIO4Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 1;
                        ExportNodeParam["bGPIO4Val"] = "true";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(A2B_PINCONFIG.GPIO4_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO4PinUsage"] = strGpio4Usage;
            }

            // GPIO5 uses bit mask 0x20.
            string strGpio5Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO5);
            if (strGpio5Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(A2B_PINCONFIG.GPIO5_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO5PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(A2B_PINCONFIG.GPIO5_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO5PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0;
                            ExportNodeParam["bGPIO5Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 1;
                            ExportNodeParam["bGPIO5Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0;
                            ExportNodeParam["bGPIO5IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 1;
                            ExportNodeParam["bGPIO5IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(A2B_PINCONFIG.GPIO5_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO5PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0;
                        ExportNodeParam["bGPIO5Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 1;
                        ExportNodeParam["bGPIO5Val"] = "true";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(A2B_PINCONFIG.GPIO5_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO5PinUsage"] = strGpio5Usage;
            }

            // GPIO6 uses bit mask 0x40.
            string strGpio6Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO6);
            if (strGpio6Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(A2B_PINCONFIG.GPIO6_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO6PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(A2B_PINCONFIG.GPIO6_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO6PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0;
                            ExportNodeParam["bGPIO6Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 1;
                            ExportNodeParam["bGPIO6Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0;
                            ExportNodeParam["bGPIO6IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 1;
                            ExportNodeParam["bGPIO6IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(A2B_PINCONFIG.GPIO6_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO6PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0;
                        ExportNodeParam["bGPIO6Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 1;
                        ExportNodeParam["bGPIO6Val"] = "true";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(A2B_PINCONFIG.GPIO6_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO6PinUsage"] = strGpio6Usage;
            }


            // GPIO7 uses bit mask 0x80, the highest bit, which completes the eight pins GPIO0 to
            // GPIO7.
            string strGpio7Usage = ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, nPinUsage, NodeProperties.A2B_PIN_IO_MAPPING.GPIO7);
            if (strGpio7Usage == "consts::PIN_GPIO")
            {
                //if ADI_A2B_REGISTER_NAME.REG_A2B_GPIOOEN == 0 --> input
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) == 0)
                {
                    // For GPIO7, an input likewise needs GPIOOEN bit 7 clear and GPIOIEN bit 7
                    // set.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(A2B_PINCONFIG.GPIO7_PINCFG.GP_UNUSED.ToString());
                        ExportNodeParam["uGPIO7PinUsage"] = "consts::GP_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(A2B_PINCONFIG.GPIO7_PINCFG.GP_INPUT.ToString());
                        ExportNodeParam["uGPIO7PinUsage"] = "consts::GP_INPUT";
                        //if register A2B_PINTEN == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 0;
                            ExportNodeParam["bGPIO7Interrupt"] = "false";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 1;
                            ExportNodeParam["bGPIO7Interrupt"] = "true";
                        }
                        //if register A2B_PINTINV == 0
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 0;
                            ExportNodeParam["bGPIO7IntPolarity"] = "consts::NEGEDGE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 1;
                            ExportNodeParam["bGPIO7IntPolarity"] = "consts::POSEDGE";
                        }
                    }
                }
                else //output
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(A2B_PINCONFIG.GPIO7_PINCFG.GP_OUTPUT.ToString());
                    ExportNodeParam["uGPIO7PinUsage"] = "consts::GP_OUTPUT";

                    //value:for Outbit variable
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 0;
                        ExportNodeParam["bGPIO7Val"] = "false";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 1;
                        ExportNodeParam["bGPIO7Val"] = "true";
                    }
                }
            }
            else
            {
                // GPIO7 follows GPIO0 here and not GPIO1, because it stores its parsed GP_UNUSED
                // member instead of a fixed number.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(A2B_PINCONFIG.GPIO7_PINCFG.GP_UNUSED.ToString());
                ExportNodeParam["uGPIO7PinUsage"] = strGpio7Usage;
            }



            // PINCFG bit 0 is high drive strength, bit 4 is IRQ inversion, and bit 5 is IRQ
            // tristate. Bits 7:6 were used earlier for pin usage.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
            {
                // High drive strength is bit 0 of PINCFG, stored as 0 or 1.
                gView.sGPIOSettings.bHighDriveStrength = 0;
                ExportNodeParam["bHighDriveStrength"] = "false";
            }
            else
            {
                gView.sGPIOSettings.bHighDriveStrength = 1;
                ExportNodeParam["bHighDriveStrength"] = "true";
            }
            // IRQ inversion is exported with edge names, not true/false: a clear bit 4 gives
            // NEGEDGE.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x10) == 0)
            {
                gView.sGPIOSettings.bIRQInv = 0;
                ExportNodeParam["bIRQInv"] = "consts::NEGEDGE";
            }
            else
            {
                gView.sGPIOSettings.bIRQInv = 1;
                ExportNodeParam["bIRQInv"] = "consts::POSEDGE";
            }
            // IRQ tristate is bit 5 (0x20). Together with bits 0 and 4 and the usage field in bits
            // 7:6, it covers every PINCFG bit this method reads.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x20) == 0)
            {
                gView.sGPIOSettings.bIRQTriState = 0;
                ExportNodeParam["bIRQTriState"] = "false";
            }
            else
            {
                gView.sGPIOSettings.bIRQTriState = 1;
                ExportNodeParam["bIRQTriState"] = "true";
            }
        }
    }
}
