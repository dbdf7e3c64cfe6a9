using Xunit;

namespace Tests
{
    public class BuildTests
    {
        [Fact]
        public void LibraryAssemblyLoads()
        {
            Assert.Equal("Melralia", System.Reflection.Assembly.Load("Melralia").GetName().Name);
        }
    }
}
