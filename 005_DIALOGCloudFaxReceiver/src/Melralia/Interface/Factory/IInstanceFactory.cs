namespace Melralia.Interface.Factory
{
    /// <summary>A plug-in assembly's factory: makes its classes by their type names.</summary>
    public interface IInstanceFactory
    {
        object CreateInstance(string id, params object[] args);

        /// <summary>The type names the factory makes (null when it does not list them).</summary>
        System.Collections.IList GetClassIDList();
    }

    /// <summary>A factory that also makes classes that take no arguments.</summary>
    public interface IInstanceCreatable
    {
        object CreateInstance(string id);
    }
}
