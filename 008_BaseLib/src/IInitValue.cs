/*
 * Lets a type fill in its own values when SetValue is called.
 */
namespace BaseLib
{
    public interface IInitValue {
        void SetValue();
    }
}
