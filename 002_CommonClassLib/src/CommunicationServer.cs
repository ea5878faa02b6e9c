namespace CommonClassLib
{
    /// <summary>
    /// The base of a communication server that is no TCP client of ClientConnectionBase: the program's domestic
    /// futures front (CommunicationServer_CITT), which talks through the futures API's trader and market-data
    /// objects. Its subclass holds its own state and calls nothing of the base.
    /// </summary>
    public class CommunicationServer
    {
    }
}
