/*
 * Builds a panel for entering or editing one service-order line: a product picker, quantity, price
 * list, unit price, a computed subtotal, three yes/no combos (stock, printed, warranty) and an
 * observations field. Loading a product runs a handler that rebuilds the product with its service
 * flag, sets the stock option from a global parameter and the remittance type, picks a price list
 * (contract, customer list or list 1) and reads the unit price from that list. Quantity and unit
 * price recompute the subtotal on every text change. Carregar fills the panel from an existing row
 * and keeps its key, and Pegar_Item validates the panel and returns the line or null.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    /// <summary>
    /// Holds the state of one line between the picker events and Pegar_Item. The product that the
    /// returned line carries is myProduto, which only the picker's load handler sets.
    /// </summary>
    public class uscOrdem_Servico_Itens_Adicionar : XtraUserControl
    {
        #region Declarações de Variáveis

        /// <summary>
        /// Customer supplied by the caller. When it is null, price list 1 is used. It is also
        /// passed unchanged to the list's price lookup.
        /// </summary>
        private clsCliente myCliente;
        /// <summary>
        /// Only its Movimenta_Estoque flag is read, inside the product-load handler.
        /// </summary>
        private clsTipo_Movimento myMovimento_Remessa;
        /// <summary>
        /// Set by the load handler, set to null by the clear handler, and read by Pegar_Item.
        /// </summary>
        private clsProduto myProduto;
        /// <summary>
        /// Written only by Carregar and read only by Pegar_Item.
        /// </summary>
        private string myOsit_Pkey = string.Empty;
        /// <summary>
        /// Warranty default. It preselects SIM or NÃO at start-up and is restored whenever the
        /// product is cleared.
        /// </summary>
        private bool myGarantia;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private TextEdit textEdit_Memo;
        private TextEdit textEdit_Unitario;
        private TextEdit textEdit_SubTotal;
        private TextEdit textEdit_Quantidade;
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private CALTARIXFiltro_Lista_Preco_comboBoxEdit caltarixFiltro_Lista_Preco_comboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private ComboBoxEdit comboBoxEdit_Garantia;
        private ComboBoxEdit comboBoxEdit_Impresso;
        private ComboBoxEdit comboBoxEdit_Estoque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Holds every control registered in Inicializar_Componentes. Pegar_Item runs a blocking
        /// validation over all of them before it builds the line.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// Designer container. caltarixValidacao is created with it, so disposing it also disposes
        /// the validator.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// The arguments are stored before Inicializar_Componentes because that method reads
        /// myGarantia to preselect the warranty combo.
        /// </summary>
        public uscOrdem_Servico_Itens_Adicionar(clsCliente cliente, clsTipo_Movimento remessa, bool garantia)
        {
            myCliente = cliente;
            myMovimento_Remessa = remessa;
            myGarantia = garantia;

            // Must come first, because Inicializar_Componentes and the handlers below work on the
            // controls it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Both fields drive the subtotal, so it stays equal to quantity times price while
            // either one is typed.
            textEdit_Quantidade.TextChanged += (s, e) => Atualizar_SubTotal();
            textEdit_Unitario.TextChanged += (s, e) => Atualizar_SubTotal();

            #region Regões de Eventos

            // Runs when the product is cleared. It empties quantity and price and unlocks the
            // price, so nothing from the previous product's contract remains. Warranty goes back
            // to the value passed to the constructor.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                myProduto = null;
                textEdit_Quantidade.EditValue = decimal.Zero;
                textEdit_Unitario.EditValue = decimal.Zero;
                textEdit_Unitario.ReadOnly = false;

                comboBoxEdit_Estoque.CALTARIX_Posicionar_Item("1");
                comboBoxEdit_Estoque.SelectedIndex = -1;
                comboBoxEdit_Impresso.SelectedIndex = -1;

                if (myGarantia)
                    comboBoxEdit_Garantia.CALTARIX_Posicionar_Item("1");
                else
                    comboBoxEdit_Garantia.CALTARIX_Posicionar_Item("0");

                // Passing false refreshes the validation marks without blocking. Only Pegar_Item
                // validates with true.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };

            // Runs when a product is loaded into the picker. The order is fixed: stock option
            // first, then price list, then price, then the printed option, then validation.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // A null remittance type counts as one that does not move stock.
                bool existeRemessa = false;
                if (myMovimento_Remessa != null)
                    existeRemessa = myMovimento_Remessa.Movimenta_Estoque;

                // A single connection serves the attribute load, the parameter read and the
                // contract and customer-list lookups below. Atualizar_Preco opens its own
                // connection.
                var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The product is rebuilt on its own connection so that Eh_Servico can be loaded.
                // The picker's product alone does not carry it, and the stock rules below depend
                // on it.
                myProduto = new clsProduto(Util.Sessao.Sessao_Atual, cn)
                {
                    Pkey = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey,
                    Codigo = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Codigo,
                    Descricao = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Descricao,
                };
                myProduto.Carregar_Atributo(myProduto, "Eh_Servico");
                myProduto.Unidade_Medida = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Unidade_Medida;

                // The global parameter overrides every other stock rule: when it is "1" stock
                // movement is forced to yes and locked, whatever the product or the remittance
                // type. A missing parameter falls back to "0".
                var configOSForceStock = clsParametro.Pegar(cn, "ERP_OS_FORCE_STOCK", "0").Valor == "1";

                if (configOSForceStock)
                {
                    comboBoxEdit_Estoque.CALTARIX_Posicionar_Item("1");
                    comboBoxEdit_Estoque.ReadOnly = true;
                }
                else
                {
                    // Without a remittance type that moves stock, the line can never move stock.
                    // With one, services are locked to no and goods default to yes but stay
                    // editable.
                    if (existeRemessa)
                    {
                        // Example: the force parameter is "0", the remittance moves stock and the
                        // product is a service, so stock shows NÃO and is locked. The same case
                        // with a physical product shows SIM and stays editable.
                        if (myProduto.Eh_Servico)
                        {
                            comboBoxEdit_Estoque.CALTARIX_Posicionar_Item("0");
                            comboBoxEdit_Estoque.ReadOnly = true;
                        }
                        else
                        {
                            comboBoxEdit_Estoque.CALTARIX_Posicionar_Item("1");
                            comboBoxEdit_Estoque.ReadOnly = false;
                        }
                    }
                    else
                    {
                        comboBoxEdit_Estoque.CALTARIX_Posicionar_Item("0");
                        comboBoxEdit_Estoque.ReadOnly = true;
                    }
                }

                // Reset before the price rules because a previous product may have left the price
                // locked by a contract.
                textEdit_Unitario.ReadOnly = false;

                if (myCliente != null)
                {
                    // A new customer object carrying only the ID is used for the contract and list
                    // lookups, not the instance passed to the constructor.
                    var cliente = new clsCliente(null, cn);
                    cliente.ID = myCliente.ID;

                    // A contract price above zero takes priority. The contract list is selected
                    // and the unit price is locked so the contract value cannot be overridden. A
                    // zero price means no contract and falls through to the customer's list.
                    if (cliente.Pegar_Preco_Contrato(myProduto) > decimal.Zero)
                    {
                        caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Posicionar_Lista_Contrato();
                        textEdit_Unitario.ReadOnly = true;
                    }
                    else
                    {
                        // If the customer has no price list of its own, list 1 is used, the same
                        // default as when there is no customer.
                        var lista = caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Posicionar_Lista_do_Cliente(cliente);
                        if (lista == null)
                            caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Posicionar_Lista(1);
                    }
                }
                else
                {
                    caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Posicionar_Lista(1);
                }

                // The price is read only after the list has been chosen, so it always matches the
                // list now shown in the combo.
                Atualizar_Preco(caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Lista_Preco);
                // The connection is closed only after Atualizar_Preco, which reads from the same
                // database.
                cn.Fechar();

                // Printed defaults to SIM for each newly loaded product, while stock and warranty
                // follow their own rules.
                comboBoxEdit_Impresso.CALTARIX_Posicionar_Item("1");

                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            };

            // Choosing another list by hand reprices the line and overwrites any price typed in.
            caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Lista_Selecionada += (s, e) =>
            {
                // The list from the event is used directly, so the price shown matches the list
                // the user just picked.
                Atualizar_Preco(e.Lista);
            };

            // Validation marks refresh when either numeric field loses focus, not on every
            // keystroke.
            textEdit_Quantidade.LostFocus += (s, e) => caltarixValidacao.CALTARIX_Executar_Validacao(false);
            textEdit_Unitario.LostFocus += (s, e) => caltarixValidacao.CALTARIX_Executar_Validacao(false);

            #endregion
        }

        /// <summary>
        /// The option combos accept picks only, with the value "1" for SIM and "0" for NÃO, added
        /// in that order.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Quantity keeps two decimals with thousands grouping. Unit price and subtotal use
            // two-decimal currency, and the subtotal is display only.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "C2");
            textEdit_SubTotal.CALTARIX_Ajustar_Campo_Numerico(true, "C2");
            textEdit_SubTotal.Properties.ReadOnly = true;

            // DisableTextEditor blocks typing, so a combo holds index 0, index 1 or no selection.
            // Pegar_Item and Carregar map index 0 to true and index 1 to false, so the items must
            // keep this insertion order.
            comboBoxEdit_Estoque.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // BeginUpdate and EndUpdate batch the two item additions into a single refresh of the
            // combo.
            comboBoxEdit_Estoque.Properties.BeginUpdate();
            comboBoxEdit_Estoque.CALTARIX_Adicionar_Item("1", "SIM");
            comboBoxEdit_Estoque.CALTARIX_Adicionar_Item("0", "NÃO");
            comboBoxEdit_Estoque.Properties.EndUpdate();

            comboBoxEdit_Impresso.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Impresso.Properties.BeginUpdate();
            comboBoxEdit_Impresso.CALTARIX_Adicionar_Item("1", "SIM");
            comboBoxEdit_Impresso.CALTARIX_Adicionar_Item("0", "NÃO");
            comboBoxEdit_Impresso.Properties.EndUpdate();

            comboBoxEdit_Garantia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Garantia.Properties.BeginUpdate();
            comboBoxEdit_Garantia.CALTARIX_Adicionar_Item("1", "SIM");
            comboBoxEdit_Garantia.CALTARIX_Adicionar_Item("0", "NÃO");
            comboBoxEdit_Garantia.Properties.EndUpdate();
            // Index 0 is SIM because of the insertion order above. A false warranty flag selects
            // NÃO.
            comboBoxEdit_Garantia.SelectedIndex = myGarantia ? 0 : 1;

            // The price-list combo is filled once, at construction, on a short-lived connection
            // that is closed right after loading.
            var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Lista_Preco_comboBoxEdit.CALTARIX_Carregar(cn, true, false, true);
            cn.Fechar();

            // Registering the picker lets the blocking validation in Pegar_Item cover the product
            // choice together with the other fields.
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
            // SemZero makes a zero quantity or zero unit price fail validation, so a line cannot
            // be priced at nothing.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Quantidade, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Unitario, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)comboBoxEdit_Estoque);
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)comboBoxEdit_Impresso);
            caltarixValidacao.CALTARIX_Adicionar_Controle((Control)comboBoxEdit_Garantia);
            // First non-blocking pass, run once all controls are registered and before the user
            // enters anything.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// With no product chosen the price is set to zero instead of querying the list.
        /// </summary>
        private void Atualizar_Preco(CALTARIXFiltro_Lista_Preco_comboBoxEdit.Lista_Preco lista)
        {
            decimal preco = decimal.Zero;

            // Checks the picker's own product rather than myProduto, so a product assigned by
            // Carregar is also priced.
            if (caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null)
            {
                var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The price depends on the list, the picker's product and the customer. The
                // connection lives only for this one lookup.
                preco = lista.CALTARIX_Pegar_Preco(cn, caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto, myCliente);
                cn.Fechar();
            }

            // Setting EditValue fires the TextChanged handler on the unit field, so the subtotal
            // updates together with the price.
            textEdit_Unitario.EditValue = preco;
        }

        /// <summary>
        /// Text that cannot be read counts as zero, so the subtotal shows zero rather than failing.
        /// For example, 2.50 × 10.00 gives 25.00.
        /// </summary>
        private void Atualizar_SubTotal()
        {
            decimal qtd = textEdit_Quantidade.CALTARIX_ToDecimal(decimal.Zero);
            decimal preco = textEdit_Unitario.CALTARIX_ToDecimal(decimal.Zero);
            // The product is stored without rounding. The C2 format set in Inicializar_Componentes
            // affects only how it is shown.
            textEdit_SubTotal.EditValue = qtd * preco;
        }

        /// <summary>
        /// Returns null when validation fails. Callers must treat null as "not ready" and keep the
        /// panel open.
        /// </summary>
        public clsOrdem_Servico_Item Pegar_Item()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(true))
                return null;

            // Planned and actual values start out equal. The key is empty for a new line and holds
            // the key from Carregar when an existing line is edited.
            var item = new clsOrdem_Servico_Item(Util.Sessao.Sessao_Atual)
            {
                ID = myOsit_Pkey,
                Produto = myProduto,
                Quantidade_Prevista = textEdit_Quantidade.CALTARIX_ToDecimal(decimal.Zero),
                Quantidade_Real = textEdit_Quantidade.CALTARIX_ToDecimal(decimal.Zero),
                Unitario_Previsto = textEdit_Unitario.CALTARIX_ToDecimal(decimal.Zero),
                Unitario_Real = textEdit_Unitario.CALTARIX_ToDecimal(decimal.Zero),
                Movimenta_Estoque = comboBoxEdit_Estoque.SelectedIndex == 0,
                Sai_Impresso = comboBoxEdit_Impresso.SelectedIndex == 0,
                Em_Garantia = comboBoxEdit_Garantia.SelectedIndex == 0,
                Observacoes = textEdit_Memo.Text.Trim()
            };

            return item;
        }

        /// <summary>
        /// Fills the panel from an existing grid row for editing. The product is assigned directly
        /// to the picker with only key, code, description and unit.
        /// </summary>
        public void Carregar(Negocios.Servicos.Ordem_Servico.Ordem_Servico_Item item)
        {
            // Kept so that Pegar_Item returns the same key and the line is updated rather than
            // added.
            myOsit_Pkey = item.GridCol_ID;
            // This sets the picker's product directly. myProduto is written only by the picker's
            // load and clear handlers.
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = new clsProduto(null)
            {
                Pkey = item.GridCol_Prod_Pkey,
                Codigo = item.GridCol_Codigo,
                Descricao = item.GridCol_Descricao,
                Unidade_Medida = new clsUnidade_Medida(null)
                {
                    ID = item.GridCol_UN
                }
            };

            // Only the row's actual quantity and unit price are read. Setting them fires
            // TextChanged, so the subtotal is recomputed here too.
            textEdit_Quantidade.EditValue = item.GridCol_Quantidade_Real;
            textEdit_Unitario.EditValue = item.GridCol_Unitario_Real;

            // Index 0 is SIM and index 1 is NÃO, matching the order used in
            // Inicializar_Componentes.
            if (item.GridCol_Movimenta_Estoque)
                comboBoxEdit_Estoque.SelectedIndex = 0;
            else
                comboBoxEdit_Estoque.SelectedIndex = 1;

            if (item.GridCol_Sai_Impresso)
                comboBoxEdit_Impresso.SelectedIndex = 0;
            else
                comboBoxEdit_Impresso.SelectedIndex = 1;

            if (item.GridCol_Garantia)
                comboBoxEdit_Garantia.SelectedIndex = 0;
            else
                comboBoxEdit_Garantia.SelectedIndex = 1;

            // Observations are trimmed only when the line is read back in Pegar_Item.
            textEdit_Memo.Text = item.GridCol_Observacoes;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose. When disposing is false, only
            // the base class runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 965×134 panel. The product picker spans the top row. The middle
        /// row holds quantity, price list, unit price, subtotal and the three combos, followed by
        /// empty space. Observations fill the bottom row. The BeginInit, SuspendLayout, EndInit and
        /// ResumeLayout pairs hold back layout until every property has been set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Garantia = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Impresso = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Estoque = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Lista_Preco_comboBoxEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Lista_Preco_comboBoxEdit();
            this.textEdit_Memo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_SubTotal = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Garantia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Impresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Estoque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Garantia);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Impresso);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Estoque);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Lista_Preco_comboBoxEdit);
            this.layoutControl_Main.Controls.Add(this.textEdit_Memo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Unitario);
            this.layoutControl_Main.Controls.Add(this.textEdit_SubTotal);
            this.layoutControl_Main.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1244, 0, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(965, 134);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl1";
            // 
            // comboBoxEdit_Garantia
            // 
            this.comboBoxEdit_Garantia.Location = new System.Drawing.Point(605, 44);
            this.comboBoxEdit_Garantia.Name = "comboBoxEdit_Garantia";
            this.comboBoxEdit_Garantia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Garantia.Size = new System.Drawing.Size(67, 20);
            this.comboBoxEdit_Garantia.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Garantia.TabIndex = 140;
            // 
            // comboBoxEdit_Impresso
            // 
            this.comboBoxEdit_Impresso.Location = new System.Drawing.Point(534, 44);
            this.comboBoxEdit_Impresso.Name = "comboBoxEdit_Impresso";
            this.comboBoxEdit_Impresso.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Impresso.Size = new System.Drawing.Size(67, 20);
            this.comboBoxEdit_Impresso.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Impresso.TabIndex = 139;
            // 
            // comboBoxEdit_Estoque
            // 
            this.comboBoxEdit_Estoque.Location = new System.Drawing.Point(473, 44);
            this.comboBoxEdit_Estoque.Name = "comboBoxEdit_Estoque";
            this.comboBoxEdit_Estoque.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Estoque.Size = new System.Drawing.Size(57, 20);
            this.comboBoxEdit_Estoque.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Estoque.TabIndex = 138;
            // 
            // caltarixFiltro_Lista_Preco_comboBoxEdit
            // 
            this.caltarixFiltro_Lista_Preco_comboBoxEdit.Location = new System.Drawing.Point(112, 44);
            this.caltarixFiltro_Lista_Preco_comboBoxEdit.Name = "caltarixFiltro_Lista_Preco_comboBoxEdit";
            this.caltarixFiltro_Lista_Preco_comboBoxEdit.Size = new System.Drawing.Size(124, 20);
            this.caltarixFiltro_Lista_Preco_comboBoxEdit.TabIndex = 133;
            // 
            // textEdit_Memo
            // 
            this.textEdit_Memo.Location = new System.Drawing.Point(2, 86);
            this.textEdit_Memo.Name = "textEdit_Memo";
            this.textEdit_Memo.Size = new System.Drawing.Size(961, 20);
            this.textEdit_Memo.StyleController = this.layoutControl_Main;
            this.textEdit_Memo.TabIndex = 30;
            // 
            // textEdit_Unitario
            // 
            this.textEdit_Unitario.Location = new System.Drawing.Point(240, 44);
            this.textEdit_Unitario.Name = "textEdit_Unitario";
            this.textEdit_Unitario.Size = new System.Drawing.Size(103, 20);
            this.textEdit_Unitario.StyleController = this.layoutControl_Main;
            this.textEdit_Unitario.TabIndex = 29;
            // 
            // textEdit_SubTotal
            // 
            this.textEdit_SubTotal.Location = new System.Drawing.Point(347, 44);
            this.textEdit_SubTotal.Name = "textEdit_SubTotal";
            this.textEdit_SubTotal.Size = new System.Drawing.Size(122, 20);
            this.textEdit_SubTotal.StyleController = this.layoutControl_Main;
            this.textEdit_SubTotal.TabIndex = 28;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(2, 44);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl_Main;
            this.textEdit_Quantidade.TabIndex = 27;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(109, 2);
            this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(854, 20);
            this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 26;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(965, 134);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Produto_Persistencia_Single;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(211, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(965, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Produto ou Serviço:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_SubTotal;
            this.layoutControlItem3.Location = new System.Drawing.Point(345, 24);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(126, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(126, 42);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(126, 42);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "SubTotal:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Unitario;
            this.layoutControlItem4.Location = new System.Drawing.Point(238, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(107, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(107, 42);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(107, 42);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Unitário:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.comboBoxEdit_Estoque;
            this.layoutControlItem7.Location = new System.Drawing.Point(471, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(61, 42);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(61, 42);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(61, 42);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Estoque?";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(44, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_Impresso;
            this.layoutControlItem8.Location = new System.Drawing.Point(532, 24);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(71, 42);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(71, 42);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(71, 42);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Sai Impresso?";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Garantia;
            this.layoutControlItem9.Location = new System.Drawing.Point(603, 24);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(71, 42);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(71, 42);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(71, 42);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Em Garantia?";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(674, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(291, 42);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Memo;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(965, 68);
            this.layoutControlItem5.Text = "Observações:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(67, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.caltarixFiltro_Lista_Preco_comboBoxEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(110, 24);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(128, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(128, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(128, 42);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Lista de Preço:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Quantidade;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(110, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(110, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(110, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Quantidade:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscOrdem_Servico_Itens_Adicionar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "uscOrdem_Servico_Itens_Adicionar";
            this.Size = new System.Drawing.Size(965, 134);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Garantia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Impresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Estoque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
