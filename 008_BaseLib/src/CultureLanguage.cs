/*
 * Lists interface languages as integers 0 to 6. Because aliases share a value, Enum.ToString on a
 * shared value may return any of its names.
 */
namespace TelnoRio.Common
{
    /// <summary>
    /// 界面语言。版本间同一语言用过多个名字，同名的值相同。
    /// </summary>
    public enum CultureLanguage
    {
        SimpleChinese = 0,
        Chinese = SimpleChinese,
        zh_CN = SimpleChinese,

        TraditionalChinese = 1,
        Taiwan = TraditionalChinese,
        TW = TraditionalChinese,
        zh_TW = TraditionalChinese,
        zh_tw = TraditionalChinese,
        繁體中文 = TraditionalChinese,

        English = 2,
        EN = English,

        EnglishSimple = 3,
        亚洲英文 = 4,
        Japanese = 5,
        Anconia = 6,
    }
}
