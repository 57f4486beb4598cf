/*
 * View model contract for the task window. It exposes commands for the buttons, the page control,
 * the workflow states with the selected one, and window geometry such as height, position,
 * size-to-content and resize mode. It also offers three Prism interaction requests for
 * notifications, confirmations and yes/no/cancel prompts. Events let the view be hidden, activated
 * or resized, and report that the start page was navigated or the form loaded.
 */
using TalraLio.Module.TaskCreation.PageControl;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Client.Models;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;
using TalraLio.Now.Infrastructure;

namespace TalraLio.Module.TaskCreation.ViewModel
{
    public interface ITaskWindowViewModel
    {
        double ManualHeight { get; set; }

        /// <summary>
        /// HideView and ActivateView are parameterless Action events, unlike the other events,
        /// which use EventHandler.
        /// </summary>
        event Action HideView;

        event Action ActivateView;

        event EventHandler<StartPageNavigationEventArgs> StartPageNavigated;

        ICommand NextCommand { get; }

        ICommand BackCommand { get; }

        ICommand CloseCommand { get; }

        ICommand StateChangedCommand { get; }

        ICommand SaveAndCloseTaskCommand { get; }

        ICommand SaveFormTemplateCommand { get; }

        ICommand DragEnterCommand { get; }

        /// <summary>
        /// Gets a value indicating whether the dynamic encore form characteristic is enabled for this client.
        /// </summary>
        /// <value><c>true</c> if the dynamic encore form characteristic is enabled for this client; otherwise, <c>false</c>.</value>
        bool IsEncoreFormEnabled { get; }

        bool IsPrintingReady { get; }

        string BackButtonLabel { get; }

        string NextButtonLabel { get; }

        IPageControlViewModel PageViewControl { get; }

        bool GripResizeEnabled { get; }

        double CurrentFormHeight { get; set; }

        /// <summary>
        /// SizeToContent and ResizeMode are the WPF window enums, so the view model can switch the
        /// window between fitting its content and being resized by the user.
        /// </summary>
        SizeToContent SizeToContent { get; set;}

        ResizeMode ResizeMode { get; set;}

        ObservableCollection<IWorkflowStateViewModel> States { get; }

        IWorkflowStateViewModel SelectedState { get; }

        bool PreventCloseOnStateChange { get; set; }

        event EventHandler OnFormLoaded;

        event EventHandler TaskDetailPageResetWindowSize;

        int WindowPositionX { get; set;}

        int WindowPositionY { get; set;}

        bool ChangeWorkflowState(IWorkflowStateViewModel state);

        double Height { get; set; }

        double MaxHeight { get; set; }

        WindowState WindowState { get; set; }

        double GetScreenWorkingHeight();

        /// <summary>
        /// Takes the window's actual width and height as integers, matching the int type of
        /// WindowPositionX and WindowPositionY.
        /// </summary>
        void CheckWindowPosition(int actualWidth, int actualHeight);

        void NowFormLoaded();

        bool IsDisconnected { get; set; }

        Visibility Visibility { get; set; }

        INowContext Context { get; set; }

        IInteractionRequest NotificationRequest { get; }

        IInteractionRequest ConfirmationRequest { get; }

        IInteractionRequest YesNoCancelRequest { get; }

        bool IsLoading { get; set; }

        bool IsNotificationAllowed();
    }
}
