namespace A2B
{
    public partial class AD2410
    {
        /// <summary>
        /// Names the network calculation window lists among the BER trigger nodes: ALL stands for
        /// every active slave at once.
        /// </summary>
        public static class ADI_A2B_DISC_STRINGS
        {
            public const string ALL = "ALL";
        }
    }
}
