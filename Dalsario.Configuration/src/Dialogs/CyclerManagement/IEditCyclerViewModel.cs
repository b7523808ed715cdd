/*
 * Declares the view model contract for editing a cycler registration: ShowDialog takes the
 * selected registration and returns a MessageBoxResult, and CloseCommand takes a MessageBoxResult
 * parameter.
 */
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.Configuration.Dialogs.CyclerManagement
{
  public interface IEditCyclerViewModel : IViewModel
  {
    MessageBoxResult ShowDialog(CyclerRegistration selectedCycler);

    RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; }

    CyclerRegistration EditingCycler { get; }
  }
}
