namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {

    }
}
