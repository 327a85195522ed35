/*
 * Declares the interop view of a native COM helper, so managed code can call it through a COM
 * object cast to this interface. The Guid is the interface identity the runtime asks the object
 * for. Every string argument and result crosses as a BSTR, and a failing HRESULT from any call
 * surfaces as a managed exception, because no member preserves its signature.
 */
namespace LVXHELPERLib
{
    /// <summary>
    /// A dual interface, so calls go through the vtable. Keep the members in this
    /// order, because each one's position fixes its slot, and keep the DispIds matching the
    /// component.
    /// </summary>
    [
        System.Runtime.InteropServices.ComImport,
        System.Runtime.InteropServices.Guid("6CB92884-CA8F-4102-BC8D-9A7E98C45AE1"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)
    ]
    public interface IXlateHelper
    {
        /// <summary>
        /// As a dual interface it inherits the seven IUnknown and IDispatch slots, so this first
        /// member sits at vtable slot 7, and each later one follows in order, ending with
        /// SyncTranslateForWord at slot 12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void SetEnginePair(
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPair);

        /// <summary>
        /// The returned BSTR is copied into a managed string and the native one is freed by the
        /// marshaler.
        /// </summary>
        [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        string SyncTranslate(
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSrc);

        /// <summary>
        /// Takes and returns nothing, so only an HRESULT failure can report a problem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void EditCommonPreferences();

        /// <summary>
        /// The int comes back as the component writes it, with no conversion to bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        int IsEngineAvailable(
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPair);

        [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        string GetEngineName(
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPair);

        /// <summary>
        /// Marshals like SyncTranslate but sits in its own slot and DispId, so the two can't be
        /// swapped.
        /// </summary>
        [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        string SyncTranslateForWord(
            [System.Runtime.InteropServices.In,
            System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSrc);
    }
}
