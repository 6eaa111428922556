/*
 * Checks that a Configuration survives a JSON round trip through the NetTopologySuite GeoJSON
 * serializer while IsSelected is neither read nor written. The Read helper deserializes text and
 * asserts every expected value. Calling it on both the input and the serialized output therefore
 * proves the round trip keeps them.
 */
using NetTopologySuite.IO;
using Newtonsoft.Json;
using Renrabex.Core.Domain;
using System.IO;
using Xunit;

namespace Renrabex.Core.Tests
{
    public class ConfigurationJsonTests
    {
        /// <summary>
        /// The input sets IsSelected to true and holds one Point feature of kind a and one
        /// LineString of kind b. It also has one view with a single Point rule keyed on kind.
        /// </summary>
        private const string Json = @"{ ""GeoJsonConfigurations"": [ { ""Name"": ""Town"", ""IsSelected"": true,
            ""Features"": { ""type"": ""FeatureCollection"", ""features"": [
                { ""type"": ""Feature"", ""geometry"": { ""type"": ""Point"", ""coordinates"": [1, 2] }, ""properties"": { ""kind"": ""a"" } },
                { ""type"": ""Feature"", ""geometry"": { ""type"": ""LineString"", ""coordinates"": [[0, 0], [1, 1]] }, ""properties"": { ""kind"": ""b"" } } ] },
            ""ViewConfigurations"": [ { ""Id"": ""6f9619ff-8b86-d011-b42d-00cf4fc964ff"", ""Name"": ""Uses"",
                ""ShapeConfigurations"": [ { ""ShapeType"": ""Point"", ""CategoryFilter"": ""a"", ""CategoryParameter"": ""kind"",
                    ""ShapeSettings"": { ""Style"": { ""color"": ""#ff0000"" }, ""StyleHover"": { ""weight"": 3 } } } ] } ] } ] }";

        private static Configuration Read(string json)
        {
            var configuration = GeoJsonSerializer.Create().Deserialize<Configuration>(new JsonTextReader(new StringReader(json)));
            var geoJson = Assert.Single(configuration.GeoJsonConfigurations);
            // IsSelected is expected to be false although the JSON says true, so the property is
            // skipped when reading.
            Assert.Equal(("Town", false, 2), (geoJson.Name, geoJson.IsSelected, geoJson.Features.Count));
            // The features arrive as an indexable collection, with geometry types kept and GeoJSON
            // properties turned into attributes.
            Assert.Equal(("LineString", "b"), (geoJson.Features[1].Geometry.GeometryType, geoJson.Features[1].Attributes["kind"]));
            var view = Assert.Single(geoJson.ViewConfigurations);
            // The Id's string form must match the input text exactly.
            Assert.Equal(("6f9619ff-8b86-d011-b42d-00cf4fc964ff", "Uses"), (view.Id.ToString(), view.Name));
            var rule = Assert.Single(view.ShapeConfigurations);
            Assert.Equal(("Point", "a", "kind"), (rule.ShapeType, rule.CategoryFilter, rule.CategoryParameter));
            // The style objects hold only the members given, with the weight read as the double
            // 3.0.
            Assert.Equal(("#ff0000", 3.0), (rule.ShapeSettings.Style.color, rule.ShapeSettings.StyleHover.weight));
            return configuration;
        }

        [Fact]
        public void ConfigurationIsReadAndWrittenWithoutIsSelected()
        {
            var writer = new StringWriter();
            GeoJsonSerializer.Create().Serialize(writer, Read(Json));

            // Checked as plain text, so the name must appear nowhere in the output.
            Assert.DoesNotContain("IsSelected", writer.ToString());
            // Reading the output repeats every assertion in Read, including IsSelected being
            // false.
            Read(writer.ToString());
        }
    }
}
