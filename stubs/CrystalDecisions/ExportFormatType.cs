// Stand-in for the Crystal Reports engine (not the real renderer): only the export formats the callers name.
// Every format gets the same plain text rendering; the format is only named on its first line.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        CrystalReport,
        PortableDocFormat,
        RichText,
        Excel,
        HTML32,
        WordForWindows
    }
}
