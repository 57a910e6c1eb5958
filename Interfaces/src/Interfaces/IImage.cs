/*
 * Contract for an image plugin: takes a set-only bitmap and database client, and opens or closes
 * its main form.
 */
using DataBaseClient;
using System.Drawing;

namespace Interfaces
{
    public interface IImage : IPlugin
    {
        Bitmap BmpImage
        {
            set;
        }

        DataBaseClient.DataBaseClient Server_ImagePlugin { set; }

        void ShowMainForm();
        void CloseMainForm();
    }
}
