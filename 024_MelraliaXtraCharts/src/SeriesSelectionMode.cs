/*
 * Two-value enum choosing between Series and Point selection.
 */
namespace Melralia.XtraCharts {
    public enum SeriesSelectionMode {
        Series,
        Point
    }
}
