// Part of the host stand-in (the graphical audio-DSP design tool): a project with its schematic and
// hardware configuration, and the host's commands on it: place, link, link-compile, download,
// save and open. The plug-in's own classes do the work; this only plays the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Capture;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;

using Analog.BaseLib.Pin;
using Northwoods.Go;

namespace Analog.Host
{
    /// <summary>One of the project's two documents, as the plug-in sees it.</summary>
    public class DesignDocument : GoDocument, IDesignDoc, ICaptureOutput
    {
        private readonly HostProject _project;

        public DesignDocument(HostProject project)
        {
            _project = project;
        }

        public HostProject Project
        {
            get { return _project; }
        }

        public string Location
        {
            get { return _project.FilePath ?? ""; }
        }

        public bool IsFrozen
        {
            get { return false; }
        }

        public bool Modified
        {
            get { return _project.Modified; }
            set { _project.Modified = value; }
        }

        public string password
        {
            get { return null; }
        }

        public void ForceSaveAs()
        {
            _project.FilePath = null;
        }

        public string GetGlobalName(GoObject obj)
        {
            GoNode node = obj as GoNode;
            return node == null ? "" : node.Text;
        }

        public void SendCompilerOutputText(List<string> lines)
        {
            if (lines == null) return;
            foreach (string l in lines) _project.Print(l);
        }

        public void OutputError(string message)
        {
            _project.Print("Error: " + message);
        }

        public void OutputOK()
        {
            _project.Print("OK");
        }

        /// <summary>The capture columns the plug-in showed or hid.</summary>
        public readonly Dictionary<string, bool> CaptureColumns = new Dictionary<string, bool>();

        public void ChangeColumnVisiblity(string column, bool visible)
        {
            CaptureColumns[column] = visible;
        }

        public void AddOutputText(ref CaptureText ct, int registerByteLength)
        {
            _project.Print(string.Format("{0} {1} {2} {3} [{4}] {5}", ct.time, ct.mode, ct.dsp, ct.paramName, ct.numBytes, ct.paramData).TrimEnd());
        }
    }

    /// <summary>What a project file holds.</summary>
    [Serializable]
    public class ProjectFile
    {
        public List<BaseHWBlock> Hardware = new List<BaseHWBlock>();
        /// <summary>Hardware links: from block, from pin, to block, to pin.</summary>
        public List<int[]> HardwareLinks = new List<int[]>();
        public List<BaseCell> Cells = new List<BaseCell>();
        /// <summary>Schematic links: from cell, algorithm, pin, then to cell, algorithm, pin.</summary>
        public List<int[]> CellLinks = new List<int[]>();
    }

    /// <summary>A design project: the schematic of cells and the hardware configuration.</summary>
    public class HostProject
    {
        private readonly PluginCatalog _catalog;
        private bool _modified;

        public HostProject(PluginCatalog catalog)
        {
            _catalog = catalog;
            Schematic = new DesignDocument(this);
            Hardware = new DesignDocument(this);
            Schematic.Name = Hardware.Name = "Untitled";
            Schematic.Changed += delegate { Status = "Out Of Date"; };
            Hardware.Removing += HardwareRemoving;
        }

        public PluginCatalog Catalog
        {
            get { return _catalog; }
        }

        public DesignDocument Schematic { get; private set; }
        public DesignDocument Hardware { get; private set; }

        /// <summary>The project file's full path, or null before the first save.</summary>
        public string FilePath { get; internal set; }

        /// <summary>
        /// "Out Of Date" after a change, "Offline" after a link-compile, "Online" once downloaded.
        /// </summary>
        public string Status { get; set; } = "Out Of Date";

        /// <summary>"NotStarted", "Compiling", "Completed" or "Error".</summary>
        public string CompilationStatus { get; private set; } = "NotStarted";

        public bool Modified
        {
            get { return _modified; }
            set
            {
                _modified = value;
                if (value) Status = "Out Of Date";
            }
        }

        /// <summary>Raised with each line of output (compiler output, capture).</summary>
        public event Action<string> Output;

        internal void Print(string line)
        {
            Action<string> h = Output;
            if (h != null) h(line);
        }

        public IEnumerable<BaseCell> Cells
        {
            get { return Schematic.DefaultLayer.OfType<BaseCell>(); }
        }

