using System;
using Examples;
using Xunit;

namespace Tests
{
    // The cloud parts (007-011) share one static client (QuamevelClientHelper), so their tests
    // run one at a time, each against a stand-in with a fresh store.
    [CollectionDefinition("Cloud", DisableParallelization = true)]
    public class CloudCollection { }

    public abstract class CloudTest : IDisposable
    {
        protected readonly ServerStandIn.Server server = Example007.Connect(new string[0]);
        protected const string Cno = Example007.Cno;

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
