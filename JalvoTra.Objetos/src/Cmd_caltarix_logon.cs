/*
 * Handles the caltarix-logon console command, which signs a user into the global logon state.
 * Login and password come from -u and -p, with the -p value decrypted, or are typed at prompts
 * when they are missing. The credentials are checked by loading a clsUsuario through a pooled
 * connection. On success a session is created and a green welcome banner shows the agent name,
 * business email and session ID. Every failure, and an existing logon, is reported through
 * Util.Exibir_Erro, and the connection is closed with rollback before the method returns.
 */
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;

namespace JalvoTra.Objetos
{
    public class Cmd_caltarix_logon : Cmd_Base
    {
        #region "Membros"
        private string cntComando = "caltarix-logon";
        /// <summary>
        /// Kept between calls on this instance: after a successful logon the login stays filled in,
        /// while every failed attempt resets both fields to empty.
        /// </summary>
        private string myUser = string.Empty;
        private string myPass = string.Empty;
        #endregion

        #region "Subrotinas"
        public void Processar_Comando(List<string> argumentos)
        {
            try
            {
                string senhaCifrada = null;
                // Flags are matched exactly and may appear in any order; the value is whatever
                // follows the flag. If -u or -p is the last argument, the index goes past the list
                // and the exception lands in the syntax-error catch.
                for (int i = 0; i < argumentos.Count; i++)
                {
                    if (argumentos[i] == "-u")
                    {
                        myUser = argumentos[i + 1];
                    }
                    else if (argumentos[i] == "-p")
                    {
                        senhaCifrada = argumentos[i + 1];
                    }
                }

                if (senhaCifrada != null)
                {
                    // Decryption happens only after the whole loop, so the login from -u is known
                    // even when it comes after -p. The key is the lowercased login plus a fixed
                    // suffix, and ECB mode is passed explicitly.
                    var cryp = new CALTARIX.Criptografia(myUser.ToLower() + "*=");
                    myPass = cryp.Descriptografar(senhaCifrada, CipherMode.ECB);
                }
            }
            catch
            {
                Util.Exibir_Erro(Idiomas.Idioma.SintaxeError);
                Exibir_Help(cntComando);
                return;
            }

            CALTARIX.ConexaoSqlClient cnt = null;
            try
            {
                cnt = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // When a user is already stored, none of the prompting or loading runs; the
                // command only reports UsuarioJaLogado.
                if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado == null)
                {
                    if (string.IsNullOrWhiteSpace(myUser))
                    {
                        Console.Write(Idiomas.Idioma.User + " ");
                        myUser = Console.ReadLine();
                    }

                    if (string.IsNullOrWhiteSpace(myPass))
                    {
                        Console.Write(Idiomas.Idioma.Pass + " ");
                        myPass = Util.Pegar_Password();
                        Console.WriteLine();
                    }

                    // Whitespace-only input counts as missing. The connection is closed here
                    // because this return skips the close at the end of the try.
                    if (string.IsNullOrWhiteSpace(myUser) || string.IsNullOrWhiteSpace(myPass))
                    {
                        cnt.Fechar_e_Rollback();
                        myUser = string.Empty;
                        myPass = string.Empty;
                        BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = null;
                        Util.Exibir_Erro(Idiomas.Idioma.ErroLogon);
                        return;
                    }

                    // The password is assigned to the object in plain form, as decrypted or typed.
                    // Carregar_Por_Login returns false when the login does not match.
                    BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = new clsUsuario(cnt);
                    BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Nome_Login = myUser;
                    BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Senha = myPass;

                    if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Carregar_Por_Login())
                    {
                        // The session is created on the same connection used to load the user,
                        // with the machine name from Dns.GetHostName.
                        BriveVan.Global.GlobalUtil.Sessao.Criar_Sessao(cnt, null, true, Dns.GetHostName());
                        Console.WriteLine();
                        Util.Exibir_Texto(ConsoleColor.Green, "**** Bem-Vindo ao terminal CALTARIXCloud ****");
                        Util.Exibir_Texto(ConsoleColor.Green, "Agente: " + BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome + " (" + BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario.Email_Comercial + ")");
                        Util.Exibir_Texto(ConsoleColor.Green, "ID de Sessão: " + BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                        Console.WriteLine();
                    }
                    else
                    {
                        // A failed load leaves no partial user behind: the global user is reset to
                        // null, so a later call prompts again.
                        myUser = string.Empty;
                        myPass = string.Empty;
                        BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = null;
                        Util.Exibir_Erro(Idiomas.Idioma.ErroLogon);
                    }
                }
                else
                {
                    Util.Exibir_Erro(Idiomas.Idioma.UsuarioJaLogado);
                }

                // This close runs on the success, failure and already-logged-in paths alike.
                cnt.Fechar_e_Rollback();
            }
            catch (Exception ex)
            {
                try
                {
                    // cnt is null if Pegar_Conexao itself threw. The empty catch keeps a close
                    // failure from hiding the exception reported below.
                    cnt.Fechar_e_Rollback();
                }
                catch
                {
                }

                Util.Exibir_Erro(ex);
            }
        }
        #endregion
    }
}
