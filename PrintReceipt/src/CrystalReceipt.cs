/*
 * Gives typed access to the embedded CrystalReceipt.rpt report. The resource-name overrides
 * identify the embedded file, and each Section or Parameter_ property returns one entry of the
 * report definition by fixed position. No property stores anything, so every accessor is only
 * correct while the embedded report keeps the same section and parameter order. Setters on the
 * overridden properties discard assigned values, which keeps the resource names and flag constant.
 */
namespace PrintReceipt
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    /// <summary>
    /// Instances come from CachedCrystalReceipt.CreateReport in this document, and the constructor
    /// does no setup of its own.
    /// </summary>
    public class CrystalReceipt : ReportClass
    {
        public CrystalReceipt()
        {
        }

        /// <summary>
        /// Short file name of the embedded report; assignments are ignored, so it cannot be
        /// redirected at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "CrystalReceipt.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Reports true regardless of any assignment.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Namespace-qualified form of ResourceName ("PrintReceipt." plus the file name). It must
        /// change together with ResourceName if the file or namespace is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "PrintReceipt.CrystalReceipt.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections are read by position, with Section1 at index 0. The attributes keep each
        /// accessor out of the property grid and out of serialized designer code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Index 1, directly before the group header.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Index 2 lies between Section2 and Section3, so the SectionN numbering skips the group
        /// header and footer. Inserting or reordering sections in the report shifts which Section
        /// each accessor returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Index 4, between Section3 at 3 and Section4 at 5.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Index 6, the last of seven section accessors; a report with fewer than seven sections
        /// makes this lookup fail.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Parameters are taken from DataDefinition.ParameterFields by position 0 through 31, in
        /// the order the report declares them. The property name plays no part in the lookup, so a
        /// renamed parameter still resolves here but a moved one does not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CompanyName
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CompanyStreetAddress
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CompanyZip
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Index 3 follows CompanyZip at 2, so this sequence follows the report's declaration
        /// order, not normal address order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyCity
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyRegion
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyPhone
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CompanyEmail
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CompanyWebsite
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Index 8 is the last company field; indices 0 to 8 hold the nine company values.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CompanyTaxNumber
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Customer and order values start at index 9.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CustomerID
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceNumber
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }

        /// <summary>
        /// Index 11 holds the UsTypeTax flag, ahead of the money fields that run from 12 to 20.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_UsTypeTax
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_ShippingCost
        {
            get
            {
                return base.DataDefinition.ParameterFields[12];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Discount
        {
            get
            {
                return base.DataDefinition.ParameterFields[13];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Other
        {
            get
            {
                return base.DataDefinition.ParameterFields[14];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Total
        {
            get
            {
                return base.DataDefinition.ParameterFields[15];
            }
        }

        /// <summary>
        /// Indices from here on are partly written in hexadecimal. 0x10 is 16, directly after Total
        /// at 15.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_ProductTotal
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x10];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Paid
        {
            get
            {
                // 0x11 is 17, and Balance follows at 0x12, which is 18.
                return base.DataDefinition.ParameterFields[0x11];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Balance
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x12];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_ProductTax
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x13];
            }
        }

        /// <summary>
        /// Written in decimal as 20, between ProductTax at 0x13 (19) and CurrencySign at 0x15 (21).
        /// The mixed notation leaves the sequence unbroken.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ShippingTax
        {
            get
            {
                return base.DataDefinition.ParameterFields[20];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CurrencySign
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x15];
            }
        }

        /// <summary>
        /// 0x16 is 22, the last order-level value before the customer block.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SalesNote
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x16];
            }
        }

        /// <summary>
        /// 0x17 is 23. The customer name and address fields occupy 23 through 29: Firstname,
        /// Lastname, StreetAddress, Postcode, City, Region, Country.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Firstname
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x17];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Lastname
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x18];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_StreetAddress
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x19];
            }
        }

        /// <summary>
        /// 0x1a is 26, so Postcode comes before City here, unlike the company block where Zip (2)
        /// precedes City (3).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Postcode
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x1a];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_City
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x1b];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Region
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x1c];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Country
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x1d];
            }
        }

        /// <summary>
        /// Index 30 in decimal, following Country at 0x1d (29).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CustomerNote
        {
            get
            {
                return base.DataDefinition.ParameterFields[30];
            }
        }

        /// <summary>
        /// 0x1f is 31, the final index, giving 32 parameter accessors in all. A report parameter
        /// declared after position 31 has no typed accessor in this class.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Phone
        {
            get
            {
                return base.DataDefinition.ParameterFields[0x1f];
            }
        }
    }
}
