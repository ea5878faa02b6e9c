namespace IxviVel
{
    using System.Windows.Forms;

    /// <summary>
    /// Entry-point class for the IxviVel application.
    /// </summary>
    public class Program
    {
    }
}
