/*
 * Brings a drawn schematic into line with a target A2B graph. DrawAndConnectA2BTrx compares the
 * current and target master and slave nodes, keeps the leading slave cells whose generation still
 * matches, deletes everything from the first mismatch onward, then adds and chains the missing
 * slave cells. DrawAndConnectPeripheralForSchematic then runs DrawAndConnectPeripheralForNode for
 * each slave and the TP cell, and wires audio-host peripherals to free master ports. Every
 * creation, deletion and link goes through ToolBoxReflection, and cells are found by their Text,
 * so cells must be renamed before any later lookup by the new name.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using A2B.NodeProperties;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Northwoods.Go;
using Analog.BaseLib.Pin;



namespace A2B.utility
{
    

    /// <summary>
    /// Holds no state besides the spacing values and lookup tables set once in the static
    /// constructor; every method works on cells passed in or found in algNodes.
    /// </summary>
    public static class DrawingUtility
    {
        #region Constructor And Static Variables
        /// <summary>
        /// Horizontal step between neighbouring transceiver cells, in the units of cell Location;
        /// for example, the third slave added after a cell at x=300 lands at 300 + 3*150 = 750.
        /// </summary>
        private static int _interCellDistX;
        private static int _interCellDistY;

        /// <summary>
        /// Distance above the owning cell's top edge at which the first non-host peripheral is
        /// placed.
        /// </summary>
        private static int _initialOffSetY;

        /// <summary>
        /// Device type to the string passed to AddPeriDevice and matched by the switch statements;
        /// a device type not listed here throws KeyNotFoundException on lookup.
        /// </summary>
        private static Dictionary<RALDAREN_A2B_DEVICE_TYPE, string> DevTypeStringByEnum;
        /// <summary>
        /// Generation to the master cell type passed to AddMasterDevice; a generation not listed
        /// throws KeyNotFoundException when a master is created.
        /// </summary>
        private static Dictionary<RALDAREN_A2B_PRODUCT_GEN, string> TrxMstrTypeStringByGenEnum;
        /// <summary>
        /// Generation to the slave cell type passed to AddSlaveDevice when new slaves are appended.
        /// </summary>
        private static Dictionary<RALDAREN_A2B_PRODUCT_GEN, string> TrxSlvTypeStringByGenEnum;

        static DrawingUtility()
        {
            _interCellDistX = 150;
            _interCellDistY = 150;
            _initialOffSetY = 120;


            //Peripheral Device Cell Types
            DevTypeStringByEnum = new Dictionary<RALDAREN_A2B_DEVICE_TYPE, string>();
            TrxMstrTypeStringByGenEnum = new Dictionary<RALDAREN_A2B_PRODUCT_GEN, string>();
            TrxSlvTypeStringByGenEnum = new Dictionary<RALDAREN_A2B_PRODUCT_GEN, string>();

            DevTypeStringByEnum.Add(RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST, "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST");
            DevTypeStringByEnum.Add(RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK, "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK");
            DevTypeStringByEnum.Add(RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK, "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK");
            DevTypeStringByEnum.Add(RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE, "RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE");
            DevTypeStringByEnum.Add(RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE, "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE");

            //Transceiver Master Cell Types
            TrxMstrTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES, "ad2412_master_cell");
            TrxMstrTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, "ad2420_master_cell");
            TrxMstrTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES, "ad243x_master_cell");
            TrxMstrTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD244X_SERIES, "ad244x_master_cell");

            //Transceiver Slave Cell Types
            TrxSlvTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES, "ad2412_slave_cell");
            TrxSlvTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, "ad2420_slave_cell");
            TrxSlvTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES, "ad243x_slave_cell");
            TrxSlvTypeStringByGenEnum.Add(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD244X_SERIES, "ad244x_slave_cell");
            
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Makes the peripheral cells linked to cell match the first cnt entries of nConnectedTo,
        /// and nConnectedTo must hold at least that many. Existing cells, in pin order, are kept
        /// when the type matches and replaced when it differs. Missing ones are appended and
        /// surplus ones removed. Each cell then gets its device data and a view sync, and only
        /// after that are the pins wired. FinishDeserialize runs last, once all cells and links
        /// exist.
        /// </summary>
        public static void DrawAndConnectPeripheralForNode(BaseCell cell, RALDAREN_A2B_CONNECTED_DEVICE[] nConnectedTo, ushort cnt)
        {
            List<BasePin> AllPins = new List<BasePin>((cell.AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>());
            List<BasePin> PeriPins = AllPins.Where(x => !((x.GPToolTipName == "Slave VDD/IO") || (x.GPToolTipName == "Slave VIO"))).ToList();

            List<a2b_pd_base_cell> PeriCell = new List<a2b_pd_base_cell>();
            // Cells come back in the order first met while scanning the cell's pins, which is what
            // pairs PeriCell[i] with nConnectedTo[i].
            GetConnectedPeriCellList(cell, out PeriCell);
            int iPeriCellx, iPeriCelly;
            // Peripherals form a column 10 units right of the cell's right edge, and non-host
            // cells stack upward from there. Example: a cell at (200,300) with width 100 gives
            // x=310, then y=180 for the first new non-host cell, 30 for the next and -120 after
            // that.
            iPeriCellx = (int)cell.Location.X + (int)cell.Size.Width + 10;
            iPeriCelly = (int)cell.Location.Y - _initialOffSetY;
            for (int i = 0; i < cnt; i++)
            {
                // A kept cell of the same type is not moved or redrawn, and iPeriCelly only
                // advances when a non-host cell is placed.
                if (PeriCell.Count > i)
                {
                    // A cell's description is its device type in the enum-style spelling of
                    // DevTypeStringByEnum, taken from the device type the cell holds. The switch
                    // statements below also depend on these exact strings.
                    if (DevTypeStringByEnum[PeriCell[i].nConnectedTo.eDeviceType] != DevTypeStringByEnum[nConnectedTo[i].eDeviceType])
                    {
                        // Items are removed by their Text, so the old cell's name must still be
                        // current here.
                        ToolBoxReflection.RemoveItem(PeriCell[i].Text);
                        string typeString = DevTypeStringByEnum[nConnectedTo[i].eDeviceType];
                        if (nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST)
                        {
                            // The audio host goes one step below the cell and leaves iPeriCelly
                            // unchanged, so non-host cells keep stacking from the same point.
                            PeriCell[i] = ToolBoxReflection.AddPeriDevice(typeString, iPeriCellx, (int)cell.Location.Y + _interCellDistY);
                        }
                        else
                        {
                            PeriCell[i] = ToolBoxReflection.AddPeriDevice(typeString, iPeriCellx, iPeriCelly);
                            iPeriCelly -= _interCellDistY;
                        }
                    }
                }
                else
                {
                    string typeString = DevTypeStringByEnum[nConnectedTo[i].eDeviceType];
                    if (nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST)
                    {
                        PeriCell.Add(ToolBoxReflection.AddPeriDevice(typeString, iPeriCellx, (int)cell.Location.Y + _interCellDistY));
                    }
                    else
                    {
                        PeriCell.Add(ToolBoxReflection.AddPeriDevice(typeString, iPeriCellx, iPeriCelly));
                        iPeriCelly -= _interCellDistY;
                    }
                }
            }

            // Surplus cells are removed from the end back to index cnt, then trimmed from the
            // list; example: 4 existing cells and cnt=2 removes indices 3 then 2 and leaves two
            // entries.
            if (PeriCell.Count > cnt)
            {
                for (int i = PeriCell.Count - 1; i >= cnt; i--)
                {

                    ToolBoxReflection.RemoveItem(PeriCell[i].Text);

                }
                PeriCell.RemoveRange(cnt, PeriCell.Count - cnt);
            }

            for (int i = 0; i < PeriCell.Count; i++)
            {
                // Device data is assigned before the sync so the view controls reflect the new
                // configuration; each cast assumes AddPeriDevice created the class that matches
                // the type string.
                PeriCell[i].nConnectedTo = nConnectedTo[i];
                switch (DevTypeStringByEnum[PeriCell[i].nConnectedTo.eDeviceType])
                {
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE":
                        (PeriCell[i] as a2b_pd_i2c_cell).SyncViewCntrlParm();
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK":
                        (PeriCell[i] as a2b_pd_ss_cell).SyncViewCntrlParm();
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK":
                        (PeriCell[i] as a2b_pd_snk_cell).SyncViewCntrlParm();
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE":
                        (PeriCell[i] as a2b_pd_src_cell).SyncViewCntrlParm();
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST":
                        (PeriCell[i] as a2b_pd_ahost_cell).SyncViewCntrlParm();
                        break;
                    default:
                        break;
                }
            }


            // Wiring passes either the peripheral pin index or -1, chosen by the node's in-use
            // flag, plus the current link count of that pin. Example: a source-sink node with
            // bTx0PinInUse=1 and bTx1PinInUse=0 sends 1 for Tx0 and -1 for Tx1.
            for (int i = 0; i < PeriCell.Count; i++)
            {
                string slvmstrName = (cell as BaseCell).Text;
                string periName = PeriCell[i].Text;
                RALDAREN_A2B_CONNECTED_DEVICE node = PeriCell[i].nConnectedTo;
                string srcInterface = node.ePeriDevInterface.ToString();
                // The AllPorts indexes assume the peripheral's pin order: control at 0, then the
                // Tx or Rx pins from 1 upward.
                List<BasePin> AllPorts = new List<BasePin>((PeriCell[i].AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>());
                switch (DevTypeStringByEnum[PeriCell[i].nConnectedTo.eDeviceType])
                {
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE":
                        ToolBoxReflection.ConnectPeriCtrlToSlave(slvmstrName, periName, srcInterface, 0, AllPorts[0].LinksCount);
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK":
                        ToolBoxReflection.ConnectPeriCtrlToSlave(slvmstrName, periName, srcInterface, node.bI2CInterfaceInUse > 0 ? 0 : -1, AllPorts[0].LinksCount);
                        ToolBoxReflection.ConnectPeriTxToSlave(slvmstrName, periName, 0, node.bTx0PinInUse > 0 ? 1 : -1, AllPorts[1].LinksCount);
                        ToolBoxReflection.ConnectPeriTxToSlave(slvmstrName, periName, 1, node.bTx1PinInUse > 0 ? 2 : -1, AllPorts[2].LinksCount);
                        ToolBoxReflection.ConnectPeriRxToSlave(slvmstrName, periName, 0, node.bRx0PinInUse > 0 ? 3 : -1, AllPorts[3].LinksCount);
                        ToolBoxReflection.ConnectPeriRxToSlave(slvmstrName, periName, 1, node.bRx1PinInUse > 0 ? 4 : -1, AllPorts[4].LinksCount);
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK":
                        ToolBoxReflection.ConnectPeriCtrlToSlave(slvmstrName, periName, srcInterface, node.bI2CInterfaceInUse > 0 ? 0 : -1, AllPorts[0].LinksCount);
                        ToolBoxReflection.ConnectPeriRxToSlave(slvmstrName, periName, 0, node.bRx0PinInUse > 0 ? 1 : -1, AllPorts[1].LinksCount);
                        ToolBoxReflection.ConnectPeriRxToSlave(slvmstrName, periName, 1, node.bRx1PinInUse > 0 ? 2 : -1, AllPorts[2].LinksCount);
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE":
                        ToolBoxReflection.ConnectPeriCtrlToSlave(slvmstrName, periName, srcInterface, node.bI2CInterfaceInUse > 0 ? 0 : -1, AllPorts[0].LinksCount);
                        ToolBoxReflection.ConnectPeriTxToSlave(slvmstrName, periName, 0, node.bTx0PinInUse > 0 ? 1 : -1, AllPorts[1].LinksCount);
                        ToolBoxReflection.ConnectPeriTxToSlave(slvmstrName, periName, 1, node.bTx1PinInUse > 0 ? 2 : -1, AllPorts[2].LinksCount);
                        break;
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST":
                        ToolBoxReflection.ConnectPeriCtrlToSlave(slvmstrName, periName, srcInterface, node.bI2CInterfaceInUse > 0 ? 0 : -1, AllPorts[0].LinksCount);
                        break;
                    default:
                        break;
                }
            }

            cell.FinishDeserialize();

        }

        /// <summary>
        /// Updates the transceiver chain only; peripherals are drawn later by
        /// DrawAndConnectPeripheralForSchematic. If there is no current master, or its generation
        /// differs from the target, the master and all of its slaves are deleted and a new master
        /// is placed one step right of the TP cell. Otherwise slaves are compared index by index:
        /// same-generation slaves are kept and renamed, and the first mismatch or surplus slave is
        /// deleted along with every slave after it. Missing target slaves are then appended to the
        /// right and chained.
        /// </summary>
        public static void DrawAndConnectA2BTrx(ArrayList a2bGraphCurrent, ArrayList a2bGraphTgt, ArrayList algNodes, string a2bTrxInterface)
        {
            // The target graph must contain a master at index 0, because the cast and its fields
            // are used unconditionally.
            ADI_A2B_NODE TgtMaster = (ADI_A2B_NODE)a2bGraphTgt[GraphUtility.raldaren_a2b_getMasterNodeIndex(a2bGraphTgt, 0)];
            List<a2b_slave_cell> AddedSlvWithTgtIdx = new List<a2b_slave_cell>();
            List<a2b_slave_cell> PreservedSlvWithTgtIdx = new List<a2b_slave_cell>();

            int xPos = 0;
            int yPos = 0;
            ADI_A2B_NODE CurrentMaster = null;
            a2b_master_cell mstrCell = null;

            // The TP cell anchors the new master's position; GetTpCell returns null when there is
            // none, and the Location read would then throw.
            a2b_tp_cell cell = GetTpCell(algNodes);
            xPos = (int)cell.Location.X;
            yPos = (int)cell.Location.Y;

            bool masterChanged = false;

            if (SharedGraphUtility.getNumMaster(a2bGraphCurrent) > 0)
            {

                CurrentMaster = (ADI_A2B_NODE)a2bGraphCurrent[GraphUtility.raldaren_a2b_getMasterNodeIndex(a2bGraphCurrent, 0)];
                mstrCell = GetMstrCell(algNodes, CurrentMaster.NodeName);

                // Cell types are chosen per generation, so a generation change discards the whole
                // chain instead of reusing any cell.
                if (CurrentMaster.eGen != TgtMaster.eGen)
                {
                    masterChanged = true;
                    ToolBoxReflection.RemoveItem(mstrCell.Text);
                    // The slaves are deleted here, but the old node's slave count is not used
                    // afterwards, because the masterChanged branch replaces CurrentMaster with a
                    // new node that has zero slaves.
                    for (int i = 0; i < CurrentMaster.nNumSlaveNodesContdToMaster; i++)
                    {
                        ADI_A2B_NODE slaveNode = (ADI_A2B_NODE)a2bGraphCurrent[GraphUtility.raldaren_a2b_getSlaveNodeIndex(a2bGraphCurrent, (ushort)i)];
                        //Delete the slaves
                        DeleteCellAndConnectedPeripheral(GetSlvCell(algNodes, slaveNode.NodeName));
                    }

                }
                else
                {
                    //TX0 will update cntrl interface
                    if (mstrCell is ad243x_master_cell)
                    {
                        // The master cell is kept when the generation matches, but the interface
                        // string may have changed, so the cell is refreshed and reconnected to the
                        // TP cell, passing the link count of the master's first pin.
                        UpdateAD243xInterface(mstrCell as ad243x_master_cell, a2bTrxInterface);
                        ToolBoxReflection.ConnectTPToCell(GetTpCell(algNodes).Text, mstrCell.Text, a2bTrxInterface, (mstrCell.AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>().First().LinksCount);
                    }
                }// MASTER SAME

                // The cell and the node are renamed together so later lookups by name, such as
                // ConnectA2BTrxMstrtoSlv with CurrentMaster.NodeName, find the master under its
                // target name.
                mstrCell.Text = TgtMaster.NodeName;
                CurrentMaster.NodeName = mstrCell.Text;
            }
            else
            {
                //No master, so make master changed true, so that a new cell is generated
                masterChanged = true;
            }

            if (masterChanged)
            {   //Create a new master
                // A fresh node with zero slaves makes the comparison loop below do nothing, so
                // every target slave is added afterwards.
                CurrentMaster = new ADI_A2B_NODE();
                CurrentMaster.nNumSlaveNodesContdToMaster = 0;
                mstrCell = ToolBoxReflection.AddMasterDevice(TrxMstrTypeStringByGenEnum[TgtMaster.eGen], xPos + _interCellDistX, yPos);
                if (mstrCell is ad243x_master_cell)
                {
                    UpdateAD243xInterface(mstrCell as ad243x_master_cell, a2bTrxInterface);
                }

                // A newly created master has no links yet, hence the 0 link count.
                ToolBoxReflection.ConnectTPToCell(GetTpCell(algNodes).Text, mstrCell.Text, a2bTrxInterface, 0);
                mstrCell.Text = TgtMaster.NodeName;

                CurrentMaster.NodeName = mstrCell.Text;
                CurrentMaster.ePartNum = TgtMaster.ePartNum;
            }



            // The placement anchor starts at the master and moves to each kept slave, so new
            // slaves continue to the right of the last kept cell.
            xPos = (int)mstrCell.Location.X;
            yPos = (int)mstrCell.Location.Y;

            // Example: current slave generations [A,A,B] against target [A,B]. At k=0 the slave is
            // kept. At k=1 A differs from B, so slaves 1 and 2 are deleted, the count becomes 1
            // and the loop stops. One slave is then added below.
            for (int k = 0; k < CurrentMaster.nNumSlaveNodesContdToMaster; k++)
            {
                //Compare current and target

                ADI_A2B_NODE CurrentNode = (ADI_A2B_NODE)a2bGraphCurrent[GraphUtility.raldaren_a2b_getSlaveNodeIndex(a2bGraphCurrent, (ushort)k)];
                ADI_A2B_NODE TargetNode;
                // A current slave beyond the target's count gets a null target and falls into the
                // deletion branch.
                if (k < TgtMaster.nNumSlaveNodesContdToMaster)
                {
                    TargetNode = (ADI_A2B_NODE)a2bGraphTgt[GraphUtility.raldaren_a2b_getSlaveNodeIndex(a2bGraphTgt, (ushort)k)];
                }
                else
                {
                    TargetNode = null;
                }

                a2b_slave_cell slvCell = GetSlvCell(algNodes, CurrentNode.NodeName);
                if (TargetNode != null && CurrentNode.eGen == TargetNode.eGen)
                {
                    //Same Generation, preserve the cell
                    PreservedSlvWithTgtIdx.Add(slvCell);
                    xPos = (int)slvCell.Location.X;
                    yPos = (int)slvCell.Location.Y;
                    slvCell.Text = TargetNode.NodeName;
                    CurrentNode.NodeName = slvCell.Text;
                }
                else
                {
                    //Different Generation or deleted, Break
                    //Delete Current Cell and peripherals connected to it
                    DeleteCellAndConnectedPeripheral(slvCell);
                    // Every slave after the mismatch is deleted too, so the kept slaves always
                    // form an unbroken run from index 0.
                    for (int m = k + 1; m < CurrentMaster.nNumSlaveNodesContdToMaster; m++)
                    {
                        ushort index = (ushort)m;
                        ADI_A2B_NODE Node = (ADI_A2B_NODE)a2bGraphCurrent[GraphUtility.raldaren_a2b_getSlaveNodeIndex(a2bGraphCurrent, index)];
                        slvCell = GetSlvCell(algNodes, Node.NodeName);
                        DeleteCellAndConnectedPeripheral(slvCell);
                    }
                    // At this point the number of kept slaves equals k.
                    CurrentMaster.nNumSlaveNodesContdToMaster = (ushort)(PreservedSlvWithTgtIdx.Count);
                    break;
                }

            }

            //Checking if the no of slaves in the CurrentMaster  is less than the TargetMaster
            if (PreservedSlvWithTgtIdx.Count < TgtMaster.nNumSlaveNodesContdToMaster)
            {
                // Target indices continue from the kept run, and x steps right from the last
                // anchor; example: one kept slave at x=450 and two added gives x=600 and x=750.
                for (int n = 0; n < TgtMaster.nNumSlaveNodesContdToMaster - PreservedSlvWithTgtIdx.Count; n++)
                {
                    ushort index = (ushort)(PreservedSlvWithTgtIdx.Count + n);
                    ADI_A2B_NODE TargetNode = (ADI_A2B_NODE)a2bGraphTgt[GraphUtility.raldaren_a2b_getSlaveNodeIndex(a2bGraphTgt, index)];
                    a2b_slave_cell slvCell = ToolBoxReflection.AddSlaveDevice(TrxSlvTypeStringByGenEnum[TargetNode.eGen], xPos + (n + 1) * _interCellDistX, yPos);
                    slvCell.Text = TargetNode.NodeName;
                    AddedSlvWithTgtIdx.Add(slvCell);
                }

                //Find the LAST SLAVE NODE
                if (PreservedSlvWithTgtIdx.Count == 0)
                {
                    // The first added slave hangs off the master when nothing was kept, or off the
                    // last kept slave otherwise.
                    ToolBoxReflection.ConnectA2BTrxMstrtoSlv(CurrentMaster.NodeName, AddedSlvWithTgtIdx[0].Text, 0);
                }
                else
                {
                    ToolBoxReflection.ConnectA2BTrxSlvtoSlv(PreservedSlvWithTgtIdx.Last().Text, AddedSlvWithTgtIdx[0].Text, 0);
                }

                // Added slaves are chained pairwise, so 3 added cells give links 0 to 1 and 1 to
                // 2. The pin lookup table is formed on each upstream cell before it is connected.
                for (int n = 0; n < TgtMaster.nNumSlaveNodesContdToMaster - PreservedSlvWithTgtIdx.Count - 1; n++)
                {
                    ToolBoxReflection.FormPinLUT(AddedSlvWithTgtIdx[n]);
                    ToolBoxReflection.ConnectA2BTrxSlvtoSlv(AddedSlvWithTgtIdx[n].Text, AddedSlvWithTgtIdx[n + 1].Text, 0);
                }
            }


        }

        /// <summary>
        /// Draws peripherals after the transceiver chain is in place: first for each slave, then
        /// for the TP cell. It then wires audio-host peripherals on the TP cell to master ports
        /// that are still free. It does nothing when the graph has no master.
        /// </summary>
        public static void DrawAndConnectPeripheralForSchematic(ArrayList a2bGraph, ArrayList algNodes)
        {
            if (SharedGraphUtility.getNumMaster(a2bGraph) == 0)
            {
                return;
            }
            ADI_A2B_NODE Master = (ADI_A2B_NODE)a2bGraph[GraphUtility.raldaren_a2b_getMasterNodeIndex(a2bGraph, 0)];
            //Draw peripherals to the slaves first
            for (int i = 0; i < Master.nNumSlaveNodesContdToMaster; i++)
            {
                ADI_A2B_NODE Node = (ADI_A2B_NODE)a2bGraph[GraphUtility.raldaren_a2b_getSlaveNodeIndex(a2bGraph, (ushort)i)];
                a2b_slave_cell SlvCell = GetSlvCell(algNodes, Node.NodeName);
                // The pin lookup table is formed before peripherals are drawn and connected to
                // this slave.
                ToolBoxReflection.FormPinLUT(SlvCell);
                DrawAndConnectPeripheralForNode(SlvCell, SlvCell.nNode.nConnectedTo, SlvCell.nNode.nConnectedToCount);
            }
            //Draw peripherals to  the TP
            a2b_tp_cell TP = GetTpCell(algNodes);
            DrawAndConnectPeripheralForNode(TP, TP.oTargetProperties.nConnectedTo, (ushort)TP.oTargetProperties.nConnectedToCount);

            // Draw peripherals to theMaster, if Audio Host connected to I2S/TDM port
            a2b_master_cell mstrCell = GetMstrCell(algNodes, Master.NodeName);
            // Free master ports are found by leaving out power pins, then recording each active,
            // unlinked pin's tooltip name with its index in the filtered list. That index is
            // passed as the master pin; a duplicate tooltip name among free ports makes
            // Dictionary.Add throw.
            List<BasePin> ports = (mstrCell.AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>().ToList().Where(x => ((x.GPToolTipName != "Slave VDD/IO") && (x.GPToolTipName != "Slave VIO"))).ToList();
            Dictionary<string, int> PortNames = new Dictionary<string, int>();
            for(int i=0; i<ports.Count; i++)
            {
                if((ports[i].Active)&&(ports[i].LinksCount==0))
                {
                    PortNames.Add(ports[i].GPToolTipName, i);
                }
            }

            List<a2b_pd_base_cell> PeriCell = new List<a2b_pd_base_cell>();
            // The TP cell's peripherals are read again here, so the list includes any drawn just
            // above.
            GetConnectedPeriCellList(TP, out PeriCell);
            for (int i = 0; i < PeriCell.Count; i++)
            {
                string slvmstrName = (mstrCell as BaseCell).Text;
                string periName = PeriCell[i].Text;
                RALDAREN_A2B_CONNECTED_DEVICE node = PeriCell[i].nConnectedTo;
                string srcInterface = node.ePeriDevInterface.ToString();
                List<BasePin> AllPorts = new List<BasePin>((PeriCell[i].AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>());
                switch (DevTypeStringByEnum[PeriCell[i].nConnectedTo.eDeviceType])
                {
                    // Host pins 1 to 4 are matched to the master's MCLK, SCLK, LRSYNC and SDATA
                    // ports, with the third argument 0 to 3. Only ports free when PortNames was
                    // built are tried, and that set is not refreshed as links are added.
                    case "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST":
                        if (PortNames.ContainsKey("I2S Rx 0 MCLK"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 0, PortNames["I2S Rx 0 MCLK"], AllPorts[1].LinksCount);
                        }
                        if (PortNames.ContainsKey("I2S Rx 0 SCLK"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 1, PortNames["I2S Rx 0 SCLK"], AllPorts[2].LinksCount);
                        }
                        if (PortNames.ContainsKey("I2S Rx 0 LRSYNC"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 2, PortNames["I2S Rx 0 LRSYNC"], AllPorts[3].LinksCount);
                        }
                        if (PortNames.ContainsKey("I2S Rx 0 SDATA"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 3, PortNames["I2S Rx 0 SDATA"], AllPorts[4].LinksCount);
                        }


                        if (PortNames.ContainsKey("I2S Tx 0 MCLK"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 0, PortNames["I2S Tx 0 MCLK"], AllPorts[1].LinksCount);
                        }
                        if (PortNames.ContainsKey("I2S Tx 0 SCLK"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 1, PortNames["I2S Tx 0 SCLK"], AllPorts[2].LinksCount);
                        }
                        if (PortNames.ContainsKey("I2S Tx 0 LRSYNC"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 2, PortNames["I2S Tx 0 LRSYNC"], AllPorts[3].LinksCount);
                        }
                        if (PortNames.ContainsKey("I2S Tx 0 SDATA"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 3, PortNames["I2S Tx 0 SDATA"], AllPorts[4].LinksCount);
                        }

                        if (PortNames.ContainsKey("TDM Rx 0 MCLK"))
                        {
                            ToolBoxReflection.ConnectAhtoMstr(periName, slvmstrName, 3, PortNames["TDM Rx 0 MCLK"], AllPorts[3].LinksCount);
                        }
                        break;
                    default:

                        break;
                }
                
            }
        }

        /// <summary>
        /// Only forms the cell's pin lookup table through ToolBoxReflection.
        /// </summary>
        public static void InitSlvCellInfo(RALDAREN_A2B_PRODUCT_GEN gen, BaseCell cell)
        {
            ToolBoxReflection.FormPinLUT(cell);
        }

        /// <summary>
        /// Returns the first cell whose Text equals mstrName. No match makes FirstOrDefault return
        /// null and the .Cell access throw NullReferenceException; a matching cell that is not a
        /// master cell yields null.
        /// </summary>
        public static a2b_master_cell GetMstrCell(ArrayList algNodes, string mstrName)
        {
            return algNodes.Cast<BaseAlgorithm>().ToList().FirstOrDefault(x => x.Cell.Text == mstrName).Cell as a2b_master_cell;

        }

        /// <summary>
        /// Same lookup by Text; no match throws NullReferenceException, and a non-slave match
        /// yields null.
        /// </summary>
        public static a2b_slave_cell GetSlvCell(ArrayList algNodes, string slvName)
        {
            return algNodes.Cast<BaseAlgorithm>().ToList().FirstOrDefault(x => x.Cell.Text == slvName).Cell as a2b_slave_cell;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the first TP cell in algNodes, or null when there is none.
        /// </summary>
        private static a2b_tp_cell GetTpCell(ArrayList algNodes)
        {
            foreach (BaseAlgorithm alg in algNodes.Cast<BaseAlgorithm>().ToList())
            {
                if (alg.Cell is a2b_tp_cell)
                    return alg.Cell as a2b_tp_cell;
            }
            return null;
        }

        /// <summary>
        /// Each non-power pin's links are walked with the enumerator for LinksCount steps. The
        /// other end of each link is kept when it is a peripheral cell, and duplicates are skipped.
        /// The first-seen order this produces is what pairs peripherals with nConnectedTo indices.
        /// </summary>
        private static void GetConnectedPeriCellList(BaseCell cell, out List<a2b_pd_base_cell> periCellList)
        {
            List<BasePin> AllPins = new List<BasePin>((cell.AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>());
            periCellList = new List<a2b_pd_base_cell>();
            List<BasePin> PeriPins = AllPins.Where(x => !((x.GPToolTipName == "Slave VDD/IO") || (x.GPToolTipName == "Slave VIO"))).ToList();
            for (int i = 0; i < PeriPins.Count; i++)
            {

                IEnumerator it = PeriPins[i].Links.GetEnumerator();
                for (int j = 0; j < PeriPins[i].LinksCount; j++)
                {
                    it.MoveNext();
                    IGoLink link = (IGoLink)it.Current;
                    if (link.GetOtherNode(cell) is a2b_pd_base_cell)
                    {
                        a2b_pd_base_cell PeriCell = link.GetOtherNode(cell) as a2b_pd_base_cell;
                        if (!periCellList.Contains(PeriCell))
                            periCellList.Add(PeriCell);
                    }

                }


            }
        }

        /// <summary>
        /// Peripherals are found through the cell's links, so they must be removed before the cell
        /// itself.
        /// </summary>
        private static void DeleteCellAndConnectedPeripheral(a2b_slave_cell cell)
        {
            List<BasePin> AllPins = new List<BasePin>((cell.AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>());
            List<a2b_pd_base_cell> PeriCell = new List<a2b_pd_base_cell>();
            List<BasePin> PeriPins = AllPins.Where(x => !((x.GPToolTipName == "Slave VDD/IO") || (x.GPToolTipName == "Slave VIO"))).ToList();

            GetConnectedPeriCellList(cell, out PeriCell);
            for (int i = 0; i < PeriCell.Count; i++)
            {
                ToolBoxReflection.RemoveItem(PeriCell[i].Text);
            }
            ToolBoxReflection.RemoveItem(cell.Text);
        }

        /// <summary>
        /// The interface string is stored on the cell, its DSP object and its first control, so all
        /// three agree. This assumes the first algorithm's Dsp is an AD2410 and the first control
        /// is an adi_a2b_master_Base_ctrl.
        /// </summary>
        private static void UpdateAD243xInterface(ad243x_master_cell mstrCell, string a2bInterface)
        {
            mstrCell.a2bInterface = a2bInterface;
            AD2410 dsp = (mstrCell.AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
            dsp.a2bInterface = a2bInterface;
            (mstrCell.controlarr[0] as adi_a2b_master_Base_ctrl).a2bInterface = dsp.a2bInterface;
        }
        #endregion
    }
}
