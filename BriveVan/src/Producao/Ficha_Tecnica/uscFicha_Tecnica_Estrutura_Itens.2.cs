/*
 * Shows the component items of one technical sheet (ficha técnica) in an editable grid and writes
 * every change straight to the database. The host sets the Selecionado_* keys and calls
 * CALTARIX_Carregar, which fills the grid from a stored procedure. Ribbon buttons add, import,
 * delete and reorder items, and grid events save quantity and replacement-cost edits. Add, import
 * and reorder first pick the sheet key: the offline key when set, else the online key. If neither
 * is set, add and import create a new sheet and link it to the product (ONLINE) or to the selected
 * item (OFFLINE). After those writes the control raises CALTARIX_Mudou_Estrutura so the host can
 * rebuild its tree and reload this grid.
 */
using CALTARIX;
using CALTARIX.DB.Schemas.BriveVan;
using CALTARIX.DB.Schemas.Enum;
using CALTARIX.Diversos;
using CALTARIX.Extensions;
using CALTARIX.Global;
using CALTARIX.Utilizacao;
using BriveVan._Util.Seguranca;
using BriveVan.Cadastros.Produto;
using BriveVan.Cadastros.Produto.OLAP;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Atmos.Empresa.Gerencimento_Produto;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Interfaces;
using BriveVan.Objetos.Logistica.Produto.Busca;
using BriveVan.Objetos.Logistica.Produto.Importacao;
using BriveVan.Objetos.Usuarios.Portais;
using BriveVan.Producao.Ficha_Tecnica.Importar_Estrutura;
using BriveVan.Negocios.Producao.Estrutura;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Negocios.Producao.Estrutura.Estrutura;

namespace BriveVan.Producao.Ficha_Tecnica
{
    public partial class uscFicha_Tecnica_Estrutura_Itens : UserControl
    {
        #region ENUM
        /// <summary>
        /// Sort orders accepted by Ordenar; each value maps to exactly one Ordenar_Itens_* method
        /// of Estrutura.
        /// </summary>
        public enum eOrdenarPor
        {
            Codigo_Asc,
            Codigo_Desc,
            Descricao_Asc,
            Descricao_Desc
        }
        #endregion
        #region EVENTOS
        /// <summary>
        /// Raised after a successful add, import or delete, and after every reorder; inline cell
        /// edits never raise it, so a listener refreshing the tree does not see quantity or cost
        /// edits.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Mudou_Estrutura;
        #endregion

        #region ATRIBUTOS

        #region DIREITOS DE RESTRIÇÃO
        /// <summary>
        /// Cached result of the structure-edit right; it is only stored as true, so once granted it
        /// holds for the life of the control, while a denial is checked again on the next attempt.
        /// </summary>
        private bool myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = false;
        /// <summary>
        /// Cached result of the replacement-cost edit right; same caching rule as the structure
        /// flag, and it is only evaluated after the structure right is granted.
        /// </summary>
        private bool myDRTV_FT_EDITAR_CRA_Habilitada = false;
        #endregion

        /// <summary>
        /// Mode used by add and import; while it stays Modo_Indefinido those handlers work as
        /// ONLINE and, after their first successful commit, store the mode they used here so later
        /// operations keep it.
        /// </summary>
        public Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT myModo_Ficha_Tecnica = Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido;

        /// <summary>
        /// prmo_pkey que está aberta no formulario correspondente (ONLINE)
        /// </summary>
        public string Selecionado_Prmo_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// prmo_pkey que está aberta no formulario correspondente (OFFLINE)
        /// </summary>
        public string Selecionado_Prmo_Offline_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// prod_pkey cuja Ficha Técnica está selecionado
        /// </summary>
        public string Selecionado_Prod_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Código do produto cuja Ficha Técnica está selecionada
        /// </summary>
        public string Selecionado_Prod_Codigo { get; set; } = string.Empty;
        /// <summary>
        /// Descrição do produto cuja Ficha Técnica está selecionada
        /// </summary>
        public string Selecionado_Prod_Descricao { get; set; } = string.Empty;
        /// <summary>
        /// prmi_pkey que está selecionado no grid e está aberta no formulario correspondente
        /// </summary>
        public string Selecionado_Prmi_Pkey { get; set; } = string.Empty;
        #endregion

