// Stand-in for the host's control library that the plug-in's files name ADICtrls (also
// RALDARENCtrls / RALDARENCtrl): the types of it that the files use. IA2BDevice marks the
// algorithm classes of the bus's devices, and ProgressEventHandler/ProgressEventArgs carry a
// driver's progress and error reports (the generic USB channel is in stubs/HostApi).

using System;

namespace ADICtrls
{
    /// <summary>Marks an algorithm class as one of the bus's devices.</summary>
    public interface IA2BDevice
    {
    }

    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    /// <summary>A driver's report: the action, how far it got (-1 when unknown), a message and a value.</summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string action, int progress, string message, object value)
        {
            Action = action;
            Progress = progress;
            Message = message;
            Value = value;
        }

        public string Action { get; private set; }

        public int Progress { get; private set; }

        public string Message { get; private set; }

        public object Value { get; private set; }
    }
}
