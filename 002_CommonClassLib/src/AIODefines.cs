namespace CommonClassLib
{
    /// <summary>
    /// Separators of the network records: fields are split by '@' (records of a list by '^').
    /// </summary>
    public class AIODefines
    {
        public const char Split = '@';
    }

    public class VarConst
    {
        public const string NetDataSplit = "@";
        public const char NetDataSplitChar = '@';
    }
}
