using System;

namespace A2B.NodeProperties
{
    /*****************************************************************************
    A2B Node generic configuration structure.
    Includes application required node parameters.
   ******************************************************************************/
    public struct RALDAREN_A2B_SLAVE_NCD
    {
        /// <summary>
        /// Declaration order is the layout of the structure, so reordering fields changes how a
        /// node's settings are laid out for any code that depends on that order.
        /// </summary>
        public ushort nNodeID;                      /* Node Id - Obsolete, kept for backward compatibility */
        public ushort nSrcNodeID;                   /* Source Node Id, This node's upstream neighbor Node ID */
        public RALDAREN_A2B_PART_NUM_TYPE ePartNum;
        public ushort bEnableAutoConfig;            /* Auto configure this node or not */
        public A2B_NODE_AUTHENTICATION sAuthSettings;
        public A2B_CUSTOM_NODE_AUTHENTICATION sCustomNodeAuthSettings;
        public A2B_SLAVE_GPIO_SETTINGS sGPIOSettings;
        public A2B_SLAVE_I2S_SETTINGS sI2SSettings;
        public A2B_SLAVE_PDM_SETTINGS sPDMSettings;
        public A2B_SLAVE_CONFIG_CONTROL sConfigCtrlSettings;
        public A2B_SLAVE_INTERRUPT_SETTINGS sInterruptSettings;
        public A2B_AD242x_CLKOUT_CONFIG sClkOutSettings;    /* Does not apply to AD2410 */
        public A2B_SLAVE_GPIOD_SETTINGS sGPIODSettings;
        public A2B_SLAVE_REGISTER_SETTINGS sRegSettings;
        /// <summary>
        /// Gives how many entries of apPeriConfig are in use; the array is a reference and may hold
        /// more or fewer slots, so both must be kept in agreement by whoever fills them.
        /// </summary>
        public byte nNumPeriDevice;
        public A2B_PERIPHERAL_DEVICE_CONFIG[] apPeriConfig;    /* [0] for CODEC_0, [1] for CODEC_1*/
        /// <summary>
        /// Float, unlike the ushort and byte fields around it, so fractional cable lengths can be
        /// stored.
        /// </summary>
        public float nAsideCableLen;
    };
}
