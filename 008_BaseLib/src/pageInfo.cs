/*
 * Holds a page name together with an exchange string, both passed to the constructor.
 */
using BaseLib.Account;
using CommonClassLib;

namespace BaseLib
{
    public class pageInfo
    {
        public string pageName;
        public string pageExchange;

        public pageInfo(string nm, string ky)
        {
            this.pageName = nm;
            this.pageExchange = ky;
        }
    }
}
