/*
 * Tests ShapeConfiguration.IsIncluded, which decides whether a rule applies to a feature from its
 * geometry type and from one category attribute compared with a filter.
 */
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Renrabex.Core.Domain;
using Xunit;

namespace Renrabex.Core.Tests
{
    public class ShapeConfigurationTests
    {
        private static readonly Geometry Square = new WKTReader().Read("POLYGON ((0 0, 1 0, 1 1, 0 0))");
        private static readonly Geometry Spot = new WKTReader().Read("POINT (0 0)");

        /// <summary>
        /// Builds a feature with an optional kind attribute, where a null kind leaves the attribute
        /// out instead of storing null.
        /// </summary>
        private static IFeature Feature(Geometry geometry, object kind)
        {
            var attributes = new AttributesTable();
            if (kind != null)
            {
                attributes.Add("kind", kind);
            }
            return new Feature(geometry, attributes);
        }

        [Fact]
        public void RuleIncludesOnlyFeaturesOfItsShapeTypeAndCategory()
        {
            var rule = new ShapeConfiguration { ShapeType = "Polygon", CategoryParameter = "kind", CategoryFilter = "3" };

            // The kind is the int 3 while the filter is the string "3", and they still match.
            Assert.True(rule.IsIncluded(Feature(Square, 3)));
            // Spot is a Point, so the shape type alone rules it out.
            Assert.False(rule.IsIncluded(Feature(Spot, 3)));
            Assert.False(rule.IsIncluded(Feature(Square, 4)));
            // A missing category attribute excludes the feature.
            Assert.False(rule.IsIncluded(Feature(Square, null)));
        }

        [Fact]
        public void NullRuleIncludesAllAndUnknownShapeTypeNone()
        {
            // With no shape type, parameter or filter set, every feature below is included, while
            // an unrecognised shape type matches none.
            var all = new ShapeConfiguration();
            var unknown = new ShapeConfiguration { ShapeType = "Circle" };

            foreach (var feature in new[] { Feature(Square, 3), Feature(Spot, 4), Feature(Square, null) })
            {
                Assert.True(all.IsIncluded(feature));
                Assert.False(unknown.IsIncluded(feature));
            }
        }
    }
}
