using System;
using Peltelor.Common.UI;

namespace Peltelor.HR.UI
{
    /// <summary>
    /// The editor view of an HR document: general page above, detail pages below.
    /// </summary>
    public class HREditerView : PeltelorEditerView
    {
        public HREditerView()
        {
        }
    }

    /// <summary>
    /// The editor of one row of a document's list, shown by the list's grid in a dialog; it has
    /// no detail pages.
    /// </summary>
    public class HRSingleEditerView : PeltelorEditerView
    {
        public HRSingleEditerView()
        {
            DetailTabControlCollapsed = true;
        }
    }
}
