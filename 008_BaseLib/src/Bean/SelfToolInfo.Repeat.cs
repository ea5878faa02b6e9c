/*
 * Describes one selectable tool and can flatten itself into a single '@'-joined string. Its six
 * values are plain auto-properties, so assigning them raises no PropertyChanged event.
 */
using System.ComponentModel;  

namespace BaseLib.Bean
{
    public class SelfToolInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string toolType { get; set; }
        public string toolCode { get; set; }
        public string toolName { get; set; }
        public string isSelect { get; set; }
        public string picName { get; set; }
        public string picName_Select { get; set; }

        public string MySetToString()
        {
            // Joins in fixed order: type, code, name, selection flag, picture, selected picture.
            // Null values become empty segments, and an '@' inside a value is not escaped.
            return this.toolType + "@" + this.toolCode + "@" + this.toolName + "@" + this.isSelect + "@" + this.picName + "@" + this.picName_Select; 
        }
    }
}
