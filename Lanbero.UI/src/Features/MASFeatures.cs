/*
 * Lists the feature interfaces by category, with Identify alone in the first and the cache,
 * booster and scan in the second, each type wrapped in a SupportedFeature. The Is predicates test
 * a UI device's flags or product string and fit filters of the kind FeatureViewModelContainer
 * takes.
 */
using Lanbero.UI.Devices;
using Lanbero.UI.DiagnosticScans;
using Lanbero.UI.HostManagedCaches;
using Lanbero.UI.Identifies;
using Lanbero.UI.PerformanceBoosters;

using System;
using System.Collections.Generic;

namespace Lanbero.UI.Features
{
    /// <summary>
    /// The features that every device gets, by category, and the rules for which drives show them.
    /// </summary>
    public static class MASFeatures
    {
        public static IEnumerable<Category> Categories { get; } = new[]
        {
            new Category(typeof(IIdentify)),
            new Category(typeof(IHostManagedCache), typeof(IPerformanceBooster), typeof(IDiagnosticScan)),
        };

        public static bool IsLanbero(IDevice device) => device.Lanbero;

        /// <summary>
        /// Both flags are needed, so an SMI drive that is not Lanbero is rejected.
        /// </summary>
        public static bool IsLanberoSMI(IDevice device) => device.Lanbero && device.IsSMI;

        /// <summary>
        /// EchoHarbor drives report "EchoHarbor" as their product.
        /// </summary>
        public static bool IsEchoHarbor(IDevice device) => device.Product == "EchoHarbor";

        public class Category
        {
            public Category(params Type[] featureTypes)
            {
                // Keeps the types in the order they are given.
                SupportedFeatures = Array.ConvertAll(featureTypes, t => new SupportedFeature(t));
            }

            public IEnumerable<SupportedFeature> SupportedFeatures { get; }
        }

        public class SupportedFeature
        {
            public SupportedFeature(Type featureType)
            {
                FeatureType = featureType;
            }

            public Type FeatureType { get; }
        }
    }
}
