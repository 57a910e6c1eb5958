/*
 * Exposes a receipt report as a designer component through ICachedReport. Each CreateReport call
 * builds a fresh CrystalReceipt that carries this component's Site. Its caching properties return
 * fixed values, and their setters discard anything assigned.
 */
namespace PrintReceipt
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReceipt : Component, ICachedReport
    {
        public CachedCrystalReceipt()
        {
        }

        /// <summary>
        /// Always true, whatever is assigned. The attributes hide it from the property grid and
        /// from generated designer code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call returns a new report instance, so no two callers share one document.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CrystalReceipt receipt = new CrystalReceipt();
            receipt.Site = this.Site;
            return receipt;
        }

        /// <summary>
        /// Returns null for every request, so no request-specific text is supplied for the cache
        /// key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string str = null;
            return str;
        }
    }
}
