using System;
using System.Threading;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.UI;
using Peltelor.HR;
using Peltelor.HR.UI;

namespace Peltelor.Client
{
    internal static class Program
    {
        /// <summary>
        /// Builds the services of Peltelor.HR over the database of App.config (made and seeded when
        /// new), connects the document providers of Peltelor.HR.UI and opens the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            AssemblyLoader loader = new AssemblyLoader();
            loader.Load("Peltelor.HR");
            Factory.CurrentServiceProvider = loader;
            HRDatabase.Prepare();

            Application.EnableVisualStyles();
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                Factory.GetService<IShowExceptionService>().ShowException(e.Exception);
            };
            IWorkbenchService workbench = Factory.GetService<IWorkbenchService>();
            foreach (Type type in typeof(HRDocumentServiceProvider).Assembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(HRDocumentServiceProvider)) && !type.IsAbstract)
                {
                    workbench.Connect((IDocumentServiceProvider)Activator.CreateInstance(type));
                }
            }
            Application.Run(new MainWindow());
        }
    }
}
