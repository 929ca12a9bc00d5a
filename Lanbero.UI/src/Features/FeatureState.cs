/*
 * The three states a feature can be in: hidden, disabled or enabled.
 */
namespace Lanbero.UI.Features
{
    public enum FeatureState
    {
        Hidden,
        Disabled,
        Enabled
    }
}
