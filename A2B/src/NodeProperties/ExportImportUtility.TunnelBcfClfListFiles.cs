/*
 * Saves and loads three XML side files for the A2B configuration (a tunnel-stream list, a BCF file
 * list and a CLF file list) and checks a saved GUI version against the running one. Each export
 * writes a skeleton file with XmlTextWriter, reloads it as an XmlDocument, adds a block of GUI,
 * communication-library and firmware-utility version numbers under the root, then passes the same
 * document and root to a per-list writer before saving over the file. Each import reads the file
 * with XmlTextReader, picks out elements by name and builds list entries from their attributes.
 * The tunnel import also checks member nodes against the nodes in the current graph. When merging,
 * it renames and renumbers tunnels that clash. Import failures show a message box and return
 * false, export failures only show a message box, and the version check lets parse errors reach
 * its caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using A2B.HelperClasses;
using Analog.Logging;
using System.Resources;
using A2B.Properties;

namespace A2B.NodeProperties
{
    // A2B.Constants (the node windows' holder) would hide this one inside namespace A2B.
    using Constants = A2B.HelperClasses.Constants;

    /// <summary>
    /// Export import utility class
    /// </summary>
    public static partial class ExportImportUtility
    {
        #region Nodes and connections save and load

        /// <summary>
        /// Exports the tunnel configuration file.
        /// </summary>
        /// <param name="xmlFilename">The XML filename.</param>
        /// <param name="TunnelList">The tunnel list.</param>
        /// <returns></returns>
        public static bool ExportTunnelConfigFile(string xmlFilename, List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList)
        {
            XmlTextWriter writer = null;
            try
            {
                // The three version strings are read before the file is opened, so a failure in
                // either version lookup goes to the catch below before anything is written to
                // disk.
                string GUIVer = "";
                string commLibVerNumber = "";
                string fwUtilVerNumber = "";
                GUIVer = VersionInfo.sGUIVersion;
                commLibVerNumber = GraphUtility.GetProductVersion(Constants.A2BCommLibName);
                fwUtilVerNumber = GraphUtility.GetFileVersion(Constants.A2BFWUtilDllName);

                // Creating the writer creates or truncates the file at xmlFilename; a missing
                // folder or denied access throws here and is reported by the catch.
                writer = new XmlTextWriter(xmlFilename, Encoding.UTF8);

                if (writer == null)
                {
                    SigmaMessageBox.Show(WindowCaptions.CheckPermissions);
                    return false;
                }

                writer.Formatting = Formatting.Indented;
                // Writes the XML declaration as a processing instruction whose text comes from
                // A2BXmlVersion, then opens the root element that every later node hangs under.
                writer.WriteProcessingInstruction("xml", Constants.A2BXmlVersion);
                writer.WriteStartElement(Constants.A2BTUNNELXmlRootString);
                // Close ends the still-open root element and releases the file, which has to
                // happen before XmlDocument.Load reads the same path back.
                writer.Close();

                XmlDocument doc = new XmlDocument();
                // Reloading the skeleton gives a DOM whose DocumentElement is the root just
                // written, so the rest of the tree can be built by appending nodes instead of with
                // the forward-only writer.
                doc.Load(xmlFilename);    //a root element is automarically created
                XmlNode root = doc.DocumentElement;//set the root

                // The version block is appended first, so it is the root's first child, ahead of
                // the tunnel list the helper adds. Each version is kept in the attribute named by
                // CommonConstants.NumberString.
                XmlElement subroot = doc.CreateElement(Constants.A2BEvalChildString);
                root.AppendChild(subroot);

                XmlElement guivernode = doc.CreateElement(Constants.A2BEvalGUIVerString);
                subroot.AppendChild(guivernode);
                guivernode.SetAttribute(CommonConstants.NumberString, GUIVer);

                XmlElement commLibVerNode = doc.CreateElement(Constants.A2BEvalA2BCommLibVer);
                subroot.AppendChild(commLibVerNode);
                commLibVerNode.SetAttribute(CommonConstants.NumberString, commLibVerNumber);

                XmlElement fwUtilVerNode = doc.CreateElement(Constants.A2BEvalA2BFWUtilVer);
                subroot.AppendChild(fwUtilVerNode);
                fwUtilVerNode.SetAttribute(CommonConstants.NumberString, fwUtilVerNumber);

                // The same document instance stays in use although it is passed by ref; the helper
                // appends the tunnel entries under root, and Save then overwrites the skeleton
                // file with the full tree.
                WriteTunnelConfigToXML(TunnelList, ref doc, root);

                doc.Save(xmlFilename);

            }
            catch (Exception ex)
            {
                // Any failure from the version lookup through the save is shown only as a message
                // box with the exception text, after which the method goes on to its return.
                SigmaMessageBox.Show(Constants.ExceptionStringBracket + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Imports the tunnel configuration file.
        /// </summary>
        /// <param name="xmlFilename">The XML filename.</param>
        /// <param name="TunnelList">The tunnel list.</param>
        /// <returns>True or false depending on success or failure of the import operation</returns>
        public static bool ImportTunnelConfigFile(string xmlFilename, ref List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList, ArrayList A2bGraph, bool popUp, bool bClear = true)
        {
            // Parsed tunnels collect here and reach TunnelList only after the whole file has been
            // read, so a parse error part way through leaves the caller's list as it was.
            List<RALDAREN_A2B_TUNNEL_STREAM> importedTunnelStreamsList = new List<RALDAREN_A2B_TUNNEL_STREAM>();

            // Becomes true only when at least one tunnel element is found. A readable file with no
            // tunnel element therefore returns false, although the replace or merge step below
            // still runs with an empty list.
            bool retFile = false;

            if (xmlFilename == "")
            {
                SigmaMessageBox.Show(CommonConstants.FilenameNullString, CommonConstants.ErrorString, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            XmlTextReader reader;
            try
            {
                reader = new XmlTextReader(xmlFilename);
                // With DTD processing prohibited, a file that contains a DTD throws while it is
                // being read, and that exception is handled by the second catch.
                reader.DtdProcessing = DtdProcessing.Prohibit;
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(WindowCaptions.FilenameString + xmlFilename + CommonConstants.DoesNotExistString, CommonConstants.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // The overwrite prompt appears only when popUp is set, bClear is true and the
                // caller already holds tunnels. Answering No returns false and leaves TunnelList
                // untouched.
                if (TunnelList != null)
                {
                    if (popUp == true && TunnelList.Count > 0)
                    {
                        if (bClear == true)
                        {
                            DialogResult result = SigmaMessageBox.Show(Constants.ImportTunnelConfirmationStr,
                                                                     Constants.ImportSignalCaptionStr,
                                                                     MessageBoxButtons.YesNo,
                                                                     MessageBoxIcon.Warning);

                            if (result == DialogResult.No)
                            {
                                return retFile;
                            }
                        }
                    }
                }

                // Get a list of nodes from the current session
                Dictionary<int, string> nodeIDList = new Dictionary<int, string>();

                // Builds a map from node ID to name for the nodes in the current graph, so tunnel
                // members can be checked against this session. Entries that are not ADI_A2B_NODE
                // are skipped, and so are nodes with a null NodeName.
                for (int i = 0; i < A2bGraph.Count; i++)
                {
                    if (A2bGraph[i] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE node = (ADI_A2B_NODE)A2bGraph[i];

                        if (node.NodeName != null)
                        {
                            // The master is stored under key -1 instead of its nID. Indexer
                            // assignment means a repeated key overwrites the earlier name instead
                            // of throwing.
                            if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                            {
                                nodeIDList[-1] = node.NodeName;
                            }
                            else
                            {
                                nodeIDList[(int)node.nID] = node.NodeName;
                            }
                        }
                    }
                }

                // Reads every node in the file. Any node whose Name equals the tunnel element name
                // is taken as one tunnel, and all of its data is read from attributes on that
                // element.
                while (reader.Read())
                {
                    if (reader.Name == Constants.A2BTUNNELXmlNode)
                    {
                        //Generate the tunnel stream instance
                        RALDAREN_A2B_TUNNEL_STREAM importedData = new RALDAREN_A2B_TUNNEL_STREAM();
                        retFile = true;

                        // Convert.ToInt32 turns a missing attribute (null) into 0, so an absent
                        // ID, slot count or member count reads as 0. A non-numeric value throws
                        // and aborts the whole import through the catch.
                        int tid = Convert.ToInt32(reader.GetAttribute(Constants.TunnelIDNodeString));
                        importedData.tunnelID = tid;
                        string tName = reader.GetAttribute(Constants.TunnelNameNodeString);
                        importedData.tunnelName = tName;
                        string numUp = reader.GetAttribute(Constants.UpSlotsNodeString);
                        importedData.numUpSlots = Convert.ToInt32(numUp);
                        string numDn = reader.GetAttribute(Constants.DwnSlotsNodeString);
                        importedData.numDwnSlots = Convert.ToInt32(numDn);
                        // Member attributes are numbered from 0, with one name and one ID per
                        // index up to the count. For example, a count of 2 reads the member name
                        // and ID attributes suffixed 0 and 1.
                        int listCount = Convert.ToInt32(reader.GetAttribute(Constants.NodesCountNodeString));
                        for (int j = 0; j < listCount; j++)
                        {
                            string member_node = reader.GetAttribute(Constants.MemberNodeString + j);
                            int member_nodeID = Convert.ToInt32(reader.GetAttribute(Constants.MemberNodeIDString + j));

                            // Members whose ID has no node in the current graph are dropped, so
                            // the tunnel keeps only nodes that exist in this session. A member
                            // saved with ID -1 matches the master through the map's -1 key.
                            if (nodeIDList.ContainsKey(member_nodeID))
                            {
                                importedData.memberNodeID.Add(member_nodeID);
                                importedData.memberNode.Add(member_node, member_nodeID);
                            }
                        }

                        //Add to list
                        importedTunnelStreamsList.Add(importedData);
                    }
                }
                reader.Close();

                // Replace mode: Clear empties the list object the caller passed in, then the ref
                // parameter is pointed at the imported list. Any other holder of the old list sees
                // it emptied, not refilled.
                if (bClear == true)
                {
                    //clear the existing TunnelList
                    TunnelList.Clear();
                    TunnelList = importedTunnelStreamsList;
                }
                else
                {
                    // Merge mode appends each imported tunnel after resolving name and ID clashes
                    // against the list as it grows, so two imported tunnels that clash with each
                    // other are also told apart.
                    foreach (var item in importedTunnelStreamsList)
                    {
                        if (TunnelList.Any(x => x.tunnelName == item.tunnelName) == true)
                        {
                            // Stream name already exists. Append an index to the stream name
                            string name;
                            // Finds a free name by suffix. With Main and Main_1_Cont both present,
                            // the first pass builds Main_1_Cont again with idx 1, finds it taken
                            // and moves idx to 2. The next pass tries Main_2_Cont and stops if
                            // that name is free. If Main_1_Cont is free, the loop body never runs.
                            int idx = 1;
                            name = item.tunnelName + "_" + idx + "_Cont";

                            while (TunnelList.Any(x => x.tunnelName == name) == true)
                            {
                                name = item.tunnelName + "_" + idx + "_Cont";
                                idx++;
                            }
                            item.tunnelName = name;
                        }

                        // A clashing ID becomes one above the highest ID present. For example,
                        // existing IDs 0, 2 and 5 with an imported ID of 2 gives 6; gaps in the
                        // numbering are not reused, and the member lists are kept as they were
                        // read.
                        if (TunnelList.Any(x => x.tunnelID == item.tunnelID) == true)
                        {
                            // ID already exists. Assign the next ID after the highest one
                            int maxID = TunnelList.Select(x => x.tunnelID).Max();
                            maxID++;
                            item.tunnelID = maxID;
                        }

                        TunnelList.Add(item);
                    }

                }

            }
            catch (Exception)
            {
                // Any parse or conversion failure reports the file as not a tunnel file and
                // returns false.
                SigmaMessageBox.Show(WindowCaptions.NotA2BTFString + xmlFilename + CommonConstants.DoesNotExistString, CommonConstants.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return retFile;
        }
        #endregion
        #region BCF Load

        /// <summary>
        /// Writes the BCF list to XML.
        /// </summary>
        /// <param name="BCFFileList">The BCF file list.</param>
        /// <param name="xmlDoc">The XML document.</param>
        /// <param name="root">The root.</param>
        private static void WriteBCFListToXML(List<RALDAREN_A2B_BCF_LIST_ELEMENT> BCFFileList, ref XmlDocument xmlDoc, XmlNode root)
        {
            // All BCF entries go under one list element appended to root after the version block.
            // Each entry keeps FileName and IsDefault as attributes, and the bool is written by
            // ToString as True or False, the form Convert.ToBoolean reads back on import.
            XmlElement subroot = xmlDoc.CreateElement(Constants.BCFListNodeString);
            root.AppendChild(subroot);

            for (int i = 0; i < BCFFileList.Count; i++)
            {
                XmlElement bcfFileNode = xmlDoc.CreateElement(Constants.BCFFileNodeString);
                subroot.AppendChild(bcfFileNode);
                bcfFileNode.SetAttribute(Constants.FileNameNodeString,
                                        BCFFileList[i].FileName.ToString());
                bcfFileNode.SetAttribute(Constants.IsDefaultNodeString,
                                        BCFFileList[i].IsDefault.ToString());

            }
        }

        /// <summary>
        /// Exports the BCF list file.
        /// </summary>
        /// <param name="xmlFilename">The XML filename.</param>
        /// <param name="BCFFileList">The BCF file list.</param>
        /// <returns></returns>
        public static bool ExportBCFListFile(string xmlFilename, List<RALDAREN_A2B_BCF_LIST_ELEMENT> BCFFileList)
        {
            XmlTextWriter writer = null;
            try
            {
                string GUIVer = "";
                string commLibVerNumber = "";
                string fwUtilVerNumber = "";
                GUIVer = VersionInfo.sGUIVersion;
                commLibVerNumber = GraphUtility.GetProductVersion(Constants.A2BCommLibName);
                fwUtilVerNumber = GraphUtility.GetFileVersion(Constants.A2BFWUtilDllName);

                // Uses the same skeleton-then-DOM sequence as the tunnel export. Only the root
                // name, taken from A2BBCFListXmlRootString, and the list writer called at the end
                // differ.
                writer = new XmlTextWriter(xmlFilename, Encoding.UTF8);

                if (writer == null)
                {
                    SigmaMessageBox.Show(WindowCaptions.CheckPermissions);
                    return false;
                }

                writer.Formatting = Formatting.Indented;
                writer.WriteProcessingInstruction("xml", Constants.A2BXmlVersion);
                writer.WriteStartElement(Constants.A2BBCFListXmlRootString);
                writer.Close();

                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFilename);    //a root element is automarically created
                XmlNode root = doc.DocumentElement;//set the root

                XmlElement subroot = doc.CreateElement(Constants.A2BEvalChildString);
                root.AppendChild(subroot);

                XmlElement guivernode = doc.CreateElement(Constants.A2BEvalGUIVerString);
                subroot.AppendChild(guivernode);
                guivernode.SetAttribute(CommonConstants.NumberString, GUIVer);

                XmlElement commLibVerNode = doc.CreateElement(Constants.A2BEvalA2BCommLibVer);
                subroot.AppendChild(commLibVerNode);
                commLibVerNode.SetAttribute(CommonConstants.NumberString, commLibVerNumber);

                XmlElement fwUtilVerNode = doc.CreateElement(Constants.A2BEvalA2BFWUtilVer);
                subroot.AppendChild(fwUtilVerNode);
                fwUtilVerNode.SetAttribute(CommonConstants.NumberString, fwUtilVerNumber);

                // Adds the BCF list element after the version block, so the file holds the
                // versions first and then the entries.
                WriteBCFListToXML(BCFFileList, ref doc, root);

                doc.Save(xmlFilename);
            }
            catch (Exception ex)
            {
                // As in the tunnel export, a failure here is shown only as a message box with the
                // exception text.
                SigmaMessageBox.Show(Constants.ExceptionStringBracket + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Imports the BCF list file.
        /// </summary>
        /// <param name="xmlFilename">The XML filename.</param>
        /// <param name="BCFFileList">The BCF file list.</param>
        /// <returns></returns>
        public static bool ImportBCFListFile(string xmlFilename, ref List<RALDAREN_A2B_BCF_LIST_ELEMENT> BCFFileList)
        {
            // Starts true, so a readable file with no BCF entries, or a null list, still reports
            // success. Only the empty filename and the two catch paths return false.
            bool retFile = true;

            if (xmlFilename == "")
            {
                SigmaMessageBox.Show(CommonConstants.FilenameNullString, CommonConstants.ErrorString, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            XmlTextReader reader;
            try
            {
                reader = new XmlTextReader(xmlFilename);
                reader.DtdProcessing = DtdProcessing.Prohibit;
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(WindowCaptions.FilenameString + xmlFilename + CommonConstants.DoesNotExistString, CommonConstants.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {

                if (BCFFileList != null)
                {
                    // Answering Yes clears the existing entries so the file replaces them.
                    // Answering No keeps them and appends the file's entries after them,
                    // duplicates included.
                    if (BCFFileList.Count > 0)
                    {
                        DialogResult result = SigmaMessageBox.Show(Constants.ImportBCFListConfirmationStr,
                                                                Constants.ImportSignalCaptionStr,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Warning);

                        if (result == DialogResult.Yes)
                        {
                            BCFFileList.Clear();

                        }
                    }

                    // Only elements named BCFFileNodeString become entries; the version block and
                    // the list element around the entries are passed over.
                    while (reader.Read())
                    {
                        if (reader.Name == Constants.BCFFileNodeString)
                        {
                            //Generate the BCF list element instance
                            RALDAREN_A2B_BCF_LIST_ELEMENT importedData = new RALDAREN_A2B_BCF_LIST_ELEMENT();
                            importedData.FileName = reader.GetAttribute(A2B.HelperClasses.Constants.FileNameNodeString);
                            // Convert.ToBoolean reads True or False regardless of case and gives
                            // false for a missing attribute. Any other text throws, and the import
                            // aborts with the entries read so far already added to the list.
                            importedData.IsDefault = Convert.ToBoolean(reader.GetAttribute(A2B.HelperClasses.Constants.IsDefaultNodeString));
                            BCFFileList.Add(importedData);
                        }
                    }
                    reader.Close();
                }

            }
            catch (Exception)
            {
                // Parse and conversion failures are reported as a file that is not a BCF list, and
                // the method returns false.
                SigmaMessageBox.Show(WindowCaptions.NotA2BBCFListFileString + xmlFilename + CommonConstants.DoesNotExistString, CommonConstants.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return retFile;
        }

        #endregion

        #region CLF Load
        /// <summary>
        /// Writes the CLF list to XML.
        /// </summary>
        /// <param name="CLFFileList">The CLF file list.</param>
        /// <param name="xmlDoc">The XML document.</param>
        /// <param name="root">The root.</param>
        private static void WriteCLFListToXML(List<RALDAREN_A2B_CLF_LIST_ELEMENT> CLFFileList, ref XmlDocument xmlDoc, XmlNode root)
        {
            // Mirrors the BCF writer with the CLF list and entry element names. The FileName and
            // IsDefault attribute names are shared with the BCF writer, so only the element names
            // tell the two lists apart.
            XmlElement subroot = xmlDoc.CreateElement(Constants.CLFListNodeString);
            root.AppendChild(subroot);

            for (int i = 0; i < CLFFileList.Count; i++)
            {
                XmlElement clfFileNode = xmlDoc.CreateElement(Constants.CLFFileNodeString);
                subroot.AppendChild(clfFileNode);
                clfFileNode.SetAttribute(Constants.FileNameNodeString,
                                        CLFFileList[i].FileName.ToString());
                clfFileNode.SetAttribute(Constants.IsDefaultNodeString,
                                        CLFFileList[i].IsDefault.ToString());

            }
        }

        /// <summary>
        /// Exports the CLF list file.
        /// </summary>
        /// <param name="xmlFilename">The XML filename.</param>
        /// <param name="CLFFileList">The CLF file list.</param>
        /// <returns></returns>
        public static bool ExportCLFListFile(string xmlFilename, List<RALDAREN_A2B_CLF_LIST_ELEMENT> CLFFileList)
        {
            XmlTextWriter writer = null;
            try
            {
                string GUIVer = "";
                string commLibVerNumber = "";
                string fwUtilVerNumber = "";
                GUIVer = VersionInfo.sGUIVersion;
                commLibVerNumber = GraphUtility.GetProductVersion(Constants.A2BCommLibName);
                fwUtilVerNumber = GraphUtility.GetFileVersion(Constants.A2BFWUtilDllName);

                // Uses the same sequence as the other exports, with A2BCLFListXmlRootString as the
                // root element name.
                writer = new XmlTextWriter(xmlFilename, Encoding.UTF8);

                if (writer == null)
                {
                    SigmaMessageBox.Show(WindowCaptions.CheckPermissions);
                    return false;
                }

                writer.Formatting = Formatting.Indented;
                writer.WriteProcessingInstruction("xml", Constants.A2BXmlVersion);
                writer.WriteStartElement(Constants.A2BCLFListXmlRootString);
                writer.Close();

                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFilename);    //a root element is automarically created
                XmlNode root = doc.DocumentElement;//set the root

                XmlElement subroot = doc.CreateElement(Constants.A2BEvalChildString);
                root.AppendChild(subroot);

                XmlElement guivernode = doc.CreateElement(Constants.A2BEvalGUIVerString);
                subroot.AppendChild(guivernode);
                guivernode.SetAttribute(CommonConstants.NumberString, GUIVer);

                XmlElement commLibVerNode = doc.CreateElement(Constants.A2BEvalA2BCommLibVer);
                subroot.AppendChild(commLibVerNode);
                commLibVerNode.SetAttribute(CommonConstants.NumberString, commLibVerNumber);

                XmlElement fwUtilVerNode = doc.CreateElement(Constants.A2BEvalA2BFWUtilVer);
                subroot.AppendChild(fwUtilVerNode);
                fwUtilVerNode.SetAttribute(CommonConstants.NumberString, fwUtilVerNumber);

                // Adds the CLF list element under root after the version block, before the whole
                // tree is saved over the skeleton file.
                WriteCLFListToXML(CLFFileList, ref doc, root);

                doc.Save(xmlFilename);
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(Constants.ExceptionStringBracket + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Imports the CLF list file.
        /// </summary>
        /// <param name="xmlFilename">The XML filename.</param>
        /// <param name="CLFFileList">The CLF file list.</param>
        /// <returns></returns>
        public static bool ImportCLFListFile(string xmlFilename, ref List<RALDAREN_A2B_CLF_LIST_ELEMENT> CLFFileList)
        {
            // As in the BCF import, success is the default, and only the empty filename or a catch
            // returns false.
            bool retFile = true;

            if (xmlFilename == "")
            {
                SigmaMessageBox.Show(CommonConstants.FilenameNullString, CommonConstants.ErrorString, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            XmlTextReader reader;
            try
            {
                reader = new XmlTextReader(xmlFilename);
                reader.DtdProcessing = DtdProcessing.Prohibit;
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(WindowCaptions.FilenameString + xmlFilename + CommonConstants.DoesNotExistString, CommonConstants.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {

                if (CLFFileList != null)
                {
                    // Answering Yes clears the current CLF entries before reading; answering No
                    // appends the file's entries to them.
                    if (CLFFileList.Count > 0)
                    {
                        DialogResult result = SigmaMessageBox.Show(Constants.ImportBCFListConfirmationStr,
                                                                Constants.ImportSignalCaptionStr,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Warning);

                        if (result == DialogResult.Yes)
                        {
                            CLFFileList.Clear();

                        }
                    }

                    // Entries are built and appended one at a time, so an IsDefault value that is
                    // not a boolean leaves the earlier entries in the list when the catch returns
                    // false.
                    while (reader.Read())
                    {
                        if (reader.Name == Constants.CLFFileNodeString)
                        {
                            //Generate the CLF list element instance
                            RALDAREN_A2B_CLF_LIST_ELEMENT importedData = new RALDAREN_A2B_CLF_LIST_ELEMENT();
                            importedData.FileName = reader.GetAttribute(A2B.HelperClasses.Constants.FileNameNodeString);
                            importedData.IsDefault = Convert.ToBoolean(reader.GetAttribute(A2B.HelperClasses.Constants.IsDefaultNodeString));
                            CLFFileList.Add(importedData);
                        }
                    }
                    reader.Close();
                }

            }
            catch (Exception)
            {
                // Parse and conversion failures are reported as a file that is not a CLF list, and
                // the method returns false.
                SigmaMessageBox.Show(WindowCaptions.NotA2BCLFListFileString + xmlFilename + CommonConstants.DoesNotExistString, CommonConstants.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return retFile;
        }
        #endregion
        #region ForVersionComparison

        /// <summary>
        /// Evaluates the A2B plugin DLL version.
        /// </summary>
        /// <param name="sXmlGUIVersion">The s XML GUI version.</param>
        /// <returns></returns>
        public static bool EvaluateA2BPluginDLLVersion(string sXmlGUIVersion)
        {
            bool retFile = false;
            if (!VersionInfo.sGUIVersion.Contains(sXmlGUIVersion))
            {
                SigmaMessageBox.Show(WindowCaptions.EvaluationWarningString + sXmlGUIVersion,
                    CommonConstants.InfoString, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                retFile = true;
            }
            // Both strings need at least three dot-separated numeric parts, and parts after the
            // third are ignored. Fewer parts, or parts that are not numbers, make the index or
            // int.Parse throw, and nothing here catches it, so the exception reaches the caller.
            string[] guiVersion = sXmlGUIVersion.Split('.');

            int iXmlPatch = int.Parse(guiVersion[2]);
            int iXmlMinor = int.Parse(guiVersion[1]);
            int iXmlMajor = int.Parse(guiVersion[0]);

            string[] version = VersionInfo.sGUIVersion.Split('.');

            int iCurrPatch = int.Parse(version[2]);
            int iCurrMinor = int.Parse(version[1]);
            int iCurrMajor = int.Parse(version[0]);


            // Packs each version into one integer for ordering. For example, 19.12.3 gives 190000
            // + 1200 + 3 = 191203, and 19.11.0 gives 191100, so the first counts as newer. The
            // ordering holds while minor and patch stay between 0 and 99.
            int XmlVersion = (iXmlMajor * 10000) + (iXmlMinor * 100) + iXmlPatch;
            int CurrVersion = (iCurrMajor * 10000) + (iCurrMinor * 100) + iCurrPatch;

            // A saved version newer than the running one shows a separate warning, but this check
            // does not change the return value, which comes only from the substring test above.
            if (XmlVersion > CurrVersion)
            {

                SigmaMessageBox.Show(WindowCaptions.EvaluationVersionString + sXmlGUIVersion,
                    Constants.ImportSignalCaptionStr, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return retFile;
        }

        #endregion

    }
}
