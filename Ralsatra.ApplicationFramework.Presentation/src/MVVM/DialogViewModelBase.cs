/*
 * Gives every dialog a close command that takes the chosen MessageBoxResult: executing it stores
 * the result in DialogResult and then calls the subclass hook, and its can-execute check is passed
 * to the subclass as well. Close() only calls OnDialogClosed, which the modal and non-modal
 * subclasses implement, and once the view loads, focus is requested for the element bound to the
 * close command. The event args carry the command whose bound element should receive focus.
 */
using System;
using Microsoft.Practices.Unity;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.Commands;


namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    public abstract partial class DialogViewModelBase : ViewModelBase
    {
        private RalsatraParameterCommand<MessageBoxResult> closeCommand;
        private MessageBoxResult dialogResult;
 
        protected DialogViewModelBase(IUnityContainer container) : base(container)
        {
            // Starts as None, so a dialog ended through Close() without running the command
            // reports None.
            DialogResult = MessageBoxResult.None;

            CreateLocalCommands();
        }

        private void CreateLocalCommands()
        {  
            closeCommand 
                = new RalsatraParameterCommand<MessageBoxResult>(this, OnCloseCommandExecuteInner, OnCloseCommandCanExecuteInner);
        }

        protected override void ReevaluateCommandsCanExecute()
        {
            base.ReevaluateCommandsCanExecute();

            // Lets the close command's enabled state follow each reevaluation done by the base
            // class.
            CloseCommand.RaiseCanExecuteChanged();
        }

        public RalsatraParameterCommand<MessageBoxResult> CloseCommand
        {
            get { return closeCommand; }
        }

        public MessageBoxResult DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; }
        }

        private void OnCloseCommandExecuteInner(MessageBoxResult result)
        {
            // Stored before the hook runs, so a hook that ends the dialog already sees the chosen
            // result, which ModalDialogViewModelBase returns from ShowModal.
            DialogResult = result;
            OnCloseCommandExecute(result);
        }

        private bool OnCloseCommandCanExecuteInner(MessageBoxResult result)
        {
            return OnCloseCommandCanExecute(result);
        }



        protected abstract void OnCloseCommandExecute(MessageBoxResult result);


        protected abstract bool OnCloseCommandCanExecute(MessageBoxResult result);



        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public void Close()
        {
            OnDialogClosed();
        }


        protected abstract void OnDialogClosed();

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();

            // request focus for the element bound to the close command when the dialog shows
            RequestFocusForBoundCommand(CloseCommand);
        }

    }

    public class FocusForBoundCommandRequestedEventArgs : EventArgs
    {
        public FocusForBoundCommandRequestedEventArgs(System.Windows.Input.ICommand command)
        {
            Command = command;
        }

        public System.Windows.Input.ICommand Command { get; private set; }
    }
}
