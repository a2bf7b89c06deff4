using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using A2B.NodeProperties;
using A2BConfigUtils.Model;

namespace A2BConfigUtils {
    /// <summary>
    /// Graph order is fixed: target properties first, then the master node, then each slave in
    /// model order.
    /// </summary>
    public class A2BGraph {
        /// <summary>
        /// Property containing the generated A2B graph.
        /// </summary>
        public ArrayList Graph { get { return ArrayList.ReadOnly(_graph); }}
        private ArrayList _graph = new ArrayList();

        /// <summary>
        /// A2B graph constructor which takes in a model.
        /// </summary>
        /// <param name="model">A2B.model.Chain object with data from the model generator</param>
        public A2BGraph(Chain model, Netcfg netcfg)
        {
            // Add target data to graph
            RALDAREN_A2B_TARGET_PROPERTIES tprop = new RALDAREN_A2B_TARGET_PROPERTIES();
            // Passed by ref because the structure is built in place before being boxed into the
            // list.
            _updateTargetProp(ref tprop, netcfg);
            _graph.Add(tprop);

            // Add master data to graph
            var master = (A2b.CreateNode(model.MasterNode)) as A2bMaster;
            // Must run after construction, since it reads NodeParams filled by the base
            // constructor.
            master.UpdateCommonConfig(model.CommonConfigurations);
            master.Node.nNumSlaveNodesContdToMaster = (ushort)model.SlaveNodes.Count;
            // The master has no source node; it is given ID 0 regardless of its model Id.
            master.Node.nA2BSrcNodeID = 0xFF;
            master.Node.nID = 0;
            _graph.Add(master.Node);

            // Add slave data to graph
            // The first slave shares the master's ID; each slave's source is the node before it.
            ushort expectedSrcID = master.Node.nID;
            ushort nSlaveID = master.Node.nID;
            foreach (Node s in model.SlaveNodes)
            {
                A2b slave = A2b.CreateNode(s);
                slave.Node.nA2BSrcNodeID = expectedSrcID;
                slave.Node.nID = nSlaveID++;
                expectedSrcID = slave.Node.nID;
                _graph.Add(slave.Node);
            }
        }

