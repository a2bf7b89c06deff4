// Stand-in for the host's design-document interfaces (Analog.BaseLib): what the plug-in asks of
// the project document its cells and ICs live in, and small host helpers it calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Northwoods.Go;

namespace Analog.BaseLib
{
    /// <summary>The project document holding the schematic and the hardware configuration.</summary>
    public interface IDesignDoc
    {
        /// <summary>The folder path of the project file ("" before the first save).</summary>
        string Location { get; }

        /// <summary>Whether the document may not be edited.</summary>
        bool IsFrozen { get; }

        /// <summary>Whether the document has unsaved changes.</summary>
        bool Modified { get; set; }

        /// <summary>The document's password, or null.</summary>
        string password { get; }

        /// <summary>Makes the next save ask for a file name.</summary>
        void ForceSaveAs();

        /// <summary>The name of an object unique across the project.</summary>
        string GetGlobalName(GoObject obj);

        /// <summary>Shows the compiler's output lines.</summary>
        void SendCompilerOutputText(List<string> lines);

        void OutputError(string message);

        void OutputOK();
    }

    /// <summary>A view the user can paste into.</summary>
    public interface IDesignView
    {
        void SetPasteOffset(Point pt);
    }

    /// <summary>A schematic view the user can paste into: remembers where the paste goes.</summary>
    public class BaseDesignView : GoView, IDesignView
    {
        /// <summary>Where the next paste goes, in document coordinates.</summary>
        public Point PasteOffset { get; private set; }

        public void SetPasteOffset(Point pt)
        {
            PasteOffset = pt;
        }
    }

    /// <summary>Reports errors: in a message box in debug builds, on the console otherwise.</summary>
    public static class ShowError
    {
        public static void DebugRelease(string message, bool showInRelease)
        {
#if DEBUG
            showInRelease = true;
#endif
            if (showInRelease)
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Console.Error.WriteLine(message);
            }
        }
    }
}
