/*
 * Empty interface that ties the treadmill device class to the generic IDeviceObject contract.
 */
using CodeGenerator;

namespace XDOP.schemas_galdevia_org.device
{
    public interface IDMCU5Treadmill : IDeviceObject
    {
    }
}
