/*
 * A header control for the bank return screen. It shows the opened file path, a one-line summary
 * of the return file and the collection account, and offers a lookup for picking the credit
 * account. The host calls Inicializar_Componentes once with a connection to load the accounts and
 * wire the handlers. It then calls Exibir for every return it loads, and Bloquear to lock or
 * unlock the choice. The only shared state is myExibindo, which lets Exibir fill the lookup
 * without raising CALTARIX_Conta_Credito_Alterada, so only the open button and operator edits
 * reach listeners through the two events.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.CNAB.Retorno;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Financeiro.CNAB
{
    /// <summary>
    /// Topo da tela de retorno bancário: arquivo aberto, banco, conta de cobrança e escolha da conta de crédito.
    /// </summary>
    public class uscRetorno_Cobranca_Arquivo : XtraUserControl
    {
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Arquivo;
        private SimpleButton simpleButton_Abrir;
        private TextEdit textEdit_Banco;
        private TextEdit textEdit_Conta_Cobranca;
        /// <summary>
        /// Its inner editor, CALTARIX_Controle_SearchLookUpEdit, is the one value Conta_Credito_ID
        /// reads, Exibir writes and Bloquear locks.
        /// </summary>
        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Credito;
        private LayoutControlItem layoutControlItem_Arquivo;
        private LayoutControlItem layoutControlItem_Abrir;
        private LayoutControlItem layoutControlItem_Banco;
        private LayoutControlItem layoutControlItem_Conta_Cobranca;
        private LayoutControlItem layoutControlItem_Conta_Credito;

        /// <summary>O operador pediu para abrir outro arquivo de retorno.</summary>
        public event EventHandler CALTARIX_Abrir_Arquivo;

        /// <summary>O operador escolheu outra conta de crédito.</summary>
        public event EventHandler CALTARIX_Conta_Credito_Alterada;

        /// <summary>Conta de crédito escolhida (null = nenhuma).</summary>
        public int? Conta_Credito_ID
        {
            get
            {
                // Read on every access rather than cached, so the result matches whatever Exibir
                // or the operator last put into the editor.
                var myValor = caltarixFiltro_Conta_Credito.CALTARIX_Controle_SearchLookUpEdit.EditValue;
                // An empty editor can hold null or DBNull; both map to null, any other value is
                // converted to int.
                return myValor != null && myValor != DBNull.Value ? new int?(Convert.ToInt32(myValor)) : null;
            }
        }

        /// <summary>
        /// True only while Exibir runs; the EditValueChanged handler checks it to tell values set
        /// by code from values picked by the operator.
        /// </summary>
        private bool myExibindo = false;
        private System.ComponentModel.IContainer components = null;

        public uscRetorno_Cobranca_Arquivo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once, before Exibir: each call loads the account list again and adds another pair
        /// of handlers, so the events would fire twice.
        /// </summary>
        public void Inicializar_Componentes(ConexaoSqlClient objConexao)
        {
            // Turns off the "all" option so the operator must pick one concrete account.
            caltarixFiltro_Conta_Credito.CALTARIX_Permitir_Opcao_Todos = false;
            // Only accounts of type Corrente are loaded, from objConexao at this call, and the ids
            // Exibir puts into the editor are chosen from this list.
            caltarixFiltro_Conta_Credito.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);

            // The click is forwarded with this control as sender, so listeners never handle the
            // inner button directly.
            simpleButton_Abrir.Click += (s, e) => CALTARIX_Abrir_Arquivo?.Invoke(this, EventArgs.Empty);
            caltarixFiltro_Conta_Credito.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Skipped while Exibir is filling the fields.
                if (!myExibindo)
                    CALTARIX_Conta_Credito_Alterada?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>Exibe o cabeçalho do arquivo e da conta.</summary>
        public void Exibir(Retorno_Cobranca objRetorno, string sCaminho_Arquivo)
        {
            // Setting the editor values below raises EditValueChanged; while this flag is on, that
            // handler does not fire CALTARIX_Conta_Credito_Alterada, so only a change made by the
            // operator reaches listeners.
            myExibindo = true;
            try
            {
                // A null path shows an empty field rather than failing.
                textEdit_Arquivo.Text = sCaminho_Arquivo ?? string.Empty;

                // objRetorno may be null; the null-conditional leaves myArquivo null, so the
                // banner is cleared instead of throwing.
                var myArquivo = objRetorno?.Arquivo;
                // Each optional part is appended only when present: Banco "237", Leiaute 240, no
                // Data_Geracao, Sequencial_Banco "00057" and 12 lines give "Banco 237, CNAB 240,
                // arquivo nº 57 do banco, 12 linha(s)".
                if (myArquivo == null || string.IsNullOrWhiteSpace(myArquivo.Banco))
                    textEdit_Banco.Text = string.Empty;
                else
                    textEdit_Banco.Text = "Banco " + myArquivo.Banco
                        + (myArquivo.Leiaute > 0 ? string.Format(", CNAB {0}", myArquivo.Leiaute) : string.Empty)
                        + (myArquivo.Data_Geracao.HasValue ? string.Format(", gerado em {0:dd/MM/yyyy}", myArquivo.Data_Geracao.Value) : string.Empty)
                        + (!string.IsNullOrWhiteSpace(myArquivo.Sequencial_Banco) ? ", arquivo nº " + myArquivo.Sequencial_Banco.TrimStart('0') + " do banco" : string.Empty)
                        + string.Format(", {0} linha(s)", myArquivo.Linhas.Count);

                // The description is shown only when Conta_Cobranca_Pkey is filled; otherwise the
                // account was not identified.
                textEdit_Conta_Cobranca.Text = objRetorno != null && !string.IsNullOrWhiteSpace(objRetorno.Conta_Cobranca_Pkey)
                    ? objRetorno.Conta_Cobranca_Descricao
                    : "(não identificada)";

                // int.MinValue in Conta_Credito_ID means no credit account chosen, so the editor
                // is cleared to null rather than set to an id that matches no row.
                if (objRetorno == null || objRetorno.Conta_Credito_ID == int.MinValue)
                    caltarixFiltro_Conta_Credito.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    caltarixFiltro_Conta_Credito.CALTARIX_Controle_SearchLookUpEdit.EditValue = objRetorno.Conta_Credito_ID;

                // destaque = a conta de crédito foi alterada.
                var myAlterada = objRetorno != null && objRetorno.Conta_Credito_Alterada;
                // The warning fill at alpha 70 of 255 tints the editor; Color.Empty returns it to
                // the skin default.
                caltarixFiltro_Conta_Credito.CALTARIX_Controle_SearchLookUpEdit.Properties.Appearance.BackColor = myAlterada
                    ? Color.FromArgb(70, DXSkinColors.FillColors.Warning)
                    : Color.Empty;
            }
            finally
            {
                // Reset in finally so an exception while filling the fields cannot leave the flag
                // on and silence every later operator change.
                myExibindo = false;
            }
        }

        /// <summary>Bloqueia a troca da conta de crédito.</summary>
        public void Bloquear(bool bBloquear)
        {
            // ReadOnly keeps the current value visible while blocking changes by the operator.
            caltarixFiltro_Conta_Credito.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = bBloquear;
        }

        /// <summary>
        /// components holds only non-control components made by the designer; child controls such
        /// as layoutControl_Main are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four rows: the file path with the fixed 124-pixel open button beside it, then the bank
        /// summary, the collection account and the credit-account lookup; the three text editors
        /// are ReadOnly with TabStop off, so tabbing reaches only the button and the lookup.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Abrir = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Banco = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Conta_Cobranca = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Conta_Credito = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Arquivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Abrir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Cobranca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Credito = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta_Cobranca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Cobranca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Credito)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Arquivo);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Abrir);
            this.layoutControl_Main.Controls.Add(this.textEdit_Banco);
            this.layoutControl_Main.Controls.Add(this.textEdit_Conta_Cobranca);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Credito);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1110, 0, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1060, 127);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Arquivo
            // 
            this.textEdit_Arquivo.Location = new System.Drawing.Point(111, 4);
            this.textEdit_Arquivo.Name = "textEdit_Arquivo";
            this.textEdit_Arquivo.Properties.ReadOnly = true;
            this.textEdit_Arquivo.Size = new System.Drawing.Size(821, 20);
            this.textEdit_Arquivo.StyleController = this.layoutControl_Main;
            this.textEdit_Arquivo.TabIndex = 0;
            this.textEdit_Arquivo.TabStop = false;
            // 
            // simpleButton_Abrir
            // 
            this.simpleButton_Abrir.Location = new System.Drawing.Point(936, 4);
            this.simpleButton_Abrir.Name = "simpleButton_Abrir";
            this.simpleButton_Abrir.Size = new System.Drawing.Size(120, 22);
            this.simpleButton_Abrir.StyleController = this.layoutControl_Main;
            this.simpleButton_Abrir.TabIndex = 1;
            this.simpleButton_Abrir.Text = "Abrir Outro Arquivo...";
            // 
            // textEdit_Banco
            // 
            this.textEdit_Banco.Location = new System.Drawing.Point(111, 30);
            this.textEdit_Banco.Name = "textEdit_Banco";
            this.textEdit_Banco.Properties.ReadOnly = true;
            this.textEdit_Banco.Size = new System.Drawing.Size(945, 20);
            this.textEdit_Banco.StyleController = this.layoutControl_Main;
            this.textEdit_Banco.TabIndex = 2;
            this.textEdit_Banco.TabStop = false;
            // 
            // textEdit_Conta_Cobranca
            // 
            this.textEdit_Conta_Cobranca.Location = new System.Drawing.Point(111, 54);
            this.textEdit_Conta_Cobranca.Name = "textEdit_Conta_Cobranca";
            this.textEdit_Conta_Cobranca.Properties.ReadOnly = true;
            this.textEdit_Conta_Cobranca.Size = new System.Drawing.Size(945, 20);
            this.textEdit_Conta_Cobranca.StyleController = this.layoutControl_Main;
            this.textEdit_Conta_Cobranca.TabIndex = 3;
            this.textEdit_Conta_Cobranca.TabStop = false;
            // 
            // caltarixFiltro_Conta_Credito
            // 
            this.caltarixFiltro_Conta_Credito.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Credito.Location = new System.Drawing.Point(111, 78);
            this.caltarixFiltro_Conta_Credito.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Credito.Name = "caltarixFiltro_Conta_Credito";
            this.caltarixFiltro_Conta_Credito.Size = new System.Drawing.Size(945, 20);
            this.caltarixFiltro_Conta_Credito.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Arquivo,
            this.layoutControlItem_Abrir,
            this.layoutControlItem_Banco,
            this.layoutControlItem_Conta_Cobranca,
            this.layoutControlItem_Conta_Credito});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1060, 127);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Arquivo
            // 
            this.layoutControlItem_Arquivo.Control = this.textEdit_Arquivo;
            this.layoutControlItem_Arquivo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Arquivo.Name = "layoutControlItem_Arquivo";
            this.layoutControlItem_Arquivo.Size = new System.Drawing.Size(932, 26);
            this.layoutControlItem_Arquivo.Text = "Arquivo:";
            this.layoutControlItem_Arquivo.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Abrir
            // 
            this.layoutControlItem_Abrir.Control = this.simpleButton_Abrir;
            this.layoutControlItem_Abrir.Location = new System.Drawing.Point(932, 0);
            this.layoutControlItem_Abrir.MaxSize = new System.Drawing.Size(124, 26);
            this.layoutControlItem_Abrir.MinSize = new System.Drawing.Size(124, 26);
            this.layoutControlItem_Abrir.Name = "layoutControlItem_Abrir";
            this.layoutControlItem_Abrir.Size = new System.Drawing.Size(124, 26);
            this.layoutControlItem_Abrir.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Abrir.TextVisible = false;
            // 
            // layoutControlItem_Banco
            // 
            this.layoutControlItem_Banco.Control = this.textEdit_Banco;
            this.layoutControlItem_Banco.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Banco.Name = "layoutControlItem_Banco";
            this.layoutControlItem_Banco.Size = new System.Drawing.Size(1056, 24);
            this.layoutControlItem_Banco.Text = "Banco:";
            this.layoutControlItem_Banco.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Conta_Cobranca
            // 
            this.layoutControlItem_Conta_Cobranca.Control = this.textEdit_Conta_Cobranca;
            this.layoutControlItem_Conta_Cobranca.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Conta_Cobranca.Name = "layoutControlItem_Conta_Cobranca";
            this.layoutControlItem_Conta_Cobranca.Size = new System.Drawing.Size(1056, 24);
            this.layoutControlItem_Conta_Cobranca.Text = "Conta de cobrança:";
            this.layoutControlItem_Conta_Cobranca.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Conta_Credito
            // 
            this.layoutControlItem_Conta_Credito.Control = this.caltarixFiltro_Conta_Credito;
            this.layoutControlItem_Conta_Credito.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Conta_Credito.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Credito.MinSize = new System.Drawing.Size(211, 24);
            this.layoutControlItem_Conta_Credito.Name = "layoutControlItem_Conta_Credito";
            this.layoutControlItem_Conta_Credito.Size = new System.Drawing.Size(1056, 49);
            this.layoutControlItem_Conta_Credito.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Credito.Text = "Conta de crédito:";
            this.layoutControlItem_Conta_Credito.TextSize = new System.Drawing.Size(95, 13);
            // 
            // uscRetorno_Cobranca_Arquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "uscRetorno_Cobranca_Arquivo";
            this.Size = new System.Drawing.Size(1060, 127);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Banco.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta_Cobranca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Arquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Cobranca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Credito)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
