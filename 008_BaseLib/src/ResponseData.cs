/*
 * Carries a command code, a request ID and an untyped result object for a response.
 */
using CommonClassLib;

namespace BaseLib
{
    public class ResponseData
    {
        public string commandCode { get; set; }
        public int RequestID { get; set; }
        public object responseDataObj { get; set; }
    }
}
