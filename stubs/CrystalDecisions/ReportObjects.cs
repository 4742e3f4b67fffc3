// Stand-in for the Crystal Reports engine (not the real renderer): the report's object model
// (sections, report objects, text objects, subreports, options) as read from the stand-in .rpt file.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportObject
    {
        internal ReportObject(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class TextObject : ReportObject
    {
        internal TextObject(string name, string text) : base(name) { Text = text; }
        public string Text { get; set; }
    }

    public class ReportObjects : IEnumerable
    {
        internal readonly List<ReportObject> Items = new List<ReportObject>();
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class Section
    {
        internal Section(string name) { Name = name; ReportObjects = new ReportObjects(); }
        public string Name { get; private set; }
        public ReportObjects ReportObjects { get; private set; }
    }

    public class Sections : IEnumerable
    {
        internal readonly List<Section> Items = new List<Section>();
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>Sections plus every object of every section (the same instances).</summary>
    public class ReportDefinition
    {
        internal ReportDefinition() { Sections = new Sections(); ReportObjects = new ReportObjects(); }
        public Sections Sections { get; private set; }
        public ReportObjects ReportObjects { get; private set; }
    }

    public class ReportOptions
    {
        /// <summary>Kept only; the rendering always includes the data.</summary>
        public bool EnableSaveDataWithReport { get; set; }
    }

    public class Subreports : IEnumerable
    {
        internal readonly List<ReportDocument> Items = new List<ReportDocument>();
        /// <summary>The subreport with this name (case-insensitive), or null.</summary>
        public ReportDocument this[string name]
        {
            get { return Items.Find(r => string.Equals(r.Name, name, System.StringComparison.OrdinalIgnoreCase)); }
        }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }
}
