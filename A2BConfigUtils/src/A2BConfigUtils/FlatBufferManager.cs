/*
 * Reads a FlatBuffers file into memory and walks its generated accessor tree from the top down,
 * copying each table into the application model objects passed by ref. Import fills the network
 * configuration first and then each chain. A chain fills its common configurations, master node
 * and slave nodes; a node fills its properties and peripherals; a peripheral fills its registers;
 * and every leaf ends in _importProperty. The helpers only add to the target objects' collections
 * and never reassign them, and items keep the order they have in the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using A2BConfigurator.Model;
using A2BConfigUtils.Model;
using Google.FlatBuffers;

namespace A2BConfigUtils
{
    /// <summary>
    /// Imports A2B configuration models from FlatBuffers files.
    /// </summary>
    public static class FlatBufferManager
    {
        #region Module Methods

        public static void Import(string fileName, ref RootModel appRootModel)
        {
            // The whole file is read at once, and GetRootAsmodel reads the root table through the
            // buffer; the accessor calls below read their fields from that buffer.
            var fbRootModel = model.GetRootAsmodel(new ByteBuffer(File.ReadAllBytes(fileName)));

            //Common network configuration class
            var appNetworkConfig = new Netcfg();
            // The network configuration is filled before any chain is imported and is assigned to
            // the root model as a new object, while chains are appended to the list the root model
            // already holds.
            _importNetCfg(fbRootModel.ONetCfg, ref appNetworkConfig);
            appRootModel.Netcfg = appNetworkConfig;

            //List of chains
            for (int i = 0; i < fbRootModel.AoChainsLength; i++)
            {
                var appChain = new Chain();
                // When AoChains(i) returns no value, every length in _importChain falls back to 0,
                // so the chain is added with only a master node whose Name, Type and PartNumber
                // are null.
                _importChain(fbRootModel.AoChains(i), ref appChain);
                appRootModel.Chains.Add(appChain);
            }
        }

        /// <summary>
        /// Copies the text fields and then picks the kind of property. An integer property also
        /// gets IntMin and IntMax, and a list property gets its values appended in order, so three
        /// stored values add three strings to ListValues. Any other stored type, or no property at
        /// all, becomes Text.
        /// </summary>
        private static void _importProperty(property? fbProperty, ref Property appProperty)
        {
            appProperty.ExportName = fbProperty.HasValue ? fbProperty.Value.SExportName : default(string);
            appProperty.DisplayName = fbProperty.HasValue ? fbProperty.Value.SDisplayName : default(string);
            appProperty.Description = fbProperty.HasValue ? fbProperty.Value.SDescription : default(string);
            appProperty.Category = fbProperty.HasValue ? fbProperty.Value.SCategory : default(string);
            appProperty.CurrentValue = fbProperty.HasValue ? fbProperty.Value.SCurrentValue : default(string);
            appProperty.Family = fbProperty.Value.NFamily;
            appProperty.Feature = fbProperty.Value.NFeature;
            if (fbProperty.HasValue && fbProperty.Value.EPropType == type.integer)
            {
                appProperty.PropertyType = Model.PropertyType.Integer;
                appProperty.IntMax = fbProperty.Value.NIntMax;
                appProperty.IntMin = fbProperty.Value.NIntMin;
            }
            else if (fbProperty.HasValue && fbProperty.Value.EPropType == type.list)
            {
                appProperty.PropertyType = Model.PropertyType.List;
                // The bound is read again on each pass, and a missing property gives a bound of 0,
                // so the loop does not run.
                for (int i = 0; i < (fbProperty.HasValue ? fbProperty.Value.AsListValuesLength : default(int)); ++i)
                {
                    appProperty.ListValues.Add(fbProperty.HasValue ? fbProperty.Value.AsListValues(i) : default(string));
                }
            }
            else
            {
                appProperty.PropertyType = Model.PropertyType.Text;
            }
        }

        /// <summary>
        /// Registers are built with the same property import used for node and chain settings, so a
        /// register can hold integer bounds or list values.
        /// </summary>
        private static void _importPeripheral(peripheral? fbPeripheral, ref Peripheral appPeripheral)
        {
            appPeripheral.Name = fbPeripheral.HasValue ? fbPeripheral.Value.SName : default(string);

            for (int i = 0; i < (fbPeripheral.HasValue ? fbPeripheral.Value.AoRegistersLength : default(int)); ++i)
            {
                var appProperty = new Property();
                _importProperty(fbPeripheral.HasValue ? fbPeripheral.Value.AoRegisters(i) : default(property?), ref appProperty);
                appPeripheral.Registers.Add(appProperty);
            }
        }
        /// <summary>
        /// Properties are imported before peripherals, and both are appended to the lists on the
        /// Node passed in.
        /// </summary>
        private static void _importNode(node? fbNode, ref Node appNode)
        {
            appNode.Name = fbNode.HasValue ? fbNode.Value.SName : default(string);
            appNode.Type = fbNode.HasValue ? fbNode.Value.SType : default(string);
            appNode.PartNumber = fbNode.HasValue ? fbNode.Value.SPartNumber : default(string);
            for (int i = 0; i < (fbNode.HasValue ? fbNode.Value.AoPropertiesLength : default(int)); ++i)
            {
                var appProperty = new Property();
                _importProperty(fbNode.HasValue ? fbNode.Value.AoProperties(i) : default(property?), ref appProperty);
                appNode.Properties.Add(appProperty);
            }
            for (int i = 0; i < (fbNode.HasValue ? fbNode.Value.AoPeripheralsLength : default(int)); ++i)
            {
                var appPeripheral = new Peripheral();
                _importPeripheral(fbNode.HasValue ? fbNode.Value.AoPeripherals(i) : default(peripheral?), ref appPeripheral);
                appNode.Peripherals.Add(appPeripheral);
            }
        }
        private static void _importChain(chain? fbChain, ref Chain appChain)
        {
            //Common configurations list
            for (int i = 0; i < (fbChain.HasValue ? fbChain.Value.AoCommonConfigsLength : default(int)); ++i)
            {
                var appProperty = new Property();
                _importProperty(fbChain.HasValue ? fbChain.Value.AoCommonConfigs(i) : default(property?), ref appProperty);
                appChain.CommonConfigurations.Add(appProperty);
            }
            //Master node
            var appMasterNode = new Node();
            // A master Node is always created and assigned, even when the chain has none stored;
            // in that case its text fields stay null and it has no children.
            _importNode(fbChain.HasValue ? fbChain.Value.OMasterNode : default(node?), ref appMasterNode);
            appChain.MasterNode = appMasterNode;
            //Slave nodes
            for (int i = 0; i < (fbChain.HasValue ? fbChain.Value.AoSlaveNodesLength : default(int)); ++i)
            {
                var appSlaveNode = new Node();
                _importNode(fbChain.HasValue ? fbChain.Value.AoSlaveNodes(i) : default(node?), ref appSlaveNode);
                appChain.SlaveNodes.Add(appSlaveNode);
            }
        }
        /// <summary>
        /// Peripherals are filled before the registers, and both lists are appended to in the order
        /// they appear in the file.
        /// </summary>
        private static void _importNetCfg(netcfg? fbNetCfg, ref Netcfg appNetCfg)
        {
            //Peripherals
            for (int i = 0; i < (fbNetCfg.HasValue ? fbNetCfg.Value.AoPeripheralsLength : default(int)); ++i)
            {
                var appPeripheral = new Peripheral();
                _importPeripheral(fbNetCfg.HasValue ? fbNetCfg.Value.AoPeripherals(i) : default(peripheral?), ref appPeripheral);
                appNetCfg.Peripherals.Add(appPeripheral);
            }
            //Properties only partial set .. the registers
            for (int i = 0; i < (fbNetCfg.HasValue ? fbNetCfg.Value.AoRegistersLength : default(int)); ++i)
            {
                var appProperty = new Property();
                _importProperty(fbNetCfg.HasValue ? fbNetCfg.Value.AoRegisters(i) : default(property?), ref appProperty);
                appNetCfg.Registers.Add(appProperty);
            }
        }
        #endregion
    }
}
