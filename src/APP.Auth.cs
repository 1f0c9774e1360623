/*
 * Runs the startup access check by advancing the loader to 25, awaiting LoaderUrls, then setting
 * 50. It then reads Auth.acesso to set APP.StatusAcesso and show either the account view or the
 * login view, and finally calls VerificarAtualizacao(false).
 */
using Newtonsoft.Json;
using DalveDex.APP.classes;
using DalveDex.APP.classes.interfaces;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DalveDex.APP
{
    public static partial class Auth
    {
        public static async Task Check()
        {
            DalveDex.APP.classes.Visual.setProgressoLoader(25);
            await LoaderUrls();
            DalveDex.APP.classes.Visual.setProgressoLoader(50);
            if (Auth.acesso != null)
            {
                // Only status 1 grants access; this branch does not push the loader to 100.
                if (Auth.acesso?.status == 1)
                {
                    APP.StatusAcesso = true;
                    DalveDex.APP.classes.Visual.exibirConta();
                }
                else
                {
                    APP.StatusAcesso = false;
                    DalveDex.APP.classes.Visual.setProgressoLoader(100);
                    DalveDex.APP.classes.Visual.exibirLogin();
                }
            }
            else
            {
                // A null acesso ends the same way as a status other than 1.
                APP.StatusAcesso = false;
                DalveDex.APP.classes.Visual.setProgressoLoader(100);
                DalveDex.APP.classes.Visual.exibirLogin();
            }
            // This is reached on every path, whether or not access was granted.
            VerificarAtualizacao(false);
        }
    }
}
