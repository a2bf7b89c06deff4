/*
 * Refreshes peripheral cells on the design canvas from an imported target node's properties. It
 * walks the static algorithmarrayCopy list and handles five peripheral node algorithm kinds with
 * the same steps. For each one it follows the first link of the first linked output pin to a
 * peripheral cell joined to an a2b_tp_cell. If that target cell's processor ID equals the imported
 * node's, it looks through the imported nConnectedTo entries for one with the matching device type
 * and I2C address. It then writes that address as hex text into the cell's first control and
 * copies the entry's programming file into the cell. An empty algorithmarrayCopy leaves everything
 * unchanged.
 */
using System.Drawing.Design;

using System.Windows.Forms;
using ADICtrls;
using Northwoods.Go;
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Analog.SStudioScripting;
using Analog.BaseLib.Channel;
namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// RefA2BNode is only read; all writes go to peripheral cells found through
        /// algorithmarrayCopy and to the first control of each such cell.
        /// </summary>
        public static void UpdateImportedDataToTPPeripherals(A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES RefA2BNode)
        {
            // ncount counts down while startindex counts up, so every element of
            // algorithmarrayCopy is visited once, in order.
            int ncount = algorithmarrayCopy.Count;
            int startindex = 0;
            while (ncount != 0)
            {
                // The cast throws InvalidCastException if an element is not a BaseAlgorithm;
                // elements that match none of the five peripheral types below are skipped.
                BaseAlgorithm algorithm = (BaseAlgorithm)algorithmarrayCopy[startindex];
                startindex++;
                ncount--;
                // The branches differ only in the cell, control and device-type types; a change to
                // one branch usually needs the same change in the other four.
                if (algorithm is A2B.a2b_pdnode_ss_algo)
                {
                    // Pins are scanned only until the first linked output pin, because each exit
                    // path inside the if ends with a break.
                    for (int i = 0; i < algorithm.Pins.Count; i++)
                    {

                        BasePin pin = (BasePin)algorithm.Pins[i];

                        // Input pins and pins with no linked algorithm are skipped, so an
                        // algorithm with no linked output pin is left unchanged.
                        if (pin.LinkedAlg != null && pin.Direction == BasePin.PinDirection.Out)
                        {
                            // Only the first link on the port is examined; any further links from
                            // the same pin are ignored.
                            IGoLink link = ((GoPort)pin).Links.First;
                            A2B.a2b_pd_ss_cell tempNode;
                            A2B.a2b_tp_cell TargetNode;
                            // Leaving the pin loop here means the rest of this algorithm's pins
                            // are not tried; the outer loop moves on to the next algorithm.
                            if ((link.FromNode is A2B.a2b_tp_cell) == false && (link.ToNode is A2B.a2b_tp_cell) == false)
                            {
                                /*We are not handling linking peripheral to peripheral*/
                                break;
                            }
                            // The link may run in either direction, so the a2b_tp_cell end is
                            // found first and the other end is cast to the peripheral cell type.
                            // The cast throws InvalidCastException if that end is another kind of
                            // node.
                            if (link.FromNode is A2B.a2b_tp_cell)
                            {
                                tempNode = (A2B.a2b_pd_ss_cell)link.ToNode;
                                TargetNode = (A2B.a2b_tp_cell)link.FromNode;
                            }
                            else
                            {
                                tempNode = (A2B.a2b_pd_ss_cell)link.FromNode;
                                TargetNode = (A2B.a2b_tp_cell)link.ToNode;
                            }
                            // Only peripherals wired to the target cell whose processor ID matches
                            // the imported node are updated; a mismatch skips this algorithm.
                            if (RefA2BNode.nProcessorID != TargetNode.oTargetProperties.nProcessorID)
                            {
                                /*TP node is not linked to the peripheral node*/
                                break;
                            }

                            // The loop bound comes from the target cell's nConnectedToCount, but
                            // the entries read are from RefA2BNode.nConnectedTo. The first entry
                            // that matches ends the search.
                            for (int j = 0; j < TargetNode.oTargetProperties.nConnectedToCount; j++)
                            {

                                // An entry matches only if it is an audio source/sink device and
                                // its I2C address equals the one the cell already holds.
                                if (RefA2BNode.nConnectedTo[j].eDeviceType == NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK &&
                                    RefA2BNode.nConnectedTo[j].nI2CAddress == tempNode.nConnectedTo.nI2CAddress)
                                {
                                    A2B.a2b_pd_ss_cell tempNode1 = new A2B.a2b_pd_ss_cell();
                                    // The new cell is used only to hold the matched entry. The
                                    // address written below is that entry's address, which equals
                                    // the cell's own because of the match test; {0:X} gives
                                    // unpadded uppercase hex, so address 80 becomes "0x50" and
                                    // address 10 becomes "0xA".
                                    tempNode1.nConnectedTo = RefA2BNode.nConnectedTo[j];
                                    ((adi_a2b_peripheraldev_ss_ctrl)tempNode.controlarr[0]).I2CAdr = "0x" + string.Format("{0:X}", tempNode1.nConnectedTo.nI2CAddress);
                                    // The programming file is copied from the imported entry into
                                    // the canvas cell.
                                    tempNode.nConnectedTo.sProgrammingFile = tempNode1.nConnectedTo.sProgrammingFile;
                                    break;
                                }
                            }
                            // This break leaves the pin loop whether or not a matching entry was
                            // found, so at most one pin per algorithm is processed.
                            break;

                        }

                    }
                }
                else if (algorithm is A2B.a2b_pdnode_src_algo)
                {
                    // Source branch: same steps as above, with a2b_pd_src_cell and
                    // raldaren_a2b_peripheraldev_src_ctrl.
                    for (int i = 0; i < algorithm.Pins.Count; i++)
                    {

                        BasePin pin = (BasePin)algorithm.Pins[i];

                        // Only a linked output pin starts the update.
                        if (pin.LinkedAlg != null && pin.Direction == BasePin.PinDirection.Out)
                        {
                            IGoLink link = ((GoPort)pin).Links.First;
                            A2B.a2b_pd_src_cell tempNode;
                            A2B.a2b_tp_cell TargetNode;
                            if ((link.FromNode is A2B.a2b_tp_cell) == false && (link.ToNode is A2B.a2b_tp_cell) == false)
                            {
                                /*We are not handling linking peripheral to peripheral*/
                                break;
                            }
                            if (link.FromNode is A2B.a2b_tp_cell)
                            {
                                tempNode = (A2B.a2b_pd_src_cell)link.ToNode;
                                TargetNode = (A2B.a2b_tp_cell)link.FromNode;
                            }
                            else
                            {
                                tempNode = (A2B.a2b_pd_src_cell)link.FromNode;
                                TargetNode = (A2B.a2b_tp_cell)link.ToNode;
                            }
                            // A processor ID mismatch skips this algorithm without writing
                            // anything.
                            if (RefA2BNode.nProcessorID != TargetNode.oTargetProperties.nProcessorID)
                            {
                                /*TP node is not linked to the peripheral node*/
                                break;
                            }

                            for (int j = 0; j < TargetNode.oTargetProperties.nConnectedToCount; j++)
                            {
                                // Only A2B_AUDIO_SOURCE entries whose I2C address equals the
                                // cell's are accepted.
                                if (RefA2BNode.nConnectedTo[j].eDeviceType == NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE &&
                                    RefA2BNode.nConnectedTo[j].nI2CAddress == tempNode.nConnectedTo.nI2CAddress)
                                {
                                    A2B.a2b_pd_src_cell tempNode1 = new A2B.a2b_pd_src_cell();
                                    tempNode1.nConnectedTo = RefA2BNode.nConnectedTo[j];
                                    ((raldaren_a2b_peripheraldev_src_ctrl)tempNode.controlarr[0]).I2CAdr = "0x" + string.Format("{0:X}", tempNode1.nConnectedTo.nI2CAddress);
                                    // The matched entry's programming file replaces the one stored
                                    // on the canvas cell.
                                    tempNode.nConnectedTo.sProgrammingFile = tempNode1.nConnectedTo.sProgrammingFile;
                                    break;
                                }
                            }

                            // At most one pin per source algorithm is processed.
                            break;

                        }

                    }
                }
                else if (algorithm is A2B.a2b_pdnode_snk_algo)
                {

                    // Sink branch: same steps, with a2b_pd_snk_cell and
                    // adi_a2b_peripheraldev_snk_ctrl.
                    for (int i = 0; i < algorithm.Pins.Count; i++)
                    {

                        BasePin pin = (BasePin)algorithm.Pins[i];

                        if (pin.LinkedAlg != null && pin.Direction == BasePin.PinDirection.Out)
                        {
                            IGoLink link = ((GoPort)pin).Links.First;
                            A2B.a2b_pd_snk_cell tempNode;
                            A2B.a2b_tp_cell TargetNode;
                            if ((link.FromNode is A2B.a2b_tp_cell) == false && (link.ToNode is A2B.a2b_tp_cell) == false)
                            {
                                /*We are not handling linking peripheral to peripheral*/
                                break;
                            }
                            if (link.FromNode is A2B.a2b_tp_cell)
                            {
                                tempNode = (A2B.a2b_pd_snk_cell)link.ToNode;
                                TargetNode = (A2B.a2b_tp_cell)link.FromNode;
                            }
                            else
                            {
                                tempNode = (A2B.a2b_pd_snk_cell)link.FromNode;
                                TargetNode = (A2B.a2b_tp_cell)link.ToNode;
                            }
                            if (RefA2BNode.nProcessorID != TargetNode.oTargetProperties.nProcessorID)
                            {
                                /*TP node is not linked to the peripheral node*/
                                break;
                            }

                            for (int j = 0; j < TargetNode.oTargetProperties.nConnectedToCount; j++)
                            {
                                // Only A2B_AUDIO_SINK entries whose I2C address equals the cell's
                                // are accepted.
                                if (RefA2BNode.nConnectedTo[j].eDeviceType == NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK &&
                                    RefA2BNode.nConnectedTo[j].nI2CAddress == tempNode.nConnectedTo.nI2CAddress)
                                {
                                    A2B.a2b_pd_snk_cell tempNode1 = new A2B.a2b_pd_snk_cell();
                                    tempNode1.nConnectedTo = RefA2BNode.nConnectedTo[j];
                                    ((adi_a2b_peripheraldev_snk_ctrl)tempNode.controlarr[0]).I2CAdr = "0x" + string.Format("{0:X}", tempNode1.nConnectedTo.nI2CAddress);
                                    // This assigns the same entry again, so tempNode1 already
                                    // holds it and nothing changes.
                                    tempNode1.nConnectedTo = RefA2BNode.nConnectedTo[j];

                                    // The sink cell takes the imported programming file.
                                    tempNode.nConnectedTo.sProgrammingFile = tempNode1.nConnectedTo.sProgrammingFile;
                                    break;
                                }
                            }

                            // At most one pin per sink algorithm is processed.
                            break;

                        }

                    }
                }
                else if (algorithm is A2B.a2b_pdnode_ahost_algo)
                {

                    // Audio host branch: same steps, with a2b_pd_ahost_cell and
                    // raldaren_a2b_peripheraldev_ahost_ctrl.
                    for (int i = 0; i < algorithm.Pins.Count; i++)
                    {

                        BasePin pin = (BasePin)algorithm.Pins[i];

                        if (pin.LinkedAlg != null && pin.Direction == BasePin.PinDirection.Out)
                        {
                            IGoLink link = ((GoPort)pin).Links.First;
                            A2B.a2b_pd_ahost_cell tempNode;
                            A2B.a2b_tp_cell TargetNode;
                            if ((link.FromNode is A2B.a2b_tp_cell) == false && (link.ToNode is A2B.a2b_tp_cell) == false)
                            {
                                /*We are not handling linking peripheral to peripheral*/
                                break;
                            }
                            if (link.FromNode is A2B.a2b_tp_cell)
                            {
                                tempNode = (A2B.a2b_pd_ahost_cell)link.ToNode;
                                TargetNode = (A2B.a2b_tp_cell)link.FromNode;
                            }
                            else
                            {
                                tempNode = (A2B.a2b_pd_ahost_cell)link.FromNode;
                                TargetNode = (A2B.a2b_tp_cell)link.ToNode;
                            }

                            // A processor ID mismatch leaves this host cell unchanged.
                            if (RefA2BNode.nProcessorID != TargetNode.oTargetProperties.nProcessorID)
                            {
                                /*TP node is not linked to the peripheral node*/
                                break;
                            }

                            for (int j = 0; j < TargetNode.oTargetProperties.nConnectedToCount; j++)
                            {
                                // Only A2B_AUDIO_HOST entries with a matching I2C address are
                                // accepted.
                                if (RefA2BNode.nConnectedTo[j].eDeviceType == NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST &&
                                    RefA2BNode.nConnectedTo[j].nI2CAddress == tempNode.nConnectedTo.nI2CAddress)
                                {
                                    A2B.a2b_pd_ahost_cell tempNode1 = new A2B.a2b_pd_ahost_cell();
                                    tempNode1.nConnectedTo = RefA2BNode.nConnectedTo[j];
                                    ((raldaren_a2b_peripheraldev_ahost_ctrl)tempNode.controlarr[0]).I2CAdr = "0x" + string.Format("{0:X}", tempNode1.nConnectedTo.nI2CAddress);
                                    // The host cell takes the imported programming file.
                                    tempNode.nConnectedTo.sProgrammingFile = tempNode1.nConnectedTo.sProgrammingFile;
                                    break;
                                }
                            }

                            // At most one pin per host algorithm is processed.
                            break;
                        }
                    }
                }
                else if (algorithm is A2B.a2b_pdnode_i2c_algo)
                {
                    // Generic I2C branch: same steps, with a2b_pd_i2c_cell and
                    // adi_a2b_peripheraldev_i2c_ctrl.
                    for (int i = 0; i < algorithm.Pins.Count; i++)
                    {

                        BasePin pin = (BasePin)algorithm.Pins[i];

                        if (pin.LinkedAlg != null && pin.Direction == BasePin.PinDirection.Out)
                        {
                            IGoLink link = ((GoPort)pin).Links.First;
                            A2B.a2b_pd_i2c_cell tempNode;
                            A2B.a2b_tp_cell TargetNode;
                            if ((link.FromNode is A2B.a2b_tp_cell) == false && (link.ToNode is A2B.a2b_tp_cell) == false)
                            {
                                /*We are not handling linking peripheral to peripheral*/
                                break;
                            }
                            if (link.FromNode is A2B.a2b_tp_cell)
                            {
                                tempNode = (A2B.a2b_pd_i2c_cell)link.ToNode;
                                TargetNode = (A2B.a2b_tp_cell)link.FromNode;
                            }
                            else
                            {
                                tempNode = (A2B.a2b_pd_i2c_cell)link.FromNode;
                                TargetNode = (A2B.a2b_tp_cell)link.ToNode;
                            }
                            // A processor ID mismatch leaves this I2C cell unchanged.
                            if (RefA2BNode.nProcessorID != TargetNode.oTargetProperties.nProcessorID)
                            {
                                /*TP node is not linked to the peripheral node*/
                                break;
                            }
                            for (int j = 0; j < TargetNode.oTargetProperties.nConnectedToCount; j++)
                            {
                                // Only A2B_GENERIC_I2C_DEVICE entries with a matching I2C address
                                // are accepted.
                                if (RefA2BNode.nConnectedTo[j].eDeviceType == NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE &&
                                      RefA2BNode.nConnectedTo[j].nI2CAddress == tempNode.nConnectedTo.nI2CAddress)
                                {
                                    A2B.a2b_pd_i2c_cell tempNode1 = new A2B.a2b_pd_i2c_cell();
                                    tempNode1.nConnectedTo = RefA2BNode.nConnectedTo[j];
                                    ((adi_a2b_peripheraldev_i2c_ctrl)tempNode.controlarr[0]).I2CAdr = "0x" + string.Format("{0:X}", tempNode1.nConnectedTo.nI2CAddress);
                                    // The I2C cell takes the imported programming file.
                                    tempNode.nConnectedTo.sProgrammingFile = tempNode1.nConnectedTo.sProgrammingFile;
                                    break;
                                }
                            }
                            // At most one pin per I2C algorithm is processed; the outer loop then
                            // moves to the next algorithm.
                            break;

                        }

                    }
                }
            }
        }
    }
}
