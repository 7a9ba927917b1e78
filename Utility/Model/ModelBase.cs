/*
 * Base class for models that notify bound views of changes: subclasses call OnPropertyChanged with
 * the changed property's name to raise PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Utility.Model
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
