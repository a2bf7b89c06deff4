using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    /// <summary>
    /// One named setting. Family holds Family bits telling which node kinds read it.
    /// </summary>
    public class Property
    {
        public string ExportName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string CurrentValue { get; set; }
        public int Family { get; set; }
        public int Feature { get; set; }
        public PropertyType PropertyType { get; set; }
        public int IntMax { get; set; }
        public int IntMin { get; set; }
        public List<string> ListValues { get; } = new List<string>();
    }
}
