using System;
using System.Collections.Concurrent;
using Stubs;
using TradePlugin.Proxy.Data;

namespace Client.GUI.Base.Models
{
    /// <summary>
    /// Sends trade requests to the server and hands each answer on together with its request.
    /// </summary>
    public sealed class OrdersModel
    {
        private readonly ConcurrentDictionary<Guid, BoRequest> _sent = new ConcurrentDictionary<Guid, BoRequest>();
        private readonly TradeServer _server;

        public event Action<BoRequest, BoRequestCallback> CallbackReceived = (r, c) => { };

        public OrdersModel(TradeServer server)
        {
            _server = server;
            _server.RequestAnswered += OnRequestAnswered;
        }

        public void Send(BoRequest request)
        {
            _sent[request.Guid] = request;
            _server.Send(request);
        }

        private void OnRequestAnswered(BoRequestCallback callback)
        {
            BoRequest request;

            // An answer to a request not sent from here is not ours to report.
            if (_sent.TryRemove(callback.Guid, out request))
                CallbackReceived(request, callback);
        }
    }
}
