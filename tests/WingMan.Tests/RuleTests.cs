using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WingMan.Discovery;
using WingMan.Utilities;
using Xunit;

namespace WingMan.Tests
{
    public class RuleTests
    {
        [Fact]
        public void AChangedOrCutMessageFailsToAuthenticate()
        {
            var key = Aes.ExpandKey("secret", 32);
            var message = Aes.Encrypt(Encoding.UTF8.GetBytes("hello"), key);

            message[20] ^= 1;

            Assert.Throws<System.Security.Cryptography.CryptographicException>(() => Aes.Decrypt(message, key));
            Assert.Throws<System.Security.Cryptography.CryptographicException>(() => Aes.Decrypt(new byte[40], key));
        }

        [Fact]
        public async Task APortMappedAlreadyFailsUntilItsMappingIsDeleted()
        {
            var discovery = new Discovery.Discovery(new CancellationTokenSource(), TaskScheduler.Default);
            var failures = new List<DiscoveryType>();
            discovery.OnPortMapFailed += (sender, e) => failures.Add(e.Type);

            Assert.True(await discovery.CreateMapping(DiscoveryType.Upnp, 43000));
            Assert.False(await discovery.CreateMapping(DiscoveryType.Pmp, 43000));
            await discovery.DeleteMapping(DiscoveryType.Upnp, 43000);
            Assert.True(await discovery.CreateMapping(DiscoveryType.Pmp, 43000));

            Assert.Equal(DiscoveryType.Pmp, Assert.Single(failures));
        }
    }
}
