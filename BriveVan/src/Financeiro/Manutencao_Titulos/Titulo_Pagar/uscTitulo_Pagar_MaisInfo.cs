/*
 * Shows the extra details of a payable bill: an observations memo plus three child panels for the
 * invoice, sales order and project, each hosted inside a layout panel. Construction runs in a
 * fixed order: designer layout, then the connection check and optional locking, then creation of
 * the child panels. Novo or Carregar stores the bill and passes the relevant IDs or title object
 * to each child. Salvar later reads the memo and the children back into that stored bill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using BriveVan.Global;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using CALTARIX.Extensions;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    public class uscTitulo_Pagar_MaisInfo : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variáveis

        /// <summary>
        /// Set by Novo or Carregar and read by _Carregar and Salvar. It stays null until one of
        /// those two runs, so Salvar dereferences null before then.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myTitulo_Pagar;
        private uscTitulo_Pagar_Nota_Fiscal myUsc_Nota_Fiscal;
        private Comum.uscTitulo_Pedido_Venda myUsc_Pedido_Venda;
        private uscTitulo_Pagar_Projeto myUsc_Projeto;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit caltarixFiltro_Banco_searchLookUpEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl_Nota_Fiscal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nota_Fiscal;
        private DevExpress.XtraEditors.PanelControl panelControl_Pedido_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pedido_Venda;
        private DevExpress.XtraEditors.PanelControl panelControl_Projeto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Projeto;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private bool myCarregando = false;
        /// <summary>
        /// Read by Inicializar_Componentes to choose locking, and handed to each child panel in the
        /// constructor.
        /// </summary>
        private bool myEditavel = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor

        /// <summary>
        /// bEditavel decides whether this panel and its three child panels accept edits. It cannot
        /// be changed after construction.
        /// </summary>
        public uscTitulo_Pagar_MaisInfo(bool bEditavel)
        {
            // Assigned before Inicializar_Componentes because that method reads it to decide
            // whether to lock the controls.
            myEditavel = bEditavel;
            // Must run before the child panels are added, since the three panelControl_* hosts are
            // created here.
            InitializeComponent();
            Inicializar_Componentes();

            // The child panels are created after the lock step in Inicializar_Componentes, so that
            // lock does not reach them. Each child gets the editable flag itself and applies its
            // own read-only state.
            myUsc_Nota_Fiscal = new uscTitulo_Pagar_Nota_Fiscal(myEditavel) { Dock = DockStyle.Fill };
            panelControl_Nota_Fiscal.Controls.Add(myUsc_Nota_Fiscal);

            myUsc_Pedido_Venda = new Comum.uscTitulo_Pedido_Venda(myEditavel) { Dock = DockStyle.Fill };
            panelControl_Pedido_Venda.Controls.Add(myUsc_Pedido_Venda);

            myUsc_Projeto = new uscTitulo_Pagar_Projeto(myEditavel) { Dock = DockStyle.Fill };
            panelControl_Projeto.Controls.Add(myUsc_Projeto);

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds a connection from the logon string and closes it again in finally, whether or not
        /// it opened. Any exception is handed to caltarixErro with this control and is not
        /// rethrown. The constructor therefore still reaches the locking step and the child panels.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            }
            catch (Exception ex)
            {
                caltarixErro caltarixErroLocal = new caltarixErro();
                caltarixErroLocal.CALTARIX_Processar_Erro(ex, this);

            }
            finally
            {
                // myConexao stays null when the constructor throws, so the state check is skipped
                // in that case.
                if (myConexao != null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConexao.Fechar();
                    }
                }
            }


            // When the bill is read-only, every input type on this panel is locked, including the
            // persistence controls.
            if (myEditavel == false)
            {
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
                this.CALTARIX_Bloquear_Controles_RadioGroup(true);
                this.CALTARIX_Bloquear_Controles_DateEdit(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
            }

        }

        /// <summary>
        /// Starts a new bill with no linked invoice or sales order. Empty IDs are passed so those
        /// panels start blank, while the project panel still reads from the bill header.
        /// </summary>
        public void Novo(BriveVan.Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            myTitulo_Pagar = titulo;

            // Both arguments are empty, so no invoice and no supplier are looked up.
            myUsc_Nota_Fiscal.Carregar(string.Empty, string.Empty);
            myUsc_Pedido_Venda.Carregar(string.Empty, string.Empty);
            myUsc_Projeto.Carregar(titulo.Cabecalho.Titulo);
        }

        /// <summary>
        /// Loads an existing bill and returns any failure instead of throwing, or null on success.
        /// myCarregando is true only while the fields are being filled.
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar titulo)
        {
            try
            {
                myTitulo_Pagar = titulo;
                myCarregando = true;
                // Fills the memo and then the three children in order. An exception from any of
                // them lands in the catch below.
                _Carregar();
                // Skipped when _Carregar throws, because the catch returns first. The flag is then
                // left true.
                myCarregando = false;
                return null;
            }
            catch (Exception ex)
            {
                // The exception is returned rather than thrown, so the caller must check the
                // result. A null return means the load succeeded.
                return ex;
            }

        }

        private void _Carregar()
        {
            var cabecalho = myTitulo_Pagar.Cabecalho;

            this.memoEdit_Observacoes.Text = cabecalho.Titulo.Observacoes;
            // The supplier ID is passed together with the invoice ID.
            myUsc_Nota_Fiscal.Carregar(myTitulo_Pagar.Cabecalho.Titulo.Nota_Fiscal_Terceiro_ID, myTitulo_Pagar.Cabecalho.Titulo.Fornecedor_ID);
            // The second argument is empty here, whereas the invoice panel receives the supplier
            // ID in that position.
            myUsc_Pedido_Venda.Carregar(myTitulo_Pagar.Cabecalho.Titulo.Pedido_Venda_ID, string.Empty);
            // The project panel gets the whole title object rather than an ID, just as Novo passes
            // it.
            myUsc_Projeto.Carregar(cabecalho.Titulo);
        }

        public void Validar(clsRestricoes objRestricoes) { }

        /// <summary>
        /// Copies the panel's values back into the same bill object passed to Novo or Carregar, so
        /// one of those must run first. This version always returns null.
        /// </summary>
        public Exception Salvar()
        {
            var titulo = myTitulo_Pagar.Cabecalho.Titulo;
            // The memo text replaces the stored observations as it stands, empty text included.
            titulo.Observacoes = memoEdit_Observacoes.Text;

            var nf_id = myUsc_Nota_Fiscal.Nota_Fiscal_Entrada_ID;
            // A blank or whitespace-only invoice ID clears the link by storing null. Otherwise
            // only a reference object carrying the key is attached, built with a null session.
            titulo.Nota_Fiscal_Terceiro = (nf_id.IsNullOrWhiteSpace() ? null : new clsNota_Fiscal_Terceiros((clsSessao)null) { Pkey = nf_id });

            // The sales order ID is written as the child panel reports it, with no blank check
            // like the invoice has.
            titulo.Pedido_Venda_ID = myUsc_Pedido_Venda.Pedido_Venda_ID;

            // The project panel writes its own fields directly into the same title object.
            myUsc_Projeto.Salvar(titulo);

            return null;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Releases the container created in InitializeComponent, then hands off to the base class.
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
        /// Stacks the three child hosts at heights 0, 62 and 124, each 62 pixels tall, then places
        /// the "Observações" group at 186. That group is 256 pixels tall, which ends at 442. Adding
        /// the root's 5-pixel top and bottom padding gives 452, the control's height. The memo is
        /// the only item in that group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelControl_Nota_Fiscal = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem_Nota_Fiscal = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Pedido_Venda = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem_Pedido_Venda = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Projeto = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem_Projeto = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFiltro_Banco_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Banco_searchLookUpEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Nota_Fiscal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota_Fiscal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Venda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Projeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Projeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Nota_Fiscal);
            this.layoutControl1.Controls.Add(this.panelControl_Pedido_Venda);
            this.layoutControl1.Controls.Add(this.panelControl_Projeto);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(399, 537, 650, 425);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(856, 452);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nota_Fiscal,
            this.layoutControlItem_Pedido_Venda,
            this.layoutControlItem_Projeto,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(856, 452);
            this.Root.TextVisible = false;
            // 
            // panelControl_Nota_Fiscal
            // 
            this.panelControl_Nota_Fiscal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Nota_Fiscal.Location = new System.Drawing.Point(5, 5);
            this.panelControl_Nota_Fiscal.Name = "panelControl_Nota_Fiscal";
            this.panelControl_Nota_Fiscal.Size = new System.Drawing.Size(846, 62);
            this.panelControl_Nota_Fiscal.TabIndex = 0;
            // 
            // layoutControlItem_Nota_Fiscal
            // 
            this.layoutControlItem_Nota_Fiscal.Control = this.panelControl_Nota_Fiscal;
            this.layoutControlItem_Nota_Fiscal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nota_Fiscal.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem_Nota_Fiscal.MinSize = new System.Drawing.Size(200, 62);
            this.layoutControlItem_Nota_Fiscal.Name = "layoutControlItem_Nota_Fiscal";
            this.layoutControlItem_Nota_Fiscal.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Nota_Fiscal.Size = new System.Drawing.Size(846, 62);
            this.layoutControlItem_Nota_Fiscal.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Nota_Fiscal.TextVisible = false;
            // 
            // panelControl_Pedido_Venda
            // 
            this.panelControl_Pedido_Venda.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Pedido_Venda.Location = new System.Drawing.Point(5, 67);
            this.panelControl_Pedido_Venda.Name = "panelControl_Pedido_Venda";
            this.panelControl_Pedido_Venda.Size = new System.Drawing.Size(846, 62);
            this.panelControl_Pedido_Venda.TabIndex = 1;
            // 
            // layoutControlItem_Pedido_Venda
            // 
            this.layoutControlItem_Pedido_Venda.Control = this.panelControl_Pedido_Venda;
            this.layoutControlItem_Pedido_Venda.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem_Pedido_Venda.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem_Pedido_Venda.MinSize = new System.Drawing.Size(200, 62);
            this.layoutControlItem_Pedido_Venda.Name = "layoutControlItem_Pedido_Venda";
            this.layoutControlItem_Pedido_Venda.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Pedido_Venda.Size = new System.Drawing.Size(846, 62);
            this.layoutControlItem_Pedido_Venda.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Pedido_Venda.TextVisible = false;
            // 
            // panelControl_Projeto
            // 
            this.panelControl_Projeto.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Projeto.Location = new System.Drawing.Point(5, 129);
            this.panelControl_Projeto.Name = "panelControl_Projeto";
            this.panelControl_Projeto.Size = new System.Drawing.Size(846, 62);
            this.panelControl_Projeto.TabIndex = 2;
            // 
            // layoutControlItem_Projeto
            // 
            this.layoutControlItem_Projeto.Control = this.panelControl_Projeto;
            this.layoutControlItem_Projeto.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem_Projeto.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem_Projeto.MinSize = new System.Drawing.Size(200, 62);
            this.layoutControlItem_Projeto.Name = "layoutControlItem_Projeto";
            this.layoutControlItem_Projeto.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Projeto.Size = new System.Drawing.Size(846, 62);
            this.layoutControlItem_Projeto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Projeto.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // caltarixFiltro_Banco_searchLookUpEdit1
            // 
            this.caltarixFiltro_Banco_searchLookUpEdit1.Banco = null;
            this.caltarixFiltro_Banco_searchLookUpEdit1.Location = new System.Drawing.Point(102, 105);
            this.caltarixFiltro_Banco_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Banco_searchLookUpEdit1.Name = "caltarixFiltro_Banco_searchLookUpEdit1";
            this.caltarixFiltro_Banco_searchLookUpEdit1.Size = new System.Drawing.Size(411, 20);
            this.caltarixFiltro_Banco_searchLookUpEdit1.TabIndex = 210;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(10, 217);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(836, 225);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 225;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.memoEdit_Observacoes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(840, 229);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 186);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(846, 256);
            this.layoutControlGroup1.Text = "Observações";
            // 
            // uscTitulo_Pagar_MaisInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Pagar_MaisInfo";
            this.Size = new System.Drawing.Size(856, 452);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Nota_Fiscal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota_Fiscal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido_Venda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Projeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Projeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
