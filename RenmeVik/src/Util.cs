/*
 * Holds the app's shared static helpers. One helper picks the next numeric key for a table by
 * querying MAX+1 through the given connection. Another keeps logon settings in process-wide static
 * fields and builds a SQL Server connection string from them on demand. The message helpers show a
 * modal box, or a flyout over a given control's form. While the global busy flag is set, each one
 * switches the wait cursor off around the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Resources;
using BriveVan.Global;
using BriveVan.Componentes;
using CALTARIX.Resources.Idiomas;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraBars.Docking2010.Customization;

namespace RenmeVik
{
    #pragma warning disable IDE0079 // Remove unnecessary suppression
    #pragma warning disable CA1822 // Marcar membros como estáticos

    /// <summary>
    /// Static so any form can call these helpers without an instance; the nested classes group them
    /// by concern.
    /// </summary>
    internal static class Util
    {
        public const string Nome_Sistema = "CALTARIX Sistemas - CALTARIX Conector de Plataformas";

        #region Versão/Compilação

        public const string Compilacao = "BUILD: 30/09/2025 15:00";

        #endregion

        #region Cadastros

        #region Próximo Código

        /// <summary>
        /// sWhere is inserted as raw SQL after WHERE, so it must be a complete valid condition,
        /// such as "Empresa = 3".
        /// </summary>
        public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, String sTabela, String sCampo_Chave, String sWhere)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, sWhere);
        }

        /// <summary>
        /// Without a filter the maximum is taken over the whole table.
        /// </summary>
        public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, String sTabela, String sCampo_Chave)
        {
            return _Pegar_Proximo_Codigo(objConexao, sTabela, sCampo_Chave, String.Empty);
        }

        /// <summary>
        /// Table, key column and filter are formatted straight into the SQL text, so each must be a
        /// valid SQL fragment. A filter that is null, empty or only whitespace gives the unfiltered
        /// query. ISNULL turns the MAX of no rows into 0, so an empty table or a filter matching
        /// nothing yields "1". If the largest key is 41, the result is "42".
        /// </summary>
        private static string _Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, String sTabela, String sCampo_Chave, String sWhere)
        {
            DataSet objTemp = new DataSet();

            String sSQL = String.Empty;

            if (String.IsNullOrWhiteSpace(sWhere)) sSQL = String.Format("SELECT ISNULL(MAX({0}),0)+1 AS Proximo FROM {1}", sCampo_Chave, sTabela);
            else sSQL = String.Format("SELECT ISNULL(MAX({0}),0)+1 AS Proximo FROM {1} WHERE {2}", sCampo_Chave, sTabela, sWhere);

            // An aggregate SELECT without GROUP BY returns one row, so the Rows[0] read below
            // relies on that shape.
            objTemp = objConexao.Carregar_DataSet(sSQL);

            // The value comes back as text, so callers convert it if they need a number.
            return objTemp.Tables[0].Rows[0]["Proximo"].ToString();
        }

        #endregion

        #endregion

        #region Logon

        /// <summary>
        /// Logon values live in static fields, so every form in the process sees the same server,
        /// database and user once they are set.
        /// </summary>
        internal static class Logon
        {
            #region Propriedades (private)

            private static String mySQL_Servidor = String.Empty;
            private static String mySQL_Usuario = String.Empty;
            private static String mySQL_Senha = String.Empty;
            private static String mySQL_Banco_Dados = String.Empty;

            private static String myUsuario = String.Empty;

            #endregion

            /// <summary>
            /// Rebuilt from the current fields on every read, so changing a property afterwards
            /// affects only later reads. Fields that were never set go in as empty values.
            /// </summary>
            public static string String_Conexao
            {
                get
                {
                    return String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};TrustServerCertificate=True", mySQL_Servidor, mySQL_Banco_Dados, mySQL_Usuario, mySQL_Senha);
                }
            }

            #region Propriedades

            /// <summary>
            /// The setters call Trim, so assigning null throws NullReferenceException; until first
            /// set, each getter returns an empty string (the start tells a missing argument by it).
            /// </summary>
            public static String SQL_Servidor { get => mySQL_Servidor; set => mySQL_Servidor = value.Trim(); }
            public static String SQL_Usuario { get => mySQL_Usuario; set => mySQL_Usuario = value.Trim(); }
            public static String SQL_Senha { get => mySQL_Senha; set => mySQL_Senha = value.Trim(); }
            public static String SQL_Banco_Dados { get => mySQL_Banco_Dados; set => mySQL_Banco_Dados = value.Trim(); }

            public static String Usuario { get => myUsuario; set => myUsuario = value.Trim(); }

            /// <summary>
            /// Unlike the properties above, this is a plain field with no trimming, and null can be
            /// assigned to it.
            /// </summary>
            public static string Sessao_ID = string.Empty;

            #endregion
        }
        #endregion

        #region Mensagem

        /// <summary>
        /// Each message kind comes in two forms. Without a parent it shows an XtraMessageBox. With
        /// a parent it shows a flyout over the form that contains that control.
        /// </summary>
        internal static class Mensagem
        {
            #region Método(s) (private)
            
            /// <summary>
            /// The busy flag is read before and after the dialog. The arrow cursor is shown only
            /// while busy, and the wait cursor comes back only if the flag is still set when the
            /// dialog closes. With Comando_2 left null the flyout has a single button.
            /// </summary>
            private static DialogResult _Exibir_Mensagem_Flyout(String sMensagem, Control parent, Image objIcone, FlyoutCommand Comando_1, FlyoutCommand Comando_2 = null)
            {
                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = false;
                    Cursor.Current = Cursors.Arrow;
                }

                FlyoutAction objAcao = new FlyoutAction();

                objAcao.Caption = GlobalUtil.Titulo_Sistema;
                objAcao.Description = sMensagem;

                objAcao.Commands.Add(Comando_1);

                if (Comando_2 != null) objAcao.Commands.Add(Comando_2);

                objAcao.Image = objIcone;

                // The flyout is shown over the form that contains parent, so parent must already
                // sit on a form. The call blocks until a command is chosen.
                DialogResult objRetorno = FlyoutDialog.Show(parent.FindForm(), objAcao);

                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                }

                return objRetorno;
            }
            
            #endregion
            #region Método(s) (public)

            /// <summary>
            /// Message-box variant with an exclamation icon; it wraps the box in the same
            /// busy-cursor handling as the flyout path.
            /// </summary>
            public static void Exibir_Aviso(String sMensagem)
            {
                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = false;
                    Cursor.Current = Cursors.Arrow;
                }

                XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                }
            }

            /// <summary>
            /// Flyout variant with a single OK command; the returned result is ignored.
            /// </summary>
            public static void Exibir_Aviso(String sMensagem, Control parent)
            {
                _Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Exclamacao_1, FlyoutCommand.OK);
            }

            public static void Exibir_Informacao(String sMensagem)
            {
                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = false;
                    Cursor.Current = Cursors.Arrow;
                }

                XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                }
            }

            public static void Exibir_Informacao(String sMensagem, Control parent)
            {
                _Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Informacao_1, FlyoutCommand.OK);
            }

            public static void Exibir_Erro(String sMensagem)
            {
                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = false;
                    Cursor.Current = Cursors.Arrow;
                }

                XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                }
            }

            public static void Exibir_Erro(String sMensagem, Control parent)
            {
                _Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Erro_1, FlyoutCommand.OK);
            }

            /// <summary>
            /// Returns DialogResult.Yes or DialogResult.No, so callers compare against those
            /// values.
            /// </summary>
            public static DialogResult Exibir_Pergunta_Sim_Nao(String sMensagem)
            {
                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = false;
                    Cursor.Current = Cursors.Arrow;
                }

                DialogResult objRetorno = XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (GlobalUtil.Trabalho.Trabalhando)
                {
                    Application.UseWaitCursor = true;
                    Cursor.Current = Cursors.WaitCursor;
                }

                return objRetorno;
            }

            /// <summary>
            /// Flyout variant with Yes and No commands; it returns the flyout's result to the
            /// caller.
            /// </summary>
            public static DialogResult Exibir_Pergunta_Sim_Nao(String sMensagem, Control parent)
            {
                return _Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Interrogacao_1, FlyoutCommand.Yes, FlyoutCommand.No);
            }

            /// <summary>
            /// Uses the shared resource text for confirming a deletion, so every screen asks the
            /// same question.
            /// </summary>
            public static DialogResult Exibir_Pergunta_Sim_Nao_Exclusao()
            {
                return Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024);
            }

            public static DialogResult Exibir_Pergunta_Sim_Nao_Exclusao(Control parent)
            {
                return _Exibir_Mensagem_Flyout(Compartilhado.RES_LBL_00024, parent, CALTARIX.Resources.Icones_48.Interrogacao_1, FlyoutCommand.Yes, FlyoutCommand.No);
            }

            #endregion

            /// <summary>The error window of CALTARIX.Winforms (the full text of the error).</summary>
            internal static class Erros
            {
                /// <summary>
                /// Only forwards the exception; unlike the methods above, it does no cursor
                /// handling of its own.
                /// </summary>
                public static void Exibir_Tela_Erro(Exception ex) => CALTARIX.Winforms.Util.Mensagem.Erros.Exibir_Tela_Erro(ex);
            }
        }

        #endregion

    }
    
    #pragma warning restore IDE0079 // Remove unnecessary suppression
    #pragma warning restore CA1822 // Marcar membros como estáticos
}
