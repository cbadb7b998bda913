/*
 * Shows and edits the item lines of a sales quote in a grid, with a ribbon of actions around it.
 * Carregar stores the quote, builds the list of grid lines from it, binds that list, applies the
 * column rules, hooks up per-cell editing and fills the read-only average-discount box. The
 * per-cell editor and the up/down mover read the current quote and line list through lambdas, so
 * they always see whatever Carregar stored last. Most dialog actions first return early unless a
 * quote is loaded and the control is editable. If the dialog is confirmed, they reload through
 * Carregar and then raise CALTARIX_Itens_Alterados so the host can react. A check item switches
 * between a flat view and one grouped by an unbound environment column, whose labels come from
 * myGrupos_Ambiente.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class uscOrcamento_Itens_AZ : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constantes

        private const string myGrid_Layout_ID = "94FBD74A-0068-4DC1-B7AA-E6F705B3B5F4"; // ID Único que identifica o Layout do Grid

        #endregion

        #region Atributos

        private BriveVan.Negocios.Vendas.Orcamento.Orcamento myOrcamento;
        /// <summary>
        /// Rows bound to the grid. Carregar replaces this list, and the mover reads it through a
        /// lambda so it sees the new list.
        /// </summary>
        private List<BriveVan.Negocios.Vendas.Venda_Grade_Item> myLinhas = new List<BriveVan.Negocios.Vendas.Venda_Grade_Item>();

        private BriveVan.Componentes.CALTARIXOpcoesGridView myOpcoes;
        private Boolean myEditavel = false;
        /// <summary>
        /// Per-cell editing helper. Created in Inicializar_Componentes and re-attached by each
        /// Carregar through Ligar.
        /// </summary>
        private BriveVan.Vendas.Fluxo_Vendas.Venda_Grade_Edicao<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item> myEdicao_Grade;
        /// <summary>
        /// Up/down mover for the Subir and Descer buttons. It stays null until late in
        /// Inicializar_Componentes, which is why Aplicar_Regras_Colunas checks it before use.
        /// </summary>
        private BriveVan.Vendas.Fluxo_Vendas.Venda_Grade_Ordem<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item> myOrdem;
        private BriveVan.Vendas.Fluxo_Vendas.Venda_Itens_Avancado myAvancado;
        /// <summary>
        /// Field name of the unbound column that the environment view groups by. It never comes
        /// from the designer, so Garantir_Coluna_Grupo_Ambiente creates it when it is missing.
        /// </summary>
        private const string cntCOLUNA_GRUPO_AMBIENTE = "Grupo_Ambiente_Calculado";
        private bool myPor_Ambiente;
        /// <summary>
        /// Environment label for each item, keyed by the item's Origem object. It is rebuilt only
        /// when the environment view is applied, so between applies it holds the labels from the
        /// last grouping.
        /// </summary>
        private Dictionary<object, string> myGrupos_Ambiente = new Dictionary<object, string>();

        #endregion

        #region Propriedades

        public Boolean Editavel
        {
            get
            {
                return myEditavel;
            }
            // Needs myAvancado, myEdicao_Grade and myOrdem to exist, which the constructor
            // guarantees. Setting this before construction finishes would throw.
            set
            {
                myEditavel = value;

                barButtonItem_Editar_Itens.Enabled = value;
                barButtonItem_Editar_Planilha.Enabled = value;
                barButtonItem_Desconto_Lote.Enabled = value;
                barButtonItem_Importar_Itens.Enabled = value;
                myAvancado.Editavel = value;

                // Atributos                
                myEdicao_Grade.Editavel = value;
                // Moving rows up or down stays off while the grid is grouped by environment, even
                // if the quote is editable. Aplicar_Visualizacao applies the same rule.
                myOrdem.Editavel = value && !Por_Ambiente;
            }
        }

        #endregion

        #region Construtor

        public uscOrcamento_Itens_AZ()
        {
            // Inicializar componentes
            this.InitializeComponent();

            // Configurar por códigos
            this.Inicializar_Componentes();
        }

        #endregion
        
        #region Inicializar_Componentes

        /// <summary>
        /// Called once from the constructor. The order matters: the grid must be styled before the
        /// layout functions are attached, the event handlers are attached before
        /// Garantir_Coluna_Grupo_Ambiente, and myOrdem is created after the layout-applied handler,
        /// which can call back into Aplicar_Regras_Colunas.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ajustar UI do Grid e Funções de Layout
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(
                gridView_Itens,
                new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                });

            // Redefinir Configurações do Grid
            gridView_Itens.OptionsCustomization.AllowSort = false;
            // Set again after CALTARIX_Ajustar_UI so that this value holds whatever the helper
            // configured.
            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            // Adicionar Opções de Layout            
            myOpcoes = BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_Adicionar_Funcoes_Grid(ribbonControl1, gridView_Itens, new Guid(myGrid_Layout_ID),false);

            // Configurar Layout Padrão do Grid
            myOpcoes.CALTARIX_Layout_Aplicado += new System.EventHandler((s,e)=>{ Aplicar_Regras_Colunas(); });
            
            // Carregar Legendas dos Campos Especifico
            this.Ajustar_Legendas_Campos_Livres();
            
            textEdit_Desconto_Medio.TabStop = false;
           
            #region RibbonControl

            #region barButtonItem_Resumo_Tributos

            barButtonItem_Resumo_Tributos.Enabled = true;
            // Always enabled, but it does nothing until Carregar has stored a quote.
            barButtonItem_Resumo_Tributos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( (s,e) => {

                if (myOrcamento != null)
                {
                    // Exibir Resumo de Tributos                      
                    BriveVan.Vendas.Fluxo_Vendas.frmVenda_Resumo_Tributos.Exibir(myOrcamento);
                }
            });

            #endregion
            
            #region barButtonItem_Central_Produto

            barButtonItem_Central_Produto.Enabled = true;
            // Works on the focused row only. The null-conditional chain gives null when nothing is
            // focused or the row's Origem is not a quote item, and the blank check then skips the
            // navigation.
            barButtonItem_Central_Produto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                // Coletar informações da linha focada
                string sProduto = ((gridView_Itens.GetFocusedRow() as BriveVan.Negocios.Vendas.Venda_Grade_Item)?.Origem as BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item)?.Item?.Produto_ID;
                if (String.IsNullOrWhiteSpace(sProduto))
                    return;

                // Abrir a Central de Informações do Produto
                try
                {
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProduto, true);
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar(); // sempre descanse em caso de exceção
                    Util.Erros.Processar_Erro(ex);                    
                }
            });

            #endregion
            
            #region barButtonItem_Editar_Itens

            barButtonItem_Editar_Itens.Enabled = this.myEditavel;
            barButtonItem_Editar_Itens.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                Editar_Itens();
            });

            // Double-clicking a row opens the editor for that row's item. If the row's Origem is
            // some other type, the cast yields null and null is passed on.
            gridView_Itens.DoubleClick += new System.EventHandler((s, e) =>
            {
                BriveVan.Negocios.Vendas.Venda_Grade_Item gItem = gridView_Itens.GetFocusedRow() as BriveVan.Negocios.Vendas.Venda_Grade_Item;

                if (gItem != null)
                {
                    // Exibir o diálogo de edição do item atual da grade e passa o próprio item como referência para edição
                    Editar_Itens(gItem.Origem as BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item);
                }
            });

            #endregion            

            #region myEdicao_Grade

            // The editor gets the quote through a lambda, so it always uses the quote that
            // Carregar stored last. "Entrega_Dias" is passed as a field name to the helper.
            myEdicao_Grade = new BriveVan.Vendas.Fluxo_Vendas.Venda_Grade_Edicao<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(this.gridView_Itens, () => { return myOrcamento; }, "Entrega_Dias");
            // The flag is false at this point, so editing starts off until the Editavel setter
            // turns it on.
            myEdicao_Grade.Editavel = myEditavel;

            // Executar eventos opcionais sempre que alguma célula da grade for alterada com sucesso
            myEdicao_Grade.CALTARIX_Celula_Alterada += new System.EventHandler((s, e) =>
            {
                // Atualizar o Desconto Médio
                this.textEdit_Desconto_Medio.Text = string.Format("{0:N2}%", myOrcamento.Percentual_Desconto_Documento());

                // Evento do componente onde a grade está hospedada
                this.CALTARIX_Itens_Alterados?.Invoke(this, new EventArgs());
            });

            #endregion

            #region Editar em Planilha

            barButtonItem_Editar_Planilha.Enabled = this.myEditavel;
            barButtonItem_Editar_Planilha.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                Editar_Planilha();
            });
            barButtonItem_Dalsalin_Grade.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            #endregion

            #region barButtonItem_Desconto_Lote

            barButtonItem_Desconto_Lote.Enabled = this.myEditavel;
            // The helper wires the button and calls Desconto_Lote with a flag. The name of the
            // bPercentual parameter suggests the flag chooses a percentage discount over a value
            // discount.
            BriveVan.Vendas.Fluxo_Vendas.frmVenda_Desconto_Lote.Ligar_Botao(barButtonItem_Desconto_Lote, ribbonControl1, components, new Action<bool>(Desconto_Lote));            
            
            #endregion

            #region barButtonItem_Avancado

            myAvancado = new BriveVan.Vendas.Fluxo_Vendas.Venda_Itens_Avancado(barButtonItem_Avancado, ribbonControl1, components);
            myAvancado.Editavel = myEditavel;

            // This block runs only when the static check reports the Quick System feature as on.
            // Any exception from the check or from adding the options is reported, and
            // construction continues without those options.
            try
            {
                if (BriveVan.Negocios.Vendas.Venda_Documento<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>.AZ_Quick_System_Ligado())
                {
                    Venda_AZ_Quick_System.Adicionar_Opcoes(
                        myAvancado,
                        () => Quick_System_Novo(),
                        () => Quick_System_Copia(),
                        () => Quick_System_Alterar());
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }

            #endregion

            #region barButtonItem_Importar_*

            // Importar de Planilha
            barButtonItem_Importar_Planilha.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                // The import dialog also receives the customer ID from the quote header. This
                // lambda reads myOrcamento without its own null check; it relies on Importar
                // returning early before the lambda is invoked.
                this.Importar((window, sDocumento) =>
                    BriveVan.Vendas.Fluxo_Vendas.frmVenda_Itens_Importacao.Exibir(
                        window,
                        this.myOrcamento,
                        this.myOrcamento.Cabecalho.Orcamento.Cliente_ID,
                        sDocumento));
            });

            // Importar de Documento
            barButtonItem_Importar_Documento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                this.Importar((window, sDocumento) =>
                    BriveVan.Vendas.Fluxo_Vendas.frmVenda_Itens_Documento.Exibir(
                        window,
                        this.myOrcamento,
                        sDocumento));
            });

            barButtonItem_Importar_Itens.Enabled = myEditavel;

            #endregion            

            #region myOrdem (subir / descer itens na grade deste componente)

            // The mover gets the grid, both buttons and lambdas for the quote and the line list.
            // After a move it raises CALTARIX_Itens_Alterados so the host is told the item order
            // changed.
            myOrdem = new BriveVan.Vendas.Fluxo_Vendas.Venda_Grade_Ordem<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(this.gridView_Itens, simpleButton_Subir, simpleButton_Descer, () => myOrcamento, () => myLinhas);
            myOrdem.Editavel = myEditavel;
            myOrdem.CALTARIX_Itens_Movidos += new System.EventHandler((s, e) => { this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty); });

            #endregion

            #region barButtonItem_Ambientes_Separacao

            barButtonItem_Ambientes_Separacao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                Separar_Ambientes();
            });

            // The two check items share GroupIndex 1, so checking one unchecks the other. Each
            // handler returns early for the item that was just unchecked, which makes only the
            // newly checked item apply the view.
            barCheckItem_Visualizacao_Padrao.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                if (!barCheckItem_Visualizacao_Padrao.Checked)
                    return;

                myPor_Ambiente = false;
                Aplicar_Visualizacao();
            });

            barCheckItem_Visualizacao_Ambiente.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler((s, e) =>
            {
                if (!barCheckItem_Visualizacao_Ambiente.Checked)
                    return;

                myPor_Ambiente = true;
                Aplicar_Visualizacao();
            });

            // Fills the unbound environment column for each row from myGrupos_Ambiente. A row that
            // has no entry gets an empty string, which is the case for every row until the
            // environment view has been applied once.
            gridView_Itens.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler((s, e) =>
            {
                if (e.Column != null && e.Column.FieldName == cntCOLUNA_GRUPO_AMBIENTE && e.IsGetData)
                {
                    BriveVan.Negocios.Vendas.Venda_Grade_Item linha = e.Row as BriveVan.Negocios.Vendas.Venda_Grade_Item;
                    string sGrupo;

                    e.Value = linha != null && linha.Origem != null && myGrupos_Ambiente.TryGetValue(linha.Origem, out sGrupo)
                        ? sGrupo
                        : string.Empty;
                }
            });

            // The column is created here so it exists before any layout or view change refers to
            // it.
            Garantir_Coluna_Grupo_Ambiente();

            #endregion

            #endregion

        }

        private bool Por_Ambiente
        {
            get { return myPor_Ambiente; }
        }

        /// <summary>
        /// Looks the column up by field name and adds it only when it is missing, so calling this
        /// more than once never creates duplicates. The column stays hidden and out of the
        /// customization form; it is used only for grouping.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn Garantir_Coluna_Grupo_Ambiente()
        {
            DevExpress.XtraGrid.Columns.GridColumn coluna = gridView_Itens.Columns[cntCOLUNA_GRUPO_AMBIENTE];

            if (coluna == null)
            {
                coluna = new DevExpress.XtraGrid.Columns.GridColumn();
                coluna.FieldName = cntCOLUNA_GRUPO_AMBIENTE;
                coluna.Name = "gridColumn_Grupo_Ambiente";
                coluna.Caption = "Ambiente";
                coluna.UnboundType = DevExpress.Data.UnboundColumnType.String;
                coluna.Visible = false;
                coluna.OptionsColumn.ShowInCustomizationForm = false;
                gridView_Itens.Columns.Add(coluna);
            }

            return coluna;
        }

        /// <summary>
        /// Replaces the map instead of clearing it, so stale entries never survive. With no quote
        /// loaded, the map is left empty.
        /// </summary>
        private void Calcular_Grupos_Ambiente()
        {
            myGrupos_Ambiente = new Dictionary<object, string>();

            if (myOrcamento == null)
                return;

            List<BriveVan.Negocios.Vendas.Venda_Ambiente> lstAmbientes = myOrcamento.Ambientes();
            // Sets the zero-pad width for the environment order numbers, with a minimum of 2. For
            // example, 5 environments give width max(2,1)=2, so order 3 becomes "03"; 120
            // environments give width 3, so order 3 becomes "003". Padding makes the text labels
            // sort in numeric order, for example "02" before "10".
            int iLarguraOrdem = Math.Max(2, lstAmbientes.Count.ToString().Length);
            // Names are matched without regard to case. If two environments share a name, the
            // later one overwrites the earlier.
            Dictionary<string, string> dicRotulos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            foreach (BriveVan.Negocios.Vendas.Venda_Ambiente ambiente in lstAmbientes)
            {
                dicRotulos[ambiente.Nome] = ambiente.Ordem.ToString().PadLeft(iLarguraOrdem, '0') + " - " + ambiente.Exibicao;
            }

            foreach (BriveVan.Negocios.Vendas.Venda_Ambiente_Item item in myOrcamento.Itens_Ambiente())
            {
                string sGrupo;
                // An item whose environment name matches no environment in the list is put in the
                // "Sem ambiente" group.
                myGrupos_Ambiente[item.Origem] = dicRotulos.TryGetValue(item.Ambiente, out sGrupo) ? sGrupo : "Sem ambiente";
            }
        }

        /// <summary>
        /// Switches between the flat view and the environment view. The updates are wrapped in
        /// BeginUpdate/EndUpdate so the grid regroups only once.
        /// </summary>
        private void Aplicar_Visualizacao()
        {
            DevExpress.XtraGrid.Columns.GridColumn colunaGrupo = Garantir_Coluna_Grupo_Ambiente();
            DevExpress.XtraGrid.Columns.GridColumn colunaItem = gridView_Itens.Columns["Item"];

            gridView_Itens.BeginUpdate();
            try
            {
                if (Por_Ambiente)
                {
                    Calcular_Grupos_Ambiente();
                    gridView_Itens.RefreshData();

                    // In the environment view, rows are grouped by the environment label and
                    // sorted by Item, so each group keeps the item order. In the flat view, both
                    // settings are reset to -1.
                    colunaGrupo.GroupIndex = 0;
                    if (colunaItem != null)
                    {
                        colunaItem.SortIndex = 0;
                    }
                }
                else
                {
                    colunaGrupo.GroupIndex = -1;
                    if (colunaItem != null)
                    {
                        colunaItem.SortIndex = -1;
                    }
                }
            }
            finally
            {
                gridView_Itens.EndUpdate();
            }

            // Groups are expanded only after EndUpdate, once they have been built.
            if (Por_Ambiente)
            {
                gridView_Itens.ExpandAllGroups();
            }

            myOrdem.Editavel = myEditavel && !Por_Ambiente;
        }

        /// <summary>
        /// Opens the environment dialog for the loaded quote. When the dialog confirms, the quote
        /// is reloaded, which reapplies the view and recomputes the groups when grouping is on.
        /// </summary>
        private void Separar_Ambientes()
        {
            if (myOrcamento == null)
                return;

            BriveVan.Objetos.clsOrcamento orcamento = myOrcamento.Cabecalho.Orcamento;
            string sDocumento = orcamento.ID != int.MinValue ? "Orçamento " + orcamento.Numero.Trim() : "Orçamento novo";

            // The dialog gets the edit flag and can still be opened when the control is read-only.
            // A false result means nothing changed, so no reload happens.
            if (!BriveVan.Vendas.Fluxo_Vendas.frmVenda_Ambientes.Exibir(this.FindForm(), myOrcamento, sDocumento, myEditavel))
                return;

            Util.Trabalho.Iniciar(true);
            Exception erro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }

            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }
        
        #endregion

        #region Funções e Propriedades Específicas

        #region Importar

        /// <summary>
        /// Shared flow for both import entries. The caller's delegate shows the dialog and returns
        /// true when items were imported; only then is the quote reloaded and the host notified.
        /// </summary>
        private void Importar(Func<IWin32Window, string, bool> exibir)
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            BriveVan.Objetos.clsOrcamento orcamento = myOrcamento.Cabecalho.Orcamento;
            // An ID equal to int.MinValue is treated as an unsaved quote, so the dialog caption
            // reads "Orçamento novo" instead of "Orçamento " plus the trimmed number.
            string sDocumento = orcamento.ID != int.MinValue ? "Orçamento " + orcamento.Numero.Trim() : "Orçamento novo";

            if (!exibir.Invoke(this.FindForm(), sDocumento))
                return;

            Util.Trabalho.Iniciar(true);
            Exception erro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            // A load error is reported, but the change event is still raised below, because the
            // dialog has already changed the quote.
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }

            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Desconto em Lote

        private void Desconto_Lote(bool bPercentual)
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            BriveVan.Objetos.clsOrcamento orcamento = myOrcamento.Cabecalho.Orcamento;
            bool bSalvo = orcamento.ID != int.MinValue;
            string sDocumento = bSalvo ? "Orçamento " + orcamento.Numero.Trim() : "Orçamento novo";

            // The ID string is passed only for a saved quote; an unsaved one gets an empty string.
            if (!BriveVan.Vendas.Fluxo_Vendas.frmVenda_Desconto_Lote.Exibir<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(this.FindForm(), myOrcamento, bPercentual, sDocumento, bSalvo ? orcamento.ID.ToString() : string.Empty))
                return;

            Util.Trabalho.Iniciar(true);
            Exception erro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }

            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }
        
        #endregion

        #region Eventos

        /// <summary>
        /// Raised after any change to the items: cell edits, moves, imports, discounts, environment
        /// changes and edits in the editor or spreadsheet.
        /// </summary>
        public event EventHandler CALTARIX_Itens_Alterados;
        
        #endregion
        
        #region Editar Itens

        /// <summary>
        /// bRecarregar forces the reload even when the editor reports no change.
        /// Quick_System_Alterar uses this because the quote has already been changed before the
        /// editor opens.
        /// </summary>
        private void Editar_Itens(BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item item = null, string sProduto_Inicial = null, bool bRecarregar = false)
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            if (!BriveVan.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento_Itens_Editor.Exibir(myOrcamento, item, sProduto_Inicial) && !bRecarregar)
                return;

            Util.Trabalho.Iniciar(true);
            Exception erro = Carregar(myOrcamento);
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
            }

            this.CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns null when no row is focused or the row's Origem is not a quote item.
        /// </summary>
        private BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item Item_Focado()
        {
            return (gridView_Itens.GetFocusedRow() as BriveVan.Negocios.Vendas.Venda_Grade_Item)?.Origem as BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item;
        }

        /// <summary>
        /// When the Quick System step returns a product code, the item editor opens with that
        /// product preselected for a new item.
        /// </summary>
        private void Quick_System_Novo()
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            string sProduto = Venda_AZ_Quick_System.Novo();
            if (sProduto != string.Empty)
            {
                Editar_Itens(null, sProduto);
            }
        }

        /// <summary>
        /// Gets the product behind the focused item, copies it through Quick System, and opens the
        /// editor for a new item with the copy. An error from the lookup is reported and stops the
        /// flow.
        /// </summary>
        private void Quick_System_Copia()
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            string sProduto_Origem;
            System.Exception erro = myOrcamento.AZ_Produto_Quick_System(this.Item_Focado(), out sProduto_Origem, out _);
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            string sProduto = Venda_AZ_Quick_System.Copia(sProduto_Origem);
            if (sProduto != string.Empty)
            {
                Editar_Itens(null, sProduto);
            }
        }

        /// <summary>
        /// Order of steps: look up the focused item's product, let the user change it, confirm the
        /// replacement, replace the item in the quote, show the restrictions and warnings, then
        /// edit the new item. Returning at any earlier step leaves the quote unchanged.
        /// </summary>
        private void Quick_System_Alterar()
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item item = this.Item_Focado();
            string sProduto_Antes;
            System.Exception erro = myOrcamento.AZ_Produto_Quick_System(item, out sProduto_Antes, out _);
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            if (!Venda_AZ_Quick_System.Alterar(sProduto_Antes, string.Empty))
                return;

            if (!Venda_AZ_Quick_System.Confirmar_Substituicao("orçamento"))
                return;

            Util.Trabalho.Iniciar(true);
            // Runs inside the busy indicator. On error it returns before the warnings are shown or
            // the editor opens.
            erro = myOrcamento.AZ_Substituir_Item_Quick_System(item, out BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item itemNovo, out List<BriveVan.Objetos.clsRestricoes_Item> restricoes, out List<string> avisos);
            Util.Trabalho.Descansar();

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            Venda_AZ_Quick_System.Mostrar_Avisos("orçamento", restricoes, avisos);
            // Reload is forced because the replacement has already changed the quote, even if the
            // editor is then cancelled.
            Editar_Itens(itemNovo, null, true);
        }

        #endregion

        #region Editar Planilha

        /// <summary>
        /// Unlike the other dialogs, this one edits the bound lines in place. So it only refreshes
        /// the grid and the average discount, without a full Carregar.
        /// </summary>
        private void Editar_Planilha()
        {
            if (myOrcamento == null || this.myEditavel == false)
                return;

            // Chamar o diálogo e avaliar o resultado
            if (!BriveVan.Vendas.Fluxo_Vendas.Venda_Grade_Planilha.Exibir<BriveVan.Negocios.Vendas.Orcamento.Orcamento_Item>(this.gridView_Itens, myOrcamento))
                return;

            // Atualizar as linhas de acordo com o documento após o término da edição
            this.gridView_Itens.RefreshData();

            // Atualizar o Desconto Médio
            this.textEdit_Desconto_Medio.Text = string.Format("{0:N2}%", myOrcamento.Percentual_Desconto_Documento());

            // Evento do componente onde a grade está hospedada
            this.CALTARIX_Itens_Alterados?.Invoke(this, new EventArgs());
        }
        
        #endregion

        #region Ajustar Legendas Campos Livres

        /// <summary>
        /// Uses one connection for all 20 parameters. A parameter whose trimmed value is blank
        /// leaves the designer caption as it is; a null value counts as blank.
        /// </summary>
        private void Ajustar_Legendas_Campos_Livres()
        {
            CALTARIX.ConexaoSqlClient myBanco_Dados = null;

            try
            {
                myBanco_Dados = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                for (int i = 1; i <= 20; ++i)
                {
                    DevExpress.XtraGrid.Columns.GridColumn coluna = this.gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                    string sParametro = string.Format("ERP_SEBI_SELI_JOKE_{0:00}", i);
                    // An exception here stops the loop, so columns after the failing one keep
                    // their default captions.
                    string sValor = (BriveVan.Objetos.clsParametro.Pegar(myBanco_Dados, sParametro, "").Valor ?? string.Empty).Trim();

                    if (coluna != null && sValor != string.Empty)
                    {
                        coluna.Caption = sValor;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Util.Trabalho.Descansar(); // sempre descanse em caso de exceção
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only when it reports Open, which also covers the case
                // where opening failed.
                if (myBanco_Dados != null && myBanco_Dados.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myBanco_Dados.Fechar();
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns the error instead of throwing it. The quote is stored before the lines are
        /// built, so after a failure myOrcamento already points to the new quote while the grid may
        /// still show the old lines.
        /// </summary>
        public System.Exception Carregar(BriveVan.Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            try
            {
                myOrcamento = orcamento;
                
                // Para trabalhar mais rápido com a grade, utilizaremos uma coleção específica para os itens do grid
                Exception erro = orcamento.Grade_Itens(out myLinhas);
                if(erro != null)
                {
                    return erro;
                }

                // Otimização extraída de exemplo da Dev Express recomendando a utilizacao da coleção interna como DataSource em gridControls
                gridControl_Itens.DataSource = myLinhas;

                // Aplicar Regras especificas
                this.Aplicar_Regras_Colunas();

                // Liga alterações por célula
                erro = myEdicao_Grade.Ligar();
                if (erro != null)
                {
                    return erro;
                }

                // Atualizar o Desconto Médio
                this.textEdit_Desconto_Medio.Text = string.Format("{0:N2}%", orcamento.Percentual_Desconto_Documento());

                return null;
            }
            catch (System.Exception ex)
            {
                // Any exception from binding, the column rules or attaching the editor also comes
                // back as the return value.
                return ex;
            }
        }

        /// <summary>
        /// Runs after every load and each time a saved layout is applied, because a layout can
        /// bring back columns that this method hides.
        /// </summary>
        private void Aplicar_Regras_Colunas()
        {
            if (myOrcamento == null)
                return;

            // Verificar se possui Moeda Estrangeira
            if (string.IsNullOrWhiteSpace(myOrcamento.Cabecalho.Orcamento.Moeda_Estrangeira_ID))
            {
                gridColumn_Preco_Moeda_Lista.Visible = false;
                gridColumn_Desconto_Moeda_Percentual.Visible = false;
                gridColumn_Preco_Moeda_Estrangeira.Visible = false;
                gridColumn_Cotacao_Moeda.Visible = false;
            }
            else
            {
                gridColumn_Pre_Preco.Visible = false;
                gridColumn_Ajuste_Percentual.Visible = false;
            }

            // The cancelled-quantity column is always hidden after a load or a layout is applied.
            gridColumn_Quantidade_Cancelada.Visible = false;

            // Campos Livres dinâmicos
            for (int i = 1; i <= 20; ++i)
            {
                DevExpress.XtraGrid.Columns.GridColumn coluna = this.gridView_Itens.Columns[string.Format("Campo_Livre_{0:00}", i)];
                System.Reflection.PropertyInfo objCampo = typeof(BriveVan.Negocios.Vendas.Venda_Grade_Item).GetProperty(string.Format("Campo_Livre_{0:00}", i));

                // A free-field column that is hidden is shown only when some line has a value
                // above zero. With no lines, Any is false and the column stays hidden. Columns
                // that are already visible are not touched. The unboxing cast needs the property
                // to be exactly decimal.
                if (coluna != null && coluna.Visible == false && myLinhas.Any(l => (decimal)objCampo.GetValue(l) > 0))
                {
                    coluna.Visible = true;
                }
            }

            // Reapplies the current view after the column changes, so a layout load keeps the
            // environment grouping.
            if (myOrdem != null)
            {
                Aplicar_Visualizacao();
            }
        }
        
    }
}
