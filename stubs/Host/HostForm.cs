// Part of the host stand-in (the graphical audio-DSP design tool): its main window, with the
// toolbox, the schematic and hardware views, the output pane and the menu commands that reach the
// plug-in. The plug-in finds it as Application.OpenForms[0] and drives it through IScripted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.SStudioScripting;
using Northwoods.Go;

namespace Analog.Host
{
    public class HostForm : Form, IScripted
    {
        private readonly PluginCatalog _catalog;
        private readonly TreeView _toolbox = new TreeView();
        private readonly BaseDesignView _schematicView = new BaseDesignView();
        private readonly GoView _hardwareView = new GoView();
        private readonly TabControl _tabs = new TabControl();
        private readonly TextBox _output = new TextBox();
        private readonly StatusBar _status = new StatusBar();
        private HostProject _project;
        private int _placed;

        public HostForm(string pluginFolder)
            : this(new PluginCatalog(pluginFolder))
        {
        }

        public HostForm(PluginCatalog catalog)
        {
            Text = "A2B host stand-in";
            Width = 1200;
            Height = 800;
            _catalog = catalog;
            BuildMenu();
            BuildLayout();
            BuildToolbox();
            NewProject();
        }

        /// <summary>The open project.</summary>
        public HostProject Project
        {
            get { return _project; }
        }

        public PluginCatalog Catalog
        {
            get { return _catalog; }
        }

        public TreeView Toolbox
        {
            get { return _toolbox; }
        }

        public GoView SchematicView
        {
            get { return _schematicView; }
        }

        public GoView HardwareView
        {
            get { return _hardwareView; }
        }

        /// <summary>"Out Of Date", "Offline", "Online" (the plug-in reads it by reflection).</summary>
        public string Status
        {
            get { return _project.Status; }
        }

        /// <summary>The last link-compile's state (the plug-in reads it by reflection).</summary>
        public string CompilationStatus
        {
            get { return _project.CompilationStatus; }
        }

        private void BuildMenu()
        {
            MainMenu menu = new MainMenu();
            MenuItem file = menu.MenuItems.Add("&File");
            file.MenuItems.Add("&New", delegate { NewProject(); });
            file.MenuItems.Add("&Open...", delegate { OpenWithDialog(); });
            file.MenuItems.Add("&Save", delegate { ProjectSave(); });
            file.MenuItems.Add("Save &As...", delegate { SaveWithDialog(); });
            file.MenuItems.Add("-");
            file.MenuItems.Add("E&xit", delegate { Close(); });
            MenuItem action = menu.MenuItems.Add("&Action");
            action.MenuItems.Add("&Link Compile", delegate { ProjectLinkCompile(); });
            action.MenuItems.Add("&Download", delegate { Download(); });
            action.MenuItems.Add("Link Compile Do&wnload", delegate
            {
                if (ProjectLinkCompile() == HResult.S_OK) Download();
            });
            Menu = menu;
        }

