/*
 * Contract for an export plugin: takes a set-only database client and has a parameterless export
 * call.
 */
using DataBaseClient;

namespace Interfaces
{
    public interface IExportData : IPlugin
    {
        DataBaseClient.DataBaseClient Server_ExportPlugin { set; }
        void RunExport();
    }
}