        public IEnumerable<BaseIC> ICs
        {
            get { return Hardware.DefaultLayer.OfType<BaseIC>(); }
        }

        public IEnumerable<BaseChannel> Channels
        {
            get { return Hardware.DefaultLayer.OfType<BaseChannel>(); }
        }

        public BaseCell FindCell(string name)
        {
            return Cells.FirstOrDefault(c => c.Text == name);
        }

        /// <summary>A new project's hardware: the first IC and the first channel of the plug-in, linked.</summary>
        public void AddDefaultHardware(GoView view)
        {
            Type icType = _catalog.ICTypes.FirstOrDefault();
            Type chType = _catalog.ChannelTypes.OrderBy(t => PCprotocol.GetName(t) == "USBi" ? 0 : 1).FirstOrDefault();
            BaseIC ic = icType == null ? null : AddIC(icType, new PointF(320, 40));
            BaseChannel ch = chType == null ? null : AddChannel(chType, new PointF(40, 40), view);
            if (ic != null && ch != null && ch.Pins.Count > 0 && ic.Pins.Count > 0)
            {
                LinkHardware((BaseHWPin)ch.Pins[0], (BaseHWPin)ic.Pins[0]);
            }
            _modified = false;
        }

        public BaseIC AddIC(Type icType, PointF at)
        {
            BaseIC ic = (BaseIC)PluginCatalog.Create(icType);
            ic.Position = at;
            ic.Text = UniqueHardwareName("IC ");
            ic.DesignDoc = Schematic;
            Hardware.Add(ic);
            ic.CreatePins();
            Modified = true;
            return ic;
        }

        public BaseChannel AddChannel(Type chType, PointF at, GoView view)
        {
            BaseChannel ch = (BaseChannel)PluginCatalog.Create(chType);
            ch.Position = at;
            Hardware.Add(ch);
            ch.InitializeChannelView(view);
            Modified = true;
            return ch;
        }

        private string UniqueHardwareName(string root)
        {
            int n = 1;
            while (Hardware.DefaultLayer.OfType<BaseHWBlock>().Any(b => b.Name == root + n)) n++;
            return root + n;
        }

        /// <summary>Links a channel pin and an IC pin; the channel makes the IC's driver.</summary>
        public IGoLink LinkHardware(BaseHWPin a, BaseHWPin b)
        {
            if (!a.IsValidLink(b)) return null;
            IGoLink link = Hardware.AddLink(a, b, new GoLink());
            HardwareLinked(link);
            return link;
        }

        /// <summary>After a hardware link: the channel takes the IC.</summary>
        public void HardwareLinked(IGoLink link)
        {
            BaseHWPin a = (BaseHWPin)link.FromPort, b = (BaseHWPin)link.ToPort;
            BaseChannel ch = (a.Block as BaseChannel) ?? (b.Block as BaseChannel);
            BaseIC ic = (a.Block as BaseIC) ?? (b.Block as BaseIC);
            BaseHWPin chPin = a.Block is BaseChannel ? a : b;
            if (ch != null && ic != null) ch.LinkIC(chPin, ic);
            Modified = true;
        }

        /// <summary>Before a hardware link goes: the channel lets go of the IC.</summary>
        private void HardwareRemoving(object sender, GoObjectEventArgs e)
        {
            IGoLink link = e.GoObject as IGoLink;
            BaseHWPin a = link == null ? null : link.FromPort as BaseHWPin, b = link == null ? null : link.ToPort as BaseHWPin;
            if (a == null || b == null) return;
            BaseChannel ch = (a.Block as BaseChannel) ?? (b.Block as BaseChannel);
            BaseIC ic = (a.Block as BaseIC) ?? (b.Block as BaseIC);
            if (ch != null && ic != null) ch.UnlinkIC(ic);
            Modified = true;
        }

        /// <summary>The IC an algorithm runs on: the first whose ICSupport interface it implements.</summary>
        private BaseIC ICFor(Type algType)
        {
            foreach (BaseIC ic in ICs)
            {
                ICSupport s = (ICSupport)Attribute.GetCustomAttribute(ic.GetType(), typeof(ICSupport));
                if (s == null || s.SupportedAlgIntf == null || s.SupportedAlgIntf.IsAssignableFrom(algType)) return ic;
            }
            return null;
        }

