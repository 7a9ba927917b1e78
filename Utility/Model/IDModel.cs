/*
 * A named item with a selection flag; setting IsSelected stores the value, then calls
 * OnPropertyChanged with the property name, even when the value is unchanged.
 */
namespace Utility.Model
{
    public class IDModel : ModelBase
    {
        private bool selected;

        /// <summary>
        /// IDModel
        /// </summary>
        public string Name { get; set; }
        public bool IsSelected
        {
            get { return selected; }
            set
            {
                selected = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
