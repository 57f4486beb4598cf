/*
 * Serves the example client as its logger, notification and user-settings services, all on the
 * console. Logs and messages go to standard output with a prefix; each confirmation is answered
 * yes at once, and its callback runs before the raise method returns. Settings live only in memory
 * for the life of the process.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Examples.ProfilingClient
{
    /// <summary>
    /// The client's services, on the console: log, messages (answered "yes") and settings in memory.
    /// </summary>
    internal class ConsoleServices : ILoggerService, INotificationService, IUserSettingsService
    {
        /// <summary>
        /// Values are stored as object and GetLocalSetting casts them back, so reading a value as
        /// another type than the one stored throws InvalidCastException.
        /// </summary>
        private readonly Dictionary<string, object> _settings = new Dictionary<string, object>();

        public void Info(string message) => Console.WriteLine("log: " + message);

        public void Error(Exception exception) => Console.WriteLine("error: " + exception.Message);

        public void Error(string message) => Console.WriteLine("error: " + message);

        public void Error(Exception exception, string message) => Console.WriteLine($"error: {message}: {exception?.Message}");

        public void Warn(string message) => Console.WriteLine("warning: " + message);

        /// <summary>
        /// This class never raises these requests; its Raise methods write to the console instead.
        /// </summary>
        public IInteractionRequest NotificationRequest { get; } = new InteractionRequest<INotification>();

        public IInteractionRequest ConfirmationRequest { get; } = new InteractionRequest<IConfirmation>();

        public IInteractionRequest ConfirmationYesNoRequest { get; } = new InteractionRequest<IConfirmation>();

        public void RaiseNotification(INotification notification) => Console.WriteLine($"{notification.Title}: {notification.Content}");

        public void RaiseYesNoCancel(DetailedConfirmation confirmation) => RaiseConfirmation(confirmation);

        public void RaiseNotification(DetailedNotification notification)
        {
            Console.WriteLine($"{notification.Title}: {notification.Caption}");
            notification.Callback?.Invoke(notification);
        }

        public void RaiseConfirmation(DetailedConfirmation confirmation)
        {
            Console.WriteLine($"{confirmation.Title}: {confirmation.Caption} - yes");
            // Set before the callback so that the callback reads yes; RaiseYesNoCancel comes here
            // too, so it never answers no or cancel.
            confirmation.Confirmed = true;
            confirmation.Callback?.Invoke(confirmation);
        }

        /// <summary>
        /// A missing key gives default(T), such as null for a string or 0 for an int.
        /// </summary>
        public T GetLocalSetting<T>(string key) => _settings.TryGetValue(key, out var value) ? (T)value : default(T);

        public void SetLocalSetting<T>(string key, T value) => _settings[key] = value;

        public void DeleteLocalSetting(string key) => _settings.Remove(key);
    }
}