        /// <summary>
        /// Places a toolbox entry: makes the algorithm and the cell whose RequiredAlgIntf it
        /// implements, gives the cell the algorithm (its pins) and its block control.
        /// </summary>
        public BaseCell Place(Type algType, PointF at)
        {
            Type cellType = _catalog.CellFor(algType);
            if (cellType == null) throw new InvalidOperationException("No cell takes " + algType.Name);
            BaseAlgorithm alg = (BaseAlgorithm)PluginCatalog.Create(algType);
            alg.Dsp = ICFor(algType);
            BaseCell cell = (BaseCell)PluginCatalog.Create(cellType);
            cell.Position = at;
            cell.Text = UniqueCellName(cellType, algType);
            Schematic.Add(cell);
            cell.AddAlgorithm(alg);
            cell.BuildControls();
            alg.AlgorithmImplementationFinished();
            cell.Layout();
            Modified = true;
            return cell;
        }

        private string UniqueCellName(Type cellType, Type algType)
        {
            CellFriendlyNameAttribute f = (CellFriendlyNameAttribute)Attribute.GetCustomAttribute(cellType, typeof(CellFriendlyNameAttribute));
            string root = (f == null ? PluginCatalog.FriendlyName(algType) : f.Name).Replace(" ", "_").Replace("-", "_");
            int n = 1;
            while (FindCell(root + "_" + n) != null) n++;
            return root + "_" + n;
        }

        /// <summary>Links two pins of the schematic when the first pin's IsValidLink agrees.</summary>
        public IGoLink Link(BasePin from, BasePin to)
        {
            if (from == null || to == null || !from.IsValidLink(to)) return null;
            IGoLink link = Schematic.AddLink(from, to, new BaseLink());
            Linked(link);
            return link;
        }

        /// <summary>After a schematic link: each end's cell may colour it.</summary>
        public void Linked(IGoLink link)
        {
            foreach (IGoPort p in new[] { link.FromPort, link.ToPort })
            {
                BasePin pin = p as BasePin;
                if (pin != null && pin.Algorithm != null && pin.Algorithm.Cell != null)
                {
                    pin.Algorithm.Cell.LinkColorChanged(pin);
                }
            }
            Modified = true;
        }

        public void Remove(BaseCell cell)
        {
            cell.CloseChildForms();
            Schematic.Remove(cell);
            Modified = true;
        }

        /// <summary>
        /// The link-compile: reads each algorithm's code, then hands each IC the algorithms that
        /// run on it, and lets every cell refresh its picture.
        /// </summary>
        public bool LinkCompile()
        {
            CompilationStatus = "Compiling";
            try
            {
                List<BaseAlgorithm> algs = Cells.SelectMany(c => c.AlgStack).ToList();
                foreach (BaseAlgorithm alg in algs)
                {
                    foreach (object line in alg.Code) Print(line.ToString());
                }
                foreach (BaseIC ic in ICs)
                {
                    ic.DesignDoc = Schematic;
                    ArrayList mine = new ArrayList(algs.Where(a => a.Dsp == ic || a.Dsp == null).ToList());
                    ic.GenerateSchematicCfile(mine);
                }
                foreach (BaseCell cell in Cells) cell.UpDateImage();
                Status = "Offline";
                CompilationStatus = "Completed";
                return true;
            }
            catch (Exception e)
            {
                Print("Link-compile failed: " + e.Message);
                CompilationStatus = "Error";
                return false;
            }
        }

        /// <summary>Downloads every IC's program.</summary>
        public bool Download()
        {
            bool ok = true;
            foreach (BaseIC ic in ICs)
            {
                ok &= ic.DownLoad();
            }
            if (ok && Status == "Offline") Status = "Online";
            return ok;
        }

