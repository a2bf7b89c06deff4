/*
 * Defines an AD243x-series slave node cell on top of the AD242x slave cell, with a register model
 * bound to the node's address-to-value map. A fresh cell loads the database reset value for every
 * mapped address, then sets the part number, ID registers, high-power switch configuration and
 * product generation. A deserialized cell instead restores each register group from the serialized
 * store and adjusts a few control and version values. It then restores the assignment info,
 * falling back to a new instance. Both paths build the export parameter dictionary only after the
 * register state is in place.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.Drawing;
using System.ComponentModel;
using A2B.NodeProperties;
using static l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;

namespace A2B
{
    [ToolboxBitmap(typeof(a2b_slave_cell), "Icons.A2BSlave.ico")]
    [Description("AD243x Slave node")]
    [Category("A2B"),
    DisplayName("AD243x Slave transceiver node"),
    ToolboxItem(false), CellFriendlyName("AD243x Slave Node")]
    [RequiredAlgIntf(typeof(IA2B243x_Slave_Node))]
    [UIable, UISerializable, StackingAttribute(StackingAttribute.StackDir.Unstackable)]
    [Serializable]
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        public static string exceptions = "";
        /// <summary>
        /// Bound by reference to the node's address map, and created in both constructors before
        /// that map is walked or any register group is restored.
        /// </summary>
        private A2b243xRegModel RegModelSlv;

        public ad243x_slave_cell()
        {
            
            RegModelSlv = new A2b243xRegModel(ref nNode.aA2BAddrRegValMap);
            // Visits each address key in the map in turn and loads that address's reset value from
            // the database into the node.
            for (int i = 0; i < nNode.aA2BAddrRegValMap.Count; i++)
            {
               uint nLoc = nNode.aA2BAddrRegValMap.ElementAt(i).Key;
               nNode.a2b_LoadResetValuesFromDbToNode(nLoc);
            }
            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 17;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 53;
            nNode.nHighPwrSwitchCfg = 4;
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            // Runs after every register and ID value above has been set.
            CreateDictionary(ref ExportNodeParam);
        }

        public ad243x_slave_cell(SerializationInfo info, StreamingContext context)
            :base(info,context)
        {
            RegModelSlv = new A2b243xRegModel(ref nNode.aA2BAddrRegValMap);
            try
            {
                // Register groups are read one by one; if any read throws, the remaining groups
                // and the adjustments below are skipped, and those values stay as they were.
                nNode.oProperties.nSpiRegister = (RALDAREN_A2B_SPI_REGISTERS)info.GetValue(TK(8058), typeof(RALDAREN_A2B_SPI_REGISTERS));
                nNode.oProperties.nTxXbarRegister = (RALDAREN_A2B_TXXBAR_REGISTERS)info.GetValue(TK(8104), typeof(RALDAREN_A2B_TXXBAR_REGISTERS));
                nNode.oProperties.nRxXbarRegister = (RALDAREN_A2B_RXXBAR_REGISTERS)info.GetValue(TK(8156), typeof(RALDAREN_A2B_RXXBAR_REGISTERS));
                nNode.oProperties.nVmtrRegister = (RALDAREN_A2B_VMTR_REGISTERS)info.GetValue(TK(8208), typeof(RALDAREN_A2B_VMTR_REGISTERS));
                nNode.oProperties.nDataTunlRegister = (RALDAREN_A2B_DATATUNL_REGISTERS)info.GetValue(TK(8256), typeof(RALDAREN_A2B_DATATUNL_REGISTERS));
                nNode.oProperties.nPwmRegister = (RALDAREN_A2B_PWM_REGISTERS)info.GetValue(TK(8312), typeof(RALDAREN_A2B_PWM_REGISTERS));
                nNode.oProperties.nCTLRegister = (RALDAREN_A2B_CTL_REGISTERS)info.GetValue(TK(8358), typeof(RALDAREN_A2B_CTL_REGISTERS));
                nNode.oProperties.nTUNINGRegister = (RALDAREN_A2B_TUNING_REGISTERS)info.GetValue(TK(8404), typeof(RALDAREN_A2B_TUNING_REGISTERS));
                nNode.oProperties.nSTATRegister = (RALDAREN_A2B_STAT_REGISTERS)info.GetValue(TK(8456), typeof(RALDAREN_A2B_STAT_REGISTERS));
                nNode.oProperties.nKeyRegister = (RALDAREN_A2B_KEY_REGISTERS)info.GetValue(TK(8504), typeof(RALDAREN_A2B_KEY_REGISTERS));
                nNode.oProperties.nMiscRegister = (RALDAREN_A2B_MISC_REGISTERS)info.GetValue(TK(8550), typeof(RALDAREN_A2B_MISC_REGISTERS));
                // Applies the same SWCTL5 rule as the parameterless constructor when the switch
                // configuration is 4.
                if(nNode.nHighPwrSwitchCfg == 4)
                {
                    nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
                }
                // Clears bit 7 and keeps bits 0 to 6, so 0xC5 becomes 0x45.
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0x7F;
                // A version of zero is replaced with 16, while a fresh cell is given 17.
                if( nNode.oProperties.nIDRegister.nREG_A2B_VERSION == 0)
                {
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
                }
            }
            catch { }

            // Set outside the try block, so the generation is correct even when restoring the
            // registers failed.
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            try
            {
                nNode.oAssignInfo = (FuncAssignInfo)info.GetValue(TK(8598), typeof(FuncAssignInfo));
            }
            catch
            {
                // Missing or unreadable assignment info is replaced with a new default instance,
                // so the field is never left unset.
                nNode.oAssignInfo = new FuncAssignInfo();
            }
            
            CreateDictionary(ref ExportNodeParam);
            nNode.a2b_LoadReg();
        }
    }
}
