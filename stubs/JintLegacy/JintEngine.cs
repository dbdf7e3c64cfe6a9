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
            // The old engine kept the .NET members of strings, numbers and booleans that came from
            // the CLR; scripts call ToString() on them.
            // The old engine reached every namespace of the loaded assemblies by its full name;
            // the new one knows only System until a root namespace is imported.
            foreach (string root in RootNamespaces(assemblies))
            {
                _engine.Execute("var " + root + " = importNamespace('" + root + "');");
            }
            _engine.Execute("String.prototype.ToString = function () { return String(this); };" +
                            "Number.prototype.ToString = function () { return String(this); };" +
                            "Boolean.prototype.ToString = function () { return this == true ? 'True' : 'False'; };");
        }

        private static readonly Dictionary<Assembly, string[]> _roots = new Dictionary<Assembly, string[]>();

        private static IEnumerable<string> RootNamespaces(Assembly[] assemblies)
        {
            HashSet<string> result = new HashSet<string>();
            foreach (Assembly assembly in assemblies)
            {
                string[] roots;
                lock (_roots)
                {
                    if (!_roots.TryGetValue(assembly, out roots))
                    {
                        HashSet<string> names = new HashSet<string>();
                        Type[] types;
                        try { types = assembly.GetTypes(); }
                        catch (ReflectionTypeLoadException e) { types = e.Types; }
                        foreach (Type t in types)
                        {
                            if (t == null || string.IsNullOrEmpty(t.Namespace)) continue;
                            string root = t.Namespace.Split('.')[0];
                            if (root != "System" && System.Text.RegularExpressions.Regex.IsMatch(root, "^[A-Za-z_][A-Za-z0-9_]*$"))
                                names.Add(root);
                        }
                        roots = new string[names.Count];
                        names.CopyTo(roots);
                        _roots[assembly] = roots;
                    }
                }
                result.UnionWith(roots);
            }
            return result;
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