        #region CONTRUTOR
        /// <summary>
        /// Handlers are wired after InitializeComponent because the ribbon items and grid view they
        /// attach to are created there; Inicializar_Componentes runs first so the grid is
        /// configured before any event can fire.
        /// </summary>
        public uscFicha_Tecnica_Estrutura_Itens()
        {
            InitializeComponent();
            Inicializar_Componentes();

            barButtonItem_Itens_Adicionar.ItemClick += BarButtonItem_Itens_Adicionar_ItemClick;
            barButtonItem_Itens_Excluir.ItemClick += BarButtonItem_Itens_Excluir_ItemClick;
            barButtonItem_Importar_De_Produto.ItemClick += BarButtonItem_Importar_De_Produto_ItemClick;

            // Each sort entry only selects the order; key resolution, the database write and the
            // refresh event all happen inside Ordenar.
            barButtonItem_Ordem_Code_Asc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Codigo_Asc); };
            barButtonItem_Ordem_Code_Desc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Codigo_Desc); };
            barButtonItem_Ordem_Descricao_Asc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Descricao_Asc); };
            barButtonItem_Ordem_Descricao_Desc.ItemClick += (s, e) => { Ordenar(eOrdenarPor.Descricao_Desc); };
            barButtonItem_Exibir_Log_Custo_Reposicao.ItemClick += (s, e) =>
            {
                // A negative row handle means no data row is focused (for example an empty grid),
                // so the button does nothing.
                if (gridView_Detalhes.FocusedRowHandle < 0) return;
                frmCadastro_Produto_Log_Custo frmCustoReposicao = new frmCadastro_Produto_Log_Custo();
                // The cost log belongs to the component product, so the product key prmi_prod_fkey
                // is passed rather than the item key prmi_pkey.
                frmCustoReposicao.Prod_Pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_prod_fkey").ToString();
                frmCustoReposicao.ShowDialog();
                frmCustoReposicao.Dispose();
            };
            barButtonItem_Detalhar.ItemClick += (s, e) =>
            {
                if (gridView_Detalhes.FocusedRowHandle < 0) return;
                // The busy indicator only covers loading the product; it is released before
                // ShowDialog so the modal form is not shown in the busy state. The value returned
                // by Carregar is discarded.
                Util.Trabalho.Iniciar(true);
                frmCad_Produto _frmCad_Produto = new frmCad_Produto();
                _ = _frmCad_Produto.Carregar(gridView_Detalhes.GetFocusedRowCellValue("prmi_prod_fkey").ToString());
                Util.Trabalho.Descansar();
                _frmCad_Produto.ShowDialog();
            };

            // Focus, selection and filter changes can all change which rows are selected, so each
            // one re-evaluates whether the delete button is enabled.
            gridView_Detalhes.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Detalhes.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Detalhes.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            // Inline editing runs in three stages: ShowingEditor blocks the editor when rights are
            // missing, ValidatingEditor rejects bad values, and CellValueChanged saves the
            // accepted value.
            gridView_Detalhes.CellValueChanged += GridView_Detalhes_CellValueChanged;
            gridView_Detalhes.ShowingEditor += GridView_Detalhes_ShowingEditor;
            gridView_Detalhes.ValidatingEditor += GridView_Detalhes_ValidatingEditor;
        }

        /// <summary>
        /// Only the cost and quantity columns are checked. TryParse leaves the value at 0 when
        /// parsing fails, so text that is not a number counts as 0. Examples: cost -1 is rejected
        /// and cost 0 is accepted; quantity 0 or -2 is rejected and 0.5 is accepted.
        /// </summary>
        private void GridView_Detalhes_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null) return;

            // The column is read from the focused column, not from the event args, so the check
            // applies to the cell being edited in the focused row.
            string profs = gridView.FocusedColumn.FieldName;
            if (profs == "prod_buy__pric") // CRA - Custo de Reposição Atual
            {
                decimal dValor;
                _ = decimal.TryParse(e.Value.ToString(), out dValor);
                if (dValor < 0)
                {
                    e.ErrorText = "Valor inválido (quantidade deve ser maior ou igual a zero)"; // mensagem de erro
                    e.Valid = false; // marcando como inválido 
                }
            }
            else if (profs == "prmi_qty") // Quantidade
            {
                decimal dValor;
                _ = decimal.TryParse(e.Value.ToString(), out dValor);
                if (dValor <= 0)
                {
                    e.ErrorText = "Valor inválido (quantidade deve ser maior que zero)"; // mensagem de erro
                    e.Valid = false; // marcando como inválido 
                }
            }
        }

        /// <summary>
        /// Decides whether the in-cell editor may open; cancelling here stops the edit before the
        /// user can type. Which columns are editable at all is set in Inicializar_Componentes.
        /// </summary>
        private void GridView_Detalhes_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null) return;

            int iRow = gridView.FocusedRowHandle;
            string sCampo = gridView.FocusedColumn.FieldName;

            if (sCampo == "prod_buy__pric") // CRA - Custo de Reposição Atual
            {
                // Editing the cost needs both rights, because _Verificar_Direitos_Alteracao_CRA
                // first requires the structure-edit right.
                if (!_Verificar_Direitos_Alteracao_CRA()) e.Cancel = true;
            }
            else if (sCampo == "prmi_qty") // "Quantidade"
            {
                // Editing the quantity only needs the structure-edit right.
                if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica()) e.Cancel = true;
            }
        }

        /// <summary>
        /// Saves each accepted edit at once on its own connection, with no transaction. A cost edit
        /// updates the component product through prmi_prod_fkey. A quantity edit updates the
        /// structure item through prmi_pkey. When saving fails the error is reported, and nothing
        /// here puts the old value back in the grid cell.
        /// </summary>
        private void GridView_Detalhes_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "prod_buy__pric") // CRA - Custo de Reposição Atual
            {
                Util.Trabalho.Iniciar(true);
                // Values are read from the focused row, which is the row whose cell was just
                // edited.
                string sProduto_Pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_prod_fkey").ToString();
                CALTARIX.ConexaoSqlClient _conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.Util.Logon.String_Conexao);
                try
                {
                    BriveVan.Objetos.clsProduto prod = new BriveVan.Objetos.clsProduto(BriveVan.Global.Util.Sessao.Sessao_Atual, _conexao);
                    prod.Pkey = sProduto_Pkey;
                    // altera o valor na tabela de produto e registra log
                    prod.Atualizar_Custo_Reposicao(Convert.ToDecimal(e.Value), $"{this.GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", "Edição Direta no Grid de Itens", BriveVan.Global.GlobalUtil.Compilacao);
                    _conexao.Fechar();
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                _conexao.Fechar();
                Util.Trabalho.Descansar();
            }
            else if (e.Column.FieldName == "prmi_qty") // Quantidade
            {
                Util.Trabalho.Iniciar(true);
                string sIte_Mount_Pkey = gridView_Detalhes.GetFocusedRowCellValue("prmi_pkey").ToString();
                CALTARIX.ConexaoSqlClient _conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.Util.Logon.String_Conexao);
                try
                {
                    BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item mItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, _conexao);
                    mItem.ID = sIte_Mount_Pkey;
                    // The quantity is only changed when the item loads; if Carregar returns false,
                    // nothing is saved and no message is shown.
                    if (mItem.Carregar())
                    {
                        // The loaded item is wrapped in the business object, which applies the new
                        // quantity together with the origin text passed to Alterar_Quantidade.
                        BriveVan.Negocios.Producao.Estrutura.Estrutura_Item mEstrutura_Item = new BriveVan.Negocios.Producao.Estrutura.Estrutura_Item(Global.Util.Sessao.Sessao_Atual, _conexao, mItem);
                        mEstrutura_Item.Alterar_Quantidade(Convert.ToDecimal(e.Value), $"Via Tela de Ficha Técnica");
                    }
                    _conexao.Fechar();
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                _conexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// The order is stored through Estrutura, not applied to the grid; the grid's own sorting
        /// is off, so the new order appears once the host reloads after the event. When no sheet
        /// key is set, the method returns before touching the database or raising the event.
        /// </summary>
        private void Ordenar(uscFicha_Tecnica_Estrutura_Itens.eOrdenarPor ordenarPor)
        {
            string PRMO_PKEY = string.Empty;
            // An all-zero GUID in the offline key is treated like an empty key, so the online key
            // is used instead.
            if (!Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace() && Selecionado_Prmo_Offline_Pkey != "00000000-0000-0000-0000-000000000000") PRMO_PKEY = Selecionado_Prmo_Offline_Pkey;
            else if (!Selecionado_Prmo_Pkey.IsNullOrWhiteSpace()) PRMO_PKEY = Selecionado_Prmo_Pkey;
            if (PRMO_PKEY.IsNullOrWhiteSpace()) return;
            // The busy state is released before the event is raised, so the host's refresh runs
            // with the control idle.
            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient _conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Negocios.Producao.Estrutura.Estrutura _mEstrutura = new Negocios.Producao.Estrutura.Estrutura(Util.Sessao.Sessao_Atual, _conexao, new Objetos.clsProduto_Ficha_Tecnica() { ID = PRMO_PKEY });
            if (ordenarPor == eOrdenarPor.Codigo_Asc) _mEstrutura.Ordenar_Itens_Codigo_Asc();
            else if (ordenarPor == eOrdenarPor.Codigo_Desc) _mEstrutura.Ordenar_Itens_Codigo_Desc();
            else if (ordenarPor == eOrdenarPor.Descricao_Asc) _mEstrutura.Ordenar_Itens_Descricao_Asc();
            else if (ordenarPor == eOrdenarPor.Descricao_Desc) _mEstrutura.Ordenar_Itens_Descricao_Desc();
            _conexao.Fechar();
            this.CALTARIX_Trabalho_Descansar();
            // evento de atualizar arvore
            CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// Enables delete only when CALTARIX_Pegar_Chaves returns at least one prmi_pkey. If
        /// anything throws, for example because the grid has no data source, the button is
        /// disabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> LStCampos = gridView_Detalhes.CALTARIX_Pegar_Chaves("prmi_pkey");
                ribbonControl_Itens.CALTARIX_FindBarButtonItemByName("barButtonItem_Itens_Excluir").Enabled = (LStCampos.Count > 0);
            }
            catch
            {
                ribbonControl_Itens.CALTARIX_FindBarButtonItemByName("barButtonItem_Itens_Excluir").Enabled = false;
            }
        }
        #endregion

        #region INICIALIZAÇÃO
        /// <summary>
        /// Carregas os componentes de objetos que não são setados pela interface gráfica
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Editable grid with checkbox selection, which lets delete act on several rows at
            // once, and a footer for the column summaries set in the designer.
            ExtGridView.GridView_Atributos eAtributo = new()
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
            gridView_Detalhes.CALTARIX_Ajustar_UI(eAtributo);
            // User sorting is off so the rows keep the order the data source returns, which is the
            // order Ordenar stores.
            gridView_Detalhes.OptionsCustomization.AllowSort = false;
            // Only quantity and replacement cost can be edited in the grid; the edit handlers only
            // deal with these two columns.
            gridView_Detalhes.CALTARIX_Definir_Campos_Editaveis("prmi_qty", "prod_buy__pric");
            // The group caption is a format string; "N/A" fills it until CALTARIX_Carregar
            // supplies a description.
            layoutControlGroup_Detalhes.Text = String.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_layoutControlGroup_Detalhes, "N/A");
        }

        /// <summary>
        /// Esvazia o grid
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Clears every selection key so that Ordenar returns early and no old sheet is
            // targeted. The mode and the cached rights flags are not reset.
            Selecionado_Prmo_Pkey = string.Empty;
            Selecionado_Prmo_Offline_Pkey = string.Empty;
            Selecionado_Prod_Pkey = string.Empty;
            Selecionado_Prod_Codigo = string.Empty;
            Selecionado_Prod_Descricao = string.Empty;
            Selecionado_Prmi_Pkey = string.Empty;
            // With no data source, Gerenciar_Ribbon below disables the delete button.
            gridControl_Detalhes.DataSource = null;
            layoutControlGroup_Detalhes.Text = String.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_layoutControlGroup_Detalhes, "N/A");
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Carrega o grid
        /// </summary>
        public void CALTARIX_Carregar(string sPai_Prmo_Pkey, string sPai_Prod_Pkey, string sDetalhe)
        {
            // The grid is emptied before the key check, so a blank key still leaves an empty grid
            // with the new caption. This method does not set the Selecionado_* keys; the host must
            // set them separately.
            gridControl_Detalhes.DataSource = null;
            layoutControlGroup_Detalhes.Text = String.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_layoutControlGroup_Detalhes, sDetalhe);
            // Tag keeps the parent description for the add dialog, which reads it through
            // Tag.ToString(), so Carregar must run at least once before Adicionar is used.
            layoutControlGroup_Detalhes.Tag = sDetalhe;
            // A blank sheet key means the parent has no sheet yet, so the grid stays empty.
            if (string.IsNullOrWhiteSpace(sPai_Prmo_Pkey)) return;

            ConexaoSqlClient _conexao = new ConexaoSqlClient(BriveVan.Global.Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_uscFicha_Tecnica_Estrutura_Atualizar_Grid_Detalhes");
            // The sheet key must be a valid GUID string; Guid.Parse throws for any other text,
            // including an all-blank value that got past the check above.
            sp.Adicionar_Parametro("@prmi_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPai_Prmo_Pkey), false);
            sp.Adicionar_Parametro("@pai_prod_pkey", SqlDbType.Char, sPai_Prod_Pkey, false);
            _conexao.Carregar_Stored_Procedure(sp);
            // Only the first table returned by the procedure is bound; its columns must match the
            // FieldName values used by the grid columns.
            gridControl_Detalhes.DataSource = sp.Retorno_DataSet.Tables[0];
            _conexao.Fechar();
            Gerenciar_Ribbon();
        }
        #endregion

        #region VERIFICAÇÃO DE DIREITO
        /// <summary>
        /// Asks clsRestricoes to validate the right DRTV_FT_ALTERAR_ESTRUTURA, passing the class
        /// and method as origin and an event text. The answer is cached only when the right is
        /// granted.
        /// </summary>
        private bool _Verificar_Direitos_Alteracao_Ficha_Tecnica()
        {
            if (!myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada)
            {
                string sEvento = "Modo de Edição habilitado na Tela de Ficha Técnica";
                clsRestricoes mRestricoes = new clsRestricoes();
                mRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_ALTERAR_ESTRUTURA");
                myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada = mRestricoes.Validar($"{string.Empty}", $"{string.Empty}", $"{this.GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", $"{sEvento}");
            }
            return myDRTV_FT_ALTERAR_ESTRUTURA_Habilitada;
        }
        /// <summary>
        /// The cost right is only validated after the structure right is granted; when the
        /// structure right is denied, this returns false without checking DRTV_FT_EDITAR_CRA.
        /// </summary>
        private bool _Verificar_Direitos_Alteracao_CRA()
        {
            if (!myDRTV_FT_EDITAR_CRA_Habilitada)
            {
                if (_Verificar_Direitos_Alteracao_Ficha_Tecnica()) // precisa ter o direito de alterar a estrutura antes de verificar este
                {
                    string sEvento = "Modo de Edição do Custo de Reposição Atual habilitado na Tela de Ficha Técnica";
                    clsRestricoes mRestricoes = new clsRestricoes();
                    mRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FT_EDITAR_CRA");
                    myDRTV_FT_EDITAR_CRA_Habilitada = mRestricoes.Validar($"{string.Empty}", $"{string.Empty}", $"{this.GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", $"{sEvento}");
                }
            }
            return myDRTV_FT_EDITAR_CRA_Habilitada;
        }
        #endregion

        #region EVENTO DE USUÁRIO

        /// <summary>
        /// BarButtonItem_Itens_Adicionar_ItemClick 
        /// (OFFLINE)
        ///            Se ainda não houver ficha técnica aberta, cria uma e a vincula ao item selecionado
        /// (ONLINE)
        ///            Se ainda não houver ficha técnica aberta, cria uma e a vincula ao produto;
        ///            depois salva o item diretamente nela (PRMI_PROD_FKEY)
        /// </summary>
        private void BarButtonItem_Itens_Adicionar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Adds one component to the current sheet, creating and linking a sheet first if none
            // is open. The duplicate check and the insert run in the same transaction as that
            // creation, so rolling back also removes a sheet created for the attempt.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica()) return;
            Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT MODO_Ficha_Tecnica = myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido ? Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE : myModo_Ficha_Tecnica;
            frmFicha_Tecnica_Adicionar _frmFicha_Tecnica_Adicionar = new frmFicha_Tecnica_Adicionar();
            _frmFicha_Tecnica_Adicionar.Descricao_Produto_Pai = layoutControlGroup_Detalhes.Tag.ToString();
            if (_frmFicha_Tecnica_Adicionar.ShowDialog() == DialogResult.OK)
            {
                // A product cannot be added to its own sheet; only this direct self-reference is
                // checked here.
                if (_frmFicha_Tecnica_Adicionar.Produto.Pkey == Selecionado_Prod_Pkey)
                {
                    Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG01);
                    _frmFicha_Tecnica_Adicionar.Dispose();
                    return;
                }
                ConexaoSqlClient _conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsProduto _mProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, _conexao);
                _mProduto.Pkey = _frmFicha_Tecnica_Adicionar.Produto.Pkey;
                // When the chosen product fails to load, nothing is written, but the connection is
                // still closed and the change event is still raised.
                if (_mProduto.Carregar())
                {
                    // Inactive products are refused before the transaction starts, so nothing
                    // needs rolling back.
                    if (!_mProduto.Ativo)
                    {
                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG02);
                        return;
                    }
                    // Everything from here to the commit shares one transaction, so a duplicate
                    // found below also undoes a sheet just created.
                    _conexao.Transacao_Begin();
                    string PRMO_PKEY = string.Empty;
                    // Same key order as Ordenar: a non-empty offline key that is not the all-zero
                    // GUID wins, then the online key; only when both are missing is a new sheet
                    // created.
                    if (!Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace() && Selecionado_Prmo_Offline_Pkey != "00000000-0000-0000-0000-000000000000")
                    {
                        // item ou kit offline aberto no parent
                        PRMO_PKEY = Selecionado_Prmo_Offline_Pkey;
                    }
                    else if (!Selecionado_Prmo_Pkey.IsNullOrWhiteSpace())
                    {
                        // item de componente online aberto no parent
                        PRMO_PKEY = Selecionado_Prmo_Pkey;
                    }
                    else
                    {
                        // Criar registro de FT
                        Objetos.clsProduto_Ficha_Tecnica _mFicha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, _conexao);
                        // The new sheet is created unblocked and not marked phantom; its ID is
                        // only read after Inserir.
                        _mFicha_Tecnica.Bloqueado = false;
                        _mFicha_Tecnica.Fantasma = false;
                        _mFicha_Tecnica.Inserir();

                        PRMO_PKEY = _mFicha_Tecnica.ID;
                        // ONLINE links the new sheet to the parent product; OFFLINE links it to
                        // the structure item in Selecionado_Prmi_Pkey, so that key must be set
                        // when working offline.
                        if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE) // Criar registro item dentro de um kit, seta FT no item do kit
                        {
                            BriveVan.Objetos.clsProduto _mProduto_Pai = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, _conexao);
                            _mProduto_Pai.Pkey = Selecionado_Prod_Pkey;
                            _mProduto_Pai.Atualizar_Ficha_Tecnica(_mFicha_Tecnica);
                        }
                        else if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.OFFLINE)
                        {
                            // Criar registro componentes da FT do componente, atualiza o PRMI_PRMO_FKEY do item
                            BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item _mItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, _conexao);
                            _mItem.ID = Selecionado_Prmi_Pkey;
                            _mItem.Atualizar_Ficha_Tecnica_Offline(_mFicha_Tecnica);
                        }
                        else
                        {
                            // Any other mode value cancels the whole transaction and reports an
                            // error.
                            _conexao.Transacao_Rollback();
                            Util.Erros.Processar_Erro(new Exception("A ficha técnica encontra-se em modo indefinido (nem ONLINE nem OFFLINE), impedindo continuidade"));
                            return;
                        }
                    }
                    // Verifica se o item já foi adicionado
                    int iQtd = Convert.ToInt32(_conexao.Pegar_Campo($@"SELECT COUNT(0) AS TOTAL FROM Product_Mount_Iten WHERE prmi_prmo_fkey = '{PRMO_PKEY?.Replace("'", "''")}' AND prmi_prod_fkey = '{_mProduto.Pkey?.Replace("'", "''")}'"));
                    if (iQtd > 0)
                    {
                        _conexao.Transacao_Rollback();
                        Util.Mensagem.Exibir_Aviso(string.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG03, _mProduto.Codigo));
                        return;
                    }

                    // Criar itens da FT
                    if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE)
                    {
                        // Salva o item no produto. O pai não precisa ser atualizado como online ou offline.
                        BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item _mItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, _conexao);
                        // The item points to the sheet by ID only; the object needs no other
                        // fields loaded to insert the item.
                        _mItem.Produto_Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica() { ID = PRMO_PKEY };
                        _mItem.Quantidade = _frmFicha_Tecnica_Adicionar.Quantidade;
                        _mItem.Produto = _mProduto;
                        _mItem.Inserir();
                        string sAcao = string.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG04, _mProduto.Codigo, _mProduto.Descricao, _frmFicha_Tecnica_Adicionar.Quantidade);
                        // The audit event is recorded under the parent product (code and key) and
                        // lists the added component's code, description and quantity.
                        Util.Seguranca.Registrar_Evento(_conexao, eEventos.Ficha_Tecnica_Adicionar_Item, "uscFicha_Tecnica_Estrutura_Itens.BarButtonItem_Itens_Adicionar_ItemClick", Selecionado_Prod_Codigo, Selecionado_Prod_Pkey, sAcao, null, new KeyValuePair<string, string>("Código", _mProduto.Codigo), new KeyValuePair<string, string>("Descrição", _mProduto.Descricao), new KeyValuePair<string, string>("Quantidade", _mItem.Quantidade.ToString()));
                    }
                    _conexao.Transacao_Commit();
                    // The mode is stored only after the commit succeeds, so a failed first attempt
                    // leaves the mode undefined.
                    if (myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido) myModo_Ficha_Tecnica = MODO_Ficha_Tecnica;
                }
                _conexao.Fechar();
                // evento de atualizar arvore
                CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());
            }
            // On the OK path the dialog is disposed here once the add attempt has finished.
            _frmFicha_Tecnica_Adicionar.Dispose();
            return;
        }

        /// <summary>
        /// (OFFLINE)
        ///            Verifica se a o pai aberto na tela é um kit ou produto 
        ///                se for pai o kit, salva ela primeira e depois salva estruturas e itens
        ///                se for pai um produto (filho), salva ele primeiro (pai do kit), depois salva suas estruturas e itens
        /// (ONLINE)
        ///            Verifica se a o pai aberto na tela é um kit ou produto 
        ///                se for pai o kit, salva suas estruturas e itens diretamente nele (PRMI_PROD_FKEY)
        ///                se for pai um produto (filho), salva ele primeiro (pai do kit), depois salva suas estruturas e itens (filhos do filho)
        /// </summary>
        private void BarButtonItem_Importar_De_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the structure of another product into the current sheet. Sheet resolution and
            // creation match the add button, and the copy runs in the same transaction, so a
            // failed copy also removes a newly created sheet.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica()) return;
            frmImportar_Estrutura _frmImportar_Estrutura = new();
            if (_frmImportar_Estrutura.ShowDialog() == DialogResult.OK)
            {
                // Importing a product into itself is skipped without a message; only the dialog is
                // disposed.
                if (_frmImportar_Estrutura.Produto.Pkey == Selecionado_Prod_Pkey)
                {
                    _frmImportar_Estrutura.Dispose();
                    // cancela criação de estruturas e itens idênticos
                }
                else
                {
                    BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
                    Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT MODO_Ficha_Tecnica = myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido ? Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE : myModo_Ficha_Tecnica;
                    ConexaoSqlClient _conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    _conexao.Transacao_Begin();
                    // Cria ficha de produto, kit ou item de kit (APENAS)
                    BriveVan.Objetos.clsProduto_Ficha_Tecnica _mFicha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, _conexao);
                    // An existing sheet is loaded so the copy has its full data; only when both
                    // keys are empty is a new sheet inserted and linked.
                    if (!Selecionado_Prmo_Offline_Pkey.IsNullOrWhiteSpace() && Selecionado_Prmo_Offline_Pkey != "00000000-0000-0000-0000-000000000000")
                    {
                        _mFicha_Tecnica.ID = Selecionado_Prmo_Offline_Pkey;
                        _mFicha_Tecnica.Carregar();
                        // PASSO 1 - PRODUTO--->KIT (Criado anteriormente)
                    }
                    else if (!Selecionado_Prmo_Pkey.IsNullOrWhiteSpace())
                    {
                        _mFicha_Tecnica.ID = Selecionado_Prmo_Pkey;
                        _mFicha_Tecnica.Carregar();
                        // PASSO 3 - KIT-->ITEM
                    }
                    else
                    {
                        // Cria e atualiza o PROD_PRMO_FKEY no produto
                        _mFicha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, _conexao);
                        _mFicha_Tecnica.Bloqueado = false;
                        _mFicha_Tecnica.Fantasma = false;
                        _mFicha_Tecnica.Inserir();
                       
                        if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE) // Criar registro item dentro de um kit, seta FT no item do kit
                        {
                            BriveVan.Objetos.clsProduto _mProduto_Pai = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, _conexao);
                            _mProduto_Pai.Pkey = Selecionado_Prod_Pkey;
                            _mProduto_Pai.Atualizar_Ficha_Tecnica(_mFicha_Tecnica);
                        }
                        else if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.OFFLINE)
                        {
                            // Criar registro componentes da FT do componente, atualiza o PRMI_PRMO_FKEY do item
                            BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item _mItem = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, _conexao);
                            _mItem.ID = Selecionado_Prmi_Pkey;
                            _mItem.Atualizar_Ficha_Tecnica_Offline(_mFicha_Tecnica);
                        }
                        else
                        {
                            _conexao.Transacao_Rollback();
                            Util.Erros.Processar_Erro(new Exception("A ficha técnica encontra-se em modo indefinido (nem ONLINE nem OFFLINE), impedindo continuidade"));
                            return;
                        }
                    }
                    // Copy options come from the dialog; Padrao_de_Codigo is only replaced when
                    // the dialog supplies one, otherwise the parameter object keeps its own
                    // default.
                    Importar_Estrutura_Params _Par = new();
                    _Par.Metodo = _frmImportar_Estrutura.Metodo_Importacao;
                    _Par.Novo_Fabricante = _frmImportar_Estrutura.Novo_Fabricante;
                    _Par.Novo_Tipo_Produto = _frmImportar_Estrutura.Novo_Tipo_Produto;
                    if (_frmImportar_Estrutura.Padrao_de_Codigo != null) _Par.Padrao_de_Codigo = _frmImportar_Estrutura.Padrao_de_Codigo;
                    _Par.Nova_Descricao_Termo_Localizar = _frmImportar_Estrutura.Nova_Descricao_Termo_Localizar;
                    _Par.Nova_Descricao_Termo_Substituir = _frmImportar_Estrutura.Nova_Descricao_Termo_Substituir;
                    // The replicate methods return their failure as an exception object instead of
                    // throwing it; null means the copy succeeded.
                    System.Exception? exReplicarImportar = null; // captura resultado de BriveVan.Negocios.Producao.Estrutura.Estrutura.Replicar_e_Importar_Estrutura()
                    if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.ONLINE)
                    {
                        BriveVan.Negocios.Producao.Estrutura.Estrutura mEstrutura = new (Util.Sessao.Sessao_Atual, _conexao, _mFicha_Tecnica);
                        // When the parent product itself should also be included, the source
                        // product is passed as the third argument; otherwise null is passed and
                        // only the source sheet's items are copied.
                        if (_frmImportar_Estrutura.Replicar_Incluindo_Produto_Pai)
                        {// PASSO 1 - PRODUTO--->KIT (Criado anteriormente)
                         // PASSO 2 - PRODUTO_ORIGINAL-->PARENT_ALIAS| EXECUTADO EM CASO DE INCLUSÃO DO PRODUTO PAI DENTRO DO KIT |
                         // PASSO 3 - KIT-->ITEM | EXECUTADO EM CASO DE INCLUSÃO DO PRODUTO PAI DENTRO DO KIT |
                            exReplicarImportar = mEstrutura.Replicar_e_Importar_Estrutura_Online(_frmImportar_Estrutura.Produto.Ficha_Tecnica, _Par, _frmImportar_Estrutura.Produto);
                        }
                        else
                        {
                            // PASSO 3 - KIT-->ITEM
                            exReplicarImportar = mEstrutura.Replicar_e_Importar_Estrutura_Online(_frmImportar_Estrutura.Produto.Ficha_Tecnica, _Par, null);
                        }
                    }
                    else if (MODO_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.OFFLINE)
                    {
                        Negocios.Producao.Estrutura.Estrutura mEstrutura = new (Util.Sessao.Sessao_Atual, _conexao, _mFicha_Tecnica);
                        if (_frmImportar_Estrutura.Replicar_Incluindo_Produto_Pai)
                        {
                            // PASSO 1 - PRODUTO--->KIT (Criado anteriormente)
                            // PASSO 2 - PRODUTO_ORIGINAL-->PARENT_ALIAS| EXECUTADO EM CASO DE INCLUSÃO DO PRODUTO PAI DENTRO DO KIT |
                            // PASSO 3 - KIT-->ITEM | EXECUTADO EM CASO DE INCLUSÃO DO PRODUTO PAI DENTRO DO KIT |
                            exReplicarImportar = mEstrutura.Replicar_e_Importar_Estrutura_Offline(_frmImportar_Estrutura.Produto.Ficha_Tecnica, _Par, _frmImportar_Estrutura.Produto);
                        }
                        else
                        {
                            // PASSO 3 - KIT-->ITEM
                            exReplicarImportar = mEstrutura.Replicar_e_Importar_Estrutura_Offline(_frmImportar_Estrutura.Produto.Ficha_Tecnica, _Par, null);
                        }
                    }
                    // On failure everything in the transaction is rolled back, including a sheet
                    // created above, and the busy state is released before the error is shown.
                    if (exReplicarImportar != null)
                    {
                        _conexao.Transacao_Rollback();
                        _conexao.Fechar();
                        BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                        Util.Erros.Processar_Erro(exReplicarImportar);
                    }
                    else
                    {
                        _conexao.Transacao_Commit();
                        _conexao.Fechar();
                        // As with the add button, an undefined mode is fixed to the mode used, and
                        // only after a successful commit.
                        if (myModo_Ficha_Tecnica == Objetos.clsProduto_Ficha_Tecnica_Item.eModo_FT.Modo_Indefinido) myModo_Ficha_Tecnica = MODO_Ficha_Tecnica;
                        // evento de atualizar arvore
                        CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());
                        BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                    }
                }
            }
        }
        #endregion

        #region EVENTO DE SISTEMA
        /// <summary>
        /// BarButtonItem_Itens_Excluir_ItemClick
        /// (OFFLINE)
        ///            Verifica se o que está sendo deletado é item de ficha técnica de ONLINE ou OFFLINE      
        /// (ONLINE)
        ///            Deleta o item diretamente.
        /// </summary>
        private void BarButtonItem_Itens_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletes every row returned by CALTARIX_Pegar_RowHandles after one confirmation. All
            // rows share one transaction, so either every item is removed or none is.
            if (!_Verificar_Direitos_Alteracao_Ficha_Tecnica()) return;
            List<int> LRowHAndles = gridView_Detalhes.CALTARIX_Pegar_RowHandles();
            if (LRowHAndles.Count == 0) return;
            string sMensagem;
            // One row gives a message with its code and description; several rows give a message
            // with only their count.
            if (LRowHAndles.Count == 1) sMensagem = string.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG05, gridView_Detalhes.GetRowCellValue(LRowHAndles[0], "prod_bar__code"), gridView_Detalhes.GetRowCellValue(LRowHAndles[0], "prod_desc"));
            else sMensagem = string.Format(BriveVan.Idiomas.Mensagens_Telas.uscFicha_Tecnica_Estrutura_Itens_MSG06, LRowHAndles.Count);
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) == DialogResult.No) return;
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
            ConexaoSqlClient _conexao = null;
            try
            {
                _conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                _conexao.Transacao_Begin();
                foreach (int row in LRowHAndles)
                {
                    string sPrmi_Prod_Pkey = gridView_Detalhes.GetRowCellValue(row, "prmi_prod_fkey").ToString();
                    // Each row carries its own parent product and parent sheet keys, so the delete
                    // uses the row's parent, not the Selecionado_* keys.
                    string sPai_Prod_Pkey = gridView_Detalhes.GetRowCellValue(row, "Pai_Prod_Pkey").ToString();
                    string sPai_Prmo_Pkey = gridView_Detalhes.GetRowCellValue(row, "Pai_Prmo_Pkey").ToString();
                    Exception? _exc = Negocios.Producao.Estrutura.Estrutura.Excluir_Item_Ficha_Tecnica(_conexao, sPrmi_Prod_Pkey, sPai_Prod_Pkey, sPai_Prmo_Pkey, $"Via Tela de Ficha Técnica");
                    // The returned exception is thrown so that the catch below rolls back the
                    // deletes of earlier rows as well.
                    if (_exc != null) throw _exc;
                }
                _conexao.Transacao_Commit();
                _conexao.Fechar();
                // evento de atualizar arvore
                CALTARIX_Mudou_Estrutura?.Invoke(this, new EventArgs());
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
            catch (Exception ex)
            {
                // Rollback only happens when a transaction is still open, which covers failures
                // both before and after Transacao_Begin.
                if (_conexao != null) if (_conexao.Em_Transacao) _conexao.Transacao_Rollback();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
                Util.Erros.Processar_Erro(ex);
            }
        }
        #endregion
    }
}
