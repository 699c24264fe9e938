/*
 * A sample plugin. Each iPlugin property forwards to the matching PluginBase member.
 */
using System;

namespace TellaRa.Core.Tests.Web.Models.Plugin.Hello
{
    public class Hello : TellaRa.Core.Plugin.PluginBase, TellaRa.Core.Plugin.iPlugin
    {
        /// <summary>
        /// These are explicit interface implementations, so they can only be reached through an
        /// iPlugin reference. Both get and set go to the base member.
        /// </summary>
        string TellaRa.Core.Plugin.iPlugin.Name 
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        string TellaRa.Core.Plugin.iPlugin.Version
        {
            get { return base.Version; }
            set { base.Version = value; }
        }
        string TellaRa.Core.Plugin.iPlugin.Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }
        TellaRa.Core.Orm.Models.Admin.Menu TellaRa.Core.Plugin.iPlugin.Menu
        {
            get { return base.Menu; }
            set { base.Menu = value; }
        }
    }
}
