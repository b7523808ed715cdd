/*
 * Holds a global context and a help entry as a pair of strings, set once through the constructor
 * and exposed read-only; neither value is checked, so either may be null.
 */
namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    public class HelpCommandParameter
    {
        private readonly string _globalContext;
        private readonly string _helpEntry;

        public HelpCommandParameter(string globalContext, string helpEntry)
        {
            _globalContext = globalContext;
            _helpEntry = helpEntry;
        }

        public string GlobalContext
        {
            get
            {
                return _globalContext;
            }
        }

        public string HelpEntry
        {
            get
            {
                return _helpEntry;
            }
        }
    }
}
