namespace WpfPicture.CommonFunction
{
    public class OrderDrawLine { }
}
