/*
 * Edits one sales item on screen (product, price list, quantity, prices, discount, delivery and
 * references) and reports changes to the parent through events rather than recalculating anything
 * itself. A typed field that changed is recorded in mySujos and reported by CALTARIX_Campo_Mudou
 * only when it is confirmed by leaving it or pressing Enter. While Mostrar or Carregar_Listas fill
 * the editors, myMostrando is true, so nothing is recorded or reported. The parent loads the lists
 * and warehouses, shows values with Mostrar, and on CALTARIX_Adicionar reads the public properties
 * and Pegar_Complementos. Which price fields are visible follows from Configurar_Campos,
 * Moeda_Nome and Cotacao, which all end in Ajustar_Moeda.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas {
    public partial class uscVenda_Item_Edicao : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// A field enters this set when the user changes it and leaves it in Confirmar_Campo, which
        /// raises the event; being a set, a field edited several times before confirmation is
        /// reported once.
        /// </summary>
        private HashSet<eCampo> mySujos = new HashSet<eCampo>();  // campos alterados ainda não confirmados
        /// <summary>
        /// While true, EditValueChanged marks nothing, Avisar raises nothing and the warehouse
        /// Leave handler returns early, so loading values never looks like user input.
        /// </summary>
        private bool myMostrando;                                 // carregando valores na tela
        /// <summary>
        /// When false (inclusion), Adicionar remembers the warehouse and delivery date as defaults
        /// for the next item.
        /// </summary>
        private bool myAlteracao;                                 // modo de alteração do item
        private bool myPre_Preco_Ligado;                          // campos Pré-Preço e Ajuste habilitados
        private bool myEntrada_Liquida;                           // entrada pelo Unitário Líquido
        private bool myFabrica_Ligada;                            // controla a visibilidade do campo Data de Fábrica na tela
        /// <summary>
        /// Holds the warehouse ID last reported or shown, so leaving the warehouse filter raises an
        /// event only when the selection really differs.
        /// </summary>
        private string myAlmoxarifado_Avisado = string.Empty;     // último almoxarifado avisado
        /// <summary>
        /// Filled by Carregar_Almoxarifados, refreshed by Adicionar during inclusion, and used by
        /// Mostrar when the item carries no warehouse.
        /// </summary>
        private string myAlmoxarifado_Inicial = string.Empty;     // almoxarifado sugerido para novos itens
        private decimal myCotacao;                                // cotação da moeda
        private string myMoeda_Nome = string.Empty;               // nome da moeda
        private bool myEntrega_Por_Data = false;            // entrega informada por data em vez de dias
        /// <summary>
        /// Used by Mostrar only in date mode and only when the item has no date of its own.
        /// </summary>
        private DateTime? myEntrega_Inicial = null;         // data de entrega sugerida para novos itens
        private bool myPreco_Somente_Formacao;                         // modo só formação de preços
        private bool myDesconto_Travado;                               // % Desconto travado em Pendências Comerciais


        /// <summary>
        /// Raised only through Avisar, carrying which field changed; never raised while values are
        /// being shown.
        /// </summary>
        public event EventHandler<Campo_Mudou_EventArgs> CALTARIX_Campo_Mudou;
        public event EventHandler CALTARIX_Novo;
        public event EventHandler CALTARIX_Adicionar;
        public event EventHandler CALTARIX_Remover;

        /// <summary>
        /// Fields wired through Ligar_Campo are reported on confirmation; Produto, Lista and
        /// Almoxarifado are reported straight from their own change handlers.
        /// </summary>
        public enum eCampo {
            Produto,
            Lista,
            Quantidade,
            Desconto,
            Unitario,
            Almoxarifado,
            Preco_Moeda,
            Pre_Preco,
            Ajuste,
            Unitario_Liquido,
            SubTotal
        }

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes hooks events on the
        /// controls it creates.
        /// </summary>
        public uscVenda_Item_Edicao() {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes() {
            // máscaras dos campos numéricos
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");
            // Unit-price fields use the same format, with two fixed and four optional decimals, so
            // they line up with each other.
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_Preco_Lista.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_Preco_Moeda.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "P2");
            textEdit_Pre_Preco.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Ajuste.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.00##");
            textEdit_Unitario_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
            textEdit_Fator.CALTARIX_Ajustar_Campo_Numerico(true, "#,##0.000000");
            // The factor is display only: Mostrar fills it from Fator_Liquidez and it has no
            // Ligar_Campo wiring, so it is never reported.
            textEdit_Fator.Properties.ReadOnly = true;
            textEdit_Fator.TabStop = false;

            // começa sem os campos opcionais de preço
            Configurar_Campos(false, false, false);


            // outros campos
            textEdit_SubTotal.CALTARIX_Ajustar_Campo_Numerico(true, "N2");
            // Days are whole numbers; Pegar_Complementos converts the value to int.
            textEdit_Entrega_Dias.CALTARIX_Ajustar_Campo_Numerico(true, "N0");
            // Data de Entrega começa oculta
            layoutControlItem_Entrega_Data.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Data de Fábrica começa oculta
            Mostrar_Fabrica(false);
            // Balance fields are read-only in the designer and filled only by Mostrar_Saldos.
            textEdit_Saldo_Disponivel.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");
            textEdit_Saldo_Empenhado.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");

            // aviso de troca do almoxarifado
            caltarixFiltro_Almoxarifado.Leave += delegate(object s, EventArgs e) {
                // Mostrar sets the warehouse itself and then updates myAlmoxarifado_Avisado, so
                // this handler must stay silent during it.
                if (myMostrando) return;

                // Example: shown A, user picks B and leaves, so B is stored and reported; leaving
                // again with B still chosen reports nothing.
                if (Almoxarifado_ID == myAlmoxarifado_Avisado) return;
                myAlmoxarifado_Avisado = Almoxarifado_ID;
                Avisar(eCampo.Almoxarifado);
            };
            
            // campo Lista só por seleção
            comboBoxEdit_Lista.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The list price is read-only in the designer, so it is also skipped by Tab.
            textEdit_Preco_Lista.TabStop = false;

            // troca do produto ou serviço no filtro
            caltarixFiltro_Produto.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate(object s, EventArgs e) {
                // Both loading and clearing a product report Produto, so the parent sees a
                // selection and a removal alike; Avisar drops these while Mostrar sets the
                // product.
                Avisar(eCampo.Produto);
            };
            caltarixFiltro_Produto.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += delegate(object s, Componentes.CALTARIXPersistencia.CALTARIXPesistencia_Single_DescarregarEventArgs e) {
                Avisar(eCampo.Produto);
            };

            // troca da lista no ComboBox
            comboBoxEdit_Lista.SelectedIndexChanged += delegate(object s, EventArgs e) {
                // The list is reported at once on selection, not on confirmation; index changes
                // made by Carregar_Listas or Mostrar are suppressed by myMostrando.
                Avisar(eCampo.Lista);
            };

            // Enter confirma o campo e avança para o próximo
            Ligar_Campo(textEdit_Quantidade, eCampo.Quantidade, delegate() {
                // The next field is picked when Enter is pressed: the currency price when a
                // currency name is set (Ajustar_Moeda shows it exactly then), otherwise the price
                // list.
                return (myMoeda_Nome != string.Empty) ? textEdit_Preco_Moeda : (Control)comboBoxEdit_Lista;
            });

            Ligar_Campo(textEdit_Desconto, eCampo.Desconto, delegate() {
                // In net entry mode Configurar_Campos makes Unitário read-only, so Enter goes to
                // Unitário Líquido instead.
                return myEntrada_Liquida ? (Control)textEdit_Unitario_Liquido : (Control)textEdit_Unitario;
            });

            Ligar_Campo(textEdit_Pre_Preco, eCampo.Pre_Preco, delegate() {
                return textEdit_Ajuste;
            });

            Ligar_Campo(textEdit_Ajuste, eCampo.Ajuste, delegate() {
                return textEdit_Desconto;
            });

            Ligar_Campo(textEdit_Unitario_Liquido, eCampo.Unitario_Liquido, delegate() {
                // Returning null makes Enter confirm the field and then run Adicionar, as it also
                // does for Unitário and SubTotal.
                return null;
            });

            Ligar_Campo(textEdit_Unitario, eCampo.Unitario, delegate() {
                return null;
            });

            Ligar_Campo(textEdit_SubTotal, eCampo.SubTotal, delegate() {
                return null;
            });

            Ligar_Campo(textEdit_Preco_Moeda, eCampo.Preco_Moeda, delegate() {
                return textEdit_Desconto;
            });

            // Enter na Lista avança para o próximo campo visível
            comboBoxEdit_Lista.KeyDown += delegate(object s, KeyEventArgs e) {
                // The list is not wired through Ligar_Campo, so it gets its own Enter handling
                // with no confirmation step.
                if (e.KeyCode != Keys.Return) return;

                e.Handled = true;
                e.SuppressKeyPress = true;
                // The next stop is the first visible of currency price, Pré-Preço and % Desconto,
                // in that order.
                if (layoutControlItem_Preco_Moeda.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) {
                    textEdit_Preco_Moeda.Focus();
                } else if (layoutControlItem_Pre_Preco.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always) {
                    textEdit_Pre_Preco.Focus();
                } else {
                    textEdit_Desconto.Focus();
                }
            };
            
            // botões
            simpleButton_Novo.Click += delegate(object s, EventArgs e) {
                // Novo and Remover only raise their events; Adicionar goes through Adicionar() so
                // pending fields are reported first.
                if (CALTARIX_Novo != null) CALTARIX_Novo(this, EventArgs.Empty);
            };
            simpleButton_Adicionar.Click += delegate(object s, EventArgs e) {
                Adicionar();
            };
            simpleButton_Remover.Click += delegate(object s, EventArgs e) {
                if (CALTARIX_Remover != null) CALTARIX_Remover(this, EventArgs.Empty);
            };

            // Remover stays disabled until Alteracao is set to true.
            simpleButton_Remover.Enabled = false;
        }

        /// <summary>
        /// Wires one text field: edits mark it dirty, and Leave or Enter confirm it. The proximo
        /// callback runs on each Enter, so it follows the current currency and entry modes.
        /// </summary>
        private void Ligar_Campo(DevExpress.XtraEditors.TextEdit objCampo, eCampo campo, Func<Control> proximo) {
            objCampo.EditValueChanged += delegate(object s, EventArgs e) {
                // Only user edits count; values written by Mostrar leave the set unchanged.
                if (!myMostrando) mySujos.Add(campo);
            };
            objCampo.Leave += delegate(object s, EventArgs e) {
                // Tabbing or clicking away confirms the field, so a change is reported even
                // without Enter.
                Confirmar_Campo(campo);
            };
            objCampo.KeyDown += delegate(object s, KeyEventArgs e) {
                if (e.KeyCode != Keys.Return) return;

                // Marking the key handled and suppressing KeyPress keeps Return from also acting
                // on the editor.
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Confirming before moving focus also means the Leave that follows finds the field
                // already removed from the set and raises no second event.
                Confirmar_Campo(campo);
                Control xProximo = proximo();
                if (xProximo != null) {
                    xProximo.Focus();
                } else {
                    // With no next field, Enter ends the entry the same way as the Adicionar
                    // button.
                    Adicionar();
                }
            };
        }

        /// <summary>
        /// Remove returns true only if the field was pending, so an unchanged or already confirmed
        /// field raises nothing.
        /// </summary>
        private void Confirmar_Campo(eCampo campo) {
            if (mySujos.Remove(campo))
                Avisar(campo);
        }

        /// <summary>
        /// The single gate for field events: every report passes here and is dropped while values
        /// are being shown.
        /// </summary>
        private void Avisar(eCampo campo) {
            if (myMostrando) return;

            if (CALTARIX_Campo_Mudou != null) CALTARIX_Campo_Mudou(this, new Campo_Mudou_EventArgs() { Campo = campo });
        }

        private void Adicionar() {
            // Copies the set first because Confirmar_Campo removes entries while the loop runs.
            // Editing a HashSet during its own enumeration throws InvalidOperationException. Every
            // pending field is reported before CALTARIX_Adicionar, so the parent works with final
            // values.
            foreach (eCampo campo in new List<eCampo>(mySujos))
                Confirmar_Campo(campo);

            if (!myAlteracao && Almoxarifado_ID != string.Empty) // caso o almoxarifado tenha sido carregado pela filial no cadastro, captura o valor inicial padrão
                myAlmoxarifado_Inicial = Almoxarifado_ID;

            // na inclusão, guarda a data de entrega para o próximo item
            if (!myAlteracao) {
                // Only a real date replaces the remembered one, and only its date part; an empty
                // editor keeps the previous value.
                object oValue = dateEdit_Entrega_Data.EditValue;
                if (oValue is DateTime) {
                    DateTime data = (DateTime)oValue;
                    myEntrega_Inicial = data.Date;
                }
            }

            // Raised last, after pending fields are reported and the defaults for the next item
            // are stored.
            if (CALTARIX_Adicionar != null) CALTARIX_Adicionar(this, EventArgs.Empty);
        }


        // acessos 
        public string Produto_ID {
            // Returns an empty string, not null, when no product is chosen.
            get {
                return (caltarixFiltro_Produto.CALTARIX_Produto != null) ? caltarixFiltro_Produto.CALTARIX_Produto.Pkey : string.Empty;
            }

        }

        public decimal Quantidade {
            get {
                return textEdit_Quantidade.CALTARIX_ToDecimal();
            }
        }

        public string Almoxarifado_ID {
            get {                
                // Empty string when none is chosen; compared against myAlmoxarifado_Avisado and
                // read by Adicionar.
                return (caltarixFiltro_Almoxarifado.Almoxarifado != null) ? caltarixFiltro_Almoxarifado.Almoxarifado.Pkey : string.Empty;
            }
        }

        public void Mostrar_Saldos(decimal? dDisponivel, decimal? dEmpenhado) {
            // Passing null blanks a field; Mostrar does this for both after showing an item.
            textEdit_Saldo_Disponivel.EditValue = dDisponivel;
            textEdit_Saldo_Empenhado.EditValue = dEmpenhado;
        }



        public decimal Desconto_Percentual {
            get {
                return textEdit_Desconto.CALTARIX_ToDecimal();
            }
        }

        public decimal Unitario {
            get {
                return textEdit_Unitario.CALTARIX_ToDecimal();
            }
        }


        // valores de preço
        public decimal Preco_Moeda {
            get {
                return textEdit_Preco_Moeda.CALTARIX_ToDecimal();
            }
        }

        public decimal Pre_Preco {
            get {
                return textEdit_Pre_Preco.CALTARIX_ToDecimal();
            }
        }

        public decimal Ajuste {
            get {
                return textEdit_Ajuste.CALTARIX_ToDecimal();
            }
        }

        public decimal Unitario_Liquido {
            get {
                return textEdit_Unitario_Liquido.CALTARIX_ToDecimal();
            }
        }

        public decimal SubTotal {
            get {
                return textEdit_SubTotal.CALTARIX_ToDecimal();
            }
        }

        // visibilidade dos campos opcionais de preço
        public void Configurar_Campos(bool bPre_Preco, bool bEntrada_Liquida, bool bCriticidade) {
            // The flags are kept for Ajustar_Moeda and for the Enter navigation out of % Desconto.
            myPre_Preco_Ligado = bPre_Preco;
            myEntrada_Liquida = bEntrada_Liquida;

            // Unitário Líquido and Fator appear and disappear together, only in net entry mode.
            DevExpress.XtraLayout.Utils.LayoutVisibility layoutVisibility = bEntrada_Liquida ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Unitario_Liquido.Visibility = layoutVisibility;
            layoutControlItem_Fator.Visibility = layoutVisibility;
            layoutControlItem_Criticidade.Visibility = bCriticidade ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // When price-formation-only mode is on these locks are left alone; the
            // Preco_Somente_Formacao setter writes the same two fields, so whichever of the two
            // runs last decides whether Unitário and SubTotal are editable.
            if (!myPreco_Somente_Formacao) {
                // Unitário e SubTotal travam na entrada líquida 
                textEdit_Unitario.Properties.ReadOnly = bEntrada_Liquida;
                textEdit_Unitario.TabStop = !bEntrada_Liquida;

                textEdit_SubTotal.Properties.ReadOnly = bEntrada_Liquida;
                textEdit_SubTotal.TabStop = !bEntrada_Liquida;
            }

            // Pré-Preço visibility also depends on the currency, so it is settled in Ajustar_Moeda
            // rather than here.
            Ajustar_Moeda();
        }

        // visibilidade do campo Data de Fábrica na tela
        public void Mostrar_Fabrica(bool bMostrar) {
            // The flag also gates Pegar_Complementos: while the field is hidden, Fabrica_Data
            // comes back null even if the editor holds a date.
            myFabrica_Ligada = bMostrar;

            DevExpress.XtraLayout.Utils.LayoutVisibility layoutVisiblity = bMostrar ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Fabrica_Data.Visibility = layoutVisiblity;
            // The empty space item is toggled with the field so the cell below it is shown or
            // hidden together.
            emptySpaceItem_Fabrica_Data.Visibility = layoutVisiblity;
        }

        public string Moeda_Nome
        {
            get
            {
                return myMoeda_Nome;
            }

            set
            {
                // Null becomes empty and blanks are trimmed, so a name of only spaces counts as no
                // currency.
                myMoeda_Nome = (value ?? string.Empty).Trim();
                Ajustar_Moeda();
            }
        }

        public decimal Cotacao
        {
            get
            {
                return myCotacao;
            }

            set
            {
                myCotacao = value;
                // The rate only changes the caption of the currency price field.
                Ajustar_Moeda();
            }
        }

        private void Ajustar_Moeda()
        {
            // With a currency, the currency price is shown and the price list, list price,
            // Pré-Preço and Ajuste are hidden; without one, the list fields return and Pré-Preço
            // and Ajuste follow myPre_Preco_Ligado.
            bool bTemMoeda = myMoeda_Nome != string.Empty;
            DevExpress.XtraLayout.Utils.LayoutVisibility layoutMoeda = bTemMoeda ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            layoutControlItem_Preco_Moeda.Visibility = bTemMoeda ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Lista.Visibility = layoutMoeda;
            layoutControlItem_Preco_Lista.Visibility = layoutMoeda;
            layoutControlItem_Pre_Preco.Visibility = (myPre_Preco_Ligado && !bTemMoeda) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Ajuste.Visibility = layoutControlItem_Pre_Preco.Visibility;

            if (!bTemMoeda)
            {
                layoutControlItem_Preco_Moeda.Text = "Preço em Moeda:";
            }
            else
            {
                if (myCotacao > 0)
                {
                    // Example: currency USD and rate 5.12345 give the caption "Preço em USD
                    // (cotação 5.1235):", with four decimals in the current culture.
                    layoutControlItem_Preco_Moeda.Text = string.Format("Preço em {0} (cotação {1:N4}):", myMoeda_Nome, myCotacao);
                }
                else
                {
                    // A zero or negative rate leaves the rate out of the caption.
                    layoutControlItem_Preco_Moeda.Text = "Preço em " + myMoeda_Nome + ":";
                }
            }
        }

        // entrega informada por data ou por dias
        public bool Entrega_Por_Data {
            get {
                return myEntrega_Por_Data;
            }

            set {
                myEntrega_Por_Data = value;

                // Exactly one of the two delivery fields is shown; Pegar_Complementos still reads
                // both.
                layoutControlItem_Entrega_Data.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Entrega_Dias.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        // ID da lista marcada, ou null
        public int? Lista {
            get {
                // Null when nothing is selected or the stored key is not an integer;
                // Carregar_Listas stores lista.Numero as the key, so it is the list number that
                // comes back.
                if (comboBoxEdit_Lista.SelectedIndex < 0) return null;
                if (!int.TryParse(comboBoxEdit_Lista.CALTARIX_Pegar_Item().Chave, out int ID))
                    return null;

                return ID;
            }
        }

        // carrega as listas de preço no ComboBox
        public void Carregar_Listas(List<Negocios.Vendas.Venda_Lista_Preco> listas) {
            // Suppresses the list change event while the items are rebuilt, and leaves the combo
            // with no selection.
            myMostrando = true;
            comboBoxEdit_Lista.Properties.BeginUpdate();
            comboBoxEdit_Lista.Properties.Items.Clear();

            foreach (Negocios.Vendas.Venda_Lista_Preco lista in listas)
                comboBoxEdit_Lista.CALTARIX_Adicionar_Item(lista.Numero.ToString(), lista.ToString());

            comboBoxEdit_Lista.Properties.EndUpdate();
            comboBoxEdit_Lista.SelectedIndex = -1;
            myMostrando = false;
        }

        // carrega os almoxarifados liberados para vendas na filial
        public void Carregar_Almoxarifados(CALTARIX.ConexaoSqlClient objConexao, clsFilial filial) {
            // The product filter gets the branch ID, or an empty string when there is no branch or
            // its ID is null.
            caltarixFiltro_Produto.CALTARIX_Filial_Interceptacao = (filial == null) ? string.Empty : (filial.ID ?? string.Empty).Trim();
            caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false; // a venda exige ter algo escolhido
            caltarixFiltro_Almoxarifado.CALTARIX_Carregar(objConexao,
                new Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros() { Vendas = clsAlmoxarifado.eObr_Almx.Indiferente });
            // Cleared before any early return, so a branch with no usable warehouse leaves no
            // default for new items.
            myAlmoxarifado_Inicial = string.Empty;

            DataTable objTable = caltarixFiltro_Almoxarifado.Controle_SearchLookUpEdit.Properties.DataSource as DataTable;
            // Without a DataTable source or with no rows there is nothing to filter or suggest.
            if (objTable == null || objTable.Rows.Count == 0) return;

            // remove os que a filial atual não tem liberados p/ Vendas
            if (filial != null && !filial.ID.IsNullOrWhiteSpace()) {
                // Da_Filial signals failure by returning an Exception, which is thrown here; on
                // success chaves holds the warehouse keys allowed for the branch.
                if (Negocios.Vendas.Venda_Almoxarifados.Da_Filial(filial.ID, out HashSet<string> chaves, objConexao) is Exception e)
                    throw e;

                // The rows to drop are gathered into a list first, because removing rows while
                // enumerating the collection itself would fail. Keys are trimmed but compared with
                // case kept.
                foreach (DataRow item in objTable.Rows.Cast<DataRow>().Where((DataRow r) => !chaves.Contains(r["almx_pkey"].ToString().Trim())).ToList())
                    objTable.Rows.Remove(item);

                if (objTable.Rows.Count == 0) return;
            }

            string sPadrao = string.Empty;
            if (filial != null && !filial.ID.IsNullOrWhiteSpace()) {
                clsFilial objFilial = new clsFilial(Util.Sessao.Sessao_Atual, objConexao) { ID = filial.ID.Trim() };
                // Only a branch that loads supplies a default; its key is trimmed and upper-cased
                // to match the comparison below.
                if (objFilial.Carregar()) {
                    sPadrao = objFilial.Almoxarifado_Padrao_ID.Trim().ToUpper();
                }
            }

            // Falls back to the first remaining row when the branch has no default or no row
            // matches it.
            DataRow pAlmoxarifado = objTable.Rows.Cast<DataRow>()
                                               .FirstOrDefault((r) => r["almx_pkey"].ToString().Trim().ToUpper() == sPadrao) ?? objTable.Rows[0];

            // Stored as read from the row; Mostrar uses it when an item has no warehouse.
            myAlmoxarifado_Inicial = pAlmoxarifado["almx_pkey"].ToString();
        }


        public bool Preco_Somente_Formacao {
            get {
                return myPreco_Somente_Formacao;
            }
            set {
                myPreco_Somente_Formacao = value;

                // Locks Unitário, currency price and SubTotal together; turning the mode off
                // unlocks all three, even in net entry mode.
                foreach (DevExpress.XtraEditors.TextEdit campo in new DevExpress.XtraEditors.TextEdit[] { textEdit_Unitario, textEdit_Preco_Moeda, textEdit_SubTotal }) {
                    campo.Properties.ReadOnly = value;
                    campo.TabStop = !value;
                }
            }
        }

        public bool Desconto_Travado {
            get { return myDesconto_Travado; }
            set {
                myDesconto_Travado = value;
                // A locked discount also drops out of the Tab order; Enter navigation can still
                // focus it.
                textEdit_Desconto.Properties.ReadOnly = value;
                textEdit_Desconto.TabStop = !value;
            }
        }

        // modo de alteração do item
        public bool Alteracao {
            get {
                return myAlteracao;
            }

            set {
                myAlteracao = value;

                // In change mode the button reads Alterar, the product cannot be swapped and
                // Remover is enabled; Limpar turns the mode back off.
                simpleButton_Adicionar.Text = value ? "Alterar" : "Adicionar";
                caltarixFiltro_Produto.CALTARIX_ReadOnly = value;
                simpleButton_Remover.Enabled = value;
            }
        }

        // mostra os valores do item na tela
        public void Mostrar(Valores_Item valores, bool bProduto) {
            // With bProduto false only the price fields are refreshed, and product, delivery,
            // references and warehouse stay as they are. The finally block resets myMostrando even
            // if a setter throws.
            myMostrando = true;
            try {
                if (bProduto) {
                    if (valores == null || valores.Produto_ID == string.Empty) {
                        caltarixFiltro_Produto.CALTARIX_Produto = null;
                    } else {
                        // Builds the product from the stored code, description and unit instead of
                        // loading it, and marks it active so the filter accepts it.
                        caltarixFiltro_Produto.CALTARIX_Produto = new clsProduto() {
                            Pkey = valores.Produto_ID,
                            Codigo = valores.Produto_Codigo,
                            Descricao = valores.Produto_Descricao,
                            Ativo = true,
                            Unidade_Medida = new clsUnidade_Medida((clsSessao)null) {
                                ID = valores.Produto_Unidade,
                                Nome = string.Empty
                            }
                        };
                    }
                }

                // A null item shows defaults: zeros, empty texts and no list.
                if (valores == null) valores = new Valores_Item();

                // The list is found by its number as text; with none the selection is cleared.
                if (valores.Lista.HasValue)
                    comboBoxEdit_Lista.CALTARIX_Posicionar_Item(valores.Lista.Value.ToString());
                else
                    comboBoxEdit_Lista.SelectedIndex = -1;
                textEdit_Preco_Lista.EditValue = valores.Preco_Lista;

                textEdit_Quantidade.EditValue = valores.Quantidade;
                textEdit_Desconto.EditValue = valores.Desconto_Percentual;
                textEdit_Unitario.EditValue = valores.Unitario;
                textEdit_SubTotal.EditValue = valores.SubTotal;
                textEdit_Preco_Moeda.EditValue = valores.Preco_Moeda;
                textEdit_Pre_Preco.EditValue = valores.Pre_Preco;
                textEdit_Ajuste.EditValue = valores.Ajuste_Percentual;
                textEdit_Unitario_Liquido.EditValue = valores.Unitario_Liquido;
                textEdit_Fator.EditValue = valores.Fator_Liquidez;
                layoutControlItem_Quantidade.Text = valores.Quantidade_Kit ? "Quantidade do Kit:" : "Quantidade:";

                if (bProduto) {
                    textEdit_Entrega_Dias.EditValue = valores.Entrega_Dias;
                    // Fallback order: the item's own date, then the remembered date when in date
                    // mode, otherwise empty.
                    dateEdit_Entrega_Data.EditValue = valores.Entrega_Data ?? (myEntrega_Por_Data ? myEntrega_Inicial : null);
                    dateEdit_Fabrica_Data.EditValue = valores.Fabrica_Data;
                    textEdit_Pedido_Cliente.Text = valores.Pedido_Cliente;
                    textEdit_Numero_Item_PC.Text = valores.Numero_Item_Pedido_Cliente;

                    // The item's warehouse wins; otherwise the branch or last-used default; with
                    // neither the filter is cleared.
                    string sAlmx = valores.Almoxarifado_ID != string.Empty ? valores.Almoxarifado_ID : myAlmoxarifado_Inicial;
                    if (sAlmx == string.Empty) // nem no item nem na filial = limpa o almx.
                        caltarixFiltro_Almoxarifado.CALTARIX_Limpar();
                    else
                        caltarixFiltro_Almoxarifado.Almoxarifado = new clsAlmoxarifado() { Pkey = sAlmx };

                    memoEdit_Observacoes.Text = valores.Observacoes;
                    // The combo holds 0 to 3, so the index equals the value; anything outside,
                    // such as 5 or -1, shows as 0.
                    comboBoxEdit_Criticidade.SelectedIndex = (valores.Criticidade >= 0 && valores.Criticidade <= 3) ? valores.Criticidade : 0;

                    // Marks the shown warehouse as already reported, so leaving the filter
                    // unchanged raises nothing.
                    myAlmoxarifado_Avisado = Almoxarifado_ID;
                    Mostrar_Saldos(null, null); // saldos limpos até serem recarregados
                }

                // Values just shown are not pending edits, so any earlier dirty field is
                // discarded.
                mySujos.Clear();
            } finally {
                myMostrando = false;
            }
        }


        public class Campo_Mudou_EventArgs : EventArgs {
            /// <summary>
            /// Identifies which field was confirmed, so one handler can serve every field.
            /// </summary>
            public eCampo Campo { get; set; }
        }

        // valores de um item de venda
        public class Valores_Item {

            public int? Lista { get; set; }
            public decimal Preco_Lista { get; set; }
            public decimal Quantidade { get; set; }
            public decimal Desconto_Percentual { get; set; }
            public decimal Unitario { get; set; }
            public decimal SubTotal { get; set; }
            public int Entrega_Dias { get; set; }
            public DateTime? Entrega_Data { get; set; }

            /// <summary>
            /// When true, Mostrar relabels the quantity as the kit quantity.
            /// </summary>
            public bool Quantidade_Kit { get; set; } = false;

            public decimal Preco_Moeda { get; set; }

            public decimal Pre_Preco { get; set; }

            public string Produto_ID { get; set; } = string.Empty;
            public string Produto_Codigo { get; set; } = string.Empty;
            public string Produto_Descricao { get; set; } = string.Empty;
            public string Produto_Unidade { get; set; } = string.Empty;
            public decimal Ajuste_Percentual { get; set; }
            public decimal Unitario_Liquido { get; set; }

            /// <summary>
            /// Shown in the read-only Fator field; the control never writes it back.
            /// </summary>
            public decimal Fator_Liquidez { get; set; }

            /// <summary>
            /// Expected from 0 to 3; Mostrar shows any other value as 0.
            /// </summary>
            public int Criticidade { get; set; }

            public string Pedido_Cliente { get; set; } = string.Empty;
            public string Numero_Item_Pedido_Cliente { get; set; } = string.Empty;
            public DateTime? Fabrica_Data { get; set; }

            public string Almoxarifado_ID { get; set; } = string.Empty;
            public string Observacoes { get; set; } = string.Empty;

        }

        // preenche os complementos do item com os campos de entrega e referências da tela
        public void Pegar_Complementos(Valores_Item valores) {
            // Convert.ToInt32 rounds a decimal to the nearest even integer, so 2.5 becomes 2 and
            // 3.5 becomes 4, and throws OverflowException past the int range.
            valores.Entrega_Dias = Convert.ToInt32(textEdit_Entrega_Dias.CALTARIX_ToDecimal());

            object oValue = dateEdit_Entrega_Data.EditValue;
            // Keeps only the date part; an empty editor gives null.
            valores.Entrega_Data = oValue is DateTime ? ((DateTime)oValue).Date : (DateTime?)null;

            // Returns a factory date only while that field is shown through Mostrar_Fabrica.
            valores.Fabrica_Data = myFabrica_Ligada && dateEdit_Fabrica_Data.EditValue is DateTime
                ? ((DateTime)dateEdit_Fabrica_Data.EditValue).Date : (DateTime?)null;
            // Texts are trimmed, so a reference of only spaces comes back empty.
            valores.Pedido_Cliente = textEdit_Pedido_Cliente.Text.Trim();
            valores.Numero_Item_Pedido_Cliente = textEdit_Numero_Item_PC.Text.Trim();

            valores.Almoxarifado_ID = caltarixFiltro_Almoxarifado.Almoxarifado?.Pkey ?? string.Empty;
            valores.Observacoes = memoEdit_Observacoes.Text.Trim();
            // The index equals the value from 0 to 3; with no selection it falls back to 0.
            valores.Criticidade = comboBoxEdit_Criticidade.SelectedIndex < 0 ? 0 : comboBoxEdit_Criticidade.SelectedIndex;
        }


        /// <summary>
        /// Turns off change mode before showing an empty item with bProduto true, so the product is
        /// cleared and the remembered warehouse and delivery date are applied as defaults.
        /// </summary>
        public void Limpar() {
            Alteracao = false;
            Mostrar(null, true);
            ((Control)caltarixFiltro_Produto).Focus();
        }

        /// <summary>
        /// The cast makes the call use Control.Focus on the filter.
        /// </summary>
        public void Focar_Produto() {
            ((Control)caltarixFiltro_Produto).Focus();
        }

        public void Focar_Quantidade() {
            ((Control)textEdit_Quantidade).Focus();
        }

    }
}
