/*
 * Logs a user into the shared global logon state for the console terminal. Processar_Comando first
 * reads the optional -u and -p arguments and turns the -p value into a plain password. It then
 * takes a connection from GlobalUtil.CALTARIXAdmin, prompts for anything still blank, and loads
 * the user by login through clsUsuario. A successful load stores that user in
 * GlobalUtil.Logon.Usuario_Logado and opens a session through GlobalUtil.Sessao. Any failure
 * clears that user and both fields, and every path that got a connection tries to close it with
 * rollback.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;

namespace JalvoTra.Objetos {
    public class Cmd_caltarix_logon : Cmd_Base {
        /// <summary>
        /// Comando <span class="caltarix_co">caltarix-logon</span>
        /// </summary>
        private string cntComando = "caltarix-logon";
        /// <summary>
        /// Login and plain password are instance fields. After a successful logon they keep their
        /// values; each failed attempt empties them.
        /// </summary>
        private string myUser = string.Empty;
        private string myPass = string.Empty;

        public void Processar_Comando(List<string> argumentos) {
            try {
                string sSenhaCifrada = null;
                // Every argument is read before anything is decrypted, so -u may come before or
                // after -p. A flag in the last position makes argumentos[i+1] throw, and the catch
                // below reports that as a syntax error.
                for (int i = 0; i < argumentos.Count; i++) {
                    if (argumentos[i] == "-u")
                        myUser = argumentos[i+1];
                    else if (argumentos[i] == "-p")
                        sSenhaCifrada = argumentos[i+1];
                }
                if (sSenhaCifrada != null) {
                    // The key is built from the lowercased login given with -u, so the -p value
                    // depends on that login. An exception from decryption also ends in the syntax
                    // error and help text.
                    CALTARIX.Std.Criptografia cpe = new CALTARIX.Std.Criptografia($"{myUser.ToLower()}*=");
                    myPass = cpe.Descriptografar(sSenhaCifrada, CipherMode.ECB);
                }
            }
            catch {
                Util.Exibir_Erro(Idiomas.Idioma.SintaxeError);
                Exibir_Help(cntComando);
                return;
            }

            EVRANO.ConexaoSqlClient cn = null;
            try {
                cn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // Logon goes ahead only when no user is set yet; otherwise the command just
                // reports that someone is already logged in.
                if (GlobalUtil.Logon.Usuario_Logado == null) {
                    if (string.IsNullOrWhiteSpace(myUser)) {
                        Console.Write($"{Idiomas.Idioma.User} ");
                        myUser = Console.ReadLine();
                    }
                    if (string.IsNullOrWhiteSpace(myPass)) {
                        Console.Write($"{Idiomas.Idioma.Pass} ");
                        myPass = Util.Pegar_Password();
                        Console.WriteLine();
                    }

                    // A value still blank after prompting, such as an empty line typed at the
                    // login prompt, ends the attempt before any lookup is made.
                    if (string.IsNullOrWhiteSpace(myUser) || string.IsNullOrWhiteSpace(myPass)) {
                        cn.Fechar_e_Rollback();
                        myUser = string.Empty;
                        myPass = string.Empty;
                        GlobalUtil.Logon.Usuario_Logado = null;
                        Util.Exibir_Erro(Idiomas.Idioma.ErroLogon);
                        return;
                    }

                    // The user object is bound to cn. Carregar_Por_Login decides success from the
                    // login and password set on it just below.
                    GlobalUtil.Logon.Usuario_Logado = new clsUsuario(cn);
                    GlobalUtil.Logon.Usuario_Logado.Nome_Login = myUser;
                    GlobalUtil.Logon.Usuario_Logado.Senha = myPass;

                    if (GlobalUtil.Logon.Usuario_Logado.Carregar_Por_Login()) {
                        // A session is opened only after a successful load. It gets the same
                        // connection, the local host name, and the fixed null and true arguments.
                        GlobalUtil.Sessao.Criar_Sessao(cn, null, true, Dns.GetHostName());
                        Console.WriteLine();
                        Util.Exibir_Texto(ConsoleColor.Green, $"**** Bem-Vindo ao terminal CALTARIXCloud ****");
                        Util.Exibir_Texto(ConsoleColor.Green, $"Agente: {GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome} ({GlobalUtil.Logon.Usuario_Logado.Funcionario.Email_Comercial})");
                        Util.Exibir_Texto(ConsoleColor.Green, $"ID de Sessão: {GlobalUtil.Sessao.Sessao_Atual.ID}");
                        Console.WriteLine();
                    }
                    else {
                        myUser = string.Empty;
                        myPass = string.Empty;
                        GlobalUtil.Logon.Usuario_Logado = null;
                        Util.Exibir_Erro(Idiomas.Idioma.ErroLogon);
                    }
                }
                else {
                    Util.Exibir_Erro(Idiomas.Idioma.UsuarioJaLogado);
                }
                cn.Fechar_e_Rollback();
            }
            catch (Exception ex) {
                // cn is still null when Pegar_Conexao throws. The inner catch swallows that error,
                // or any error from closing, so the original exception is the one shown.
                try { cn.Fechar_e_Rollback(); }
                catch { }
                Util.Exibir_Erro(ex);
            }
        }
    }
}
