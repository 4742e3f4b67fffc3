// Stand-in for the Crystal Reports engine (not the real renderer).
// The .rpt file is a plain XML file defined by this stand-in:
//   <Report>
//     <Section Name="Header"><Text Name="txtTitle">Title</Text></Section>
//     <Subreport Name="Lines"><Section Name="Header"><Text Name="txtLines">Lines</Text></Section></Subreport>
//   </Report>
// <Section> holds <Text Name="..">text</Text> (any other named element becomes a plain ReportObject);
// <Subreport Name=".."> (directly under <Report>) holds sections the same way.
// Export renders: a "Format: X" line, the text objects' texts, the column names and one line per
// data row (tab-separated), then each subreport as "[Subreport name]" and its own rendering; UTF-8, "\n".
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private DataTable _table;
        private bool _loaded;

        public ReportDocument()
        {
            ReportDefinition = new ReportDefinition();
            ReportOptions = new ReportOptions();
            Subreports = new Subreports();
        }

        public string Name { get; private set; }
        public bool IsSubreport { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }
        public ReportOptions ReportOptions { get; private set; }
        public Subreports Subreports { get; private set; }

        /// <summary>Reads the stand-in XML .rpt; a missing file or a file that is not such XML throws.</summary>
        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename)) throw new ArgumentNullException("filename");
            if (!File.Exists(filename)) throw new FileNotFoundException("Report file not found: " + filename, filename);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "Report")
                throw new InvalidDataException("Not a report file (root element must be <Report>): " + filename);
            ReportDefinition = new ReportDefinition();
            Subreports = new Subreports();
            _table = null;
            Name = Path.GetFileNameWithoutExtension(filename);
            ReadSections(doc.DocumentElement);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement el = node as XmlElement;
                if (el == null || el.Name != "Subreport") continue;
                ReportDocument sub = new ReportDocument();
                sub.Name = el.GetAttribute("Name");
                sub.IsSubreport = true;
                sub._loaded = true;
                sub.ReadSections(el);
                Subreports.Items.Add(sub);
            }
            _loaded = true;
        }

        private void ReadSections(XmlElement parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement el = node as XmlElement;
                if (el == null || el.Name != "Section") continue;
                Section section = new Section(el.GetAttribute("Name"));
                foreach (XmlNode child in el.ChildNodes)
                {
                    XmlElement o = child as XmlElement;
                    if (o == null) continue;
                    ReportObject obj = o.Name == "Text"
                        ? new TextObject(o.GetAttribute("Name"), o.InnerText)
                        : new ReportObject(o.GetAttribute("Name"));
                    section.ReportObjects.Items.Add(obj);
                    ReportDefinition.ReportObjects.Items.Add(obj);
                }
                ReportDefinition.Sections.Items.Add(section);
            }
        }

        /// <summary>Keeps the table (a subreport keeps its own).</summary>
        public void SetDataSource(DataTable dataTable)
        {
            _table = dataTable;
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Render(formatType), false);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllBytes(fileName, Render(formatType));
        }

        private byte[] Render(ExportFormatType formatType)
        {
            if (!_loaded) throw new InvalidOperationException("The report has not been loaded.");
            StringBuilder sb = new StringBuilder();
            sb.Append("Format: ").Append(formatType).Append('\n');
            RenderBody(sb);
            return new UTF8Encoding(false).GetBytes(sb.ToString());
        }

        private void RenderBody(StringBuilder sb)
        {
            foreach (ReportObject obj in ReportDefinition.ReportObjects)
            {
                TextObject text = obj as TextObject;
                if (text != null) sb.Append(text.Text).Append('\n');
            }
            if (_table != null)
            {
                string[] cells = new string[_table.Columns.Count];
                for (int i = 0; i < cells.Length; i++) cells[i] = _table.Columns[i].ColumnName;
                sb.Append(string.Join("\t", cells)).Append('\n');
                foreach (DataRow row in _table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = Convert.ToString(row[i], CultureInfo.InvariantCulture);
                    sb.Append(string.Join("\t", cells)).Append('\n');
                }
            }
            foreach (ReportDocument sub in Subreports)
            {
                sb.Append("[Subreport ").Append(sub.Name).Append("]\n");
                sub.RenderBody(sb);
            }
        }

        public void Dispose()
        {
            _table = null;
        }
    }
}
