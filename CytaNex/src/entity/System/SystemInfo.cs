/*
 * Bundles what the client holds about the system: menu modules, navigation modules, per-function
 * permission entries, company and branding text, a service limit date kept as a string, an alert
 * object and a numeric status.
 */
using ValteZo.Entity;
using System.Collections.Generic;

namespace CytaNex.entity.System
{
    public class SystemInfo
    {
        public List<Module> menus { get; set; }
        public List<NavModule> navModules { get; set; }

        public List<FunctionPermission> permission { get; set; }
        public string imageUrl { get; set; }
        public string companyName { get; set; }
        public string companyCode { get; set; }

        public string ServiceLimitDate { get; set; }
        public string copyRight { get; set; }

        public string description { get; set; }

        public ExpirtAlert expirtAlert { get; set; }
        public short status { get; set; }
    }
}
