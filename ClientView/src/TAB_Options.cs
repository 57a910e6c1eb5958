// TAB_Options_partial.cs
using System.Windows.Forms;

namespace ClientView
{
    /// <summary>
    /// Holds references to the main form and the workflow object, both supplied once through the
    /// constructor and stored as given.
    /// </summary>
    internal class TAB_Options
    {
        // Options
        private frm_ClientView frm_Main;
        // forms
        private Workflow c_Workflow;

        public TAB_Options(frm_ClientView frm_MainForm,
            Workflow wf_WFlow)
        {
            frm_Main = frm_MainForm;
            c_Workflow = wf_WFlow;
        }
    }
}
