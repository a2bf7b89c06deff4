/*
 * Holds a mutable pair of a name and an unsigned index; the default constructor gives an empty
 * name and index zero.
 */
using System;

namespace A2BConfigUtils
{
    public class NameIndex
    {
        private string _name;
        private uint _index;
        public string Name { get { return _name; } set { _name = value; } }
        public uint Index { get { return _index; } set { _index = value; } }
        public NameIndex()
        {
            _name = "";
            _index = 0;
        }
        public NameIndex(string Name, uint Index)
        {
            _name = Name;
            _index = Index;
        }
    }
}
