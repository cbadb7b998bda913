/*
 * Provides a product search panel: the user picks a search mode, types text, sets filters and a
 * row limit, and the matching products are shown in a grid, with details of the focused row in a
 * panel below it. The constructor runs InitializeComponent, stores the multi-selection flag, fills
 * and configures the controls in Inicializar_Componentes, and only then attaches the event
 * handlers, so the defaults set during loading trigger no searches or warnings.
 * Localizar_Registros builds one SQL SELECT from the grid columns, the search mode, the filters
 * and an interception WHERE fetched on a worker task. It runs the query on another worker task and
 * binds the first result table to the grid. CALTARIX_Selecionar turns the chosen rows into
 * clsProduto objects and raises CALTARIX_Selecionou, or CALTARIX_Desistiu when nothing was chosen.
 * The search mode and the visible columns are saved through Registro under keys prefixed with the
 * control's Name.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Negocios.Comum.Produto;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    public partial class uscBuscar_Produto_Buscar : XtraUserControl
    {
        #region EVENTOS
        /// <summary>
        /// Evento executado quando o usuário desiste da busca
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Desistiu;

        /// <summary>
        /// Evento executado quando o usuário seleciona um item na busca
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Selecionou;
        #endregion

        #region ATRIBUTOS
        /// <summary>
        /// Key column of the query; Localizar_Registros appends it as the last select item, so
        /// every result row carries it for the selected-product property, CALTARIX_Selecionar and
        /// Abrir_Anexos.
        /// </summary>
        private string myCampo_Chave = "prod_pkey";

        /// <summary>
        /// Stays empty unless an attachment repository is configured and loads; while empty, the
        /// Qtde_Anexos column is not queried and the Anexos button is hidden.
        /// </summary>
        private string myCaminho_Base_Anexos = string.Empty;

        /// <summary>
        /// Filtro de complemento da cláusula WHERE do comando SQL
        /// </summary>
        public string CALTARIX_Complemento_WHERE { get; set; } = string.Empty;

        /// <summary>
        /// Filial corrente, usada para identificar interceptações que limitam a busca
        /// </summary>
        public string CALTARIX_Filial_Interceptacao { get; set; } = string.Empty;

        /// <summary>
        /// Rebuilt on every CALTARIX_Selecionar call; the public property returns this same list
        /// instance, so callers see its contents replaced by the next selection.
        /// </summary>
        private List<clsProduto> myProdutos_Localizados = new List<clsProduto>();
        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Lista com produtos(Todos) localizados pela busca
        /// </summary>
        public List<clsProduto> CALTARIX_Produtos_Localizados => myProdutos_Localizados;

        /// <summary>
        /// Indica se a seleção de vários produtos está habilitada
        /// </summary>
        public bool CALTARIX_Habilitar_Multi_Selecao { get; private set; }

        /// <summary>
        /// Produto em foco na busca
        /// </summary>
        public clsProduto CALTARIX_Produto_Selecionado
        {
            get
            {
                // Negative handles mean no usable row is focused. A valid handle yields a new
                // clsProduto with only Pkey filled from the key column.
                if (gridView_Buscar.FocusedRowHandle >= 0)
                    return new clsProduto(GlobalUtil.Sessao.Sessao_Atual) { Pkey = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, myCampo_Chave).ToString() };

                return null;
            }
        }
        #endregion

        /// <summary>
        /// construtor do controle de usuário
        /// </summary>
        public uscBuscar_Produto_Buscar(bool Habilitar_Multi_Selecao)
        {
            // Must run first, because everything below uses the controls it creates.
            InitializeComponent();

            // Set before Inicializar_Componentes, because the grid's checkbox-selection option is
            // read from this flag there.
            CALTARIX_Habilitar_Multi_Selecao = Habilitar_Multi_Selecao;

            // Runs before any handler below is attached, so the initial SelectedIndex assignments
            // neither start a search nor show the no-limit warning nor save the search mode.
            Inicializar_Componentes();

            simpleButton_Buscar.Click += delegate { Localizar_Registros(); };

            textEdit_Buscar.KeyPress += (s, e) =>
            {
                // Character 13 (Enter) in the search text starts a search.
                if (e.KeyChar == 13) Localizar_Registros();
            };

            textEdit_Buscar.KeyDown += (s, ee) =>
            {
                // Key value 40 (Down arrow) moves focus from the text box into the result grid.
                if (ee.KeyValue == 40) gridView_Buscar.Focus();

                // Key value 27 (Escape) in the text box abandons the search and raises
                // CALTARIX_Desistiu.
                if (ee.KeyValue == 27) CALTARIX_Desistiu?.Invoke(this, new EventArgs());
            };

            // Escape inside the grid only returns focus to the text box; it does not cancel.
            gridControl_Buscar.KeyDown += (s, ee) => { if (ee.KeyValue == 27) textEdit_Buscar.Focus(); };

            gridView_Buscar.KeyDown += (s, ee) =>
            {
                // Enter selects only when a data row is focused.
                if (ee.KeyValue == 13 && gridView_Buscar.FocusedRowHandle >= 0) CALTARIX_Selecionar();
            };

            gridView_Buscar.DoubleClick += (s, e) => { if (gridView_Buscar.FocusedRowHandle >= 0) CALTARIX_Selecionar(); };

            comboBoxEdit_Busca.Popup += (s, e) =>
            {
                // Widens the drop-down list to the editor's width; the popup window may be null,
                // so it is checked first.
                Control oPopupControlContainer = ((IPopupControl)comboBoxEdit_Busca).PopupWindow;

                if (oPopupControlContainer != null) oPopupControlContainer.Width = comboBoxEdit_Busca.Width;
            };

            comboBoxEdit_Busca.SelectedIndexChanged += delegate
            {
                try
                {
                    // Saves the chosen search mode; a failure to save is ignored so that it never
                    // blocks the change.
                    Registro.Setar(Name + ".comboBoxEdit_Busca.SelectedIndex", comboBoxEdit_Busca.SelectedIndex.ToString());
                }
                catch { }

                // The last-created and last-updated modes ignore the text in the query, so the
                // text is cleared and locked; every other mode unlocks it.
                if (comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave == "@@criados" || comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave == "@@atualizados")
                {
                    textEdit_Buscar.Text = string.Empty;

                    textEdit_Buscar.ReadOnly = true;
                }
                else textEdit_Buscar.ReadOnly = false;

                // Both partner filters are cleared on every mode change, so a client or supplier
                // chosen earlier cannot restrict a mode in which its field is hidden.
                caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Limpar();

                caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Limpar();

                // Shows only the partner filter that the new mode uses.
                Ajustar_Filtro_Cliente_Fornecedor();
            };

            checkedComboBoxEdit_Colunas.EditValueChanged += CheckedComboBoxEdit_Colunas_EditValueChanged;

            // Keeps the focus panel in step with the grid's focused row.
            gridView_Buscar.FocusedRowChanged += delegate { Atualizar_Produto_Foco(); };

            simpleButton_Anexos.Click += delegate { Abrir_Anexos(); };

            comboBoxEdit_TOP.SelectedIndexChanged += delegate
            {
                // Warns only when the user picks the "-1" entry, which makes Localizar_Registros
                // omit the TOP clause.
                if (comboBoxEdit_TOP.CALTARIX_Pegar_Item()?.Chave == "-1")
                    GlobalUtil.Mensagem.Exibir_Aviso("Trazer todos os produtos, sem limite, pode deixar a busca muito lenta ou travar a tela quando muitos produtos atendem à busca. Use com cautela.");
            };

            comboBoxEdit_Situacao.SelectedIndexChanged += delegate
            {
                // Filters that Montar_WHERE applies pass false: the last-created and last-updated
                // queries never call Montar_WHERE, so rerunning them would change nothing.
                Atualizar_Ao_Mudar_Filtro(false);
            };

            comboBoxEdit_Natureza.SelectedIndexChanged += delegate
            {
                Atualizar_Ao_Mudar_Filtro(false);
            };

            checkEdit_Descartavel.CheckedChanged += delegate
            {
                Atualizar_Ao_Mudar_Filtro(false);
            };

            checkEdit_Sem_Ficha_Tecnica.CheckedChanged += delegate
            {
                Atualizar_Ao_Mudar_Filtro(false);
            };

            caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
            {
                Atualizar_Ao_Mudar_Filtro(false);
            };

            caltarixFiltro_Unidade_Medida_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
            {
                Atualizar_Ao_Mudar_Filtro(false);
            };

            caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
            {
                Atualizar_Ao_Mudar_Filtro(false);
            };

            caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += delegate
            {
                // The warehouse filter passes true, because it changes the stock columns and joins
                // in every mode, including the last-created and last-updated ones.
                Atualizar_Ao_Mudar_Filtro(true);
            };
        }

        /// <summary>
        /// Rever e atualizar ao mudar o filtro
        /// </summary>
        /// <param name="bAfeta_Ultimos">Afeta ou não a busca dos últimos</param>
        private void Atualizar_Ao_Mudar_Filtro(bool bAfeta_Ultimos)
        {
            // A missing selected item is treated as an empty key, which falls into the text-based
            // branch.
            string sChave = comboBoxEdit_Busca.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;
            
            if (sChave == "@@criados" || sChave == "@@atualizados")
            {
                if (bAfeta_Ultimos) Localizar_Registros();
            }
            else
            {
                // Text-based modes rerun only when there is search text, so a filter change never
                // starts a search that the user has not begun.
                if (!string.IsNullOrWhiteSpace(textEdit_Buscar.Text)) Localizar_Registros();
            }
        }

        /// <summary>
        /// Inicialização dos componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The grid is read-only, shows a footer for the record count and shows selection
            // checkboxes only when multi-selection is on.
            gridView_Buscar.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DefaultBoolean.False, Quebrar_Linha_Header = DefaultBoolean.True, Quebrar_Linha_Row = true, Exibir_Auto_Filtro = DefaultBoolean.False, Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Linhas_Horizontais = DefaultBoolean.True, Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.True, Exibir_Rodape = DefaultBoolean.True, Exibir_Painel_Agrupamento = DefaultBoolean.False, Exibir_Checkbox_Selecao = CALTARIX_Habilitar_Multi_Selecao, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = false});
            // Left-aligns the footer so the count summary defined on the description column starts
            // at the left edge.
            gridView_Buscar.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            gridView_Buscar.Appearance.FooterPanel.Options.UseTextOptions = true;

            // Each item's key is the literal TOP value; "-1" means no TOP clause at all.
            comboBoxEdit_TOP.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit_TOP.CALTARIX_Adicionar_Item("-1", "Limitar Busca: Trazer TODOS");
            comboBoxEdit_TOP.CALTARIX_Adicionar_Item("100", "Limitar Busca: 100 Registros");
            comboBoxEdit_TOP.CALTARIX_Adicionar_Item("500", "Limitar Busca: 500 Registros");
            comboBoxEdit_TOP.CALTARIX_Adicionar_Item("1000", "Limitar Busca: 1000 Registros");
            comboBoxEdit_TOP.CALTARIX_Adicionar_Item("2000", "Limitar Busca: 2000 Registros");
            // Default limit is the 100-record entry at index 1.
            comboBoxEdit_TOP.SelectedIndex = 1;

            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("Ambos", "Ativos e inativos");
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("Ativos", "Apenas ativos");
            comboBoxEdit_Situacao.CALTARIX_Adicionar_Item("Inativos", "Apenas inativos");
            // Default situation is active products only.
            comboBoxEdit_Situacao.SelectedIndex = 1;

            comboBoxEdit_Natureza.CALTARIX_Adicionar_Item("Ambos", "Produtos e serviços");
            comboBoxEdit_Natureza.CALTARIX_Adicionar_Item("Produtos", "Apenas produtos");
            comboBoxEdit_Natureza.CALTARIX_Adicionar_Item("Servicos", "Apenas serviços");
            // Default nature includes both products and services.
            comboBoxEdit_Natureza.SelectedIndex = 0;

            // One connection serves all the parameter and filter loading in this method and is
            // closed near its end.
            ConexaoSqlClient sConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            
            // The parameter holds a list index, not a row count. For example, "2" selects the
            // 500-record entry and "0" selects no limit. A non-numeric or out-of-range value keeps
            // the 100 default.
            if (int.TryParse(clsParametro.Pegar(sConexao, "SEARCH_PRODUCT_TOP", string.Empty).Valor.ToString().Trim(), out int iTOP) && iTOP >= 0 && iTOP < comboBoxEdit_TOP.Properties.Items.Count)
            {
                comboBoxEdit_TOP.SelectedIndex = iTOP;
            }

            // Allows a "no type" choice; Montar_WHERE turns the key "@@SEM" into a condition for
            // products with no type.
            caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Sem_Tipo = true;

            caltarixFiltro_Tipo_Produto_searchLookUpEdit.CALTARIX_Carregar(sConexao);

            caltarixFiltro_Unidade_Medida_searchLookUpEdit.CALTARIX_Carregar(sConexao);

            caltarixFiltro_Fabricante_searchLookUpEdit.CALTARIX_Carregar(sConexao);

            // Allows an all-warehouses choice; when Almoxarifado is null, the stock columns are
            // summed over warehouses marked for sale.
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;

            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(sConexao);

            // Starts with the current branch's default warehouse. If that throws, a fixed key is
            // tried, and a failure there is also swallowed, leaving the filter as loaded.
            try 
            { 
                caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = GlobalUtil.Logon.Filial_Atual.Almoxarifado_Padrao;
            }
            catch
            {
                try { caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new clsAlmoxarifado { Pkey = "11111111-1111-1111-1111-111111111111" }; } catch { }
            }

            // Checks price lists 2 to 4; price 1 is always available.
            for (int i = 2; i <= 4; i++)
            {
                bool bPrecoAtivo = false;

                // The list is active unless its parameter value is exactly "1". The parameter name
                // embeds i after CALTARIX_Preencher_Zeros(2).
                bPrecoAtivo = clsParametro.Pegar(sConexao, "LISTA_PRECO_" + i.ToString().CALTARIX_Preencher_Zeros(2) + "_INATIVO", "").Valor.ToString().Trim() != "1";

                gridView_Buscar.Columns[string.Format("prod_sell_pric{0}", i)].Visible = bPrecoAtivo;

                // Removing an inactive price column from the customization form also keeps it out
                // of the column chooser built below, so Ajustar_Colunas never shows it again.
                gridView_Buscar.Columns[string.Format("prod_sell_pric{0}", i)].OptionsColumn.ShowInCustomizationForm = bPrecoAtivo;
            }

            myCaminho_Base_Anexos = string.Empty;

            // Parameter with the ID of the repository that holds product attachments; empty means
            // attachments are off.
            var sChaveantlocal = clsParametro.Pegar(sConexao, "ERP_REPOS_ANEXO_PRODUTO", string.Empty).Valor.ToString().Trim();

            if (sChaveantlocal != string.Empty)
            {
                var oRepositorio_Local = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, sConexao);

                oRepositorio_Local.ID = sChaveantlocal;

                // The path is used only when the repository loads and has a nonblank
                // Unidade_Completa. The subfolder is appended directly, with no separator
                // inserted.
                if (oRepositorio_Local.Carregar())
                    if (!string.IsNullOrWhiteSpace(oRepositorio_Local.Unidade_Completa)) myCaminho_Base_Anexos = oRepositorio_Local.Unidade_Completa + @"ANEXOS\PRODUTO\";
            }

            // The Anexos button shows only when an attachment path was resolved.
            layoutControlItem_Anexos.Visibility = myCaminho_Base_Anexos != string.Empty ? LayoutVisibility.Always : LayoutVisibility.Never;

            sConexao.Fechar();

            // Connects the options bar to the result grid.
            evranoOpcoesGridView_Busca.CALTARIX_GridView_Controlado = gridView_Buscar;

            // Each key is used as the column name in the LIKE clause. The "@@" keys are special
            // modes, and the "cusp_" and "disp_" prefixes select the client and supplier
            // subqueries.
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("prod_desc", "Descrição");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("prod_bar__code", "Código");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("prod_codigo_gtin", "Código GTIN");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("prod_codigo_fabricante", "Código Fabricante");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("@@codigos", "TODOS OS CÓDIGOS");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("fact_desc", "Fabricante");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("prod_alia", "Fantasia (Apelido)");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("prod_localizacao", "Localização");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("@@criados", "ÚLTIMOS PRODUTOS CRIADOS");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("@@atualizados", "ÚLTIMOS PRODUTOS ATUALIZADOS");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("cusp_refe", "Referência do Cliente");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("cusp_prod_desc", "Descrição do Cliente");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("disp_refe", "Referência do Fornecedor");
            comboBoxEdit_Busca.CALTARIX_Adicionar_Item("disp_prod_desc", "Descrição do Fornecedor");
            // Restores the saved search mode, with 0 (description) as the given default.
            comboBoxEdit_Busca.SelectedIndex = Registro.Pegar_Indice(Name + ".comboBoxEdit_Busca.SelectedIndex", 0, comboBoxEdit_Busca.Properties.Items.Count);
            // Called explicitly because the SelectedIndexChanged handler that normally does this
            // is not attached yet.
            Ajustar_Filtro_Cliente_Fornecedor();

            // Batches the item additions into one update of the editor.
            checkedComboBoxEdit_Colunas.Properties.BeginUpdate();

            foreach (GridColumn oGridColumn in gridView_Buscar.Columns)
            {
                // Lists only customizable columns. Each item's value is the column's FieldName and
                // its check state comes from the saved setting.
                if (oGridColumn.OptionsColumn.ShowInCustomizationForm)
                    checkedComboBoxEdit_Colunas.Properties.Items.Add(oGridColumn.FieldName, oGridColumn.Caption, _Pegar_CheckState(oGridColumn.FieldName), true);
            }

            checkedComboBoxEdit_Colunas.Properties.EndUpdate();

            // Applies the restored check states to the grid, since the change handler is not
            // attached yet and ignores changes while the control is hidden.
            Ajustar_Colunas();
        }

        /// <summary>
        /// Ajusta a exibição dos filtros Cliente e Fornecedor
        /// </summary>
        private void Ajustar_Filtro_Cliente_Fornecedor()
        {
            string sChave = comboBoxEdit_Busca.CALTARIX_Pegar_Item()?.Chave ?? string.Empty;

            // The client filter appears only for the two client-reference modes; otherwise it is
            // hidden.
            layoutControlItem_Cliente.Visibility = (sChave == "cusp_refe" || sChave == "cusp_prod_desc") ? LayoutVisibility.Always : LayoutVisibility.Never;

            // Same rule for the supplier filter and the two supplier modes.
            layoutControlItem_Fornecedor.Visibility = (sChave == "disp_refe" || sChave == "disp_prod_desc") ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// Evento disparado quando o usuário altera os checked de exibição de colunas
        /// </summary>
        private void CheckedComboBoxEdit_Colunas_EditValueChanged(object sender, EventArgs e)
        {
            // Changes made while the control is not visible are neither applied nor saved.
            if (Visible)
            {
                Ajustar_Colunas();

                // Saves the state of every listed column, not only the one that changed.
                for (int iCALTARIX = 0; iCALTARIX < checkedComboBoxEdit_Colunas.Properties.Items.Count; iCALTARIX++)
                {
                    _Salvar_CheckState(checkedComboBoxEdit_Colunas.Properties.Items[iCALTARIX].Value.ToString(), checkedComboBoxEdit_Colunas.Properties.Items[iCALTARIX].CheckState == CheckState.Checked);
                }
            }
        }

        /// <summary>
        /// Ajustar o exibição das colunas
        /// </summary>
        private void Ajustar_Colunas()
        {
            for (int iCALTARIX = 0; iCALTARIX < checkedComboBoxEdit_Colunas.Properties.Items.Count; iCALTARIX++)
            {
                // Looks up each grid column by the FieldName stored as the item's value; only
                // listed columns are touched.
                gridView_Buscar.Columns[checkedComboBoxEdit_Colunas.Properties.Items[iCALTARIX].Value.ToString()].Visible = (checkedComboBoxEdit_Colunas.Properties.Items[iCALTARIX].CheckState == CheckState.Checked);
            }
        }

        /// <summary>
        /// Pegar a exibição da coluna
        /// </summary>
        private CheckState _Pegar_CheckState(string sColuna)
        {
            bool bRetVal = false;

            // Key format shared with _Salvar_CheckState; both must stay identical or saved choices
            // are lost.
            string sChave = Name + ".checkedComboBoxEdit_Colunas.CheckState_Index_" + sColuna;

            try
            {

                // Values are saved as bool.ToString() ("True"/"False"), which Convert.ToBoolean
                // reads back.
                bRetVal = Convert.ToBoolean(Registro.Pegar(sChave));
            }
            catch
            {
                // When reading or converting throws, only code, description, unit, manufacturer,
                // available stock and price 1 default to visible.
                if (sColuna == "prod_bar__code")
                {
                    bRetVal = true;
                }
                else if (sColuna == "prod_desc")
                {
                    bRetVal = true;
                }
                else if (sColuna == "prod_unit")
                {
                    bRetVal = true;
                }
                else if (sColuna == "fact_desc")
                {
                    bRetVal = true;
                }
                else if (sColuna == "Disponivel")
                {
                    bRetVal = true;
                }
                else if (sColuna == "prod_sell_price")
                {
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                }
            }

            if (bRetVal)
                return CheckState.Checked;
            else
                return CheckState.Unchecked;
        }

        /// <summary>
        /// Ajustar a exibição da coluna
        /// </summary>
        private void _Salvar_CheckState(string sColuna, bool CheckState)
        {
            string sChave = Name + ".checkedComboBoxEdit_Colunas.CheckState_Index_" + sColuna;

            try
            {
                // Failure to save is ignored; the current view is already applied.
                Registro.Setar(sChave, CheckState.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Focus no controle
        /// </summary>
        public void CALTARIX_Focus()
        {
            textEdit_Buscar.Focus();
        }

        /// <summary>
        /// Localiza os registros
        /// </summary>
        private async void Localizar_Registros()
        {
            // The progress panel over the grid is removed in the finally block, so every early
            // return also clears it.
            gridControl_Buscar.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);

            // Lets the panel paint before the work starts.
            Application.DoEvents();

            try
            {
                string sWHERE_Customizado = string.Empty;

                // The interception WHERE is fetched off the UI thread. The helper returns an
                // exception instead of throwing, and on error the search stops after reporting it.
                Exception oErro = await Task.Run(delegate { return Pegar_WHERE_Customizado(out sWHERE_Customizado); });

                if (oErro != null) { GlobalUtil.Erros.Processar_Erro(oErro); return; }
                
                StringBuilder sSql = new StringBuilder();

                // The text is trimmed, single quotes are doubled and the result goes through the
                // accent helper. That result is placed directly inside the LIKE patterns below.
                var sProcurar = CALTARIX.Funcoes.BancoDados.Sql.Pegar_Acento_Inteligente_WHERE_SQL(textEdit_Buscar.Text.Trim().Replace("'", "''"));

                sSql.AppendFormat("SELECT ");

                string sValor_TOP = comboBoxEdit_TOP.CALTARIX_Pegar_Item().Chave;

                // For example, key "500" gives "SELECT TOP 500 ", and "-1" leaves the row count
                // unlimited.
                if (sValor_TOP != "-1") sSql.AppendFormat("TOP " + sValor_TOP + " ");

                // One select item per grid column, hidden ones included, so turning a column on
                // later never needs a new query.
                foreach (GridColumn oGridColumn in gridView_Buscar.Columns)
                {
                    if (oGridColumn.FieldName == "prod_bar__code")
                    {
                        sSql.AppendFormat("RTRIM(LTRIM({0})) AS prod_bar__code, ", oGridColumn.FieldName);
                    }
                    else if (oGridColumn.FieldName == "Localizacao")
                    {
                        sSql.Append("ISNULL(prod_localizacao, '') AS Localizacao, ");
                    }
                    else if (oGridColumn.FieldName == "Disponivel")
                    {
                        // Without a warehouse, a correlated subquery sums available quantity over
                        // sale warehouses. With one, the value comes from the LEFT JOIN added
                        // below, and ISNULL gives 0 when there is no stock row.
                        if (caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado == null)
                            sSql.Append("(SELECT ISNULL(SUM(stoc_actu_qty), 0) FROM Stock INNER JOIN Almoxarifados ON stoc_almx_fkey = almx_pkey AND almx_venda = 1 AND stoc_prod_fkey = prod_pkey) AS Disponivel, ");
                        else
                            sSql.Append("ISNULL(stoc_actu_qty, 0) As Disponivel, ");
                    }
                    else if (oGridColumn.FieldName == "Empenhado")
                    {
                        if (caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado == null)
                            sSql.Append("(SELECT ISNULL(SUM(stoc_lock_qty), 0) FROM Stock INNER JOIN Almoxarifados ON stoc_almx_fkey = almx_pkey AND almx_venda = 1 AND stoc_prod_fkey = prod_pkey) AS Empenhado, ");
                        else
                            sSql.Append("ISNULL(stoc_lock_qty, 0) AS Empenhado, ");
                    }
                    else if (oGridColumn.FieldName == "Fisico")
                    {
                        // Physical stock is available plus locked. For example, actual 10 and
                        // locked 2 give Disponivel 10, Empenhado 2 and Fisico 12.
                        if (caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado == null)
                            sSql.Append("(SELECT ISNULL(SUM(stoc_actu_qty + stoc_lock_qty), 0) FROM Stock INNER JOIN Almoxarifados ON stoc_almx_fkey = almx_pkey AND almx_venda = 1 AND stoc_prod_fkey = prod_pkey) AS Fisico, ");
                        else
                            sSql.Append("ISNULL(stoc_actu_qty + stoc_lock_qty, 0) AS Fisico, ");

                    }
                    else if (oGridColumn.FieldName == "Fantasia")
                    {
                        sSql.Append("RTRIM(LTRIM(prod_alia)) AS Fantasia, ");
                    }
                    else
                    {
                        // Any other column is selected by its FieldName, so every such name must
                        // exist in the joined tables.
                        sSql.AppendFormat("{0}, ", oGridColumn.FieldName);
                    }
                }

                // The memo columns are not grid columns; they feed the focus panel and the
                // selection alerts.
                sSql.Append("ISNULL(prod_memo, '') AS prod_memo, ISNULL(prod_memo_alerta, '') AS prod_memo_alerta, ");

                // Counted only when attachments are on; readers check that the column exists.
                if (myCaminho_Base_Anexos != string.Empty) sSql.Append("(SELECT COUNT(*) FROM Produto_Anexos (NOLOCK) WHERE proan_prod_fkey = prod_pkey) AS Qtde_Anexos, ");

                // The key column comes last because it has no trailing comma, while every earlier
                // item ends in ", ".
                sSql.AppendFormat("{0} ", myCampo_Chave);
                sSql.Append("FROM Product (NOLOCK) ");
                // Inner joins drop any product whose manufacturer or family chain is missing.
                sSql.Append("INNER JOIN Factory (NOLOCK) ON prod_fact_fkey = fact_pkey ");
                sSql.Append("INNER JOIN FamilyL3 (NOLOCK) ON prod_fal3_fkey = fal3_pkey ");
                sSql.Append("INNER JOIN FamilyL2 (NOLOCK) ON fal3_fal2_fkey = fal2_pkey ");
                sSql.Append("INNER JOIN FamilyL1 (NOLOCK) ON fal2_fal1_fkey = fal1_pkey ");

                if (caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado != null)
                    sSql.AppendFormat("LEFT JOIN Stock (NOLOCK) ON (stoc_prod_fkey = prod_pkey AND stoc_almx_fkey = '{0}') ", caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey);

                if (comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave == "@@codigos")
                {
                    // The all-codes mode uses a contains match (%text%) over several code and name
                    // columns and supplier references.
                    sSql.Append("WHERE prod_sc_produto = 0 AND (");
                    sSql.AppendFormat("    prod_desc LIKE '%{0}%' ", sProcurar);
                    sSql.AppendFormat("    OR prod_alia LIKE '%{0}%' ", sProcurar);
                    sSql.AppendFormat("    OR prod_bar__code LIKE '%{0}%' ", sProcurar);
                    sSql.AppendFormat("    OR prod_codigo_gtin LIKE '%{0}%' ", sProcurar);
                    sSql.AppendFormat("    OR prod_codigo_fabricante LIKE '%{0}%' ", sProcurar);
                    sSql.AppendFormat("    OR prod_pkey IN (SELECT disp_prod_fkey FROM Distributor_Product (NOLOCK) WHERE disp_refe LIKE '%{0}%')", sProcurar);
                    sSql.Append(") ");

                    // Montar_WHERE only appends "AND ..." clauses, so it must follow a WHERE that
                    // is already open.
                    Montar_WHERE(ref sSql, sWHERE_Customizado);
                    sSql.Append("ORDER BY prod_desc");
                }
                else if (comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave == "@@criados")
                {
                    // The latest-created and latest-updated modes apply only the interception
                    // WHERE, not Montar_WHERE or the prod_sc_produto condition. Ordering by date
                    // descending together with TOP returns the newest N.
                    if (!string.IsNullOrWhiteSpace(sWHERE_Customizado)) sSql.AppendFormat("WHERE ({0}) ", sWHERE_Customizado);

                    sSql.Append("ORDER BY prod_regi_date DESC");
                }
                else if (comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave == "@@atualizados")
                {
                    if (!string.IsNullOrWhiteSpace(sWHERE_Customizado)) sSql.AppendFormat("WHERE ({0}) ", sWHERE_Customizado);

                    sSql.Append("ORDER BY prod_upda_date DESC");
                }
                else if (comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave.StartsWith("cusp_"))
                {
                    // Client modes use a prefix match on the chosen Customer_Product column,
                    // optionally limited to the selected client.
                    sSql.AppendFormat("WHERE prod_sc_produto = 0 AND prod_pkey IN (SELECT cusp_prod_fkey FROM Customer_Product (NOLOCK) WHERE {0} LIKE '{1}%'", comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave, sProcurar);

                    if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null)
                        sSql.AppendFormat(" AND cusp_cust_fkey = '{0}'", caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);

                    sSql.Append(") ");

                    Montar_WHERE(ref sSql, sWHERE_Customizado);
                    sSql.Append("ORDER BY prod_desc");
                }
                else if (comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave.StartsWith("disp_"))
                {
                    // Supplier modes mirror the client branch on Distributor_Product.
                    sSql.AppendFormat("WHERE prod_sc_produto = 0 AND prod_pkey IN (SELECT disp_prod_fkey FROM Distributor_Product (NOLOCK) WHERE {0} LIKE '{1}%'", comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave, sProcurar);
                    
                    if (caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor != null)
                        sSql.AppendFormat(" AND disp_dist_fkey = '{0}'", caltarixFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor.ID);

                    sSql.Append(") ");

                    Montar_WHERE(ref sSql, sWHERE_Customizado);
                    sSql.Append("ORDER BY prod_desc");
                }
                else
                {
                    // Other modes match by prefix on the mode key itself. For example, the mode
                    // prod_bar__code with sProcurar "AB" gives "prod_bar__code LIKE 'AB%'".
                    sSql.AppendFormat("WHERE prod_sc_produto = 0 AND {0} LIKE '{1}%' ", comboBoxEdit_Busca.CALTARIX_Pegar_Item().Chave, sProcurar);
                    Montar_WHERE(ref sSql, sWHERE_Customizado);
                    sSql.Append("ORDER BY prod_desc");
                }

                DataSet dsQry = null;

                // The query runs on a worker task with its own connection; errors come back as a
                // value.
                oErro = await Task.Run(delegate { return Carregar_DataSet(sSql.ToString(), out dsQry); });

                if (oErro != null) { GlobalUtil.Erros.Processar_Erro(oErro); return; }

                // Grid columns bind to the result columns by FieldName.
                gridControl_Buscar.DataSource = dsQry.Tables[0];

                // Refreshes the focus panel from the new data.
                Atualizar_Produto_Foco();

                gridView_Buscar.BestFitColumns();
            }
            catch (Exception oErro)
            {
                // Catches anything thrown outside the two worker calls, such as while binding.
                GlobalUtil.Erros.Processar_Erro(oErro);
            }
            finally
            {
                gridControl_Buscar.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Carregar os dados
        /// </summary>
        private Exception Carregar_DataSet(string sSQL, out DataSet ds)
        {
            ConexaoSqlClient oConexao = null;

            ds = null;

            try
            {
                // A fresh connection per call, since this runs on a worker thread.
                oConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                ds = oConexao.Carregar_DataSet(sSQL);

                return null;
            }
            catch (Exception oErro)
            {
                // Errors are returned instead of thrown, so the awaiting caller decides how to
                // report them.
                return oErro;
            }
            finally
            {
                // Closes only a connection that was created and is still open.
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open) oConexao.Fechar();
            }
        }

        /// <summary>
        /// Montar filtros WHERE
        /// </summary>
        private void Montar_WHERE(ref StringBuilder sSql, string sWHERE_Customizado)
        {
            // "Ambos" adds no condition; "Ativos" and "Inativos" map to the prod_type values
            // written here.
            if (comboBoxEdit_Situacao.CALTARIX_Pegar_Item()?.Chave == "Ativos")
            {
                sSql.Append("AND prod_type = '2' ");
            }
            else if (comboBoxEdit_Situacao.CALTARIX_Pegar_Item()?.Chave == "Inativos")
            {
                sSql.Append("AND prod_type = '4' ");
            }

            // A condition is always added. When checked, only rows with this family key are kept;
            // when unchecked, they are excluded, so such rows appear only on request.
            if (checkEdit_Descartavel.Checked)
            {
                sSql.Append("AND prod_fal3_fkey = '01999999' ");
            }
            else
            {
                sSql.Append("AND prod_fal3_fkey <> '01999999' ");
            }

            if (comboBoxEdit_Natureza.CALTARIX_Pegar_Item()?.Chave == "Produtos")
            {
                sSql.Append("AND prod_service = 0 ");
            }
            else if (comboBoxEdit_Natureza.CALTARIX_Pegar_Item()?.Chave == "Servicos")
            {
                sSql.Append("AND prod_service = 1 ");
            }

            string sTipoPkey = caltarixFiltro_Tipo_Produto_searchLookUpEdit.Tipo_Produto_Pkey;

            // "@@SEM" keeps products whose type key is null or empty; a blank key adds no
            // condition.
            if (sTipoPkey == "@@SEM")
            {
                sSql.Append("AND ISNULL(prod_tipr_fkey, '') = '' ");
            }
            else if (!string.IsNullOrWhiteSpace(sTipoPkey))
            {
                sSql.AppendFormat("AND prod_tipr_fkey = '{0}' ", sTipoPkey);
            }

            if (caltarixFiltro_Unidade_Medida_searchLookUpEdit.Unidade_Medida != null)
                sSql.AppendFormat("AND prod_unit = '{0}' ", caltarixFiltro_Unidade_Medida_searchLookUpEdit.Unidade_Medida.ID);

            if (caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante != null)
                sSql.AppendFormat("AND prod_fact_fkey = '{0}' ", caltarixFiltro_Fabricante_searchLookUpEdit.Fabricante.ID);

            // Keeps only products with neither of the two foreign keys set.
            if (checkEdit_Sem_Ficha_Tecnica.Checked) sSql.Append("AND prod_prmo_fkey IS NULL AND prod_prco_fkey IS NULL ");

            // The caller's complement is inserted as given after AND, with no added parentheses,
            // so it must be a complete condition on its own.
            if (!string.IsNullOrWhiteSpace(CALTARIX_Complemento_WHERE)) sSql.AppendFormat("AND {0} ", CALTARIX_Complemento_WHERE);

            // The interception filter is parenthesized so that its internal ORs stay grouped.
            if (!string.IsNullOrWhiteSpace(sWHERE_Customizado)) sSql.AppendFormat("AND ({0}) ", sWHERE_Customizado);
        }

        /// <summary>
        /// Verifica se tem algum WHERE de interceptação para limitar resultados da busca
        /// </summary>
        private Exception Pegar_WHERE_Customizado(out string sWHERE_Customizado)
        {
            // Uses the branch set by the caller; returns any error instead of throwing.
            return Produto_Busca_Interceptacao.Pegar_WHERE(CALTARIX_Filial_Interceptacao, out sWHERE_Customizado);
        }

        /// <summary>
        /// Selecionar os registros
        /// </summary>
        public void CALTARIX_Selecionar()
        {
            // Each call replaces the previous selection.
            myProdutos_Localizados.Clear();

            if (!CALTARIX_Habilitar_Multi_Selecao)
            {
                // Single-selection mode takes only the focused data row, filling key, code,
                // description and unit.
                if (gridView_Buscar.FocusedRowHandle >= 0)
                {
                    clsProduto oProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual);

                    oProduto.Pkey = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, myCampo_Chave).ToString();

                    oProduto.Codigo = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, "prod_bar__code").ToString();

                    oProduto.Descricao = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, "prod_desc").ToString();

                    oProduto.Unidade_Medida = new clsUnidade_Medida(GlobalUtil.Sessao.Sessao_Atual) { ID = gridView_Buscar.GetRowCellValue(gridView_Buscar.FocusedRowHandle, "prod_unit").ToString().Trim() };

                    myProdutos_Localizados.Add(oProduto);
                }
            }
            else
            {
                // Multi-selection takes the checked rows in the order returned by GetSelectedRows.
                int[] iSelected = gridView_Buscar.GetSelectedRows();

                for (int iCALTARIX = 0; iCALTARIX < iSelected.Length; iCALTARIX++)
                {
                    int iHandleRow = iSelected[iCALTARIX];

                    clsProduto oProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual);

                    oProduto.Pkey = gridView_Buscar.GetRowCellValue(iHandleRow, myCampo_Chave).ToString();

                    oProduto.Codigo = gridView_Buscar.GetRowCellValue(iHandleRow, "prod_bar__code").ToString();

                    oProduto.Descricao = gridView_Buscar.GetRowCellValue(iHandleRow, "prod_desc").ToString();

                    oProduto.Unidade_Medida = new clsUnidade_Medida(GlobalUtil.Sessao.Sessao_Atual) { ID = gridView_Buscar.GetRowCellValue(iHandleRow, "prod_unit").ToString().Trim() };

                    myProdutos_Localizados.Add(oProduto);
                }

                // With nothing checked, falls back to the focused row; this fallback fills key,
                // code and description.
                if (iSelected.Length == 0 && gridView_Buscar.FocusedRowHandle >= 0)
                {
                    clsProduto oProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual);

                    oProduto.Pkey = gridView_Buscar.GetFocusedRowCellValue(myCampo_Chave).ToString();

                    oProduto.Codigo = gridView_Buscar.GetFocusedRowCellValue("prod_bar__code").ToString();

                    oProduto.Descricao = gridView_Buscar.GetFocusedRowCellValue("prod_desc").ToString();

                    myProdutos_Localizados.Add(oProduto);
                }
            }

            // Alerts are shown before CALTARIX_Selecionou is raised; an empty result raises
            // CALTARIX_Desistiu instead.
            if (myProdutos_Localizados.Count > 0)
            {
                Exibir_Alertas_Selecionados();
                
                CALTARIX_Selecionou?.Invoke(this, new EventArgs());
            }
            else CALTARIX_Desistiu?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Exibir os alertas dos produtos selecionados
        /// </summary>
        private void Exibir_Alertas_Selecionados()
        {
            var alRows = new List<int>();

            // Picks the rows the same way as CALTARIX_Selecionar: checked rows first, otherwise
            // the focused row.
            if (CALTARIX_Habilitar_Multi_Selecao) alRows.AddRange(gridView_Buscar.GetSelectedRows());
            if (alRows.Count == 0 && gridView_Buscar.FocusedRowHandle >= 0) alRows.Add(gridView_Buscar.FocusedRowHandle);

            var alMemo = new List<string>();

            foreach (int iRow in alRows)
            {
                var dr = gridView_Buscar.GetDataRow(iRow);

                // Skips handles without a data row and results without the alert column.
                if (dr == null || !dr.Table.Columns.Contains("prod_memo_alerta")) continue;

                var sMemo_Alerta = dr["prod_memo_alerta"].ToString().Trim();

                if (sMemo_Alerta == string.Empty) continue;

                // Formats each alert as "code - description:", then the alert text on the next
                // line.
                alMemo.Add(dr["prod_bar__code"].ToString().Trim() + " - " + dr["prod_desc"].ToString().Trim() + ":" + Environment.NewLine + sMemo_Alerta);
            }

            // A single alert gets the singular heading; several are joined with blank lines under
            // the plural heading.
            if (alMemo.Count == 1)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Atenção ao alerta do produto" + Environment.NewLine + Environment.NewLine + alMemo[0]);
            }
            else if (alMemo.Count > 1)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Atenção aos alertas dos produtos" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine + Environment.NewLine, alMemo));
            }
        }

        /// <summary>
        /// Atualizar as informações do produto em foco
        /// </summary>
        private void Atualizar_Produto_Foco()
        {
            // A negative handle or a missing data row clears the panel and disables the Anexos
            // button.
            var drFocused = gridView_Buscar.FocusedRowHandle >= 0 ? gridView_Buscar.GetFocusedDataRow() : null;

            if (drFocused == null)
            {
                textEdit_Produto_Foco.Text = string.Empty;

                textEdit_Familia_N3_Foco.Text = string.Empty;

                memoEdit_Observacoes_Foco.Text = string.Empty;

                simpleButton_Anexos.Text = "Anexos (0)";

                simpleButton_Anexos.Enabled = false;

                return;
            }

            textEdit_Produto_Foco.Text = drFocused["prod_bar__code"].ToString().Trim() + " - " + drFocused["prod_desc"].ToString().Trim();

            // Column checks guard against result tables that lack these optional columns.
            textEdit_Familia_N3_Foco.Text = drFocused.Table.Columns.Contains("fal3_desc") ? drFocused["fal3_desc"].ToString().Trim() : string.Empty;

            memoEdit_Observacoes_Foco.Text = drFocused.Table.Columns.Contains("prod_memo") ? drFocused["prod_memo"].ToString().Trim() : string.Empty;

            int iQtde_Anexos = 0;

            // Qtde_Anexos exists only when attachments are on; otherwise the count stays 0 and the
            // button is disabled.
            if (drFocused.Table.Columns.Contains("Qtde_Anexos")) int.TryParse(drFocused["Qtde_Anexos"].ToString(), out iQtde_Anexos);

            simpleButton_Anexos.Text = string.Format("Anexos ({0})", iQtde_Anexos);

            simpleButton_Anexos.Enabled = iQtde_Anexos > 0;
        }

        /// <summary>
        /// Exibir os anexos do produto
        /// </summary>
        private void Abrir_Anexos()
        {
            var drFocused = gridView_Buscar.FocusedRowHandle >= 0 ? gridView_Buscar.GetFocusedDataRow() : null;

            // Needs both a focused row and a resolved attachment path.
            if (drFocused == null || myCaminho_Base_Anexos == string.Empty) return;

            using (frmBuscar_Produto_Anexos oForm = new frmBuscar_Produto_Anexos())
            {
                // Carregar reports failure as a returned exception; in that case the dialog is not
                // shown.
                Exception oErro = oForm.Carregar(drFocused[myCampo_Chave].ToString(), drFocused["prod_bar__code"].ToString().Trim() + " - " + drFocused["prod_desc"].ToString().Trim(), myCaminho_Base_Anexos);

                if (oErro != null) { GlobalUtil.Erros.Processar_Erro(oErro); return; }

                // Shown modally over this control's form; the using block disposes the form
                // afterwards.
                oForm.ShowDialog(FindForm());
            }
        }
    }
}
