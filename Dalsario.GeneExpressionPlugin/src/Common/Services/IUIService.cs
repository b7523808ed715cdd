/*
 * Declares UI helpers: a style lookup by name, two fixed button styles, and an awaitable step for
 * processing pending events.
 */
using System.Windows;
using System.Threading.Tasks;

namespace Dalsario.GeneExpressionPlugin.Common.Services
{
    public interface IUIService
    {
		Style FindResource(string styleName);
		Style GetValidButtonStylePB19();
		Style GetInvalidButtonStylePB19();
		Task DoEventsAsync();
    }
}
