// Stand-in for the Crystal Reports runtime (CrystalDecisions.Windows.Forms): a viewer that shows the
// report given as ReportSource as its plain text (see ReportDocument.RenderText).
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox tb_Report = new TextBox();
        private object o_ReportSource;

        public CrystalReportViewer()
        {
            tb_Report.Multiline = true;
            tb_Report.ReadOnly = true;
            tb_Report.ScrollBars = ScrollBars.Both;
            tb_Report.WordWrap = false;
            tb_Report.Font = new Font(FontFamily.GenericMonospace, 9f);
            tb_Report.Dock = DockStyle.Fill;
            tb_Report.Name = "tb_Report";
            // Opens unselected, with the caret at the start.
            tb_Report.Enter += delegate { BeginInvoke((MethodInvoker)delegate { tb_Report.Select(0, 0); }); };
            Controls.Add(tb_Report);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return o_ReportSource; }
            set
            {
                o_ReportSource = value;
                ReportDocument c_Report = value as ReportDocument;
                // A source that is not a ReportDocument shows empty text here. This includes a
                // report file path, which the Crystal viewer would load.
                tb_Report.Text = c_Report == null ? "" : c_Report.RenderText().Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
            }
        }
    }
}
