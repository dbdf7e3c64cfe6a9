using System;

using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Reflection.Emit;

namespace Melralia.Application.ExpansionPack.Reflection
{
    /// <summary>
    /// Loads an assembly from a file and, if asked, reloads it on the next use after the file
    /// changes.
    /// </summary>
    public class DynamicAssembly : IDisposable
    {
        private Assembly assembly = null;
        FileSystemWatcher fileWatcher = null;
        private bool AssemblyChanged = false;
        private string AssemblyPath = string.Empty;
        public DynamicAssembly(string assemblyPath, bool allowWatcher)
        {
            if (!File.Exists(assemblyPath))
                throw new FileNotFoundException(assemblyPath);

            this.AssemblyPath = assemblyPath;

            this.Refresh();
            if (allowWatcher)
            {
                this.fileWatcher = new FileSystemWatcher(Path.GetDirectoryName(assemblyPath), Path.GetFileName(assemblyPath));
                this.fileWatcher.Changed += new FileSystemEventHandler(fileWatcher_Changed);
                this.fileWatcher.Created += new FileSystemEventHandler(fileWatcher_Created);
                this.fileWatcher.Deleted += new FileSystemEventHandler(fileWatcher_Deleted);
                // Watcher events run on a worker thread and only set a flag. The reload itself
                // happens on the next call that checks AssemblyChanged.
                this.fileWatcher.EnableRaisingEvents = true;
                this.fileWatcher.IncludeSubdirectories = false;
            }
        }

        void fileWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            // A deleted file is also treated as a change, so the next reload throws from
            // File.ReadAllBytes.
            this.AssemblyChanged = true;
        }

        void fileWatcher_Created(object sender, FileSystemEventArgs e)
        {
            this.AssemblyChanged = true;
        }

        private void Refresh()
        {
            byte[] bytes = File.ReadAllBytes(this.AssemblyPath);
            // Loading from bytes leaves the file unlocked, so it can be replaced while in use.
            // Each reload adds a new assembly to the AppDomain, and types from earlier loads stay
            // distinct types.
            this.assembly = Assembly.Load(bytes);
            bytes = null;
            this.AssemblyChanged = false;

        }

        void fileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            this.AssemblyChanged = true;
        }

        public Type[] GetClasses()
        {
            if (this.AssemblyChanged)
                this.Refresh();

            return this.assembly.GetTypes();
        }

        public MethodInfo[] GetMethods(string className)
        {
            if (this.AssemblyChanged)
                this.Refresh();

            // An unknown className gives a null type, so the next line throws.
            Type t = this.assembly.GetType(className);
            return t.GetMethods();
        }

        public object CreateInstance(string className, Type[] types, object[] parameters)
        {
            if (this.AssemblyChanged)
                this.Refresh();

            Type t = this.assembly.GetType(className);
            ConstructorInfo cinfo = null;

            // A null types array selects the parameterless constructor.
            if (types == null)
                cinfo = t.GetConstructor(Type.EmptyTypes);
            else
                cinfo = t.GetConstructor(types);

            return cinfo.Invoke(parameters);
            
        }

        public object RunMethod(object instance, string methodName, Type[] types, object[] parameters)
        {
            // Uses the instance's own type and skips the reload check, so instances made before a
            // reload keep calling the old code.
            Type t = instance.GetType();
            MethodInfo mi = null;

            if (types == null)
                mi = t.GetMethod(methodName, Type.EmptyTypes);
            else
                mi = t.GetMethod(methodName, types);

            return mi.Invoke(instance, parameters);
        }


        public void Dispose()
        {
            // Dropping the reference does not unload the assembly from the AppDomain.
            if (assembly != null)
                assembly = null;
            if (fileWatcher != null)
                fileWatcher.Dispose();
        }
    }
}
