/*
 * Builds a settings page with four on/off flags, a default cash-flow account and a default cost
 * centre. Each of these is tied to a named parameter through its Tag. The constructor lays out the
 * controls, then Inicializar_Componentes sets the Tags, fills the account list and calls Carregar
 * on one shared connection. Only after that are the change handlers attached. Each handler writes
 * its single parameter through UtilParametros, using the control's Tag as the parameter name.
 */
using DevExpress.XtraEditors;
using System;

namespace BriveVan._Painel_Controle.Parametros.Recebimento
{
    /// <summary>
    /// Settings page for invoice receiving. Every editor saves its own parameter as soon as it
    /// changes.
    /// </summary>
    public class uscRecebimento_Entrada_Notas : XtraUserControl
    {
        #region ATRIBUTOS DA CLASSE
        /// <summary>
        /// Set only by Inicializar_Componentes, around the whole load. The check-box and account
        /// handlers read it, but the cost-centre button handler does not.
        /// </summary>
        private bool myCarregando = false; // Controle de carregamento
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FIIN_TOPA_MEMO_PC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FIIN_TOPA_MEMO_NF;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_FIIN_NOVO_LEGADO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_FIIN_NOVO_LEGADO;
        /// <summary>
        /// Lookup of cash-flow accounts. Its selected account's ID is stored under the
        /// CASH_FLOW_DEFAULT_TOPA parameter.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas_TOPA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CASH_FLOW_DEFAULT_TOPA;
        /// <summary>
        /// Shows the chosen cost centre as text only, since typing is disabled. Its Ellipsis button
        /// opens the search and its Delete button clears the ACCOUNT_DEFAULT_TOPA parameter.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ACCOUNT_DEFAULT_TOPA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ACCOUNT_DEFAULT_TOPA;
        /// <summary>
        /// Trimmed ID of the chosen cost centre. Empty means none is set.
        /// </summary>
        private string myCentro_Custo_ID = string.Empty;
        #endregion
        #region CONSTRUTORES DA CLASSE
        public uscRecebimento_Entrada_Notas()
        {
            // InitializeComponent must run first, because Inicializar_Componentes sets Tags and
            // values on the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Carregar sets Checked while loading, which fires this event. The guard keeps those
            // loaded values from being written straight back as parameter changes.
            checkEdit_ERP_FIIN_TOPA_MEMO_PC.CheckedChanged += (s, e) => { if (myCarregando) return; UtilParametros.Alterar_CheckEdit(s); };
            checkEdit_ERP_FIIN_TOPA_MEMO_NF.CheckedChanged += (s, e) => { if (myCarregando) return; UtilParametros.Alterar_CheckEdit(s); };
            checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.CheckedChanged += (s, e) => { if (myCarregando) return; UtilParametros.Alterar_CheckEdit(s); };
            checkEdit_ERP_FIIN_NOVO_LEGADO.CheckedChanged += (s, e) => { if (myCarregando) return; UtilParametros.Alterar_CheckEdit(s); };
            // The account lookup is watched through its inner search editor. The value saved is
            // the ID read back from Conta_Fluxo_Caixa, not the editor's raw value.
            caltarixFiltro_Plano_Contas_TOPA.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;
                Objetos.clsConta_Fluxo_Caixa objConta = caltarixFiltro_Plano_Contas_TOPA.Conta_Fluxo_Caixa;
                // Clearing the selection stores an empty string, which Carregar reads as no
                // default account.
                UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Plano_Contas_TOPA.Tag.ToString(), objConta == null ? string.Empty : objConta.ID, true);
            };
            // This handler reacts to button presses, so setting Text in code during Carregar does
            // not reach it, and it has no load guard.
            buttonEdit_ACCOUNT_DEFAULT_TOPA.ButtonClick += ButtonEdit_ACCOUNT_DEFAULT_TOPA_ButtonClick;
        }
        #endregion
        #region MÉTODOS
        /// <summary>
        /// Handles both buttons of the cost-centre box. Delete clears the value; any other button
        /// opens the revenue cost-centre search and stores the centre that comes back.
        /// </summary>
        private void ButtonEdit_ACCOUNT_DEFAULT_TOPA_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button clears the stored value and returns before the search dialog
            // opens.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                myCentro_Custo_ID = string.Empty;
                buttonEdit_ACCOUNT_DEFAULT_TOPA.Text = string.Empty;
                UtilParametros.Atualizar_Parametro(null, buttonEdit_ACCOUNT_DEFAULT_TOPA.Tag.ToString(), string.Empty, true);
                return;
            }
            // Cancelling the search, or getting no centre back, leaves the current value and the
            // stored parameter untouched.
            if (!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out Objetos.clsCentro_Custo_Receita objCentro) || objCentro == null)
                return;
            // The ID is trimmed before it is kept and stored, matching the trimmed value that
            // Carregar reads back.
            myCentro_Custo_ID = objCentro.ID.Trim();
            // Shares its display text with Carregar, so a newly picked centre and a reloaded one
            // look the same.
            buttonEdit_ACCOUNT_DEFAULT_TOPA.Text = Texto_Centro_Custo(objCentro);
            UtilParametros.Atualizar_Parametro(null, buttonEdit_ACCOUNT_DEFAULT_TOPA.Tag.ToString(), myCentro_Custo_ID, true);
        }
        /// <summary>
        /// Builds the cost centre's display text from its classification and name.
        /// </summary>
        private static string Texto_Centro_Custo(Objetos.clsCentro_Custo_Receita objCentro)
        {
            // A null classification counts as blank. Nome is trimmed without a null check, so it
            // must be set.
            string strClassificacao = (objCentro.Classificacao ?? string.Empty).Trim();
            // For example, classification "1.02" and name "Vendas" give "1.02 - Vendas". A blank
            // classification gives just "Vendas".
            return strClassificacao == string.Empty ? objCentro.Nome.Trim() : strClassificacao + " - " + objCentro.Nome.Trim();
        }
        /// <summary>
        /// Runs once from the constructor. One connection serves the account list and every
        /// parameter read, and it is closed at the end.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Dock = System.Windows.Forms.DockStyle.Fill;
            // The flag must be raised before any control is given its stored value and lowered
            // only after Carregar, or the change handlers save during load.
            myCarregando = true; // Controle de carregamento
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Define Tags
            checkEdit_ERP_FIIN_TOPA_MEMO_PC.Tag = "ERP_FIIN_TOPA_MEMO_PC";
            checkEdit_ERP_FIIN_TOPA_MEMO_NF.Tag = "ERP_FIIN_TOPA_MEMO_NF";
            checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Tag = "ERP_DFE_NOT_IMP_RATEIO_XML";
            checkEdit_ERP_FIIN_NOVO_LEGADO.Tag = "ERP_FIIN_NOVO_LEGADO";
            caltarixFiltro_Plano_Contas_TOPA.Tag = "CASH_FLOW_DEFAULT_TOPA";
            // With no "all" entry, the selection is one account or none. That matches the single
            // ID, or the empty string, that the handler stores.
            caltarixFiltro_Plano_Contas_TOPA.CALTARIX_Permitir_Opcao_Todos = false;
            // Fills the list with Pagar_e_Receber accounts before Carregar selects the stored one
            // in it.
            caltarixFiltro_Plano_Contas_TOPA.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
            buttonEdit_ACCOUNT_DEFAULT_TOPA.Tag = "ACCOUNT_DEFAULT_TOPA";
            // Carregar depends on the Tags and the filled account list above, so it has to come
            // after them.
            Carregar(objConexao);
            // Fechar and the reset of myCarregando run only when Carregar returns normally.
            objConexao.Fechar();
            myCarregando = false; // Controle de carregamento
        }
        /// <summary>
        /// Reads each parameter by its control's Tag, with a default for a missing one, and puts
        /// the value into that control.
        /// </summary>
        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // For example, a stored "1" gives 1, which is checked. A missing parameter falls back
            // to "0", which is unchecked.
            checkEdit_ERP_FIIN_TOPA_MEMO_PC.Checked = Convert.ToBoolean(Convert.ToInt32(Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_FIIN_TOPA_MEMO_PC.Tag.ToString(), "0").Valor));
            checkEdit_ERP_FIIN_TOPA_MEMO_NF.Checked = Convert.ToBoolean(Convert.ToInt32(Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_FIIN_TOPA_MEMO_NF.Tag.ToString(), "0").Valor));
            checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Checked = Convert.ToBoolean(Convert.ToInt32(Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Tag.ToString(), "0").Valor));
            // Unlike the other flags, this one defaults to "1" and counts any value other than "0"
            // as checked. The others go through Convert.ToInt32, so they need a numeric text,
            // where "0" is false and any other number is true.
            checkEdit_ERP_FIIN_NOVO_LEGADO.Checked = Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_FIIN_NOVO_LEGADO.Tag.ToString(), "1").Valor.Trim() != "0";
            string strCashFlowId = Objetos.clsParametro.Pegar(objConexao, caltarixFiltro_Plano_Contas_TOPA.Tag.ToString(), string.Empty).Valor.Trim();
            // The account object is only given its ID here. Carregar on it is called below, and
            // only for a non-empty ID.
            Objetos.clsConta_Fluxo_Caixa objCashFlow1 = new Objetos.clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = strCashFlowId };
            // An empty stored ID skips the lookup. An ID that no longer loads leaves the filter
            // with no account, and nothing is written back.
            caltarixFiltro_Plano_Contas_TOPA.Conta_Fluxo_Caixa = strCashFlowId != string.Empty && objCashFlow1.Carregar() ? objCashFlow1 : null;
            // Takes the stored ID directly, so this field follows the parameter even when the
            // centre cannot be shown.
            myCentro_Custo_ID = Objetos.clsParametro.Pegar(objConexao, buttonEdit_ACCOUNT_DEFAULT_TOPA.Tag.ToString(), string.Empty).Valor.Trim();
            Objetos.clsCentro_Custo_Receita objCentro = new Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao) { ID = myCentro_Custo_ID };
            // If the stored centre fails to load, the box is blank but myCentro_Custo_ID still
            // holds the stored ID.
            buttonEdit_ACCOUNT_DEFAULT_TOPA.Text = myCentro_Custo_ID != string.Empty && objCentro.Carregar() ? Texto_Centro_Custo(objCentro) : string.Empty;
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components, then lets the base control dispose the
            // rest.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region LAYOUT
        /// <summary>
        /// Designer layout. It creates the editors and layout items and stacks them in one column.
        /// The editors' Tags, list data and values are set later, in Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.checkEdit_ERP_FIIN_NOVO_LEGADO = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Plano_Contas_TOPA = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FIIN_NOVO_LEGADO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FIIN_NOVO_LEGADO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ACCOUNT_DEFAULT_TOPA)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.buttonEdit_ACCOUNT_DEFAULT_TOPA);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Plano_Contas_TOPA);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FIIN_NOVO_LEGADO);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FIIN_TOPA_MEMO_NF);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_FIIN_TOPA_MEMO_PC);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(737, 298, 764, 533);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(847, 477);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // checkEdit_ERP_FIIN_TOPA_MEMO_NF
            // 
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.Location = new System.Drawing.Point(11, 56);
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.Name = "checkEdit_ERP_FIIN_TOPA_MEMO_NF";
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.Properties.Caption = "Copiar as observações da nota de entrada para o campo de observações do título a pagar";
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.Size = new System.Drawing.Size(825, 20);
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.TabIndex = 13;
            // 
            // checkEdit_ERP_FIIN_TOPA_MEMO_PC
            // 
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.Location = new System.Drawing.Point(11, 32);
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.Name = "checkEdit_ERP_FIIN_TOPA_MEMO_PC";
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.Properties.Caption = "Levar para o campo de observações do título a pagar o número dos pedidos de compra envolvidos na entrada";
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.Size = new System.Drawing.Size(825, 20);
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.TabIndex = 12;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlItem2,
            this.simpleLabelItem1,
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO,
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA,
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(847, 477);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 208);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(843, 265);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 196);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(843, 12);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup1.Size = new System.Drawing.Size(843, 83);
            this.layoutControlGroup1.Text = "Contas a Pagar - Duplicatas";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_ERP_FIIN_TOPA_MEMO_PC;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(829, 24);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_ERP_FIIN_TOPA_MEMO_NF;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(829, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML
            // 
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Location = new System.Drawing.Point(4, 87);
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Name = "checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML";
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Properties.Caption = "Ignorar informações de rateio de Frete, Seguro, Desconto e Despesas Acessórias do XML e realizar novamente o rateio baseado nos totais";
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Size = new System.Drawing.Size(839, 20);
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.TabIndex = 14;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 83);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(843, 24);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 107);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(843, 17);
            this.simpleLabelItem1.Text = "TAGs do XML Envolvidas: <prod><vFrete> | <prod><vSeg> | <prod><vDesc> | <prod><vOutro>";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(488, 13);
            // 
            // checkEdit_ERP_FIIN_NOVO_LEGADO
            // 
            this.checkEdit_ERP_FIIN_NOVO_LEGADO.Location = new System.Drawing.Point(4, 128);
            this.checkEdit_ERP_FIIN_NOVO_LEGADO.Name = "checkEdit_ERP_FIIN_NOVO_LEGADO";
            this.checkEdit_ERP_FIIN_NOVO_LEGADO.Properties.Caption = "Mostrar o botão Novo (Legado) na manutenção de notas de terceiros, que abre a tela anterior de inclusão";
            this.checkEdit_ERP_FIIN_NOVO_LEGADO.Size = new System.Drawing.Size(839, 20);
            this.checkEdit_ERP_FIIN_NOVO_LEGADO.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_FIIN_NOVO_LEGADO.TabIndex = 15;
            // 
            // layoutControlItem_ERP_FIIN_NOVO_LEGADO
            // 
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO.Control = this.checkEdit_ERP_FIIN_NOVO_LEGADO;
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO.Location = new System.Drawing.Point(0, 124);
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO.Name = "layoutControlItem_ERP_FIIN_NOVO_LEGADO";
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO.Size = new System.Drawing.Size(843, 24);
            this.layoutControlItem_ERP_FIIN_NOVO_LEGADO.TextVisible = false;
            // 
            // caltarixFiltro_Plano_Contas_TOPA
            // 
            this.caltarixFiltro_Plano_Contas_TOPA.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas_TOPA.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Plano_Contas_TOPA.Location = new System.Drawing.Point(274, 152);
            this.caltarixFiltro_Plano_Contas_TOPA.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas_TOPA.Name = "caltarixFiltro_Plano_Contas_TOPA";
            this.caltarixFiltro_Plano_Contas_TOPA.Size = new System.Drawing.Size(569, 20);
            this.caltarixFiltro_Plano_Contas_TOPA.TabIndex = 16;
            // 
            // layoutControlItem_CASH_FLOW_DEFAULT_TOPA
            // 
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.Control = this.caltarixFiltro_Plano_Contas_TOPA;
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.MinSize = new System.Drawing.Size(239, 24);
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.Name = "layoutControlItem_CASH_FLOW_DEFAULT_TOPA";
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.Size = new System.Drawing.Size(843, 24);
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.Text = "Plano de contas sugerido nas duplicatas:";
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA.TextToControlDistance = 5;
            // 
            // buttonEdit_ACCOUNT_DEFAULT_TOPA
            // 
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Location = new System.Drawing.Point(274, 176);
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Name = "buttonEdit_ACCOUNT_DEFAULT_TOPA";
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Size = new System.Drawing.Size(569, 20);
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.StyleController = this.layoutControl_Principal;
            this.buttonEdit_ACCOUNT_DEFAULT_TOPA.TabIndex = 17;
            // 
            // layoutControlItem_ACCOUNT_DEFAULT_TOPA
            // 
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.Control = this.buttonEdit_ACCOUNT_DEFAULT_TOPA;
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.Name = "layoutControlItem_ACCOUNT_DEFAULT_TOPA";
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.Size = new System.Drawing.Size(843, 24);
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.Text = "Centro de custo sugerido nas duplicatas:";
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.TextSize = new System.Drawing.Size(265, 13);
            this.layoutControlItem_ACCOUNT_DEFAULT_TOPA.TextToControlDistance = 5;
            // 
            // uscRecebimento_Entrada_Notas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscRecebimento_Entrada_Notas";
            this.Size = new System.Drawing.Size(847, 477);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FIIN_TOPA_MEMO_NF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FIIN_TOPA_MEMO_PC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_DFE_NOT_IMP_RATEIO_XML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_FIIN_NOVO_LEGADO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_FIIN_NOVO_LEGADO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CASH_FLOW_DEFAULT_TOPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ACCOUNT_DEFAULT_TOPA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ACCOUNT_DEFAULT_TOPA)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
