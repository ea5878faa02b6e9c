/*
 * Generic event signature that carries order changes of item type T.
 */
namespace BaseLib
{
    public delegate void OrderChangedEventHandler<T>(object sender, OrderChangedEventArgs<T> e);
}
