// Stand-in of the host program (the graphical audio-DSP design tool) that loads the A2B plug-in.
// It is the program's start: it creates the plug-in's own classes and plays the host's part, no more.
using System;
using System.Windows.Forms;

namespace Analog.Host
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }

    /// <summary>The host's main window.</summary>
    public class HostForm : Form
    {
        public HostForm()
        {
            Text = "A2B host stand-in";
            Width = 1000;
            Height = 700;
        }
    }
}
