/*
 * Defines two packed, fixed-layout value types, a four-byte version and a 64-bit tick, that
 * convert to and from raw byte arrays. ToByteArray marshals the struct into a temporary unmanaged
 * buffer and copies the bytes out. ToWritePtr pins a given array and reads a struct back from its
 * address, replacing the current value. Pack = 1 leaves no padding, so stVersion is four bytes and
 * st_rtc is eight.
 */
using System;
using System.Runtime.InteropServices;

namespace LantaDor.Data.BZMData
{
    /// <summary>
    /// Sequential layout with Pack = 1 puts Major through Build at byte offsets 0 to 3.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stVersion
    {
        public byte Major;          //0
        public byte Minor;          //1
        public byte Revision;       //2
        public byte Build;          //3

        public stVersion(byte init)
        {
            this.Major = 0x00;
            this.Minor = 0x00;
            this.Revision = 0x00;
            this.Build = 0x00;
        }

        public bool checkversion()
        {
            if ((Major == 0x00) && (Minor == 0x00) && (Revision == 0x00) && (Build == 0x00))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Conver Structure to byte []
        /// </summary>
        public byte[] ToByteArray()
        {
            int Size = Marshal.SizeOf(this);

            byte[] arr = new byte[Size];
            IntPtr ptr = Marshal.AllocHGlobal(Size);
            // false tells the marshaller not to free old contents of the fresh, uninitialised
            // buffer.
            Marshal.StructureToPtr(this, ptr, false);
            Marshal.Copy(ptr, arr, 0, Size);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        /// <summary>
        /// Convert byte [] to Structure
        /// </summary>
        /// <param name="Arr">raw data bytearry</param>
        public void ToWritePtr(byte[] Arr)
        {
            GCHandle pinnedPacketObject = GCHandle.Alloc(Arr, GCHandleType.Pinned);
            // Assigning this replaces the whole struct, so the call only changes the variable it
            // is made on.
            this = (stVersion)Marshal.PtrToStructure(pinnedPacketObject.AddrOfPinnedObject(), typeof(stVersion));
            pinnedPacketObject.Free();
        }
    }

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct st_rtc
    {
        /// <summary>
        /// Takes all eight bytes at offset 0, in the platform's byte order.
        /// </summary>
        public Int64 tick;

        public st_rtc(byte init)
        {
            this.tick = 0x00;
        }

        /// <summary>
        /// Conver Structure to byte []
        /// </summary>
        public byte[] ToByteArray()
        {
            int Size = Marshal.SizeOf(this);

            byte[] arr = new byte[Size];
            IntPtr ptr = Marshal.AllocHGlobal(Size);
            Marshal.StructureToPtr(this, ptr, false);
            Marshal.Copy(ptr, arr, 0, Size);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        /// <summary>
        /// Convert byte [] to Structure
        /// </summary>
        /// <param name="Arr">raw data bytearry</param>
        public void ToWritePtr(byte[] Arr)
        {
            // Pinning keeps the array from moving while its address is read.
            GCHandle pinnedPacketObject = GCHandle.Alloc(Arr, GCHandleType.Pinned);
            this = (st_rtc)Marshal.PtrToStructure(pinnedPacketObject.AddrOfPinnedObject(), typeof(st_rtc));
            pinnedPacketObject.Free();
        }
    }
}
