namespace Melralia.ReportDesigner.Components.ReportFrame
{
    /// <summary>
    /// HitTest results of components: 0 is a hit on the body, -1 a miss, and 1 to 8 a handle.
    /// </summary>
    public static class IncludeLocation
    {
        public const int Include = 0;
        public const int Exclude = -1;
    }

    /// <summary>HitTest results, under the name the label code uses.</summary>
    public static class HitStatus
    {
        public const int Inside = 0;
        public const int Outside = -1;
    }

    /// <summary>
    /// Handle numbers of a component's sides, clockwise from the top-left corner (1).
    /// </summary>
    public enum eMakePosition
    {
        TOP = 2,
        RIGHT = 4,
        BOTTOM = 6,
        LEFT = 8
    }
}
