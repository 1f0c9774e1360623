// Stand-in for the Notifications.Wpf toast library, which no registry here serves and whose WPF
// does not run under Mono. Only the members that plugins.Mensagem calls: a notification is printed
// on one line of standard output instead of shown as a toast.
using System;

namespace Notifications.Wpf
{
    public enum NotificationType
    {
        Information,
        Success,
        Warning,
        Error
    }

    public class NotificationContent
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public NotificationType Type { get; set; }
    }

    public class NotificationManager
    {
        public void Show(object content)
        {
            var notificacao = (NotificationContent)content;
            Console.WriteLine("[" + notificacao.Type + "] " + notificacao.Title + ": " + notificacao.Message.Replace("\n", " "));
        }
    }
}
