using Prism.Events;

using System;

namespace Lanbero.UI.Features
{
    /// <summary>
    /// Sent when a feature starts and when it stops; both carry the same Id.
    /// </summary>
    public class FeatureEvent
    {
        public FeatureEvent(IFeature feature, Guid id, bool restartRequired)
        {
            Feature = feature;
            Id = id;
            RestartRequired = restartRequired;
        }

        public IFeature Feature { get; }

        public Guid Id { get; }

        public bool RestartRequired { get; }
    }

    public class FeatureStarted : PubSubEvent<FeatureEvent>
    {
    }

    public class FeatureStopped : PubSubEvent<FeatureEvent>
    {
    }
}
