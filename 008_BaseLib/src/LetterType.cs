namespace BaseLib
{
    /// <summary>
    /// 公式字母类型
    /// </summary>
    public enum LetterType
    {
        /// <summary>
        /// 数字
        /// </summary>
        Number = 0,

        /// <summary>
        /// +-*/
        /// </summary>
        SimpleOperator,

        /// <summary>
        /// ()
        /// </summary>
        Function,

        /// <summary>
        /// 左括
        /// </summary>
        OpeningParenthesis,

        /// <summary>
        /// 右括
        /// </summary>
        ClosingParenthesis,

        /// <summary>
        /// 行情数据
        /// </summary>
        MarketData,

        /// <summary>
        /// 输入参数
        /// </summary>
        Paramter,

        /// <summary>
        /// 并且或者
        /// </summary>
        AndOr,
    }
}
