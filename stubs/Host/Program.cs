// Stand-in of the host program (the graphical audio-DSP design tool) that loads the A2B plug-in.
// It is the program's start: it creates the plug-in's own classes and plays the host's part, no more.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Analog.Host
{
    public static class Program
    {
        /// <summary>Starts the host; the optional argument is a project file to open.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            HostForm form = new HostForm(PluginFolder);
            // As the host does, an exception from an event handler is reported and the program goes on.
            Application.ThreadException += delegate(object s, ThreadExceptionEventArgs e) { form.Print(e.Exception.ToString()); };
            if (args.Length > 0)
            {
                form.Shown += delegate { form.OpenProject(args[0]); };
            }
            Application.Run(form);
        }

        /// <summary>The folder the plug-ins are loaded from: the program's own.</summary>
        public static string PluginFolder
        {
            get { return Path.GetDirectoryName(typeof(Program).Assembly.Location); }
        }
    }
}
