/*
 * Opens a modal editor for an existing stored procedure and saves the edited text back to the
 * database. CALTARIXStoredProcedure builds an frmSP_Editor, calls its Carregar with the procedure
 * name and then shows it as a dialog. Carregar passes the name to a uscSP control and places
 * either that control or the returned error text in the form. The save button asks for
 * confirmation, then runs each T-SQL batch that uscSP produces and logs an event, all in one
 * transaction that is rolled back if any step throws.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using CALTARIX;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.CALTARIXStoredProcedure
{
    public partial class CALTARIXStoredProcedure : Component
    {
        public CALTARIXStoredProcedure()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Construtor usado quando o componente é colocado em um Form(via designer)
        /// </summary>
        /// <param name="container"></param>
        public CALTARIXStoredProcedure(System.ComponentModel.IContainer container)
        {
            // Registering with the container ties this component's disposal to the designer-hosted
            // form that owns the container.
            container.Add(this);
            this.InitializeComponent();
        }

        public void CALTARIX_Editar_Stored_Procedure(string sStored_Procedure)
        {
            // Carregar has to run before ShowDialog, because the editor's content is only put in
            // place there.
            frmSP_Editor frmSP_Editor = new frmSP_Editor();
            frmSP_Editor.Carregar(sStored_Procedure);
            frmSP_Editor.ShowDialog();
        }
    }

    /// <summary>
    /// Tela para editar / ver stored procedure já existentes
    /// </summary>
    public class frmSP_Editor : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        /// <summary>
        /// Created with the form but only added to xtraUserControl_Main once Carregar loads the
        /// procedure without error.
        /// </summary>
        private uscSP mySP = new uscSP();

        /// <summary>
        /// Kept from Carregar so that Salvar can name the procedure in the logged event.
        /// </summary>
        private string myStored_Procedure = string.Empty;

        public frmSP_Editor()
        {
            InitializeComponent();
            this.Inicializar_Componentes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSP_Editor));
            this.xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // xtraUserControl_Main
            // 
            this.xtraUserControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Main.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Main.Name = "xtraUserControl_Main";
            this.xtraUserControl_Main.Size = new System.Drawing.Size(1054, 556);
            this.xtraUserControl_Main.TabIndex = 0;
            // 
            // frmSP_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 556);
            this.Controls.Add(this.xtraUserControl_Main);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmSP_Editor.IconOptions.SvgImage")));
            this.Name = "frmSP_Editor";
            this.Text = "Editor de Stored Procedure";
            this.ResumeLayout(false);

        }
        #endregion

        #region Eventos

        private void Inicializar_Componentes()
        {
            // Read before the call below so the icon can be put back after it.
            System.Drawing.Icon icon = base.Icon;

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(
                ExtXtraForm.eTP_Conf.Salvar,
                    this.Salvar);

            //Restaura o ícone original do formulário
            base.Icon = icon;

            base.ControlBox = true;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

            this.mySP.Dock = DockStyle.Fill;
        }

        public void Carregar(string sStored_Procedure)
        {
            this.myStored_Procedure = sStored_Procedure;

            // uscSP.Carregar reports a failure by returning the exception instead of throwing it,
            // so a failed load still opens the form, with the message in a read-only memo in place
            // of the editor.
            Exception ex = this.mySP.Carregar(sStored_Procedure);

            //Ocorreu algum erro?
            if (ex == null)
            {
                this.xtraUserControl_Main.Controls.Add(this.mySP);
            }
            else
            {
                MemoEdit oMemoEdit = new MemoEdit();
                oMemoEdit.Properties.ReadOnly = true;
                oMemoEdit.Dock = DockStyle.Fill;
                oMemoEdit.Text = ex.Message;
                this.xtraUserControl_Main.Controls.Add(oMemoEdit);
            }
        }

        private void Salvar()
        {
            // Answering No leaves the form open and runs nothing.
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração da Stored Procedure?") == GlobalUtil.Mensagem.WindowsDialogResult.No)
            {
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // The creation T-SQL can come as several batches, each run as its own command, in
                // list order, inside the one transaction.
                List<StringBuilder> list_Procedure = this.mySP.Pegar_TSQL_Criacao_Procedure();

                objConexao.Transacao_Begin();

                foreach (var item in list_Procedure)
                {
                    objConexao.Executar_Sql(item.ToString());
                }

                // The event is logged on the same connection and transaction. The source is the
                // type and method name, for example
                // "BriveVan.Componentes.CALTARIXStoredProcedure.frmSP_Editor.Salvar()".
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    eEventos.Procedure_Alterada_Pelo_Editor,
                    this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                    this.myStored_Procedure,
                    this.myStored_Procedure,
                    $"Stored procedure [{this.myStored_Procedure}] alterada pelo editor.",
                    null,
                    new KeyValuePair<string, string>("stored_procedure", this.myStored_Procedure));

                // Commit comes only after every batch and the event log have succeeded; before
                // that, any exception reaches the catch and all of them are rolled back.
                objConexao.Transacao_Commit();
                this.CALTARIX_Trabalho_Descansar();

                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // objConexao is still null when the constructor itself threw, so there is nothing
                // to roll back.
                if (objConexao != null) objConexao.Fechar_e_Rollback();

                this.CALTARIX_Trabalho_Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }
        #endregion
    }
}
