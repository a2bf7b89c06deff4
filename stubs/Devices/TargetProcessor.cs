// Stand-in for the target processor that sits on the USBi's I2C bus and takes the plug-in's
// request messages. A message is a frame of 6001 bytes: a 0xAD lead byte, 1500 little-endian
// 32-bit words (request ID, word count, payload) and 0xAA 0xAA in the last two bytes. The target
// records each request and answers with the frame it reads back: the request's words under the
// paired response ID (request ID + 0x1000). The software version request (0x300D) is answered with
// the target's firmware version when one is set. The target runs no discovery: the node data it is
// sent are register values by name, which only the maker's stack turns into bus transactions.
using System;
using System.Collections.Generic;

namespace Devices
{
    public sealed class TargetProcessor
    {
        public const int FrameLength = 6001;
        public const int Words = 1500;
        public const byte Lead = 0xAD;
        public const byte Trailer = 0xAA;
        public const uint ResponseOffset = 0x1000;
        public const uint SoftwareVersionRequest = 0x300D;

        private readonly byte[] inbox = new byte[FrameLength];
        private readonly byte[] outbox = new byte[FrameLength];
        private int writePointer;
        private int readPointer;

        /// <summary>Every request received, as its 1500 words.</summary>
        public List<uint[]> Requests { get; } = new List<uint[]>();

        /// <summary>
        /// The firmware version the target reports in the third word of its version reply; null
        /// for a firmware built for the tool, which reports the version it is sent.
        /// </summary>
        public uint? FirmwareVersion { get; set; }

        internal void Reset()
        {
            Requests.Clear();
            FirmwareVersion = null;
            Array.Clear(inbox, 0, inbox.Length);
            Array.Clear(outbox, 0, outbox.Length);
            writePointer = readPointer = 0;
        }

        /// <summary>An I2C write: two address bytes (big-endian), then the frame bytes at that offset.</summary>
        internal void Write(byte[] data, int length)
        {
            if (length < 2)
                return;
            writePointer = (data[0] << 8) | data[1];
            readPointer = writePointer;
            for (int i = 2; i < length && writePointer < FrameLength; i++)
                inbox[writePointer++] = data[i];
            if (inbox[0] == Lead && inbox[FrameLength - 2] == Trailer && inbox[FrameLength - 1] == Trailer)
                Receive();
        }

        internal void Read(byte[] buffer, int length)
        {
            for (int i = 0; i < length; i++)
                buffer[i] = readPointer < FrameLength ? outbox[readPointer++] : (byte)0;
        }

        private void Receive()
        {
            uint[] words = new uint[Words];
            Buffer.BlockCopy(inbox, 1, words, 0, Words * 4);
            Array.Clear(inbox, 0, inbox.Length);
            Requests.Add(words);

            uint[] reply = (uint[])words.Clone();
            reply[0] = words[0] + ResponseOffset;
            if (words[0] == SoftwareVersionRequest && FirmwareVersion.HasValue)
                reply[2] = FirmwareVersion.Value;
            outbox[0] = Lead;
            Buffer.BlockCopy(reply, 0, outbox, 1, Words * 4);
            outbox[FrameLength - 2] = Trailer;
            outbox[FrameLength - 1] = Trailer;
            readPointer = 0;
        }
    }
}
