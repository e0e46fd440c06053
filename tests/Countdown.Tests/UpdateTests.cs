/*
 * Checks that a Bootstrapper over TradeServer reports the server's newer client version as
 * NewVersion, and that the update's CloseCommand raises RequestClose.
 */
using Countdown.Client;
using Stubs;
using Xunit;

namespace Countdown.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void NewerServerVersion_OffersAnUpdateThatClosesOnRequest()
        {
            var server = new TradeServer();
            var update = new Bootstrapper(server, new TerminalSymbolSpy()).Update;
            var closed = false;
            update.RequestClose += (s, e) => closed = true;

            update.CloseCommand.Execute(null);

            Assert.Equal(server.ClientInfo.ClientVersion, update.NewVersion);
            Assert.True(update.NewVersion > update.CurrentVersion);
            Assert.True(closed);
        }
    }
}
