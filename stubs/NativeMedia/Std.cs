// Stands in for the C++ standard library type that the native WebRTC module hands to 006's Wrapper:
// std::string (std.bt), opaque. Here a std.bt* points at a NUL-terminated ANSI string; read it through
// Module1.string_c_str.
namespace std
{
    public struct bt
    {
    }
}
