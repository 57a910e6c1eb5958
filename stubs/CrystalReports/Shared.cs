// Stand-in for the Crystal Reports runtime (CrystalDecisions.Shared, CrystalDecisions.ReportSource):
// only the members the receipt code (PrintReceipt) calls. No report engine is rebuilt here.
using System;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat,
        Excel,
        WordForWindows,
        RichText
    }

    public interface IParameterField
    {
    }

    /// <summary>Named by the toolbox attribute of the cached report only.</summary>
    public class ExportOptions
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    public class RequestContext
    {
    }

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(2);
    }
}
