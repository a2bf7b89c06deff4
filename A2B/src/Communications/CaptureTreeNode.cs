/*
 * Represents one row of a capture tree as a node of the Aga.Controls tree library. Every captured
 * field is kept as text: mode, parameter name and address, I2C address, data, byte count, widths,
 * address increment, interface and SPI command. Each string property setter stores the new value
 * and calls the base NotifyModel only when the value actually differs, so the model is told of
 * real edits only. Clone copies a node together with its whole subtree. IsWrite and IsSpecial
 * classify the row from a capture type plus the safe load and read flags.
 */
using System;
using Analog.BaseLib.Capture;

namespace Communications
{
    class CaptureTreeNode : Aga.Controls.Tree.Node
    {
        /// <summary>
        /// The argument order differs from the field order: address width comes before data, and
        /// data width comes after it. Clone relies on passing its fields in this same order. The
        /// base node gets an empty string as its text, so the captured values are held only in the
        /// fields set here.
        /// </summary>
        public CaptureTreeNode(string mode, string paramName, string paramAddress, string i2cAddress,
            string paramAddressWidth, string data, string paramDataWidth, string bytes, String addrIncrement,
            string commInterface, string spiCmd, string spiCmdWidth)
            : base("")
        {
            _modeText = mode;
            _paramName = paramName;
            _paramAddress = paramAddress;
            _i2cAddress = i2cAddress;
            _data = data;
            _bytes = bytes;
            _addressWidth = paramAddressWidth;
            _dataWidth = paramDataWidth;
            _addrIncr = addrIncrement;
            _commInterface = commInterface;
            _spiCmd = spiCmd;
            _spiCmdWidth = spiCmdWidth;
        }

        /// <summary>
        /// The two flags have plain setters that, unlike the string properties, do not call
        /// NotifyModel, so toggling them alone sends no change notification. Both start false.
        /// </summary>
        private bool _bIsSafeLoad = false;
        public virtual bool IsSafeLoad
        {
            get { return _bIsSafeLoad; }
            set { _bIsSafeLoad = value; }
        }

        private bool _bIsReadBack = false;
        public virtual bool IsRead
        {
            get { return _bIsReadBack; }
            set { _bIsReadBack = value; }
        }

        private string _modeText;
        public string ModeText
        {
            get { return _modeText; }
            set
            {
                // String != compares by value, so setting the same text again, or null over null,
                // skips both the assignment and the notification; every string property below
                // follows this pattern.
                if (_modeText != value)
                {
                    _modeText = value;
                    NotifyModel();
                }
            }
        }

        /// <summary>
        /// Time, cell and value are not constructor arguments, so a new row leaves them null; a
        /// cloned row copies them.
        /// </summary>
        private string _time;
        public virtual string TimeText
        {
            get { return _time; }
            set
            {
                if (_time != value)
                {
                    _time = value;
                    NotifyModel();
                }
            }
        }

        private string _cellName;

        public virtual string CellText
        {
            get { return _cellName; }
            set
            {
                if (_cellName != value)
                {
                    _cellName = value;
                    NotifyModel();
                }
            }
        }

        private string _paramName;
        public virtual string ParamName
        {
            get { return _paramName; }
            set
            {
                if (_paramName != value)
                {
                    _paramName = value;
                    NotifyModel();
                }
            }
        }

        private string _paramAddress;
        public virtual string ParamAddress
        {
            get { return _paramAddress; }
            set
            {
                if (_paramAddress != value)
                {
                    _paramAddress = value;
                    NotifyModel();
                }
            }
        }

        private string _i2cAddress;
        public virtual string I2CAddress
        {
            get { return _i2cAddress; }
            set
            {
                if (_i2cAddress != value)
                {
                    _i2cAddress = value;
                    NotifyModel();
                }
            }
        }

        private string _data;
        public virtual string DataText
        {
            get { return _data; }
            set
            {
                if (_data != value)
                {
                    _data = value;
                    NotifyModel();
                }
            }
        }

