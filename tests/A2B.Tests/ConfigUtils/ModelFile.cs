/*
 * Builds small A2B network model files for the tests with the FlatBuffers-generated Create*
 * methods. All parts go into the one builder that a ModelFile owns. Callers first create
 * properties, nodes and peripherals, then pass their offsets to Chain and Netcfg, and end with
 * Save, which finishes the buffer and writes it to disk. Because Save finishes the buffer, each
 * file takes a fresh ModelFile, as the tests do.
 */
extern alias cfg;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using cfg::A2BConfigurator.Model;
using Google.FlatBuffers;

namespace A2B.Tests.ConfigUtils
{
    /// <summary>
    /// Writes network model files with the generated Create* methods.
    /// </summary>
    internal sealed class ModelFile
    {
        /// <summary>
        /// These are bit flags for a property's family. Prop's default ORs all four into 15, so the
        /// property applies to every node class. Node passes a single flag to tag all of one node's
        /// properties.
        /// </summary>
        public const int Ad241xM = 1, Ad241xS = 2, Ad242xM = 4, Ad242xS = 8;

        // Every property the AD241x/AD242x master and slave classes read; each is "0" unless given.
        const string Keys = "A_Side_CableLen BCLK_Rate BECCTL_Register BMMCFG_Register Bit_error_count_overflow_error Broadcast_Slots CONTROL_Register Capability Clk1_Invert Clk2_Invert Codec_clock_rate Custom_Node_Id_Authentication Data_CRC_error Data_bus_power_error Data_control Data_decoding_error Data_parity_error Device_Addr Digital_Pin_Drive_Strength Discovery_completion ERRMGMT_Register Early_acknowledge_for_I2C Early_frame_sync_status Extra_Bit Extra_Channel GENERR_Register GpioDReg_ProgrammedBy Header_count_error High_Pass_Filter_Cut_Off I2C_Interface_Frequency I2C_failure_error I2SReg_ProgrammedBy I2STEST_Register I2S_sampling_rate IRQ_Edge IRQ_Tristate Interrupt_frame_error LSB Local_Down_Slots Local_Down_Slots_Consume Local_Up_Slots Local_Up_Slots_Contribute MBOX0CTL_Register MBOX1CTL_Register Node_Id Number_of_PDM0_slots Number_of_PDM1_slots Offset_for_Downstream_Contribute Offset_for_Upstream_Contribute PDM0_Falling_Edge_First PDM1_Falling_Edge_First PDMCTL2_Register PDMCTL_Register PDM_AltClk_Inv_OnBCLK PDM_Alt_Clk PDM_Destination PDM_Rate PLLCTL_Register PLL_time_base Pass_Down_Slots Pass_Up_Slots PinConfigReg_ProgrammedBy Post_Div_Factor1 Post_Div_Factor2 Pre_Div_Factor1 Pre_Div_Factor2 Product RAISE_Register RX_interleave_slots RateReg_ProgrammedBy Read_Frm Read_Mem_Addr Read_Mem_Addr_Width Receive_Bit_clock_polarity Receive_data_offset_in_TDM Reduce_Retransmit Reduced_Rate_BCLK Reduced_Rate_Share_Slot Reduced_Rate_Sync_Offset Response_cycles SRF_CRC_error SRF_miss_error SUSCFG_Register SWCTL_Register Serial_Rx_on_DTx1 Slave_Interrupt_Request Slot_Fmt Slots_for_Dwnstrm_Contribute Strobe_Direction Strobe_in_IO1 Super_Frame_Rate Sync_Mode Sync_Offset_with_Super_frame Sync_polarity TDM_channel_size TDM_mode TESTMODE_Register TXACTL_Register TXBCTL_Register TX_interleave_slots Transmit_Bit_clock_polarity Transmit_data_offset_in_TDM TxPin_TriState_after_driving_TDM_slots TxPin_TriState_before_driving_TDM_slots Use_Consume_Masks_DwnStream Use_High_Pass_Filter Vendor Version";

