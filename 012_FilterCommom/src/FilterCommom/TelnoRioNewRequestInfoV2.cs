namespace FilterCommom
{
    /// <summary>
    /// Versions 200 and 300: the length-prefixed packets of TelnoRioNewRequestInfoV3. Version 200 (SendInfoOld)
    /// puts an 8-byte send number and the zip and encode flags before the text; version 300 (SendInfo) sends the text alone.
    /// </summary>
    public class TelnoRioNewRequestInfoV2 : TelnoRioNewRequestInfoV3
    {
        public TelnoRioNewRequestInfoV2(int headSize = 4, int size = 10240) : base(headSize, size)
        {
        }
    }
}
