/*
 * Plain holder of a plug-in's name, version, description and admin Menu. Each property reads and
 * writes a protected backing field, so subclasses may set the fields directly. Nothing here loads,
 * checks or saves the values.
 */
using TellaRa.Core.Orm.Models.Admin;

namespace TellaRa.Core.Plugin
{
    // Holds what a plug-in tells of itself
    public class PluginBase
    {
        protected string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        protected string version;
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        protected string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        protected Menu menu;
        public Menu Menu
        {
            get { return menu; }
            set { menu = value; }
        }
    }
}
