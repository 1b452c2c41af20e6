/*
 * Copy and destroy helpers for a 24-byte native string. Destruct frees any owned buffer, while
 * CopyConstruct makes the target an empty inline string and then copies the whole source into it.
 */
namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct basic_string
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destruct(basic_string* str)
        {
            Module1._Tidy(str, true, 0u);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyConstruct(basic_string* str, basic_string* right)
        {
            *(int*)((nint)str + 16) = 0;
            *(int*)((nint)str + 20) = 0;
            // Passing false here keeps _Tidy from freeing the target's uninitialized pointer. It
            // then sets the capacity to 15, so the release that assign runs later sees no owned
            // buffer.
            Module1._Tidy(str, false, 0u);
            // Copies right from 0 to its end: uint.MaxValue is npos, the count that means "all".
            Module1.assign(str, right, 0u, uint.MaxValue);
        }
    }
}
