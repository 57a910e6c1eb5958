/*
 * Base contract the plugin interfaces extend: read-only name, description, version, author and
 * icon.
 */
using System;
using System.Drawing;

namespace Interfaces
{
    public interface IPlugin
    {
        string Name { get; }
        string Description { get; }
        string Version { get; }
        string Author { get; }
        Bitmap Icon { get; }
    }
}
