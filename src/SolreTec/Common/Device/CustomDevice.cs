/*
 * Plain ICustomDevice data holder for id, name, location, type and the back-link to its slot. The
 * virtual members let a subclass compute values such as Location.
 */
using SolreTec.Common.Device;
using ZalmeNo.Utils;

namespace SolreTec.Common.Device
{
    public class CustomDevice : ICustomDevice
    {
        public virtual long Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Location { get; set; }
        public EDeviceType DeviceType { get; set; }

        public virtual APlayerDevice PlayerDevice { get; set; }

        public override string ToString()
        {
            return $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(Location)}: {Location}, {nameof(DeviceType)}: {DeviceType}, {nameof(PlayerDevice)}: {PlayerDevice}";
        }
    }
}
