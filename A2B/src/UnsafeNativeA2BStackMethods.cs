/*
 * Declares static P/Invoke entry points into A2BStack.dll, all using Cdecl, to start, stop and
 * tick a stack, pass messages, query status, and update, encode or decode a network graph. The DLL
 * loads on first call, and a missing DLL or entry point throws at that call.
 */
using System;
using System.Runtime.InteropServices;

using A2B.NodeProperties;

namespace A2B {
    public static class UnsafeNativeA2BStackMethods
    {
        /// <summary>
        /// LPStruct passes each object argument by pointer; the int result is returned unchanged
        /// for the caller to interpret.
        /// </summary>
        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int a2b_stack_init([MarshalAs(UnmanagedType.LPStruct)] a2b_StackPal pal, [MarshalAs(UnmanagedType.LPStruct)] a2b_Ecb ecb, [MarshalAs(UnmanagedType.LPStruct)] bdd_t_Network bdd_Graph, [MarshalAs(UnmanagedType.LPStruct)] a2b_AppEcbPal Apppal);

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int a2b_update_bdd([MarshalAs(UnmanagedType.LPStruct)] bdd_t_Network bdd_Graph);

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int a2bapp_StopStack();

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void a2bapp_manageBECOVF(int bEnableBECNTClear);

        /// <summary>
        /// The byte array goes across as a pointer to its first element, so the native side gets no
        /// length from this call.
        /// </summary>
        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int adi_a2b_MsgFromSS(byte[] pMsg);

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int adi_a2b_MsgToSS(byte[] pMsg);

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int a2b_AppTick();
        
        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int a2b_stack_Status();

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int a2b_stack_Connection();

        /// <summary>
        /// The bool result uses the default 4-byte BOOL marshalling; enc_buffer_length is passed by
        /// ref, so native code can both read it and write it back.
        /// </summary>
        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool a2b_network_pb2_encode([MarshalAs(UnmanagedType.LPStruct)] bdd_t_Network bdd_Graph, byte[] enc_buffer, ref int enc_buffer_length);

        /// <summary>
        /// [In, Out] asks that changes the native code makes be copied back into the managed
        /// bdd_Graph, which the encode call above does not request.
        /// </summary>
        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool a2b_network_pb2_decode([In, Out] [MarshalAs(UnmanagedType.LPStruct)] bdd_t_Network bdd_Graph, byte[] dec_buffer, int dec_buffer_length);

        [DllImport("A2BStack.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void a2bApp_ApplyOverride(UInt32 overrides);
    }
}
