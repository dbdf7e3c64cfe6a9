/*
 * Plain holder for one report's index, name, path, string parameters and named data tables.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melralia.Fuzzy.Data.OleDb;
using System.Data;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
	public class ReportDataInfo : IReportDataInfo
	{
		/// <summary>
		/// Only Index is set here, so the dictionaries stay null until assigned.
		/// </summary>
		public ReportDataInfo(int index)
		{
			Index = index;
		}

		public int Index { get; set; }

		public string Name { get; set; }

		public string Path { get; set; }

		public IDictionary<string, string> Parameters { get; set; }

		public IDictionary<string, DataTable> DataTables { get; set; }

		public IDictionary<string, Collection<DataTable>> OverlapNameDataTables { get; set; }
	}
}
