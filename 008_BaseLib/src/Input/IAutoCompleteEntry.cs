/*
 * Lets an entry expose the strings that an autocomplete lookup matches against.
 */
namespace BaseLib.Input
{
    public interface IAutoCompleteEntry
    {
        string[] MatchStrings { get; }
        
    }
}