        private void BuildLayout()
        {
            _output.Multiline = true;
            _output.ReadOnly = true;
            _output.ScrollBars = ScrollBars.Vertical;
            _output.Dock = DockStyle.Bottom;
            _output.Height = 140;
            _toolbox.Dock = DockStyle.Left;
            _toolbox.Width = 240;
            _toolbox.NodeMouseDoubleClick += ToolboxDoubleClick;
            _toolbox.ItemDrag += delegate(object s, ItemDragEventArgs e)
            {
                TreeNode n = e.Item as TreeNode;
                if (n != null && n.Tag is ToolboxEntry) DoDragDrop(n.Tag, DragDropEffects.Copy);
            };
            _schematicView.Dock = DockStyle.Fill;
            _schematicView.AllowDrop = true;
            _schematicView.DragEnter += delegate(object s, DragEventArgs e)
            {
                e.Effect = e.Data.GetDataPresent(typeof(ToolboxEntry)) ? DragDropEffects.Copy : DragDropEffects.None;
            };
            _schematicView.DragDrop += delegate(object s, DragEventArgs e)
            {
                ToolboxEntry entry = e.Data.GetData(typeof(ToolboxEntry)) as ToolboxEntry;
                Point p = _schematicView.PointToClient(new Point(e.X, e.Y));
                if (entry != null) Place(entry, _schematicView.ConvertViewToDoc(p));
            };
            _schematicView.NewLinkFactory = (f, t) => new Analog.BaseLib.BaseLink();
            _schematicView.LinkCreated += delegate(object s, GoLinkEventArgs e) { _project.Linked(e.Link); };
            _hardwareView.Dock = DockStyle.Fill;
            _hardwareView.LinkCreated += delegate(object s, GoLinkEventArgs e) { _project.HardwareLinked(e.Link); };
            TabPage schematic = new TabPage("Schematic");
            schematic.Controls.Add(_schematicView);
            TabPage hardware = new TabPage("Hardware Configuration");
            hardware.Controls.Add(_hardwareView);
            _tabs.TabPages.Add(hardware);
            _tabs.TabPages.Add(schematic);
            _tabs.Dock = DockStyle.Fill;
            Controls.Add(_tabs);
            Controls.Add(_toolbox);
            Controls.Add(_output);
            Controls.Add(_status);
            KeyPreview = true;
            KeyDown += HostKeyDown;
        }

        /// <summary>Builds the toolbox tree from the algorithms' TreeToolBoxAtt paths.</summary>
        private void BuildToolbox()
        {
            _toolbox.Nodes.Clear();
            foreach (ToolboxEntry entry in _catalog.Entries)
            {
                TreeNodeCollection level = _toolbox.Nodes;
                foreach (string part in entry.Path.Split('.'))
                {
                    TreeNode node = level.Cast<TreeNode>().FirstOrDefault(n => n.Text == part && n.Tag == null)
                                    ?? level.Add(part);
                    level = node.Nodes;
                }
                level.Add(new TreeNode(entry.Name) { Tag = entry });
            }
            _toolbox.ExpandAll();
        }

        private void ToolboxDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ToolboxEntry entry = e.Node.Tag as ToolboxEntry;
            if (entry == null) return;
            _placed++;
            Place(entry, new PointF(60 + 40 * (_placed % 10), 60 + 30 * (_placed % 10)));
        }

        /// <summary>Places a toolbox entry on the schematic.</summary>
        public BaseCell Place(ToolboxEntry entry, PointF at)
        {
            try
            {
                BaseCell cell = _project.Place(entry.Algorithm, at);
                _tabs.SelectedIndex = 1;
                _schematicView.Invalidate();
                return cell;
            }
            catch (Exception ex)
            {
                Print("Could not place " + entry.Name + ": " + ex.Message);
                return null;
            }
        }

