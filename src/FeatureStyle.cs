namespace Renrabex.Core.Domain
{
    public class FeatureStyle
    {
        /// <summary>
        /// Base style for normal rendering; shared static instance, so merge into a clone rather
        /// than into this object.
        /// </summary>
        public static readonly FeatureStyle Default = new ()
        {
            stroke = true,
            color = "#636363",
            borderColor = "#636363",
            weight = 1.5,
            opacity = 1.0,
            lineCap = "round",
            lineJoin = "round",
            dashArray = null,
            dashOffset = null,
            textColor = "#636363",
            fill = true,
            fillColor = "#bdbdbd",
            fillOpacity = 0.7,
            fillRule = "evenodd",
            backgroundColor = "#bdbdbd",
            bubblingMouseEvents = true,
            className = null,            
        };

        /// <summary>
        /// Base style for hover; same sharing rule as Default. Heavier weight (2 vs 1.5) and orange
        /// tones set the hovered feature apart.
        /// </summary>
        public static readonly FeatureStyle DefaultHover = new()
        {
            stroke = true,
            color = "#e6550d",
            borderColor = "#e6550d",
            weight = 2,
            opacity = 1.0,
            lineCap = "round",
            lineJoin = "round",
            dashArray = null,
            dashOffset = null,
            textColor = "#e6550d",
            fill = true,
            fillColor = "#fdae6b",
            fillOpacity = 0.7,
            fillRule = "evenodd",
            backgroundColor = "#fdae6b",
            bubblingMouseEvents = true,
            className = null,
        };

        // If false, no stroke will be drawn at all to the border of the shape
        public bool? stroke { get; set; }
        // CSS color to use for stroke
        public string color { get; set; }
        // CSS color to use for background and image pin
        public string backgroundColor { get; set; }
        // CSS color to use for border
        public string borderColor { get; set; }
        // CSS color to use for text (maps sructure indexes, image pin, ...)
        public string textColor { get; set; }
        // Size of line circonference
        public double? weight { get; set; }
        // Opacity for border
        public double? opacity { get; set; }
        // Specifies the shape to be used at the end of stroke lines (http://www.w3.org/TR/SVG11/painting.html#StrokeLinecapProperty)
        public string lineCap { get; set; }
        // Specifies the shape to be used at the corners of stroke lines (http://www.w3.org/TR/SVG11/painting.html#StrokeLinejoinProperty)
        public string lineJoin { get; set; }
        //Icon name
        public string icon { get; set; } = "leaf";
        // Icon shape
        public string iconShape { get; set; } = "marker";

        // A string that defines the stroke dash pattern (http://www.w3.org/TR/SVG11/painting.html#StrokeDasharrayProperty)
        public string dashArray { get; set; }
        // A string that defines the distance into the dash pattern to start the dash (http://www.w3.org/TR/SVG11/painting.html#StrokeDashoffsetProperty)
        public string dashOffset { get; set; }

        // If false, no fill will be applied
        public bool? fill { get; set; }
        // CSS color to use for fill
        public string fillColor { get; set; }
        // Fill opacity
        public double? fillOpacity { get; set; }
        // Sets the fill-rule on the stroke (only if a canvas-like renderer is being used) (http://www.w3.org/TR/SVG11/painting.html#FillRuleProperty)
        public string fillRule { get; set; }

        // If true, the vector feature will inherit mouse events from the Point at its center.
        public bool? bubblingMouseEvents { get; set; }
        //Custom class name set on an element. Only for SVG renderer.
        public string className { get; set; }

        /// <summary>
        /// Shallow copy; all members are strings or nullable values, so the copy can be changed
        /// without touching the source.
        /// </summary>
        public FeatureStyle Clone()
        {
            return (FeatureStyle)this.MemberwiseClone();
        }

        /// <summary>
        /// Copies every non-null property of style2 onto style1 and returns style1, which is
        /// changed in place. With overwrite false, only null properties of style1 are filled.
        /// </summary>
        public static FeatureStyle Merge(FeatureStyle style1, FeatureStyle style2, bool overwrite = true)
        {
            // When style1 is null, a clone of style2 is returned, so the caller never gets style2
            // itself; null if both are null.
            if (style1 == null)
            {
                return style2?.Clone();
            }
            // From here on style2 may be null; the null-conditional skips each property then and
            // style1 comes back as is.
            if (style2?.bubblingMouseEvents != null)
            {
                if (overwrite || style1.bubblingMouseEvents == null)
                {
                    style1.bubblingMouseEvents = style2.bubblingMouseEvents;
                }
            }
            if (style2?.className != null)
            {
                if (overwrite || style1.className == null)
                {
                    style1.className = style2.className;
                }
            }
            if (style2?.color != null)
            {
                if (overwrite || style1.color == null)
                {
                    style1.color = style2.color;
                }
            }
            if (style2?.dashArray != null)
            {
                if (overwrite || style1.dashArray == null)
                {
                    style1.dashArray = style2.dashArray;
                }
            }
            if (style2?.dashOffset != null)
            {
                if (overwrite || style1.dashOffset == null)
                {
                    style1.dashOffset = style2.dashOffset;
                }
            }
            // icon, iconShape, backgroundColor, borderColor and textColor are never merged; they
            // keep style1's values.
            if (style2?.fill != null)
            {
                if (overwrite || style1.fill == null)
                {
                    style1.fill = style2.fill;
                }
            }
            if (style2?.fillColor != null)
            {
                if (overwrite || style1.fillColor == null)
                {
                    style1.fillColor = style2.fillColor;
                }
            }
            if (style2?.fillOpacity != null)
            {
                if (overwrite || style1.fillOpacity == null)
                {
                    style1.fillOpacity = style2.fillOpacity;
                }
            }
            if (style2?.fillRule != null)
            {
                if (overwrite || style1.fillRule == null)
                {
                    style1.fillRule = style2.fillRule;
                }
            }
            if (style2?.lineCap != null)
            {
                if (overwrite || style1.lineCap == null)
                {
                    style1.lineCap = style2.lineCap;
                }
            }
            if (style2?.lineJoin != null)
            {
                if (overwrite || style1.lineJoin == null)
                {
                    style1.lineJoin = style2.lineJoin;
                }
            }
            if (style2?.opacity != null)
            {
                if (overwrite || style1.opacity == null)
                {
                    style1.opacity = style2.opacity;
                }
            }
            if (style2?.stroke != null)
            {
                if (overwrite || style1.stroke == null)
                {
                    style1.stroke = style2.stroke;
                }
            }
            // Example: style1.weight 1.5, style2.weight 2 gives 2 with overwrite, 1.5 without.
            if (style2?.weight != null)
            {
                if (overwrite || style1.weight == null)
                {
                    style1.weight = style2.weight;
                }
            }

            return style1;
        }
    }
}
