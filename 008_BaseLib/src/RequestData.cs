/*
 * Carries a command code and an untyped parameter object for a request.
 */
using System.Dynamic;

namespace BaseLib
{
    public class RequestData 
    {
        public string commandCode { get; set; }
        public object requestParam { get; set; }
    }


}
