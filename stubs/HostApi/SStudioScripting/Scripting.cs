// Stand-in for the host's Analog.SStudioScripting namespace: the scripting interface of the host's
// main window, which the plug-in finds as Application.OpenForms[0], and its result codes.
namespace Analog.SStudioScripting
{
    /// <summary>Result codes of scripting calls.</summary>
    public enum HResult
    {
        S_OK = 0,
        S_FALSE = 1,
        E_FAIL = unchecked((int)0x80004005),
        E_INVALIDARG = unchecked((int)0x80070057),
        SCRIPTING_E_ENUMERATION_FAILED = unchecked((int)0x80040201)
    }

    /// <summary>The host's main window as scripts and the plug-in drive it.</summary>
    public interface IScripted
    {
        /// <summary>Places the toolbox entry of the given type at (x, y); returns the new cell.</summary>
        object ObjectInsert(string type, int x, int y);

        /// <summary>Deletes the named cell.</summary>
        HResult ObjectRemove(string name);

        /// <summary>Links pin fromPin of one named cell to pin toPin of another.</summary>
        HResult ObjectConnect(string fromName, int fromPin, string toName, int toPin);

        /// <summary>Link-compiles the active project.</summary>
        HResult ProjectLinkCompile();

        /// <summary>Link-compiles the project at the path.</summary>
        HResult ProjectLinkCompile(string path);

        HResult ProjectSave();

        /// <summary>Saves the project at the path.</summary>
        HResult ProjectSave(string path);

        HResult ProjectSaveAs(string path);

        HResult ProjectOpen(string path);

        HResult ProjectClose(string path);

        /// <summary>Makes the project at the path the active one.</summary>
        HResult ProjectSetActive(string path);

        /// <summary>Writes the system files of the project at the path into a folder.</summary>
        HResult ProjectExportSystemFiles(string outPath, string projectPath);
    }

    /// <summary>The A2B part's scripting interface, implemented by the IC.</summary>
    public interface IA2BScripted
    {
    }
}