        private string _value;
        public virtual string ValueText
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    NotifyModel();
                }
            }
        }

        private string _bytes;
        public virtual string ByteText
        {
            get { return _bytes; }
            set
            {
                if (_bytes != value)
                {
                    _bytes = value;
                    NotifyModel();
                }
            }
        }

        private string _addressWidth;
        public virtual string AddressWidthText
        {
            get { return _addressWidth; }
            set
            {
                if (_addressWidth != value)
                {
                    _addressWidth = value;
                    NotifyModel();
                }
            }
        }

        private string _dataWidth;
        public virtual string DataWidthText
        {
            get { return _dataWidth; }
            set
            {
                if (_dataWidth != value)
                {
                    _dataWidth = value;
                    NotifyModel();
                }
            }
        }

        private string _addrIncr;
        public virtual string AddressIncrementText
        {
            get { return _addrIncr; }
            set
            {
                if (_addrIncr != value)
                {
                    _addrIncr = value;
                    NotifyModel();
                }
            }
        }

        private string _commInterface;
        public virtual string CommInterfaceText
        {
            get { return _commInterface; }
            set
            {
                if (_commInterface != value)
                {
                    _commInterface = value;
                    NotifyModel();
                }
            }
        }

        private string _spiCmdWidth;
        public virtual string SpiCmdWidthText
        {
            get { return _spiCmdWidth; }
            set
            {
                if (_spiCmdWidth != value)
                {
                    _spiCmdWidth = value;
                    NotifyModel();
                }
            }
        }

        private string _spiCmd;
        public virtual string SpiCmdText
        {
            get { return _spiCmd; }
            set
            {
                if (_spiCmd != value)
                {
                    _spiCmd = value;
                    NotifyModel();
                }
            }
        }

        /// <summary>
        /// Returns object rather than CaptureTreeNode, so callers must cast the result, as the
        /// child loop below does with as.
        /// </summary>
        public object Clone()
        {
            // Constructor fields are passed in; time, cell, value, the safe load and read flags
            // and the capture type are copied afterwards.
            CaptureTreeNode node = new CaptureTreeNode(_modeText, _paramName, _paramAddress, _i2cAddress, _addressWidth,
                _data, _dataWidth, _bytes, _addrIncr, _commInterface, _spiCmd, _spiCmdWidth);
            node._time = _time;
            node._cellName = _cellName;
            node._value = _value;
            node._bIsSafeLoad = _bIsSafeLoad;
            node._bIsReadBack = _bIsReadBack;
            node._type = _type;
            // Walks the current children and clones each one recursively, so the copy gets its own
            // subtree and never shares child nodes with the original. Every child must be a
            // CaptureTreeNode: the as cast yields null for any other node type, and calling Clone
            // on that null would throw NullReferenceException.
            for (int i = 0; i < Nodes.Count; i++)
            {
                CaptureTreeNode child_node = (Nodes[i] as CaptureTreeNode).Clone() as CaptureTreeNode;
                // Adding to the copy's Nodes collection attaches the cloned child under the new
                // node, keeping the children in the same order as in the original.
                node.Nodes.Add(child_node);
            }
            return node;
        }

        /// <summary>
        /// Only Clone assigns this here, so it stays at the enum default unless the type is set
        /// elsewhere.
        /// </summary>
        private Analog.BaseLib.Capture.CaptureText.CaptureType _type;

        /// <summary>
        /// True only for a row that is neither safe load, read nor write and whose type is not
        /// unknown. For example, a node with both flags false and _type set to write has IsWrite
        /// true, so IsSpecial is false. The same node with a type other than write or unknown gives
        /// true.
        /// </summary>
        public virtual bool IsSpecial
        {
            get
            {
                return (!IsSafeLoad && !IsRead && !IsWrite && _type != Analog.BaseLib.Capture.CaptureText.CaptureType.unknown);
            }
        }

        /// <summary>
        /// Depends only on _type and not on ModeText, so it is true only when _type holds the write
        /// member.
        /// </summary>
        public virtual bool IsWrite
        {
            get { return _type == Analog.BaseLib.Capture.CaptureText.CaptureType.write; }
        }
    }
}
