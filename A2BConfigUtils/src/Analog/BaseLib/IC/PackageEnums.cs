using System.Collections.Generic;
using System;
using System.Linq;
using A2BConfigurator;

namespace Analog.BaseLib.IC
{
    /// <summary>
    /// Delegate for "Read" requests.
    /// </summary>
    /// <param name="packs">read data with success status.</param>
    /// <returns object="">Return true if data is successfully read, otherwise false.</returns>
    public delegate bool ReadReturn(Package[] packs);

    /// <summary>
    /// Enum for the priorities to be used while handling commands.
    /// </summary>
    public enum PriorityLevel
    {
        /// <summary>
        /// Represents high priority.
        /// </summary>
        High = 0,
        /// <summary>
        /// Represents medium priority.
        /// </summary>
        Medium = 1,
        /// <summary>
        /// Represents low priority.
        /// </summary>
        Low = 2
    }

    /// <summary>
    /// Enum for specifying the feature(s) specific to the IC.
    /// </summary>
    public enum SpecialFormat
    {
        /// <summary>
        /// For the IC that need a different slew format.
        /// </summary>
        SIGMASTUDIO_SLEW,
        /// <summary>
        /// For the IC with A2B feature.
        /// </summary>
        A2B,
        /// <summary>
        /// For the IC with byte addressble feature. Example: EEPROM.
        /// </summary>
        BYTE_ADDRESSABLE,
        /// <summary>
        /// For the IC without any feature. Example: ADAU1701.
        /// </summary>
        NONE
    }

    /// <summary>
    /// Default is -1, so an unset PackMode is 0, which is MemWrite, not Default. Code that means
    /// Default must set it explicitly. All values are explicit, so adding or reordering members
    /// keeps the existing numbers stable.
    /// </summary>
    public enum PackMode
    {
        /// <summary>
        /// Default mode. The data is written based on the current ram block location.
        /// </summary>
        Default = -1,
        /// <summary>
        /// Regular register write mode. The data is written based on the current ram block location.
        /// </summary>
        MemWrite = 0,
        /// <summary>
        /// This mode packs the data in the manner that SafeLoad algorithm requires.
        /// </summary>
        Safeload = 1,
        /// <summary>
        /// This mode packs the data to be written at a custom address and length. 
        /// The ram block location and length is configured by the user.
        /// </summary>
        Custom = 2,
        /// <summary>
        /// This mode packs the data to be written in non modulo mode.
        /// The ram block location and length is configured by the user.
        /// </summary>
        NonModulo = 3
    }

    /// <summary>
    /// This enum defines the ComStatus for a <see cref="Package"/> or a <see cref="Command"/>
    /// </summary>
    public enum ComStatus
    {
        /// <summary>
        /// Return after a <see cref="Command"/> or a <see cref="Package"/> is successfully sent.
        /// </summary>
        None = 0,
        /// <summary>
        /// When a <see cref="Package"/> or a <see cref="Command"/> is queued and waiting to be sent.
        /// </summary>
        ToBeSend = 1,
        /// <summary>
        /// When a <see cref="Package"/> or a <see cref="Command"/> is sent from the Queue it's <see cref="ComStatus"/> is <see cref="ComStatus.Sent"/>
        /// </summary>
        Sent = 2,
        /// <summary>
        /// When an error occurred, because you passed an odd address which didn't exist
        /// </summary>
        Error = 3
    }
}
