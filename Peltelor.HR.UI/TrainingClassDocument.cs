/*
 * Document window for a single training class whose constructor hosts a TrainingClassEditerView as
 * its editor.
 */
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.Common.Torridity.Query;
using System.Windows.Forms;
using Peltelor.Common.Services;

namespace Peltelor.HR.UI
{
    public partial class TrainingClassDocument: PeltelorDocumentWindow
    {
        public TrainingClassDocument()
        {
            InitializeComponent();
        }
    }
}
