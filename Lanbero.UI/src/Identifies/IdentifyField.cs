/*
 * Wraps one legacy DeviceInformationItem, passing its word, description and value through. Its
 * bits are copied once, in the constructor, into IdentifyBit wrappers.
 */
using Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Lanbero.UI.Identifies
{
    /// <summary>
    /// Wraps legacy identify item.
    /// </summary>
    public class IdentifyField : IIdentifyField
    {
        private readonly DeviceInformationItem legacyItem;
        public ICollection<IIdentifyBit> Bits { get; } = new ObservableCollection<IIdentifyBit>();
        public IdentifyField(DeviceInformationItem identifyItem)
        {
            legacyItem = identifyItem;
            // Bits is filled only here, so bits added to the legacy item later do not appear.
            identifyItem.Bits.ForEach(b => Bits.Add(new IdentifyBit(b)));
        }
        public string Word => legacyItem.Word;
        public string Description => legacyItem.Description;
        public string Value => legacyItem.Value;
    }
}
