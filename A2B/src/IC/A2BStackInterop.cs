/*
 * Declares the managed side of the interop with the native A2B stack: status codes, control
 * blocks, Cdecl callback delegates, and the sequential-layout tables that carry those callbacks to
 * native code. The stack reads a2b_StackPal and a2b_AppEcbPal field by field as C structures, so
 * field order and field types form the binary contract. Each delegate is marshalled as a native
 * function pointer. Delegates placed in these tables must stay referenced from managed code for as
 * long as native code can call them, or the garbage collector may reclaim them and leave the
 * pointer dangling.
 */
using System;
using System.Runtime.InteropServices;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Status the PAL callbacks return to the native stack.
    /// </summary>
    public enum ADI_A2B_STATUS : uint
    {
        /// <summary>
        /// The delegates below return uint, so these values are cast when a callback returns them.
        /// </summary>
        ADI_A2B_STATUS_OK = 0,
        ADI_A2B_STATUS_ERROR = 1
    }

    /// <summary>
    /// This layout matches a C struct that holds one 32-bit heap size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct a2b_BaseEcb
    {
        public uint heapSize;
    }

    /// <summary>
    /// Environment control block handed to a2b_stack_init and to the PAL init and shutdown calls.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class a2b_Ecb
    {
        /// <summary>
        /// Embedded by value, so heapSize lies at offset 0 of the marshalled block.
        /// </summary>
        public a2b_BaseEcb baseEcb;
    }

    /// <summary>
    /// Cdecl matches the C calling convention, in which the caller cleans the stack. Under a
    /// mismatched convention the stack would be unbalanced on return.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_MemMgrInitFunc(ref a2b_Ecb ecb);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_MemMgrOpenFunc(byte heapptr, uint heapSize);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_MemMgrCloseFunc(IntPtr hnd);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_MemMgrShutdown(a2b_Ecb ecb);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cInitFunc(a2b_Ecb ecb);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cOpenFunc(a2b_I2cAddrFmt fmt, a2b_I2cBusSpeed speed, a2b_Ecb ecb);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cCloseFunc(IntPtr hnd);
    /// <summary>
    /// rBuf is unmanaged memory, so the callback must copy nRead bytes into it, for example with
    /// Marshal.Copy, instead of assigning a managed array.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cReadFunc(IntPtr hnd, ushort addr, ushort nRead, IntPtr rBuf);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cWriteFunc(IntPtr hnd, ushort addr, ushort nWrite, IntPtr wBuf);
    /// <summary>
    /// Carries a write buffer and a read buffer, each with its own count, in one combined transfer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cWriteReadFunc(IntPtr hnd, ushort addr, ushort nWrite, IntPtr wBuf, ushort nRead, IntPtr rBuf);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_I2cShutdownFunc(a2b_Ecb ecb);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_TimerInitFunc(a2b_Ecb ecb);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_TimerGetSysTimeFunc();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_TimerShutdownFunc(a2b_Ecb ecb);

    /// <summary>
    /// Node ids are byte here but int in the custom node-config callbacks below, so each delegate
    /// must keep its own width to match the native signature.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_DuringDiscPeriConfigFunc(byte nNodeID);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_PostDiscPeriConfigFunc(byte nNodeID);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_CustomNodeConfigBeforePeriFunc(int nNodeID);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate uint a2b_CustomNodeConfigAfterPeriFunc(int nNodeID);

    /// <summary>
    /// The platform functions the native stack calls back for memory, I2C and timer: a table of
    /// function pointers in the order AD2410.37 fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class a2b_StackPal
    {
        /// <summary>
        /// Field order is the native table order. Reordering, inserting or removing a field shifts
        /// every later function pointer.
        /// </summary>
        public a2b_MemMgrInitFunc memMgrInit;
        public a2b_MemMgrOpenFunc memMgrOpen;
        public a2b_MemMgrMallocFunc memMgrMalloc;
        public a2b_MemMgrFreeFunc memMgrFree;
        public a2b_MemMgrCloseFunc memMgrClose;
        public a2b_MemMgrShutdown memMgrShutdown;

        public a2b_I2cInitFunc i2cInit;
        public a2b_I2cOpenFunc i2cOpen;
        public a2b_I2cCloseFunc i2cClose;
        public a2b_I2cReadFunc i2cRead;
        public a2b_I2cWriteFunc i2cWrite;
        public a2b_I2cWriteReadFunc i2cWriteRead;
        public a2b_I2cShutdownFunc i2cShutdown;

        /// <summary>
        /// Here the time getter comes before timerInit, unlike the init-first order of the memory
        /// and I2C groups. The native table order is what counts.
        /// </summary>
        public a2b_TimerGetSysTimeFunc timerGetSysTime;
        public a2b_TimerInitFunc timerInit;
        public a2b_TimerShutdownFunc timerShutdown;
    }

    /// <summary>
    /// The application callbacks the native stack calls during and after discovery, and its
    /// trace settings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class a2b_AppEcbPal
    {
        public a2b_DuringDiscPeriConfigFunc periConfigDuringDisc;
        public a2b_PostDiscPeriConfigFunc periConfigPostDisc;
        public a2b_CustomNodeConfigBeforePeriFunc PreCustomNodeConfig;
        public a2b_CustomNodeConfigAfterPeriFunc PostCutsomNodeConfig;
        /// <summary>
        /// Flags are uint rather than bool, so each takes four bytes with no bool marshalling
        /// conversion.
        /// </summary>
        public uint bSeqChart;
        public uint bTrace;
        public uint nTraceConfig;
        /// <summary>
        /// Marshalled as pointers to null-terminated ANSI copies of the path; a null string becomes
        /// a null pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string FilePathTrace;
        [MarshalAs(UnmanagedType.LPStr)]
        public string FilePathSeq;
    }
}
