namespace PitaraApp.Controls
{
    /// <summary>
    /// Scroll direction to determine how panel should lay out his content
    /// </summary>
    public enum ScrollDirection
    {
        /// <summary>
        /// Layout run-time elements vertically
        /// </summary>
        Vertical = 0,

        /// <summary>
        /// Layout run-time elements horizontally
        /// </summary>
        Horizontal = 1,
    }

    /// <summary>
    /// Spacing mode to determine how to apply spacing
    /// </summary>
    public enum SpacingMode
    {
        /// <summary>
        /// None: Spacing is not applied
        /// </summary>
        None = 0,

        /// <summary>
        /// Uniform: Apply spacing uniform in every direction
        /// </summary>
        Uniform = 1,

        /// <summary>
        /// BetweenItemsOnly: Apply spacing in between run-time elements only, not in edges
        /// </summary>
        BetweenItemsOnly = 2,

        /// <summary>
        /// StartAndEndOnly: Apply spacing in edges.
        /// In horizontal direction, spacing is applied in left and right edges only.
        /// In vertical direction, spacing is applied in top and bottom edges only.
        /// </summary>
        StartAndEndOnly = 3
    }
}
