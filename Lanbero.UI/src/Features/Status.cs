/*
 * Pairs a status category and code with a localized message. Statuses compare by those two numbers
 * rather than by reference, so a status built from a legacy feature can equal one of the shared
 * constants below.
 */
using Lanbero.UI.Helpers;

namespace Lanbero.UI.Features
{
    /// <summary>
    /// A feature's status; its message is the resource "Status_{Category}_{Code}", or
    /// "Status_Unknown" when there is none.
    /// </summary>
    public class Status : NotifyBase, IStatus
    {
        public Status(int category, int code)
        {
            Category = category;
            Code = code;
        }

        public int Category { get; }

        public int Code { get; }

        /// <summary>
        /// The lookup runs on each read, not once at construction.
        /// </summary>
        public string Message => LocaleText.Instance[$"Status_{Category}_{Code}"] ?? LocaleText.Instance["Status_Unknown"];

        public bool Equals(IStatus other) => other != null && other.Category == Category && other.Code == Code;
    }

    public static class FeatureStatusCodes
    {
        public static IStatus NoError { get; } = new Status(0, 0);

        public static IStatus Canceled { get; } = new Status(0, 2);
    }

    public static class HMCStatusCodes
    {
        public static IStatus RebootPendingAfterEnablingInMetadata { get; } = new Status(28, 3);

        public static IStatus RebootPendingAfterDisablingInMetadata { get; } = new Status(28, 4);
    }
}
