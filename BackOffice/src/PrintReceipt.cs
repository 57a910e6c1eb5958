/*
 * Builds a printed receipt from the company and customer rows held by the database client, using a
 * small dialog with print, page setup, preview and cancel buttons. One PrintDocument and one
 * PageSettings object are shared: page setup edits the settings, and both printing and previewing
 * copy them into the document before it renders. Rendering happens in the PrintPage handler, which
 * draws the header, the boxed customer block and the footer in that order, each returning a Y
 * position that the next part builds on. The item section between customer block and footer draws
 * nothing and reports no further pages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using SoldaRa;

namespace BackOffice
{
    public partial class PrintReceipt : Form
    {
        /// <summary>
        /// Used both to look up the customer row in PrintCustomerAndDate and as the printed
        /// "Customer ID" text.
        /// </summary>
        private int CustomerID;
        private DataBaseClient.DataBaseClient c_DbClient;
        private string[] astr_PaymentDetails;


        #region Formatting Data Members
        /// <summary>
        /// Shared by print and preview, so both run the same PrintPage handler attached in the
        /// constructor.
        /// </summary>
        private PrintDocument printDoc = new PrintDocument();
        /// <summary>
        /// The page setup dialog edits this object, and it is copied into DefaultPageSettings
        /// before every print or preview, so margins chosen there become the MarginBounds that all
        /// layout below is measured from.
        /// </summary>
        private PageSettings pgSettings = new PageSettings();
        /// <summary>
        /// Each font's Height doubles as the line spacing for the text drawn with it.
        /// </summary>
        private Font fo_HeaderTextFont = new Font("Verdana", 16, FontStyle.Bold);
        private Font fo_BreadTextFont = new Font("Verdana", 11);
        private Font fo_BreadTextBold = new Font("Verdana", 11, FontStyle.Bold);
        private Font fo_SmallText = new Font("Verdana", 8);
        #endregion

        #region Constructor 
        public PrintReceipt(int CustomerId, string[] PaymentDetails, DataBaseClient.DataBaseClient DbClient)
        {
            CustomerID = CustomerId;
            astr_PaymentDetails = PaymentDetails;
            c_DbClient = DbClient;
            InitializeComponent();
            // Attached once here; attaching it again would draw every page twice.
            printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
        }
        #endregion

        #region Print Setup
        private void PrintSettings()
        {
            PageSetupDialog dialog_printSettings = new PageSetupDialog();
            // The dialog works on the same object the document later receives, so no copying back
            // is needed.
            dialog_printSettings.PageSettings = pgSettings;
            dialog_printSettings.AllowOrientation = true;
            dialog_printSettings.AllowMargins = true;
            
            dialog_printSettings.ShowDialog();
        }
        #endregion

        #region Print
        private void ShowPrintDialog()
        {
            // Assign the page settings to this print document so that custom formatting can be used
            printDoc.DefaultPageSettings = pgSettings;
            
            // Show dialog window for selection as such
            PrintDialog dialog_print = new PrintDialog();
            dialog_print.Document = printDoc;
            // Printing only starts on OK; any other result leaves the document untouched.
            if (dialog_print.ShowDialog() == DialogResult.OK)
            {
                printDoc.Print();
            }   
        }
        #endregion

        #region Show Print Preview
        private void PrintPreview()
        {
            System.Windows.Forms.PrintPreviewDialog pd = new PrintPreviewDialog();
            printDoc.DefaultPageSettings = pgSettings;
            pd.Document = printDoc;
            // Showing the preview raises PrintPage, so the same drawing code produces what is
            // previewed.
            pd.ShowDialog();
        }
        #endregion

        #region Print Document Event Handler 
        private void printDoc_PrintPage(object sender,PrintPageEventArgs e)
        {
            int PageHeaderEnd = 0;
            int PageFooterBegin = 0;
            int PageNumber = 0;
            bool MorePages = true;
            // Every part is drawn on the one Graphics of this event, offset downward by PageNumber
            // times the page height. PrintItemText currently returns false, so the loop body runs
            // exactly once with PageNumber 0.
            while (MorePages)
            {
                PageHeaderEnd = PrintHeader(PageNumber, e);
                // Takes the header's end position and replaces it with the end of the customer
                // block, which is where item text would begin.
                PageHeaderEnd = PrintCustomerAndDate(PageNumber, PageHeaderEnd, e);
                // The footer is drawn before the items so its top edge is known and can be passed
                // as the lower limit for item text.
                PageFooterBegin = PrintFooter(PageNumber, e);
                MorePages = PrintItemText(PageNumber, PageHeaderEnd, PageFooterBegin, e);
                PageHeaderEnd = 0;
                PageNumber++;
            }
        }
        #endregion

        #region Print Header
        private int PrintHeader(int PageNumber, PrintPageEventArgs e)
        {
            int LeftBounds = e.MarginBounds.Left;
            int RightBounds = e.MarginBounds.Right;
            int TopBounds = e.MarginBounds.Top;
            int BottomBounds = e.MarginBounds.Bottom;

            int PrintHeaderEndPosition = 0;
            // Page 0 adds nothing; page 1 would add one full page height to every Y coordinate.
            int BaseYPointPosition = PageNumber * e.PageBounds.Height;
            // Requires at least one row in CompanyInfo; only the first row is read.
            string CompanyName = c_DbClient.CompanyInfo.Rows[0]["CompanyName"].ToString();
            string CompanyAddress = c_DbClient.CompanyInfo.Rows[0]["CompanyStreetAddress"].ToString();
            string CompanyCity = c_DbClient.CompanyInfo.Rows[0]["CompanyCity"].ToString();
            CompanyCity += ", " + c_DbClient.CompanyInfo.Rows[0]["CompanyZipCode"].ToString();
            CompanyCity += ", " + c_DbClient.CompanyInfo.Rows[0]["CompanyRegion"].ToString();

            // Top margin shifted by the page offset; for example with MarginBounds.Top 100 on page
            // 0, the name and "RECEIPT" line is drawn at Y 100.
            PrintHeaderEndPosition = TopBounds + BaseYPointPosition;

            e.Graphics.DrawString(CompanyName, fo_HeaderTextFont, Brushes.Black, LeftBounds, PrintHeaderEndPosition);
            // Right-aligned by subtracting the measured text width from the right margin, so the
            // word ends at the margin edge.
            e.Graphics.DrawString("RECEIPT", fo_HeaderTextFont, Brushes.Black, RightBounds - TextRenderer.MeasureText("RECEIPT", fo_HeaderTextFont).Width, PrintHeaderEndPosition);
            PrintHeaderEndPosition += fo_HeaderTextFont.Height;
            e.Graphics.DrawString(CompanyAddress, fo_BreadTextFont, Brushes.Black, LeftBounds, PrintHeaderEndPosition);
            PrintHeaderEndPosition += fo_BreadTextFont.Height;
            e.Graphics.DrawString(CompanyCity, fo_BreadTextFont, Brushes.Black, LeftBounds, PrintHeaderEndPosition);
            PrintHeaderEndPosition += fo_BreadTextFont.Height;

            Point p_start = new Point(LeftBounds, PrintHeaderEndPosition);
            Point p_end = new Point(RightBounds, PrintHeaderEndPosition);
            // A 3-unit-thick rule spanning the full margin width under the company address block.
            e.Graphics.DrawLine(new Pen(Color.Black, 3), p_start, p_end);
            // Leaves one body-text line of space below the rule before the caller's next section.
            PrintHeaderEndPosition += fo_BreadTextFont.Height;

            // With Top 100, header height H and body height B, this returns 100 + H + 3B.
            return PrintHeaderEndPosition;
        }
        #endregion

        #region Print Customer and Date
        private int PrintCustomerAndDate(int PageNumber, int YPosition, PrintPageEventArgs e)
        {
            int YBufferSpace = 5;
            int XBufferSpace = 75;
            int CustomerInfoPosition;
            int BoxTop;
            
            // Expects a matching customer row; an empty result throws at index 0. Only the first
            // match is used.
            DataRow[] dr_Customer = c_DbClient.Customer.Select("CustomerID = " + CustomerID);
            DataRow dr_cust = dr_Customer[0];
            

            string CustomerNo = "Customer ID: " + CustomerID.ToString();
            string CustomerName = dr_cust["FirstName"].ToString() + " " + dr_cust["LastName"].ToString();
            string CustomerAddress = dr_cust["StreetAddress"].ToString();
            string CustomerCity = dr_cust["City"].ToString();
            CustomerCity += ", " + dr_cust["Region"].ToString();
            CustomerCity += ", " + dr_cust["Postcode"].ToString();

            // Five units below the header end; for example a YPosition of 200 on page 0 puts the
            // box top and the first line at 205.
            CustomerInfoPosition = (PageNumber * e.PageBounds.Height) + YPosition + YBufferSpace;
            BoxTop = CustomerInfoPosition;
            // The label sits 5 units inside the left margin, and the name, address and city are
            // indented a further 75 units to form a second column.
            e.Graphics.DrawString("TO:", fo_HeaderTextFont, Brushes.Black, e.MarginBounds.Left + YBufferSpace, CustomerInfoPosition);
            e.Graphics.DrawString(CustomerName, fo_BreadTextFont, Brushes.Black, e.MarginBounds.Left + YBufferSpace + XBufferSpace, CustomerInfoPosition);
            // The date is measured and right-aligned 5 units inside the right margin, on the same
            // line as the customer name.
            int RightDateAlignment = e.MarginBounds.Right - YBufferSpace - TextRenderer.MeasureText(DateTime.Now.ToLocalTime().ToShortDateString(), fo_BreadTextFont).Width;
            e.Graphics.DrawString(DateTime.Now.ToLocalTime().ToShortDateString(), fo_BreadTextFont, Brushes.Black, RightDateAlignment,  CustomerInfoPosition);
            CustomerInfoPosition += fo_BreadTextFont.Height;
            e.Graphics.DrawString(CustomerAddress, fo_BreadTextFont, Brushes.Black, e.MarginBounds.Left + YBufferSpace + XBufferSpace, CustomerInfoPosition);
            CustomerInfoPosition += fo_BreadTextFont.Height;
            e.Graphics.DrawString(CustomerCity, fo_BreadTextFont, Brushes.Black, e.MarginBounds.Left + YBufferSpace + XBufferSpace, CustomerInfoPosition);
            // The customer number is right-aligned the same way, on the city line.
            RightDateAlignment = e.MarginBounds.Right - YBufferSpace - TextRenderer.MeasureText(CustomerNo, fo_BreadTextFont).Width;
            e.Graphics.DrawString(CustomerNo, fo_BreadTextFont, Brushes.Black, RightDateAlignment, CustomerInfoPosition);
            CustomerInfoPosition += fo_BreadTextFont.Height;
            // The border starts at the first text line and spans three body-text lines, from the
            // left margin to the right margin.
            e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(e.MarginBounds.Left, BoxTop, (e.MarginBounds.Right - e.MarginBounds.Left), CustomerInfoPosition - BoxTop));
            // Returns a fixed height of five body lines plus the buffer, not the box bottom,
            // leaving two body lines of space below the three-line box; with YPosition 200 and
            // body height B this is 205 + 5B.
            return (YPosition + YBufferSpace + (5 * fo_BreadTextFont.Height));
        }
        #endregion
        

        #region Print Items
        private bool PrintItemText(int PageNumber, int YPosition, int YFooterStart, PrintPageEventArgs e)
        {
            // Reports no further pages, which ends the loop in printDoc_PrintPage after its first
            // pass.
            return false;
        }
        #endregion

        #region Print Footer
        private int PrintFooter(int PageNumber, PrintPageEventArgs e)
        {
            int buffer = 5;

            // Set default y-position of footer to the bottom of the margin
            int FooterTextPosition = (PageNumber * e.PageBounds.Height) + e.MarginBounds.Bottom - buffer - fo_BreadTextFont.Height;
            int XStart = e.MarginBounds.Left + buffer;
            // Second column start; with margins Left 100 and Right 750 this gives 330 while XStart
            // is 105.
            int XHalf = (e.MarginBounds.Right - e.MarginBounds.Left) / 2 + buffer;
            int XEnd = e.MarginBounds.Left + buffer;
            int RightAlign = e.MarginBounds.Right - buffer;
            int TopBound = e.MarginBounds.Top;
            int BottomBound = e.MarginBounds.Bottom;


            string CompanyName = c_DbClient.CompanyInfo.Rows[0]["CompanyName"].ToString();
            string CompanyAddress = c_DbClient.CompanyInfo.Rows[0]["CompanyStreetAddress"].ToString();
            string CompanyCity = c_DbClient.CompanyInfo.Rows[0]["CompanyCity"].ToString() + ", " + c_DbClient.CompanyInfo.Rows[0]["CompanyZipCode"].ToString() + ", " + c_DbClient.CompanyInfo.Rows[0]["CompanyRegion"].ToString();
            string CompanyPhone = c_DbClient.CompanyInfo.Rows[0]["CompanyPhone"].ToString();
            string CompanyEMail = c_DbClient.CompanyInfo.Rows[0]["CompanyEmail"].ToString();
            string CompanyWeb = c_DbClient.CompanyInfo.Rows[0]["CompanyWebSite"].ToString();
            string CompanyTax = c_DbClient.CompanyInfo.Rows[0]["CompanyTaxNumber"].ToString();

            // Rows are drawn bottom-up: city and website first on the lowest line, then each
            // earlier row one small-text line higher.
            e.Graphics.DrawString(CompanyCity, fo_SmallText, Brushes.Black, XStart, FooterTextPosition);
            e.Graphics.DrawString("W: " + CompanyWeb, fo_SmallText, Brushes.Black, XHalf, FooterTextPosition);
            FooterTextPosition -= fo_SmallText.Height;
            e.Graphics.DrawString(CompanyAddress, fo_SmallText, Brushes.Black, XStart, FooterTextPosition);
            e.Graphics.DrawString("E: " + CompanyEMail, fo_SmallText, Brushes.Black, XHalf, FooterTextPosition);
            FooterTextPosition -= fo_SmallText.Height;
            e.Graphics.DrawString(CompanyName, fo_SmallText, Brushes.Black, XStart, FooterTextPosition);
            e.Graphics.DrawString("P: " + CompanyPhone, fo_SmallText, Brushes.Black, XHalf, FooterTextPosition);
            // Tax number is right-aligned 5 units inside the right margin on the same row as the
            // company name.
            e.Graphics.DrawString(CompanyTax, fo_SmallText, Brushes.Black, RightAlign - TextRenderer.MeasureText(CompanyTax, fo_SmallText).Width, FooterTextPosition);
            FooterTextPosition -= fo_SmallText.Height;
            // Thin rule one line above the top footer row, spanning from XEnd to RightAlign.
            e.Graphics.DrawLine(new Pen(Brushes.Black), XEnd, FooterTextPosition, RightAlign, FooterTextPosition);
            FooterTextPosition -= fo_SmallText.Height;
            // Returns one more small-text line above the rule, the lowest Y that item text may
            // use.
            return FooterTextPosition;
        }
        #endregion

        #region Class Events
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Print and close
            ShowPrintDialog();
            // Closes whether the print dialog was confirmed or cancelled.
            this.Close();
        }

        private void btn_PrintSettings_Click(object sender, EventArgs e)
        {
            // Print settings
            PrintSettings();
        }

        private void btn_Preview_Click(object sender, EventArgs e)
        {
            // Print preview
            PrintPreview();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Close without printing
            this.Close();
        }
        #endregion
    }
}
