/*
 * Exposes an A2B device to scripts through three kinds of calls: bus bandwidth figures, register
 * reads and writes, and exports of bus configuration files. Bandwidth calls find the master or a
 * slave node in A2BGraphNodes. They either run BwCalc over the whole graph or scale one node's
 * BWInfo counts. Register calls build a Package from an address, a byte count and an address
 * width, then hand it to Write or Read, or to A2BPeriWrite or A2BPeriRead for devices behind a
 * slave node. Most calls turn failures into an HResult code, false or null, and several also show
 * a modal error box. Stack_interface wraps native stack calls that check the connection and pass
 * message buffers.
 */
namespace A2B
{
    using System;
    using System.Windows.Forms;
    using Analog.BaseLib.IC;
    using Analog.BaseLib.Channel;
    using Analog.SStudioScripting;
    using Analog.Logging;
    using ADICtrls;
    using A2BAnalyzer;
    using A2B.NodeProperties;
    using A2B.calc;

    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        #region Public methods — IA2BScripted

        #region Bandwidth API
        /// <summary>
        /// Network bandwidth with HResult status. It finds the master node at index 0, keeps only
        /// nodes that pass APISupportCheck, and runs BwCalc over the whole graph. The four summary
        /// factors go out in a fixed order: max bus activity, required idle, actual idle and
        /// utilization. masterAddress is not read, so the result does not depend on it.
        /// </summary>
        public HResult A2BGetNetworkBandwidthUsage(int masterAddress, out double[] usage)
        {
            // An out parameter must be assigned on every path, and allocating it first gives
            // callers a zero-filled array of length 4 on the failure returns.
            usage = new double[4];
            BwCalc bwc = new BwCalc();

            //this is a total network usage for AD243X(so upstream and downstream are the same).
            //However for AD2410 USB2ANALYZER app there is seperate parameter for 
            //upstream/downstream network bandwidth, and we would rather see both numbers as
            //they are independent of each other
            int nMidx = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, 0);
            // This lookup and cast sit outside the try block, so an exception here goes straight
            // to the script caller instead of becoming E_FAIL.
            ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[nMidx];

