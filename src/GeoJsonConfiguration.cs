/*
 * Pairs a named GeoJSON feature collection with its view configurations, plus a selection flag.
 */
using NetTopologySuite.Features;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renrabex.Core.Domain
{
    public class GeoJsonConfiguration
    {
        public string Name { get; set; }
        public FeatureCollection Features { get; set; }
        public List<ViewConfiguration> ViewConfigurations { get; set; }

        /// <summary>
        /// Kept out of serialized JSON.
        /// </summary>
        [JsonIgnore]
        public bool IsSelected { get; set; }
    }
}