        /// <summary>
        /// Adds, for i from 0 to 7, the eight GPIO pattern names and GPIO{i}_Flag0 to Flag7 (for
        /// example GPIO3_Flag5), then UpSlot0 to UpSlot31 and DownSlot0 to DownSlot31. The query is
        /// lazy and runs again on each Node call, giving the same names each time.
        /// </summary>
        static readonly IEnumerable<string> AllKeys = Keys.Split(' ')
            .Concat(from i in Enumerable.Range(0, 8)
                    from k in new[] { "GPIO{0}_Value", "GPIOD_{0}", "GPIOD_{0}_Signal_Invert", "GPIO_{0}_Interrupt", "GPIO_{0}_Pin_Interrupt", "GPIO_{0}_Pin_Polarity", "GPIO_{0}_Pin_Value", "GPIO_{0}_Pin_multiplexing" }
                        .Concat(Enumerable.Range(0, 8).Select(j => "GPIO{0}_Flag" + j))
                    select string.Format(k, i))
            .Concat(Enumerable.Range(0, 32).SelectMany(i => new[] { "UpSlot" + i, "DownSlot" + i }));

        /// <summary>
        /// The builder starts at 1024 bytes and grows as tables are added. Every offset a ModelFile
        /// hands out is only valid inside this builder.
        /// </summary>
        readonly FlatBufferBuilder b = new FlatBufferBuilder(1024);

        public Offset<property> Prop(string name, string value, int family = Ad241xM | Ad241xS | Ad242xM | Ad242xS)
        {
            // Every property is written with type text, so values such as "173" or "True" are
            // stored as strings.
            return property.Createproperty(b, b.CreateString(name), nFamily: family, ePropType: type.text, sCurrentValueOffset: b.CreateString(value));
        }

        /// <summary>
        /// A node with every property, tagged with the given family, "0" unless in values.
        /// </summary>
        public Offset<node> Node(string type, string part, int family, IDictionary<string, string> values = null, params Offset<peripheral>[] peripherals)
        {
            values = values ?? new Dictionary<string, string>();
            // ToArray builds all the property tables before Createnode starts the node table,
            // because FlatBuffers cannot build one table while another is open. A key missing from
            // values gets "0", and an entry in values whose key is not in AllKeys is never
            // written.
            var props = AllKeys.Select(k => Prop(k, values.TryGetValue(k, out var v) ? v : "0", family)).ToArray();
            // The node name is type plus part, for example "MasterAD2410", which later shows up as
            // the command list's CellName.
            return node.Createnode(b, b.CreateString(type + part), b.CreateString(type), b.CreateString(part),
                node.CreateAoPropertiesVector(b, props), node.CreateAoPeripheralsVector(b, peripherals));
        }

        public Offset<peripheral> Peripheral(string name, params Offset<property>[] registers)
        {
            return peripheral.Createperipheral(b, b.CreateString(name), peripheral.CreateAoRegistersVector(b, registers));
        }

        public Offset<chain> Chain(Offset<node> master, Offset<node>[] slaves, params Offset<property>[] common)
        {
            // The master, slave and property offsets must already exist in this builder; the two
            // vectors are built here before the chain table itself.
            return chain.Createchain(b, master, chain.CreateAoSlaveNodesVector(b, slaves), chain.CreateAoCommonConfigsVector(b, common));
        }

        public Offset<netcfg> Netcfg(Offset<peripheral>[] peripherals, params Offset<property>[] registers)
        {
            // The peripheral and register offsets must come from this builder; Netcfg with no
            // registers leaves the network without a Discovery_Mode setting.
            return netcfg.Createnetcfg(b, netcfg.CreateAoPeripheralsVector(b, peripherals), netcfg.CreateAoRegistersVector(b, registers));
        }

        public string Save(string path, Offset<netcfg> network, params Offset<chain>[] chains)
        {
            // The chain vector is built before the model table, then the model becomes the
            // buffer's root.
            model.FinishmodelBuffer(b, model.Createmodel(b, network, model.CreateAoChainsVector(b, chains)));
            // SizedByteArray copies only the used part of the builder, which fills from the end.
            File.WriteAllBytes(path, b.SizedByteArray());
            return path;
        }
    }
}
