/*
 * Lets the user map frame-buffer positions onto cross-bar TDM channels by dragging labels from the
 * frame-buffer row onto the TDM row. SetNumChannels builds both rows from the designer's lblFB0
 * and lblTDM0 templates, and each label carries a ChData in its Tag. Mouse-down on a frame-buffer
 * label records a drag box. Mouse-move copies that label's Tag into the shared dragSourceData and
 * starts the drag once the pointer leaves the box. The drop copies dragSourceData into the target
 * TDM label and raises CrossbarTxChanged. The mapping getter rebuilds its result from the TDM
 * labels' Tags, so the labels hold the mapping state.
 */
using A2B.NodeProperties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A2B.prop_win
{
    public class TxBarMappingCtrl : UserControl
    {
        // Setup Rectangle and object to store data of drag source label and data of drop target label
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Shared scratch record between the drag source and the drop target: filled from the
        /// frame-buffer label under the mouse, read by the drop handler, and reset on mouse-up.
        /// </summary>
        private ChData dragSourceData;

        /// <summary>
        /// The ArrayList passed to handlers is the mapping built by GetChMapping, so it can be null
        /// when a TDM label cannot be found exactly once.
        /// </summary>
        public delegate void CrossbarTxChangedHandler(object obj, ArrayList data);
        private CrossbarTxChangedHandler _crossbarTxChanged = null;

        public event CrossbarTxChangedHandler CrossbarTxChanged
        {
            // Lock-free add: the compare-exchange retries until no other thread has replaced
            // _crossbarTxChanged between the read and the write.
            add
            {
                CrossbarTxChangedHandler current = _crossbarTxChanged;
                CrossbarTxChangedHandler previous;
                CrossbarTxChangedHandler updated;

                do
                {
                    previous = current;
                    updated = (CrossbarTxChangedHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<CrossbarTxChangedHandler>(ref _crossbarTxChanged,
                        updated, previous);
                }
                while (current != previous);
            }
            // Removal uses the same retry loop as add; Delegate.Remove returns the list unchanged
            // when the handler was never added.
            remove
            {
                CrossbarTxChangedHandler current = _crossbarTxChanged;
                CrossbarTxChangedHandler previous;
                CrossbarTxChangedHandler updated;

                do
                {
                    previous = current;
                    updated = (CrossbarTxChangedHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<CrossbarTxChangedHandler>(ref _crossbarTxChanged,
                        updated, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Holds the last list assigned through CrossbarTxMap; the getter does not return it but
        /// reads the labels again.
        /// </summary>
        private ArrayList _crossbarTxMap;
        private CrossbarTxData _crossbarTxInfo;
        /// <summary>
        /// The setter applies the list entries positionally to lblTDM0, lblTDM1 and so on; the
        /// getter returns each TDM label's current frame-buffer position, including changes made by
        /// dragging.
        /// </summary>
        public ArrayList CrossbarTxMap
        {
            get
            {
                // Return current mapping of frame buffer locations to TX slots
                return GetChMapping();
            }
            set
            {
                _crossbarTxMap = value;
                SetTxChData(_crossbarTxMap);
            }
        }

        /// <summary>
        /// Unlike CrossbarTxMap, the getter returns the stored object as given, so it does not
        /// reflect drags made after it was assigned.
        /// </summary>
        public CrossbarTxData CrossbarTxInfo
        {
            get
            {
                return _crossbarTxInfo;
            }
            set
            {
                _crossbarTxInfo = value;
                SetCrossbarData(_crossbarTxInfo);
            }
        }

        /// <summary>
        /// Only the two template labels exist here; the rest of each row is created by
        /// SetNumChannels.
        /// </summary>
        public TxBarMappingCtrl()
        {
            InitializeComponent();
            dragSourceData = new ChData();
        }

        /// <summary>
        /// The drop is acted on only for string payloads with the Copy effect that DragOver sets.
        /// The listeners then receive the mapping read back after the copy.
        /// </summary>
        private void lblTDMCh_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                // Process the drop here
                e.Data.GetData(typeof(string));

                if (e.Effect == DragDropEffects.Copy)
                {
                    CopyInfo(sender, dragSourceData, false);
                    _crossbarTxChanged?.Invoke(this, GetChMapping());
                }
            }
        }

        /// <summary>
        /// Called on every move while the left button is held. DoDragDrop blocks until the drop
        /// finishes, so the source data is copied before it.
        /// </summary>
        private void lblFrameBuffer_MouseMove(object sender, MouseEventArgs e)
        {
            // The left-button test keeps hover moves and right-button drags from filling
            // dragSourceData or starting a drag.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The drop handler reads dragSourceData, so it is filled from this label before a
                // drop can happen inside DoDragDrop, even on the first move past the threshold.
                CopyInfo(sender, dragSourceData, true);

                // If the mouse moves outside the rectangle, start the drag.
                if ((dragBoxFromMouseDown != Rectangle.Empty) && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // Call DoDragDrop method with the text of the Label control 
                    (sender as Label).DoDragDrop((sender as Label).Text, DragDropEffects.Copy);
                }
            }
        }

        private void lblFrameBuffer_MouseDown(object sender, MouseEventArgs e)
        {
            // Remember the point where the mouse down occurred. 
            // The DragSize indicates the size that the mouse can move
            // before a drag event should be started.
            Size dragSize = SystemInformation.DragSize;

            // Create a rectangle using the DragSize, with the mouse position being
            // at the center of the rectangle.
            dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
        }

        /// <summary>
        /// Clear replaces the record's fields with new objects rather than mutating them, so the
        /// label Tag they were copied from is left intact.
        /// </summary>
        private void lblFrameBuffer_MouseUp(object sender, MouseEventArgs e)
        {
            // Reset the drag rectangle when the mouse button is raised.
            dragBoxFromMouseDown = Rectangle.Empty;
            dragSourceData.Clear();
        }

        private void lblTDMCh_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over a TDM label is offered as Copy; the payload type is checked only
            // when the drop happens.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// The dragSource flag chooses the direction. As a target, the label takes the source's
        /// text, stream and colour, and its nTxFrameBufPos becomes the source's nPosition. Its own
        /// nPosition is kept. Example: dragging lblFB5 (Tag position 5) onto lblTDM2 sets lblTDM2's
        /// nTxFrameBufPos to 5, so GetChMapping then has 5 at index 2. The sender must be a Label
        /// whose Tag is a ChData.
        /// </summary>
        private void CopyInfo(object sender, ChData sourceData, bool dragSource)
        {
            // At Target
            if (!dragSource)
            {
                (sender as Label).Text = sourceData.sLabel;
                ((sender as Label).Tag as ChData).nTxFrameBufPos = sourceData.nPosition;
                ((sender as Label).Tag as ChData).sLabel = sourceData.sLabel;
                ((sender as Label).Tag as ChData).oStreamSettings = sourceData.oStreamSettings;
                // The stream object is shared by reference with the source, so the colour follows
                // that stream's StreamColor.
                SetBackgroundColor((sender as Label), ((sender as Label).Tag as ChData).oStreamSettings.StreamColor);
            }
            // At Source
            else
            {
                sourceData.sLabel = ((sender as Label).Tag as ChData).sLabel;
                sourceData.oStreamSettings = ((sender as Label).Tag as ChData).oStreamSettings;
                sourceData.nPosition = ((sender as Label).Tag as ChData).nPosition;
                sourceData.nTxFrameBufPos = ((sender as Label).Tag as ChData).nTxFrameBufPos;
            }
        }

        /// <summary>
        /// Loop bound for GetChMapping. It is stored even when GenBufferLabels rejects the count,
        /// so a count of 40 leaves only lblTDM0, and GetChMapping returns null at lblTDM1.
        /// </summary>
        private int nNumCh;
        public void SetNumChannels(int nNumCh)
        {
            GenBufferLabels(nNumCh);
            this.nNumCh = nNumCh;
        }

        /// <summary>
        /// Entry i is lblTDMi's nTxFrameBufPos. A TDM label found zero or several times aborts with
        /// null. A Tag that is not a ChData adds no entry, which shifts later entries down one
        /// index.
        /// </summary>
        private ArrayList GetChMapping()
        {
            // Filled in sequence, with respective entries in mapping table
            ArrayList lclChMapping = new ArrayList();

            for (int i = 0; i < nNumCh; i++)
            {
                Control[] ctrls = Controls.Find(@"lblTDM" + i, true);

                if (ctrls.Length != 1)
                {
                    // Issue in GUI, this shouldn't happen
                    return null;
                }

                if (ctrls[0].Tag is ChData)
                {
                    lclChMapping.Add((ctrls[0].Tag as ChData).nTxFrameBufPos);
                }
            }

            return lclChMapping;
        }

        /// <summary>
        /// Each entry must be a boxed int because of the cast. Entries without a matching lblTDM
        /// label are skipped; the label text shows the entry's value.
        /// </summary>
        public void SetTxChData(ArrayList data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                Control[] ctrls = Controls.Find(@"lblTDM" + i, true);

                if (ctrls.Length == 1)
                {
                    CopyInfo(ctrls[0], new ChData((int)data[i], i, data[i].ToString()), false);
                }
            }
        }

        /// <summary>
        /// TxChannelData fills the TDM row and FrameBufferData fills the frame-buffer row by index.
        /// Either list may be shorter than the rows, and entries past the last label are skipped.
        /// </summary>
        public void SetCrossbarData(CrossbarTxData data)
        {
            if (data == null)
            {
                return;
            }

            for(int i = 0; i < data.TxChannelData.Count; i++)
            {
                Control[] ctrls = Controls.Find(@"lblTDM" + i, true);
                if (ctrls.Length == 1)
                {
                    CopyInfo(ctrls[0], data.TxChannelData[i], false);
                }
            }

            for (int i = 0; i < data.FrameBufferData.Count; i++)
            {
                Control[] ctrls = Controls.Find(@"lblFB" + i, true);
                if (ctrls.Length == 1)
                {
                    CopyInfo(ctrls[0], data.FrameBufferData[i], false);
                }
            }
        }

        #region Create UI Elements/Controls in consecutive order
        /// <summary>
        /// The 21x15 bordered style matches the designer's template labels, so the generated labels
        /// tile with them; Tag and event wiring are left to the callers.
        /// </summary>
        private Label CreateLabel(int x, int y, string name, string text)
        {
            return new Label()
            {
                BorderStyle = BorderStyle.FixedSingle,
                Location = new System.Drawing.Point(x, y),
                Name = name,
                Size = new System.Drawing.Size(21, 15),
                TabIndex = 0,
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter
            };
        }

        /// <summary>
        /// lblTDM0's Tag is replaced so it starts as channel 0. Each further label sits one
        /// template width to the right, for example i = 3 at X 138 + 3 * 21 = 201, Y 113. Its
        /// lblTDMi name is what Controls.Find looks up later.
        /// </summary>
        private void CreateTDMLabels(int nNumCh)
        {
            // TDM Label 0
            lblTDM0.Tag = new ChData(0, 0, string.Empty);

            for (int i = 1; i < nNumCh; i++)
            {
                // Get necessary values
                int x = lblTDM0.Location.X + (i * lblTDM0.Size.Width);
                int y = lblTDM0.Location.Y;
                string name = string.Format(@"lblTDM{0}", i);
                string text = i.ToString();

                // Create Label
                Label lblTDM = CreateLabel(x, y, name, text);

                // Default Tag maps channel i to frame-buffer position i. AllowDrop is required for
                // the label to receive DragOver and DragDrop.
                lblTDM.Tag = new ChData(i, i, text);
                lblTDM.AllowDrop = true;

                // Register Events
                RegisterTDMEvents(lblTDM);

                // Add to Control Collection
                Controls.Add(lblTDM);
            }
        }

        /// <summary>
        /// Same layout as the TDM row but based on lblFB0 at Y 45. These labels are drag sources
        /// only, so AllowDrop stays off.
        /// </summary>
        private void CreateFBLabels(int nNumCh)
        {
            // FB Label 0
            lblFB0.Tag = new ChData(0, 0, string.Empty);

            for (int i = 1; i < nNumCh; i++)
            {
                // Get necessary values
                int x = lblFB0.Location.X + (i * lblFB0.Size.Width);
                int y = lblFB0.Location.Y;
                string name = string.Format(@"lblFB{0}", i);
                string text = i.ToString();

                // Create Label
                Label lblFB = CreateLabel(x, y, name, text);
                lblFB.Tag = new ChData(i, i, text);

                // Register Events
                RegisterFBEvents(lblFB);

                // Add to Control Collection
                Controls.Add(lblFB);
            }
        }

        /// <summary>
        /// Gives generated TDM labels the same drop handlers the designer wires to lblTDM0.
        /// </summary>
        private void RegisterTDMEvents(Label lblTDM)
        {
            lblTDM.DragDrop += new DragEventHandler(lblTDMCh_DragDrop);
            lblTDM.DragOver += new DragEventHandler(lblTDMCh_DragOver);
        }

        /// <summary>
        /// Gives generated frame-buffer labels the same mouse handlers the designer wires to
        /// lblFB0.
        /// </summary>
        private void RegisterFBEvents(Label lblFB)
        {
            lblFB.MouseDown += new MouseEventHandler(lblFrameBuffer_MouseDown);
            lblFB.MouseMove += new MouseEventHandler(lblFrameBuffer_MouseMove);
            lblFB.MouseUp += new MouseEventHandler(lblFrameBuffer_MouseUp);
        }
        #endregion

        /// <summary>
        /// Changes the colour only when exactly one control has that name.
        /// </summary>
        private void SetBackgroundColor(string name, System.Drawing.Color color)
        {
            Control[] ctrls = Controls.Find(name, true);

            if (ctrls.Length == 1)
            {
                ctrls[0].BackColor = color;
            }
        }

        private void SetBackgroundColor(Control ctrl, System.Drawing.Color color)
        {
            ctrl.BackColor = color;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// lblFB0 and lblTDM0 are the templates whose location and size position every generated
        /// label in their rows.
        /// </summary>
        private Label lblFB0;
        private Label lblTDM0;
        private Label lblFBText;
        private Label label1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ChData lblFB0_data = new ChData();
            ChData lblTDM0_data = new ChData();

            this.lblFB0 = new System.Windows.Forms.Label();
            this.lblTDM0 = new System.Windows.Forms.Label();
            this.lblFBText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFB0
            // 
            this.lblFB0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFB0.Location = new System.Drawing.Point(138, 45);
            this.lblFB0.Name = "lblFB0";
            this.lblFB0.Size = new System.Drawing.Size(21, 15);
            this.lblFB0.TabIndex = 0;
            this.lblFB0.Tag = lblFB0_data;
            this.lblFB0.Text = "";
            this.lblFB0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFB0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFrameBuffer_MouseDown);
            this.lblFB0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblFrameBuffer_MouseMove);
            this.lblFB0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFrameBuffer_MouseUp);
            // 
            // lblTDM0
            // 
            this.lblTDM0.AllowDrop = true;
            this.lblTDM0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTDM0.Location = new System.Drawing.Point(138, 113);
            this.lblTDM0.Name = "lblTDM0";
            this.lblTDM0.Size = new System.Drawing.Size(21, 15);
            this.lblTDM0.TabIndex = 0;
            this.lblTDM0.Tag = lblTDM0_data;
            this.lblTDM0.Text = "";
            this.lblTDM0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTDM0.DragDrop += new System.Windows.Forms.DragEventHandler(this.lblTDMCh_DragDrop);
            this.lblTDM0.DragOver += new System.Windows.Forms.DragEventHandler(this.lblTDMCh_DragOver);
            // 
            // lblFBText
            // 
            this.lblFBText.AutoSize = true;
            this.lblFBText.Location = new System.Drawing.Point(17, 45);
            this.lblFBText.Name = "lblFBText";
            this.lblFBText.Size = new System.Drawing.Size(105, 13);
            this.lblFBText.TabIndex = 1;
            this.lblFBText.Text = "Frame Data Position";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cross-bar TDM Channel";
            // 
            // TxBarMappingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFBText);
            this.Controls.Add(this.lblTDM0);
            this.Controls.Add(this.lblFB0);
            this.Name = "TxBarMappingCtrl";
            this.Size = new System.Drawing.Size(394, 332);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Counts outside 0 to 32 create no labels. A count of 0 or 1 only resets the template
        /// labels' Tags.
        /// </summary>
        private void GenBufferLabels(int nChannels)
        {
            if (nChannels > 32 || nChannels < 0)
            {
                // This case shouldn't happen
                return;
            }

            CreateTDMLabels(nChannels);
            CreateFBLabels(nChannels);
        }
        #endregion
    }
}
