using System.Runtime.CompilerServices;

// The Core and Factories interfaces, the message classes and RequestBuilder are internal yet used by
// the engine; Windsor builds typed factories and proxies over them in DynamicProxyGenAssembly2.
[assembly: InternalsVisibleTo("Dalsavik.IM")]
[assembly: InternalsVisibleTo("Dalsavik.IM.Tests")]
[assembly: InternalsVisibleTo("Dalsavik.Protobuf.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
