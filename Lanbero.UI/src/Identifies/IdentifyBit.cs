/*
 * Read-only wrapper over one legacy DeviceInformationItemBit, whose name carries either a bit
 * label or a byte label.
 */
using Interfaces;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Wraps legacy identify item.
    /// </summary>
    public class IdentifyBit : IIdentifyBit
    {
        private readonly DeviceInformationItemBit legacyItem;
        public IdentifyBit(DeviceInformationItemBit identifyBitItem)
        {
            legacyItem = identifyBitItem;
        }
        /// <summary>
        /// Strips the label prefix, e.g. the name "Bit 3" gives "3" and "Byte 2" gives "2"; IsByte
        /// tells the two apart.
        /// </summary>
        public string Bit => legacyItem.Name.Replace("Bit ", "").Replace("Byte ","");
        public string Description => legacyItem.Description;
        public bool IsByte => legacyItem.Name.StartsWith("Byte ");
        public string Value => legacyItem.Value;
    }
}
