using System;
using System.Drawing;

namespace Drarevex
{
    /// <summary>
    /// 차트 컨트롤 (BaseChart, hElvoLio)
    /// </summary>
    public interface IChart
    {
    }

    /// <summary>
    /// 범례에 나타나는 항목 (Series, AnalysisItem, AxisArea, AxisMarker)
    /// </summary>
    public interface ILegendEntry
    {
    }

    /// <summary>
    /// 좌표계를 알려주는 그래프
    /// </summary>
    interface ICoordinatable
    {
        CoordinateType GetCoordinateType();
        CoordinativeDirection GetCoordinateDirection();
    }

    /// <summary>
    /// 축이 있는 그래프
    /// </summary>
    interface ICoordinate : ICoordinatable
    {
    }

    /// <summary>
    /// 축이 없는 그래프
    /// </summary>
    interface IUnCoordinate : ICoordinatable
    {
    }

    /// <summary>
    /// 좌표계(축, 3D 축, 비축)를 그리는 도구. DrawStartChart 다음에 그래프를 그리고 DrawEndChart로 마친다.
    /// </summary>
    interface IDrawer : IDisposable
    {
        Graphics DrawStartChart(SeriesList seriesList, LegendLocation location, PaletteType paletteType);
        Graphics DrawEndChart(SeriesList seriesList);
    }

    /// <summary>
    /// 팔레트의 기본 색상 다섯 가지
    /// </summary>
    public interface IPalette
    {
        Color DefaultColor1 { get; }
        Color DefaultColor2 { get; }
        Color DefaultColor3 { get; }
        Color DefaultColor4 { get; }
        Color DefaultColor5 { get; }
    }
}
