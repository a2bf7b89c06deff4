// Part of the host stand-in (the graphical audio-DSP design tool): finds the plug-in's toolbox
// entries, cells, ICs and channels by reflection, so it needs nothing of the plug-in at compile time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;

namespace Analog.Host
{
    /// <summary>One toolbox entry: an algorithm class with its tree path and name.</summary>
    public class ToolboxEntry
    {
        public ToolboxEntry(Type algorithm, string path, string name)
        {
            Algorithm = algorithm;
            Path = path;
            Name = name;
        }

        public Type Algorithm { get; private set; }
        public string Path { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return Path + "." + Name;
        }
    }

    /// <summary>The plug-in assemblies and what they offer the host.</summary>
    public class PluginCatalog
    {
        /// <summary>The plug-in assemblies the host loads, in order.</summary>
        public static readonly string[] PluginFiles = { "A2B.dll", "A2BBF.dll" };

        private readonly List<Assembly> _assemblies = new List<Assembly>();
        private readonly List<Type> _types = new List<Type>();

        /// <summary>Loads the plug-ins found in a folder; missing ones are skipped.</summary>
        public PluginCatalog(string folder)
            : this(PluginFiles.Select(f => System.IO.Path.Combine(folder, f)).Where(File.Exists).Select(Load))
        {
        }

        /// <summary>Takes the given plug-in assemblies.</summary>
        public PluginCatalog(IEnumerable<Assembly> assemblies)
        {
            foreach (Assembly asm in assemblies)
            {
                _assemblies.Add(asm);
                _types.AddRange(LoadableTypes(asm));
            }
            Entries = _types
                .Where(t => typeof(BaseAlgorithm).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new { t, tree = (TreeToolBoxAtt)Attribute.GetCustomAttribute(t, typeof(TreeToolBoxAtt)) })
                .Where(x => x.tree != null)
                .Select(x => new ToolboxEntry(x.t, x.tree.Path, FriendlyName(x.t)))
                .OrderBy(e => e.Path).ThenBy(e => e.Name)
                .ToList();
        }

        /// <summary>The plug-in at a path, from the assemblies already loaded when it is there.</summary>
        private static Assembly Load(string path)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(path);
            return AppDomain.CurrentDomain.GetAssemblies()
                       .FirstOrDefault(a => string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                   ?? Assembly.Load(AssemblyName.GetAssemblyName(path));
        }

        private static IEnumerable<Type> LoadableTypes(Assembly asm)
        {
            try
            {
                return asm.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        public IList<Assembly> Assemblies
        {
            get { return _assemblies; }
        }

        /// <summary>The toolbox entries: every algorithm class with a TreeToolBoxAtt.</summary>
        public IList<ToolboxEntry> Entries { get; private set; }

        public static string FriendlyName(Type algType)
        {
            AlgFriendlyName a = (AlgFriendlyName)Attribute.GetCustomAttribute(algType, typeof(AlgFriendlyName));
            return a == null ? algType.Name : a.Name;
        }

        /// <summary>The cell class whose RequiredAlgIntf the algorithm implements, or null.</summary>
        public Type CellFor(Type algType)
        {
            List<Type> cells = _types
                .Where(t => typeof(BaseCell).IsAssignableFrom(t) && !t.IsAbstract)
                .Where(t =>
                {
                    RequiredAlgIntfAttribute r = (RequiredAlgIntfAttribute)Attribute.GetCustomAttribute(t, typeof(RequiredAlgIntfAttribute));
                    return r != null && r.Accepts(algType);
                })
                .ToList();
            return cells.FirstOrDefault(t => t.Assembly == algType.Assembly) ?? cells.FirstOrDefault();
        }

        /// <summary>A plug-in type by its name, or null.</summary>
        public Type FindType(string name)
        {
            return _types.FirstOrDefault(t => t.Name == name || t.FullName == name);
        }

        /// <summary>The IC classes (with a PartNumber) of the plug-ins.</summary>
        public IEnumerable<Type> ICTypes
        {
            get
            {
                return _types.Where(t => typeof(BaseIC).IsAssignableFrom(t) && !t.IsAbstract
                                         && Attribute.IsDefined(t, typeof(PartNumberAttribute))
                                         && t.GetConstructor(Type.EmptyTypes) != null);
            }
        }

        /// <summary>The channel classes (with a PCprotocol) of the plug-ins.</summary>
        public IEnumerable<Type> ChannelTypes
        {
            get
            {
                return _types.Where(t => typeof(BaseChannel).IsAssignableFrom(t) && !t.IsAbstract
                                         && Attribute.IsDefined(t, typeof(PCprotocol))
                                         && t.GetConstructor(Type.EmptyTypes) != null);
            }
        }

        /// <summary>Makes an instance of a plug-in class, public or not.</summary>
        public static object Create(Type t)
        {
            return Activator.CreateInstance(t, true);
        }
    }
}
