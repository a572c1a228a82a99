/*
 * Plain settings for a TCP connection: host, port and compression switches.
 */
namespace ZalmeNo.Internal
{
    public class TcpConfig
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public bool Compression { get; set; }
        public int CompressionFromSize { get; set; }
    }
}
