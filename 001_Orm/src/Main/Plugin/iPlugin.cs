using TellaRa.Core.Orm.Models.Admin;

namespace TellaRa.Core.Plugin
{
    // What a plug-in tells of itself
    public interface iPlugin
    {
        string Name { get; set; }
        string Version { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Menu is a Model; the interface only passes it along.
        /// </summary>
        Menu Menu { get; set; }
    }
}
