/*
 * Shows the component items of one product's technical sheet in a DevExpress grid and lets the
 * user change them from a ribbon. The host sets the Selecionado_* keys, calls CALTARIX_Carregar to
 * fill the grid from a stored procedure, and may then push per-row weights through
 * CALTARIX_Informar_Pesos. Add, delete, import and sort each open their own connection, write
 * inside a transaction where one is begun, and then raise CALTARIX_Mudou_Estrutura instead of
 * reloading the grid themselves. Quantity and replacement-cost cells are saved on each edit, after
 * a rights check and a value check.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Cadastros.Produto;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using BriveVan.Idiomas;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using DevExpress.Data;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// The Selecionado_* properties are plain state that the host fills. Inside this control only
    /// CALTARIX_Limpar writes them, blanking them all. Every ribbon action reads them at click
    /// time, so the host must keep them in step with the structure shown in the grid.
    /// </summary>
    public class uscFicha_Tecnica_Estrutura_Itens : UserControl
    {
        /// <summary>
        /// A fixed key for this grid's layout functions. It must stay the same to keep identifying
        /// the same grid.
        /// </summary>
        private const string myGrid_Layout_ID = "3015E2A5-0DDB-45EF-8FE5-35DB629E0690";

        /// <summary>
        /// Raised after sorting, adding, deleting or importing, so the host can reload the
        /// structure. It is not raised after a cell edit.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Mudou_Estrutura;
        #region Ordenacao

        /// <summary>
        /// Each value selects one Estrutura ordering method in Ordenar. The chosen order is written
        /// to the database rather than applied to the grid view.
        /// </summary>
        public enum eOrdenarPor 
        {
            Codigo_Asc,
            Codigo_Desc,
            Descricao_Asc,
            Descricao_Desc
        }

        #endregion
        #region Propriedades

        /// <summary>
        /// When non-empty and not the empty GUID, the offline header key takes priority over
        /// Selecionado_Prmo_Pkey everywhere in this control.
        /// </summary>
        public string Selecionado_Prmo_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Read by Ordenar, the add handler and the import handler to pick the header to work on.
        /// CALTARIX_Carregar does not read it; it takes its header key as a parameter.
        /// </summary>
        public string Selecionado_Prmo_Offline_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Compared with the Pkey of the product picked in the add and import dialogs to block a
        /// product inside its own structure. In Online mode it is also the product that a newly
        /// created header is linked to.
        /// </summary>
        public string Selecionado_Prod_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Passed to the audit event written when an item is added, as the code of the product
        /// whose structure changed.
        /// </summary>
        public string Selecionado_Prod_Codigo { get; set; } = string.Empty;
        public string Selecionado_Prod_Descricao { get; set; } = string.Empty;
        /// <summary>
        /// In Offline mode, a header created by add or import is attached to the structure item
        /// with this key through Atualizar_Ficha_Tecnica_Offline.
        /// </summary>
        public string Selecionado_Prmi_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Stays Indefinido until the first successful add or import, after which that mode is
        /// kept.
        /// </summary>
        public clsProduto_Ficha_Tecnica_Item.eModo_FT myModo_Ficha_Tecnica = clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido;

        #endregion
        #region Construtor
        /// <summary>
        /// Builds the designer controls, applies the grid settings, and then wires the ribbon
        /// buttons and grid events. Nothing is loaded here; the grid stays empty until
        /// CALTARIX_Carregar runs.
        /// </summary>
        public uscFicha_Tecnica_Estrutura_Itens()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Must follow InitializeComponent, because it configures gridView_Detalhes and
            // ribbonControl_Itens, which exist only after the designer code has run.
            Inicializar_Componentes();

            // Eventos da ribbon

            barButtonItem_Itens_Adicionar.ItemClick += BarButtonItem_Itens_Adicionar_ItemClick;
            // Delete is enabled or disabled by Gerenciar_Ribbon. Its handler still checks rights
            // and re-reads the selection on its own.
            barButtonItem_Itens_Excluir.ItemClick += BarButtonItem_Itens_Excluir_ItemClick;
            // Import goes through a separate dialog and, unlike add, can copy a whole structure in
            // one transaction.
            barButtonItem_Importar_De_Produto.ItemClick += BarButtonItem_Importar_De_Produto_ItemClick;
            // The four sort lambdas differ only in the enum value they pass. Ordenar does all the
            // work, including the event that tells the host to reload.
            barButtonItem_Ordem_Code_Asc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Codigo_Asc); };
            barButtonItem_Ordem_Code_Desc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Codigo_Desc); };
            barButtonItem_Ordem_Descricao_Asc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Descricao_Asc); };
            barButtonItem_Ordem_Descricao_Desc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Descricao_Desc); };
            barButtonItem_Exibir_Log_Custo_Reposicao.ItemClick += (s, e) =>
            {
                // Does nothing when no row has focus.
                if (gridView_Detalhes.FocusedRowHandle < 0)
                    return;
                // The log form receives the component product's key (prmi_prod_fkey), not the
                // structure item's key, so it shows that product's cost history.
                var prod_pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_prod_fkey").ToString();
                // The form is shown modally and disposed as soon as it closes, so nothing from it
                // is kept by this control.
                var frm = new frmCadastro_Produto_Log_Custo() { Prod_Pkey = prod_pkey };
                frm.ShowDialog();
                frm.Dispose();
            };
            barButtonItem_Detalhar.ItemClick += (s, e) =>
            {
                if (gridView_Detalhes.FocusedRowHandle < 0)
                    return;

                // The busy indicator covers only loading the product. It is released before the
                // modal dialog opens.
                Util.Trabalho.Iniciar();

                // As with the cost log, the focused row's component product key is what gets
                // opened.
                var prod_pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_prod_fkey").ToString();
                // The product form is loaded before it is shown, so any delay of the load happens
                // under the busy indicator rather than inside the dialog.
                var frm = new frmCad_Produto();
                // The product form opens with eBotao.Nenhum.
                frm.Carregar(prod_pkey, CALTARIXCadastroCRUD.eBotao.Nenhum);
                Util.Trabalho.Descansar();

                // Modal. The grid is not reloaded when the product form closes, so changes made
                // there appear only after the host reloads.
                frm.ShowDialog();
            };

            // Eventos do gridview
            gridView_Detalhes.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Detalhes.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Detalhes.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // The edit pipeline runs in order: ShowingEditor checks rights, ValidatingEditor
            // checks the value, and CellValueChanged persists it.
            gridView_Detalhes.CellValueChanged += GridView_Detalhes_CellValueChanged;
            gridView_Detalhes.ShowingEditor += GridView_Detalhes_ShowingEditor;
            gridView_Detalhes.ValidatingEditor += GridView_Detalhes_ValidatingEditor;
        }

        /// <summary>
        /// An unparsable entry leaves valor at 0. That value is rejected for the quantity, which
        /// must be greater than 0, but it passes for the cost, which only must not be negative.
        /// Parsing uses the current culture.
        /// </summary>
        void GridView_Detalhes_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The handler applies only when raised by a GridView; any other sender is ignored.
            var gridView = sender as GridView;
            if (gridView == null) return;

            // The rule is chosen by the focused column's field name. Only the cost and quantity
            // fields are checked here, and they are also the only editable fields.
            string column_name = gridView.FocusedColumn.FieldName;
            if (column_name == "prod_buy__pric")
            {
                decimal valor;
                // Example: "-3" parses to -3 and is rejected for the cost. An empty entry fails to
                // parse and leaves 0, which the cost accepts.
                decimal.TryParse(e.Value.ToString(), out valor);
                if (valor < 0)
                {
                    e.ErrorText = "Valor inválido (quantidade deve ser maior ou igual a zero)";
                    // With Valid set to false, the grid shows ErrorText and does not post the
                    // value, so CellValueChanged does not run for a rejected entry.
                    e.Valid = false;
                }
            }
            else if (column_name == "prmi_qty")
            {
                decimal valor;
                // Example: "0" is rejected for the quantity. Under a culture that uses a decimal
                // comma, "0,5" parses to 0.5 and is accepted.
                decimal.TryParse(e.Value.ToString(), out valor);
                if (valor <= 0)
                {
                    e.ErrorText = "Valor inválido (quantidade deve ser maior que zero)";
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Editing rights are checked when the editor opens, not at load time. A user without
        /// rights sees the two editable columns but cannot enter them.
        /// </summary>
        void GridView_Detalhes_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling here stops the editor from opening, so the validate and save steps never
            // run for a user without rights.
            var gridView = sender as GridView;
            if (gridView == null) return;

            string column_name = gridView.FocusedColumn.FieldName;
            if (column_name == "prod_buy__pric") // Custo de Reposicao Atual
            {
                // The cost right itself depends on the structure right, so this single call covers
                // both checks.
                if (!_Verificar_Direitos_Alteracao_CRA())
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (column_name == "prmi_qty") // Quantidade
            {
                // Quantity editing uses the same right as add, delete and import.
                if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Cache for the structure-edit right. It starts false and is set only from the result of
        /// clsRestricoes.Validar.
        /// </summary>
        private bool myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = false;
        /// <summary>
        /// Only a granted right is cached. Once granted, it stays granted for the life of this
        /// control, because CALTARIX_Limpar does not reset it. A denial is not stored, so every
        /// later call runs the validation again.
        /// </summary>
        private bool _Verificar_Direitos_Alteracao_Ficha_Tecnica()
        {
            if (!myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada)
            {
                string informativo = "Modo de Edição habilitado na Tela de Ficha Técnica";
                clsRestricoes restricoes = new clsRestricoes();
                restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_ALTERAR_ESTRUTURA");
                // The caller's full type name and method name are passed as the origin of the
                // check, and the informativo text is passed with it.
                myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = (restricoes.Validar(string.Empty, string.Empty, $"{this.GetType().FullName}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}()", informativo));
            }
            return myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada;
        }

        /// <summary>
        /// Cache for the replacement-cost right. It is kept apart from the structure right so each
        /// can be granted on its own.
        /// </summary>
        private bool myDRTV_FT_EDITAR_CRA_Habilitada = false;
        /// <summary>
        /// Editing the replacement cost needs the structure right first. If that check fails, the
        /// CRA right is never evaluated. As with the structure right, only a granted result is
        /// cached.
        /// </summary>
        private bool _Verificar_Direitos_Alteracao_CRA()
        {
            // Once the CRA right has been granted, the call returns without re-checking the
            // structure right.
            if (myDRTV_FT_EDITAR_CRA_Habilitada)
                return true; // já foi verificado antes (desde que a configuracao permanecer a mesma, sera retornado true)
            
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                return false;

            string informativo = "Modo de Edição do Custo de Reposição Atual habilitado na Tela de Ficha Técnica";
            clsRestricoes restricoes = new clsRestricoes();
            restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_EDITAR_CRA");
            // Same call as the structure right, but with the DRTV_FT_EDITAR_CRA key and its own
            // informativo text.
            myDRTV_FT_EDITAR_CRA_Habilitada = (restricoes.Validar(string.Empty, string.Empty, $"{this.GetType().FullName}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}()", informativo));
            return myDRTV_FT_EDITAR_CRA_Habilitada;
        }

        /// <summary>
        /// Each accepted edit is saved immediately on its own connection. No transaction spans more
        /// than this single change. CALTARIX_Mudou_Estrutura is not raised here.
        /// </summary>
        void GridView_Detalhes_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only two columns are saved. An edit to any other field, if one were allowed, would
            // change the bound row without any database write.
            if (e.Column.FieldName == "prod_buy__pric")
            {
                #region Custo de Reposicao

                // The busy indicator is released on both paths: by the catch before the error is
                // shown, and by the last line of this branch.
                Util.Trabalho.Iniciar();

                // precisa atualizar o PROD_BUY_LAST_PRICE
                string prod_pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_prod_fkey").ToString();
                // Each edit opens its own connection, without a transaction, so the cost update
                // stands alone.
                var sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    // The cost is written to the component product, keyed by prmi_prod_fkey, not
                    // to the structure item. The value already passed ValidatingEditor, so it is
                    // not negative.
                    var prod = new clsProduto(Util.Sessao.Sessao_Atual, sCon) { Pkey = prod_pkey };
                    // The caller name, a fixed reason text and the build identifier are passed
                    // along with the new cost.
                    prod.Atualizar_Custo_Reposicao(Convert.ToDecimal(e.Value), $"{this.GetType().FullName}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}()", "Edição Direta no Grid de Itens", Global.GlobalUtil.Compilacao);
                    sCon.Fechar();
                }
                catch (Exception ex)
                {
                    // The busy indicator is released before the error is processed so the user can
                    // interact with whatever Processar_Erro shows.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                sCon.Fechar();

                Util.Trabalho.Descansar();
                #endregion
            }
            else if (e.Column.FieldName == "prmi_qty")
            {
                #region Quantidade
                Util.Trabalho.Iniciar();

                // The quantity belongs to the structure item, so the row's prmi_pkey is used here,
                // not the product key.
                string pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_pkey").ToString();
                var sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    // The item is loaded first so that Estrutura_Item works on its stored state,
                    // not only on the key taken from the grid.
                    var estrutura_item = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, sCon);
                    estrutura_item.ID = pkey;
                    // If the item cannot be loaded by prmi_pkey, the new quantity is not saved and
                    // no message is shown.
                    if (estrutura_item.Carregar())
                    {
                        // The new quantity has already passed ValidatingEditor, so it is greater
                        // than 0.
                        new Estrutura_Item(Util.Sessao.Sessao_Atual, sCon, estrutura_item).Alterar_Quantidade(Convert.ToDecimal(e.Value), "Via Tela de Ficha Técnica");
                    }
                    sCon.Fechar();
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                sCon.Fechar();

                Util.Trabalho.Descansar();
                #endregion
            }
        }

        #endregion
        #region Metodos

        /// <summary>
        /// Ordenar a ficha técnica (itens)
        /// </summary>
        /// <param name="ordenarPor"></param>
        private void Ordenar(eOrdenarPor ordenarPor)
        {
            // Sorting works on the header, so a row selection has no effect on it.
            var pkey = string.Empty;
            // The offline header key wins unless it is blank or the empty GUID. With no key,
            // nothing is sorted.
            if (!Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace() && Selecionado_Prmo_Offline_Pkey != "00000000-0000-0000-0000-000000000000")
                pkey = Selecionado_Prmo_Offline_Pkey;
            else if (!Selecionado_Prmo_Pkey.IsNullOrWhiteSpace())
                pkey = Selecionado_Prmo_Pkey;

            if (pkey.IsNullOrWhiteSpace())
                return;

            // The busy indicator covers the database work only; it is released before the event,
            // so the host's reload runs without it.
            this.CALTARIX_Trabalho_Iniciar();

            var sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The header object carries only its ID. The ordering methods run on sCon, which has
            // no transaction begun on it.
            var item = new Estrutura(Util.Sessao.Sessao_Atual, sCon, new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual) { ID = pkey });
            // The new order is saved through Estrutura. The grid is not reloaded here, so the host
            // must react to CALTARIX_Mudou_Estrutura.
            switch (ordenarPor)
            {
                case eOrdenarPor.Codigo_Asc:
                    item.Ordenar_Itens_Codigo_Asc();
                    break;
                case eOrdenarPor.Codigo_Desc:
                    item.Ordenar_Itens_Codigo_Desc();
                    break;
                case eOrdenarPor.Descricao_Asc:
                    item.Ordenar_Itens_Descricao_Asc();
                    break;
                case eOrdenarPor.Descricao_Desc:
                    item.Ordenar_Itens_Descricao_Desc();
                    break;
            }
            // The connection is closed before the event is raised, so the host's reload does not
            // overlap with it.
            sCon.Fechar();

            this.CALTARIX_Trabalho_Descansar();

            // Raised even when the list was already in the requested order. A host that ignores
            // this event keeps showing the old order.
            CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Only the Delete button is managed here. All other ribbon buttons keep their designer
        /// state and check their own conditions on click.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                #region Exclusão
                // Delete is enabled only while at least one row with a prmi_pkey is selected. Any
                // exception, such as no data bound, disables it.
                var handles = gridView_Detalhes.CALTARIX_Pegar_Chaves("prmi_pkey");
                // The button is found by name on the ribbon rather than through the
                // barButtonItem_Itens_Excluir field.
                ribbonControl_Itens.CALTARIX_FindBarButtonItemByName("barButtonItem_Itens_Excluir", false).Enabled = handles.Count > 0;
                #endregion
            }
            catch
            {
                // Any failure in reading the keys leaves Delete disabled rather than in a stale
                // state.
                ribbonControl_Itens.CALTARIX_FindBarButtonItemByName("barButtonItem_Itens_Excluir", false).Enabled = false;
            }
        }

        /// <summary>
        /// Applies the shared grid settings, narrows editing to two fields, turns off header
        /// sorting, and attaches the layout functions and the initial title.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Editable is True for the whole view; CALTARIX_Definir_Campos_Editaveis below then
            // narrows it to two fields. The checkbox selector is what lets Delete act on several
            // rows.
            var gv_atribs = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // Must run before the narrower settings below, so that they are not overwritten by
            // these general ones.
            this.gridView_Detalhes.CALTARIX_Ajustar_UI(gv_atribs);
            // Sorting by column header is turned off. Ordering goes through the Ordenar buttons,
            // which save the order.
            this.gridView_Detalhes.OptionsCustomization.AllowSort = false;
            // Only quantity and replacement cost are editable. ShowingEditor and ValidatingEditor
            // handle exactly these two fields.
            this.gridView_Detalhes.CALTARIX_Definir_Campos_Editaveis("prmi_qty", "prod_buy__pric");

            // The fixed GUID identifies this grid to the layout functions that the ribbon gains
            // here.
            ribbonControl_Itens.CALTARIX_Adicionar_Funcoes_Grid(gridView_Detalhes, new Guid(myGrid_Layout_ID));

            // The title format gets "N/A" until CALTARIX_Carregar supplies a description.
            layoutControlGroup_Detalhes.Text = string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_layoutControlGroup_Detalhes, "N/A");
        }

        /// <summary>
        /// The cached rights and myModo_Ficha_Tecnica are not reset here.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // All six keys are blanked, so every ribbon action that reads them sees no header
            // until the host sets them again. The group Tag is left as it is.
            this.Selecionado_Prmo_Pkey = string.Empty;
            this.Selecionado_Prmo_Offline_Pkey = string.Empty;
            this.Selecionado_Prod_Pkey = string.Empty;
            this.Selecionado_Prod_Codigo = string.Empty;
            this.Selecionado_Prod_Descricao = string.Empty;
            this.Selecionado_Prmi_Pkey = string.Empty;
            // Unbinding the table also makes CALTARIX_Informar_Pesos a no-op until the next load.
            this.gridControl_Detalhes.DataSource = null;
            this.layoutControlGroup_Detalhes.Text = string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_layoutControlGroup_Detalhes, "N/A");
            // With no data bound, Delete ends up disabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// sPai_Prmo_Pkey is the header key of the structure to show, sPai_Prod_Pkey the parent
        /// product key, and sDetalhe the text for the group title and Tag.
        /// </summary>
        public void CALTARIX_Carregar(string sPai_Prmo_Pkey, string sPai_Prod_Pkey, string sDetalhe)
        {
            // The old data is unbound first, so a failure below leaves an empty grid rather than
            // another product's items.
            this.gridControl_Detalhes.DataSource = null;
            this.layoutControlGroup_Detalhes.Text = string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_layoutControlGroup_Detalhes, sDetalhe);
            // Adicionar reads this Tag back as the parent's description.
            this.layoutControlGroup_Detalhes.Tag = sDetalhe;
            // With no parent header key, the grid stays empty but the title still shows sDetalhe.
            if (string.IsNullOrWhiteSpace(sPai_Prmo_Pkey))
                return;
            #region Carregar os dados
            var sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // One round trip returns the item rows. Only the first table of the result set is
            // used.
            var sSp = new Stored_Procedure("sp_uscFicha_Tecnica_Estrutura_Atualizar_Grid_Detalhes");
            // The key must be a GUID string, because Guid.Parse throws on anything else.
            sSp.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPai_Prmo_Pkey));
            // The parent product key is sent as Char, as the text given, with no GUID parsing.
            sSp.Adicionar_Parametro("@pai_prod_pkey", SqlDbType.Char, sPai_Prod_Pkey);
            sCon.Carregar_Stored_Procedure(sSp);
            // The column names this code and the designer rely on (prmi_pkey, prmi_prod_fkey,
            // prmi_qty, prod_buy__pric, Pai_Prod_Pkey, Pai_Prmo_Pkey and others) must come from
            // this procedure's result.
            var sTable = sSp.Retorno_DataSet.Tables[0];

            // The stored procedure does not return the weight columns, so they are added here. The
            // loop writes 0 into every loaded row explicitly, so the totals read 0 until weights
            // are reported for a row.
            sTable.Columns.Add(new DataColumn("Peso_Liquido_Direto", typeof(decimal)) { DefaultValue = 0m });
            sTable.Columns.Add(new DataColumn("Peso_Liquido_Filhos", typeof(decimal)) { DefaultValue = 0m });
            sTable.Columns.Add(new DataColumn("Peso_Bruto_Direto", typeof(decimal)) { DefaultValue = 0m });
            sTable.Columns.Add(new DataColumn("Peso_Bruto_Filhos", typeof(decimal)) { DefaultValue = 0m });
            foreach (DataRow row in sTable.Rows)
            {
                row["Peso_Liquido_Direto"] = 0m;
                row["Peso_Liquido_Filhos"] = 0m;
                row["Peso_Bruto_Direto"] = 0m;
                row["Peso_Bruto_Filhos"] = 0m;
            }
            #endregion
            #region Adicionar mais colunas da soma
            // Peso_Liquido_Total is a DataTable expression column, so it recalculates whenever
            // prmi_qty or Peso_Liquido_Filhos changes, including after CALTARIX_Informar_Pesos
            // writes new weights. It multiplies only the Filhos weight. Example: a quantity of 2.5
            // with a Filhos weight of 1.2 gives 3.0, whatever Peso_Liquido_Direto holds.
            sTable.Columns.Add("Peso_Liquido_Total", typeof(decimal), "prmi_qty * Peso_Liquido_Filhos");
            // Same rule for the gross weight. Example: a quantity of 4 with a Bruto Filhos weight
            // of 0.75 gives 3.0. The grid footer sums this column.
            sTable.Columns.Add("Peso_Bruto_Total", typeof(decimal), "prmi_qty * Peso_Bruto_Filhos");
            #endregion
            // Binding happens after every computed column has been added, so the grid sees the
            // full set of columns in one pass.
            gridControl_Detalhes.DataSource = sTable;
            // The table is already filled and bound, so the connection is not needed for the grid.
            sCon.Fechar();

            // Refreshes Delete for the new rows. The selection after a rebind decides whether it
            // is enabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Fills the weight columns of the row whose prmi_pkey matches, ignoring case. Only the
        /// first match is updated. Does nothing if no DataTable is bound, as before
        /// CALTARIX_Carregar or after CALTARIX_Limpar. The total columns follow through their
        /// expressions.
        /// </summary>
        public void CALTARIX_Informar_Pesos(string sPrmi_Pkey, decimal dPeso_Liquido_Direto, decimal dPeso_Liquido_Filhos, decimal dPeso_Bruto_Direto, decimal dPeso_Bruto_Filhos)
        {
            // Weights are written into the bound table, not the database, so a reload starts them
            // at 0 again.
            var sTable = gridControl_Detalhes.DataSource as DataTable;
            if (sTable == null)
                return;
            foreach (DataRow row in sTable.Rows)
            {
                // Example: "ABC" and "abc" match. A DBNull key becomes an empty string and matches
                // no real key.
                if (string.Equals(row["prmi_pkey"].ToString(), sPrmi_Pkey, StringComparison.OrdinalIgnoreCase))
                {
                    row["Peso_Liquido_Direto"] = dPeso_Liquido_Direto;
                    row["Peso_Liquido_Filhos"] = dPeso_Liquido_Filhos;
                    row["Peso_Bruto_Direto"] = dPeso_Bruto_Direto;
                    row["Peso_Bruto_Filhos"] = dPeso_Bruto_Filhos;
                    break;
                }
            }
        }

        #endregion
        #region Clicks

        /// <summary>
        /// The structure right is checked first; without it the add dialog never opens.
        /// </summary>
        private void BarButtonItem_Itens_Adicionar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                return;
            // An undefined mode is treated as Online for this operation.
            var modo_ft = myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido ? clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online : myModo_Ficha_Tecnica;

            // The dialog supplies the chosen product and its quantity. The quantity is used only
            // in Online mode below.
            var frm = new frmFicha_Tecnica_Adicionar();
            // The Tag is set by CALTARIX_Carregar, so Carregar must run before this button is
            // used.
            frm.Descricao_Produto_Pai = layoutControlGroup_Detalhes.Tag.ToString();
            // Cancel or close without OK does nothing except dispose the dialog.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only direct self-reference is blocked here, meaning the product being added to
                // its own structure.
                if (frm.Produto.Pkey == this.Selecionado_Prod_Pkey) // bloquear item recursivo
                {
                    // The self-reference warning ends the handler without opening a connection.
                    Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG01);
                    frm.Dispose();
                    return;
                }


                // Pegar o PKEY do Produto_Ficha_Tecnica caso seja um produto SEM ficha ainda
                var sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The product is reloaded from the database so that its Ativo flag, code and
                // description are current rather than taken from the dialog.
                var prod = new clsProduto(Util.Sessao.Sessao_Atual, sCon);
                prod.Pkey = frm.Produto.Pkey;
                // If the product cannot be loaded, nothing is written, but the connection is
                // closed and CALTARIX_Mudou_Estrutura is still raised.
                if (prod.Carregar())
                {
                    // An inactive product cannot be added as a component.
                    if (!prod.Ativo)
                    {
                        // This return, like the duplicate return below, skips
                        // CALTARIX_Mudou_Estrutura.
                        Util.Mensagem.Exibir_Aviso(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG02);
                        return;
                    }

                    // The header creation, the duplicate check and the insert share one
                    // transaction. A rejected duplicate therefore also rolls back a header created
                    // just before.
                    sCon.Transacao_Begin();

                    // The offline header key takes priority over the online one, unless it is
                    // blank or the empty GUID. If neither key is set, a new header is created
                    // inside the transaction.
                    var prmo_pkey = string.Empty; // <<== Variavel de impacto crucial

                    if (!Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace() && Selecionado_Prmo_Offline_Pkey != "00000000-0000-0000-0000-000000000000")
                        prmo_pkey = Selecionado_Prmo_Offline_Pkey;
                    else if (!Selecionado_Prmo_Pkey.IsNullOrWhiteSpace())
                        prmo_pkey = Selecionado_Prmo_Pkey;
                    else // Sem ficha
                    {
                        // The new header starts not blocked and not a ghost. Its ID, assigned by
                        // Inserir, is then used for the duplicate check and the item insert.
                        var ficha = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, sCon);
                        ficha.Bloqueado = false; // default
                        ficha.Fantasma = false;
                        ficha.Inserir();
                        prmo_pkey = ficha.ID;
                        // A newly created header is linked to the selected product in Online mode.
                        if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online)
                        {
                            var prod_inserir_ficha = new clsProduto(Util.Sessao.Sessao_Atual, sCon) { Pkey = this.Selecionado_Prod_Pkey };
                            // Attaches the new header to the product whose structure is shown,
                            // inside the same transaction.
                            prod_inserir_ficha.Atualizar_Ficha_Tecnica(ficha);
                        }
                        else if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Offline)
                        {
                            var nova_ft = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, sCon) { ID = this.Selecionado_Prmi_Pkey };
                            // In Offline mode the header hangs from the structure item named by
                            // Selecionado_Prmi_Pkey instead of from the product.
                            nova_ft.Atualizar_Ficha_Tecnica_Offline(ficha);
                        }
                        else
                        {
                            // Rolling back here undoes the header inserted just above.
                            sCon.Transacao_Rollback();
                            Util.Erros.Processar_Erro(new Exception("A ficha técnica encontra-se em modo indefinido (nem ONLINE nem OFFLINE), impedindo continuidade"));
                            return;
                        }
                    }

                    // Verificar se o produto ja existe na FT
                    if (Convert.ToInt32(sCon.Pegar_Campo($"SELECT COUNT(0) AS TOTAL FROM Product_Mount_Iten WHERE prmi_prmo_fkey = '{prmo_pkey?.Replace("'", "''")}' AND prmi_prod_fkey = '{prod.Pkey?.Replace("'", "''")}'")) > 0)
                    {
                        // Rolls back before warning, so the open transaction is not held while the
                        // message is on screen.
                        sCon.Transacao_Rollback();
                        Util.Mensagem.Exibir_Aviso(string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG03, prod.Codigo));
                        return;
                    }

                    // The item and its audit event are written only in Online mode.
                    if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online)
                    {
                        // In Offline mode this block is skipped, so the transaction holds at most
                        // the new header and its link.
                        var item = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, sCon);
                        // The header is referenced only by ID; it is not reloaded.
                        item.Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual) { ID = prmo_pkey };
                        item.Quantidade = frm.Quantidade;
                        item.Produto = prod;
                        item.Inserir();

                        // Registrar evento
                        var txt_evento = string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG04, prod.Codigo, prod.Descricao, frm.Quantidade);
                        // The event is written on the same connection inside the transaction, so
                        // it commits or rolls back together with the item.
                        Util.Seguranca.Registrar_Evento(sCon, Objetos.Eventos.eEventos.Ficha_Tecnica_Adicionar_Item, $"{nameof(uscFicha_Tecnica_Estrutura_Itens)}.{nameof(BarButtonItem_Itens_Adicionar_ItemClick)}", this.Selecionado_Prod_Codigo, this.Selecionado_Prod_Pkey, txt_evento, null,
                            new KeyValuePair<string, string>("Código", prod.Codigo),
                            new KeyValuePair<string, string>("Descrição", prod.Descricao),
                            new KeyValuePair<string, string>("Quantidade", item.Quantidade.ToString()));
                    }

                    // Commits header, link, item and audit event together.
                    sCon.Transacao_Commit(false);

                    // The mode is remembered only after a successful commit. The first add or
                    // import in Indefinido mode therefore fixes the mode for later operations.
                    if (myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido)
                        myModo_Ficha_Tecnica = modo_ft;
                }
                // Reached after the commit and also when the product failed to load; the event is
                // raised in both cases.
                sCon.Fechar();
                CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());
            }
            // Reached on Cancel and after the add path; the self-reference path disposes the
            // dialog itself.
            frm.Dispose();
        }

        /// <summary>
        /// Excluir item(s) selecionado(s) na estrutura
        /// </summary>
        private void BarButtonItem_Itens_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Delete needs the same structure right as add and import.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                return;
            // The row handles are taken again here, not from Gerenciar_Ribbon, so the question and
            // the loop use the current selection.
            var handles = gridView_Detalhes.CALTARIX_Pegar_RowHandles();
            if (handles.Count == 0) { return; }

            string mensagem;
            // With one row selected, the question names its code and description. With several, it
            // shows only the count.
            if (handles.Count == 1) // somente UM item selecionado
                mensagem = string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG05, gridView_Detalhes.GetRowCellValue(handles[0], "prod_bar__code"), gridView_Detalhes.GetRowCellValue(handles[0], "prod_desc"));
            else
                mensagem = string.Format(Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG06, handles.Count);
            // Answering No leaves the database untouched and raises no event.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem) == DialogResult.No)
                return;

            // Released on both the success and the failure path below.
            this.CALTARIX_Trabalho_Iniciar();

            // Declared outside the try so the catch can reach it for the rollback.
            ConexaoSqlClient sCon = null;
            try
            {
                sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                sCon.Transacao_Begin();
                // All selected rows are deleted in one transaction. The first error returned by
                // Excluir_Item_Ficha_Tecnica is thrown, so the whole batch rolls back. Each row
                // supplies its own parent keys from the grid.
                foreach (int handle in handles)
                {
                    // Each row gives the component product to remove and the parent it hangs
                    // under.
                    string produto = gridView_Detalhes.GetRowCellValue(handle, "prmi_prod_fkey").ToString();

                    // Obter o Pai
                    string pai_prod_pkey = gridView_Detalhes.GetRowCellValue(handle, "Pai_Prod_Pkey").ToString();
                    string pai_prmo_pkey = gridView_Detalhes.GetRowCellValue(handle, "Pai_Prmo_Pkey").ToString();

                    // Failure comes back as a returned exception rather than a thrown one; the
                    // throw turns it into a rollback of the whole batch.
                    var ex = Estrutura.Excluir_Item_Ficha_Tecnica(sCon, produto, pai_prod_pkey, pai_prmo_pkey, "Via Tela de Ficha Técnica");
                    if (ex != null)
                        throw ex;
                }
                // Only after every row succeeds is the batch committed, then the host is told to
                // reload.
                sCon.Transacao_Commit(false);
                sCon.Fechar();

                CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());

                this.CALTARIX_Trabalho_Descansar();
            }
            catch (Exception ex)
            {
                // Rollback is attempted only when the connection was created and still holds an
                // open transaction.
                if (sCon != null && sCon.Em_Transacao)
                    sCon.Transacao_Rollback();

                // The busy indicator is released before the error is processed so that any message
                // is not hidden behind it.
                this.CALTARIX_Trabalho_Descansar();

                Util.Erros.Processar_Erro(ex);
                // The event is not raised on failure, so the grid keeps its rows as they were.
                return;
            }
        }

        /// <summary>
        /// Importar de outro produto (com ficha técnica)
        /// </summary>
        private void BarButtonItem_Importar_De_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Import needs the same structure right as add.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica())
                return;

            // The dialog supplies the source product, the copy method, the replication flag and
            // the naming settings used below.
            var frm = new frmImportar_Estrutura();
            // Cancel does nothing.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // An import from the product itself is dropped without a message.
                if (frm.Produto.Pkey == this.Selecionado_Prod_Pkey) // Bloquear item recursivo
                {
                    frm.Dispose();
                    return;
                }

                // From here every path releases the busy indicator except the undefined-mode
                // branch.
                this.CALTARIX_Trabalho_Iniciar();

                // An undefined mode is handled as Online, the same as in the add handler.
                var modo_ft = myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido ? clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online : myModo_Ficha_Tecnica;

                var sCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Header creation, its link and the import share this transaction.
                sCon.Transacao_Begin();
                var sProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, sCon);
                // The header selection rule here matches the one used when adding an item.
                if (!Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace() && Selecionado_Prmo_Offline_Pkey != "00000000-0000-0000-0000-000000000000")
                {
                    sProduto_Ficha_Tecnica.ID = Selecionado_Prmo_Offline_Pkey;
                    // The existing header is loaded so the import works on its stored state.
                    sProduto_Ficha_Tecnica.Carregar();
                }
                else if (!Selecionado_Prmo_Pkey.IsNullOrWhiteSpace())
                {
                    sProduto_Ficha_Tecnica.ID = Selecionado_Prmo_Pkey;
                    sProduto_Ficha_Tecnica.Carregar();
                }
                else // Sem ficha: precisa criar no banco e pegar o PKEY
                {
                    // A fresh header object replaces the empty one created above. It starts not
                    // blocked and not a ghost, and gets its ID from Inserir.
                    sProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, sCon);
                    sProduto_Ficha_Tecnica.Bloqueado = false; // default
                    sProduto_Ficha_Tecnica.Fantasma = false;
                    sProduto_Ficha_Tecnica.Inserir();
                    if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online)
                    {
                        var prod_inserir_ficha = new clsProduto(Util.Sessao.Sessao_Atual, sCon) { Pkey = this.Selecionado_Prod_Pkey };
                        // In Online mode the new header is linked to the displayed product, as in
                        // the add handler.
                        prod_inserir_ficha.Atualizar_Ficha_Tecnica(sProduto_Ficha_Tecnica);
                    }
                    else if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Offline)
                    {
                        var nova_ft = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, sCon) { ID = this.Selecionado_Prmi_Pkey };
                        // In Offline mode it is attached to the structure item named by
                        // Selecionado_Prmi_Pkey.
                        nova_ft.Atualizar_Ficha_Tecnica_Offline(sProduto_Ficha_Tecnica);
                    }
                    else
                    {
                        sCon.Transacao_Rollback();
                        Util.Erros.Processar_Erro(new Exception("A ficha técnica encontra-se em modo indefinido (nem ONLINE nem OFFLINE), impedindo continuidade"));
                        return;
                    }
                }

                // The settings are copied from the dialog. Padrao_de_Codigo keeps its default when
                // the dialog gives none.
                var p = new Estrutura.Importar_Estrutura_Params();
                // Metodo picks how the source structure is copied. The other fields set the maker,
                // product type, code pattern and a find-and-replace on descriptions.
                p.Metodo = frm.Metodo_Importacao;
                p.Novo_Fabricante = frm.Novo_Fabricante;
                p.Novo_Tipo_Produto = frm.Novo_Tipo_Produto;
                if (frm.Padrao_de_Codigo != null)
                {
                    p.Padrao_de_Codigo = frm.Padrao_de_Codigo;
                }
                p.Nova_Descricao_Termo_Localizar = frm.Nova_Descricao_Termo_Localizar;
                p.Nova_Descricao_Termo_Substituir = frm.Nova_Descricao_Termo_Substituir;
                // Stays null if neither mode branch runs, which leads to a commit.
                Exception ex = null;

                if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Online)
                {
                    // The import runs on the destination header within sCon's transaction. The
                    // source is the dialog product's own header.
                    var estrura = new Estrutura(Util.Sessao.Sessao_Atual, sCon, sProduto_Ficha_Tecnica);
                    // When Replicar_Incluindo_Produto_Pai is set, the source product is passed in.
                    // Otherwise null is passed and only its structure is imported.
                    if (frm.Replicar_Incluindo_Produto_Pai)
                    {
                        // Passing the source product asks for it to be replicated along with its
                        // structure.
                        ex = estrura.Replicar_e_Importar_Estrutura_Online(frm.Produto.Ficha_Tecnica, p, frm.Produto);
                    }
                    else
                    {
                        ex = estrura.Replicar_e_Importar_Estrutura_Online(frm.Produto.Ficha_Tecnica, p, null);
                    }
                }
                else if (modo_ft == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Offline)
                {
                    // Same call shape as Online, but through the Offline import method.
                    var estrutura = new Estrutura(Util.Sessao.Sessao_Atual, sCon, sProduto_Ficha_Tecnica);
                    if (frm.Replicar_Incluindo_Produto_Pai)
                    {
                        ex = estrutura.Replicar_e_Importar_Estrutura_Offline(frm.Produto.Ficha_Tecnica, p, frm.Produto);
                    }
                    else
                    {
                        ex = estrutura.Replicar_e_Importar_Estrutura_Offline(frm.Produto.Ficha_Tecnica, p, null);
                    }
                }

                // The import reports failure by returning an exception, not by throwing one. The
                // rollback also undoes a header created above.
                if (ex != null)
                {
                    // The rollback comes before the connection is closed and before the error is
                    // shown.
                    sCon.Transacao_Rollback();
                    sCon.Fechar();
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                // Commits header creation, link and imported items together.
                sCon.Transacao_Commit(false);
                sCon.Fechar();
                // As in the add handler, the mode is fixed only after the first commit.
                if (myModo_Ficha_Tecnica == clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido)
                    myModo_Ficha_Tecnica = modo_ft;

                // The host must reload to show the imported items; the grid itself is not touched
                // here.
                CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());

                // Released last, after the host has handled the event.
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        #endregion
        #region Designer

        /// <summary>
        /// Container for designer components. Dispose releases it when the control is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(); the base class then
        /// releases the child controls.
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
        /// Builds the layout, the ribbon with its submenus and the grid with its columns. Captions,
        /// images and sizes come from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica_Estrutura_Itens));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Itens = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem_Itens_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Importar = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Importar_De_Produto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Itens_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Ordenar = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Ordem_Code_Asc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ordem_Code_Desc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ordem_Descricao_Asc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ordem_Descricao_Desc = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Avancado = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Exibir_Log_Custo_Reposicao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Detalhes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Direto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Filhos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Direto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Filhos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Detalhes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.ribbonControl_Itens);
            this.layoutControl1.Controls.Add(this.gridControl_Detalhes);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1427, 216, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // ribbonControl_Itens
            // 
            resources.ApplyResources(this.ribbonControl_Itens, "ribbonControl_Itens");
            this.ribbonControl_Itens.AllowMinimizeRibbon = false;
            this.ribbonControl_Itens.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Itens.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Itens.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbonControl_Itens.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbonControl_Itens.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbonControl_Itens.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbonControl_Itens.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl_Itens.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbonControl_Itens.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Itens.ExpandCollapseItem.SearchTags");
            this.ribbonControl_Itens.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Itens.ExpandCollapseItem,
            this.ribbonControl_Itens.SearchEditItem,
            this.barEditItem_Conexao,
            this.barButtonItem_Itens_Adicionar,
            this.barSubItem_Importar,
            this.barButtonItem_Importar_De_Produto,
            this.barButtonItem2,
            this.barButtonItem_Itens_Excluir,
            this.barSubItem_Ordenar,
            this.barButtonItem_Ordem_Code_Asc,
            this.barButtonItem_Ordem_Code_Desc,
            this.barButtonItem_Ordem_Descricao_Asc,
            this.barButtonItem_Ordem_Descricao_Desc,
            this.barSubItem_Avancado,
            this.barButtonItem_Detalhar,
            this.barButtonItem_Exibir_Log_Custo_Reposicao});
            this.ribbonControl_Itens.MaxItemId = 48;
            this.ribbonControl_Itens.Name = "ribbonControl_Itens";
            this.ribbonControl_Itens.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Itens.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Itens.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Itens.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Itens.ShowQatLocationSelector = false;
            this.ribbonControl_Itens.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Itens.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Itens.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barEditItem_Conexao
            // 
            resources.ApplyResources(this.barEditItem_Conexao, "barEditItem_Conexao");
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.ImageOptions.ImageIndex = ((int)(resources.GetObject("barEditItem_Conexao.ImageOptions.ImageIndex")));
            this.barEditItem_Conexao.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barEditItem_Conexao.ImageOptions.LargeImageIndex")));
            this.barEditItem_Conexao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barEditItem_Conexao.ImageOptions.SvgImage")));
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barButtonItem_Itens_Adicionar
            // 
            resources.ApplyResources(this.barButtonItem_Itens_Adicionar, "barButtonItem_Itens_Adicionar");
            this.barButtonItem_Itens_Adicionar.Id = 33;
            this.barButtonItem_Itens_Adicionar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Adicionar.ImageOptions.ImageIndex")));
            this.barButtonItem_Itens_Adicionar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Adicionar.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Itens_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Itens_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Itens_Adicionar.Name = "barButtonItem_Itens_Adicionar";
            // 
            // barSubItem_Importar
            // 
            resources.ApplyResources(this.barSubItem_Importar, "barSubItem_Importar");
            this.barSubItem_Importar.Id = 34;
            this.barSubItem_Importar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem_Importar.ImageOptions.ImageIndex")));
            this.barSubItem_Importar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barSubItem_Importar.ImageOptions.LargeImageIndex")));
            this.barSubItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Importar.ImageOptions.SvgImage")));
            this.barSubItem_Importar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Importar_De_Produto),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.barSubItem_Importar.Name = "barSubItem_Importar";
            // 
            // barButtonItem_Importar_De_Produto
            // 
            resources.ApplyResources(this.barButtonItem_Importar_De_Produto, "barButtonItem_Importar_De_Produto");
            this.barButtonItem_Importar_De_Produto.Id = 35;
            this.barButtonItem_Importar_De_Produto.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Importar_De_Produto.ImageOptions.ImageIndex")));
            this.barButtonItem_Importar_De_Produto.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Importar_De_Produto.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Importar_De_Produto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar_De_Produto.ImageOptions.SvgImage")));
            this.barButtonItem_Importar_De_Produto.Name = "barButtonItem_Importar_De_Produto";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 36;
            this.barButtonItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.ImageIndex")));
            this.barButtonItem2.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.LargeImageIndex")));
            this.barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem_Itens_Excluir
            // 
            resources.ApplyResources(this.barButtonItem_Itens_Excluir, "barButtonItem_Itens_Excluir");
            this.barButtonItem_Itens_Excluir.Id = 37;
            this.barButtonItem_Itens_Excluir.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Excluir.ImageOptions.ImageIndex")));
            this.barButtonItem_Itens_Excluir.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Itens_Excluir.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Itens_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Itens_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Itens_Excluir.Name = "barButtonItem_Itens_Excluir";
            // 
            // barSubItem_Ordenar
            // 
            resources.ApplyResources(this.barSubItem_Ordenar, "barSubItem_Ordenar");
            this.barSubItem_Ordenar.Id = 38;
            this.barSubItem_Ordenar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem_Ordenar.ImageOptions.ImageIndex")));
            this.barSubItem_Ordenar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barSubItem_Ordenar.ImageOptions.LargeImageIndex")));
            this.barSubItem_Ordenar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Ordenar.ImageOptions.SvgImage")));
            this.barSubItem_Ordenar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Code_Asc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Code_Desc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Descricao_Asc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ordem_Descricao_Desc)});
            this.barSubItem_Ordenar.Name = "barSubItem_Ordenar";
            // 
            // barButtonItem_Ordem_Code_Asc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Code_Asc, "barButtonItem_Ordem_Code_Asc");
            this.barButtonItem_Ordem_Code_Asc.Id = 39;
            this.barButtonItem_Ordem_Code_Asc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Asc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Code_Asc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Asc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Code_Asc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Code_Asc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Code_Asc.Name = "barButtonItem_Ordem_Code_Asc";
            // 
            // barButtonItem_Ordem_Code_Desc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Code_Desc, "barButtonItem_Ordem_Code_Desc");
            this.barButtonItem_Ordem_Code_Desc.Id = 40;
            this.barButtonItem_Ordem_Code_Desc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Desc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Code_Desc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Code_Desc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Code_Desc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Code_Desc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Code_Desc.Name = "barButtonItem_Ordem_Code_Desc";
            // 
            // barButtonItem_Ordem_Descricao_Asc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Descricao_Asc, "barButtonItem_Ordem_Descricao_Asc");
            this.barButtonItem_Ordem_Descricao_Asc.Id = 41;
            this.barButtonItem_Ordem_Descricao_Asc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Asc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Descricao_Asc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Asc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Descricao_Asc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Descricao_Asc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Descricao_Asc.Name = "barButtonItem_Ordem_Descricao_Asc";
            // 
            // barButtonItem_Ordem_Descricao_Desc
            // 
            resources.ApplyResources(this.barButtonItem_Ordem_Descricao_Desc, "barButtonItem_Ordem_Descricao_Desc");
            this.barButtonItem_Ordem_Descricao_Desc.Id = 42;
            this.barButtonItem_Ordem_Descricao_Desc.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Desc.ImageOptions.ImageIndex")));
            this.barButtonItem_Ordem_Descricao_Desc.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Ordem_Descricao_Desc.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Ordem_Descricao_Desc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ordem_Descricao_Desc.ImageOptions.SvgImage")));
            this.barButtonItem_Ordem_Descricao_Desc.Name = "barButtonItem_Ordem_Descricao_Desc";
            // 
            // barSubItem_Avancado
            // 
            resources.ApplyResources(this.barSubItem_Avancado, "barSubItem_Avancado");
            this.barSubItem_Avancado.Id = 43;
            this.barSubItem_Avancado.ImageOptions.ImageIndex = ((int)(resources.GetObject("barSubItem_Avancado.ImageOptions.ImageIndex")));
            this.barSubItem_Avancado.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barSubItem_Avancado.ImageOptions.LargeImageIndex")));
            this.barSubItem_Avancado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Avancado.ImageOptions.SvgImage")));
            this.barSubItem_Avancado.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exibir_Log_Custo_Reposicao)});
            this.barSubItem_Avancado.Name = "barSubItem_Avancado";
            // 
            // barButtonItem_Exibir_Log_Custo_Reposicao
            // 
            resources.ApplyResources(this.barButtonItem_Exibir_Log_Custo_Reposicao, "barButtonItem_Exibir_Log_Custo_Reposicao");
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Id = 47;
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.ImageIndex")));
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exibir_Log_Custo_Reposicao.ImageOptions.SvgImage")));
            this.barButtonItem_Exibir_Log_Custo_Reposicao.Name = "barButtonItem_Exibir_Log_Custo_Reposicao";
            // 
            // barButtonItem_Detalhar
            // 
            resources.ApplyResources(this.barButtonItem_Detalhar, "barButtonItem_Detalhar");
            this.barButtonItem_Detalhar.Id = 45;
            this.barButtonItem_Detalhar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.ImageIndex")));
            this.barButtonItem_Detalhar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // ribbonPage_Principal
            // 
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            // 
            // ribbonPageGroup1
            // 
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Itens_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Itens_Excluir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Importar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonPageGroup3
            // 
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            this.ribbonPageGroup3.ItemLinks.Add(this.barSubItem_Ordenar);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            // 
            // ribbonPageGroup4
            // 
            resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup4.ItemLinks.Add(this.barSubItem_Avancado);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // gridControl_Detalhes
            // 
            resources.ApplyResources(this.gridControl_Detalhes, "gridControl_Detalhes");
            this.gridControl_Detalhes.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_Detalhes.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.AccessibleName");
            this.gridControl_Detalhes.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_Detalhes.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.Anchor")));
            this.gridControl_Detalhes.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_Detalhes.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_Detalhes.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.ImeMode")));
            this.gridControl_Detalhes.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.MaximumSize")));
            this.gridControl_Detalhes.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.TextLocation")));
            this.gridControl_Detalhes.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.ToolTip");
            this.gridControl_Detalhes.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Detalhes.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_Detalhes.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Detalhes.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_Detalhes.MainView = this.gridView_Detalhes;
            this.gridControl_Detalhes.Name = "gridControl_Detalhes";
            this.gridControl_Detalhes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhes});
            // 
            // gridView_Detalhes
            // 
            resources.ApplyResources(this.gridView_Detalhes, "gridView_Detalhes");
            this.gridView_Detalhes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn18,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn19,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn_Peso_Liquido_Direto,
            this.gridColumn_Peso_Liquido_Filhos,
            this.gridColumn_Peso_Liquido_Total,
            this.gridColumn_Peso_Bruto_Direto,
            this.gridColumn_Peso_Bruto_Filhos,
            this.gridColumn_Peso_Bruto_Total});
            this.gridView_Detalhes.GridControl = this.gridControl_Detalhes;
            this.gridView_Detalhes.Name = "gridView_Detalhes";
            this.gridView_Detalhes.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.DisplayFormat.FormatString = "{0:N8}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "prmi_qty";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "prmi_unit_cust";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "prod_buy__pric";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "custo_medio";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Total_Custo_Reposicao_Offline";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn8.Summary"))), resources.GetString("gridColumn8.Summary1"), resources.GetString("gridColumn8.Summary2"))});
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            this.gridColumn18.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn18.FieldName = "Total_Custo_Reposicao_Atual";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn18.Summary"))), resources.GetString("gridColumn18.Summary1"), resources.GetString("gridColumn18.Summary2"))});
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Total_Custo_Medio_Atual";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "prmi_sell_price";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn11.FieldName = "Data_Ultima_Entrada";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn19
            // 
            resources.ApplyResources(this.gridColumn19, "gridColumn19");
            this.gridColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn19.FieldName = "Ultimo_Ajuste_Custo";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "prmi_preco_dolar";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.DisplayFormat.FormatString = "{0:N4}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "prmi_preco_euro";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "prmi_pkey";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "prmi_prod_fkey";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            this.gridColumn16.FieldName = "Pai_Prod_Pkey";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.FieldName = "Pai_Prmo_Pkey";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn_Peso_Liquido_Direto
            // 
            this.gridColumn_Peso_Liquido_Direto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Direto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Direto.Caption = "Peso Líquido (Direto)";
            this.gridColumn_Peso_Liquido_Direto.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Direto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Direto.FieldName = "Peso_Liquido_Direto";
            this.gridColumn_Peso_Liquido_Direto.Name = "gridColumn_Peso_Liquido_Direto";
            this.gridColumn_Peso_Liquido_Direto.Visible = true;
            this.gridColumn_Peso_Liquido_Direto.VisibleIndex = 15;
            this.gridColumn_Peso_Liquido_Direto.Width = 110;
            // 
            // gridColumn_Peso_Liquido_Filhos
            // 
            this.gridColumn_Peso_Liquido_Filhos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Filhos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Filhos.Caption = "Peso Líquido (Filhos)";
            this.gridColumn_Peso_Liquido_Filhos.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Filhos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Filhos.FieldName = "Peso_Liquido_Filhos";
            this.gridColumn_Peso_Liquido_Filhos.Name = "gridColumn_Peso_Liquido_Filhos";
            this.gridColumn_Peso_Liquido_Filhos.Visible = true;
            this.gridColumn_Peso_Liquido_Filhos.VisibleIndex = 16;
            this.gridColumn_Peso_Liquido_Filhos.Width = 110;
            // 
            // gridColumn_Peso_Liquido_Total
            // 
            this.gridColumn_Peso_Liquido_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Total.Caption = "Peso Líquido Total";
            this.gridColumn_Peso_Liquido_Total.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Total.FieldName = "Peso_Liquido_Total";
            this.gridColumn_Peso_Liquido_Total.Name = "gridColumn_Peso_Liquido_Total";
            this.gridColumn_Peso_Liquido_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido_Total", "{0:N3}")});
            this.gridColumn_Peso_Liquido_Total.Visible = true;
            this.gridColumn_Peso_Liquido_Total.VisibleIndex = 17;
            this.gridColumn_Peso_Liquido_Total.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Direto
            // 
            this.gridColumn_Peso_Bruto_Direto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Direto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Direto.Caption = "Peso Bruto (Direto)";
            this.gridColumn_Peso_Bruto_Direto.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Direto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Direto.FieldName = "Peso_Bruto_Direto";
            this.gridColumn_Peso_Bruto_Direto.Name = "gridColumn_Peso_Bruto_Direto";
            this.gridColumn_Peso_Bruto_Direto.Visible = true;
            this.gridColumn_Peso_Bruto_Direto.VisibleIndex = 18;
            this.gridColumn_Peso_Bruto_Direto.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Filhos
            // 
            this.gridColumn_Peso_Bruto_Filhos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Filhos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Filhos.Caption = "Peso Bruto (Filhos)";
            this.gridColumn_Peso_Bruto_Filhos.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Filhos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Filhos.FieldName = "Peso_Bruto_Filhos";
            this.gridColumn_Peso_Bruto_Filhos.Name = "gridColumn_Peso_Bruto_Filhos";
            this.gridColumn_Peso_Bruto_Filhos.Visible = true;
            this.gridColumn_Peso_Bruto_Filhos.VisibleIndex = 19;
            this.gridColumn_Peso_Bruto_Filhos.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Total
            // 
            this.gridColumn_Peso_Bruto_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Total.Caption = "Peso Bruto Total";
            this.gridColumn_Peso_Bruto_Total.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Total.FieldName = "Peso_Bruto_Total";
            this.gridColumn_Peso_Bruto_Total.Name = "gridColumn_Peso_Bruto_Total";
            this.gridColumn_Peso_Bruto_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Bruto_Total", "{0:N3}")});
            this.gridColumn_Peso_Bruto_Total.Visible = true;
            this.gridColumn_Peso_Bruto_Total.VisibleIndex = 20;
            this.gridColumn_Peso_Bruto_Total.Width = 110;
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Detalhes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(830, 527);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Detalhes
            // 
            resources.ApplyResources(this.layoutControlGroup_Detalhes, "layoutControlGroup_Detalhes");
            this.layoutControlGroup_Detalhes.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup_Detalhes.AppearanceGroup.Font")));
            this.layoutControlGroup_Detalhes.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Detalhes.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup_Detalhes.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup_Detalhes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup_Detalhes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Detalhes.Name = "layoutControlGroup_Detalhes";
            this.layoutControlGroup_Detalhes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Detalhes.Size = new System.Drawing.Size(830, 527);
            // 
            // layoutControlItem1
            // 
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Control = this.ribbonControl_Itens;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 37);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(824, 37);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.gridControl_Detalhes;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(824, 463);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // uscFicha_Tecnica_Estrutura_Itens
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscFicha_Tecnica_Estrutura_Itens";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Detalhes;
        /// <summary>
        /// Hosts the add, delete, import, sort, detail and cost-log buttons, and gains the grid
        /// layout functions in Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Itens;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Itens_Adicionar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Its DataSource is the DataTable bound by CALTARIX_Carregar, or null.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Detalhes;
        /// <summary>
        /// The code reads cells from this view by field name, so renaming a column's FieldName
        /// breaks those reads.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Bound to prmi_qty. Shown with eight decimals, editable, and a factor in both
        /// weight-total expressions.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Bound to prod_buy__pric, the second of the two editable columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        /// <summary>
        /// Bound to prmi_pkey, the key used by Gerenciar_Ribbon, the quantity save and
        /// CALTARIX_Informar_Pesos.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        /// <summary>
        /// Bound to prmi_prod_fkey, the component product key used by the cost log, the detail
        /// form, the cost save and delete.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem_Importar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_De_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Itens_Excluir;
        private DevExpress.XtraBars.BarSubItem barSubItem_Ordenar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Code_Asc;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Code_Desc;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Descricao_Asc;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ordem_Descricao_Desc;
        /// <summary>
        /// Bound to Pai_Prod_Pkey, read per row by delete to name the parent product.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        /// <summary>
        /// Bound to Pai_Prmo_Pkey, read per row by delete to name the parent header.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraBars.BarSubItem barSubItem_Avancado;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exibir_Log_Custo_Reposicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        /// <summary>
        /// The weight columns bind to the columns CALTARIX_Carregar adds to the table, not to
        /// anything the stored procedure returns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Direto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Filhos;
        /// <summary>
        /// Sums Peso_Liquido_Total in the footer with three decimals.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Liquido_Total;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Direto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Filhos;
        /// <summary>
        /// Sums Peso_Bruto_Total in the footer with three decimals.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Peso_Bruto_Total;

        #endregion
    }
}
