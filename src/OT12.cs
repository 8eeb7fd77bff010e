/*
 * Holds the fixed identity of one bus sensor (index, I2C address and ROM code, all set once in the
 * constructor) and keeps no readings of its own, so every result and failure comes from the shared
 * OT12Serial.
 */
namespace MAX30210EVKit
{
    /// <summary>
    /// One sensor on the board's bus. Every call hands on to the OT12Serial that found it, by
    /// DeviceIndex.
    /// </summary>
    public class OT12
    {
        private readonly OT12Serial _serial;

        public OT12(int deviceIndex, byte i2cAddress, ulong romCode, OT12Serial serial)
        {
            DeviceIndex = deviceIndex;
            I2CAddress = i2cAddress;
            RomCode = romCode;
            _serial = serial;
        }

        /// <summary>
        /// Only DeviceIndex is passed to OT12Serial by these calls; SDLogging shows I2CAddress and
        /// RomCode as the sensor's label.
        /// </summary>
        public int DeviceIndex { get; }

        public byte I2CAddress { get; }

        public ulong RomCode { get; }

        public (decimal temperatureC, int status, int alarms) GetTemperature()
        {
            return _serial.GetTemperature(DeviceIndex);
        }

        public byte ReadRegister(byte regAddr)
        {
            return _serial.ReadRegister(DeviceIndex, regAddr);
        }

        public void WriteRegister(byte regAddr, byte data)
        {
            _serial.WriteRegister(DeviceIndex, regAddr, data);
        }

        public byte[] ReadAllRegisters()
        {
            return _serial.ReadAllRegisters(DeviceIndex);
        }
    }
}
