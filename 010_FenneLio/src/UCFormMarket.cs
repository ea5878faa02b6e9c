/*
 * Two plain holder types whose constructors copy their arguments into public fields: a page name
 * with its exchange key, and a type, key and main value.
 */
using System.Windows.Forms;
using BaseLib.DraraVio;

namespace FenneLio
{
    public class pageInfo
    {
        public pageInfo(string nm, string ky) { pageName = nm; pageExchange = ky; }
        public string pageName;
        public string pageExchange;
    }
    public class PlateInfo
    {
        public PlateInfo(string tp, string ky, string mod) { type = tp; key = ky; main = mod; }
        public string type;
        public string key;
        public string main;
    }
}
