/*
 * Sends per-node register settings to A2B transceivers, either by writing them one byte at a time
 * or, when bLogCommand is set, by recording each write in commandInfo instead. Each of the three
 * methods builds a single Package aimed at the given address shifted left one bit. It then reuses
 * that package for every register, overwriting the value byte, register address and label before
 * each step. Values are read from the register tables in the node's oProperties. In write mode a
 * failed write ends the sequence and false is returned; in log mode nothing is sent and the
 * methods return true.
 */
using System;
using A2B.NodeProperties;
using Analog.SStudioScripting;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using System.Drawing;
using System.ComponentModel;
using static Communications.ROMGenerate;
using ADICtrls;

namespace A2B
{
    public partial class AD2410
    {

        #region Public Interfaces
        /// <summary>
        /// Writes the node's TXACTL and TXBCTL tuning values to registers 46 and 48 of the device
        /// at pSlaveAddr, labelled as transmitters A and B. It returns false early if the first
        /// write fails, and otherwise returns the result of the second write; in log mode both
        /// writes are queued and true is returned.
        /// </summary>
        public bool ad243xSlaveConfig(ref ADI_A2B_NODE pNode, byte pSlaveAddr)
        {
            bool ret = true;

            Package oPackage = new Package(this, this, null);
            // Two display names are looked up for the same node ID, one for the master type and
            // one for the slave type; this method labels its writes with the slave-type name.
            string nodeName = getNodeNameFromID(pNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string slaveName = getNodeNameFromID(pNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            // The byte is shifted left one bit, so 0x10 becomes 0x20; because the shift is done in
            // int, an input above 0x7F gives a value above 0xFF.
            oPackage.deviceAddress = pSlaveAddr << 1;

            //Disable Transmitters
            oPackage.RegisterByteLength = 1;
            // Every register step below shares this one-byte buffer and only replaces element 0,
            // which matches the one-byte register length set just above.
            oPackage.values = new byte[1];
            // The (byte) cast keeps only the low eight bits of the stored tuning value.
            oPackage.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
            oPackage.address = 46;
            oPackage.parameterName = "SYS.17 " + slaveName + ": Disable a2b Transmitter A";
            oPackage.mode = 0;

            // With logging off, the register is written right away and a failure ends the method;
            // with logging on, nothing is sent, the label is swapped for a dotted path and the
            // write is queued in commandInfo under the node name.
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                // The dotted name replaces the numbered display label only for the queued command;
                // the next step sets a fresh label anyway.
                oPackage.parameterName = "a2b.Transmitter A.Transmitter Enable";
                commandInfo.AddCommand("Write", oPackage, 1, slaveName);
            }

            //Disable Transmitters
            oPackage.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
            oPackage.address = 48;
            oPackage.parameterName = "SYS.18 " + slaveName + ": Disable a2b Transmitter B";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                // This is the last step, so its result becomes the return value without a separate
                // early return.
                ret = Write(oPackage);
            }
            else
            {
                oPackage.parameterName = "a2b.Transmitter B.Transmitter Enable";
                commandInfo.AddCommand("Write", oPackage, 1, slaveName);
            }

            return ret;
        }

