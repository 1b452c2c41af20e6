// Stand-in for the two C++ runtime string routines, _Tidy and assign, that std.basic_string
// (src/std/basic_string.cs) calls in a mixed-mode build; that runtime cannot be had here. The
// string is 24 bytes: a 16-byte inline buffer, or a pointer to an owned buffer when the capacity
// passes the inline room, then the length at offset 16 and the capacity at offset 20, in one-byte
// characters ended by a zero.
using System;
using System.Runtime.InteropServices;

internal static unsafe class Module1
{
    private const uint InlineCapacity = 15;

    private static byte* Characters(std.basic_string* text)
    {
        byte* bytes = (byte*)text;
        return *(uint*)(bytes + 20) > InlineCapacity ? *(byte**)bytes : bytes;
    }

    /// <summary>
    /// Resets the string to the given length (0 for empty) in its inline buffer, freeing the
    /// owned buffer first when freeOwned is true.
    /// </summary>
    public static void _Tidy(std.basic_string* text, bool freeOwned, uint length)
    {
        byte* bytes = (byte*)text;
        if (freeOwned && *(uint*)(bytes + 20) > InlineCapacity)
            Marshal.FreeHGlobal((IntPtr)(*(byte**)bytes));
        *(uint*)(bytes + 20) = InlineCapacity;
        *(uint*)(bytes + 16) = length;
        bytes[length] = 0;
    }

    /// <summary>
    /// Copies count characters of source, from offset, into target; the count is limited to what
    /// the source holds after offset.
    /// </summary>
    public static void assign(std.basic_string* target, std.basic_string* source, uint offset, uint count)
    {
        uint sourceLength = *(uint*)((byte*)source + 16);
        if (offset > sourceLength)
            throw new ArgumentOutOfRangeException("offset");
        uint length = Math.Min(count, sourceLength - offset);
        byte* copy = (byte*)Marshal.AllocHGlobal((int)length + 1);
        Buffer.MemoryCopy(Characters(source) + offset, copy, length + 1, length);
        _Tidy(target, true, 0);
        byte* bytes = (byte*)target;
        if (length > InlineCapacity)
        {
            *(byte**)bytes = copy;
            *(uint*)(bytes + 20) = length;
        }
        else
        {
            Buffer.MemoryCopy(copy, bytes, 16, length);
            Marshal.FreeHGlobal((IntPtr)copy);
        }
        *(uint*)(bytes + 16) = length;
        Characters(target)[length] = 0;
    }
}
