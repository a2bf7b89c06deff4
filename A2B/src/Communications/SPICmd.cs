using A2BAnalyzer;
using System.Windows.Forms;

namespace Communications
{
    /// <summary>
    /// SPI command sent from the host, made of an A2B command and a custom command.
    /// CMD_TYPE_A2B_ONLY
    /// A2B command only
    /// CMD_TYPE_CUSTOM_ONLY
    /// Custom SPI command only
    /// CMD_TYPE_COMBINED
    /// A2B and custom command combined
    /// </summary>
    public class SPICmd
    {
        private uint _a2bCommand;
        private uint _a2bCmdWidth;
        private uint _customCommand;
        private uint _customCmdWidth;

        /// <summary>
        /// Sets the initial values of SPI Command A2B command variables.
        /// </summary>
        public SPICmd()
        {
            _a2bCommand = 0;
            _a2bCmdWidth = 0;
            _customCommand = 0;
            _customCmdWidth = 0;
        }

        /// <summary>
        /// Returns the value of SPI command associated with the command type specified.
        /// CMD_TYPE_A2B_ONLY       - _a2bCommand
        /// CMD_TYPE_CUSTOM_ONLY    - _customCommand
        /// CMD_TYPE_COMBINED       - _a2bCommand followed by
        ///                            _customCommand (_customCmdWidth Bytes)
        /// </summary>
        public uint GetCmdValue(ADI_A2B_SPICMD_TYPE type)
        {
            switch (type)
            {
                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY:
                    return _a2bCommand;

                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY:
                    return _customCommand;

                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_COMBINED:
                // Any type other than the two single types is treated as combined.
                default:
                    // Example: an A2B command of 0x12, a custom width of 1 and a custom command of
                    // 0x34 give 0x1234. The custom value is not masked to its width, so bits above
                    // _customCmdWidth bytes overlap the A2B command. C# masks a uint shift count
                    // to its low 5 bits. A custom width of 4 therefore shifts by 0, not 32, and
                    // the two commands are ORed on top of each other. The result is a 32-bit
                    // value, so bytes beyond four in total are lost.
                    return (_a2bCommand << (8 * (int)(_customCmdWidth))) | _customCommand;
            }
        }

        /// <summary>
        /// Returns the width(Bytes) of SPI command associated with the command type specified.
        /// CMD_TYPE_A2B_ONLY      -  _a2bCmdWidth Bytes
        /// CMD_TYPE_CUSTOM_ONLY   -  _customCmdWidth Bytes
        /// CMD_TYPE_COMBINED      -  _a2bCmdWidth + _customCmdWidth
        /// </summary>
        public uint GetCmdWidth(ADI_A2B_SPICMD_TYPE type)
        {
            switch (type)
            {
                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY:
                    return _a2bCmdWidth;

                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY:
                    return _customCmdWidth;

                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_COMBINED:
                // This sum can exceed the 4 bytes that GetCmdValue can hold for the combined
                // value.
                default:
                    return _a2bCmdWidth + _customCmdWidth;
            }
        }

        /// <summary>
        /// Sets the value of SPI command associated with the command type specified.
        /// CMD_TYPE_A2B_ONLY        -   _a2bCommand    = value
        /// CMD_TYPE_CUSTOM_ONLY     -   _customCommand = value
        /// </summary>
        public void SetCmdValue(ADI_A2B_SPICMD_TYPE type, uint value)
        {
            switch (type)
            {
                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY:
                    _a2bCommand = value;
                    break;

                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY:
                    _customCommand = value;
                    break;
                // The combined command has no storage of its own. Setting it does nothing, so set
                // each part separately.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the Width(Bytes) of SPI command associated with the command type specified
        /// CMD_TYPE_A2B_ONLY        -  _a2bCmdWidth = value
        /// CMD_TYPE_CUSTOM_ONLY     -  _customCmdWidth = value
        /// </summary>
        public void SetCmdWidth(ADI_A2B_SPICMD_TYPE type, uint value)
        {
            switch (type)
            {
                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY:
                    _a2bCmdWidth = value;
                    break;

                case ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY:
                    _customCmdWidth = value;
                    break;
                // The combined width is always derived from the two part widths, so it cannot be
                // set directly.
                default:
                    break;
            }
        }
    }
}
