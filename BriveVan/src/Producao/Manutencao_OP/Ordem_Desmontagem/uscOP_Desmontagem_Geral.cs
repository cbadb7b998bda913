/*
 * Edits the header of a disassembly order held in Ordem_Producao. The constructor fills the combo
 * boxes and lookups over one database connection, defaults the emission date to the server date,
 * and registers the required editors with caltarixValidacao. Carregar copies an existing header
 * into the editors, locks most of them, and hosts an items control that shares the same
 * Ordem_Producao object. Salvar writes the editor values back into that object. Quantity is kept
 * negative in the header and shown positive on screen. Ordem_Producao must be set before Carregar
 * or Salvar, because both read Cabecalho.Ordem_Producao directly.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using System;
using System.ComponentModel;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem
{
    public partial class uscOP_Desmontagem_Geral : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The header object that both Carregar and Salvar work on. Carregar passes the same
        /// reference to myItens, so both controls read and change one order.
        /// </summary>
        public BriveVan.Negocios.Producao.OP.Ordem_Producao Ordem_Producao { get; set; }

        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Item;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Ordem;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_MP;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_PA;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Status_Ordem;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Codificacao;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimentos;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Created together with this control, but it is only placed inside xtraUserControl_Item,
        /// and loaded, when Carregar runs.
        /// </summary>
        uscOP_Desmontagem_Itens myItens = new uscOP_Desmontagem_Itens();

        /// <summary>
        /// Raised only when myItens raises its own close event. The subscription is made in
        /// Carregar, and this control is passed as the sender.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Fechar;

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes uses the designer
        /// fields. The radio handler is attached afterwards, so the designer's initial "AUTOMATICA"
        /// value does not trigger it.
        /// </summary>
        public uscOP_Desmontagem_Geral()
        {
            InitializeComponent();
            Inicializar_Componentes();

            radioGroup_Codificacao.EditValueChanged += (s, e) =>
            {
                // "AUTOMATICA" locks and clears the code box. Any other value unlocks the box and
                // moves focus to it so the user can type a number.
                if (radioGroup_Codificacao.EditValue.ToString() == "AUTOMATICA")
                {
                    textEdit_Codigo.ReadOnly = true;
                    textEdit_Codigo.Text = string.Empty;
                }
                else
                {
                    textEdit_Codigo.ReadOnly = false;
                    textEdit_Codigo.Focus();
                }
            };
        }

        /// <summary>
        /// Opens one connection and uses it for every list load and the server-date lookup. It then
        /// closes the connection and sets up the quantity mask and the validation list.
        /// </summary>
        void Inicializar_Componentes()
        {
            var _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Salvar treats index 0 as "no type", so the entry at index 0 acts as the unclassified
            // choice. Selecting it here makes a new order start unclassified.
            comboBoxEdit_Tipo_Ordem.CALTARIX_Carregar_Tipo_OP(_Conexao, true, "<NÃO CLASSIFICADA>");
            comboBoxEdit_Tipo_Ordem.SelectedIndex = 0;

            // Uses the same index-0 convention as the type combo, which Salvar relies on for the
            // status field.
            comboBoxEdit_Status_Ordem.CALTARIX_Carregar_Status_OP(_Conexao, true, "<NÃO CLASSIFICADA>");
            comboBoxEdit_Status_Ordem.SelectedIndex = 0;

            // The designer set this option to true. It is turned off here, before loading, for
            // both stock lookups, and no branch filter is passed.
            caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.CALTARIX_Carregar(_Conexao, (clsFilial)null);

            caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.CALTARIX_Carregar(_Conexao, (clsFilial)null);

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Permitir_Opcao_Buscar = false;
            // The entry movement list is restricted to entry types.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
            // Buscar is disabled before the load, together with the type filter set above.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Carregar(_Conexao, false);

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Permitir_Opcao_Buscar = false;
            // The exit movement list is restricted to exit types.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Filtros.Tipo = Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Carregar(_Conexao, false);

            // A new order's emission date comes from the server clock, not the local one. Carregar
            // overwrites it for an existing order.
            dateEdit_Emissao.DateTime = _Conexao.Pegar_Data_Servidor();

            // The connection is closed after its last use, so any new list load that needs
            // _Conexao must come before this line.
            _Conexao.Fechar();

            // Shows the quantity with thousands separators and two decimals.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Validation covers six editors: product, quantity, both stock lookups and both
            // movement-type lookups. Code, combos, date and notes are not registered.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Quantidade, CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Controle_SearchLookUpEdit, "");
        }

        /// <summary>
        /// A new order has no items or movements yet, so those two tabs are hidden and only the
        /// Geral tab stays visible.
        /// </summary>
        public void Novo()
        {
            layoutControlGroup_Itens.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Movimentos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Returns the outcome of a full validation pass. Salvar does not call it, so callers must
        /// check it before saving.
        /// </summary>
        public Boolean Validar() { return caltarixValidacao.CALTARIX_Executar_Validacao(true); }

        /// <summary>
        /// Fills the editors from an existing order and locks everything except type, status, date
        /// and notes, which are the only fields that Salvar always writes back.
        /// </summary>
        public void Carregar()
        {
            if (this.Ordem_Producao.Cabecalho.Ordem_Producao.Codigo_Automatico)
                radioGroup_Codificacao.EditValue = "AUTOMATICA";
            else
                radioGroup_Codificacao.EditValue = "MANUAL";

            // These lines must come after the EditValue change above. That change runs the radio
            // handler, which may clear or unlock the code box, and these lines then restore the
            // stored number and lock the box.
            radioGroup_Codificacao.ReadOnly = true;
            textEdit_Codigo.ReadOnly = true;
            textEdit_Codigo.Text = this.Ordem_Producao.Cabecalho.Ordem_Producao.Numero;

            // A missing type or status falls back to index 0, matching the null that Salvar stores
            // for index 0.
            if (Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao != null)
                comboBoxEdit_Tipo_Ordem.CALTARIX_Posicionar_Item(Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao.ID);
            else
                comboBoxEdit_Tipo_Ordem.SelectedIndex = 0;

            if (Ordem_Producao.Cabecalho.Ordem_Producao.Status_Ordem_Producao != null)
                comboBoxEdit_Status_Ordem.CALTARIX_Posicionar_Item(Ordem_Producao.Cabecalho.Ordem_Producao.Status_Ordem_Producao.ID);
            else
                comboBoxEdit_Status_Ordem.SelectedIndex = 0;

            dateEdit_Emissao.DateTime = Ordem_Producao.Cabecalho.Ordem_Producao.Data_Emissao;

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = Ordem_Producao.Cabecalho.Ordem_Producao.Produto;
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = true;

            // The stored quantity is negative, so it is negated for display. For example, a stored
            // -3 is shown as "3".
            textEdit_Quantidade.Text = (Ordem_Producao.Cabecalho.Ordem_Producao.Quantidade * Decimal.MinusOne).ToString();
            textEdit_Quantidade.ReadOnly = true;

            // The PA lookup shows Almoxarifado_PA and the MP lookup shows Almoxarifado_MP, the
            // same pairing that Salvar uses when it writes them.
            caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Almoxarifado = Ordem_Producao.Cabecalho.Ordem_Producao.Almoxarifado_PA;
            caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Controle_SearchLookUpEdit.ReadOnly = true;

            caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Almoxarifado = Ordem_Producao.Cabecalho.Ordem_Producao.Almoxarifado_MP;
            caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Controle_SearchLookUpEdit.ReadOnly = true;

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Tipo_Movimento = Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Movimento_Entrada;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Tipo_Movimento = Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Movimento_Saida;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

            memoEdit_Observacoes.Text = this.Ordem_Producao.Cabecalho.Ordem_Producao.Observacoes;

            // Passes the same object rather than a copy, so item edits and header edits go into
            // one order.
            this.myItens.Ordem_Producao = this.Ordem_Producao;
            this.myItens.Carregar();

            // The items control's close request is forwarded to this control's own CALTARIX_Fechar
            // subscribers, with this control as the sender.
            myItens.CALTARIX_Fechar += (s, e) =>
            {
                CALTARIX_Fechar?.Invoke(this, e);
            };

            // Places the items control inside the host control that the designer put on the Itens
            // tab.
            xtraUserControl_Item.Controls.Add(myItens);
        }

        /// <summary>
        /// Copies the editor values into the header. Fields tied to product, stock and movement are
        /// written only for an order that has not yet been persisted.
        /// </summary>
        public void Salvar()
        {
            // An ID of int.MinValue together with an empty Pkey marks an unsaved order. For a
            // loaded order these editors were made read-only by Carregar, and their values are not
            // written back.
            if (Ordem_Producao.Cabecalho.Ordem_Producao.ID == int.MinValue
            && Ordem_Producao.Cabecalho.Ordem_Producao.Pkey.IsNullOrWhiteSpace())
            {
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Numero = textEdit_Codigo.Text;
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Produto = this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;
                // Reverses the display negation. For example, a typed 12,50 is stored as -12,50.
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Quantidade = textEdit_Quantidade.Text.CALTARIX_ToDecimal() * Decimal.MinusOne;
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Almoxarifado_PA = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_PA.Almoxarifado;
                // The WIP stock and the MP stock are both taken from the MP lookup.
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Almoxarifado_WIP = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Almoxarifado;
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Almoxarifado_MP = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_MP.Almoxarifado;
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Movimento_Entrada = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Entrada.CALTARIX_Tipo_Movimento;
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Movimento_Saida = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit_Saida.CALTARIX_Tipo_Movimento;
            }

            // For any entry after index 0, a new type object is built holding only the selected
            // item's Chave as its ID, with no session. Index 0 stores null.
            if (comboBoxEdit_Tipo_Ordem.SelectedIndex > 0)
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao = new clsOrdem_Producao_Tipo((clsSessao)null) { ID = comboBoxEdit_Tipo_Ordem.CALTARIX_Pegar_Item().Chave };
            else
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Tipo_Ordem_Producao = null;

            if (comboBoxEdit_Status_Ordem.SelectedIndex > 0)
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Status_Ordem_Producao = new clsOrdem_Producao_Status((clsSessao)null) { ID = comboBoxEdit_Status_Ordem.CALTARIX_Pegar_Item().Chave };
            else
                this.Ordem_Producao.Cabecalho.Ordem_Producao.Status_Ordem_Producao = null;

            // The final date is always set equal to the emission date. No separate editor exists
            // for it.
            this.Ordem_Producao.Cabecalho.Ordem_Producao.Data_Emissao = dateEdit_Emissao.DateTime;
            this.Ordem_Producao.Cabecalho.Ordem_Producao.Data_Final = dateEdit_Emissao.DateTime;
            this.Ordem_Producao.Cabecalho.Ordem_Producao.Observacoes = memoEdit_Observacoes.Text;
        }
    }
}
