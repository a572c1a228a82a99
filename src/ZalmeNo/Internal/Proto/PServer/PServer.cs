// ZalmeNo/Internal/AxTcpClient.cs has "using ZalmeNo.Internal.Proto.PServer;" but uses no type from it:
// an empty declaration is enough for that using directive to compile.
namespace ZalmeNo.Internal.Proto.PServer { }
