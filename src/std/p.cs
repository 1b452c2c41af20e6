namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct p
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Destruct(p* A_0)
        {
            Module1.gf(A_0, true, 0u);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyConstruct(p* A_0, p* A_1)
        {
            *(int*)((nint)A_0 + 16) = 0;
            *(int*)((nint)A_0 + 20) = 0;
            Module1.gf(A_0, false, 0u);
            // Copies from A_1 starting at 0 with count uint.MaxValue, which passes the largest
            // possible count rather than a measured length.
            Module1.ge(A_0, A_1, 0u, uint.MaxValue);
        }
    }
}
