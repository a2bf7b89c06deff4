/*
 * Provides script-callable A2B operations on the AD2410: slave active status, line-fault code and
 * text, bit-error-rate test start, stop and count, and network and slave reset. Most operations
 * come in two forms. One form takes addresses, checks the master node with APISupportCheck and
 * returns an HResult with out parameters; every such method except A2BUserCommand shows a decoded
 * message box and returns SCRIPTING_E_ENUMERATION_FAILED when that check fails. The 243x form
 * takes its addresses from nodes in ADI_A2B_SharedObjects.A2BGraph, skips the check and returns a
 * bool, string or Tuple. Fault queries prefer stored per-branch results in oLineFaultRes over live
 * register reads, and the text methods are built on top of the code methods.
 */
namespace A2B
{
    using Analog.BaseLib;
    using Analog.BaseLib.Channel;
    using Analog.BaseLib.IC;
    using Analog.Logging;
    using Analog.SStudioScripting;
    using A2B.NodeProperties;
    using ADICtrls;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Reads one byte at register 0x29 through the bus address and reports bit 5 (mask 0x20).
        /// For example, 0x25 gives (0x25 &amp; 0x20) &gt;&gt; 5 = 1, so the node is active; 0x1F
        /// gives 0, so it is not.
        /// </summary>
        public HResult A2BGetSlaveNodeActiveStatus(int masterAddress, int busAddress, int nodeID, out bool bActiveStatus)
        {
            // Starts as null and is filled by the read; it is only indexed after the read returns
            // S_OK.
            byte[] Data = null;
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);
            if (this.APISupportCheck(masterNode))
            {
                // The && short-circuits, so Data[0] is never touched when the read fails.
                bool bActive = A2BSlaveICRegisterRead(masterAddress, busAddress, nodeID, 0x29, 1, ref Data) == HResult.S_OK && ((Data[0] & 0x20) >> 5) == 1;
                if (bActive)
                {
                    bActiveStatus = true;
                    return HResult.S_OK;
                }
                // An inactive node and a failed read both end here, so callers cannot tell them
                // apart from the return value alone.
                bActiveStatus = false;
                return HResult.E_FAIL;
            }
            bActiveStatus = false;
            // Reached only when APISupportCheck rejects the looked-up node; the user sees a
            // message box before the error code is returned.
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Does the same bit-5 test on register 0x29 as the HResult version, but uses the slave
        /// node's own I2C address from slaveWritePrep. It returns false both for an inactive node
        /// and for a failed read; only the failed read also shows the message box.
        /// </summary>
        public bool A2BGetSlaveNodeActiveStatus243x(int nodeID)
        {
            // The starting value is replaced when A2BRead succeeds and is never examined
            // otherwise.
            byte data = 0x01;
            bool useHardwareAddress = false;
            var slaveNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);
            // slaveWritePrep picks the address and may set useHardwareAddress through the ref
            // argument; that flag is not read again here.
            var i2cAddress = this.slaveWritePrep(slaveNode, ref useHardwareAddress);
            try
            {
                if (A2BRead(slaveNode, i2cAddress, 0x29, ref data))
                {
                    return (byte)((data & 0x20) >> 5) == 1;
                }
                // Routes a failed read into the catch block so that it shares the message-box path
                // with exceptions thrown by the read.
                throw new Exception();
            }
            catch
            {
                SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Produces a fault code, a node type (0 for the master, 1 for a slave, -1 unknown) and a
        /// node position. Stored results for the master's branch win; otherwise registers 0x15 to
        /// 0x17 are read live.
        /// </summary>
        public HResult A2BGetNetworkLineFaultCode(int masterAddress, out int faultCode, out int faultNodeType, out int faultNodePosition)
        {
            var Data = new byte[2];
            // Defaults of 0, -1 and -1 are what callers get when no fault is pending or the
            // reported code is not recognised.
            faultCode = 0;
            faultNodeType = -1;
            faultNodePosition = -1;
            Int64 val = 0L;
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                int branchIndex = GraphUtility.getBranchIndexByMstrI2CAddr(ADI_A2B_SharedObjects.A2BGraph, masterAddress);
                // A stored fault in oLineFaultRes for this branch is returned without touching the
                // hardware, so it stays reported until that entry changes.
                bool bStoredFault = oLineFaultRes[branchIndex].bFaultFound == 1;
                if (bStoredFault)
                {
                    // GraphUtility.getInttypeFaultCode turns the stored code and its critical and
                    // concealed flags into the integer code returned to callers.
                    faultCode = GraphUtility.getInttypeFaultCode(oLineFaultRes[branchIndex].nFaultCode, oLineFaultRes[branchIndex].bCriticalFault, oLineFaultRes[branchIndex].bConcealedFault);
                    // Any stored node type other than 0 is reported as 1. The position keeps only
                    // the low byte of bNodeID.
                    faultNodeType = ((int)oLineFaultRes[branchIndex].eNodeType == 0) ? 0 : 1;
                    faultNodePosition = oLineFaultRes[branchIndex].bNodeID & 0xff;
                    return HResult.S_OK;
                }
                else
                {
                    // Bit 0 of register 0x15 decides whether a fault is pending; for example, val
                    // = 3 counts as pending and val = 2 does not.
                    bool bStatusRead = A2BMasterICRegisterRead(masterAddress, 0x15, 1, out val) == HResult.S_OK;
                    if (bStatusRead)
                    {
                        bool bFaultPending = (val & (long)1) == (long)1;
                        if (bFaultPending)
                        {
                            // Reads two bytes starting at 0x16: Data[0] holds the location flags
                            // and Data[1] the code.
                            bool bLocationRead = A2BMasterICRegisterRead(masterAddress, 0x16, 2, ref Data) == HResult.S_OK;
                            if (bLocationRead)
                            {
                                // Bit 7 of Data[0] marks the master, and bit 6 a slave whose
                                // position is the low nibble. For example, Data[0] = 0x43 has bit
                                // 7 clear and bit 6 set, giving type 1 and position 3. If neither
                                // bit is set, type and position stay -1.
                                bool bAtMaster = (byte)((Data[0] & 0x80) >> 7) == 1;
                                if (bAtMaster)
                                {
                                    faultNodeType = 0;
                                    faultNodePosition = 0;
                                }
                                else
                                {
                                    bool bAtSlave = (byte)((Data[0] & 0x40) >> 6) == 1;
                                    if (bAtSlave)
                                    {
                                        faultNodeType = 1;
                                        faultNodePosition = Data[0] & 15;
                                    }
                                }
                                // Only codes 9 to 15, 41 and 42 are accepted from live registers.
                                // For any other value faultCode stays 0, so the result looks the
                                // same as no fault.
                                bool bKnownCode = (Data[1] >= 9 && Data[1] <= 15) || Data[1] == 41 || Data[1] == 42;
                                if (bKnownCode)
                                {
                                    faultCode = Data[1];
                                }
                                else
                                {
                                    // An unrecognised code also clears the location back to -1.
                                    // The method still returns S_OK.
                                    faultNodeType = -1;
                                    faultNodePosition = -1;
                                }
                                return HResult.S_OK;
                            }
                        }
                        else
                        {
                            // No pending fault is a success that leaves the defaults of 0, -1 and
                            // -1.
                            return HResult.S_OK;
                        }
                    }
                    // Reached when either the 0x15 read or the 0x16 read fails; the out values
                    // keep whatever they held at that point.
                    return HResult.E_FAIL;
                }
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Does the same as the HResult version, but takes the master address from the graph,
        /// returns (code, type, position) and accepts more codes. Read failures are not reported
        /// separately: they leave the defaults (0, -1, -1), which match the no-fault result.
        /// </summary>
        public Tuple<int, int, int> A2BGetNetworkLineFaultCode243x()
        {
            var faultCode = 0;
            var faultNodeType = -1;
            var faultNodePosition = -1;
            var Data = new byte[2];
            Int64 val = 0L;

            var masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            // The master I2C address is passed to A2BRead as stored, both for the branch lookup
            // and for the reads.
            var masterAddress = masterNode.oProperties.nMasterI2CAddress;
            var branchIndex = GraphUtility.getBranchIndexByMstrI2CAddr(ADI_A2B_SharedObjects.A2BGraph, (int)masterAddress);
            if (oLineFaultRes[branchIndex].bFaultFound == 1) {
                faultCode = GraphUtility.getInttypeFaultCode(oLineFaultRes[branchIndex].nFaultCode, oLineFaultRes[branchIndex].bCriticalFault, oLineFaultRes[branchIndex].bConcealedFault);
                faultNodeType = ((int)oLineFaultRes[branchIndex].eNodeType == 0) ? 0 : 1;
                faultNodePosition = oLineFaultRes[branchIndex].bNodeID & 255;
            }
            else if (this.A2BRead(masterNode, masterAddress, 0x15, ref Data[0])) {     
                bool bFaultPending = (Data[0] & 0x01) == 1;
                if (bFaultPending) {
                    // Reads 0x16 and 0x17 as two single-byte reads into Data[0] and Data[1]. If
                    // the second read fails, all three values keep their defaults.
                    if (this.A2BRead(masterNode, masterAddress, 0x16, ref Data[0]))
                    {
                        if (this.A2BRead(masterNode, masterAddress, 0x17, ref Data[1]))
                        {
                            bool bAtMaster = (byte)((Data[0] & 0x80) >> 7) == 1;
                            if (bAtMaster)
                            {
                                faultNodeType = 0;
                                faultNodePosition = 0;
                            }
                            else
                            {
                                bool bAtSlave = (byte)((Data[0] & 0x40) >> 6) == 1;
                                if (bAtSlave)
                                {
                                    faultNodeType = 1;
                                    faultNodePosition = (Data[0] & 0x0F);
                                }
                            }
                            // Also accepts 65 to 70 and 80, which the HResult version treats as
                            // unknown and turns into 0.
                            bool bKnownCode = (Data[1] >= 9 && Data[1] <= 15) || Data[1] == 41 || Data[1] == 42 || (Data[1] >= 65 && Data[1] <= 70) || Data[1] == 80;
                            if (bKnownCode)
                            {
                                faultCode = Data[1];
                            }
                            else
                            {
                                faultNodeType = -1;
                                faultNodePosition = -1;
                            }
                        }
                    }
                }
                else
                {
                    return Tuple.Create(faultCode, faultNodeType, faultNodePosition);
                }

            }
            return Tuple.Create(faultCode, faultNodeType, faultNodePosition);
        }

        /// <summary>
        /// Turns the result of A2BGetNetworkLineFaultCode into text: a code-specific decoded
        /// message followed by decoded separators, the node type name and the position.
        /// APISupportCheck runs here and again inside the called method.
        /// </summary>
        public HResult A2BGetNetworkLineFaultStatus(int masterAddress, out string faultDescription)
        {
            faultDescription = "";
            int faultCode = 0;
            int faultNodeType = 0;
            int faultNodePosition = 0;
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                // Compares the HResult with zero. Any other result, including an E_FAIL from a
                // failed register read, ends at the E_FAIL below with faultDescription still
                // empty.
                if (A2BGetNetworkLineFaultCode(masterAddress, out faultCode, out faultNodeType, out faultNodePosition) == 0)
                {
                    // Code 14 is accepted by A2BGetNetworkLineFaultCode but has no case here, so
                    // it falls to default, which appends the number to a generic decoded prefix.
                    switch (faultCode)
                    {
                        case 9:
                            faultDescription = EncodedStrings.Decoder.Decode(219830);
                            break;
                        case 10:
                            faultDescription = EncodedStrings.Decoder.Decode(219904);
                            break;
                        case 11:
                            faultDescription = EncodedStrings.Decoder.Decode(219974);
                            break;
                        case 12:
                            faultDescription = EncodedStrings.Decoder.Decode(220006);
                            break;
                        case 13:
                            faultDescription = EncodedStrings.Decoder.Decode(220078);
                            break;
                        case 15:
                            faultDescription = EncodedStrings.Decoder.Decode(220134);
                            break;
                        case 0x29:
                            faultDescription = EncodedStrings.Decoder.Decode(220176);
                            break;
                        case 0x2a:
                            faultDescription = EncodedStrings.Decoder.Decode(220274);
                            break;
                        // Codes 4, 0x80 and 0x1a are not among the codes accepted from live
                        // registers, so they can only arrive through the stored-result conversion.
                        case 4:
                            faultDescription = EncodedStrings.Decoder.Decode(220368);
                            break;
                        case 0x80:
                            faultDescription = EncodedStrings.Decoder.Decode(220420);
                            break;
                        case 0x1a:
                            faultDescription = EncodedStrings.Decoder.Decode(220470);
                            break;
                        // A code of 0 leaves the text empty, which selects the fixed message below
                        // and omits the location.
                        case 0:
                            break;

                        default:
                            faultDescription = EncodedStrings.Decoder.Decode(220512) + faultCode;
                            break;
                    }
                    // An empty text returns a fixed decoded message without the node type or
                    // position.
                    if (faultDescription == "")
                    {
                        faultDescription = EncodedStrings.Decoder.Decode(220548);
                        return HResult.S_OK;
                    }
                    // Only type 0 selects the first name. Both 1 and -1 select the second; -1
                    // occurs when a known code came with neither location bit set, and then
                    // position -1 is appended.
                    string nodeTypeName = (faultNodeType == 0) ? EncodedStrings.Decoder.Decode(7912) : EncodedStrings.Decoder.Decode(17398);
                    faultDescription = faultDescription + EncodedStrings.Decoder.Decode(220586) + nodeTypeName + EncodedStrings.Decoder.Decode(220616) + faultNodePosition.ToString();
                    return HResult.S_OK;
                }
                return HResult.E_FAIL;
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Builds the same text as the HResult version from the 243x tuple. It always returns a
        /// string, so a failed read produces the same fixed message as no fault.
        /// </summary>
        public string A2BGetNetworkLineFaultStatus243x()
        {
            var faultDescription = "";
            var faultResult = A2BGetNetworkLineFaultCode243x();

            // Adds cases for 0x41 to 0x46 and 80, matching the wider set accepted by
            // A2BGetNetworkLineFaultCode243x.
            switch (faultResult.Item1)
            {
                case 9:
                    faultDescription = EncodedStrings.Decoder.Decode(219830);
                    break;
                case 10:
                    faultDescription = EncodedStrings.Decoder.Decode(219904);
                    break;
                case 11:
                    faultDescription = EncodedStrings.Decoder.Decode(219974);
                    break;
                case 12:
                    faultDescription = EncodedStrings.Decoder.Decode(220006);
                    break;
                case 13:
                    faultDescription = EncodedStrings.Decoder.Decode(220078);
                    break;
                case 15:
                    faultDescription = EncodedStrings.Decoder.Decode(220134);
                    break;
                case 0x29:
                    faultDescription = EncodedStrings.Decoder.Decode(220176);
                    break;
                case 0x2a:
                    faultDescription = EncodedStrings.Decoder.Decode(220274);
                    break;
                case 4:
                    faultDescription = EncodedStrings.Decoder.Decode(220368);
                    break;
                case 0x80:
                    faultDescription = EncodedStrings.Decoder.Decode(220420);
                    break;
                case 0x1a:
                    faultDescription = EncodedStrings.Decoder.Decode(220470);
                    break;
                case 0x41:
                    faultDescription = EncodedStrings.Decoder.Decode(220632);
                    break;
                case 0x42:
                    faultDescription = EncodedStrings.Decoder.Decode(220700);
                    break;
                case 0x43:
                    faultDescription = EncodedStrings.Decoder.Decode(220758);
                    break;
                case 0x44:
                    faultDescription = EncodedStrings.Decoder.Decode(220818);
                    break;
                case 0x45:
                    faultDescription = EncodedStrings.Decoder.Decode(220852);
                    break;
                case 0x46:
                    faultDescription = EncodedStrings.Decoder.Decode(220890);
                    break;
                case 80:
                    faultDescription = EncodedStrings.Decoder.Decode(220930);
                    break;
                case 0:
                    break;

                default:
                    faultDescription = EncodedStrings.Decoder.Decode(220512) + faultResult.Item1;
                    break;
            }
            if (faultDescription == "")
            {
                faultDescription = EncodedStrings.Decoder.Decode(220548);
                return faultDescription;
            }
            // Item2 is the node type and Item3 the position; the same rule applies, so only 0
            // selects the first name.
            string nodeTypeName = (faultResult.Item2 == 0) ? EncodedStrings.Decoder.Decode(7912) : EncodedStrings.Decoder.Decode(17398);
            faultDescription = faultDescription + EncodedStrings.Decoder.Decode(220586) + nodeTypeName + EncodedStrings.Decoder.Decode(220616) + faultResult.Item3.ToString();
            return faultDescription;
        }

        /// <summary>
        /// Passes the numeric result of A2BGetNetworkLineFaultCode through unchanged, reducing any
        /// non-zero HResult from it to E_FAIL.
        /// </summary>
        public HResult A2BGetNetworkLineFaultStatus(int masterAddress, out int faultCode, out int faultNodeType, out int faultNodePosition)
        {
            faultCode = 0;
            faultNodeType = 0;
            faultNodePosition = 0;
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                if (A2BGetNetworkLineFaultCode(masterAddress, out faultCode, out faultNodeType, out faultNodePosition) == 0)
                {
                    return HResult.S_OK;
                }
                return HResult.E_FAIL;
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Accepts a command but does nothing with it: it returns S_OK and leaves resOut as the
        /// caller passed it.
        /// </summary>
        public HResult A2BUserCommand(string command, byte[] paramIn, ref byte[] resOut)
        {
            return HResult.S_OK;
        }

        /// <summary>
        /// Starts the BER test through BertTestStart. A false result becomes E_FAIL; an exception
        /// becomes SCRIPTING_E_ENUMERATION_FAILED without a message box, unlike the
        /// unsupported-master path.
        /// </summary>
        public HResult A2BStartBERTest(int masterAddress, int BERMode)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                try
                {
                    bool bStarted = BertTestStart(masterAddress, BERMode);
                    if (bStarted)
                    {
                        return HResult.S_OK;
                    }
                    return HResult.E_FAIL;
                }
                catch
                {
                    return HResult.SCRIPTING_E_ENUMERATION_FAILED;
                }
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Uses the address of master node 0 from the graph. Any exception, including one from the
        /// lookup, gives false, as a refused start does.
        /// </summary>
        public bool A2BStartBERTest243x(int BERMode)
        {
            try
            {
                var masterAddressByte = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0).oProperties.nMasterI2CAddress;
                var masterAddress = (int)masterAddressByte;
                return this.BertTestStart(masterAddress, BERMode);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same mapping as A2BStartBERTest, using the BertTestStop overload that also takes
        /// BERMode.
        /// </summary>
        public HResult A2BStopBERTest(int masterAddress, int BERMode)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                try
                {
                    bool bStopped = BertTestStop(masterAddress, BERMode);
                    if (bStopped)
                    {
                        return HResult.S_OK;
                    }
                    return HResult.E_FAIL;
                }
                catch
                {
                    return HResult.SCRIPTING_E_ENUMERATION_FAILED;
                }
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Calls the single-argument BertTestStop overload, so BERMode plays no part here.
        /// Exceptions become false with no message box.
        /// </summary>
        public bool A2BStopBERTest243x()
        {
            try
            {
                var masterAddressByte = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0).oProperties.nMasterI2CAddress;
                var masterAddress = (int)masterAddressByte;
                return this.BertTestStop(masterAddress);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the two-argument stop, but uses the BertTestStop overload without a mode.
        /// </summary>
        public HResult A2BStopBERTest(int masterAddress)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                try
                {
                    bool bStopped = BertTestStop(masterAddress);
                    if (bStopped)
                    {
                        return HResult.S_OK;
                    }
                    return HResult.E_FAIL;
                }
                catch
                {
                    return HResult.SCRIPTING_E_ENUMERATION_FAILED;
                }
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// nNodeCount is whatever GetBitErrorCount returns, and BERCount is its out array. S_OK is
        /// returned whatever that count is, and exceptions from GetBitErrorCount are not caught
        /// here.
        /// </summary>
        public HResult A2BGetBERCount(int masterAddress, int BERMode, out uint[] BERCount, out int nNodeCount)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                nNodeCount = GetBitErrorCount(masterAddress, BERMode, out BERCount);
                return HResult.S_OK;
            }
            BERCount = null;
            nNodeCount = 0;
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Returns (counts, node count) from GetBitErrorCount. An exception shows the message box
        /// and yields (null, -1), which callers can test through the -1.
        /// </summary>
        public Tuple<uint[], int> A2BGetBERCount243x(int BERMode)
        {
            // The graph lookup sits outside the try, so an exception thrown there reaches the
            // caller instead of the message box.
            var masterAddressByte = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0).oProperties.nMasterI2CAddress;
            var masterAddress = (int)masterAddressByte;
            try
            {
                uint[] BERCount;
                var nodeCount = this.GetBitErrorCount(masterAddress, BERMode, out BERCount);
                return Tuple.Create(BERCount, nodeCount);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return Tuple.Create((uint[])null, -1);
            }
        }

        /// <summary>
        /// Uses the GetBitErrorCount overload that fills an int array. Its return value is
        /// discarded, so S_OK says nothing about how many entries were filled.
        /// </summary>
        public HResult A2BGetBERCount(int masterAddress, out int[] BERCount)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                this.GetBitErrorCount(masterAddress, out BERCount);
                return HResult.S_OK;
            }
            BERCount = null;
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Writes the value 4 to register 0x12 at masterAddress. Only that write's result decides
        /// S_OK or E_FAIL.
        /// </summary>
        public HResult A2BResetNetwork(int masterAddress)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            if (APISupportCheck(masterNode))
            {
                bool bResetWritten = A2BICRegisterWrite(masterAddress, 0x12, 1, 1, (Int64)4L) == HResult.S_OK;
                if (bResetWritten)
                {
                    return HResult.S_OK;
                }
                return HResult.E_FAIL;
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Writes the same value 4 to register 0x12 through A2BWrite on master node 0. A false
        /// write is turned into an exception so that it shares the message-box path.
        /// </summary>
        public bool A2BResetNetwork243x()
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            // Shifts the stored master address left by one bit; for example, 0x68 becomes 0xD0.
            uint i2cAddress = (uint)masterNode.oProperties.nMasterI2CAddress << 1;
            try
            {
                if (this.A2BWrite(masterNode, i2cAddress, 0x12, 4))
                {
                    return true;
                }
                throw new Exception();
            }
            catch(Exception)
            {
                SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Runs a fixed write sequence. It writes nodeID to master register 1, then 4 to register
        /// 0x12 at busAddress. Next it either writes nodeID - 1 to master register 1 and 0 to
        /// register 9 at busAddress, or, for nodeID 0, writes 0 to register 9 at the master. For
        /// nodeID 2 that is reg1 = 2, bus 0x12 = 4, reg1 = 1, bus reg9 = 0.
        /// </summary>
        public HResult A2BResetSlaveNode(int masterAddress, int busAddress, int nodeID)
        {
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);
            if (APISupportCheck(masterNode))
            {
                bool bWritten = A2BICRegisterWrite(masterAddress, 1, 1, 1, (Int64)nodeID) == HResult.S_OK;
                if (bWritten)
                {
                    // The result of this write is ignored, so a failure here does not stop the
                    // sequence.
                    A2BICRegisterWrite(busAddress, 0x12, 1, 1, (Int64)4L);
                    bool bNotFirstSlave = nodeID != 0;
                    if (bNotFirstSlave)
                    {
                        // Master register 1 is rewritten before the second busAddress write, so
                        // that write happens after the register holds nodeID - 1. Keep this order.
                        bWritten = (A2BICRegisterWrite(masterAddress, 1, 1, 1, (Int64)(nodeID - 1)) == HResult.S_OK);
                        if (bWritten)
                        {
                            // The result of the final write becomes the method's result directly.
                            return A2BICRegisterWrite(busAddress, 9, 1, 1, (Int64)0L);
                        }
                    }
                    else
                    {
                        // For nodeID 0 the final register-9 write goes to the master address
                        // instead of the bus address.
                        return A2BICRegisterWrite(masterAddress, 9, 1, 1, (Int64)0L);
                    }
                }
                // Reached when the first or the second write to master register 1 fails.
                return HResult.E_FAIL;
            }
            SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return HResult.SCRIPTING_E_ENUMERATION_FAILED;
        }

        /// <summary>
        /// Runs the same write sequence as A2BResetSlaveNode, using node addresses from the graph.
        /// Failures of the register-1 writes throw into the catch block, which shows the message
        /// box and returns false. A false from the final register-9 write is returned without a
        /// message box.
        /// </summary>
        public bool A2BResetSlaveNode243x(int nodeID)
        {
            var useHardwareAddress = false;
            // The master lookup key is nodeID & 0xFF00, so any nodeID below 256 looks up master 0;
            // for example, nodeID 3 gives key 0.
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)(nodeID & 0xFF00));
            uint masterI2C = (uint)masterNode.oProperties.nMasterI2CAddress << 1;

            try
            
            {
                // The cast keeps only the low byte of nodeID; for example, 0x0103 is written as
                // 0x03.
                bool bWritten = this.A2BWrite(masterNode, masterI2C, 1, (Byte)nodeID);
                if (bWritten)
                {
                    ADI_A2B_NODE slaveNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);
                    uint slaveI2C = this.slaveWritePrep(slaveNode, ref useHardwareAddress);
                    // The result of the 0x12 write is ignored, as in the HResult version.
                    this.A2BWrite(slaveNode, slaveI2C, 0x12, 4);

                    bool bNotFirstSlave = nodeID != 0;
                    if (bNotFirstSlave)
                    {
                        bWritten = (this.A2BWrite(masterNode, masterI2C, 1, (Byte)(nodeID - 1)));
                        if (bWritten)
                        {
                            return this.A2BWrite(slaveNode, slaveI2C, 9, (Byte)0);
                        }
                        // A failed rewrite of register 1 skips the final write and goes to the
                        // message box.
                        throw new Exception();
                    }
                    // For nodeID 0 the register-9 write goes to the master's shifted address
                    // rather than the slave's.
                    return this.A2BWrite(masterNode, masterI2C, 9, (Byte)0);
                }
                throw new Exception();
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(EncodedStrings.Decoder.Decode(219664), EncodedStrings.Decoder.Decode(219708), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

        }
    }
}
