using System;
using System.Collections.Generic;

using Melralia.Interface.Business;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business.Object;
using Melralia.BravoVex.SmartA.ExpansionPack.IO;
using System.Data;
using System.IO;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Objects
{
	/// <summary>
	/// 출력물 프린트 루틴을 작성하기 위한 ReportData Loader 기본객체입니다.
	/// </summary>
	public class ReportDataInfoLoaderBase : DataProvider2, IReportDataInfoLoader
	{
		/// <summary>
		/// 출력물 정의서가 설치되는 경로를 구합니다.
		/// </summary>
		public string DRF_PATH
		{
			// Read from the repository on every access, and the result is AppPath joined with
			// print\kor. A missing path or key throws NotSupportedException; there is no fallback.
			get
			{
				string dpath = @"Melralia/Digital/Install/iPlus";
				string dvalue = "AppPath";

				if (RepositoryManager.IsExistItem(dpath, dvalue))
				{
					string path = RepositoryManager.GetItemValue(dpath, dvalue);
					return Path.Combine(path, @"print\kor");
				}

				throw new NotSupportedException(
					String.Format("레파지토리에 경로 및 키가 존재하지 않습니다.\r\n경로 : {0}\r\n키 : {1}", dpath, dvalue)
				);
			}
		}

		/// <summary>
		/// 각각의 리포트에 대한 상세정보입니다.
		/// 각 리포트들은 전체 리포트를 배치하는 Index 번호를 가지며 이러한 Index는 IReportRuntimeStarter를 통하여 출력되는 
		/// 각각의 리포트들에 대한 정보와 ReportDataInfoLoaderBase와 같이 출력물 리포트에 대한 상세 DataSet(in Report Engine)를 구성하기 위한 개체로 사용됩니다.
		/// </summary>
		public IReportDataInfo ReportDataInfo
		{
			get;
			set;
		}

		/// <summary>
		/// 출력물 리포트를 인쇄하기 위한 Data Loader를 호출합니다.
		/// </summary>
		/// <param name="wc">비즈니스 로직 내부에서 사용중인 WorkspaceContext</param>
		/// <param name="index">출력 리포트에 대한 index번호</param>
		/// <returns>실행결과</returns>
		public virtual bool Load(IWorkspaceContext wc, int index)
		{
			// Every Load overload returns false here. A subclass overrides the overload its report
			// needs.
			return false;
		}

		/// <summary>
		/// 매개변수가 있는 DataSet을 위한 Load 메서드  Overloading 입니다.
		/// 다양한 파라메터를 디비전 및 업무 특성에 맞도록 조정할 수 있습니다.
		/// </summary>
		/// <param name="wc">IWorkspaceContext</param>
		/// <param name="index">출력 리포트에 대한 index번호</param>
		/// <param name="parameters">DataSet 이름 및 DataTable 개체들입니다.</param>
		/// <returns>리포트 인스턴스 검색결과</returns>
		public virtual bool Load(IWorkspaceContext wc, int index, object[] parameters)
		{
			return false;
		}

		/// <summary>
		/// 리포트 그룹 단위로 출력 데이터를 구성하기 위한 Load 메서드입니다.
		/// </summary>
		/// <param name="wc">IWorkspaceContext</param>
		/// <param name="batchIndex">리포트 그룹에 대한 index 번호입니다.</param>
		/// <param name="index">리포트 그룹내 리포트에 대한 index 번호입니다.</param>
		/// <returns></returns>
		public virtual bool Load(IWorkspaceContext wc, int batchIndex, int index)
		{
			return false;
		}

		/// <summary>
		/// 리포트 그룹 단위로 매개변수가 있는 출력 데이터를 구성하기 위한 Load 메서드입니다.
		/// </summary>
		/// <param name="wc">IWorkspaceContext</param>
		/// <param name="batchIndex">리포트 그룹에 대한 index 번호입니다.</param>
		/// <param name="index">리포트 그룹내 리포트에 대한 index 번호입니다.</param>
		/// <param name="parameters">DataSet 이름 및 DataTable 개체들입니다.</param>
		/// <returns></returns>
		public virtual bool Load(IWorkspaceContext wc, int batchIndex, int index, object[] parameters)
		{
			return false;
		}

		/// <summary>
		/// 리포트 그룹 단위로 출력 데이터를 구성하기 위한 Load 메서드입니다.
		/// </summary>
		/// <param name="batchIndex">리포트 그룹에 대한 index 번호입니다.</param>
		/// <param name="index">리포트 그룹내 리포트에 대한 index 번호입니다.</param>
		/// <returns></returns>
		public virtual bool Load(int batchIndex, int index)
		{
			return false;
		}

		/// <summary>
		/// 리포트 그룹 단위로 매개변수가 있는 출력 데이터를 구성하기 위한 Load 메서드입니다.
		/// </summary>
		/// <param name="batchIndex">리포트 그룹에 대한 index 번호입니다.</param>
		/// <param name="index">리포트 그룹내 리포트에 대한 index 번호입니다.</param>
		/// <param name="parameters">DataSet 이름 및 DataTable 개체들입니다.</param>
		/// <returns></returns>
		public virtual bool Load(int batchIndex, int index, object[] parameters)
		{
			return false;
		}

		public virtual bool Load(int index)
		{
			return false;
		}

		public virtual bool Load(int index, object[] parameters)
		{
			return false;
		}

		/// <summary>
		/// 회사정보를 반환합니다. (Object.회사 업무객체)
		/// </summary>
		protected I회사 CompInfo
		{
			// Each access loads a new business object on a cloned WorkspaceContext. Keep the
			// result in a local when it is read more than once.
			get { return FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(null, "Object.회사", WorkspaceContext.Clone(), "OBJECT.BusinessContext.dll") as I회사; }
		}

		/// <summary>
		/// 회계환경 정보를 반환합니다. (Object.환경설정_회계 업무객체)
		/// </summary>
		protected I환경설정_회계 FAEnvInfo
		{
			// Loaded on every access like CompInfo, but with this object passed as owner instead
			// of null.
			get { return FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(this, "Object.환경설정_회계", WorkspaceContext.Clone(), "OBJECT.BusinessContext.dll") as I환경설정_회계; }
		}

		public DatabaseType DatabaseType
		{
			get { return CommonMethods.DatabaseType; }
		}

		/// <summary>
		/// object형의 dictionary를 string형의 dictionary로 변환합니다.
		/// </summary>
		/// <param name="optParameters"></param>
		/// <returns></returns>
		protected IDictionary<string, string> ConvertStringDictionary(IDictionary<string, object> optParameters)
		{
			// Null input returns null rather than an empty dictionary.
			if (optParameters == null)
				return null;

			IDictionary<string, string> tmpDic = new Dictionary<string, string>();
			foreach (KeyValuePair<string, object> item in optParameters)
			{
				// A null value throws on ToString.
				tmpDic.Add(item.Key, item.Value.ToString());
			}
			return tmpDic;
		}

		/// <summary>
		/// object형의 dictionary를 DataTable형의 dictionary로 변환합니다.
		/// </summary>
		/// <param name="optParameters"></param>
		/// <returns></returns>
		protected IDictionary<string, DataTable> ConvertDataTableDictionary(IDictionary<string, object> optParameters)
		{
			if (optParameters == null)
				return null;

			IDictionary<string, DataTable> tmpDic = new Dictionary<string, DataTable>();
			foreach (KeyValuePair<string, object> item in optParameters)
			{
				// Each value must be a DataTable or null; any other type makes the cast throw
				// InvalidCastException.
				tmpDic.Add(item.Key, (DataTable)item.Value);
			}
			return tmpDic;
		}
	}
}
