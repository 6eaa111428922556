/*
 * Tests the Merge and Clone behaviour of FeatureStyle and ShapeSettings. Merge combines the second
 * argument's members into the first, or into a new copy when the first is null, and returns the
 * result.
 */
using Renrabex.Core.Domain;
using Xunit;

namespace Renrabex.Core.Tests
{
    public class StyleTests
    {
        [Fact]
        public void MergeIntoCloneOfDefaultLeavesDefaultUnchanged()
        {
            // Merging into a clone leaves the shared Default untouched: weight becomes 2 and color
            // stays the default #636363.
            var style = FeatureStyle.Merge(FeatureStyle.Default.Clone(), new FeatureStyle { weight = 2 });

            Assert.Equal((2.0, "#636363"), (style.weight, style.color));
            Assert.Equal(1.5, FeatureStyle.Default.weight);
        }

        [Fact]
        public void MergeOverwritesOrFillsOnlyNullMembers()
        {
            // second sets weight, fill and borderColor, and the first styles below leave fill
            // null.
            var second = new FeatureStyle { weight = 2, fill = false, borderColor = "#444444" };

            var overwritten = FeatureStyle.Merge(new FeatureStyle { weight = 1, borderColor = "#222222" }, second);
            var filled = FeatureStyle.Merge(new FeatureStyle { weight = 1 }, second, overwrite: false);
            var cloned = FeatureStyle.Merge(null, second);

            // With overwrite on, weight takes 2 and the null fill is filled, yet borderColor keeps
            // the first style's #222222.
            Assert.Equal((2.0, false, "#222222"), (overwritten.weight, overwritten.fill, overwritten.borderColor));
            // With overwrite off, only null members are filled, so weight stays 1.
            Assert.Equal((1.0, false), (filled.weight, filled.fill));
            // A null first argument yields a new object rather than second itself.
            Assert.NotSame(second, cloned);
            Assert.Equal(2, cloned.weight);
        }

        [Fact]
        public void ShapeSettingsMergeClonesIntoNullOrMergesInPlace()
        {
            var second = new ShapeSettings { Style = new FeatureStyle { weight = 2 }, StyleHover = new FeatureStyle { color = "#333333" } };
            var first = new ShapeSettings { Style = new FeatureStyle { weight = 1 }, StyleHover = new FeatureStyle { weight = 4 } };

            var cloned = ShapeSettings.Merge(null, second);
            var merged = ShapeSettings.Merge(first, second);

            // Cloning copies the nested styles too, so later edits to the result do not reach
            // second.
            Assert.NotSame(second.Style, cloned.Style);
            Assert.Equal((2.0, "#333333"), (cloned.Style.weight, cloned.StyleHover.color));
            Assert.Same(first, merged);
            // The Style weight is overwritten to 2, and the hover weight 4 is kept because second
            // has none. The hover color is filled in place on first.
            Assert.Equal((2.0, 4.0, "#333333"), (merged.Style.weight, merged.StyleHover.weight, merged.StyleHover.color));
        }
    }
}
