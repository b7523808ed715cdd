/*
 * Declares UI helpers that return WPF styles, looked up by name or fixed, plus an awaitable
 * DoEventsAsync call.
 */
using System.Windows;
using System.Threading.Tasks;

namespace Dalsario.TargetDetectionPlugin.Common.Services
{
    public interface IUIService
    {
        Style FindResource(string styleName);
        Style GetValidButtonStylePB19();
        Style GetInvalidButtonStylePB19();
        Task DoEventsAsync();
    }
}
