namespace Interfaces
{
    /// <summary>
    /// The drive's host managed cache; execute applies Enabled.
    /// </summary>
    public abstract class IHostManagedCache : IFeature
    {
        public bool Enabled { get; set; }
    }
}
