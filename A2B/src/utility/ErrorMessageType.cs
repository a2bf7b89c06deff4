namespace A2B.Utility
{
    /// <summary>Kind of an error message; its name is the caption of the message box.</summary>
    public enum ErrorMessageType
    {
        Normal
    }
}
