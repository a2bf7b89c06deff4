/*
 * Declares cdecl delegate signatures for native callbacks that report build and version data,
 * open, write and close a log, and allocate and free message memory. Any instance handed to native
 * code as a function pointer has to stay referenced while native code can still call it.
 */
using System;
using System.Runtime.InteropServices;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Each parameter is a pointer through which one build field is written: a number, or a C
    /// string pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void a2b_PalGetBuildFunc(uint* buildNum, sbyte** buildDate, sbyte** buildOwner,
                                         sbyte** buildSrcRev, sbyte** buildHost);
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void a2b_PalGetVersionFunc(uint* major, uint* minor, uint* release);
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate uint a2b_LogOpenFunc(sbyte* url);
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate uint a2b_LogCloseFunc(void* hnd);
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate uint a2b_LogWriteFunc(void* hnd, sbyte* msg);

    //! Callback function for msg block allocation
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate nint a2b_MemMgrMallocFunc(nint hnd,uint size);

    /// <summary>
    /// Counterpart of the malloc callback, with the same calling convention and handle type.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void a2b_MemMgrFreeFunc(nint hnd, nint p);
}
