/*
 * Lets the user pick a bank account, then one of its recorded remessas, and shows the summary and
 * differing lines of a check on that remessa. OnLoad fills the account lookup. Each account change
 * runs Carregar_Remessas, which clears old results, fills the remessa lookup and preselects its
 * first row. The Conferir button builds a Conferencia_Remessa, lends it a connection, runs the
 * check and binds Resumo and Diferencas. Each of these three steps opens its own connection
 * between Util.Trabalho.Iniciar and Descansar, and closes it in a finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.CNAB.Remessa;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.CNAB
{
    // Conferência de uma remessa gravada: a remessa é gerada de novo e comparada linha a linha com a gravada.
    public class frmConferencia_Remessa : XtraForm
    {
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private LookUpEdit lookUpEdit_Conta;
        private LookUpEdit lookUpEdit_Remessa;
        private SimpleButton simpleButton_Conferir;
        private LabelControl labelControl_Resumo;
        private GridControl gridControl_Diferencas;
        private GridView gridView_Diferencas;
        /// <summary>
        /// The four grid columns bind to GridCol_Linha, GridCol_Posicoes, GridCol_Original and
        /// GridCol_Nova, so whatever Conferencia.Diferencas returns must expose those field names
        /// or the cells stay empty.
        /// </summary>
        private GridColumn gridColumn_Linha;
        private GridColumn gridColumn_Posicoes;
        private GridColumn gridColumn_Original;
        private GridColumn gridColumn_Nova;
        private LayoutControlItem layoutControlItem_Conta;
        private LayoutControlItem layoutControlItem_Remessa;
        private LayoutControlItem layoutControlItem_Conferir;
        private LayoutControlItem layoutControlItem_Resumo;
        private LayoutControlItem layoutControlItem_Diferencas;
        private System.ComponentModel.IContainer components = null;

        public frmConferencia_Remessa()
        {
            InitializeComponent();

            // In the designer there is no session or database, so grid setup and event wiring are
            // skipped.
            if (Program.IsInDesignMode(this))
                return;

            // The results grid is set up for viewing only: no editing, no auto filter row, no row
            // indicator and no group panel.
            gridView_Diferencas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Any change of account, including clearing it, goes through Carregar_Remessas. The
            // old remessa and results are therefore reset before a new query runs.
            lookUpEdit_Conta.EditValueChanged += (s, e) => Carregar_Remessas();

            // The check runs on the UI thread inside the click handler, so the form does not
            // respond until Conferir returns.
            simpleButton_Conferir.Click += (s, e) => Conferir();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The account list is loaded only at run time, for the same reason.
            if (Program.IsInDesignMode(this))
                return;

            ConexaoSqlClient Con = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                Con = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The returned table must contain Conta_ID (value member) and Descricao (display
                // member), plus the dropdown columns Banco_Codigo, Banco, Conta, Titular and
                // Tipo_CNAB.
                lookUpEdit_Conta.Properties.DataSource = Remessa_Cobranca.Carregar_Contas(Con);
            }
            catch (Exception Ex)
            {
                // The busy indicator is stopped before the error is shown so it is not active
                // while the message is displayed. The finally block stops it again in every case.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                Util.Trabalho.Descansar();

                // The connection is closed only if it was opened, because construction or loading
                // may have failed before that.
                if (Con != null && Con.Estado_Conexao == ConnectionState.Open)
                    Con.Fechar();
            }
        }

        private void Carregar_Remessas()
        {
            // Changing the account drops the remessa list, the chosen remessa and the last
            // results, because they belonged to the previous account.
            lookUpEdit_Remessa.Properties.DataSource = null;
            // The remessa lookup has no EditValueChanged handler, so clearing it here starts no
            // check.
            lookUpEdit_Remessa.EditValue = null;

            gridControl_Diferencas.DataSource = null;
            labelControl_Resumo.Text = string.Empty;

            // With no account chosen the form stays cleared and no query runs.
            if (lookUpEdit_Conta.EditValue == null || lookUpEdit_Conta.EditValue == DBNull.Value)
                return;

            ConexaoSqlClient Con = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                Con = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The account key is converted to int for the query. The returned table must
                // supply Remessa_ID and Descricao, which the remessa lookup uses as value and
                // display members.
                DataTable Tabela_Remessas = Conferencia_Remessa.Carregar_Remessas(Con, Convert.ToInt32(lookUpEdit_Conta.EditValue));

                lookUpEdit_Remessa.Properties.DataSource = Tabela_Remessas;

                // The first row is preselected so Conferir can be clicked at once. For example,
                // with three remessas returned, whichever the query puts in row 0 is chosen.
                if (Tabela_Remessas.Rows.Count > 0)
                    lookUpEdit_Remessa.EditValue = Tabela_Remessas.Rows[ 0 ]["Remessa_ID"];
                else
                    labelControl_Resumo.Text = "A conta não tem remessa gravada.";
            }
            catch (Exception Ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(Ex);
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (Con != null && Con.Estado_Conexao == ConnectionState.Open)
                    Con.Fechar();
            }
        }

        private void Conferir()
        {
            // Conferir needs a chosen remessa. With none, nothing runs and the current results
            // stay as they are.
            if (lookUpEdit_Remessa.EditValue == null || lookUpEdit_Remessa.EditValue == DBNull.Value)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a conta e a remessa gravada.");
                return;
            }

            // The remessa key is passed to Conferir as text, whatever type Remessa_ID has in the
            // table.
            string Chave_Remessa = lookUpEdit_Remessa.EditValue.ToString();

            // A new Conferencia object is built on each click, so Resumo and Diferencas always
            // come from this run.
            Conferencia_Remessa Conferencia = new Conferencia_Remessa(Util.Sessao.Sessao_Atual);

            ConexaoSqlClient Con = null;
            // Ex stays null only when Conferir returns no error and nothing throws. That null is
            // the sole success signal checked below.
            Exception Ex = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                Con = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Conferencia.Conexao = Con;

                // Conferir reports failure by returning an Exception, not by throwing it. A null
                // return means the check completed and Resumo and Diferencas are filled.
                Ex = Conferencia.Conferir(Chave_Remessa);
            }
            catch (Exception ex)
            {
                // A thrown exception and an error returned by Conferir end up in the same
                // variable. Both are then handled after the busy indicator is cleared and the
                // connection is closed.
                Ex = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (Con != null && Con.Estado_Conexao == ConnectionState.Open)
                    Con.Fechar();

                // The connection is detached after closing so the Conferencia object does not keep
                // a closed connection between runs.
                Conferencia.Conexao = null;
            }

            // On any error the grid and summary are cleared so results from an earlier check are
            // never shown next to the error.
            if (Ex != null)
            {
                gridControl_Diferencas.DataSource = null;
                labelControl_Resumo.Text = string.Empty;

                Util.Erros.Processar_Erro(Ex);
                return;
            }

            // Resumo and Diferencas are read only on the success path, after the connection has
            // been closed and detached.
            labelControl_Resumo.Text = Conferencia.Resumo;
            gridControl_Diferencas.DataSource = Conferencia.Diferencas;
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base form
        /// release its own resources.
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
        /// Builds the layout top to bottom: account row, remessa row with a fixed 120-pixel button
        /// beside it, bold summary label, and the grid filling the remaining height. The Original
        /// and Nova columns use the monospaced Consolas font, so the two record lines stay aligned
        /// character by character.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.lookUpEdit_Conta = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEdit_Remessa = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton_Conferir = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Diferencas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Diferencas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Posicoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nova = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remessa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conferir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Diferencas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Remessa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Diferencas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Diferencas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remessa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conferir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferencas)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl_Main
            //
            this.layoutControl_Main.Controls.Add(this.lookUpEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.lookUpEdit_Remessa);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Conferir);
            this.layoutControl_Main.Controls.Add(this.labelControl_Resumo);
            this.layoutControl_Main.Controls.Add(this.gridControl_Diferencas);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1100, 560);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            //
            // lookUpEdit_Conta
            //
            this.lookUpEdit_Conta.Location = new System.Drawing.Point(110, 12);
            this.lookUpEdit_Conta.Name = "lookUpEdit_Conta";
            this.lookUpEdit_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Conta.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Banco_Codigo", "Banco", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Banco", "Nome do Banco", 180, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Conta", "Conta", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Titular", "Titular", 250, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tipo_CNAB", "CNAB", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit_Conta.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Conta.Properties.ValueMember = "Conta_ID";
            this.lookUpEdit_Conta.Properties.NullText = "Escolha a conta...";
            this.lookUpEdit_Conta.Size = new System.Drawing.Size(978, 20);
            this.lookUpEdit_Conta.StyleController = this.layoutControl_Main;
            this.lookUpEdit_Conta.TabIndex = 0;
            //
            // lookUpEdit_Remessa
            //
            this.lookUpEdit_Remessa.Location = new System.Drawing.Point(110, 36);
            this.lookUpEdit_Remessa.Name = "lookUpEdit_Remessa";
            this.lookUpEdit_Remessa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Remessa.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descricao", "Remessa", 300, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit_Remessa.Properties.DisplayMember = "Descricao";
            this.lookUpEdit_Remessa.Properties.ValueMember = "Remessa_ID";
            this.lookUpEdit_Remessa.Properties.NullText = "Escolha a remessa gravada...";
            this.lookUpEdit_Remessa.Size = new System.Drawing.Size(858, 20);
            this.lookUpEdit_Remessa.StyleController = this.layoutControl_Main;
            this.lookUpEdit_Remessa.TabIndex = 1;
            //
            // simpleButton_Conferir
            //
            this.simpleButton_Conferir.Location = new System.Drawing.Point(972, 36);
            this.simpleButton_Conferir.Name = "simpleButton_Conferir";
            this.simpleButton_Conferir.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Conferir.StyleController = this.layoutControl_Main;
            this.simpleButton_Conferir.TabIndex = 2;
            this.simpleButton_Conferir.Text = "Conferir";
            //
            // labelControl_Resumo
            //
            this.labelControl_Resumo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Resumo.Appearance.Options.UseFont = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 62);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1076, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl_Main;
            this.labelControl_Resumo.TabIndex = 3;
            //
            // gridControl_Diferencas
            //
            this.gridControl_Diferencas.Location = new System.Drawing.Point(12, 79);
            this.gridControl_Diferencas.MainView = this.gridView_Diferencas;
            this.gridControl_Diferencas.Name = "gridControl_Diferencas";
            this.gridControl_Diferencas.Size = new System.Drawing.Size(1076, 469);
            this.gridControl_Diferencas.TabIndex = 4;
            this.gridControl_Diferencas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Diferencas});
            //
            // gridView_Diferencas
            //
            this.gridView_Diferencas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Linha,
            this.gridColumn_Posicoes,
            this.gridColumn_Original,
            this.gridColumn_Nova});
            this.gridView_Diferencas.GridControl = this.gridControl_Diferencas;
            this.gridView_Diferencas.Name = "gridView_Diferencas";
            //
            // gridColumn_Linha
            //
            this.gridColumn_Linha.Caption = "Linha";
            this.gridColumn_Linha.FieldName = "GridCol_Linha";
            this.gridColumn_Linha.Name = "gridColumn_Linha";
            this.gridColumn_Linha.Visible = true;
            this.gridColumn_Linha.VisibleIndex = 0;
            this.gridColumn_Linha.Width = 50;
            //
            // gridColumn_Posicoes
            //
            this.gridColumn_Posicoes.Caption = "Posições diferentes";
            this.gridColumn_Posicoes.FieldName = "GridCol_Posicoes";
            this.gridColumn_Posicoes.Name = "gridColumn_Posicoes";
            this.gridColumn_Posicoes.Visible = true;
            this.gridColumn_Posicoes.VisibleIndex = 1;
            this.gridColumn_Posicoes.Width = 150;
            //
            // gridColumn_Original
            //
            this.gridColumn_Original.AppearanceCell.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.gridColumn_Original.AppearanceCell.Options.UseFont = true;
            this.gridColumn_Original.Caption = "Arquivo gravado";
            this.gridColumn_Original.FieldName = "GridCol_Original";
            this.gridColumn_Original.Name = "gridColumn_Original";
            this.gridColumn_Original.Visible = true;
            this.gridColumn_Original.VisibleIndex = 2;
            this.gridColumn_Original.Width = 430;
            //
            // gridColumn_Nova
            //
            this.gridColumn_Nova.AppearanceCell.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.gridColumn_Nova.AppearanceCell.Options.UseFont = true;
            this.gridColumn_Nova.Caption = "Gerado agora";
            this.gridColumn_Nova.FieldName = "GridCol_Nova";
            this.gridColumn_Nova.Name = "gridColumn_Nova";
            this.gridColumn_Nova.Visible = true;
            this.gridColumn_Nova.VisibleIndex = 3;
            this.gridColumn_Nova.Width = 430;
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta,
            this.layoutControlItem_Remessa,
            this.layoutControlItem_Conferir,
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Diferencas});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1100, 560);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Conta
            //
            this.layoutControlItem_Conta.Control = this.lookUpEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(1080, 24);
            this.layoutControlItem_Conta.Text = "Conta:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(86, 13);
            //
            // layoutControlItem_Remessa
            //
            this.layoutControlItem_Remessa.Control = this.lookUpEdit_Remessa;
            this.layoutControlItem_Remessa.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Remessa.Name = "layoutControlItem_Remessa";
            this.layoutControlItem_Remessa.Size = new System.Drawing.Size(960, 26);
            this.layoutControlItem_Remessa.Text = "Remessa gravada:";
            this.layoutControlItem_Remessa.TextSize = new System.Drawing.Size(86, 13);
            //
            // layoutControlItem_Conferir
            //
            this.layoutControlItem_Conferir.Control = this.simpleButton_Conferir;
            this.layoutControlItem_Conferir.Location = new System.Drawing.Point(960, 24);
            this.layoutControlItem_Conferir.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Conferir.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Conferir.Name = "layoutControlItem_Conferir";
            this.layoutControlItem_Conferir.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Conferir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conferir.TextVisible = false;
            //
            // layoutControlItem_Resumo
            //
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1080, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            //
            // layoutControlItem_Diferencas
            //
            this.layoutControlItem_Diferencas.Control = this.gridControl_Diferencas;
            this.layoutControlItem_Diferencas.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem_Diferencas.Name = "layoutControlItem_Diferencas";
            this.layoutControlItem_Diferencas.Size = new System.Drawing.Size(1080, 473);
            this.layoutControlItem_Diferencas.TextVisible = false;
            //
            // frmConferencia_Remessa
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 560);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmConferencia_Remessa";
            this.Text = "Conferência com Remessa Gravada";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Remessa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Diferencas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Diferencas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remessa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conferir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferencas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
