namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>범례 아이콘의 색. 값에 1000을 더하면 그 아이콘의 ImageStyle(LEGEND_*)입니다.</summary>
    public enum LegendColor
    {
        SKY = 1,
        ORANGE = 2,
        PURPLE = 3,
        GREEN = 4,
        YELLOW = 5,
        REG = 6,
        RED2 = 7,
        BLUE = 8,
    }
}
