/*
 * Loads a database provider at run time from a DLL in the same folder as the running assembly. The
 * DLL is picked by the ProviderType name, and the provider comes back as a ProviderBase with its
 * connection string and type already set.
 */
using System;

using System.IO;
using System.Reflection;

namespace Melralia.Application.ExpansionPack.Data {
	/// <summary>
	/// 전달된 공급자에 따라 적절한 공급자의 인스턴스를 리턴한다.
	/// </summary>
	public class ProviderLoader {
		/// <summary>
		/// 공급자 인스턴스를 생성한다.
		/// </summary>
		/// <param name="databaseType"></param>
		/// <param name="connectionString"></param>
		/// <returns></returns>
		public static ProviderBase Load(ProviderType databaseType, string connectionString) {
			string binDir = Assembly.GetExecutingAssembly().CodeBase;
			if(binDir.IndexOf("file:///") > -1) binDir = new Uri(binDir).LocalPath;

			binDir = Path.GetDirectoryName(binDir);

			string assemblyKeyword = "Melralia.Application.ExpansionPack.Data." + databaseType.ToString();
			string RealTypeName = string.Empty;

			string assemblyName = Path.Combine(binDir, assemblyKeyword + ".dll");
			if(!File.Exists(assemblyName)) throw new FileNotFoundException(assemblyName + " 어셈블리가 존재하지 않습니다.");

			// For type X this gives "Melralia.Application.ExpansionPack.Data.X.Provider" inside
			// "Melralia.Application.ExpansionPack.Data.X.dll".
			RealTypeName += assemblyKeyword + ".Provider";

			Assembly asm = Assembly.LoadFile(assemblyName);
			ProviderBase resultProvider = (ProviderBase)asm.CreateInstance(RealTypeName, true, BindingFlags.Default, null, null, null, null);
			resultProvider.ConnectionString = connectionString;
			resultProvider.ProviderType = databaseType;

			return resultProvider;
		}
	}
}
