/*
 * Six string constants that name prompts; because they are const, they compile into callers and
 * can be used as attribute arguments and switch labels.
 */
namespace Lanbero.UI.Helpers
{
    public static class PromptNames
    {
        public const string FirmwareUpdate = "FirmwareUpdate";
        public const string HostManagedCache = "HostManagedCache";
        public const string Identify = "Identify";
        public const string PerformanceBooster = "PerformanceBooster";
        public const string SecureErase = "SecureErase";
        public const string Smart = "Smart";
    }
}
