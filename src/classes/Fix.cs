/*
 * Static helpers that inspect a dynamic response object, each answering one yes-or-no question
 * about a field it may or may not contain. Most of them wrap the member access in try/catch, so
 * any exception while reading the members, such as a binder error or a null in the path, turns
 * into false rather than reaching the caller. StringUrl tests whether a value is an absolute URI
 * string, and FixTimeFromMinutes turns a minute count into hours and minutes text. The methods
 * share no state and can be called in any order.
 */
using System;

namespace DalveDex.APP.classes
{
    class Fix
    {
        public static bool FixAlerta(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // The alert counts only when the flag compares equal to true and all three of
                // icone, titulo and mensagem are present with non-empty text; any one empty gives
                // false.
                if (resposta.alerta == true)
                {
                    if (resposta.mensagem.icone.ToString().Length > 0 && resposta.mensagem.titulo.ToString().Length > 0 && resposta.mensagem.mensagem.ToString().Length > 0)
                    {
                        retorno = true;
                    }
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        public static bool FixMensagemUrl(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // Any non-empty text passes here; whether it is a well-formed URL is left to
                // StringUrl.
                if (resposta.mensagem.url.ToString().Length > 0)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        public static bool FixControle(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // Only checks that controle renders to non-empty text, whatever its type or value.
                if (resposta.controle.ToString().Length > 0)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        public static bool FixStatus(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                if (resposta.status == true)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        public static bool FixBloqueio(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                if (resposta.bloqueio == true)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        public static bool FixAtualizacao(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // The null-conditional operators stop before ToString is called on a null response
                // or null atualizacao field.
                if (resposta?.atualizacao?.ToString().Length > 0)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        public static bool FixAguardar(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // Strictly positive: an aguardar of 0 or a negative number gives false.
                if (resposta.aguardar > 0)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        internal static bool StringUrl(dynamic urlString)
        {
            try
            {
                // UriKind.Absolute requires a scheme, so a relative path such as "/pagina" fails.
                if (Uri.IsWellFormedUriString(urlString?.ToString(), UriKind.Absolute))
                {
                    return true;
                }
            }
            catch
            {
                // On an exception the raw value is shown to the user in a message box before false
                // is returned.
                System.Windows.Forms.MessageBox.Show(urlString);
            }
            return false;
        }
        public static string FixTimeFromMinutes(int _minutos)
        {
            // Hours, then the minutes left over: 125 gives "02:05".
            int valMinutos = _minutos / 60;
            int valSegundos = _minutos % 60;
            // D2 pads to at least two digits but never truncates, so 6000 minutes gives "100:00".
            return String.Format("{0}:{1}", valMinutos.ToString("D2"), valSegundos.ToString("D2"));
        }
        internal static bool FixStatusPlano(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // Reads the status nested under plano, so a response without plano falls into the
                // catch.
                if (resposta.plano.status == true)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
        internal static bool FixListaArquivos(dynamic resposta)
        {
            bool retorno = false;
            try
            {
                // Only an id greater than zero counts; 0 or negative ids give false.
                if (resposta.lista.id > 0)
                {
                    return true;
                }
                return retorno;
            }
            catch (Exception erro)
            {
                retorno = false;
            }
            return retorno;
        }
    }
}
