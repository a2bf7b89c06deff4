/*
 * The model is written to disk first and then read back through FlatBufferManager.Import, so
 * everything after step 1 sees exactly the bytes that were written. The graph of the first chain
 * goes to the legacy AD2410 stack. Its recorded commands, with the master node's I2C addresses,
 * fill an I2CCommandList for export. Node and Prop are the only places properties are made, and
 * every value is stored as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using A2B.NodeProperties;
using A2BConfigUtils;
using A2BConfigurator.Model;
using Google.FlatBuffers;
using Family = A2BConfigUtils.Model.Family;

namespace A2BConfigExample
{
    /// <summary>
    /// Builds a network model file (one AD2410 master, two AD2410 slaves), imports it, runs the
    /// discovery and configuration sequence in log mode and writes the I2C command list as XML and
    /// as a C header. Usage: A2BConfigExample [output folder]
    /// </summary>
    internal static class Program
    {
        // The properties an AD241x master and slave read; each gets "0" unless set below.
        const string MasterKeys = "BCLK_Rate BECCTL_Register Bit_error_count_overflow_error Capability Data_CRC_error Data_bus_power_error Data_control Data_decoding_error Data_parity_error Digital_Pin_Drive_Strength Discovery_completion ERRMGMT_Register Early_acknowledge_for_I2C Early_frame_sync_status GENERR_Register Header_count_error I2C_failure_error I2STEST_Register Interrupt_frame_error PDMCTL_Register PLL_time_base Pass_Down_Slots Pass_Up_Slots Product RAISE_Register RX_interleave_slots Receive_Bit_clock_polarity Receive_data_offset_in_TDM Response_cycles SRF_miss_error SWCTL_Register Slave_Interrupt_Request Slot_Fmt Sync_Mode Sync_polarity TDM_channel_size TDM_mode TESTMODE_Register TX_interleave_slots Transmit_Bit_clock_polarity Transmit_data_offset_in_TDM TxPin_TriState_after_driving_TDM_slots TxPin_TriState_before_driving_TDM_slots Vendor Version";
        /// <summary>
        /// Node pairs each GPIO number with every GpioKeys suffix. The master gets 4 × 5 = 20 GPIO
        /// properties, such as GPIO_3_Pin_Value, and each slave gets 7 × 5 = 35.
        /// </summary>
        const string MasterGpios = "3 4 5 6";
        const string SlaveKeys = "A_Side_CableLen BECCTL_Register Bit_error_count_overflow_error Broadcast_Slots Capability Codec_clock_rate Data_CRC_error Data_bus_power_error Data_decoding_error Data_parity_error Digital_Pin_Drive_Strength ERRMGMT_Register Early_frame_sync_status GENERR_Register Header_count_error High_Pass_Filter_Cut_Off I2C_Interface_Frequency I2STEST_Register I2S_sampling_rate Local_Down_Slots Local_Up_Slots Number_of_PDM0_slots Number_of_PDM1_slots PLLCTL_Register Pass_Down_Slots Pass_Up_Slots Product RAISE_Register RX_interleave_slots Receive_Bit_clock_polarity Reduce_Retransmit Response_cycles SRF_miss_error SWCTL_Register Super_Frame_Rate Sync_Mode Sync_Offset_with_Super_frame Sync_polarity TDM_channel_size TDM_mode TESTMODE_Register TX_interleave_slots Transmit_Bit_clock_polarity Use_High_Pass_Filter Vendor Version";
        const string SlaveGpios = "0 1 2 3 4 5 6";
        const string GpioKeys = "_Interrupt _Pin_Interrupt _Pin_Polarity _Pin_Value _Pin_multiplexing";

        static int Main(string[] args)
        {
            // With no argument the files go to the current directory. CreateDirectory does nothing
            // when the folder already exists.
            string outDir = args.Length > 0 ? args[0] : ".";
            Directory.CreateDirectory(outDir);
            string modelFile = Path.Combine(outDir, "network.a2bmodel");

            // 1. Build the model file with the generated Create* methods.
            var values = new Dictionary<string, string>
            {
                { "Vendor", "173" }, { "Product", "16" }, { "Version", "1" }, { "Capability", "1" },
                { "TDM_mode", "TDM8" }, { "TDM_channel_size", "32-bit" }, { "Response_cycles", "100" },
                { "Pass_Down_Slots", "2" }, { "Pass_Up_Slots", "2" }, { "Local_Down_Slots", "2" }, { "Local_Up_Slots", "2" },
                { "SWCTL_Register", "1" }, { "I2C_Interface_Frequency", "100 kHz" },
            };
            // FlatBuffers needs every string, vector and table finished before the table that
            // refers to it is started. That is why nodes and common properties are built before
            // Createchain, and the chain before the model. 4096 is only the starting size.
            var builder = new FlatBufferBuilder(4096);
            // One values table serves the master and both slaves, but a key is used only if it is
            // in that node's key list. Local_Down_Slots and I2C_Interface_Frequency therefore
            // reach the slaves only, and every other listed property gets "0".
            var master = Node(builder, "Master", "Master", MasterKeys, MasterGpios, Family.Ad241xM, values);
            // ToArray builds both slave nodes here, before the vector that lists them is started.
            var slaves = new[] { "Slave0", "Slave1" }
                .Select(n => Node(builder, n, "Slave", SlaveKeys, SlaveGpios, Family.Ad241xS, values)).ToArray();
            var common = new[]
            {
                Prop(builder, "Downstream_slot_size", "24-bit", Family.Ad241xM), Prop(builder, "Upstream_slot_size", "24-bit", Family.Ad241xM),
                Prop(builder, "Enable_downstream", "True", Family.Ad241xM), Prop(builder, "Enable_upstream", "True", Family.Ad241xM),
                Prop(builder, "Master_I2C_address", "104", Family.Ad241xM), Prop(builder, "Bus_I2C_address", "105", Family.Ad241xM),
            };
            var chain = A2BConfigurator.Model.chain.Createchain(builder, master,
                A2BConfigurator.Model.chain.CreateAoSlaveNodesVector(builder, slaves),
                A2BConfigurator.Model.chain.CreateAoCommonConfigsVector(builder, common));
            var netcfg = A2BConfigurator.Model.netcfg.Createnetcfg(builder, default(VectorOffset),
                A2BConfigurator.Model.netcfg.CreateAoRegistersVector(builder, new[] { Prop(builder, "Discovery_Mode", "Simple", Family.None) }));
            // Finishing must be the last builder call; SizedByteArray then returns only the
            // finished bytes, not the whole builder buffer.
            model.FinishmodelBuffer(builder, model.Createmodel(builder, netcfg, model.CreateAoChainsVector(builder, new[] { chain })));
            File.WriteAllBytes(modelFile, builder.SizedByteArray());

            // 2. Import it and build the A2B graph of its chain.
            var root = new A2BConfigUtils.Model.RootModel();
            FlatBufferManager.Import(modelFile, ref root);
            var graph = new A2BGraph(root.Chains[0], root.Netcfg);

            // 3. Run discovery and configuration in log mode: every register access is recorded.
            var stack = new LegacyStack.AD2410 { A2BGraphNodes = new System.Collections.ArrayList(graph.Graph) };
            // On failure Main returns 1 after network.a2bmodel has been written but before any
            // command file is.
            if (!stack.ValidateNetwork())
            {
                Console.Error.WriteLine("Network validation failed");
                return 1;
            }

            // 4. Save the recorded I2C command list as XML and as a C header.
            var masterNode = graph.Graph.OfType<RALDAREN_A2B_NODE>().First();
            var list = new I2CCommandList
            {
                i2cCommandInfo = stack.i2cCommandInfo,
                nA2BMasterI2CAddress = masterNode.oProperties.nMasterI2CAddress,
                nA2BBusI2CAddress = masterNode.oProperties.nBusI2CAddress,
            };
            var export = new raldaren_a2b_export_properties
            {
                sI2CList_XML_file = Path.Combine(outDir, "i2c_commands.xml"),
                sI2CList_H_file = Path.Combine(outDir, "i2c_commands.h"),
            };
            list.saveI2ClistAsXMLandHfile(export);
            Console.WriteLine(stack.i2cCommandInfo.Commands.Count + " commands written to " + export.sI2CList_XML_file + " and " + export.sI2CList_H_file);
            return 0;
        }

        static Offset<node> Node(FlatBufferBuilder b, string name, string type, string keys, string gpios, Family family, Dictionary<string, string> values)
        {
            // Node keys come first, then GPIO names with the GPIO number as the outer loop. For
            // example, gpios "3 4" gives GPIO_3_Interrupt through GPIO_3_Pin_multiplexing, then
            // GPIO_4_Interrupt and so on.
            var names = keys.Split(' ').Concat(from g in gpios.Split(' ') from k in GpioKeys.Split(' ') select "GPIO_" + g + k);
            var props = names.Select(k => Prop(b, k, values.TryGetValue(k, out var v) ? v : "0", family)).ToArray();
            // Master and slaves alike get the part string "AD2410"; only type tells them apart.
            return node.Createnode(b, b.CreateString(name), b.CreateString(type), b.CreateString("AD2410"), node.CreateAoPropertiesVector(b, props));
        }

        static Offset<property> Prop(FlatBufferBuilder b, string exportName, string value, Family family)
        {
            // Stores the family as an int and the value as a text string, whatever it holds, for
            // example "104" for Master_I2C_address.
            return property.Createproperty(b, b.CreateString(exportName), nFamily: (int)family, ePropType: type.text, sCurrentValueOffset: b.CreateString(value));
        }
    }
}
