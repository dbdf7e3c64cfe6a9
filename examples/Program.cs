using System;
using System.Reflection;

namespace Examples
{
    // Runs one part's example: Examples.exe NNN [args]. Each examples/NNN.cs holds a static class ExampleNNN with Run(string[]).
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 0) { Console.WriteLine("usage: Examples.exe NNN [args]"); return 1; }
            Type type = typeof(Program).Assembly.GetType("Examples.Example" + args[0]);
            if (type == null) { Console.WriteLine("no example for part " + args[0]); return 1; }
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            object result = type.GetMethod("Run", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { rest });
            return result is int code ? code : 0;
        }
    }
}
