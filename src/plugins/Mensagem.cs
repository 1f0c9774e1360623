/*
 * Shows messages to the user either as modal Windows Forms message boxes or as toast notifications
 * from Notifications.Wpf. Alerta opens the box on a new thread so the caller isn't blocked, and
 * AlertaThread maps an icon name to a MessageBoxIcon. The NotificarWindows overloads try a toast
 * first and fall back to an icon-less Alerta box when that throws.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Notifications.Wpf;

namespace DalveDex.APP.plugins
{
    class Mensagem
    {
        public static void Alerta(string _icone, string _titulo, string _mensagem)
        {
            // The thread is started and never joined, so Alerta returns at once and the box stays
            // up independently of the caller.
            Thread TrabalhoExecutado = new Thread(() => AlertaThread(_icone, _titulo, _mensagem));
            TrabalhoExecutado.Start();
        }

        public static void AlertaThread(string icone, string titulo, string mensagem)
        {
            // Names match only in the exact capitalised or all-lower forms listed, with info as
            // the lower form of Information; any other text, including null, reaches the final
            // branch with no icon.
            if (icone == "Asterisk" || icone == "asterisk")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (icone == "Error" || icone == "error")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (icone == "Exclamation" || icone == "exclamation")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (icone == "Hand" || icone == "hand")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (icone == "Information" || icone == "info")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (icone == "None" || icone == "")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else if (icone == "Question" || icone == "question")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else if (icone == "Stop" || icone == "stop")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (icone == "Warning" || icone == "warning")
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
        public static void NotificarWindows(string _titulo, string _mensagem)
        {
            try
            {
                // The toast is shown on the calling thread, and any exception while creating or
                // showing it leads to the message-box fallback.
                var notificationManagerW10 = new NotificationManager();
                notificationManagerW10.Show(new NotificationContent
                {
                    Title = _titulo,
                    Message = _mensagem,
                    Type = NotificationType.Information
                });

            }
            catch
            {
                // The fallback's own exceptions are swallowed, so this method never throws.
                try
                {
                    Alerta("None", _titulo, _mensagem);
                }
                catch { }
            }
        }

        public static void NotificarWindows(string _titulo, string _mensagem, string _tipo)
        {
            NotificationType _t;

            try
            {
                // Type matching ignores case; a null _tipo throws on ToLower and goes straight to
                // the message-box fallback.
                if(_tipo.ToLower() == "success")
                {
                    _t = NotificationType.Success;
                }
                else if(_tipo.ToLower() == "error")
                {
                    _t = NotificationType.Error;
                }
                else if (_tipo.ToLower() == "warning")
                {
                    _t = NotificationType.Warning;
                }
                else
                {
                    _t = NotificationType.Information;
                }

                // The toast runs on its own thread, so exceptions inside it are not caught by this
                // try; only failures before the thread starts reach the fallback.
                Thread TrabalhoExecutado = new Thread(() =>
                {
                    var notificationManagerW10 = new NotificationManager();
                    notificationManagerW10.Show(new NotificationContent
                    {
                        Title = _titulo,
                        Message = _mensagem,
                        Type = _t
                    });
                });
                TrabalhoExecutado.Start();

            }
            catch
            {
                try
                {
                    Alerta("None", _titulo, _mensagem);
                }
                catch { }
            }
        }
    }
}
