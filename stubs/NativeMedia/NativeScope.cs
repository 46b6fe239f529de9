// Part of the stand-in for the native WebRTC module behind 006's Wrapper: the native memory (std::string
// copies and object pointers) handed to the Wrapper's callbacks, released once a callback returns.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace dalsavik
{
    internal sealed unsafe class NativeScope : IDisposable
    {
        private readonly List<IntPtr> strings_ = new List<IntPtr>();
        private readonly List<GCHandle> handles_ = new List<GCHandle>();

        public std.bt* String(string value)
        {
            IntPtr chars = Marshal.StringToHGlobalAnsi(value);
            strings_.Add(chars);
            return (std.bt*)chars;
        }

        public void* Object(object value)
        {
            GCHandle handle = GCHandle.Alloc(value);
            handles_.Add(handle);
            return GCHandle.ToIntPtr(handle).ToPointer();
        }

        public static T Get<T>(void* pointer)
        {
            return (T)GCHandle.FromIntPtr((IntPtr)pointer).Target;
        }

        public void Dispose()
        {
            strings_.ForEach(Marshal.FreeHGlobal);
            handles_.ForEach(handle => handle.Free());
        }
    }
}
