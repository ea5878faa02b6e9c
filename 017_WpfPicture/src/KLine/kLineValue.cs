namespace WpfPicture.KLine
{
    public class kLineValue { }
}
