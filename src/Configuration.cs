/*
 * Root settings object holding the list of GeoJSON layer configurations.
 */
using System.Collections.Generic;

namespace Renrabex.Core.Domain
{
    public class Configuration
    {
        public List<GeoJsonConfiguration> GeoJsonConfigurations { get; set; }
    }
}
