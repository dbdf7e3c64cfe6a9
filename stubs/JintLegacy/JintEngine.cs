// Adapter for the old Jint 0.x API (JintEngine, Jint.Expressions.Program, Jint.Marshal.ProxyHelper) over the served Jint 2.10.4: scripts run for real, with the CLR namespaces of the loaded assemblies reachable.
using System;
using System.Collections.Generic;
using System.Reflection;
using Jint.Native;
using Jint.Parser;

namespace Jint.Expressions
{
    /// <summary>A parsed script, kept to be run again without parsing.</summary>
    public class Program
    {
        internal Program(Jint.Parser.Ast.Program ast)
        {
            Ast = ast;
        }

        internal Jint.Parser.Ast.Program Ast { get; private set; }
    }
}

namespace Jint.Marshal
{
    /// <summary>The old engine's reflection caches; the new engine keeps its own, so these only hold what is put in them.</summary>
    public class ProxyHelper
    {
        public static readonly ProxyHelper Default = new ProxyHelper();

        public Dictionary<string, object> ctorCache = new Dictionary<string, object>();
        public Dictionary<string, object> fieldGetCache = new Dictionary<string, object>();
        public Dictionary<string, object> fieldSetCache = new Dictionary<string, object>();
        public Dictionary<string, object> indexerGetCache = new Dictionary<string, object>();
        public Dictionary<string, object> indexerSetCache = new Dictionary<string, object>();
        public Dictionary<string, object> methodCache = new Dictionary<string, object>();
        public Dictionary<string, object> propGetCache = new Dictionary<string, object>();
        public Dictionary<string, object> propSetCache = new Dictionary<string, object>();
    }
}

namespace Jint
{
    public class JintEngine
    {
        private readonly Engine _engine;

        public JintEngine()
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            _engine = new Engine(o => o.AllowClr(assemblies));
        }

        public bool DebugMode { get; private set; }

        public void SetDebugMode(bool mode)
        {
            DebugMode = mode;
        }

        public JintEngine SetParameter(string name, object value)
        {
            if (value == null)
                _engine.SetValue(name, JsValue.Null);
            else
                _engine.SetValue(name, value);
            return this;
        }

        public static Jint.Expressions.Program Compile(string source, bool debugInformation)
        {
            return new Jint.Expressions.Program(new JavaScriptParser().Parse(source));
        }

        /// <summary>Runs the script; returns the value of its last statement as a CLR object.</summary>
        public object Run(string script)
        {
            return Result(_engine.Execute(script));
        }

        public object Run(Jint.Expressions.Program program)
        {
            return Result(_engine.Execute(program.Ast));
        }

        private object Result(Engine e)
        {
            JsValue v = e.GetCompletionValue();
            return v == null ? null : v.ToObject();
        }
    }
}
