// TEMPORARY placeholders so BaseLib's method bodies can be compiled: the helper on the logic files replaces
// each with the real class and deletes this file. Never lands on main.
namespace BaseLib { public class MarketInfoDisplay { public StockInfo backInfo; } public class StartegyDetailInfo {} }
namespace StockCNLib { public static class StockInit {} }
