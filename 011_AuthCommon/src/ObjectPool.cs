using System;
using System.Collections.Concurrent;

namespace AuthCommon
{
    /// <summary>
    /// An unbounded pool that creates a new item when empty. PutObject does not check where an item
    /// came from, so putting the same item back twice can hand it to two callers.
    /// </summary>
    public class ObjectPool<T>
    {
        private ConcurrentBag<T> _objects;
        private Func<T> _objectGenerator;

        public ObjectPool(Func<T> objectGenerator)
        {
            if (objectGenerator == null) throw new ArgumentNullException("objectGenerator");
            _objects = new ConcurrentBag<T>();
            _objectGenerator = objectGenerator;
        }

        public T GetObject()
        {
            T item;
            if (_objects.TryTake(out item)) return item;
            return _objectGenerator();
        }

        public void PutObject(T item)
        {
            _objects.Add(item);
        }

        public int getCount()
        {
            return _objects.Count;
        }
    }

    //下面是实现同步对象池
    public class FixSizeObjectPool<T>
    {
        /// <summary>
        /// Filled with maxObjNum items at construction, and never grows. Callers that find it empty
        /// block until PutObject wakes them, and then try again.
        /// </summary>
        private ConcurrentBag<T> _objects;
        private Func<T> _objectGenerator;
        private ConcurrentQueue<SynObjPoolUser> userQueue;
        private int maxObjNum = 1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objectGenerator">元素创建器</param>
        /// <param name="maxObjNum">池的大小</param>
        public FixSizeObjectPool(Func<T> objectGenerator, int maxObjNum)
        {
            if (objectGenerator == null) throw new ArgumentNullException("objectGenerator");
            _objects = new ConcurrentBag<T>();
            _objectGenerator = objectGenerator;
            userQueue = new ConcurrentQueue<SynObjPoolUser>();
            this.maxObjNum = maxObjNum;

            //以maxObjNum数自动生成固定大小的池
            for (int i = 0; i < maxObjNum; i++)
            {
                _objects.Add(_objectGenerator());
            }
        }

        /// <summary>
        /// 获取一个元素,如果没有可用的,则开始夯
        /// </summary>
        /// <param name="synObjPoolUser"></param>
        /// <returns></returns>
        public T GetObject(SynObjPoolUser synObjPoolUser)
        {
            T item;
            if (_objects.TryTake(out item))
            {
                //申请成功;
                return item;
            }

            //申请失败
            System.Threading.ManualResetEvent synLock = synObjPoolUser.getSynLock();
            while (true)
            {
                // Reset clears a Set left over from an earlier wake-up, so WaitOne really blocks.
                synLock.Reset();
                userQueue.Enqueue(synObjPoolUser);
                // An item put back before Enqueue woke nobody, so look again before waiting.
                if (_objects.TryTake(out item)) return item;
                synLock.WaitOne();

                // If another caller takes the item first, TryTake fails and the wait starts again.
                if (_objects.TryTake(out item)) return item;
            }
        }

        public void PutObject(T item)
        {
            // The item is added before the waiters are woken, so a woken thread can take it from the bag.
            _objects.Add(item);
            SynObjPoolUser user = null;
            while (userQueue.TryDequeue(out user))
                user.getSynLock().Set();
        }
    }
}
