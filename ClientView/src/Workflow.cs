/*
 * Declares the workflow type that the options tab receives when constructed.
 */
using System.Windows.Forms;
namespace ClientView
{
    public class Workflow
    {
        public Workflow(frm_ClientView frm_MainForm)
        {
        }
    }
}
