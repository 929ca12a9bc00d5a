/*
 * Stores an LED color string whose setter reports "Color" changes, while subclasses implement
 * SetColor.
 */
namespace Interfaces
{
    public abstract class ILEDColor : IFeature
    {
        private string color;

        public abstract void SetColor(string color);

        public string Color
        {
            get
            {
                return color;
            }
            set 
            { 
                color = value;
                // Runs on every assignment, even an unchanged value, and never calls SetColor.
                NotifyPropertyChanged("Color");
            }
        }
    }
}
