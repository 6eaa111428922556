/*
 * Holds a normal and a hover style for a shape rule, and merges settings by filling in or
 * overwriting style fields from a second instance.
 */
namespace Renrabex.Core.Domain
{
    public class ShapeSettings
    {
        public const string StyleAttributeName = "PaxowjzZhEuoAWOmaXSyUwStyle";

        public FeatureStyle Style { get; set; }
        public FeatureStyle StyleHover { get; set; }

        public ShapeSettings Clone()
        {
            return new ShapeSettings()
            {
                Style = this.Style.Clone(),
                StyleHover = this.StyleHover.Clone()
            };
        }

        public static ShapeSettings Merge(ShapeSettings settings1, ShapeSettings settings2, bool overwrite = true)
        {
            if(settings1 == null)
            {
                // With no first settings, a copy of the second is returned, so later merges into
                // it leave the source untouched.
                return settings2.Clone();
            }
            // Each style merges into the first settings in place. A null first style becomes a
            // clone of the second.
            settings1.Style = FeatureStyle.Merge(settings1.Style, settings2.Style, overwrite);
            settings1.StyleHover = FeatureStyle.Merge(settings1.StyleHover, settings2.StyleHover, overwrite);

            return settings1;
        }
    }
}
