using System.Collections.Generic;

using Utility;

namespace Product
{
    /// <summary>
    /// The web host types of the network settings, each a text shown to the user and the type
    /// Configuration.WebHostType stores: "minipc" is the Meter Site Manager on a computer of the
    /// local network, "debug" an address typed in whole, the others the locales of the hosted
    /// route manager (the type is also the locale Configuration.GetWebHostString puts in its
    /// address).
    /// </summary>
    public class RouteManagerLocales : StringAndValueList<string>
    {
        private RouteManagerLocales(params KeyValuePair<string, string>[] pairs)
            : base(pairs)
        {
        }

        /// <summary>
        /// The list, with the local host type shown as localName.
        /// </summary>
        public static RouteManagerLocales Init(string localName)
        {
            return new RouteManagerLocales(
                new KeyValuePair<string, string>(localName, "minipc"),
                new KeyValuePair<string, string>("US", "us"),
                new KeyValuePair<string, string>("EU", "eu"),
                new KeyValuePair<string, string>("Debug", "debug"));
        }
    }
}
