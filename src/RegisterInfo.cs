/*
 * Describes one device register by its address, in one of two forms. The first is a bit field
 * RegisterWidth bits wide whose highest bit is Index, with a shift and a clearing mask derived
 * from those two values. The second is a named register that carries its field descriptions.
 */
using System;

namespace MAX30210EVKit
{
    public class RegisterInfo
    {
        // Named Registers (ie. Conversions)
        public RegisterInfo (byte RegAddr, int Index, int RegisterWidth)
        {
            this.RegAddr = RegAddr;
            this.Index = Index;
            this.RegisterWidth = RegisterWidth;
            // Index is the field's top bit. Index 5 with width 3 gives ShiftAmount 3 and field
            // bits 0x38, so Mask is ~0x38 = 0xC7, which keeps every other bit when ANDed. Index 7
            // with width 8 gives shift 0 and Mask 0x00.
            this.ShiftAmount =(byte) (Index - (RegisterWidth - 1));
            this.Mask = (byte) (~(((1 << RegisterWidth) - 1) << this.ShiftAmount));
        }

        // Bitmapped Registers
        public RegisterInfo(byte RegAddr, string RegName)
        {
            // With this form, ShiftAmount, Index, Mask and RegisterWidth stay 0.
            this.RegAddr = RegAddr;
            this.RegName = RegName;
            this.RegDescriptions = new RegisterFieldDescriptions();
        }

        public int ShiftAmount
        {
            get;
            set;
        }

        public int Index
        {
            get; set;
        }

        public Byte Mask
        {
            get; set;
        }

        public int RegisterWidth
        {
            get; set;
        }

        public byte RegAddr
        {
            get; set;
        }

        public string RegName
        {
            get; set;
        }

        public RegisterFieldDescriptions RegDescriptions
        {
            get; set;
        }
    }
}
