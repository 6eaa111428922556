/*
 * Decides whether a feature fits a shape rule by its geometry type and one attribute value. A null
 * criterion matches everything, and both tests must pass.
 */
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Newtonsoft.Json;
using System;

namespace Renrabex.Core.Domain
{
    public class ShapeConfiguration
    {
        public string ShapeType { get; set; }
        
        public string CategoryFilter { get; set; }

        public string CategoryParameter { get; set; }

        public ShapeSettings ShapeSettings { get; set; }

        public bool IsIncluded(IFeature feature)
        {
            bool shapeMatch = false;
            bool categoryMatch = false;
            //check shape type
            if (ShapeType == null)
            {
                shapeMatch = true;
            }
            else
            {
                // Resolves a name such as Polygon to the type in Geometry's namespace. An unknown
                // name gives null, which never equals a real type, so nothing matches. The test is
                // exact, so subclasses of the named type do not match.
                Type t = typeof(Geometry).Assembly.GetType(typeof(Geometry).Namespace + "." + ShapeType);

                if( feature.Geometry.GetType() == t)
                {
                    shapeMatch = true;
                }
            }

            
            if (CategoryFilter == null)
            {
                categoryMatch = true;
            }
            else
            {

                var value = feature.Attributes.GetOptionalValue(CategoryParameter);
                // Compares the attribute's string form, so a number 5 matches the filter "5". A
                // null value fails.
                if (value?.ToString() == CategoryFilter)
                {
                    categoryMatch = true;
                }
            }

            return categoryMatch && shapeMatch ;
        }
    }
}
