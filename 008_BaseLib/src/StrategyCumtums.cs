using System;

namespace BaseLib
{
    /// <summary>
    /// 指标（砝码）定义，从指标目录的 xml 文件反序列化
    /// </summary>
    [Serializable]
    public class StrategyCumtums
    {
        public string Name { get; set; }
        public string DrawName { get; set; }
        public string UpName { get; set; }
        public string UpNameTW { get; set; }
        public string UpNameEn { get; set; }
        public string Des { get; set; }
        public string DesTW { get; set; }
        public string DesEn { get; set; }
        public string DrawPos { get; set; }
        public string IsMainFlag { get; set; }
        public string DefaultFlag { get; set; }
        public string SelFlag { get; set; }
        public int Order { get; set; }
    }
}