        /// <summary>
        /// Configures the node at the master address in this order: both clock settings, the eight
        /// GPIO routing masks, output inversion, pin enable and I2SRRCTL. For Chiron nodes only, it
        /// then writes the two transmitter registers. It stops at the first failed write, except
        /// the last one, whose result is returned.
        /// </summary>
        public bool ad242xMasterConfig(ref ADI_A2B_NODE pNode, byte pMasterAddr)
        {
            bool ret = true;

            Package oPackage = new Package(this, this, null);
            string nodeName = getNodeNameFromID(pNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string slaveName = getNodeNameFromID(pNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            oPackage.deviceAddress = pMasterAddr << 1;

            oPackage.RegisterByteLength = 1;
            oPackage.values = new byte[1];
            // Clock settings come from the pin I/O table and go to registers 89 and 90.
            oPackage.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
            oPackage.address = 89;
            oPackage.parameterName = "CLK.0 " + nodeName + ": CLK1CFG";
            oPackage.mode = 0;

            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "i2s.pin0.clk1cfg";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
            oPackage.address = 90;
            oPackage.parameterName = "CLK.1 "+ nodeName + ": CLK2CFG";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "i2s.pin0.clk2cfg";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            //GPIO Pin Configuration

            // Digital Routing Mask Configuration
            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            // Masks 0 to 7 go to consecutive registers 129 to 136, so mask n is at 129 + n; for
            // example, GPIOD5MSK lands at 134.
            oPackage.address = 129;
            oPackage.parameterName = "DIO.1 " + nodeName + ": GPIOD0MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod0msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            oPackage.address = 130;
            oPackage.parameterName = "DIO.2 " + nodeName + ": GPIOD1MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod1msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            oPackage.address = 131;
            oPackage.parameterName = "DIO.3 " + nodeName + ": GPIOD2MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod2msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            oPackage.address = 132;
            oPackage.parameterName = "DIO.4 " + nodeName + ": GPIOD3MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod3msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            oPackage.address = 133;
            oPackage.parameterName = "DIO.5 " + nodeName + ": GPIOD4MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod4msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            oPackage.address = 134;
            oPackage.parameterName = "DIO.6 " + nodeName + ": GPIOD5MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod5msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }
            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            oPackage.address = 135;
            oPackage.parameterName = "DIO.7 " + nodeName + ": GPIOD6MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod6msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
            oPackage.address = 136;
            oPackage.parameterName = "DIO.8 " + nodeName + ": GPIOD7MSK";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiod7msk";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            //Program Inversion of digital output ports
            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
            // Inversion goes to register 138; register 137 is skipped and is not written by this
            // method.
            oPackage.address = 138;
            oPackage.parameterName = "DIO.9 " + nodeName + ": GPIODINV";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpiodinv";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            //GPIO Pin Enable
            oPackage.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
            // GPIODEN at 128 is written after the masks and inversion, so those registers already
            // hold their values when the pins are enabled. The DIO label numbers follow register
            // order, not this write order: DIO.0 is 128 and DIO.9 is 138.
            oPackage.address = 128;
            oPackage.parameterName = "DIO.0 " + nodeName + ": GPIODEN";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "dio.pin0.gpioden";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            //I2S Config
            oPackage.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
            // Register 87, the lowest address in this method, is written after the clock and GPIO
            // setup.
            oPackage.address = 87;
            oPackage.parameterName = "SPT.0 " + nodeName + ": I2SRRCTL";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "i2s.pin0.i2srrctl";
                commandInfo.AddCommand("Write", oPackage, 1, nodeName);
            }

            // Only Chiron nodes get the transmitter writes here; any other node ends after
            // I2SRRCTL and returns true, since every earlier failure would already have returned
            // false.
            if(pNode.IsChiron())
            {
                //Disable Transmitters
                oPackage.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
                oPackage.address = 46;
                oPackage.parameterName = "SYS.17 " + nodeName + ": Disable a2b Transmitter A";
                oPackage.mode = 0;
                if (!bLogCommand)
                {
                    ret = Write(oPackage);
                    if (!ret) return ret;
                }
                else
                {
                    oPackage.parameterName = "a2b.Transmitter A.Transmitter Enable";
                    commandInfo.AddCommand("Write", oPackage, 1, nodeName);
                }
                //Disable Transmitters
                oPackage.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
                oPackage.address = 48;
                oPackage.parameterName = "SYS.18 " + nodeName + ": Disable a2b Transmitter B";
                oPackage.mode = 0;
                if (!bLogCommand)
                {
                    // As in the slave version, the result of this final write is returned without
                    // its own early exit.
                    ret = Write(oPackage);
                }
                else
                {
                    oPackage.parameterName = "a2b.Transmitter B.Transmitter Enable";
                    commandInfo.AddCommand("Write", oPackage, 1, nodeName);
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the same two transmitter registers as ad243xSlaveConfig, but sends them to
        /// pMasterAddr. The labels and queued commands are built from the slave-type node name, as
        /// in that method.
        /// </summary>
        public bool ad243xMasterConfig(ref ADI_A2B_NODE pNode, byte pMasterAddr)
        {
            bool ret = true;

            Package oPackage = new Package(this, this, null);
            string nodeName = getNodeNameFromID(pNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string slaveName = getNodeNameFromID(pNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            oPackage.deviceAddress = pMasterAddr << 1;
            //Disable Transmitters
            oPackage.RegisterByteLength = 1;
            oPackage.values = new byte[1];
            // The value comes from the tuning table of the node passed in; although pNode is
            // passed by ref, this method only reads it.
            oPackage.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
            oPackage.address = 46;
            oPackage.parameterName = "SYS.17 " + slaveName + ": Disable a2b Transmitter A";
            oPackage.mode = 0;

            if (!bLogCommand)
            {
                ret = Write(oPackage);
                if (!ret) return ret;
            }
            else
            {
                oPackage.parameterName = "a2b.Transmitter A.Transmitter Enable";
                commandInfo.AddCommand("Write", oPackage, 1, slaveName);
            }

            //Disable Transmitters
            oPackage.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
            oPackage.address = 48;
            oPackage.parameterName = "SYS.18 " + slaveName + ": Disable a2b Transmitter B";
            oPackage.mode = 0;
            if (!bLogCommand)
            {
                // In write mode the method returns the outcome of this write; in log mode ret
                // keeps its initial true.
                ret = Write(oPackage);
            }
            else
            {
                oPackage.parameterName = "a2b.Transmitter B.Transmitter Enable";
                commandInfo.AddCommand("Write", oPackage, 1, slaveName);
            }

            return ret;
        }
        #endregion
    }
}
