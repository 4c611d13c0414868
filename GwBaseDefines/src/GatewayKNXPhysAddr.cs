/*
 * Keeps the gateway's KNX physical address as one packed int and reads or replaces its area, line
 * and device fields by shifting and masking. Each setter keeps the other two fields and cuts the
 * new value to its field width. The mask also clears any bits above bit 15.
 */
namespace GwBaseDefines
{
    /// <summary>
    /// The gateway's KNX physical address area.line.device: area bits 15-12, line bits 11-8,
    /// device bits 7-0.
    /// </summary>
    public class GatewayKNXPhysAddr
    {
        public readonly int constPhysAddrMaxArea = 15;
        public readonly int constPhysAddrMaxDevice = 255;

        public int PhysAddr { get; set; }
    }

    /// <summary>
    /// Reads and changes the parts of a GatewayKNXPhysAddr.
    /// </summary>
    public static class KNXPhysAddr
    {
        public static int GetArea(GatewayKNXPhysAddr _Addr)
        {
            return (_Addr.PhysAddr >> 12) & 0x0F;
        }

        public static int GetLine(GatewayKNXPhysAddr _Addr)
        {
            return (_Addr.PhysAddr >> 8) & 0x0F;
        }

        public static int GetDevice(GatewayKNXPhysAddr _Addr)
        {
            return _Addr.PhysAddr & 0xFF;
        }

        public static void SetArea(GatewayKNXPhysAddr _Addr, int _Area)
        {
            // For example, PhysAddr 0x1203 with area 3 gives 0x3203. An area of 17 is cut to 1,
            // because only its low four bits are kept.
            _Addr.PhysAddr = (_Addr.PhysAddr & 0x0FFF) | ((_Area & 0x0F) << 12);
        }

        public static void SetLine(GatewayKNXPhysAddr _Addr, int _Line)
        {
            _Addr.PhysAddr = (_Addr.PhysAddr & 0xF0FF) | ((_Line & 0x0F) << 8);
        }

        public static void SetDevice(GatewayKNXPhysAddr _Addr, int _Device)
        {
            _Addr.PhysAddr = (_Addr.PhysAddr & 0xFF00) | (_Device & 0xFF);
        }

    }
}
