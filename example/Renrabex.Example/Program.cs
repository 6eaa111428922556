/*
 * Loads a Configuration from the JSON file named by the first argument. For every GeoJSON
 * configuration and each of its views, it stores a style attribute on each feature and prints the
 * features as GeoJSON. The style is a clone of the built-in defaults with the view's first
 * matching rule merged over it.
 */
using NetTopologySuite.IO;
using Newtonsoft.Json;
using Renrabex.Core.Domain;
using System;
using System.IO;
using System.Linq;

namespace Renrabex.Example
{
    public class Program
    {
        /// <summary>
        /// Styles each view's features with its first rule that includes them, over the defaults.
        /// </summary>
        public static void Main(string[] args)
        {
            var serializer = GeoJsonSerializer.Create();
            Configuration configuration;
            using (var reader = new JsonTextReader(File.OpenText(args[0])))
            {
                configuration = serializer.Deserialize<Configuration>(reader);
            }
            var defaults = new ShapeSettings { Style = FeatureStyle.Default, StyleHover = FeatureStyle.DefaultHover };

            foreach (var geoJson in configuration.GeoJsonConfigurations)
            {
                foreach (var view in geoJson.ViewConfigurations)
                {
                    foreach (var feature in geoJson.Features)
                    {
                        // Rules are tried in list order, and a feature that none includes keeps
                        // the plain defaults.
                        var rule = view.ShapeConfigurations.FirstOrDefault(s => s.IsIncluded(feature));
                        // Merge writes into its first argument, so the rule goes into this clone
                        // rather than into defaults.
                        var settings = defaults.Clone();
                        if (rule != null)
                        {
                            settings = ShapeSettings.Merge(settings, rule.ShapeSettings);
                        }
                        // The same features serve every view, so removing first lets Add take the
                        // name again, dropping a value from the JSON or from the previous view.
                        if (feature.Attributes.Exists(ShapeSettings.StyleAttributeName))
                        {
                            feature.Attributes.DeleteAttribute(ShapeSettings.StyleAttributeName);
                        }
                        feature.Attributes.Add(ShapeSettings.StyleAttributeName, settings);
                    }
                    Console.WriteLine(geoJson.Name + " / " + view.Name);
                    // Printed inside the view loop, since the next view replaces these same
                    // attributes.
                    serializer.Serialize(Console.Out, geoJson.Features);
                    Console.WriteLine();
                }
            }
        }
    }
}
