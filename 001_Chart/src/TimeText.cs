/*
 * Holds the chart's display strings as settable properties, each with an English or empty default
 * that the host can replace.
 */
namespace Chart
{
    /// <summary>
    /// Texts of KTime. In titles, {Code}, {Name} and {Days} are replaced by the instrument code,
    /// name and the number of days shown.
    /// </summary>
    public class TimeText
    {
        public string Title { get; set; } = "{Code}   {Days}D";
        public string Title_Main { get; set; } = "";
        public string Title_TradedVol { get; set; } = "Vol";
        public string Text_CrossBox_Time { get; set; } = "Time";
        public string Text_CrossBox_Price { get; set; } = "Price";
        public string Text_CrossBox_UpdownRange { get; set; } = "Change";
        public string Text_CrossBox_UpdownRatio { get; set; } = "Change%";
        public string Text_CrossBox_TradedVol { get; set; } = "Vol";
        public string Text_CrossBox_AvgPrice { get; set; } = "Avg";
        public string Text_CrossBox_Hold { get; set; } = "Hold";
        public string Text_OrderBox_Delete_Confirm_Title { get; set; } = "";
        /// <summary>
        /// Empty by default, so the delete confirmation box shows no title or text until these are
        /// set.
        /// </summary>
        public string Text_OrderBox_Delete_Confirm_Text { get; set; } = "";
        public string Text_Order_Unit { get; set; } = "";
        /// <summary>
        /// Appended right after the volume on position labels, as Text_Order_Unit is on order
        /// labels; empty adds no unit.
        /// </summary>
        public string Text_Position_Unit { get; set; } = "";
        /// <summary>
        /// Any character above 127 here makes DrawPositions pass language 1 to working-order
        /// labels, else -1.
        /// </summary>
        public string Text_Position_Long { get; set; } = "Long";
        public string Text_Position_Short { get; set; } = "Short";
        public string Text_Position_Net { get; set; } = "Net";
    }
}
