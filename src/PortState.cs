/*
 * Link state of a serial port: connected or disconnected.
 */
namespace MAX30210EVKit
{
    enum PortState
    {
        Connected,
        Disconnected
    }
}
