using System.Threading;

namespace AuthCommon
{
    /// <summary>
    /// A caller of FixSizeObjectPool. Its lock blocks the caller while the pool is empty, and
    /// PutObject sets it to wake the caller.
    /// </summary>
    public class SynObjPoolUser
    {
        private ManualResetEvent synLock = new ManualResetEvent(false);

        public ManualResetEvent getSynLock()
        {
            return synLock;
        }
    }
}