        /// <summary>
        /// Check a dictionary for a key, and if it exists and is not null, update
        /// the string reference passed in.
        /// Called by _updateTargetProp.
        /// </summary>
        /// <param name="NodeParams">Dictionary of target properties</param>
        /// <param name="key">Target property to check</param>
        /// <param name="s">String to set if the dictionary contains the key</param>
        /// <returns>True if the dictionary contains the key; false if it does not</returns>
        private bool _check(Dictionary<string, string> NodeParams, string key, ref string s) {
            // An empty or null value counts as absent, so the target field keeps its previous
            // value.
            if (NodeParams.ContainsKey(key) && !String.IsNullOrEmpty(NodeParams[key])) {
                s = NodeParams[key];
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Update the target properties data structure.
        /// </summary>
        /// <param name="tprop">Target properties data structure, passed by ref</param>
        private void _updateTargetProp(ref RALDAREN_A2B_TARGET_PROPERTIES tprop, Netcfg netcfg)
        {
            // Dictionary of target properties
            Dictionary<string, string> NodeParams = new Dictionary<string, string>();
            // Target properties from the dictionary
            string targetValue = String.Empty,
                   peripheralValue = String.Empty;

            // Fill the dictionary from the register list
            foreach (Property p in netcfg.Registers) {
                // Add throws if the network configuration has two registers with the same
                // ExportName.
                NodeParams.Add(p.ExportName, p.CurrentValue);
            }

            // Set discovery mode
            if (_check(NodeParams, "Discovery_Mode", ref targetValue)) {
                // Any value other than the three named modes, such as "Simple" or a misspelling,
                // selects simple discovery.
                if (targetValue == "Advanced")
                    tprop.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY;
                else if (targetValue == "Modified")
                    tprop.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY;
                else if (targetValue == "Optimized")
                    tprop.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY;
                else
                    tprop.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY;
            }

            // Set discovery start delay
            if (_check(NodeParams, "Discovery_StartDelay_ms", ref targetValue)) {
                // ushort.Parse throws on non-numeric or out-of-range text, for example "70000".
                tprop.nDiscoveryStartDelay = ushort.Parse(targetValue);
            }

            // Set post discovery fault diagnostics
            if (_check(NodeParams, "Line_Diagnostics", ref targetValue)) {
                // Only the exact text "Enable" turns the option on; any other non-empty value
                // turns it off.
                if (targetValue == "Enable") {
                    tprop.oLineFaultDbSettings.bEnablePostDiscFaultDiag =  true;
                }
                else {
                    tprop.oLineFaultDbSettings.bEnablePostDiscFaultDiag = false;
                }
            }
            
            // Set auto rediscovery upon critical fault
            if (_check(NodeParams, "Auto_Rediscovery_upon_Critical_Fault", ref targetValue)) {
                if (targetValue == "Enable") {
                    tprop.oLineFaultDbSettings.bAutoDiscforInDiscFault = true;
                }
                else {
                    tprop.oLineFaultDbSettings.bAutoDiscforInDiscFault = false;
                }
            }
            
            // Set num discovery attempts on critical fault
            if (_check(NodeParams, "Number_of_Discovery_Attempts_on_Critical_Fault", ref targetValue)) {
                // int.Parse throws FormatException on a non-numeric value, aborting graph
                // construction.
                tprop.oLineFaultDbSettings.nNumAttemptsCritical = int.Parse(targetValue);
            }
            
            // Set auto rediscovery upon post discovery fault
            if (_check(NodeParams, "Auto_Rediscovery_upon_Post_Discovery_Fault", ref targetValue)) {
                if (targetValue == "Enable") {
                    tprop.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = true;
                }
                else {
                    tprop.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = false;
                }
            }
            
            // Set num rediscovery interval
            if (_check(NodeParams, "Rediscovery_Interval_ms", ref targetValue)) {
                tprop.oLineFaultDbSettings.RediscoveryInterval = int.Parse(targetValue);
            }
            
            // The count is cast to ushort, so more than 65535 peripherals would wrap.
            tprop.nConnectedToCount = (ushort)netcfg.Peripherals.Count;
            List<Peripheral> peripherals = new List<Peripheral>(netcfg.Peripherals);

            // This assumes nConnectedTo already has room for nConnectedToCount entries. It is indexed
            // directly and never resized here.
            for (int i = 0; i < tprop.nConnectedToCount; ++i) {
                // The dictionary is reused per peripheral, so keys from one peripheral never leak
                // into the next.
                NodeParams.Clear();
                foreach (Property p in peripherals[i].Registers) {
                    NodeParams.Add(p.ExportName, p.CurrentValue);
                }
                // Named as a slave's peripherals are, so its commands carry the device's name.
                tprop.nConnectedTo[i].sDeviceName = peripherals[i].Name;

                // Set I2C peripheralValue
                if (_check(NodeParams, "I2C_Interface_in_Use", ref peripheralValue)) {
                    // The match is case-sensitive, so "true" sets 0.
                    if (peripheralValue == "True") {
                        tprop.nConnectedTo[i].bI2CInterfaceInUse = 1;
                    }
                    else {
                        tprop.nConnectedTo[i].bI2CInterfaceInUse = 0;
                    }
                }

                // Set I2C address
                if (_check(NodeParams, "I2C_Address", ref peripheralValue)) {
                    tprop.nConnectedTo[i].nI2CAddress = ushort.Parse(peripheralValue);
                }

                // Set device type
                if (_check(NodeParams, "Device_Type", ref peripheralValue)) {
                    // An unrecognised non-empty device type becomes a generic I2C device rather
                    // than unknown.
                    if (peripheralValue == "AudioHost")
                        tprop.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                    else if (peripheralValue == "Source")
                        tprop.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                    else if (peripheralValue == "Sink")
                        tprop.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                    else if (peripheralValue == "SourceAndSink")
                        tprop.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                    else if (peripheralValue == "Unknown")
                        tprop.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                    else
                        tprop.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                }

                // Set Tx0 pin use
                if (_check(NodeParams, "Tx0_Pin_Use", ref peripheralValue)) {
                    if (peripheralValue == "True") {
                        tprop.nConnectedTo[i].bTx0PinInUse = 1;
                    }
                    else {
                        tprop.nConnectedTo[i].bTx0PinInUse = 0;
                    }
                }

                // Set Rx0 pin use
                if (_check(NodeParams, "Rx0_Pin_Use", ref peripheralValue)) {
                    if (peripheralValue == "True") {
                        tprop.nConnectedTo[i].bRx0PinInUse = 1;
                    }
                    else {
                        tprop.nConnectedTo[i].bRx0PinInUse = 0;
                    }
                }

                // Set Tx1 pin use
                if (_check(NodeParams, "Tx1_Pin_Use", ref peripheralValue)) {
                    if (peripheralValue == "True") {
                        tprop.nConnectedTo[i].bTx1PinInUse = 1;
                    }
                    else {
                        tprop.nConnectedTo[i].bTx1PinInUse = 0;
                    }
                }

                // Set Rx1 pin use
                if (_check(NodeParams, "Rx1_Pin_Use", ref peripheralValue)) {
                    if (peripheralValue == "True") {
                        tprop.nConnectedTo[i].bRx1PinInUse = 1;
                    }
                    else {
                        tprop.nConnectedTo[i].bRx1PinInUse = 0;
                    }
                }

                // Set local Tx0 channels
                if (_check(NodeParams, "No_of_Tx0_Channels", ref peripheralValue)) {
                    tprop.nConnectedTo[i].nNumLocalTx0Chnls = ushort.Parse(peripheralValue);
                }

                // Set local Rx0 channels
                if (_check(NodeParams, "No_of_Rx0_Channels", ref peripheralValue)) {
                    tprop.nConnectedTo[i].nNumLocalRx0Chnls = ushort.Parse(peripheralValue);
                }

                // Set local Tx1 channels
                if (_check(NodeParams, "No_of_Tx1_Channels", ref peripheralValue)) {
                    tprop.nConnectedTo[i].nNumLocalTx1Chnls = ushort.Parse(peripheralValue);
                }

                // Set local Rx1 channels
                if (_check(NodeParams, "No_of_Rx1_Channels", ref peripheralValue)) {
                    tprop.nConnectedTo[i].nNumLocalRx1Chnls = ushort.Parse(peripheralValue);
                }

                // Program discovery
                if (_check(NodeParams, "Program_Discovery", ref peripheralValue)) {
                    if (peripheralValue == "True") {
                        tprop.nConnectedTo[i].bProgDuringDiscovery = true;
                    }
                    else {
                        tprop.nConnectedTo[i].bProgDuringDiscovery = false;
                    }
                }

                // Config filename
                if (_check(NodeParams, "Config_Filename", ref peripheralValue)) {
                    tprop.nConnectedTo[i].sProgrammingFile = peripheralValue;
                }
            }
        }
    }
}
