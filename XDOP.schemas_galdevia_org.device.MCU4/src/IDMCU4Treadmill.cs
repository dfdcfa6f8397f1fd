using CodeGenerator;

namespace XDOP.schemas_galdevia_org.device
{
    /// <summary>
    /// Marker interface for the MCU4 treadmill device wrapper; it adds no members beyond IDeviceObject.
    /// </summary>
    public interface IDMCU4Treadmill : IDeviceObject
    {
    }
}
