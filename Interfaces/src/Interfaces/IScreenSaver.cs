/*
 * Contract for a screen saver plugin: reports an idle time, takes a database client, and can
 * configure and run.
 */
using DataBaseClient;

namespace Interfaces
{
    public interface IScreenSaver : IPlugin
    {
        DataBaseClient.DataBaseClient Server_ScreenSaverPlugin { set; }
        int IdleTime { get; }
        void ConfigureScreenSaver();
        void RunScreenSaver();
    }
    
}
