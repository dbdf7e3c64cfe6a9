using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Web
{
    /// <summary>
    /// .asmx 웹서비스를 동적으로 호출합니다. 서비스의 WSDL(주소?WSDL)을 읽어 프록시를 만들어 컴파일하고,
    /// 그 프록시의 메서드를 이름으로 호출합니다.
    /// </summary>
    public class DynamicWebSeriveInvoker
    {
        private readonly Uri webServiceUrl;
        private Assembly proxyAssembly;

        public DynamicWebSeriveInvoker(Uri webServiceUrl)
        {
            this.webServiceUrl = webServiceUrl;
        }

        /// <summary>서비스(serviceName)의 메서드(methodName)를 args로 호출하고 결과를 T로 돌려줍니다.</summary>
        public T InvokeMethod<T>(string serviceName, string methodName, params object[] args)
        {
            if (proxyAssembly == null) proxyAssembly = BuildProxy();

            Type serviceType = proxyAssembly.GetType(serviceName, true);
            SoapHttpClientProtocol service = (SoapHttpClientProtocol)Activator.CreateInstance(serviceType);
            service.Url = webServiceUrl.ToString();

            MethodInfo method = serviceType.GetMethod(methodName);
            if (method == null) throw new MissingMethodException(serviceName, methodName);
            return (T)method.Invoke(service, args);
        }

        private Assembly BuildProxy()
        {
            ServiceDescription description;
            using (WebClient client = new WebClient())
            using (Stream stream = client.OpenRead(webServiceUrl.ToString() + "?WSDL"))
            {
                description = ServiceDescription.Read(stream);
            }

            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            importer.ProtocolName = "Soap";
            importer.AddServiceDescription(description, null, null);
            importer.Style = ServiceDescriptionImportStyle.Client;

            CodeNamespace codeNamespace = new CodeNamespace();
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            ServiceDescriptionImportWarnings warnings = importer.Import(codeNamespace, unit);
            if ((warnings & ServiceDescriptionImportWarnings.NoCodeGenerated) != 0)
                throw new InvalidOperationException("웹서비스 프록시를 만들 수 없습니다: " + warnings);

            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Web.Services.dll", "System.Xml.dll", "System.Data.dll" });
            parameters.GenerateInMemory = true;
            using (CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp"))
            {
                CompilerResults results = provider.CompileAssemblyFromDom(parameters, unit);
                if (results.Errors.HasErrors)
                    throw new InvalidOperationException("웹서비스 프록시를 컴파일할 수 없습니다: " + results.Errors[0].ErrorText);
                return results.CompiledAssembly;
            }
        }
    }
}