        /// <summary>Saves the project; the cells', ICs' and channels' own serialization runs.</summary>
        public void Save(string path)
        {
            ProjectFile file = new ProjectFile();
            List<BaseHWBlock> blocks = Hardware.DefaultLayer.OfType<BaseHWBlock>().ToList();
            file.Hardware.AddRange(blocks);
            foreach (IGoLink l in Hardware.LinksLayer.OfType<IGoLink>())
            {
                BaseHWPin a = l.FromPort as BaseHWPin, b = l.ToPort as BaseHWPin;
                if (a == null || b == null) continue;
                file.HardwareLinks.Add(new[] { blocks.IndexOf(a.Block), a.Index, blocks.IndexOf(b.Block), b.Index });
            }
            List<BaseCell> cells = Cells.ToList();
            file.Cells.AddRange(cells);
            foreach (IGoLink l in Schematic.LinksLayer.OfType<IGoLink>())
            {
                int[] from = Address(cells, l.FromPort as BasePin), to = Address(cells, l.ToPort as BasePin);
                if (from != null && to != null) file.CellLinks.Add(from.Concat(to).ToArray());
            }
            using (FileStream fs = File.Create(path))
            {
                Formatter().Serialize(fs, file);
            }
            FilePath = Path.GetFullPath(path);
            Schematic.Name = Hardware.Name = Path.GetFileName(path);
            _modified = false;
            // The plug-in reads relative file names against the working folder, the project's.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(FilePath));
        }

        private static int[] Address(List<BaseCell> cells, BasePin pin)
        {
            if (pin == null || pin.Algorithm == null || pin.Algorithm.Cell == null) return null;
            BaseCell cell = pin.Algorithm.Cell;
            return new[] { cells.IndexOf(cell), cell.AlgStack.IndexOf(pin.Algorithm), pin.Algorithm.Pins.IndexOf(pin) };
        }

        private static BasePin PinAt(List<BaseCell> cells, int[] a, int at)
        {
            return cells[a[at]].AlgStack[a[at + 1]].Pins[a[at + 2]];
        }

        /// <summary>Opens a project file: the blocks and cells come back through their own deserialization.</summary>
        public static HostProject Open(string path, PluginCatalog catalog, GoView hardwareView)
        {
            ProjectFile file;
            using (FileStream fs = File.OpenRead(path))
            {
                file = (ProjectFile)Formatter(catalog).Deserialize(fs);
            }
            HostProject p = new HostProject(catalog);
            p.FilePath = Path.GetFullPath(path);
            Directory.SetCurrentDirectory(Path.GetDirectoryName(p.FilePath));
            p.Schematic.Name = p.Hardware.Name = Path.GetFileName(path);
            foreach (BaseHWBlock block in file.Hardware)
            {
                p.Hardware.Add(block);
                BaseIC ic = block as BaseIC;
                if (ic != null)
                {
                    ic.DesignDoc = p.Schematic;
                    ic.CreatePins();
                }
                BaseChannel ch = block as BaseChannel;
                if (ch != null) ch.InitializeChannelView(hardwareView);
            }
            foreach (int[] l in file.HardwareLinks)
            {
                BaseHWPin a = (BaseHWPin)file.Hardware[l[0]].Pins[l[1]], b = (BaseHWPin)file.Hardware[l[2]].Pins[l[3]];
                p.HardwareLinked(p.Hardware.AddLink(a, b, new GoLink()));
            }
            foreach (BaseHWBlock block in file.Hardware) block.FinishDeserialization();
            foreach (BaseCell cell in file.Cells)
            {
                p.Schematic.Add(cell);
                cell.RestoreAfterLoad();
                foreach (BaseAlgorithm alg in cell.AlgStack) alg.Dsp = p.ICFor(alg.GetType());
            }
            foreach (int[] l in file.CellLinks)
            {
                p.Linked(p.Schematic.AddLink(PinAt(file.Cells, l, 0), PinAt(file.Cells, l, 3), new BaseLink()));
            }
            foreach (BaseCell cell in file.Cells)
            {
                cell.FinishDeserialize();
                cell.Layout();
            }
            p._modified = false;
            return p;
        }

        private BinaryFormatter Formatter()
        {
            return Formatter(_catalog);
        }

        private static BinaryFormatter Formatter(PluginCatalog catalog)
        {
            return new BinaryFormatter { Binder = new PluginBinder(catalog) };
        }

        /// <summary>Finds saved types in the loaded plug-ins, whatever context loaded them.</summary>
        private class PluginBinder : SerializationBinder
        {
            private readonly PluginCatalog _catalog;

            public PluginBinder(PluginCatalog catalog)
            {
                _catalog = catalog;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                string simple = new AssemblyName(assemblyName).Name;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (a.GetName().Name != simple) continue;
                    Type t = a.GetType(typeName);
                    if (t != null) return t;
                }
                return Type.GetType(typeName + ", " + assemblyName);
            }
        }
    }
}
