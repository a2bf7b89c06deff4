/*
 * Builds a compliance report window for an A2B network and shows it in a ReportViewer, one
 * selected node at a time. The constructor records a display label for the master and for each
 * slave. ReportDataRefresh then rebuilds seven row lists and hands them to the binding sources
 * that InitializeComponent wired to the report's data sources, and finally sets the report
 * parameters. Changing the node selection, the name view or the fail filter triggers a refresh.
 * The link checkbox only writes a shared flag, and closing the window clears the shared report
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using Microsoft.Reporting.WinForms;

namespace A2B.utility
{
    public class MSReportGen : Form
    {
        /// <summary>
        /// Only the node-specific sections (bandwidth, validation rows, single indicator) depend on
        /// this node; the network summary and stream sections always cover the master plus every
        /// slave.
        /// </summary>
        private ADI_A2B_NODE pNode;//This is to hold the node selected to be updated in the report
        /// <summary>
        /// Index order is the contract: 0 is "Master" and i+1 is "Slave-i". For example, two slaves
        /// give "Master", "Slave-0", "Slave-1". Both the selection handler and the stream labels
        /// rely on this mapping.
        /// </summary>
        List<string> NodeIDs;//This keeps the Node IDs (Master- 0 , Slave-node)
        /// <summary>
        /// Kept parallel to NodeIDs, in the same order, so swapping the combo's DataSource between
        /// the two lists keeps each index pointing at the same node.
        /// </summary>
        List<string> NodeNames;//This keeps the Node Names (Master- 0 , Slave-node)
        
        private Boolean ViewByName;//Should we show the Node IDs or Node Names
        string schematicName;

        private System.ComponentModel.IContainer components;
        private ReportViewer reportViewer1;
        private BindingSource IndicatorResBindingSource;
        private ComboBox cmbBxNodes;
        private Label label1;
        private BindingSource ValdnResReprBindingSource;
        private BindingSource bWInfoBindingSource;
        private BindingSource NwSummaryResBindingSource;
        private BindingSource NodeStreamInfoBindingSource;
        private BindingSource StreamDefinitionBindingSource;
        private BindingSource StreamAssignmentBindingSource;
        private CheckBox chkBxViewByName;
        private CheckBox chkBxShowOnlyFail;
        private CheckBox ChkBxLinkPop;

        public MSReportGen()
        {
            schematicName = "";
            InitializeComponent();
        }

        /// <summary>
        /// The name at index 0 and the slave count both come from the passed node, so the two lists
        /// match the graph's slave numbering when that node is the master.
        /// </summary>
        public MSReportGen(ADI_A2B_NODE pNode,string sigmaschematicName,Boolean showFailedcaseonly)
        {
                schematicName = "";
                this.pNode = pNode;
                InitializeComponent();
                // Removes the placeholder items that InitializeComponent adds before the combo is
                // bound to a list.
                cmbBxNodes.Items.Clear();
                NodeIDs = new List<string>();
                NodeNames = new List<string>();
                schematicName=sigmaschematicName;
                NodeIDs.Add("Master");
                NodeNames.Add(pNode.NodeName);
                for (int index = 0; index < pNode.nNumSlaveNodesContdToMaster; ++index)
                {
                   NodeIDs.Add("Slave-"+index);
                   NodeNames.Add(GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)index).NodeName);
                }
                // Binding makes the first entry current, so the report opens on the master label.
                cmbBxNodes.DataSource = NodeIDs;
                // The handlers are detached while the initial checked states are set, so no
                // refresh runs and the shared flag is not rewritten before the form loads; they
                // are attached again afterwards.
                chkBxShowOnlyFail.CheckedChanged -= new EventHandler(chkBxShowOnlyFail_CheckedChanged);
                ChkBxLinkPop.CheckedChanged -= new EventHandler(ChkBxLinkPop_CheckedChanged);
                chkBxShowOnlyFail.Checked = showFailedcaseonly;
                // The box shows the inverse of the shared flag, matching
                // ChkBxLinkPop_CheckedChanged, which writes the inverse back.
                ChkBxLinkPop.Checked = !ADI_A2B_SharedObjects.linkPopUpReport;
                chkBxShowOnlyFail.CheckedChanged += new EventHandler(chkBxShowOnlyFail_CheckedChanged);
                ChkBxLinkPop.CheckedChanged += new EventHandler(ChkBxLinkPop_CheckedChanged);
        }

        /// <summary>
        /// The first report is built here from the node supplied to the constructor.
        /// </summary>
        private void MSReportGen_Load(object sender, EventArgs e)
        {
            ReportDataRefresh();
        }

        //based on the combo box selection type udpate the selected node value
        private void cmbBxNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to the master, and any other index n maps to slave n-1; for example,
            // index 2 selects slave 1 ("Slave-1"). This holds whether the combo is showing IDs or
            // names.
            if (cmbBxNodes.SelectedIndex == 0)
            {
                pNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            }
            else
            {
                pNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)(cmbBxNodes.SelectedIndex-1));
            }
            ReportDataRefresh();
        }
        //switch the combo box between the node IDs and the node names
        private void chkBxViewByName_CheckedChanged(object sender, EventArgs e)
        {
            // Replacing the DataSource keeps the index order, and the refresh lets the indicator
            // rows and the NodeName parameter pick up the new labels.
            ViewByName = chkBxViewByName.Checked;
            if (ViewByName)
            {
                cmbBxNodes.DataSource = NodeNames;
            }
            else
            {
                cmbBxNodes.DataSource = NodeIDs;
            }
            ReportDataRefresh();
        }

        private void MSReportGen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared reference to this window as it closes.
            ADI_A2B_SharedObjects.report = null;
        }

        private void chkBxShowOnlyFail_CheckedChanged(object sender, EventArgs e)
        {
            ReportDataRefresh();
        }
        //update the data here, based on the node name,
        private void ReportDataRefresh()
        {
            // Every list is rebuilt from scratch on each call and then bound, so nothing carries
            // over between refreshes.
            List<ValdnResRepr> validationRows = new List<ValdnResRepr>();
            List<BWRepr> bwidth = new List<BWRepr>();
            IndicatorRepr Rep = new IndicatorRepr(pNode, ViewByName);
            List<IndicatorRepr> NwcompSummary = new List<IndicatorRepr>();
            List<NodeStreamviewInfo> NodeStreamInfo = new List<NodeStreamviewInfo>();
            List<NodeStreamviewInfo> reportRecs = new List<NodeStreamviewInfo>();
            List<StreamDefinitionInfo> streamDef = new List<StreamDefinitionInfo>();
            List<StreamAssignmentInfo> streamAssg = new List<StreamAssignmentInfo>();
            bool failurePresent=false;
            //Add the bandwidth report entries for the node
            bwidth.Add(new BWRepr(pNode.BWInfo, "Full Cycle BW", pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS));
            bwidth.Add(new BWRepr(pNode.BWInfo, "Half Cycle BW", pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS));

            //Generate the list of validation results for the node
            foreach (nodevalidationRes item in pNode.validationRes)
            {
                // With the filter on, only items whose compliance is false are kept; otherwise
                // every item becomes a row.
                if (chkBxShowOnlyFail.Checked)
                {
                    if (!item.compliance)
                    {
                        validationRows.Add(new ValdnResRepr(item));
                    }
                }
                else
                {
                    validationRows.Add(new ValdnResRepr(item));
                }
            }
            //Take the master node into the report first
            ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
            // Summary rows run master first, then slaves in index order, matching NodeIDs.
            NwcompSummary.Add(new IndicatorRepr(masterNode, ViewByName));
            //Capture the stream definition here, this will be the same for the Master or Slave nodes
            foreach (RALDAREN_A2B_STREAM item in ADI_A2B_SharedObjects.StreamInfo)
            {
                streamDef.Add(new StreamDefinitionInfo(item));
                streamAssg.Add(new StreamAssignmentInfo(item, masterNode.nNumSlaveNodesContdToMaster));
            }
            //Process the master node stream assignments here
            reportRecs = listStreamInfo(masterNode, NodeIDs[0]);
            if (reportRecs != null)
            {
                for (int recIndex = 0; recIndex < reportRecs.Count; recIndex++)
                {
                    NodeStreamInfo.Add(reportRecs[recIndex]);
                }
            }
            //Take the slave nodes into the report
            for (int nodeIndex = 0; nodeIndex < masterNode.nNumSlaveNodesContdToMaster; nodeIndex++)
            {
                ADI_A2B_NODE slaveNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeIndex);
                NwcompSummary.Add(new IndicatorRepr(slaveNode, ViewByName));
                //Capture the node stream information here
                reportRecs = listStreamInfo(slaveNode, NodeIDs[nodeIndex+1]);
                if (reportRecs != null)
                {
                    for (int recIndex = 0; recIndex < reportRecs.Count; recIndex++)
                    {
                        NodeStreamInfo.Add(reportRecs[recIndex]);
                    }
                }
            }
            // The flag becomes true if any node reports violations or has a positive nodebandwidth
            // value; it reaches the report as the string "True" or "False".
            failurePresent |= NwcompSummary.Any(x => x.numberOfViolations>0);
            failurePresent |= NwcompSummary.Any(x => x.nodebandwidth > 0);
            // Validation rows are sorted by ruleID before binding, so their order does not depend
            // on the node's stored order.
            ValdnResReprBindingSource.DataSource = validationRows.OrderBy(x => x.ruleID).ToList();
            bWInfoBindingSource.DataSource = bwidth;
            IndicatorResBindingSource.DataSource = Rep;
            NwSummaryResBindingSource.DataSource = NwcompSummary;
            NodeStreamInfoBindingSource.DataSource = NodeStreamInfo;
            StreamDefinitionBindingSource.DataSource = streamDef;
            StreamAssignmentBindingSource.DataSource = streamAssg;
            // The NodeName parameter is whichever text the combo currently shows, an ID or a node
            // name depending on ViewByName.
            string nodeId = cmbBxNodes.SelectedItem.ToString();
            ReportParameterCollection parameters = new ReportParameterCollection();
            parameters.Add(new ReportParameter("NodeName",nodeId));
            parameters.Add(new ReportParameter("GUIVersion",VersionInfo.sGUIVersion));
            parameters.Add(new ReportParameter("SigmaVersion",VersionInfo.sSigmaVersion));
            parameters.Add(new ReportParameter("SchematicName", schematicName));
            parameters.Add(new ReportParameter("NWComplianceStatus", failurePresent.ToString()));
            // Parameters are set before RefreshReport, so the rendered report uses the values
            // computed in this pass.
            reportViewer1.LocalReport.SetParameters(parameters);
            reportViewer1.AutoSize = true;
            this.reportViewer1.RefreshReport();
        }

        private void ChkBxLinkPop_CheckedChanged(object sender, EventArgs e)
        {
            // The shared flag is stored as the inverse of the box, so a checked box means the flag
            // is false.
            ADI_A2B_SharedObjects.linkPopUpReport=!ChkBxLinkPop.Checked;
        }

       

        /* Lists the stream connections related to the node. node is the node around which the 
        * streams are listed, nodeName is the name shown for it in the report.
        */
        private List<NodeStreamviewInfo> listStreamInfo(ADI_A2B_NODE node,string nodeName)
        {
            // Rows are produced only when all four sink and source lists are non-null; otherwise
            // an empty list is returned. Each row carries the node, its label, the stream kind and
            // an index into that kind's list. For example, two down sinks and one up source give
            // three rows in that order.
            List<NodeStreamviewInfo> reportRecs = new List<NodeStreamviewInfo>();
            if ((node.DwnSinkStreamList != null) && (node.UpSinkStreamList != null) && (node.DwnSourceStreamList != null) && (node.UpSourceStreamList != null))
            {
                if (node.DwnSinkStreamList.Count > 0)
                {
                    for (int index = 0; index < node.DwnSinkStreamList.Count; index++)
                    {
                        reportRecs.Add(new NodeStreamviewInfo(node, nodeName, "DownSinkStream", index));
                    }
                }
                if (node.UpSinkStreamList.Count > 0)
                {
                    for (int index = 0; index < node.UpSinkStreamList.Count; index++)
                    {
                        reportRecs.Add(new NodeStreamviewInfo(node, nodeName, "UpSinkStream", index));
                    }
                }
                if (node.DwnSourceStreamList.Count > 0)
                {
                    for (int index = 0; index < node.DwnSourceStreamList.Count; index++)
                    {
                        reportRecs.Add(new NodeStreamviewInfo(node, nodeName, "DownSourceStream", index));
                    }
                }
                if (node.UpSourceStreamList.Count > 0)
                {
                    for (int index = 0; index < node.UpSourceStreamList.Count; index++)
                    {
                        reportRecs.Add(new NodeStreamviewInfo(node, nodeName, "UpSourceStream", index));
                    }
                }
                //Only slave nodes can have the passthrough
                if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    if (node.PassDNStreamList != null)
                    {
                        for (int index = 0; index < node.PassDNStreamList.Count; index++)
                        {
                            reportRecs.Add(new NodeStreamviewInfo(node, nodeName, "PassThroughDownStream", index));
                        }
                    }
                    if (node.PassUPStreamList != null)
                    {
                        for (int index = 0; index < node.PassUPStreamList.Count; index++)
                        {
                            reportRecs.Add(new NodeStreamviewInfo(node, nodeName, "PassThroughUpStream", index));
                        }
                    }
                }
            }
            return (reportRecs);
        }

        /// <summary>
        /// The components container owns the seven binding sources created in InitializeComponent,
        /// so disposing it releases them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the seven report data sources wraps one binding source. Binding sources start
        /// typed to their row classes, and ReportDataRefresh later replaces only their DataSource,
        /// which is how new rows reach the report without rebuilding the viewer's data sources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ReportDataSource reportDataSource2 = new ReportDataSource();
            ReportDataSource reportDataSource3 = new ReportDataSource();
            ReportDataSource reportDataSource4 = new ReportDataSource();
            ReportDataSource reportDataSource5 = new ReportDataSource();
            ReportDataSource reportDataSource6 = new ReportDataSource();
            ReportDataSource reportDataSource7 = new ReportDataSource();
            this.reportViewer1 = new ReportViewer();
            this.cmbBxNodes = new ComboBox();
            this.label1 = new Label();
            this.chkBxViewByName = new CheckBox();
            this.chkBxShowOnlyFail = new CheckBox();
            this.ChkBxLinkPop = new CheckBox();
            this.ValdnResReprBindingSource = new BindingSource(this.components);
            this.bWInfoBindingSource = new BindingSource(this.components);
            this.IndicatorResBindingSource = new BindingSource(this.components);
            this.NwSummaryResBindingSource = new BindingSource(this.components);
            this.NodeStreamInfoBindingSource = new BindingSource(this.components);
            this.StreamDefinitionBindingSource = new BindingSource(this.components);
            this.StreamAssignmentBindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ValdnResReprBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bWInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndicatorResBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NwSummaryResBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NodeStreamInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StreamDefinitionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StreamAssignmentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.BackColor = System.Drawing.Color.MintCream;
            this.reportViewer1.BorderStyle = BorderStyle.None;
            reportDataSource1.Name = "";
            reportDataSource1.Value = this.ValdnResReprBindingSource;
            reportDataSource2.Name = "";
            reportDataSource2.Value = this.bWInfoBindingSource;
            reportDataSource3.Name = "";
            reportDataSource3.Value = this.IndicatorResBindingSource;
            reportDataSource4.Name = "";
            reportDataSource4.Value = this.NwSummaryResBindingSource;
            reportDataSource5.Name = "";
            reportDataSource5.Value = this.NodeStreamInfoBindingSource;
            reportDataSource6.Name = "";
            reportDataSource6.Value = this.StreamDefinitionBindingSource;
            reportDataSource7.Name = "";
            reportDataSource7.Value = this.StreamAssignmentBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource6);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource7);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "";
            this.reportViewer1.Location = new System.Drawing.Point(1, 30);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(664, 578);
            this.reportViewer1.TabIndex = 0;
            // 
            // cmbBxNodes
            // 
            this.cmbBxNodes.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBxNodes.FormattingEnabled = true;
            this.cmbBxNodes.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.cmbBxNodes.Location = new System.Drawing.Point(100, 2);
            this.cmbBxNodes.Name = "cmbBxNodes";
            this.cmbBxNodes.Size = new System.Drawing.Size(118, 24);
            this.cmbBxNodes.TabIndex = 1;
            this.cmbBxNodes.Text = "";
            this.cmbBxNodes.SelectedIndexChanged += new EventHandler(this.cmbBxNodes_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "";
            // 
            // chkBxViewByName
            // 
            this.chkBxViewByName.AutoSize = true;
            this.chkBxViewByName.Font = new System.Drawing.Font("", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxViewByName.Location = new System.Drawing.Point(239, 5);
            this.chkBxViewByName.Name = "chkBxViewByName";
            this.chkBxViewByName.Size = new System.Drawing.Size(105, 19);
            this.chkBxViewByName.TabIndex = 3;
            this.chkBxViewByName.Text = "";
            this.chkBxViewByName.UseVisualStyleBackColor = true;
            this.chkBxViewByName.CheckedChanged += new EventHandler(this.chkBxViewByName_CheckedChanged);
            // 
            // chkBxShowOnlyFail
            // 
            this.chkBxShowOnlyFail.AutoSize = true;
            this.chkBxShowOnlyFail.Font = new System.Drawing.Font("", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxShowOnlyFail.Location = new System.Drawing.Point(350, 5);
            this.chkBxShowOnlyFail.Name = "chkBxShowOnlyFail";
            this.chkBxShowOnlyFail.Size = new System.Drawing.Size(150, 19);
            this.chkBxShowOnlyFail.TabIndex = 3;
            this.chkBxShowOnlyFail.Text = "";
            this.chkBxShowOnlyFail.UseVisualStyleBackColor = true;
            this.chkBxShowOnlyFail.CheckedChanged += new EventHandler(this.chkBxShowOnlyFail_CheckedChanged);
            // 
            // ChkBxLinkPop
            // 
            this.ChkBxLinkPop.AutoSize = true;
            this.ChkBxLinkPop.Font = new System.Drawing.Font("", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkBxLinkPop.Location = new System.Drawing.Point(506, 5);
            this.ChkBxLinkPop.Name = "ChkBxLinkPop";
            this.ChkBxLinkPop.Size = new System.Drawing.Size(147, 19);
            this.ChkBxLinkPop.TabIndex = 3;
            this.ChkBxLinkPop.Text = "";
            this.ChkBxLinkPop.UseVisualStyleBackColor = true;
            this.ChkBxLinkPop.CheckedChanged += new EventHandler(this.ChkBxLinkPop_CheckedChanged);
            // 
            // binding sources
            // 
            this.ValdnResReprBindingSource.DataSource = typeof(ValdnResRepr);
            this.bWInfoBindingSource.DataSource = typeof(BWRepr);
            this.IndicatorResBindingSource.DataSource = typeof(IndicatorRepr);
            this.NwSummaryResBindingSource.DataSource = typeof(IndicatorRepr);
            this.NodeStreamInfoBindingSource.DataSource = typeof(NodeStreamviewInfo);
            this.StreamDefinitionBindingSource.DataSource = typeof(StreamDefinitionInfo);
            this.StreamAssignmentBindingSource.DataSource = typeof(StreamAssignmentInfo);
            // 
            // MSReportGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(669, 610);
            this.Controls.Add(this.ChkBxLinkPop);
            this.Controls.Add(this.chkBxShowOnlyFail);
            this.Controls.Add(this.chkBxViewByName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBxNodes);
            this.Controls.Add(this.reportViewer1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MSReportGen";
            this.Text = "";
            this.FormClosing += new FormClosingEventHandler(this.MSReportGen_FormClosing);
            this.Load += new EventHandler(this.MSReportGen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ValdnResReprBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bWInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndicatorResBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NwSummaryResBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NodeStreamInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StreamDefinitionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StreamAssignmentBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
     
    }

   }