        private void HostKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2) return;
            BaseCell cell = _schematicView.Selection.OfType<BaseCell>().FirstOrDefault();
            if (cell == null) return;
            string name = Prompt("Rename", "New name:", cell.Text);
            if (name != null) cell.Rename(name);
            _schematicView.Invalidate();
        }

        private static string Prompt(string title, string label, string value)
        {
            using (Form f = new Form { Text = title, Width = 320, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                Label l = new Label { Text = label, Left = 8, Top = 10, Width = 290 };
                TextBox t = new TextBox { Text = value, Left = 8, Top = 32, Width = 290 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 222, Top = 60 };
                f.Controls.AddRange(new Control[] { l, t, ok });
                f.AcceptButton = ok;
                return f.ShowDialog() == DialogResult.OK ? t.Text : null;
            }
        }

        internal void Print(string line)
        {
            if (_output.IsDisposed) return;
            if (_output.InvokeRequired)
            {
                _output.BeginInvoke(new Action<string>(Print), line);
                return;
            }
            _output.AppendText(line + Environment.NewLine);
        }

        private void SetProject(HostProject project)
        {
            foreach (Control c in _schematicView.Controls.Cast<Control>().ToList())
            {
                if (!(c is ScrollBar)) _schematicView.Controls.Remove(c);
            }
            foreach (Control c in _hardwareView.Controls.Cast<Control>().ToList())
            {
                if (!(c is ScrollBar)) _hardwareView.Controls.Remove(c);
            }
            _project = project;
            _project.Output += Print;
            _schematicView.Document = _project.Schematic;
            _hardwareView.Document = _project.Hardware;
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            Text = "A2B host stand-in - " + _project.Schematic.Name;
            _status.Text = "Project: " + (_project.FilePath ?? "(not saved)") + "   Compile: " + _project.CompilationStatus;
        }

        public void NewProject()
        {
            HostProject p = new HostProject(_catalog);
            SetProject(p);
            p.AddDefaultHardware(_hardwareView);
        }

        /// <summary>Opens a project file; reports failure in the output pane.</summary>
        public HResult OpenProject(string path)
        {
            try
            {
                SetProject(HostProject.Open(path, _catalog, _hardwareView));
                _tabs.SelectedIndex = 1;
                return HResult.S_OK;
            }
            catch (Exception ex)
            {
                Print("Could not open " + path + ": " + ex.Message);
                return HResult.E_FAIL;
            }
        }

        private void OpenWithDialog()
        {
            using (OpenFileDialog d = new OpenFileDialog { Filter = "A2B host project (*.a2bproj)|*.a2bproj|All files|*.*" })
            {
                if (d.ShowDialog(this) == DialogResult.OK) OpenProject(d.FileName);
            }
        }

        private void SaveWithDialog()
        {
            using (SaveFileDialog d = new SaveFileDialog { Filter = "A2B host project (*.a2bproj)|*.a2bproj", DefaultExt = "a2bproj" })
            {
                if (d.ShowDialog(this) == DialogResult.OK) ProjectSaveAs(d.FileName);
            }
        }

        private void Download()
        {
            Print(_project.Download() ? "Download done." : "Download failed.");
        }

        #region IScripted

        /// <summary>
        /// The names the plug-in's scripts insert cells by that are neither a class nor a toolbox
        /// name of the plug-in: the host's names for those toolbox cells, each with the cell class
        /// it places (taken from the casts and type tests the scripts apply to what they get back).
        /// </summary>
        private static readonly Dictionary<string, string> ScriptNames = new Dictionary<string, string>
        {
            { "ad2412_master_cell", "a2b_master_cell" },
            { "ad2412_slave_cell", "a2b_slave_cell" },
            { "ad2420_master_cell", "ad242x_master_cell" },
            { "ad2420_slave_cell", "ad242x_slave_cell" },
            { "a2b_generic_device", "a2b_pd_i2c_cell" },
            { "a2b_source_device", "a2b_pd_src_cell" },
            { "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST", "a2b_pd_ahost_cell" },
            { "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK", "a2b_pd_snk_cell" },
            { "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE", "a2b_pd_src_cell" },
            { "RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK", "a2b_pd_ss_cell" },
            { "RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE", "a2b_pd_i2c_cell" }
        };

        /// <summary>
        /// Places the toolbox entry a script names: by its algorithm's class or friendly name, by
        /// the class of the cell that takes it, or by one of the host's script names above.
        /// </summary>
        public object ObjectInsert(string type, int x, int y)
        {
            string cellName;
            if (type != null && ScriptNames.TryGetValue(type, out cellName)) type = cellName;
            ToolboxEntry entry = _catalog.Entries.FirstOrDefault(e => string.Equals(e.Algorithm.Name, type, StringComparison.OrdinalIgnoreCase)
                                                                      || string.Equals(e.Name, type, StringComparison.OrdinalIgnoreCase));
            if (entry == null)
            {
                Type cellType = _catalog.FindType(type);
                entry = cellType == null ? null : _catalog.Entries.FirstOrDefault(e => _catalog.CellFor(e.Algorithm) == cellType);
            }
            return entry == null ? null : Place(entry, new PointF(x, y));
        }

        public HResult ObjectRemove(string name)
        {
            BaseCell cell = _project.FindCell(name);
            if (cell == null) return HResult.E_INVALIDARG;
            _project.Remove(cell);
            return HResult.S_OK;
        }

        /// <summary>
        /// Links output pin fromPin of one object to input pin toPin of another, each counted on
        /// its own side as the algorithm's Pins attribute counts them (the inputs are made first).
        /// </summary>
        public HResult ObjectConnect(string fromName, int fromPin, string toName, int toPin)
        {
            BaseCell from = _project.FindCell(fromName), to = _project.FindCell(toName);
            if (from == null || to == null || from.AlgStack.Count == 0 || to.AlgStack.Count == 0) return HResult.E_INVALIDARG;
            List<BasePin> outputs = from.AlgStack[0].Pins.Skip(InputCount(from.AlgStack[0])).ToList();
            List<BasePin> inputs = to.AlgStack[0].Pins.Take(InputCount(to.AlgStack[0])).ToList();
            if (fromPin < 0 || fromPin >= outputs.Count || toPin < 0 || toPin >= inputs.Count) return HResult.E_INVALIDARG;
            return _project.Link(outputs[fromPin], inputs[toPin]) == null ? HResult.S_FALSE : HResult.S_OK;
        }

        private static int InputCount(Analog.BaseLib.Algorithm.BaseAlgorithm alg)
        {
            Analog.BaseLib.Algorithm.PinsAttribute pins = (Analog.BaseLib.Algorithm.PinsAttribute)Attribute.GetCustomAttribute(alg.GetType(), typeof(Analog.BaseLib.Algorithm.PinsAttribute));
            return pins == null ? 0 : pins.Inputs;
        }

        public HResult ProjectLinkCompile()
        {
            HResult r = _project.LinkCompile() ? HResult.S_OK : HResult.E_FAIL;
            UpdateTitle();
            return r;
        }

        public HResult ProjectLinkCompile(string path)
        {
            HResult r = ProjectSetActive(path);
            return r == HResult.S_OK ? ProjectLinkCompile() : r;
        }

        public HResult ProjectSave()
        {
            if (_project.FilePath == null)
            {
                SaveWithDialog();
                return _project.FilePath == null ? HResult.S_FALSE : HResult.S_OK;
            }
            return ProjectSaveAs(_project.FilePath);
        }

        public HResult ProjectSave(string path)
        {
            if (ProjectSetActive(path) != HResult.S_OK) return HResult.E_INVALIDARG;
            return ProjectSaveAs(path);
        }

        public HResult ProjectSaveAs(string path)
        {
            try
            {
                _project.Save(path);
                UpdateTitle();
                return HResult.S_OK;
            }
            catch (Exception ex)
            {
                Print("Could not save " + path + ": " + ex.Message);
                return HResult.E_FAIL;
            }
        }

        public HResult ProjectOpen(string path)
        {
            return OpenProject(path);
        }

        public HResult ProjectClose(string path)
        {
            if (ProjectSetActive(path) != HResult.S_OK) return HResult.E_INVALIDARG;
            NewProject();
            return HResult.S_OK;
        }

        /// <summary>The host holds one project: the path must be the open one.</summary>
        public HResult ProjectSetActive(string path)
        {
            if (_project.FilePath == null || path == null) return HResult.E_FAIL;
            return string.Equals(Path.GetFullPath(path), _project.FilePath, StringComparison.OrdinalIgnoreCase) ? HResult.S_OK : HResult.E_FAIL;
        }

        /// <summary>The system-file export of DSP projects is not part of this stand-in: it fails.</summary>
        public HResult ProjectExportSystemFiles(string outPath, string projectPath)
        {
            Print("System-file export is not available in the host stand-in.");
            return HResult.E_FAIL;
        }

        #endregion
    }
}
