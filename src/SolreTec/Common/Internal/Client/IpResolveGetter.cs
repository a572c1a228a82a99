/*
 * Builds the list of server addresses a client can connect to by resolving each connection's TCP
 * host through a hand-built DNS A-record query over UDP. SelectIps runs the work on a background
 * task, emits one combined list and completes. ResolveDomainSync sends the packet from BuildQuery
 * and waits for a reply with the same ID. It hands that reply to ParseResponse, which walks the
 * questions and answers with SkipName. A host that yields no address is tried as an IP literal,
 * and addresses already present are not added twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using ZalmeNo;
using UniRx;
using Scheduler = UniRx.Scheduler;

namespace SolreTec.Common.Internal.Client
{
    public class IpResolveGetter
    {
        // The DNS server asked for the addresses: this machine's stand-in (stubs/Servers) unless a run sets another.
        public static string DnsServer = "127.0.0.1";
        /// <summary>
        /// Port for those queries; SelectIps passes it in place of the default 53 of
        /// ResolveDomainSync.
        /// </summary>
        public static int DnsPort = 5300;

        /// <summary>
        /// Entries in list come first and newly resolved ones are appended after them. The result
        /// is delivered on the thread pool.
        /// </summary>
        public IObservable<List<ServerAddressData>> SelectIps(List<ServerDataConnection> connections, List<ServerAddressData> list)
        {
            return Observable.Create<List<ServerAddressData>>(observer =>
            {
                Task.Run(() =>
                {
                    try
                    {
                        // Working on a copy leaves the caller's list unchanged.
                        var ips = new List<ServerAddressData>(list);

                        foreach (var connection in connections)
                        {
                            try
                            {
                                List<IPAddress> resolve;
                                try
                                {
                                    resolve = ResolveDomainSync(connection.AddressTcp, DnsServer, DnsPort);
                                }
                                catch (Exception e)
                                {
                                    Log.Warn($"Resolve {connection.AddressTcp} failed: {e.Message}");
                                    resolve = new List<IPAddress>();
                                }
                                // When resolution fails or yields no A record, AddressTcp is
                                // parsed as a literal IP such as 10.0.0.5. If it is not an IP
                                // either, Parse throws and the inner catch drops this connection
                                // while the rest still run.
                                if (resolve.Count == 0) resolve.Add(IPAddress.Parse(connection.AddressTcp));
                                foreach (var s in resolve)
                                {
                                    var ipString = s.ToString();
                                    // Duplicates are found by IP string across the initial entries
                                    // and earlier connections. Two hosts pointing at one IP
                                    // therefore give a single entry carrying the first host's
                                    // name.
                                    if (ips.All(d => d.Ip != ipString))
                                        ips.Add(new ServerAddressData()
                                        {
                                            Address = connection.AddressTcp,
                                            Ip = ipString,
                                            Port = connection.PortTcp
                                        });
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        observer.OnNext(ips);
                        observer.OnCompleted();
                    }
                    catch (Exception e)
                    {
                        observer.OnError(e);
                    }
                });
                // The returned disposable does nothing, so unsubscribing does not cancel the
                // running task.
                return Disposable.Empty;
            }).ObserveOn(Scheduler.ThreadPool).SubscribeOn(Scheduler.ThreadPool);
        }

        /// <summary>
        /// The socket timeouts and the deadline share timeoutMs. A silent server makes Receive
        /// throw after about that long, and SelectIps treats the throw as an empty result.
        /// </summary>
        private List<IPAddress> ResolveDomainSync(string domain, string dnsServer, int port = 53, int timeoutMs = 1500)
        {
            using (var udpClient = new UdpClient())
            {
                udpClient.Client.ReceiveTimeout = timeoutMs;
                udpClient.Client.SendTimeout = timeoutMs;

                try
                {
                    udpClient.Connect(dnsServer, port);

                    var query = BuildQuery(domain);
                    udpClient.Send(query, query.Length);

                    var endpoint = new IPEndPoint(IPAddress.Any, 0);
                    var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                    while (true)
                    {
                        var data = udpClient.Receive(ref endpoint);
                        // A reply counts only if it has a full 12-byte header and echoes the two
                        // ID bytes of the query. Other datagrams are discarded and the loop reads
                        // again.
                        if (data.Length >= 12 && data[0] == query[0] && data[1] == query[1])
                            return ParseResponse(data).ToList();
                        // The deadline is checked only after a non-matching datagram; a fully
                        // silent server ends through the socket timeout instead.
                        if (DateTime.UtcNow >= deadline)
                            throw new TimeoutException($"No matching DNS response for {domain}");
                    }
                }
                finally
                {
                    udpClient.Close();
                }
            }
        }

        private byte[] BuildQuery(string domain)
        {
            // The 16-bit ID comes from a cryptographic generator, so a late reply to an earlier
            // query is unlikely to match this one.
            var idBytes = new byte[2];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(idBytes);
            ushort id = (ushort) (idBytes[0] << 8 | idBytes[1]);
            var buffer = new List<byte>();

            buffer.Add((byte) (id >> 8)); // ID
            buffer.Add((byte) (id & 0xFF));

            // 0x01 in the first flags byte sets the recursion-desired bit, asking the server to
            // resolve the full name.
            buffer.Add(0x01); // Flags
            buffer.Add(0x00);

            buffer.Add(0x00); // Questions
            buffer.Add(0x01);

            buffer.Add(0x00); // Answer RRs
            buffer.Add(0x00);
            buffer.Add(0x00); // Authority RRs
            buffer.Add(0x00);
            buffer.Add(0x00); // Additional RRs
            buffer.Add(0x00);

            // Each label becomes a length byte followed by its ASCII bytes. For example,
            // "api.example.com" gives 3 a p i 7 e x a m p l e 3 c o m, then the 0 terminator added
            // below.
            foreach (var label in domain.Split('.'))
            {
                buffer.Add((byte) label.Length);
                buffer.AddRange(Encoding.ASCII.GetBytes(label));
            }
            buffer.Add(0x00);
            buffer.AddRange(new byte[] {0x00, 0x01, 0x00, 0x01}); // QTYPE=A, QCLASS=IN
            return buffer.ToArray();
        }

        /// <summary>
        /// Returns only IPv4 addresses from A answers. On a short or truncated packet it returns
        /// whatever was read before the cut.
        /// </summary>
        private IEnumerable<IPAddress> ParseResponse(byte[] response)
        {
            var ips = new List<IPAddress>();
            if (response.Length < 12)
                return ips;
            // QDCOUNT and ANCOUNT are big-endian 16-bit counts at header bytes 4–5 and 6–7.
            ushort qdCount = (ushort) (response[4] << 8 | response[5]);
            ushort anCount = (ushort) (response[6] << 8 | response[7]);

            int index = 12;
            for (int i = 0; i < qdCount; i++)
            {
                int next = SkipName(response, index);
                if (next < 0 || next + 4 > response.Length)
                    return ips;
                // Each question is its name followed by 4 bytes of QTYPE and QCLASS.
                index = next + 4;
            }

            for (int i = 0; i < anCount; i++)
            {
                int nameEnd = SkipName(response, index);
                // An answer has 10 fixed bytes after its name: type (2), class (2), TTL (4) and
                // data length (2). Type and length are read at offsets 0 and 8 of that block.
                if (nameEnd < 0 || nameEnd + 10 > response.Length)
                    break;
                ushort type = (ushort) (response[nameEnd] << 8 | response[nameEnd + 1]);
                ushort dataLength = (ushort) (response[nameEnd + 8] << 8 | response[nameEnd + 9]);
                nameEnd += 10;
                if (nameEnd + dataLength > response.Length)
                    break;

                // Other record types are stepped over by their data length, so later answers can
                // still be read.
                if (type == 0x01 && dataLength == 4) // A record
                {
                    byte[] ipBytes = new byte[dataLength];
                    Array.Copy(response, nameEnd, ipBytes, 0, dataLength);
                    ips.Add(new IPAddress(ipBytes));
                }
                index = nameEnd + dataLength;
            }

            return ips;
        }

        /// <summary>
        /// Returns the index just after a wire-format name without following compression pointers.
        /// A byte with both top bits set (e.g. 0xC0 0x0C) is a 2-byte pointer ending the name, and
        /// a zero byte ends it. Any other byte is a label length to skip. -1 means the name runs
        /// past the end.
        /// </summary>
        private int SkipName(byte[] response, int index)
        {
            while (index >= 0 && index < response.Length)
            {
                if ((response[index] & 0xC0) == 0xC0)
                    return index + 2;
                if (response[index] == 0)
                    return index + 1;
                index += response[index] + 1;
            }
            return -1;
        }
    }

    public class ServerAddressData
    {
        public string Address { get; set; }
        public string Ip { get; set; }
        public int Port { get; set; }
        /// <summary>
        /// SelectIps never sets Ping, so it stays 0 in the entries it builds.
        /// </summary>
        public long Ping { get; set; }

        public override string ToString()
        {
            return $"{nameof(Address)}: {Address}, {nameof(Ip)}: {Ip}, {nameof(Port)}: {Port}, {nameof(Ping)}: {Ping}";
        }
    }
}
