using System;
using System.IO;
using Melralia.BravoVex.SuperBook.Business.NewDesign;

namespace Melralia.BravoVex.SuperBook.Business
{
    /// <summary>
    /// SuperBook에서 사용하는 전역변수
    /// </summary>
    public class Global
    {
        /// <summary>
        /// SuperBook Parameter
        /// </summary>
        public static string PATH_SUPERBOOKSETTING = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config\\SuperBookSetting.xml");

        /// <summary>
        /// FunctionInfo.xml Path
        /// </summary>
        public static string PATH_FUNCTIONINFO = string.Empty;

		/// <summary>
		/// 현재 설정되어 있는 제품의 상위 제품을 반환합니다.
		/// </summary>
		public static ParentProductType ParentProductType
		{
			get
			{
				try
				{
					// GetData gives null when ProgramID was never set. Null matches neither value
					// and falls to the default.
					string programID = (string)AppDomain.CurrentDomain.GetData("ProgramID");
					if (programID == "a3ecdb90-b1c9-4af7-91d3-3ae3a4f745fb")
						return ParentProductType.iPLUS;
					else if (programID == "9db2c5c8-925a-479b-be33-26406fc9c9fb")
						return ParentProductType.SMARTA;
					else
						return ParentProductType.iPLUS;
				}
				catch
				{
					// Any failure, such as ProgramID holding a non-string, still yields iPLUS, so
					// this getter never throws.
					return ParentProductType.iPLUS;
				}
			}
		}

        /// <summary>
        /// SuperBook에서 생성된 최상위의 ViewContainer
        /// </summary>
        public static SuperBookViewContainerBase2 MainContainer = null;
    }

}
