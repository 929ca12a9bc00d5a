using System.ComponentModel;

namespace Interfaces
{
    /// <summary>
    /// A legacy drive feature. execute runs it to the end; Progress, the status pair and Passed
    /// tell how the last run went.
    /// </summary>
    public abstract class IFeature : INotifyPropertyChanged
    {
        private int progress;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Progress
        {
            get
            {
                return progress;
            }
            protected set
            {
                progress = value;
                NotifyPropertyChanged("Progress");
            }
        }

        public bool Passed { get; protected set; }

        public int StatusCategory { get; protected set; }

        public int StatusCode { get; protected set; }

        public abstract void execute();

        public virtual void cancel()
        {
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
