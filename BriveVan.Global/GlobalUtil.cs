using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BriveVan.Global
{
    /// <summary>
    /// State and services shared by every program and library of the system: the program's
    /// title and build, the keys of the components, the logon, the session, the busy state and
    /// the messages. The programs fill it at start; the libraries read it.
    /// </summary>
    public static partial class GlobalUtil
    {
        #region Programa

        /// <summary>
        /// Shown as the caption of every message box and recorded as the module of the session.
        /// </summary>
        public static string Titulo_Sistema { get; set; } = string.Empty;

        /// <summary>
        /// Set by each program at start, before Compilacao is read.
        /// </summary>
        public static DateTime Data_Compilacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The build text shown on the login screens and recorded with the session, in the form
        /// the programs use: "BUILD: 30/09/2025 15:00".
        /// </summary>
        public static string Compilacao
        {
            get { return "BUILD: " + Data_Compilacao.ToString("dd/MM/yyyy HH:mm"); }
        }

        public static string Assembly_ProductTitle { get; private set; } = string.Empty;
        public static string Assembly_Company { get; private set; } = string.Empty;
        public static string Assembly_Copyright { get; private set; } = string.Empty;

        /// <summary>
        /// Reads the product, company and copyright of the program's assembly. An assembly with
        /// no product attribute gives its own name as the product.
        /// </summary>
        public static void Carregar_Assembly_Info(Assembly objAssembly)
        {
            AssemblyProductAttribute objProduto = (AssemblyProductAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(AssemblyProductAttribute));
            AssemblyCompanyAttribute objEmpresa = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(AssemblyCompanyAttribute));
            AssemblyCopyrightAttribute objCopyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(AssemblyCopyrightAttribute));

            Assembly_ProductTitle = objProduto == null || string.IsNullOrWhiteSpace(objProduto.Product) ? objAssembly.GetName().Name : objProduto.Product;
            Assembly_Company = objEmpresa == null ? string.Empty : objEmpresa.Company;
            Assembly_Copyright = objCopyright == null ? string.Empty : objCopyright.Copyright;
        }

        #endregion

        #region Chaves

        /// <summary>
        /// The file in each program's folder that holds the keys of the components and the
        /// connection to the CALTARIX Admin server.
        /// </summary>
        public const string cntArquivo_Chaves = "keys.xml";

        public static string ChillKey { get; private set; } = string.Empty;
        public static string AzureKey { get; private set; } = string.Empty;
        public static string GalnoNor_User { get; private set; } = string.Empty;
        public static string GalnoNor_Pass { get; private set; } = string.Empty;

        private static bool myChaves_Carregadas;

        /// <summary>
        /// Loads the keys from keys.xml in sPasta. Returns null when they were read, else the
        /// error, which the programs show before they stop.
        /// </summary>
        public static Exception LoadKeys(string sPasta)
        {
            try
            {
                XElement objRaiz = XDocument.Load(Path.Combine(sPasta, cntArquivo_Chaves)).Root;

                ChillKey = Ler_Chave(objRaiz, "ChillKey");
                AzureKey = Ler_Chave(objRaiz, "AzureKey");
                GalnoNor_User = Ler_Chave(objRaiz, "GalnoNor_User");
                GalnoNor_Pass = Ler_Chave(objRaiz, "GalnoNor_Pass");

                XElement objAdmin = objRaiz.Element("CALTARIXAdmin");
                if (objAdmin != null)
                {
                    CALTARIXAdmin.SQL_Servidor = (string)objAdmin.Attribute("Servidor") ?? string.Empty;
                    CALTARIXAdmin.SQL_Banco_Dados = (string)objAdmin.Attribute("BancoDados") ?? string.Empty;
                    CALTARIXAdmin.SQL_Usuario = (string)objAdmin.Attribute("Usuario") ?? string.Empty;
                    CALTARIXAdmin.SQL_Senha = (string)objAdmin.Attribute("Senha") ?? string.Empty;
                }

                myChaves_Carregadas = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Reads the keys from the program's folder when the program has not read them; the
        /// main program reads them only when it first needs the admin connection.
        /// </summary>
        internal static Exception Garantir_Chaves()
        {
            return myChaves_Carregadas ? null : LoadKeys(AppDomain.CurrentDomain.BaseDirectory);
        }

        private static string Ler_Chave(XElement objRaiz, string sNome)
        {
            XElement objChave = objRaiz.Element(sNome);
            return objChave == null ? string.Empty : objChave.Value.Trim();
        }

        /// <summary>
        /// The programs hand the unlock code of the third-party components here at start. No
        /// component of this build takes such a code, so nothing is unlocked: the result is false.
        /// </summary>
        public static bool Desbloquear(string sCodigo)
        {
            return false;
        }

        /// <summary>
        /// The CALTARIX Admin database: the contracts, the licence pool, the hosts and the
        /// dictionaries shared by every customer. Its connection is read from keys.xml.
        /// </summary>
        public static partial class CALTARIXAdmin
        {
            internal static string SQL_Servidor { get; set; } = string.Empty;
            internal static string SQL_Banco_Dados { get; set; } = string.Empty;
            internal static string SQL_Usuario { get; set; } = string.Empty;
            internal static string SQL_Senha { get; set; } = string.Empty;
        }

        /// <summary>
        /// The D4Sign account, read from the parameters of the company at logon.
        /// </summary>
        public static class D4Sign
        {
            public static string CryptKey { get; set; } = string.Empty;
            public static string TokenAPI { get; set; } = string.Empty;
            public static string URL_Base { get; set; } = string.Empty;
        }

        #endregion

        #region Trabalho

        /// <summary>
        /// The busy state of the program. While it is on, the wait cursor is shown; the message
        /// boxes drop it while they are up.
        /// </summary>
        public static class Trabalho
        {
            public const string TituloDefault = "Por Favor, Aguarde";
            public const string AvisoDefault = "Carregando...";

            public static bool Trabalhando { get; private set; }

            /// <summary>
            /// The notice of the work under way.
            /// </summary>
            private static string myAviso = string.Empty;

            /// <summary>
            /// Starts the busy state with the default notice. exibirMensagemInformativa asks for
            /// the wait form of the main window, which this library does not hold.
            /// </summary>
            public static void Iniciar(bool exibirMensagemInformativa = true)
            {
                Trabalhando = true;
                myAviso = AvisoDefault;
                Progresso.Descansar();
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
            }

            public static void Atualizar_Aviso(string sAviso, bool bForcarDoEvents)
            {
                myAviso = sAviso.Trim();
                if (bForcarDoEvents) Application.DoEvents();
            }

            /// <summary>
            /// Ends the busy state; it may be called when no work was started.
            /// </summary>
            public static void Descansar()
            {
                Progresso.Descansar();
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Arrow;
                Application.DoEvents();
                Trabalhando = false;
            }

            public static class Progresso
            {
                public static int Progresso_Atual { get; private set; }

                private static int myMaximo;

                /// <summary>
                /// Starts the busy state with a count from 0 to iMaximo.
                /// </summary>
                public static void Iniciar(int iMaximo, bool bExibir_WaitForm = false)
                {
                    Trabalho.Iniciar(bExibir_WaitForm);
                    myMaximo = iMaximo;
                }

                public static void Incrementar()
                {
                    Progresso_Atual = checked(Progresso_Atual + 1);
                    Application.DoEvents();
                }

                public static void Descansar()
                {
                    Progresso_Atual = 0;
                    myMaximo = 0;
                }
            }
        }

        #endregion

        #region Mensagem

        /// <summary>
        /// Message boxes for the libraries, which hold no screens. A program that shows its own
        /// boxes handles the Executar_ events; without a handler a standard box is shown.
        /// </summary>
        public static class Mensagem
        {
            /// <summary>
            /// The answers of a box, one for each DialogResult.
            /// </summary>
            public enum WindowsDialogResult
            {
                None,
                OK,
                Cancel,
                Abort,
                Retry,
                Ignore,
                Yes,
                No
            }

            public class Exibir_Mensagem_EventArgs : EventArgs
            {
                public string Mensagem { get; }

                /// <summary>
                /// The control the box belongs to, or null.
                /// </summary>
                public object Parent { get; }

                /// <summary>
                /// The answer; the handler of a question sets it.
                /// </summary>
                public WindowsDialogResult Retorno { get; set; } = WindowsDialogResult.None;

                public Exibir_Mensagem_EventArgs(string sMensagem, object parent)
                {
                    Mensagem = sMensagem;
                    Parent = parent;
                }
            }

            public static event EventHandler<Exibir_Mensagem_EventArgs> Executar_Exibir_Aviso;
            public static event EventHandler<Exibir_Mensagem_EventArgs> Executar_Exibir_Informacao;
            public static event EventHandler<Exibir_Mensagem_EventArgs> Executar_Exibir_Erro;
            public static event EventHandler<Exibir_Mensagem_EventArgs> Executar_Exibir_Pergunta_Sim_Nao;

            public static void Exibir_Aviso(string sMensagem, object parent = null)
            {
                _Exibir(Executar_Exibir_Aviso, sMensagem, parent, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            public static void Exibir_Informacao(string sMensagem, object parent = null)
            {
                _Exibir(Executar_Exibir_Informacao, sMensagem, parent, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            public static void Exibir_Erro(string sMensagem, object parent = null)
            {
                _Exibir(Executar_Exibir_Erro, sMensagem, parent, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            public static WindowsDialogResult Exibir_Pergunta_Sim_Nao(string sMensagem, object parent = null)
            {
                return _Exibir(Executar_Exibir_Pergunta_Sim_Nao, sMensagem, parent, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            private static WindowsDialogResult _Exibir(EventHandler<Exibir_Mensagem_EventArgs> objExecutar, string sMensagem, object parent, MessageBoxButtons eBotoes, MessageBoxIcon eIcone)
            {
                if (objExecutar != null)
                {
                    Exibir_Mensagem_EventArgs objArgs = new Exibir_Mensagem_EventArgs(sMensagem, parent);
                    objExecutar(null, objArgs);
                    return objArgs.Retorno;
                }

                // The wait cursor is dropped while the box is up and brought back afterwards when
                // the work is still under way.
                if (Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = false;
                    Cursor.Current = Cursors.Arrow;
                }

                DialogResult eRetorno = MessageBox.Show(parent as IWin32Window, sMensagem, Titulo_Sistema, eBotoes, eIcone);

                if (Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                }

                return (WindowsDialogResult)Enum.Parse(typeof(WindowsDialogResult), eRetorno.ToString());
            }
        }

        #endregion

        #region Erros

        public static class Erros
        {
            /// <summary>
            /// Shows the error to the user. An OperationCanceledException means the user already
            /// backed out, and is dropped without a message.
            /// </summary>
            public static void Processar_Erro(Exception ex, object parent = null)
            {
                if (ex is OperationCanceledException) return;

                Mensagem.Exibir_Erro(ex.Message, parent);
            }

            /// <summary>
            /// Shows the error after the text that says what was being done.
            /// </summary>
            public static void Processar_Erro(Exception ex, string sMensagem)
            {
                if (ex is OperationCanceledException) return;

                Mensagem.Exibir_Erro(sMensagem + Environment.NewLine + Environment.NewLine + ex.Message);
            }
        }

        #endregion

        #region FormularioMDI

        /// <summary>
        /// Lets a screen of any library merge its ribbon into the main window and select a page
        /// of it. The main window handles both events; the ribbon and the page go as objects so
        /// that this library needs no UI suite.
        /// </summary>
        public static class FormularioMDI
        {
            public class FormularioMDI_Atualizar_MergeEventArgs : EventArgs
            {
                public object RibbonControl_ToMerge { get; }

                public FormularioMDI_Atualizar_MergeEventArgs(object objRibbonControl)
                {
                    RibbonControl_ToMerge = objRibbonControl;
                }
            }

            public class FormularioMDI_Selecionar_RibbonPageEventArgs : EventArgs
            {
                public object RibbonPage_ToSelect { get; }

                public FormularioMDI_Selecionar_RibbonPageEventArgs(object objRibbonPage)
                {
                    RibbonPage_ToSelect = objRibbonPage;
                }
            }

            public static event EventHandler<FormularioMDI_Atualizar_MergeEventArgs> CALTARIX_FormularioMDI_Atualizar_Merge;
            public static event EventHandler<FormularioMDI_Selecionar_RibbonPageEventArgs> CALTARIX_FormularioMDI_Selecionar_RibbonPage;

            public static void Atualizar_Merge(object objRibbonControl)
            {
                CALTARIX_FormularioMDI_Atualizar_Merge?.Invoke(null, new FormularioMDI_Atualizar_MergeEventArgs(objRibbonControl));
            }

            public static void Selecionar_RibbonPage(object objRibbonPage)
            {
                CALTARIX_FormularioMDI_Selecionar_RibbonPage?.Invoke(null, new FormularioMDI_Selecionar_RibbonPageEventArgs(objRibbonPage));
            }
        }

        #endregion
    }
}
