/*
 * Static helpers for a WinForms MDI application built on DevExpress controls. They open MDI child
 * forms by type name through reflection, keep an activity log shown in a grid, show message boxes
 * and flyouts, drive a busy/progress panel on the main MDI form, and copy menu, security directive
 * and BI query definitions from a remote admin database into the local one. The nested classes
 * share state only through static fields: FormularioMDI must be set before any Trabalho call and
 * Atividade.GridControl before any activity is registered, because both are used without null
 * checks. The Updater routines open their two connections through Abrir_Conexoes, report each step
 * through Atividade and close both connections in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Reflection;
using System.Text;
using System.Data;

namespace RalviVo
{
    /// <summary>
    /// Entry point for the nested helper classes; it holds one piece of shared state, the main MDI
    /// form that Trabalho draws its busy panel on.
    /// </summary>
    static class Util
    {
        #region Propriedades Globais

        /// <summary>
        /// Read directly by Trabalho and Trabalho.Progresso, which reach progressPanel,
        /// panTrabalho, pgbMarquee and pgbProgresso through it; it stays null until something
        /// assigns FormularioMDI.
        /// </summary>
        static mdiPrincipal myFormularioMDI;
        public static mdiPrincipal FormularioMDI { get { return myFormularioMDI; } set { myFormularioMDI = value; } }

        /// <summary>
        /// Activates an already open child whose Name matches, ignoring case, unless several
        /// instances are allowed; otherwise it builds a full type name and creates the form with
        /// reflection. Example: assembly name "RalviVo", empty namespace and form "frmX" give
        /// "RalviVo.frmX"; namespace "Cadastros" gives "RalviVo.Cadastros.frmX".
        /// </summary>
        public static void Abrir_Formulario_Filho(Form objMdiForm_Pai, String sNamespace_Formulario_Filho, String sNome_Formulario_Filho, Boolean bPermitir_Varias_Intancias)
        {
            // GetUpperBound(0) of an empty MdiChildren array is -1, so the search loop below does
            // not run when no child is open.
            Int32 i = (objMdiForm_Pai.MdiChildren.GetUpperBound(0));
            // Starts true, meaning "open a new instance"; it turns false only when a matching open
            // child was found and activated.
            Boolean bIgnorar_Abertura_Formulario = true;

            // When several instances are allowed the search is skipped, so every call creates and
            // shows a new form.
            if (!bPermitir_Varias_Intancias)
            {
                for (Int32 I = 0; I <= i; I++)
                {
                    // Names are compared after ToUpper, so "frmCliente" and "FRMCLIENTE" count as
                    // the same child.
                    if (objMdiForm_Pai.MdiChildren[I].Name.ToUpper() == sNome_Formulario_Filho.ToUpper())
                    {
                        objMdiForm_Pai.MdiChildren[I].Activate();
                        bIgnorar_Abertura_Formulario = false;
                        break;
                    }
                }
            }

            if (bIgnorar_Abertura_Formulario)
            {
                try
                {
                    Object objInstancia = null;

                    // The type is looked up in the parent form's assembly, while the name prefix
                    // below comes from the executing assembly's name; the two must agree for the
                    // type to resolve.
                    System.Reflection.Assembly asmAssembly = System.Reflection.Assembly.GetAssembly(objMdiForm_Pai.GetType());

                    String sNamespaceREAL = String.Empty;
                    // Blank or whitespace-only namespace text takes the short two-part form; Trim
                    // throws if the namespace argument is null.
                    if (sNamespace_Formulario_Filho.Trim() == String.Empty) sNamespaceREAL = String.Format("{0}.{1}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString(), sNome_Formulario_Filho);
                    else sNamespaceREAL = String.Format("{0}.{1}.{2}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString(), sNamespace_Formulario_Filho, sNome_Formulario_Filho);

                    // Rewrites the "PelriNor." prefix to "BriveVan.", so forms resolve
                    // in the BriveVan namespace even when the assembly name carries the other
                    // prefix.
                    sNamespaceREAL = sNamespaceREAL.Replace("PelriNor.", "BriveVan.");

                    // CreateInstance returns null when no type has this exact name, and the
                    // MdiParent assignment on the next line then throws NullReferenceException;
                    // the catch rethrows with "throw;", which keeps the original stack trace.
                    objInstancia = asmAssembly.CreateInstance(sNamespaceREAL);
                    ((Form)objInstancia).MdiParent = objMdiForm_Pai;

                    ((Form)objInstancia).Show();
                    ((Form)objInstancia).Activate();
                }
                catch (Exception)
                {
                    // The exception reaches the caller unchanged; nothing is shown or logged here.
                    throw;
                }
            }
        }

        #endregion


        #region Classes Aninhadas

        /// <summary>
        /// In-memory activity log, newest entry first, bound to a grid so each step of the Updater
        /// routines shows up while it runs.
        /// </summary>
        internal static class Atividade
        {
            /// <summary>
            /// Lives for the whole process and is never cleared here, so entries accumulate across
            /// imports.
            /// </summary>
            static List<clsAtividade> myAtividades = new List<clsAtividade>();

            static GridControl myGridControl;
            /// <summary>
            /// Write-only; it must be set before the first Registrar_Atividade call, which
            /// dereferences it.
            /// </summary>
            public static GridControl GridControl { set { myGridControl = value; } }

            /// <summary>
            /// Inserts at index 0 so the newest entry is on top, rebinds the grid to the same list
            /// and refreshes it, then pumps messages so the row appears even while the caller keeps
            /// the UI thread busy.
            /// </summary>
            public static void Registrar_Atividade(String sAtividade, clsAtividade.eIcone Tipo_Icone)
            {
                myAtividades.Insert(0, new clsAtividade(sAtividade, Tipo_Icone));

                myGridControl.DataSource = myAtividades;
                myGridControl.RefreshDataSource();

                Application.DoEvents();
            }

            /// <summary>
            /// Used to turn a yellow "Aguarde..." entry into its green or final text: the newest
            /// entry is removed and the new one takes index 0. RemoveAt(0) throws
            /// ArgumentOutOfRangeException if the log is empty.
            /// </summary>
            public static void Substituir_Ultima_Atividade(String sAtividade, clsAtividade.eIcone Tipo_Icone)
            {
                myAtividades.RemoveAt(0);
                Registrar_Atividade(sAtividade, Tipo_Icone);
            }
        }


        /// <summary>
        /// Wraps XtraMessageBox and FlyoutDialog so every message uses GlobalUtil.Titulo_Sistema as
        /// caption.
        /// </summary>
        internal static class Mensagem
        {
            /// <summary>
            /// Builds a flyout with a single OK command and shows it over the form that contains
            /// the given control, found with FindForm.
            /// </summary>
            static void _Exibir_Aviso_Flyout(String sMensagem, Control parent, Image objIcone)
            {
                FlyoutAction objFlyout = new FlyoutAction();
                objFlyout.Caption = GlobalUtil.Titulo_Sistema;
                objFlyout.Description = sMensagem;
                objFlyout.Commands.Add(FlyoutCommand.OK);
                objFlyout.Image = objIcone;
                FlyoutDialog.Show(parent.FindForm(), objFlyout);
            }

            public static void Exibir_Aviso(String sMensagem)
            {
                XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            /// <summary>
            /// Control-based overload: instead of a modal message box it shows a flyout over the
            /// control's form.
            /// </summary>
            public static void Exibir_Aviso(String sMensagem, Control parent)
            {
                _Exibir_Aviso_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Atmos_1);
            }

            public static void Exibir_Informacao(String sMensagem)
            {
                XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            public static void Exibir_Erro(String sMensagem)
            {
                XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            /// <summary>
            /// The flyout form of an error uses the same icon as the warning flyout, so only the
            /// text tells them apart.
            /// </summary>
            public static void Exibir_Erro(String sMensagem, Control parent)
            {
                _Exibir_Aviso_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Atmos_1);
            }

            /// <summary>
            /// The only helper that returns the user's choice; callers compare the result with
            /// DialogResult.Yes or DialogResult.No.
            /// </summary>
            public static DialogResult Exibir_Pergunta_Sim_Nao(String sMensagem)
            {
                return XtraMessageBox.Show(sMensagem, GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }


        /// <summary>
        /// Busy indicator drawn on the main MDI form: a panel with caption and description plus
        /// either an animated marquee bar or a percent bar. Iniciar or Progresso.Iniciar shows it
        /// and Descansar hides it.
        /// </summary>
        internal static class Trabalho
        {
            /// <summary>
            /// True between _Iniciar and the end of Descansar; exposed read-only through
            /// Trabalhando.
            /// </summary>
            static Boolean myTrabalhando;
            public static Boolean Trabalhando { get { return myTrabalhando; } }

            const String myTituloDefault = "Por Favor, Aguarde";
            const String myAvisoDefault = "Carregando...";

            /// <summary>
            /// Sets the busy flag and wait cursor, fills the panel texts and shows it. It then
            /// calls Progresso.Descansar, which resets the percent bar to hidden with Maximum 0 and
            /// shows the marquee, before choosing the mode. Trim throws on a null title or notice.
            /// </summary>
            static void _Iniciar(String sTitulo, String sAviso, Boolean bExibir_Marquee)
            {
                myTrabalhando = true;

                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;

                Util.myFormularioMDI.progressPanel.Description = sAviso.Trim();
                Util.myFormularioMDI.progressPanel.Caption = sTitulo.Trim();
                Util.myFormularioMDI.panTrabalho.Visible = true;

                // This reset also sets pgbProgresso Maximum to 0, so Progresso.Iniciar overloads
                // must assign Maximum after _Iniciar returns, not before.
                Util.Trabalho.Progresso.Descansar();
                // Marquee mode starts the animation on the bar that the reset just made visible.
                // Percent mode shows pgbProgresso at 0 and hides the marquee; its Maximum is still
                // 0 until the caller sets it.
                if (bExibir_Marquee)
                {
                    Util.myFormularioMDI.pgbMarquee.Properties.MarqueeAnimationSpeed = 20;
                    Util.myFormularioMDI.pgbMarquee.Enabled = true;
                }
                else
                {
                    Util.myFormularioMDI.pgbProgresso.Properties.PercentView = true;
                    Util.myFormularioMDI.pgbProgresso.Properties.Minimum = 0;
                    Util.myFormularioMDI.pgbProgresso.EditValue = 0;
                    Util.myFormularioMDI.pgbProgresso.Visible = true;
                    Util.myFormularioMDI.pgbMarquee.Visible = false;
                }

                // Pumps messages once so the panel and cursor are painted before the caller starts
                // its work.
                Application.DoEvents();
            }

            public static void Iniciar()
            {
                _Iniciar(myTituloDefault, myAvisoDefault, true);
            }

            public static void Iniciar(String sAviso)
            {
                _Iniciar(myTituloDefault, sAviso, true);
            }

            public static void Iniciar(String sTitulo, String sAviso)
            {
                _Iniciar(sTitulo, sAviso, true);
            }

            public static void Iniciar(Boolean bExibir_Marquee)
            {
                _Iniciar(myTituloDefault, myAvisoDefault, bExibir_Marquee);
            }

            public static void Iniciar(String sAviso, Boolean bExibir_Marquee)
            {
                _Iniciar(myTituloDefault, sAviso, bExibir_Marquee);
            }

            public static void Iniciar(String sTitulo, String sAviso, Boolean bExibir_Marquee)
            {
                _Iniciar(sTitulo, sAviso, bExibir_Marquee);
            }

            /// <summary>
            /// bForcarDoEvents chooses between a bare repaint of the panel (Update) and a full
            /// message pump; the pump also runs other queued input and events.
            /// </summary>
            public static void Atualizar_Titulo(String sTitulo, Boolean bForcarDoEvents)
            {
                Util.myFormularioMDI.progressPanel.Caption = sTitulo.Trim();
                Util.myFormularioMDI.progressPanel.Update();

                if (bForcarDoEvents) Application.DoEvents();
            }

            public static void Atualizar_Aviso(String sAviso, Boolean bForcarDoEvents)
            {
                Util.myFormularioMDI.progressPanel.Description = sAviso.Trim();
                Util.myFormularioMDI.progressPanel.Update();

                if (bForcarDoEvents) Application.DoEvents();
            }

            /// <summary>
            /// Hides the panel and stops the marquee but leaves the percent bar as it is; the next
            /// _Iniciar resets it through Progresso.Descansar.
            /// </summary>
            public static void Descansar()
            {
                Util.myFormularioMDI.pgbMarquee.Enabled = false;
                Util.myFormularioMDI.panTrabalho.Visible = false;

                Application.UseWaitCursor = false;

                // Pending messages are pumped before the flag is cleared, so handlers that run
                // during this pump still see Trabalhando as true.
                Application.DoEvents();

                myTrabalhando = false;
            }


            /// <summary>
            /// Percent-mode variants of Trabalho: each Iniciar starts the busy panel without the
            /// marquee and then sets the bar's Maximum.
            /// </summary>
            internal static class Progresso
            {
                /// <summary>
                /// Example: Iniciar(200) shows the default title and notice with the bar at 0 of
                /// 200, and Atualizar(50) then shows 25%.
                /// </summary>
                public static void Iniciar(Int32 iMaximo)
                {
                    Util.Trabalho._Iniciar(myTituloDefault, myAvisoDefault, false);
                    Util.myFormularioMDI.pgbProgresso.Properties.Maximum = iMaximo;
                }

                public static void Iniciar(String sTitulo, String sAviso, Int32 iMaximo)
                {
                    Util.Trabalho._Iniciar(sTitulo, sAviso, false);
                    Util.myFormularioMDI.pgbProgresso.Properties.Maximum = iMaximo;
                }

                public static void Iniciar(String sAviso, Int32 iMaximo)
                {
                    Util.Trabalho._Iniciar(myTituloDefault, sAviso, false);
                    Util.myFormularioMDI.pgbProgresso.Properties.Maximum = iMaximo;
                }

                /// <summary>
                /// Values above the current Maximum are ignored without error. Example: with
                /// Maximum 10, Atualizar(12) leaves the bar where it was, but messages are still
                /// pumped.
                /// </summary>
                public static void Atualizar(Int32 iProgresso_Atual)
                {
                    if (iProgresso_Atual <= Util.myFormularioMDI.pgbProgresso.Properties.Maximum)
                    {
                        Util.myFormularioMDI.pgbProgresso.EditValue = iProgresso_Atual;
                        Util.myFormularioMDI.pgbProgresso.Update();
                    }

                    Application.DoEvents();
                }

                public static void Atualizar(String sAviso, Int32 iProgresso_Atual)
                {
                    Util.myFormularioMDI.progressPanel.Description = sAviso.Trim();
                    Util.myFormularioMDI.progressPanel.Update();

                    if (iProgresso_Atual <= Util.myFormularioMDI.pgbProgresso.Properties.Maximum)
                    {
                        Util.myFormularioMDI.pgbProgresso.EditValue = iProgresso_Atual;
                        Util.myFormularioMDI.pgbProgresso.Update();
                    }

                    Application.DoEvents();
                }

                /// <summary>
                /// Maximum and value change together, and only when the value fits the new maximum.
                /// Example: (notice, 5, 3) leaves both untouched, while (notice, 3, 5) sets Maximum
                /// 5 and value 3; the description text is updated in both cases.
                /// </summary>
                public static void Atualizar(String sAviso, Int32 iProgresso_Atual, Int32 iMaximo)
                {
                    Util.myFormularioMDI.progressPanel.Description = sAviso.Trim();
                    Util.myFormularioMDI.progressPanel.Update();

                    if (iProgresso_Atual <= iMaximo)
                    {
                        Util.myFormularioMDI.pgbProgresso.Properties.Maximum = iMaximo;
                        Util.myFormularioMDI.pgbProgresso.EditValue = iProgresso_Atual;
                        Util.myFormularioMDI.pgbProgresso.Update();
                    }

                    Application.DoEvents();
                }

                /// <summary>
                /// Adds one step and repaints the bar without pumping messages, which keeps tight
                /// loops fast; the caller decides when to call DoEvents.
                /// </summary>
                public static void Incrementar()
                {
                    Util.myFormularioMDI.pgbProgresso.Increment(1);
                    Util.myFormularioMDI.pgbProgresso.Update();
                }

                /// <summary>
                /// Convert.ToInt32 returns 0 when EditValue is null.
                /// </summary>
                public static Int32 Progresso_Atual
                {
                    get
                    {
                        return Convert.ToInt32(Util.myFormularioMDI.pgbProgresso.EditValue);
                    }
                }

                public static Int32 Maximo
                {
                    get
                    {
                        return Convert.ToInt32(Util.myFormularioMDI.pgbProgresso.Properties.Maximum);
                    }
                }

                public static void Decrementar()
                {
                    Util.myFormularioMDI.pgbProgresso.Decrement(1);
                    Util.myFormularioMDI.pgbProgresso.Update();
                }

                /// <summary>
                /// Puts the bar area back into marquee state: marquee shown, percent bar hidden and
                /// zeroed with Maximum 0. _Iniciar calls this before every start.
                /// </summary>
                public static void Descansar()
                {
                    Util.myFormularioMDI.pgbMarquee.Visible = true;
                    Util.myFormularioMDI.pgbMarquee.Update();

                    Util.myFormularioMDI.pgbProgresso.Visible = false;
                    Util.myFormularioMDI.pgbProgresso.EditValue = 0;
                    Util.myFormularioMDI.pgbProgresso.Properties.Maximum = 0;

                    Application.DoEvents();
                }
            }
        }
        
        
        /// <summary>
        /// Copies configuration from the remote admin database to the local database. Each public
        /// routine logs its steps through Atividade and catches its own failures, so callers see
        /// results only in the activity log.
        /// </summary>
        internal static class Updater
        {
            /// <summary>
            /// Opens the remote connection from GlobalUtil.CALTARIXAdmin and the local one from the
            /// logon connection string. It returns true only when both succeed. On failure both out
            /// values are null, and a remote connection that did open is closed first, so the
            /// caller owns and must close the connections only after a true result.
            /// </summary>
            public static Boolean Abrir_Conexoes(out ConexaoSqlClient objConexao_Remoto, out ConexaoSqlClient objConexao_Local)
            {
                Boolean bRetorno = false;

                Util.Atividade.Registrar_Atividade("Conectando-se ao servidor remoto: Aguarde...", clsAtividade.eIcone.Amarelo);
                
                try
                {
                    objConexao_Remoto = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                    try
                    {
                        // If this constructor throws, the remote connection already opened above
                        // is closed in the inner catch before both outputs are nulled.
                        objConexao_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        Util.Atividade.Substituir_Ultima_Atividade("Conectando-se ao servidor remoto: Conectado", clsAtividade.eIcone.Verde);
                        bRetorno = true;
                    }
                    catch (Exception ex)
                    {
                        objConexao_Remoto.Fechar();
                        objConexao_Remoto = null;
                        objConexao_Local = null;
                        Util.Atividade.Registrar_Atividade("Não foi possível conectar-se ao servidor local. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);
                        bRetorno = false;
                    }
                }
                catch (Exception ex)
                {
                    Util.Atividade.Registrar_Atividade("Não foi possível conectar-se ao servidor remoto. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);
                    objConexao_Remoto = null;
                    objConexao_Local = null;
                    bRetorno = false;
                }

                return bRetorno;
            }

            /// <summary>
            /// Writes the license date text through a separate connection built from the master
            /// connection string; it returns true on success and logs the outcome either way.
            /// </summary>
            public static Boolean Atualizar_Licenca(String sLicenca_Data)
            {
                Boolean bRetorno = false;

                Util.Atividade.Registrar_Atividade("Importando licença remota para repositório local: Aguarde...", clsAtividade.eIcone.Amarelo);

                // Created before the try, so an exception from this constructor is not caught here
                // and reaches the caller; once created, the finally closes it whether the import
                // succeeded or not.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao_Master);
                try
                {
                    GlobalUtil.CALTARIXAdmin.Atualizar_Licenca(objConexao, sLicenca_Data);
                    Util.Atividade.Substituir_Ultima_Atividade("Licença importada com sucesso. Expira em: " + sLicenca_Data, clsAtividade.eIcone.Verde);
                    bRetorno = true;
                }
                catch (Exception ex)
                {
                    Util.Atividade.Registrar_Atividade("Não foi possível importar a licença. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);
                }
                finally
                {
                    objConexao.Fechar();
                    objConexao = null;
                }

                return bRetorno;
            }

            /// <summary>
            /// Rebuilds local menu data in two phases. First all modules are replaced in one
            /// transaction. Then each schema for this contract or with no contract is imported with
            /// its pages, menus and four-language descriptions, each schema in its own transaction.
            /// A failure rolls back only the open transaction, so modules and schemas committed
            /// earlier stay in place.
            /// </summary>
            public static void Importar_Menus_ATMOS(String iContrato_ID)
            {
                ConexaoSqlClient objConexao_Remoto = null;
                ConexaoSqlClient objConexao_Local = null;

                if (Abrir_Conexoes(out objConexao_Remoto, out objConexao_Local))
                {
                    try
                    {
                        Util.Atividade.Registrar_Atividade("Importando definições de Módulos. Aguarde...", clsAtividade.eIcone.Amarelo);

                        //Módulos
                        objConexao_Local.Transacao_Begin();
                        // Deletes every local module inside the same transaction as the inserts
                        // below, so a failure while inserting leaves the old modules after
                        // rollback.
                        objConexao_Local.Executar_Sql("DELETE FROM EVRANO_Menu_Modulo");

                        StringBuilder sbSQL = new StringBuilder();
                        sbSQL.Append("SELECT * ");
                        sbSQL.Append("FROM CALTARIX_Admin_ATMOS_Modulo ");

                        DataSet objDataSet = objConexao_Remoto.Carregar_DataSet(sbSQL.ToString());
                        // Each remote module row becomes one INSERT built by SQLEdit, copying
                        // atmod_id and atmod_modulo into the local columns as strings.
                        foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                        {
                            SQLEdit objSQLEdit = new SQLEdit();
                            objSQLEdit.AddNew("EVRANO_Menu_Modulo", SQLEdit.eType.eInsert);
                            objSQLEdit.Fd("mnmod_id", objDataRow["atmod_id"].ToString(), SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            objSQLEdit.Fd("mnmod_modulo", objDataRow["atmod_modulo"].ToString(), SQLEdit.eSQLEdit_DataType.eString, 0, false);
                            objSQLEdit.CreateSQL();

                            objConexao_Local.Executar_Sql(objSQLEdit.SQL);
                        }

                        objConexao_Local.Transacao_Commit(false);

                        Util.Atividade.Substituir_Ultima_Atividade("Importando definições de Módulos. Aguarde...", clsAtividade.eIcone.Verde);


                        //Esquema de Menu
                        sbSQL = new StringBuilder();
                        sbSQL.Append("SELECT * ");
                        sbSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu_Esquema ");
                        // Int64.Parse throws FormatException on non-numeric contract text; the
                        // exception is caught below after the module phase has already committed.
                        sbSQL.Append("WHERE atmes_conts_id IS NULL OR atmes_conts_id = " + Int64.Parse(iContrato_ID) + " ");
                        // Rows with NULL contract sort as -1, so with non-negative contract IDs
                        // the shared schemas are imported before the contract-specific ones.
                        sbSQL.Append("ORDER BY ISNULL(atmes_conts_id, -1)");

                        DataSet objDataSetEsquema = objConexao_Remoto.Carregar_DataSet(sbSQL.ToString());
                        foreach (DataRow objDataRowEsquema in objDataSetEsquema.Tables[0].Rows)
                        {
                            // One transaction per schema: each schema is committed on its own
                            // before the next begins.
                            objConexao_Local.Transacao_Begin();

                            Util.Atividade.Registrar_Atividade(String.Format("Importando definições de menu. Esquema: {0}: Aguarde...", objDataRowEsquema["atmes_descricao"].ToString()), clsAtividade.eIcone.Amarelo);

                            sbSQL = new StringBuilder();
                            sbSQL.Append("SELECT * ");
                            sbSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu ");
                            // Menus are read for this schema only, in ascending
                            // atmnu_classificacao order, so they are inserted in that order.
                            sbSQL.Append("WHERE atmnu_atmes_id = '" + objDataRowEsquema["atmes_id"].ToString().Replace("'", "''") + "' ");
                            sbSQL.Append("ORDER BY atmnu_classificacao ASC");

                            DataSet objDataSetMenu = objConexao_Remoto.Carregar_DataSet(sbSQL.ToString());
                            
                            Util.Atividade.Substituir_Ultima_Atividade(String.Format("Importando definições de menu. Esquema: {0}: Aguarde...", objDataRowEsquema["atmes_descricao"].ToString()), clsAtividade.eIcone.Verde);

                            // Resetar is called after the remote GUID is assigned and before the
                            // fields are filled and Inserir runs, so the local schema keeps the
                            // remote ID.
                            clsMenu_Esquema objMenu_Esquema = new clsMenu_Esquema(null, objConexao_Local);

                            objMenu_Esquema.ID = Guid.Parse(objDataRowEsquema["atmes_id"].ToString());

                            objMenu_Esquema.Resetar();
                            objMenu_Esquema.Nome = objDataRowEsquema["atmes_descricao"].ToString();
                            objMenu_Esquema.Icone_ID = objDataRowEsquema["atmes_icon_id"].ToString();
                            objMenu_Esquema.Menes_mnmod_id = objDataRowEsquema["atmes_atmod_id"].ToString();
                            objMenu_Esquema.Inserir();

                            foreach (DataRow objDataRowMenu in objDataSetMenu.Tables[0].Rows)
                            {
                                clsPagina objPagina;
                                // A menu row with a blank atmnu_pagina gets no page record, and
                                // its menu is inserted with Pagina_Alvo set to null.
                                if (!String.IsNullOrWhiteSpace(objDataRowMenu["atmnu_pagina"].ToString()))
                                {
                                    objPagina = new clsPagina(null, objConexao_Local);

                                    // The page ID is the first 8 characters of the menu GUID in
                                    // upper case. Example: a menu ID starting "3f2a9c1b-" gives
                                    // page ID "3F2A9C1B".
                                    objPagina.ID = Funcoes.Texto.Pegar_Esquerda(objDataRowMenu["atmnu_id"].ToString(), 8).ToUpper();
                                    objPagina.Namespace = objDataRowMenu["atmnu_namespace"].ToString();
                                    objPagina.Pagina = objDataRowMenu["atmnu_pagina"].ToString();
                                    objPagina.Possui_CRUD = Convert.ToBoolean(objDataRowMenu["atmnu_crud"]);
                                    objPagina.Possui_Impressao = Convert.ToBoolean(objDataRowMenu["atmnu_impressao"]);
                                    objPagina.Descricao = objDataRowMenu["atmnu_pt_BR"].ToString();

                                    objPagina.Inserir();
                                }
                                else
                                {
                                    objPagina = null;
                                }

                                clsMenu objMenu = new clsMenu(null, objConexao_Local);

                                objMenu.ID = Guid.Parse(objDataRowMenu["atmnu_id"].ToString());
                                objMenu.Classificacao = objDataRowMenu["atmnu_classificacao"].ToString();
                                // A new schema object that carries only the GUID serves as a
                                // reference to the schema inserted above; no other field is
                                // loaded.
                                objMenu.Menu_Esquema = new clsMenu_Esquema(null) { ID = Guid.Parse(objDataRowEsquema["atmes_id"].ToString()) };
                                objMenu.Pagina_Alternativa = null;
                                objMenu.Pagina_Alvo = objPagina;
                                objMenu.Winforms_Imagem_Index = 0;
                                objMenu.Web_Imagem_CSS_Class = String.Empty;
                                objMenu.Icone_ID = objDataRowMenu["atmnu_icon_id"].ToString();
                                objMenu.Inserir();

                                // One description per culture: pt-BR, en, es and de, each taken
                                // from its own column of the remote menu row.
                                objMenu.Inserir_Descricao(new clsMenu_Descricao { Nome = objDataRowMenu["atmnu_pt_BR"].ToString() }, new clsCultura(null) { ID = "pt-BR" });
                                objMenu.Inserir_Descricao(new clsMenu_Descricao { Nome = objDataRowMenu["atmnu_en"].ToString() }, new clsCultura(null) { ID = "en" });
                                objMenu.Inserir_Descricao(new clsMenu_Descricao { Nome = objDataRowMenu["atmnu_es"].ToString() }, new clsCultura(null) { ID = "es" });
                                objMenu.Inserir_Descricao(new clsMenu_Descricao { Nome = objDataRowMenu["atmnu_de"].ToString() }, new clsCultura(null) { ID = "de" });
                            }

                            objConexao_Local.Transacao_Commit(false);

                            Util.Atividade.Registrar_Atividade(String.Format("Esquema de menu [{0}] importado com sucesso.", objDataRowEsquema["atmes_descricao"].ToString()), clsAtividade.eIcone.Verde);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rolls back only the transaction still open, which is the module
                        // transaction or the schema in progress.
                        if (objConexao_Local.Em_Transacao) objConexao_Local.Transacao_Rollback();
                        Util.Atividade.Registrar_Atividade("Ocorreu uma falha. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);
                    }
                    finally
                    {
                        objConexao_Remoto.Fechar();
                        objConexao_Remoto = null;

                        objConexao_Local.Fechar();
                        objConexao_Local = null;

                        // Logged in green even when the catch above ran; the failure entry stays
                        // below it in the log.
                        Util.Atividade.Registrar_Atividade("Importação das Definições de Menu concluída. Verifique o resultado no log de atividades.", clsAtividade.eIcone.Verde);
                    }
                }
            }

            /// <summary>
            /// Replaces every local security directive with the remote ones that apply to all
            /// contracts or to this contract, in one transaction. The remote rows are loaded before
            /// the transaction begins.
            /// </summary>
            public static void Importar_Diretivas_ATMOS(String sContrato_ID)
            {
                ConexaoSqlClient objConexao_Remoto = null;
                ConexaoSqlClient objConexao_Local = null;

                if (Abrir_Conexoes(out objConexao_Remoto, out objConexao_Local))
                {
                    try
                    {
                        Util.Atividade.Registrar_Atividade("Importando definições de Diretivas de Segurança: Aguarde...", clsAtividade.eIcone.Amarelo);

                        StringBuilder sbSQL = new StringBuilder();
                        sbSQL.Append("SELECT * ");
                        sbSQL.Append("FROM CALTARIX_Admin_ATMOS_Menu_Diretiva ");
                        sbSQL.Append("WHERE atmdr_especifico_conts_id IS NULL OR atmdr_especifico_conts_id = " + Int64.Parse(sContrato_ID) + " ");
                        sbSQL.Append("ORDER BY atmdr_id ASC");

                        DataSet objDataSet = objConexao_Remoto.Carregar_DataSet(sbSQL.ToString());

                        objConexao_Local.Transacao_Begin();

                        // The delete runs inside the transaction, so a failure during the inserts
                        // restores the previous directives on rollback.
                        clsDiretiva.Excluir_Diretivas(objConexao_Local);

                        foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                        {
                            clsDiretiva Diretiva = new clsDiretiva(null, objConexao_Local);

                            Diretiva.ID = objDataRow["atmdr_id"].ToString();

                            // A directive with no menu ID keeps Menu null; otherwise it refers to
                            // the menu by GUID alone, and Guid.Parse throws on malformed text,
                            // which ends the import with a rollback.
                            if (!objDataRow["atmdr_atmnu_id"].Equals(DBNull.Value))
                                Diretiva.Menu = new clsMenu(null) { ID = Guid.Parse(objDataRow["atmdr_atmnu_id"].ToString()) };
                            else
                                Diretiva.Menu = null;

                            Diretiva.Nome = objDataRow["atmdr_nome"].ToString();
                            Diretiva.Descricao = objDataRow["atmdr_descricao"].ToString();

                            Diretiva.Inserir();
                        }

                        objConexao_Local.Transacao_Commit(false);

                        Util.Atividade.Substituir_Ultima_Atividade("Importando definições de Diretivas de Segurança: Importado com sucesso", clsAtividade.eIcone.Verde);

                    }
                    catch (Exception ex)
                    {
                        if (objConexao_Local.Em_Transacao) objConexao_Local.Transacao_Rollback();
                        Util.Atividade.Registrar_Atividade("Ocorreu uma falha. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);
                    }
                    finally
                    {
                        objConexao_Remoto.Fechar();
                        objConexao_Remoto = null;

                        objConexao_Local.Fechar();
                        objConexao_Local = null;
                    }
                }
            }

            /// <summary>
            /// Copies the default BI queries (sqlqr_sys_default = 1) with their parameters and
            /// stored procedures. Only a CALTARIX admin logon runs it; for anyone else it returns
            /// without logging.
            /// </summary>
            public static void Importar_Consultas_BI()
            {
                // Runs without logging anything when the logon is not a CALTARIX admin, so the
                // caller sees no activity entry at all.
                if (!GlobalUtil.Logon.IS_CALTARIX_Admin()) return;

                ConexaoSqlClient objConexao_Remoto = null;
                ConexaoSqlClient objConexao_Local = null;

                if (Abrir_Conexoes(out objConexao_Remoto, out objConexao_Local))
                {
                    try
                    {
                        Util.Atividade.Registrar_Atividade("Importando Consultas do BI: Aguarde...", clsAtividade.eIcone.Amarelo);

                        StringBuilder sbSQL = new StringBuilder();
                        // Only IDs are fetched here; each query is then loaded in full through
                        // clsConsulta_SQL on the remote connection.
                        sbSQL.Append("SELECT sqlqr_id ");
                        sbSQL.Append("FROM SQL_Qry ");
                        sbSQL.Append("WHERE sqlqr_sys_default = 1");

                        DataSet objDataSet = objConexao_Remoto.Carregar_DataSet(sbSQL.ToString());

                        // One transaction covers every query, its parameters and its procedure, so
                        // any failure rolls back the whole batch.
                        objConexao_Local.Transacao_Begin();

                        foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                        {
                            //Consulta da base master
                            clsConsulta_SQL ConsultaMaster = new clsConsulta_SQL(GlobalUtil.Sessao.Sessao_Atual, objConexao_Remoto);
                            ConsultaMaster.ID = objDataRow["sqlqr_id"].ToString();

                            // Queries that fail to load from the remote side are skipped without a
                            // log entry.
                            if (ConsultaMaster.Carregar())
                            {
                                //Apagando consulta na base local (se existir)
                                clsConsulta_SQL Consulta = new clsConsulta_SQL(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
                                Consulta.ID = objDataRow["sqlqr_id"].ToString();
                                // Deleting the local copy first makes the import a replace:
                                // running it again leaves one copy of each default query.
                                Consulta.Excluir();

                                //Criando consulta na base local
                                Consulta = new clsConsulta_SQL(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
                                Consulta.Colunas_Visiveis = ConsultaMaster.Colunas_Visiveis;
                                Consulta.Nome = ConsultaMaster.Nome;
                                Consulta.Observacoes = ConsultaMaster.Observacoes;
                                Consulta.Transact_SQL = ConsultaMaster.Transact_SQL;
                                Consulta.Arquivo_RPT = ConsultaMaster.Arquivo_RPT;
                                Consulta.SYS_Default = ConsultaMaster.SYS_Default;
                                Consulta.Consulta_SQL_Menu = ConsultaMaster.Consulta_SQL_Menu;
                                Consulta.Grid_Layout_ID = ConsultaMaster.Grid_Layout_ID;
                                Consulta.Pivot_Layout_ID = ConsultaMaster.Pivot_Layout_ID;
                                // Saving with the master's ID keeps the local query under the same
                                // ID as the remote one.
                                Consulta.Salvar(ConsultaMaster.ID);

                                foreach (clsConsulta_SQL_Parametro ConsultaMasterParametro in ConsultaMaster.Parametros)
                                {
                                    clsConsulta_SQL_Parametro Parametro = new clsConsulta_SQL_Parametro(GlobalUtil.Sessao.Sessao_Atual, objConexao_Local);
                                    // Each parameter is tied to the new local query object, not
                                    // the master, so it is saved against the local record.
                                    Parametro.Consulta_SQL = Consulta;
                                    Parametro.Nome = ConsultaMasterParametro.Nome;
                                    Parametro.Formula = ConsultaMasterParametro.Formula;
                                    Parametro.Descricao = ConsultaMasterParametro.Descricao;
                                    Parametro.Tipo = ConsultaMasterParametro.Tipo;
                                    Parametro.Tamanho = ConsultaMasterParametro.Tamanho;
                                    Parametro.Precisao = ConsultaMasterParametro.Precisao;
                                    Parametro.Valor_Padrao = ConsultaMasterParametro.Valor_Padrao;
                                    Parametro.Salvar();
                                }


                                //Recriar procedure na base local
                                String sProcedure = Consulta.Transact_SQL.Split(new char[] { ' ' })[0];
                                StoredProcedure_Definicao objDefinicao = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_StoredProcedure_Definicao(objConexao_Remoto, sProcedure);
                                Consulta.Gerar_Procedure(objDefinicao.Pegar_TSQL_Body());
                            }
                        }

                        objConexao_Local.Transacao_Commit(false);

                        Util.Atividade.Substituir_Ultima_Atividade("Importando Consultas do BI: Importado com sucesso", clsAtividade.eIcone.Verde);
                    }
                    catch (Exception ex)
                    {
                        if (objConexao_Local.Em_Transacao) objConexao_Local.Transacao_Rollback();
                        Util.Atividade.Registrar_Atividade("Ocorreu uma falha. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);
                    }
                    finally
                    {
                        objConexao_Remoto.Fechar();
                        objConexao_Local.Fechar();
                    }
                }
            }

        }
        
        
        /// <summary>
        /// Shared DevExpress grid view settings, either as a fixed preset for maintenance screens
        /// or driven by a property bag.
        /// </summary>
        internal static class Guidelines
        {
            internal static class Gridview
            {
                /// <summary>
                /// Option bag for Aplicar_Propriedades; every property starts as
                /// DefaultBoolean.Default, which means a different thing for different options
                /// there.
                /// </summary>
                internal class Gridview_UI_Prop
                {
                    internal Gridview_UI_Prop()
                    {
                        Editavel = DefaultBoolean.Default;
                        Titulo_Coluna_Quebrar_Linha = DefaultBoolean.Default;
                        Exibir_Auto_Filtro = DefaultBoolean.Default;
                        Exibir_Painel_Agrupamento = DefaultBoolean.Default;
                        Exibir_Rodape = DefaultBoolean.Default;
                        Exibir_Linhas_Verticais = DefaultBoolean.Default;
                        Exibir_Linhas_Horizontais = DefaultBoolean.Default;
                        Exibir_Indicador_Registro = DefaultBoolean.Default;
                        Exibir_Linhas_Zebradas = DefaultBoolean.Default;
                    }

                    public DefaultBoolean Editavel { get; set; }
                    public DefaultBoolean Titulo_Coluna_Quebrar_Linha { get; set; }
                    public DefaultBoolean Exibir_Auto_Filtro { get; set; }
                    public DefaultBoolean Exibir_Painel_Agrupamento { get; set; }
                    public DefaultBoolean Exibir_Rodape { get; set; }
                    public DefaultBoolean Exibir_Linhas_Verticais { get; set; }
                    public DefaultBoolean Exibir_Linhas_Horizontais { get; set; }
                    public DefaultBoolean Exibir_Indicador_Registro { get; set; }
                    public DefaultBoolean Exibir_Linhas_Zebradas { get; set; }
                }


                /// <summary>
                /// Fixed preset: wrapped column headers, auto-filter row, footer, no vertical
                /// lines, no row indicator, and alternate even-row appearance turned on.
                /// </summary>
                internal static void Ajustar_UI_Tela_Manutencao(GridView objGridView)
                {
                    objGridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
                    objGridView.OptionsView.ShowAutoFilterRow = true;
                    objGridView.OptionsView.ShowFooter = true;
                    objGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
                    objGridView.OptionsView.ShowIndicator = false;
                    objGridView.OptionsView.EnableAppearanceEvenRow = true;
                }

                /// <summary>
                /// Handles options three ways. Editable and group panel are on only for True, so
                /// Default turns them off. Header wrap and line visibility take the DefaultBoolean
                /// value as is. Auto-filter, footer, indicator and zebra rows stay untouched on
                /// Default. Example: a fresh Gridview_UI_Prop makes the view read-only with no
                /// group panel and changes none of the third group.
                /// </summary>
                internal static void Aplicar_Propriedades(GridView objGridView, Gridview_UI_Prop Propriedades)
                {
                    objGridView.OptionsBehavior.Editable = (Propriedades.Editavel == DefaultBoolean.True ? true : false);
                    objGridView.OptionsView.ShowGroupPanel = (Propriedades.Exibir_Painel_Agrupamento == DefaultBoolean.True ? true : false);
                    objGridView.OptionsView.ColumnHeaderAutoHeight = Propriedades.Titulo_Coluna_Quebrar_Linha;

                    if (Propriedades.Exibir_Auto_Filtro != DefaultBoolean.Default)
                        objGridView.OptionsView.ShowAutoFilterRow = (Propriedades.Exibir_Auto_Filtro == DefaultBoolean.False ? false : true);

                    if (Propriedades.Exibir_Rodape != DefaultBoolean.Default)
                        objGridView.OptionsView.ShowFooter = (Propriedades.Exibir_Rodape == DefaultBoolean.False ? false : true);

                    objGridView.OptionsView.ShowVerticalLines = Propriedades.Exibir_Linhas_Verticais;
                    objGridView.OptionsView.ShowHorizontalLines = Propriedades.Exibir_Linhas_Horizontais;

                    if (Propriedades.Exibir_Indicador_Registro != DefaultBoolean.Default)
                        objGridView.OptionsView.ShowIndicator = (Propriedades.Exibir_Indicador_Registro == DefaultBoolean.False ? false : true);

                    if (Propriedades.Exibir_Linhas_Zebradas != DefaultBoolean.Default)
                        objGridView.OptionsView.EnableAppearanceEvenRow = (Propriedades.Exibir_Linhas_Zebradas == DefaultBoolean.False ? false : true);
                }
            }
        }

        #endregion
    }
}
