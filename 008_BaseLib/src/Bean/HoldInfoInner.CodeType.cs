/*
 * Adds a private CodeType string field to the partial HoldInfoInner class.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace BaseLib.Bean
{
    public partial class HoldInfoInner : INotifyPropertyChanged
    {








        private string CodeType;



        

				

 
				

    }
}
