/*
 * Declares shared enumerations for the designer components: context-menu capability flags, chart
 * diagram and series kinds, the drawing target, aggregate functions, chart palettes and series
 * edit states. In the bit-valued enums each member holds its own bit, so values can be combined
 * with | and tested with &.
 */
using System;

namespace Melralia.ReportDesigner.Components
{
	/// <summary>
	/// Each capability is one bit, from 1 up to 262144, so a menu's allowed actions combine with |;
	/// for example, CanEditScript | CanAlign is 129.
	/// </summary>
	[Flags]
	public enum ContextMenuTypes
	{
		CanEditScript = 1,
		CanEditBandYOrder = 2,
		CanAddSubBand = 4,
		CanRectStyle = 8,
		CanEditCell = 16,
		CanCutPaste = 32,
		CanEditZorder = 64,
		CanAlign = 128,
		CanAlignInBand = 256,
		CanSameSize = 512,
		CanSameGap = 1024,
		CanGroup = 2048,
		CanAddDataSub = 4096,
		CanChart = 8192,
		CanMakeRelateTable = 16384,
		CanCrossTab = 32768,
		CanChangeTitletoValue = 65536,
		CanChangeFixedoDynamic = 131072,
		CanShowPorperty = 262144,
	}

	/// <summary>
	/// Members are distinct bits, and All is int.MaxValue, which has every non-sign bit set, so All
	/// &amp; any member returns that member.
	/// </summary>
	public enum EDiagramType
	{
		None = 0,
		XYDiagram = 1,
		XYDiagram3D = 2,
		FunnelDiagram3D = 4,
		SimpleDiagram = 8,
		GanttDiagram = 16,
		SimpleDiagram3D = 32,
		RadarDiagram = 64,
		Diagram3D = 128,
		All = int.MaxValue,
	}

	public enum EDrawingSources
	{
		Designer = 0,
		Viewer = 1,
		Printer = 2,
	}

	public enum EFunction
	{
		None = 0,
		MIN = 1,
		MAX = 2,
		SUM = 3,
		AVERAGE = 4,
		COUNT = 5,
	}

	public enum EPalettes
	{
		NatureColors = 0,
		PastelKit = 1,
		InAFog = 2,
		TerracottaPie = 3,
		NorthernLights = 4,
		Chameleon = 5,
		TheTrees = 6,
		Mixed = 7,
		Office = 8,
		BlackAndWhite = 9,
		Grayscale = 10,
		Apex = 11,
		Aspect = 12,
		Civic = 13,
		Concourse = 14,
		Equity = 15,
		Flow = 16,
		Foundry = 17,
		Median = 18,
		Metro = 19,
		Module = 20,
		Opulent = 21,
		Oriel = 22,
		Origin = 23,
		Paper = 24,
		Solstice = 25,
		Technic = 26,
		Trek = 27,
		Urban = 28,
		Verve = 29,
	}

	public enum ESeriesState
	{
		None = 0,
		Add = 1,
		Change = 2,
	}

	/// <summary>
	/// Same layout as EDiagramType: one bit per view kind, with All covering bits 0 through 30.
	/// </summary>
	public enum ESeriesType
	{
		None = 0,
		Bar3DSeriesView = 1,
		BarSeriesView = 2,
		FinancialSeriesViewBase = 4,
		FunnelSeriesView = 8,
		RangeBarSeriesView = 16,
		SwiftPlotSeriesView = 32,
		Line3DSeriesView = 64,
		Pie3DSeriesView = 128,
		PieSeriesViewBase = 256,
		Funnel3DSeriesView = 512,
		LineSeriesView = 1024,
		SeriesViewColorEachSupportBase = 2048,
		All = int.MaxValue,
	}
}
