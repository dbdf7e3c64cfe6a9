using System;

namespace Melralia.Windows.Print.Common.Attribute
{
    /// <summary>Records who changed a member for which product, and what changed.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ProductAttribute : System.Attribute
    {
        public ProductAttribute(string author) { Author = author; }

        public string Author { get; private set; }
        public string product;
        public string changes;
    }
}
