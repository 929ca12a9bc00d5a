/*
 * The two categories a feature can be grouped under: management or details.
 */
namespace Lanbero.UI.Features
{
    public enum FeatureCategory
    {
        Management,
        Details
    }
}
