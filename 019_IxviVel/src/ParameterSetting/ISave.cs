/*
 * Internal contract pairing a boolean Check with a void Save.
 */
using BaseLib;

namespace IxviVel.ParameterSetting
{
    internal interface ISave
    {
        bool Check();
        void Save();
    }
}
