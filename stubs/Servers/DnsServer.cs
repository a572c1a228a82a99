// Stand-in for the DNS server IpResolveGetter asks (UDP): an A query for a name from the settings' hosts (or any
// name when none are set) gets that host's address; IP literals and other names get "no such name".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
    public class DnsServer : IDisposable
    {
        private readonly ServerSettings _settings;
        private readonly UdpClient _udp;

        public DnsServer(ServerSettings settings)
        {
            _settings = settings;
            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, settings.DnsPort));
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] query;
                try
                {
                    query = _udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    var reply = Answer(query, out var text);
                    _udp.Send(reply, reply.Length, from);
                    StandInServers.Log("dns", $"{from} {text}");
                }
                catch (Exception e)
                {
                    StandInServers.Log("dns", $"{from} bad query ({e.GetType().Name})");
                }
            }
        }

        private byte[] Answer(byte[] query, out string text)
        {
            var labels = new StringBuilder();
            var index = 12;
            for (; query[index] != 0; index += query[index] + 1)
                labels.Append(labels.Length > 0 ? "." : "").Append(Encoding.ASCII.GetString(query, index + 1, query[index]));
            var questionEnd = index + 5;
            var name = labels.ToString().ToLowerInvariant();
            var type = query[index + 1] << 8 | query[index + 2];
            string address = null;
            if (type == 1 && !IPAddress.TryParse(name, out _))
                address = _settings.Hosts.Count == 0 ? "127.0.0.1" : _settings.Hosts.GetValueOrDefault(name);
            text = $"{name} type {type} -> {address ?? "no such name"}";

            var reply = query.Take(questionEnd).ToList();
            reply[2] = (byte) (0x80 | query[2] & 0x01);
            // Any name without an address gets a name error (rcode 3), even a listed host asked
            // for another type. A server following the DNS standard answers that case with no
            // error and an empty answer section.
            reply[3] = (byte) (address == null ? 0x83 : 0x80);
            reply[4] = 0;
            reply[5] = 1;
            reply[6] = 0;
            reply[7] = (byte) (address == null ? 0 : 1);
            for (var i = 8; i < 12; i++)
                reply[i] = 0;
            if (address != null)
            {
                reply.AddRange(new byte[] { 0xC0, 12, 0, 1, 0, 1, 0, 0, 0, 60, 0, 4 });
                reply.AddRange(IPAddress.Parse(address).GetAddressBytes());
            }
            return reply.ToArray();
        }

        public void Dispose()
        {
            _udp.Close();
        }
    }
}
