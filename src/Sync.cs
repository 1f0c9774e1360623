/*
 * Entry point: builds the main, loader and sign-in forms up front, then runs the message loop with
 * the loader as the context's main form, so the loop ends when that form closes unless
 * AppControl.MainForm is reassigned first.
 */
using System;
using System.Windows.Forms;

namespace DalveDex
{
    static class Sync
    {
        public static ApplicationContext AppControl;
        public static FormPrincipal FormPrincipal;
        public static FormLoader FormLoader;
        public static FormEntrar FormEntrar;
        public static FormRegistro FormRegistro;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormPrincipal = new FormPrincipal();
            FormLoader = new FormLoader();
            FormEntrar = new FormEntrar();
            AppControl = new ApplicationContext(FormLoader);
            Application.Run(AppControl);
        }
    }
}
