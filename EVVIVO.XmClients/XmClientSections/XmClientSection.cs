/*
 * Reads the client's configuration section, which has a required Domain and an optional
 * MaxThreadCount.
 */
using System.Configuration;

namespace EVVIVO.XmClients.XmClientSections
{
    internal class XmClientSection : ConfigurationSection
    {
        [ConfigurationProperty("Domain", IsRequired = true)]
        internal string Domain
        {
            get
            {
                return (string)this["Domain"];
            }
            set
            {
                this["Domain"] = value;
            }
        }

        [ConfigurationProperty("MaxThreadCount", DefaultValue = (ushort)0, IsRequired = false)]
        internal ushort MaxThreadCount
        {
            get
            {
                // Falls back to 0 when the property is not in the collection. The declared default
                // is also 0, so an omitted attribute reads as 0.
                if (Properties.Contains("MaxThreadCount"))
                {
                    return (ushort)this["MaxThreadCount"];
                }
                return 0;
            }
            set
            {
                this["MaxThreadCount"] = value;
            }
        }
    }
}
