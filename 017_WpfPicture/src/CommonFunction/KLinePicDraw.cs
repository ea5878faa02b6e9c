namespace WpfPicture.CommonFunction
{
    public class KLinePicDraw { }
}
