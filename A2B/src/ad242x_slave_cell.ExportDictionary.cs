/*
 * Builds a fixed lookup table that maps the export parameter names for this slave node cell to
 * short descriptor strings. Each value is an "enum ..." type name, a placeholder token such as
 * "typeparam6" or "tdmpair", or an empty string. The table is rebuilt on every call and handed
 * back through the ref argument, so callers need no instance and share no state. Most of the table
 * comes from loops that stamp indexed key families (CBLOCK parameters, 32 Tx and Rx slot entries,
 * group slots and 16 node groups) between runs of hand-written keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using Analog;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.Windows.Forms;


namespace A2B
{
    /// <summary>
    /// Represents an AD242x Slave transceiver node cell.
    /// </summary>
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Static, so the table can be built without a cell. Whatever dictionary the caller passes
        /// in is never read or cleared: the argument is overwritten with a new one. Counting every
        /// literal Add plus every loop iteration gives 506 entries when the method returns.
        /// </summary>
        public static void CreateDictionary(ref Dictionary<string, string> ExportNodeParam)
        {
            // A fresh instance replaces the caller's reference, so entries from an earlier call
            // cannot leak into the new table. The earlier table stays intact for anyone still
            // holding it.
            ExportNodeParam = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException on a repeated key, so any key added here
            // must not collide with a literal or loop-generated key elsewhere in this method.
            ExportNodeParam.Add("LogicalDeviceType", "enum eLogicalNodeType");
            // An empty value is a legal entry and still claims its key. Code reading the table has
            // to treat "" as a distinct value and not as a missing key.
            ExportNodeParam.Add("NodeType", "");
            ExportNodeParam.Add("Role", "");
            ExportNodeParam.Add("InitMasterClk", "eLogicalNodeType_Slave");
            ExportNodeParam.Add("Slave_Master_Mode", "eBusMode_TDM2");
            ExportNodeParam.Add("Slave_SampleRate", "rateparam");
            ExportNodeParam.Add("Slave_MasterTXRate", "");
            ExportNodeParam.Add("Slave_Master_Clk", "clkparam");
            ExportNodeParam.Add("Slave_Master_Val", "val");
            ExportNodeParam.Add("Slave_Master_frequency", "freqparam");
            ExportNodeParam.Add("Slave_Master_Bclk", "eBusMode_TDM2");
            ExportNodeParam.Add("Slave_Master_Bclk_frequency", "typeparam1");
            ExportNodeParam.Add("Slave_Master_Clk_Src", "enum eMasterClkSrc");
            ExportNodeParam.Add("Master_Clk_Src", "enum eMasterClkSrc");
            ExportNodeParam.Add("I2CAddress", "mast7bitaddrrange");
            ExportNodeParam.Add("I2CAddressExt", "typeparam2");
            ExportNodeParam.Add("I2CAddressExtStart", "typeparam3");
            ExportNodeParam.Add("I2CAddressExtEnd", "");
            ExportNodeParam.Add("SlotStructure", "slot");
            ExportNodeParam.Add("NumberOfInterrupts", "typeparam4");
            ExportNodeParam.Add("InterruptsStart", "typeparam5");
            ExportNodeParam.Add("InterruptsEnd", "typeparam5");
            ExportNodeParam.Add("Smartppm_Mult", "");
            // Indices 0 through 7 give keys "Slave_CBLOCK0_Param" to "Slave_CBLOCK7_Param". These
            // differ from the later "Slave_CBLOCK{g}_Slot{s}" keys only after the digit, which
            // keeps both families unique.
            for (int line = 0; line < 8; line++)
            {
                ExportNodeParam.Add("Slave_CBLOCK" + line + "_Param", "intrsrc");
            }
            // From here the key names carry the AD2428W prefix. Several keys share the same "enum
            // eA2BAD2428WRate" descriptor because the value records a descriptor string only and
            // places no uniqueness rule on values.
            ExportNodeParam.Add("AD2428W_MasterTXRate", "enum eA2BAD2428WRate");
            ExportNodeParam.Add("AD2428WSampleRate", "enum eA2BAD2428WRate");
            ExportNodeParam.Add("AD2428WNCONV", "enum eA2BAD2428WRate");
            ExportNodeParam.Add("AD2428W_MasterTXClk", "enum eA2BAD2428WRate");
            ExportNodeParam.Add("AD2428W_TXBCLK_BCLKRate", "enum eA2BAD2428WBCLKRate");
            ExportNodeParam.Add("AD2428W_TXBCLK_BCLKInv", "enum eA2BAD2428WBCLKInv");
            ExportNodeParam.Add("AD2428W_TXBCLK_USESMARTPPM", "enum eA2BAD2428WNconv");
            ExportNodeParam.Add("AD2428W_TXBCLK_MASTERSPEED", "speedparm");
            ExportNodeParam.Add("AD2428W_TXBCLK_BCLKFACTOR", "bclkfactor");
            ExportNodeParam.Add("AD2428W_TXBCLKInv", "enum eYesNo");
            ExportNodeParam.Add("AD2428W_TXBCLK_FactorRate", "");
            ExportNodeParam.Add("AD2428W_TXBCLK_Setting_LRCLKPHASE", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD2428W_TXBCLK_Setting_LRCLKPOL", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD2428W_TXBCLK_Setting_DATADLY", "enum eYesNo");
            ExportNodeParam.Add("AD2428W_TXBCLK_Export_BCLK", "enum eYesNo");
            // Descriptors in this RX run do not mirror their TX counterparts above. For example,
            // the key at AD2428W_RXBCLK_BCLKRate maps to "enum eYesNo", whereas
            // AD2428W_TXBCLK_BCLKRate maps to "enum eA2BAD2428WBCLKRate". Copying a TX line to
            // make an RX one would change the table.
            ExportNodeParam.Add("AD2428W_MasterRXRate", "enum eA2BAD2428WBCLKFixRate");
            ExportNodeParam.Add("AD2428W_MasterRXClk", "enum eA2BAD2428WLRCLKpolarity");
            ExportNodeParam.Add("AD2428W_RXBCLK_BCLKRate", "enum eYesNo");
            ExportNodeParam.Add("AD2428W_RXBCLK_BCLKInv", "enum eA2BAD2428WBCLKedge");
            ExportNodeParam.Add("AD2428W_RXBCLK_USESMARTPPM", "enum eA2BAD2428WClk");
            ExportNodeParam.Add("AD2428W_RXBCLK_MASTERSPEED", "enum eA2BAD2428WClk");
            ExportNodeParam.Add("AD2428W_RXBCLK_BCLKFACTOR", "enum eA2BAD2428WClk");
            ExportNodeParam.Add("AD2428W_RXBCLKInv", "enum eA2BAD2428WClk");
            ExportNodeParam.Add("AD2428W_RXBCLK_FactorRate", "enum eA2BAD2428WClk");
            ExportNodeParam.Add("AD2428W_RXBCLK_Setting_LRCLKPHASE", "enum eA2BAD2428WClk");
            ExportNodeParam.Add("AD2428W_RXBCLK_Setting_LRCLKPOL", "");
            ExportNodeParam.Add("AD2428W_RXBCLK_Setting_DATADLY", "enum eA2BSampleRate");
            ExportNodeParam.Add("AD2428W_RXBCLK_Export_BCLK", "enum eA2BTDMModeSlot");
            ExportNodeParam.Add("AD2428W_MULT_BCLK_LRCLK", "enum eA2BAD2242Gain");
            ExportNodeParam.Add("AD2428W_TxLogicalSlot", "");
            ExportNodeParam.Add("AD2428W_TxSampleRate", "");
            ExportNodeParam.Add("AD2428W_TxTDMModeSlot", "");
            ExportNodeParam.Add("AD2428W_GainofTxChannelN", "");
            ExportNodeParam.Add("AD2428W_DetectFsBclk", "");
            ExportNodeParam.Add("AD2428W_TxSlotAssignment", "");
            // Slot runs from 0 to 31, adding 32 keys "AD2428W_TxSlot0" to "AD2428W_TxSlot31", each
            // with the descriptor "enum int". Raising the bound adds keys. Any new key must stay
            // distinct from the Rx family below.
            for (int Slot = 0; Slot < 32; Slot++)
            {
                ExportNodeParam.Add("AD2428W_TxSlot" + Slot, "enum int");
            }
            ExportNodeParam.Add("AD2428W_RxLogicalSlot", "");
            ExportNodeParam.Add("AD2428W_RxSampleRate", "");
            ExportNodeParam.Add("AD2428W_RxTDMModeSlot", "enum eYesNo");
            // Same 32-entry pattern for the receive side, giving "AD2428W_RxSlot0" to
            // "AD2428W_RxSlot31". The "Rx" versus "Tx" prefix is what keeps these keys apart from
            // the loop above.
            for (int Slot = 0; Slot < 32; Slot++)
            {
                ExportNodeParam.Add("AD2428W_RxSlot" + Slot, "enum int");

            }
            // The entries for the receive slot multiplier, gain and assignment come after the Rx
            // slot loop rather than before it.
            ExportNodeParam.Add("AD2428W_Mult_EnSlots", "");
            ExportNodeParam.Add("AD2428W_GainofRxChannelN", "");
            ExportNodeParam.Add("AD2428W_RxSlotAssignment", "");
            ExportNodeParam.Add("USE_AD2242_SAR", "enum eA2BAD2428W_DGPIO_IRQ");
            ExportNodeParam.Add("AD2428W_GPIO_IRQ_DGPIOPIN", "typeparam6");
            ExportNodeParam.Add("AD2428W_GPIO_SW_DGPIOPIN", "typeparam7");
            ExportNodeParam.Add("AD2428W_GPIO_SW_TRI_DGPIOPIN", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD2428W_TDM_Offset", "typeparam8");
            ExportNodeParam.Add("AD2428W_GPIO_IRQ_LED", "typeparam6");
            ExportNodeParam.Add("AD2428W_GPIO_SW_LED", "typeparam7");
            ExportNodeParam.Add("AD2428W_TX_CLK_MASTERSPEED_MULT_Val", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD2428W_RX_CLK_MASTERSPEED_MULT_Val", "typeparam8");
            ExportNodeParam.Add("AD2428W_AD2242_SPI_Mode", "typeparam6");
            ExportNodeParam.Add("AD2428W_AD2242_TDM_Mode", "typeparam7");
            // The AD242x group reuses a rotating set of four descriptors, in the order "enum
            // eA2BAD2428WLRCLKphase", "typeparam8", "typeparam6" and "typeparam7". That order
            // repeats from AD2428W_GPIO_SW_TRI_DGPIOPIN through NodeParam8.
            ExportNodeParam.Add("AD242x_MasterTXRate", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD242x_MasterTXClk", "typeparam8");
            ExportNodeParam.Add("AD242x_MasterRXRate", "typeparam6");
            ExportNodeParam.Add("AD242x_MasterRXClk", "typeparam7");
            ExportNodeParam.Add("AD242x_TxLogicalSlot", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD242x_TxSampleRate", "typeparam8");
            ExportNodeParam.Add("AD242x_TxTDMModeSlot", "typeparam6");
            ExportNodeParam.Add("AD242x_DetectFsBclk", "typeparam7");
            ExportNodeParam.Add("AD242x_TxSlotAssignment", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD242x_RxLogicalSlot", "typeparam8");
            ExportNodeParam.Add("AD242x_RxSampleRate", "typeparam6");
            ExportNodeParam.Add("AD242x_RxTDMModeSlot", "typeparam7");
            ExportNodeParam.Add("AD242x_RxSlotAssignment", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("AD242x_Mult_EnSlots", "typeparam8");
            // NodeParam keys are numbered by hand up to 35 here and continue from 36 after the
            // group loop. A new NodeParam must take an unused number, or Add throws.
            ExportNodeParam.Add("NodeParam1", "typeparam6");
            ExportNodeParam.Add("NodeParam2", "typeparam7");
            ExportNodeParam.Add("NodeParam3", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("NodeParam4", "typeparam8");
            ExportNodeParam.Add("NodeParam5", "typeparam6");
            ExportNodeParam.Add("NodeParam6", "typeparam7");
            ExportNodeParam.Add("NodeParam7", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("NodeParam8", "typeparam8");
            ExportNodeParam.Add("NodeParam9", "typeparam8");
            ExportNodeParam.Add("NodeParam10", "enum eA2BAD2428WLRCLKphase");
            ExportNodeParam.Add("NodeParam11", "typeparam6");
            ExportNodeParam.Add("NodeParam12", "enum eA2BAD2428W_DGPIO_SW");
            ExportNodeParam.Add("NodeParam13", "enum eA2BAD2428W_DGPIO_SW");
            ExportNodeParam.Add("NodeParam14", "enum eYesNo");
            ExportNodeParam.Add("NodeParam15", "enum eA2BAD2242_SPI");
            ExportNodeParam.Add("NodeParam16", "enum eYesNo");
            ExportNodeParam.Add("NodeParam17", "enum eYesNo");
            ExportNodeParam.Add("NodeParam18", "enum eYesNo");
            ExportNodeParam.Add("NodeParam19", "enum eYesNo");
            ExportNodeParam.Add("NodeParam20", "enum eA2BAD2242_TDM");
            // NodeParam21 to NodeParam35 all carry "enum eA2BGPIO_LED", which makes 15 consecutive
            // entries with one descriptor.
            ExportNodeParam.Add("NodeParam21", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam22", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam23", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam24", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam25", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam26", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam27", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam28", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam29", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam30", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam31", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam32", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam33", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam34", "enum eA2BGPIO_LED");
            ExportNodeParam.Add("NodeParam35", "enum eA2BGPIO_LED");
            // Each of the 8 groups adds 2 group keys and 8 slot keys, so 8 × 10 = 80 entries. For
            // example, Group 2 yields "GroupParam2", "GroupParam2_Cfg" and "Slave_CBLOCK2_Slot0"
            // to "Slave_CBLOCK2_Slot7".
            for (int Group = 0; Group < 8; Group++)
            {
                ExportNodeParam.Add("GroupParam" + Group, "typeparam6");
                ExportNodeParam.Add("GroupParam" + Group + "_Cfg", "typeparam6");
                // The inner loop is nested so that every group has its own 8 slot keys. With Group
                // = 5 and Slot = 3 the key is "Slave_CBLOCK5_Slot3".
                for (int Slot = 0; Slot < 8; Slot++)
                {
                    ExportNodeParam.Add("Slave_CBLOCK" + Group + "_Slot" + Slot, "enum int");
                }
            }
            // Numbering picks up at 36 because NodeParam1 to NodeParam35 were already added before
            // the group loop.
            ExportNodeParam.Add("NodeParam36", "tdmpair");
            ExportNodeParam.Add("NodeParam37", "tdmpair");
            ExportNodeParam.Add("NodeParam38", "enum eYesNo");
            ExportNodeParam.Add("NodeParam39", "tdmpair");
            ExportNodeParam.Add("NodeParam40", "tdmpair");
            ExportNodeParam.Add("NodeParam41", "enum eYesNo");
            // NodeParam42 reuses the "val" descriptor that Slave_Master_Val has near the top of
            // the table.
            ExportNodeParam.Add("NodeParam42", "val");
            // NodeParam43 to NodeParam57 are all present with empty values. Lookups for these keys
            // therefore succeed and return "".
            ExportNodeParam.Add("NodeParam43", "");
            ExportNodeParam.Add("NodeParam44", "");
            ExportNodeParam.Add("NodeParam45", "");
            ExportNodeParam.Add("NodeParam46", "");
            ExportNodeParam.Add("NodeParam47", "");
            ExportNodeParam.Add("NodeParam48", "");
            ExportNodeParam.Add("NodeParam49", "");
            ExportNodeParam.Add("NodeParam50", "");
            ExportNodeParam.Add("NodeParam51", "");
            ExportNodeParam.Add("NodeParam52", "");
            ExportNodeParam.Add("NodeParam53", "");
            ExportNodeParam.Add("NodeParam54", "");
            ExportNodeParam.Add("NodeParam55", "");
            ExportNodeParam.Add("NodeParam56", "");
            ExportNodeParam.Add("NodeParam57", "");
            // Index runs from 0 to 15 with 13 fields each, giving 16 × 13 = 208 keys, the largest
            // share of the table. "NodeGroup1_Field1" and "NodeGroup11_Field1" stay distinct
            // because the underscore follows the full index.
            for (int Index = 0; Index < 16; Index++)
            {
                // Field1 to Field3 take placeholder tokens. "typeparam9" and "typeparam10" appear
                // only in this loop, while "typeparam2" is shared with I2CAddressExt.
                ExportNodeParam.Add("NodeGroup" + Index + "_Field1", "typeparam9");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field2", "typeparam2");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field3", "typeparam10");
                // Fields 4 to 7 and Field 12 carry "eBusMode_TDM2" without the "enum " prefix used
                // by other descriptors. Slave_Master_Mode and Slave_Master_Bclk near the top are
                // written the same way.
                ExportNodeParam.Add("NodeGroup" + Index + "_Field4", "eBusMode_TDM2");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field5", "eBusMode_TDM2");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field6", "eBusMode_TDM2");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field7", "eBusMode_TDM2");
                // Fields 8 to 11 and Field 13 are empty, so every node group still exposes all 13
                // field keys even where no descriptor is set.
                ExportNodeParam.Add("NodeGroup" + Index + "_Field8", "");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field9", "");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field10", "");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field11", "");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field12", "eBusMode_TDM2");
                ExportNodeParam.Add("NodeGroup" + Index + "_Field13", "");
            }
        }
    }
}