            // Nodes for which IsDemeter is true fail the check and get the error box plus E_FAIL;
            // every other node is computed below.
            if (APISupportCheck(pNode))
            {
                try
                {
                    // ComputeBw fills BwSummary, and the four reads below depend on it having run
                    // first.
                    bwc.ComputeBw(A2BGraphNodes, pNode);
                    usage[0] = bwc.BwSummary.MaxBusActivityFactor;
                    usage[1] = bwc.BwSummary.ReqBusIdleFactor;
                    usage[2] = bwc.BwSummary.ActualIdleFactor;
                    usage[3] = bwc.BwSummary.BwUtilFactor;
                    // The literal 0 converts implicitly to the HResult enum, as C# allows for
                    // constant zero; the other returns use named members.
                    return 0;
                }
                catch (Exception e)
                {
                    // A failure during computation returns E_FAIL with no message box, unlike the
                    // unsupported branch. usage keeps whatever was copied before the throw.
                    return HResult.E_FAIL;
                }
            }
            else
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HResult.E_FAIL;
            }
        }

        /// <summary>
        /// Same computation as the HResult version, but without APISupportCheck, so nodes of every
        /// kind are computed. The node lookup is inside the try, so any failure, lookup included,
        /// shows the error box and returns the array as it stood, with zeros wherever nothing was
        /// copied.
        /// </summary>
        public double[] A2BGetNetworkBandwidthUsage243x()
        {
            double[] usage = new double[4];
            BwCalc bwc = new BwCalc();
            try
            {
                int nMidx = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, 0);
                ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[nMidx];
                bwc.ComputeBw(A2BGraphNodes, pNode);
                usage[0] = bwc.BwSummary.MaxBusActivityFactor;
                usage[1] = bwc.BwSummary.ReqBusIdleFactor;
                usage[2] = bwc.BwSummary.ActualIdleFactor;
                usage[3] = bwc.BwSummary.BwUtilFactor;
                return usage;

            }
            catch (Exception e)
            {
                // Every failure shows this same text, so a graph lookup or calculation error looks
                // like an unsupported command to the user.
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return usage;
            }
        }

        /// <summary>
        /// Per-node bandwidth with HResult status. It finds the slave node for nodeID and converts
        /// its four BWInfo slot counts to Mbps at a fixed 48 kHz rate, in the order downstream B,
        /// upstream B, downstream A, upstream A. masterAddress and busAddress are not read.
        /// </summary>
        public HResult A2BGetNodeBandwidthUsage(int masterAddress, int busAddress, int nodeID, out double[] usage)
        {
            usage = new double[4];

            // The high byte is always zero because 0 << 8 is 0, so id is nodeID cut to 16 bits;
            // for example, nodeID 3 gives 0x0003.
            System.UInt16 id = (System.UInt16)(0 << 8 | nodeID);
            int nSindx = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, id);
            // Outside the try, so a failed index lookup or cast goes to the caller as an exception
            // rather than E_FAIL.
            ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[nSindx];

            if (APISupportCheck(pNode))
            {
                try
                {
                    //APIs return bandwidths in Mbps relative to sampleRate=48kHz (this multiplication factor is  fixed)
                    //DLL members represent slots/superframe and needs to be recalculated in a network-independent manner 
                    usage[0] = (double)pNode.BWInfo.nDwnBWB * 48 / 1000;
                    usage[1] = (double)pNode.BWInfo.nUpBWB * 48 / 1000;
                    usage[2] = (double)pNode.BWInfo.nDwnBWA * 48 / 1000;
                    usage[3] = (double)pNode.BWInfo.nUpBWA * 48 / 1000;
                    return 0;
                }
                catch (Exception e)
                {
                    return HResult.E_FAIL;
                }
            }
            else
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HResult.E_FAIL;
            }
        }

        /// <summary>
        /// Same conversion as the HResult version, without APISupportCheck. The lookup is inside
        /// the try here, so an unknown nodeID shows the error box and returns four zeros.
        /// </summary>
        public double[] A2BGetNodeBandwidthUsage243x(int nodeID)
        {
            double[] usage = new double[4];
            try
            {
                System.UInt16 id = (System.UInt16)(0 << 8 | nodeID);
                int nSindx = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, id);
                ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[nSindx];

                usage[0] = (double)pNode.BWInfo.nDwnBWB * 48 / 1000;
                usage[1] = (double)pNode.BWInfo.nUpBWB * 48 / 1000;
                usage[2] = (double)pNode.BWInfo.nDwnBWA * 48 / 1000;
                usage[3] = (double)pNode.BWInfo.nUpBWA * 48 / 1000;
                return usage;
            
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return usage;
            }
        }
        #endregion

        #region ICRegWrite/Read

        /// <summary>
        /// Writes a register from a long value. The value is split into bytes most significant
        /// first across the buffer the Package constructor sized from writeNumberBytes. Write
        /// decides success, and any exception while building or writing becomes E_FAIL.
        /// </summary>
        public HResult A2BICRegisterWrite(int deviceAddress, int writeAddress, int writeNumberBytes, int addrWidth, long dataToWrite)
        {
            try
            {
                Package pkg = new Package(this, null, (uint)writeAddress, writeNumberBytes);
                pkg.mode = 0;
                // Moves the 7-bit device address into the upper bits of a byte, leaving bit 0 for
                // read/write; for example, 0x68 becomes 0xD0.
                pkg.deviceAddress = deviceAddress << 1;
                pkg.RegisterByteLength = addrWidth;

                //recover data
                writeNumberBytes = pkg.values.Length;
                for (int i = 0; i < writeNumberBytes; i++)
                {
                    // Fills from the last byte backwards. For 0x1234 with two bytes, values[1] =
                    // 0x34 and then values[0] = 0x12. Bits above the buffer length are dropped.
                    pkg.values[writeNumberBytes - 1 - i] = (byte)(dataToWrite & 0xFF);
                    dataToWrite >>= 8;
                }

                // Three outcomes: S_OK when Write reports success, S_FALSE when it returns false,
                // and E_FAIL from the catch when anything throws.
                if (Write(pkg))
                {
                    return HResult.S_OK;
                }
                else
                {
                    return HResult.S_FALSE;
                }
            }
            catch (Exception e)
            {
                return HResult.E_FAIL;
            }
        }

        /// <summary>
        /// Byte-array form of the register write. The caller's array replaces the buffer the
        /// constructor made, so the caller supplies the bytes in the order they are to be sent.
        /// </summary>
        public HResult A2BICRegisterWrite(int deviceAddress, int writeAddress, int writeNumberBytes, int addrWidth, byte[] dataToWrite)
        {
            try
            {
                Package pkg = new Package(this, null, (uint)writeAddress, writeNumberBytes);
                pkg.mode = 0;
                pkg.values = dataToWrite;
                pkg.deviceAddress = deviceAddress << 1;
                pkg.RegisterByteLength = addrWidth;

                if (Write(pkg))
                {
                    return HResult.S_OK;
                }
                else
                {
                    return HResult.S_FALSE;
                }
            }
            catch (Exception e)
            {
                return HResult.E_FAIL;
            }
        }

        /// <summary>
        /// Reads a register into a long. There is no try block here, so exceptions from Package or
        /// Read reach the caller. A null result from Read gives S_FALSE with dataRead left at 0.
        /// </summary>
        public HResult A2BICRegisterRead(int deviceAddress, int readAddress, int readNumberBytes, int addrWidth, out long dataRead)
        {
            dataRead = 0;
            Package pkg = new Package(this, null, (uint)readAddress, readNumberBytes);
            pkg.deviceAddress = deviceAddress << 1;
            pkg.RegisterByteLength = addrWidth;

            if (Read(pkg) == null)
            {
                return HResult.S_FALSE;
            }
            else
            {
                // Builds the value most significant byte first: {0x12, 0x34} gives 0x1234. With
                // more than 8 bytes, the earliest bytes are shifted out of the long.
                foreach (byte b in pkg.values)
                {
                    dataRead <<= 8;
                    dataRead |= b;
                }
                return HResult.S_OK;
            }
        }

        /// <summary>
        /// Byte-array form of the register read. dataRead is cleared first, so on S_FALSE the
        /// caller holds null and not its old array. On success it receives the package's own values
        /// array.
        /// </summary>
        public HResult A2BICRegisterRead(int deviceAddress, int readAddress, int readNumberBytes, int addrWidth, ref byte[] dataRead)
        {
            dataRead = null;
            Package pkg = new Package(this, null, (uint)readAddress, readNumberBytes);
            pkg.deviceAddress = deviceAddress << 1;
            pkg.RegisterByteLength = addrWidth;

            if (Read(pkg) == null)
            {
                return HResult.S_FALSE;
            }
            else
            {
                dataRead = pkg.values;
                return HResult.S_OK;
            }
        }
        #endregion

        #region Peripheral control via ICreg
        /// <summary>
        /// Same steps as the byte-array A2BICRegisterWrite, but addrWidth comes before writeAddress
        /// in the parameter list, so arguments in the other overload's order land in the wrong
        /// fields.
        /// </summary>
        public HResult A2BPeriICRegisterWrite(int deviceAddress, int addrWidth, int writeAddress, int writeNumberBytes, byte[] dataToWrite)
        {
            try
            {
                Package pkg = new Package(this, null, (uint)writeAddress, writeNumberBytes);
                pkg.mode = 0;
                pkg.values = dataToWrite;
                pkg.deviceAddress = deviceAddress << 1;
                pkg.RegisterByteLength = addrWidth;

                if (Write(pkg))
                {
                    return HResult.S_OK;
                }
                else
                {
                    return HResult.S_FALSE;
                }
            }
            catch (Exception e)
            {
                return HResult.E_FAIL;
            }
        }

        /// <summary>
        /// Long-value peripheral write. It packs bytes most significant first exactly like the long
        /// A2BICRegisterWrite, with the same three-way result, and takes its parameters in the
        /// peripheral order, addrWidth second.
        /// </summary>
        public HResult A2BPeriICRegisterWrite(int deviceAddress, int addrWidth, int writeAddress, int writeNumberBytes, long dataToWrite)
        {
            try
            {
                Package pkg = new Package(this, null, (uint)writeAddress, writeNumberBytes);
                pkg.mode = 0;
                pkg.deviceAddress = deviceAddress << 1; //shift for write bit
                pkg.RegisterByteLength = addrWidth;

                //recover data
                writeNumberBytes = pkg.values.Length;
                for (int i = 0; i < writeNumberBytes; i++)
                {
                    pkg.values[writeNumberBytes - 1 - i] = (byte)(dataToWrite & 0xFF);
                    dataToWrite >>= 8;
                }

                if (Write(pkg))
                {
                    return HResult.S_OK;
                }
                else
                {
                    return HResult.S_FALSE;
                }
            }
            catch (Exception e)
            {
                return HResult.E_FAIL;
            }
        }

        /// <summary>
        /// Peripheral read into a byte array. busAddress is shifted into the device address the
        /// same way as the other calls; on success the result falls through to S_OK after taking
        /// pkg.values.
        /// </summary>
        public HResult A2BPeriICRegisterRead(int busAddress, int addrWidth, int readAddress, int readNumberBytes, ref byte[] dataRead)
        {
            dataRead = null;
            Package pkg = new Package(this, null, (uint)readAddress, readNumberBytes);
            pkg.deviceAddress = busAddress << 1; //shift for read bit
            pkg.RegisterByteLength = addrWidth;

            if (Read(pkg) == null)
            {
                return HResult.S_FALSE;
            }
            else
            {
                dataRead = pkg.values;
            }
            return HResult.S_OK;
        }

        /// <summary>
        /// Peripheral read into a long, assembled most significant byte first as in
        /// A2BICRegisterRead; there is no try, so exceptions reach the caller.
        /// </summary>
        public HResult A2BPeriICRegisterRead(int busAddress, int addrWidth, int readAddress, int readNumberBytes, out long dataRead)
        {
            dataRead = 0;
            Package pkg = new Package(this, null, (uint)readAddress, readNumberBytes);
            pkg.deviceAddress = busAddress << 1; //shift for read bit
            pkg.RegisterByteLength = addrWidth;

            if (Read(pkg) == null)
            {
                return HResult.S_FALSE;
            }
            else
            {
                foreach (byte b in pkg.values)
                {
                    dataRead <<= 8;
                    dataRead |= b;
                }
            }
            return HResult.S_OK;
        }
        #endregion

        #region Peripheral control via API
        /// <summary>
        /// I2C write to a device behind a slave node. It finds the node in the shared graph,
        /// prepares the slave, and picks the connected device whose I2C address matches
        /// chipAddress. A second prep yields the request address, then the register width is sized
        /// from regAddr and the data goes out as an atomic A2BPeriWrite. Any failure shows the
        /// error box and returns false.
        /// </summary>
        public bool A2BPeriI2CRegWrite243x(int nodeID, int chipAddress, int regAddr, Byte[] dataToWrite)
        {
            bool rv = false;
            Package requestPkg;
            UInt32 dummy = 0;

            //Need to find specific Node's channel
            RALDAREN_A2B_CONNECTED_DEVICE connectedParent = new RALDAREN_A2B_CONNECTED_DEVICE();
            // The lookup and cast run before the try, so a failure here reaches the caller as an
            // exception instead of returning false.
            ADI_A2B_NODE parentNode = (ADI_A2B_NODE)GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);

            try
            {
                // rv is passed by ref to slaveWritePrep, but it is overwritten by A2BPeriWritePrep
                // before it is tested, so only that later result decides whether to go on.
                slaveWritePrep(parentNode, ref rv);

                // If no connected device has a matching I2C address, the loop leaves the last
                // device in the list, or the default device when the list is empty; the write
                // fails below unless that device has the address asked for.
                for (int i = 0; i < parentNode.nConnectedToCount; i++)
                {
                    connectedParent = (RALDAREN_A2B_CONNECTED_DEVICE)parentNode.nConnectedTo[i];
                    if (connectedParent.nI2CAddress == (ushort)chipAddress)
                    {
                        break;
                    }
                }

                // Blocks the calling thread for a fixed 20 ms between the slave prep and the
                // peripheral prep.
                System.Threading.Thread.Sleep(20);
                // The prep call puts the address used for the peripheral request into dummy; when
                // it fails, or the device is not the one asked for, nothing is sent.
                rv = A2BPeriWritePrep(parentNode, connectedParent, ref dummy, (uint)nodeID);
                if (!rv || connectedParent.nI2CAddress != (ushort)chipAddress)
                {
                    // This bare exception lands in the catch below, which reports it with the same
                    // unsupported-command message and returns false.
                    throw new Exception();
                }

                requestPkg = new Package(this, this, null);

                requestPkg.deviceAddress = (int)dummy;

                // The register width is the fewest bytes that hold regAddr: 0x7F gives 1, 0x1234
                // gives 2, 0x12345 gives 3, and anything larger gives 4. A negative regAddr passes
                // the first test and gets 1 byte, while the uint cast below keeps all 32 bits.
                if (regAddr <= (int)0xFFFF)                     //number of non zero bytes to carry register
                {
                    if (regAddr <= (int)0xFF)
                    {
                        requestPkg.RegisterByteLength = 1;
                    }
                    else
                    {
                        requestPkg.RegisterByteLength = 2;
                    }
                }
                else if (regAddr <= (int)0xFFFFFF)
                {
                    requestPkg.RegisterByteLength = 3;
                }
                else
                {
                    requestPkg.RegisterByteLength = 4;
                }
                requestPkg.address = (uint)regAddr;
                // The next line swaps in the caller's own array, so that array is what gets sent.
                // A null dataToWrite throws at .Length and ends in the catch with false.
                requestPkg.values = new byte[dataToWrite.Length];
                requestPkg.values = dataToWrite;
                requestPkg.mode = 0;

                //Execute the write command which is now set the desired register value of slave chip
                return A2BPeriWrite(requestPkg, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, (uint)nodeID, 0, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, null);


            }
            catch (Exception e)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// I2C read from a device behind a slave node, following the same device search, 20 ms
        /// pause and prep check as the I2C write. On success it returns requestPkg.values after
        /// A2BPeriRead; on any failure it shows the error box and returns null.
        /// </summary>
        public Byte[] A2BPeriI2CRegRead243x(int nodeID, int chipAddress, int regAddr)
        {
            Package requestPkg;
            bool rv = false;
            Byte[] dataRead = null;
            UInt32 dummy = 0;

            //Need to find specific Node's channel
            RALDAREN_A2B_CONNECTED_DEVICE connectedParent = new RALDAREN_A2B_CONNECTED_DEVICE();
            ADI_A2B_NODE parentNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);

            try
            {
                slaveWritePrep(parentNode, ref rv);

                for (int i = 0; i < parentNode.nConnectedToCount; i++)
                {
                    connectedParent = (RALDAREN_A2B_CONNECTED_DEVICE)parentNode.nConnectedTo[i];
                    if (connectedParent.nI2CAddress == (ushort)chipAddress)
                    {
                        break;
                    }
                }

                System.Threading.Thread.Sleep(20);
                rv = A2BPeriWritePrep(parentNode, connectedParent, ref dummy, (uint)nodeID);
                if (!rv || connectedParent.nI2CAddress != (ushort)chipAddress)
                {
                    throw new Exception();
                }

                requestPkg = new Package(this, this, null);
                requestPkg.deviceAddress = (int)dummy;
                if (regAddr <= (int)0xFFFF)
                {
                    if (regAddr <= (int)0xFF)
                    {
                        requestPkg.RegisterByteLength = 1;
                    }
                    else
                    {
                        requestPkg.RegisterByteLength = 2;
                    }
                }
                else if (regAddr <= 0xFFFFFF)
                {
                    requestPkg.RegisterByteLength = 3;
                }
                else
                {
                    requestPkg.RegisterByteLength = 4;
                }
                requestPkg.address = (uint)regAddr;
                // A 4-byte buffer is handed to A2BPeriRead, and the returned array is whatever
                // requestPkg.values holds once the call completes.
                requestPkg.values = new byte[4];

                rv = A2BPeriRead(requestPkg, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, (uint)nodeID, 0, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, null);

                if (rv)
                {
                    dataRead = requestPkg.values;
                    return dataRead;
                }
                else
                {
                    // A false result from A2BPeriRead is turned into an exception, so it ends with
                    // the error box and a null return like every other failure.
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dataRead;
            }
        }

        /// <summary>
        /// SPI write to a peripheral on a slave node. ss becomes the byte slave select and mode
        /// becomes the peripheral transfer mode. The register width is sized from regAddr as in the
        /// I2C calls. Unlike the SPI read, there is no IsDemeter gate here.
        /// </summary>
        public bool A2BPeriSPIRegWrite243x(int nodeID, int ss, int mode, int regAddr, Byte[] dataToWrite)
        {
            bool rv = false;
            Package requestPkg = new Package(this, this, null);

            ADI_A2B_NODE parentNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);
            try
            {
                requestPkg.deviceAddress = 0;                     //deviceAddress field is ignored for SPI
                if (regAddr <= (int)0xFFFF)                       //number of non zero bytes to carry register
                {
                    if (regAddr <= (int)0xFF)
                    {
                        requestPkg.RegisterByteLength = 1;
                    }
                    else
                    {
                        requestPkg.RegisterByteLength = 2;
                    }
                }
                else if (regAddr <= (int)0xFFFFFF)
                {
                    requestPkg.RegisterByteLength = 3;
                }
                else
                {
                    requestPkg.RegisterByteLength = 4;
                }

                if (dataToWrite.Length == 1 && dataToWrite[0] == 0x06)                      //SPI WRITE EN
                {
                    // A one-byte payload of 0x06 overrides the width chosen above with zero, so
                    // that case carries no register address bytes.
                    requestPkg.RegisterByteLength = 0;
                }
                requestPkg.address = (uint)regAddr;
                requestPkg.values = new byte[dataToWrite.Length];
                requestPkg.values = dataToWrite;
                requestPkg.spiCmdWidth = 0;                     //SPI width is ignored for SPI I/F
                // Both SPI calls put the same fixed parameterName on the request package.
                requestPkg.parameterName = "ADS5401GRE2101";

                // A false result is turned into an exception, so both a failed transfer and a real
                // error end in the catch with the message box and false.
                rv = A2BPeriWrite(requestPkg, RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI, (uint)nodeID, (byte)ss, (RALDAREN_A2B_PERI_PRM_MODE)mode, null);
                if (rv)
                {
                    return rv;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rv = false;
                return rv;
            }
        }

        /// <summary>
        /// SPI read from a peripheral on a slave node. It first requires IsDemeter to be true, the
        /// opposite of what APISupportCheck accepts, then builds the request like the SPI write and
        /// returns requestPkg.values on success or null after an error box.
        /// </summary>
        public Byte[] A2BPeriSPIRegRead243x(int nodeID, int ss, int mode, int regAddr)
        {
            Byte[] dataRead = null;
            Package requestPkg = new Package(this, this, null);

            ADI_A2B_NODE parentNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);
            // This handler catches only NotSupportedException, so any other exception from the
            // node check, such as a null node, goes to the caller.
            try
            {
                if (!parentNode.IsDemeter())
                {
                    throw new NotSupportedException();
                }
            }
            catch (NotSupportedException)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dataRead;
            }
            try
            {

                requestPkg.deviceAddress = 0;                     //deviceAddress field is ignored for SPI
                if (regAddr <= (int)0xFFFF)                       //number of non zero bytes to carry register
                {
                    if (regAddr <= (int)0xFF)
                    {
                        requestPkg.RegisterByteLength = 1;
                    }
                    else
                    {
                        requestPkg.RegisterByteLength = 2;
                    }
                }
                else if (regAddr <= (int)0xFFFFFF)
                {
                    requestPkg.RegisterByteLength = 3;
                }
                else
                {
                    requestPkg.RegisterByteLength = 4;
                }
                requestPkg.address = (uint)regAddr;
                // A 4-byte buffer is handed to A2BPeriRead; the caller gets the package's values
                // array as it stands after the call.
                requestPkg.values = new byte[4];

                requestPkg.parameterName = "ADS5401GRE2101";
                requestPkg.spiCmdWidth = 0;                       //SPI width is ignored for SPI I/F

                if (A2BPeriRead(requestPkg, RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI, (uint)nodeID, (byte)ss, (RALDAREN_A2B_PERI_PRM_MODE)mode, null))
                {
                    dataRead = requestPkg.values;
                    return dataRead;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dataRead;
            }
        }
        #endregion

        #region Supporting functions --unique
        //API 2.0 compliance checker
        public bool APISupportCheck(ADI_A2B_NODE pNode)
        {
            // Used by the two HResult bandwidth calls: nodes reporting IsDemeter are rejected, and
            // every other node passes, so the result is simply the negation of IsDemeter.
            if (pNode.IsDemeter())
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #endregion

        #region Export
        /// <summary>
        /// Exports the current busConfig configurations to a c file.
        /// </summary>
        /// <param name="bcfCFileName">full file name of the bcf file</param>
        /// <param name="bcfVersion">version of the BCF c file format</param>
        /// <param name="optimizeForMemory">Specify if optimization for memory is to be performed</param>
        /// <param name="bcfCompressed">Specify the BCF should output only non-zero values (enabled),
        ///                             or should output all values (default - disabled)
        ///</param>
        /// <returns><c>true</c> if the save is sucessful</returns>
        public bool A2BExportBusConfigCFile(string bcfCFileName, string bcfVersion, bool optimizeForMemory, bool bcfCompressed)
        {
            // Every export wrapper follows one pattern: call the exporter, catch any exception,
            // show the error box, and return the exporter's result or false.
            bool rv = false;
            try
            {
                // rv stays false if the exporter throws. A false return therefore means either
                // that the exporter reported failure or that it threw, and only a throw shows the
                // message.
                rv = ExportBusConfigCFile(bcfCFileName, bcfVersion, optimizeForMemory, bcfCompressed);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;
        }

        /// <summary>
        /// Exports the current busConfig configurations to a bin file.
        /// </summary>
        /// <param name="bcfDatFileName">full file name of the dat file to be exported</param>
        /// <returns><c>true</c> if the save was sucessful</returns>
        public bool A2BExportBusConfigDatFile(string bcfDatFileName, bool streamInfoEnable)
        {
            bool rv = false;
            try
            {
                // streamInfoEnable is passed straight to the exporter; the wrapper adds only the
                // exception handling.
                rv = ExportBusConfigDatFile(bcfDatFileName, streamInfoEnable);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;
        }

        /// <summary>
        /// Exports the current busConfig configurations to a xml file.
        /// </summary>
        /// <param name="projectName">project name to be included in xml trailer</param>
        /// <param name="bcfXMLFileName">full file name of the bcf xml file to store the data</param>
        /// <param name="bcfVersion">version of the BCF file format</param>
        /// <param name="optimizeForMemory">Specify if optimization for memory is to be performed</param>
        /// <param name="bcfCompressed">Specify the BCF should output only non-zero values (enabled),
        ///                             or should output all values (default - disabled)
        ///</param>
        /// <returns><c>true</c> if the save is sucessful</returns>
        public bool A2BExportBusConfigXMLFile(string projectName, string bcfXMLFileName, string bcfVersion, bool optimizeForMemory, bool bcfCompressed)
        {
            bool rv = false;
            try
            {
                // projectName comes first here, ahead of the file name, unlike the C-file export,
                // which starts with the file name.
                rv = ExportBusConfigXMLFile(projectName, bcfXMLFileName, bcfVersion, optimizeForMemory, bcfCompressed);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;
        }


        /// <summary>
        /// Exports the command list to c based xml file
        /// </summary>
        /// <param name="cmdListXMLFileName">Command list XMLfile name</param>
        /// <param name="sVerion">xml version</param>
        /// <param name="includeModifiedRegister">Specify if xml should include  modified registers</param>
        /// <param name="includePeriphConfigData">Specify if xml should include  peripheral Configurations</param>
        /// <param name="optimizeForMemory">Specify if optimization for memory is to be performed</param>
        /// <returns><c>true</c> returned if successful</returns>
        public bool A2BExportCommandListXMLFile(string cmdListXMLFileName, string sVerion, bool includeModifiedRegister, bool includePeriphConfigData, bool optimizeForMemory)
        {
            bool rv = false;
            try
            {
                // The version string and both include flags go to the exporter unchanged.
                rv = ExportCommandListXMLFile(cmdListXMLFileName, sVerion, includeModifiedRegister, includePeriphConfigData, optimizeForMemory);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;

        }

        /// <summary>
        /// Exports the command list to h based xml file
        /// </summary>
        /// <param name="cmdListHFileName">Command list file name</param>
        /// <param name="sVerion">xml version</param>
        /// <param name="includeModifiedRegister">Specify if xml should include  modified registers</param>
        /// <param name="includePeriphConfigData">Specify if xml should include  peripheral Configurations</param>
        /// <param name="optimizeForMemory">Specify if optimization for memory is to be performed</param>
        /// <returns><c>true</c> returned if successful</returns>
        public bool A2BExportCommandListHFile(string cmdListHFileName, string sVerion, bool includeModifiedRegister, bool includePeriphConfigData, bool optimizeForMemory)
        {
            bool rv = false;
            try
            {
                // Takes the same arguments in the same order as the command-list XML export and
                // differs only in the exporter it calls.
                rv = ExportCommandListHFile(cmdListHFileName, sVerion, includeModifiedRegister, includePeriphConfigData, optimizeForMemory);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;
        }



        /// <summary>
        /// Exports the node configurations to an XML file.
        /// </summary>
        /// <param name="sNodeConfigXMLName">The full file name of the XML file to save</param>
        /// <returns><c>true</c> if the save was sucessful</returns>
        public bool A2BExportMasterNodeConfigXMLFile(string  sNodeConfigXMLName)
        {
            bool rv = false;

            try
            {
                // Takes only a file name; which master node gets exported is left to the exporter.
                rv = ExportMasterNodeConfigXMLFile(sNodeConfigXMLName);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;
        }


        /// <summary>
        /// Exports the node configurations to an XML file.
        /// </summary>
        /// <param name="sNodeConfigXMLName">The full file name of the XML file to save</param>
        /// <returns><c>true</c> if the save was sucessful</returns>
        public bool A2BExportSlaveNodeConfigXMLFile(string sNodeConfigXMLName,ushort nSlaveNodeId)
        {
            bool rv = false;

            try
            {
                // nSlaveNodeId picks the slave node and is passed to the exporter unchanged.
                rv = ExportSlaveNodeConfigXMLFile(sNodeConfigXMLName,nSlaveNodeId);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rv;

        }
        #endregion



        #region Additional helper functions

        /// <summary>
        /// Holds a name with an unsigned index. The default constructor gives an empty name and
        /// index 0, and both properties can be changed after construction.
        /// </summary>
        private class NameIndex
        {
            private string _name;
            private System.UInt32 _index;

            public NameIndex()
            {
                _name = "";
                _index = 0;
            }
            public NameIndex(string Name, System.UInt32 Index)
            {
                _name = Name;
                _index = Index;
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            public System.UInt32 Index
            {
                get { return _index; }
                set { _index = value; }
            }
        }
        #endregion
    }
    #region Additional classes for stack interface
    /// <summary>
    /// Thin wrapper over the native stack calls. The constructor records the connection status, and
    /// the two message methods pass a caller-supplied buffer to the native side.
    /// </summary>
    public class Stack_interface
    {
        /// <summary>
        /// Holds the native connection call's result, or 0 when that call threw.
        /// </summary>
        public int ConnectionStatus;

        public Stack_interface()
        {
            try
            {
                // Any exception from the native call, whatever its cause, is swallowed here and
                // leaves the status at 0 instead of failing construction.
                ConnectionStatus = UnsafeNativeA2BStackMethods.a2b_stack_Connection();
            }
            catch (Exception e)
            {
                ConnectionStatus = 0;
            }
        }
        /// <summary>
        /// Hands aMsg to the native adi_a2b_MsgFromSS. True means only that the call did not throw;
        /// the native result is not inspected.
        /// </summary>
        public bool msg_write(byte[] aMsg)
        {
            try
            {
                UnsafeNativeA2BStackMethods.adi_a2b_MsgFromSS(aMsg);
            }
            catch
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hands the caller's buffer to the native adi_a2b_MsgToSS. False with an error box if the
        /// call throws, and true otherwise, whatever the buffer then contains.
        /// </summary>
        public bool msg_read(byte[] aMsg)
        {
            try
            {
                UnsafeNativeA2BStackMethods.adi_a2b_MsgToSS(aMsg);
            }
            catch
            {
                SigmaMessageBox.Show("Function or command is not supported by this version of the GUI application.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

    }
    #endregion
}
