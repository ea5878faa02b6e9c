/*
 * Holds a language's code and name as two plain settable strings.
 */
namespace SystemLogin
{
    public class language
    {
        public string lanCode { get; set; }
        public string lanName { get; set; }
        
    }
}
