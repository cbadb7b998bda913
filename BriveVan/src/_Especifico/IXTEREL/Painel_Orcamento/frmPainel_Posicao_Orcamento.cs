/*
 * A dialog for moving one budget record, identified by Sebu_Pkey, to a new position chosen from a
 * combo box. The constructor builds the controls, sets Salvar as the Ok action, fills the combo
 * from the database and registers the combo for validation. When Salvar runs, it reads the
 * budget's current position and then, in one transaction, inserts a history row recording the old
 * and new positions and updates the budget itself. On success the form closes with
 * DialogResult.OK. On failure the error goes to Util.Erros.Processar_Erro and the form stays open.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public class frmPainel_Posicao_Orcamento : XtraForm
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private ComboBoxEdit comboBoxEdit_Posicao;
        private LayoutControlItem layoutControlItem1;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Key of the budget row. The history insert and the update both use it, so set it before
        /// Salvar runs. A null value becomes empty in the WHERE literals.
        /// </summary>
        public string Sebu_Pkey { get; set; } = string.Empty;

        private IContainer components = null;

        public frmPainel_Posicao_Orcamento()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Passes Salvar as the action for the Ok button setup, so saving starts from that
            // confirmation.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Salvar);

            // This connection exists only to fill the combo and is closed right after; Salvar
            // opens its own.
            var conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            comboBoxEdit_Posicao.CALTARIX_Carregar_Posicao_Orcamento(conn, false, "<NÃO DEFINIDO>");
            conn.Fechar();

            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Posicao);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public void Salvar()
        {
            // Returns before any database work when the combo fails validation, leaving the form
            // open for another choice.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // The Chave of the selected item is the destination position, used for both the
            // history row and the update.
            string posicaoDestino = comboBoxEdit_Posicao.CALTARIX_Pegar_Item().Chave;
            // Doubles single quotes so the key fits inside a quoted SQL literal: A'B becomes A''B.
            string sebuPkeySql = (Sebu_Pkey ?? string.Empty).Replace("'", "''");
            CALTARIX.ConexaoSqlClient conexaoLocal = null;
            // Tracks whether a transaction is open, so the catch block rolls back only when there
            // is something to undo.
            bool transacaoIniciada = false;

            try
            {
                conexaoLocal = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Inserir no histórico de posições do orçamento
                CALTARIX.SQLEdit sqlHistorico = new CALTARIX.SQLEdit();
                sqlHistorico.AddNew("sell_order_budget_history", CALTARIX.SQLEdit.eType.EXEC);
                // NOTIFY fields here carry SQL expressions such as NEWID(), NULL and GETDATE();
                // TEXT fields carry string values.
                sqlHistorico.Fd("sbpo_pkey", "NEWID()", CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);
                sqlHistorico.Fd("sbpo_sebu_fkey", Sebu_Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);

                // Buscar posição atual do orçamento
                string posicaoOrigem = conexaoLocal.Pegar_Campo("SELECT sebu_bupo_fkey FROM sell_order_budget WHERE sebu_pkey = '" + sebuPkeySql + "'", null).ToString();
                // The current position is read before the update so the history row keeps the
                // prior value. An empty or blank result is stored as NULL.
                if (!posicaoOrigem.IsNullOrWhiteSpace())
                    sqlHistorico.Fd("sbpo_bupo_orig_fkey", posicaoOrigem, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);
                else
                    sqlHistorico.Fd("sbpo_bupo_orig_fkey", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);

                sqlHistorico.Fd("sbpo_bupo_dest_fkey", posicaoDestino, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);
                sqlHistorico.Fd("sbpo_data_proxima_acao", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);
                sqlHistorico.Fd("sbpo_regi_date", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);
                sqlHistorico.Fd("sbpo_memo", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);
                sqlHistorico.Fd("sbpo_email", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);
                sqlHistorico.Fd("sbpo_telefone", string.Empty, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);
                sqlHistorico.Fd("sbpo_cconc_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);
                sqlHistorico.Fd("sbpo_cvmpr_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);
                // Records which logged-in user made the change.
                sqlHistorico.Fd("sbpo_cuse_fkey", Util.Logon.Usuario_Logado.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.NOTIFY, 0, false);
                sqlHistorico.CreateSQL();

                // The transaction starts only after the origin position has been read and the
                // insert built, so that read takes place outside it.
                conexaoLocal.Transacao_Begin();
                transacaoIniciada = true;
                conexaoLocal.Executar_Sql(sqlHistorico.SQL);

                // Atualizar posição atual do orçamento
                CALTARIX.SQLEdit sqlLocal = new CALTARIX.SQLEdit();
                // The WHERE clause limits the update to the row with this key.
                sqlLocal.Edit("sell_order_budget", "WHERE sebu_pkey = '" + sebuPkeySql + "'", CALTARIX.SQLEdit.eType.EXEC);
                sqlLocal.Fd("sebu_bupo_fkey", posicaoDestino, CALTARIX.SQLEdit.eSQLEdit_DataType.TEXT, 0, false);
                sqlLocal.CreateSQL();
                conexaoLocal.Executar_Sql(sqlLocal.SQL);

                // Both statements commit together; then DialogResult.OK lets the caller know the
                // position changed.
                conexaoLocal.Transacao_Commit(false);

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Rollback runs only once the transaction has begun, so an earlier error still
                // reaches Processar_Erro.
                if (transacaoIniciada)
                    conexaoLocal.Transacao_Rollback();
                // Errors are handed on here without being rethrown, so Salvar returns normally
                // with the form still open.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Closes only a connection that was created and is still open, covering both the
                // success and failure paths.
                if (conexaoLocal != null && conexaoLocal.Estado_Conexao == ConnectionState.Open)
                    conexaoLocal.Fechar();
            }
        }

        /// <summary>
        /// Disposes the designer container, which also owns caltarixValidacao.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one combo box labelled "Nova Posição:" filling a 471×53 form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.comboBoxEdit_Posicao = new ComboBoxEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_Posicao.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Posicao);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(471, 53);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new Size(471, 53);
            this.Root.TextVisible = false;
            // 
            // comboBoxEdit_Posicao
            // 
            this.comboBoxEdit_Posicao.Location = new Point(92, 12);
            this.comboBoxEdit_Posicao.Name = "comboBoxEdit_Posicao";
            this.comboBoxEdit_Posicao.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Posicao.Size = new Size(367, 20);
            this.comboBoxEdit_Posicao.StyleController = this.layoutControl1;
            this.comboBoxEdit_Posicao.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Posicao;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(451, 33);
            this.layoutControlItem1.Text = "Nova Posição:";
            this.layoutControlItem1.TextSize = new Size(68, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmPainel_Posicao_Orcamento
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(471, 53);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPainel_Posicao_Orcamento";
            this.Text = "Alterar Posição do Orçamento";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_Posicao.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
