// Stand-in for Infragistics.Shared: the base of the explorer bar's groups and items, which carries
// the Tag that the sequence window keeps each mode's command list in.

namespace Infragistics.Shared
{
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }
    }
}
