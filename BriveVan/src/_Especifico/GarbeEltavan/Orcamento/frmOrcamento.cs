/*
 * Sets up and runs the editing screen for a quote with two item grids, material products and
 * services, and saves each row to the database as soon as it changes. Inicializar_Componentes
 * wires the summary fields to Recalcula_Simulacao, the toolbar buttons to the add and remove
 * handlers, and the grids and their search lookup editors to change handlers. An edit goes from a
 * grid cell or a lookup into a CellValueChanged handler or Update_Registro, which loads the item
 * by its row id, changes it, saves it, may recalculate the quote, and then reloads the grid
 * through Atualizar_Grid with the edited row focused again. Each handler here that touches the
 * database opens its own ConexaoSqlClient from Logon.String_Conexao and closes it itself.
 */
using CALTARIX;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Text;
using static BriveVan.Util;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public partial class frmOrcamento : XtraForm
    {
        #region Inicializar
        /// <summary>
        /// Wires the whole form. The lookup data sources are filled by
        /// Carregar_RepositoryItemSearchLookUpEdit before each lookup's display and value members
        /// and edit handlers are set, and the grid change handlers are attached before any lookup
        /// can fire.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);

            // One attribute set is shared by both item grids and all four lookup popup views, so
            // they all behave alike: editable, zebra rows, wrapped headers, and no auto filter
            // row, footer, group panel or find panel.
            var atributosPadrao = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            // Itens ajustado
            GridView_Produto.CALTARIX_Ajustar_UI(atributosPadrao);
            GridView_Servico.CALTARIX_Ajustar_UI(atributosPadrao);

            //Eventos dos componentes
            caltarixTextEditNumero_Perc_Venda_Desejavel.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            // Together with the line above, seven inputs share one handler, so a change to any
            // sales percentage, the tax, the commission, the target total or the target type
            // reruns the simulation at once.
            caltarixTextEditNumero_Perc_Venda_Bom.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            caltarixTextEditNumero_Perc_Venda_Aceitavel.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            caltarixTextEditNumero_Percentual_Imposto.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            caltarixTextEditNumero_Percentual_Comissao.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            evranoTextEdit_Target_Total.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            radioGroup_Tipo_Target.EditValueChanged += Controle_TextEdit_EditValueChanged;

            // Product and service rows each get their own add and remove buttons; the add handlers
            // also check which tab is selected.
            barButtonItem_Adicionar_Produto.ItemClick += BarButtonItem_Adicionar_Produto_ItemClick;
            barButtonItem_Remover_Produto.ItemClick += BarButtonItem_Remover_Produto_ItemClick;

            barButtonItem_Adicionar_Servico.ItemClick += BarButtonItem_Adicionar_Servico_ItemClick;
            barButtonItem_Remover_Servico.ItemClick += BarButtonItem_Remover_Servico_ItemClick;

            // The quote can also be recalculated on demand, not only after item edits.
            simpleButton_Recalcula_Orcamento.Click += SimpleButton_Recalcula_Orcamento_Click;

            // Data Emissão e Entrega
            ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);

            // Both dates start from the database server's date rather than the local clock, and
            // delivery defaults to the same day as emission.
            dateEdit_Emissao.DateTime = _cn.Pegar_Data_Servidor();
            dateEdit_Entrega.DateTime = dateEdit_Emissao.DateTime;

            #region Tipo_Orcamento

            clsOrcamento_Tipo _cTipo_Orcamento = new clsOrcamento_Tipo(Sessao.Sessao_Atual, _cn);
            // The combo is cleared before filling, so the list holds only the types read now, with
            // no leftovers from an earlier fill.
            comboBoxEdit_Tipo_Orcamento.Properties.Items.Clear();
            foreach (DataRow _linha in _cTipo_Orcamento.Carregar_Todos().Rows)
            {
                // Each quote type is added with its mctipo_id and its mctipo_desc text.
                comboBoxEdit_Tipo_Orcamento.CALTARIX_Adicionar_Item(_linha["mctipo_id"].ToString(), _linha["mctipo_desc"].ToString());
            }

            #endregion Tipo_Orcamento

            // The same connection has served both the server date and the quote types, so it is
            // closed only after both reads.
            _cn.Fechar();

            //-----------------------------
            //--- Validação
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Controle_CALTARIXPersistencia_Single, layoutControlGroup_Cliente.Text);
            // Client, emission date, delivery date and quote type are registered for validation;
            // the client entry uses the client group's caption as its label, and the add buttons
            // refuse to insert while this validation fails.
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Emissao);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Entrega);
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Orcamento);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // The first three product columns are the ones served by the lookups handled in
            // Update_Registro; description, length, width, quantity and unit price are handled in
            // GridView_Produto_CellValueChanged.
            GridView_Produto.CALTARIX_Definir_Campos_Editaveis("mfori_mfptp_id",
                                                          "mfori_mfpmp_id",
                                                          "mfori_composicao",
                                                          "mfori_descricao",
                                                          "mfori_largura",
                                                          "mfori_comprimento",
                                                          "mfori_qtde",
                                                          "mfori_valor_unitario");

            // The service product is picked through the service lookup, while description and
            // quantity are handled in GridView_Servico_CellValueChanged.
            GridView_Servico.CALTARIX_Definir_Campos_Editaveis("mfors_prod_fkey",
                                                          "mfors_descricao",
                                                          "mfors_qtde");


            GridView_Servico.CellValueChanged += GridView_Servico_CellValueChanged;
            GridView_Produto.CellValueChanged += GridView_Produto_CellValueChanged;

            // The lookup lists are read once here and stay as loaded until this method runs again.
            Carregar_RepositoryItemSearchLookUpEdit();

            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.View.CALTARIX_Ajustar_UI(atributosPadrao);
            // The popup shows mfpmp_descricao_medida, the description and measure column built by
            // the lookup query, while the cell stores mfpmp_id, which Update_Registro uses to load
            // the price record.
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.DisplayMember = "mfpmp_descricao_medida";
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.ValueMember = "mfpmp_id";
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.View.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.EditValueChanged += (s, e) =>
            {
                // PostEditor commits the picked value into the grid row before Update_Registro
                // reads the row back with GetFocusedRowCellValue.
                GridView_Produto.PostEditor();
                SearchLookUpEdit lookUpEdit = s as SearchLookUpEdit;
                Update_Registro(lookUpEdit, "Produto");
            };

            // Propriedades
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.View.CALTARIX_Ajustar_UI(atributosPadrao);
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.DisplayMember = "mfptp_descricao";
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.ValueMember = "mfptp_id";
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.View.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.EditValueChanged += (s, e) =>
            {
                GridView_Produto.PostEditor();
                SearchLookUpEdit lookUpEdit = s as SearchLookUpEdit;
                Update_Registro(lookUpEdit, "Produto");
            };

            // Composicoes
            repositoryItemSearchLookUpEdit_Composicao.View.CALTARIX_Ajustar_UI(atributosPadrao);
            // Display and value are the same column, so the cell stores the composition name
            // itself rather than an id.
            repositoryItemSearchLookUpEdit_Composicao.DisplayMember = "mfori_composicao";
            repositoryItemSearchLookUpEdit_Composicao.ValueMember = "mfori_composicao";
            repositoryItemSearchLookUpEdit_Composicao.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Composicao.View.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            repositoryItemSearchLookUpEdit_Composicao.EditValueChanged += (s, e) =>
            {
                // This commit matters most for composition, because Update_Registro takes the
                // composition from the grid row, not from the editor's value.
                GridView_Produto.PostEditor();
                SearchLookUpEdit lookUpEdit = s as SearchLookUpEdit;
                Update_Registro(lookUpEdit, "Produto");
            };

            // Produtos Servicos
            repositoryItemSearchLookUpEdit_Tipo_Servicos.View.CALTARIX_Ajustar_UI(atributosPadrao);
            // The popup shows the trimmed bar code and stores prod_pkey, which Update_Registro
            // uses as the key to load the product.
            repositoryItemSearchLookUpEdit_Tipo_Servicos.DisplayMember = "prod_bar__code";
            repositoryItemSearchLookUpEdit_Tipo_Servicos.ValueMember = "prod_pkey";
            repositoryItemSearchLookUpEdit_Tipo_Servicos.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Tipo_Servicos.View.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            repositoryItemSearchLookUpEdit_Tipo_Servicos.EditValueChanged += (s, e) =>
            {
                GridView_Servico.PostEditor();
                SearchLookUpEdit lookUpEdit = s as SearchLookUpEdit;
                Update_Registro(lookUpEdit, "Servico");
            };
        }

        #endregion Inicializar
        /// <summary>
        /// Shared by the seven summary inputs; the sender is ignored because every change needs the
        /// same full recalculation.
        /// </summary>
        private void Controle_TextEdit_EditValueChanged(object sender, EventArgs e)
        {
            Recalcula_Simulacao();
        }
        /// <summary>
        /// Saves one product cell edit. The item is loaded by the mfori_id of the changed row, and
        /// the column name picks the field to set. Length and width also reprice the item and
        /// reload the grid. Quantity and unit price only save and recalculate the quote.
        /// Description only saves.
        /// </summary>
        private void GridView_Produto_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (GridView_Produto == null)
                return;

            // An empty value ends the handler, so a cleared cell is never written and the stored
            // value stays.
            if (e.Value.ToString() == string.Empty)
                return;

            // The connection is opened and the item loaded for every non-empty edit, whatever the
            // column; only the matching branch below changes it.
            ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);

            // The id comes from e.RowHandle, the row that changed, not from the focused row.
            string sID = GridView_Produto.GetRowCellValue(e.RowHandle, "mfori_id").ToString();
            clsOrcamento_Itens_Materiais _cItem = new clsOrcamento_Itens_Materiais(Sessao.Sessao_Atual, _cn) { ID = sID };
            _cItem.Carregar();

            // Descrição
            if (e.Column.FieldName == "mfori_descricao")
            {
                string _descricao = e.Value.ToString();

                _cItem.Descricao = _descricao;
                _cItem.Salvar();
            }

            // Comprimento
            if (e.Column.FieldName == "mfori_comprimento")
            {
                // Convert.ToDecimal parses with the current culture, so under a comma-decimal
                // culture "2,5" becomes 2.5.
                decimal _comprimento = Convert.ToDecimal(e.Value.ToString());

                _cItem.Comprimento = _comprimento;

                // The item is repriced before Salvar, so the saved price already reflects the new
                // length.
                Recalcula_Preco_Item_Material(_cItem);

                _cItem.Salvar();

                // The grid is reloaded so the price columns show the saved values, and focus
                // returns to the edited row by sID.
                Atualizar_Grid("Produto", sID);
            }

            // Largura
            if (e.Column.FieldName == "mfori_largura")
            {
                decimal _largura = Convert.ToDecimal(e.Value.ToString());

                _cItem.Largura = _largura;

                Recalcula_Preco_Item_Material(_cItem);

                _cItem.Salvar();

                Atualizar_Grid("Produto", sID);
            }

            // Quantidade
            if (e.Column.FieldName == "mfori_qtde")
            {
                decimal _quantidade = Convert.ToDecimal(e.Value.ToString());

                _cItem.Quantidade = _quantidade;

                // The quote is recalculated after saving, so the recalculation runs with the new
                // quantity already stored; the grid is not reloaded in this branch.
                _cItem.Salvar();

                Recalcula_Orcamento();
            }

            // Valor Unitário
            if (e.Column.FieldName == "mfori_valor_unitario")
            {
                decimal _valor_unitario = Convert.ToDecimal(e.Value.ToString());

                _cItem.Valor_Unitario = _valor_unitario;

                _cItem.Salvar();

                // As with quantity, the quote is recalculated after saving the new unit price,
                // without reloading the grid.
                Recalcula_Orcamento();
            }

            _cn.Fechar();
        }
        /// <summary>
        /// Saves a service description or quantity. Each branch loads the item by the changed row's
        /// mfors_id, saves it, and refocuses the row that was focused when the edit arrived.
        /// </summary>
        private void GridView_Servico_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (GridView_Servico == null)
                return;

            if (e.Value.ToString() == string.Empty)
                return;

            // Descrição
            if (e.Column.FieldName == "mfors_descricao")
            {
                ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);
                string sID = GridView_Servico.GetRowCellValue(e.RowHandle, "mfors_id").ToString();
                string _descricao = e.Value.ToString();

                // The focused id is taken before saving because Atualizar_Grid replaces the data
                // source and needs an id to put the focus back.
                string _ID_Atual = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();

                clsOrcamento_Itens_Servicos _cServico = new clsOrcamento_Itens_Servicos(Sessao.Sessao_Atual, _cn) { ID = sID };
                _cServico.Carregar();

                _cServico.Descricao = _descricao;
                _cServico.Salvar();

                // Closed before the reload because Atualizar_Grid opens its own connection.
                _cn.Fechar();

                Atualizar_Grid("Servico", _ID_Atual);
            }


            if (e.Column.FieldName == "mfors_qtde")
            {
                ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);
                string sID = GridView_Servico.GetRowCellValue(e.RowHandle, "mfors_id").ToString();
                decimal _qtde = Convert.ToDecimal(e.Value.ToString());

                string _ID_Atual = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();

                clsOrcamento_Itens_Servicos _cServico = new clsOrcamento_Itens_Servicos(Sessao.Sessao_Atual, _cn) { ID = sID };
                _cServico.Carregar();

                _cServico.Quantidade = _qtde;
                _cServico.Salvar();

                _cn.Fechar();

                // The quote is recalculated first and the grid reloaded after, so the grid reload
                // comes after the recalculation.
                Recalcula_Orcamento();

                Atualizar_Grid("Servico", _ID_Atual);
            }
        }
        /// <summary>
        /// Deletes the focused product item, recalculates the quote and reloads the grid with no
        /// row to refocus.
        /// </summary>
        private void BarButtonItem_Remover_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (GridView_Produto.FocusedRowHandle < 0)
                return;

            ConexaoSqlClient _cn = null;

            try
            {
                _cn = new ConexaoSqlClient(Logon.String_Conexao);

                string _ID_Original = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();

                clsOrcamento_Itens_Materiais _cItem = new clsOrcamento_Itens_Materiais(Sessao.Sessao_Atual, _cn) { ID = _ID_Original };
                // The row is deleted before the recalculation, so the recalculation runs after the
                // deletion is done.
                _cItem.Excluir();

                Recalcula_Orcamento();

                Atualizar_Grid("Produto", "");
            }
            finally
            {
                // The finally block also runs when the delete or the recalculation throws; the
                // exception still goes up, and the connection is closed only if it is still open.
                if (_cn != null && _cn.Estado_Conexao == ConnectionState.Open)
                {
                    _cn.Fechar();
                }
            }
        }
        /// <summary>
        /// Same steps as the product removal, applied to the focused service item.
        /// </summary>
        private void BarButtonItem_Remover_Servico_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GridView_Servico.FocusedRowHandle < 0)
                return;

            ConexaoSqlClient _cn = null;

            try
            {
                _cn = new ConexaoSqlClient(Logon.String_Conexao);

                string _ID_Original = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();

                clsOrcamento_Itens_Servicos _cItem = new clsOrcamento_Itens_Servicos(Sessao.Sessao_Atual, _cn) { ID = _ID_Original };
                _cItem.Excluir();

                Recalcula_Orcamento();

                Atualizar_Grid("Servico", "");
            }
            finally
            {
                if (_cn != null && _cn.Estado_Conexao == ConnectionState.Open)
                {
                    _cn.Fechar();
                }
            }
        }
        /// <summary>
        /// Runs four queries on one connection and binds the first table of each result to its
        /// lookup editor; it is public, so the lists can be reloaded from outside.
        /// </summary>
        public void Carregar_RepositoryItemSearchLookUpEdit()
        {
            StringBuilder sbSQL_Produtos_Materiais_Precos = new StringBuilder();
            StringBuilder sbSQL_Produtos_Propriedades = new StringBuilder();
            StringBuilder sbSQL_Produtos_Composicao = new StringBuilder();
            StringBuilder sbSQL_Produtos_Servicos = new StringBuilder();

            ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);

            #region Query
            sbSQL_Produtos_Materiais_Precos.Clear();
            sbSQL_Produtos_Propriedades.Clear();
            sbSQL_Produtos_Composicao.Clear();
            sbSQL_Produtos_Servicos.Clear();

            // The display column joins description and measure with " | ", so description X and
            // measure Y are shown as "X | Y".
            sbSQL_Produtos_Materiais_Precos.Append("select *, (mfpmp_descricao + ' | ' +  mfpmp_medida) as mfpmp_descricao_medida from Renriro_Prod_Tipos_Materiais_Precos");
            sbSQL_Produtos_Propriedades.Append("select * from Renriro_Prod_Tipos_Propriedades");
            // The composition list is a fixed inline VALUES table and is not read from any table,
            // so adding a material means editing this text; '<SELECIONE>' is one of the rows.
            sbSQL_Produtos_Composicao.Append("select mfori_composicao FROM (VALUES ('SAE 1020'),('ALUMINIO'),('BRONZE'),('AISI 304'),('ASTM A 36'),('<SELECIONE>')) AS t(mfori_composicao)");
            // Only type 2 products flagged as service or for own use are listed. Tipo checks the
            // own-use flag first, so a product with both flags shows as INSUMO. Sorting by
            // prod_consumo_proprio puts products without that flag first.
            sbSQL_Produtos_Servicos.Append("select case when prod_consumo_proprio=1 then 'INSUMO' when prod_service=1 then 'SERVIÇO' ELSE '' END as Tipo, rtrim(ltrim(prod_bar__code)) as prod_bar__code, rtrim(ltrim(prod_desc)) as prod_desc, prod_sell_price, prod_pkey from Product where (prod_service=1 or prod_consumo_proprio=1) and prod_type = 2 order by prod_consumo_proprio, prod_service");
            #endregion Query

            // Copy gives each lookup its own DataSet, with the structure and rows of the loaded
            // result.
            DataSet _dsProdutos_Materiais_Precos = _cn.Carregar_DataSet(sbSQL_Produtos_Materiais_Precos.ToString()).Copy();
            DataSet _dsProdutos_Propriedades = _cn.Carregar_DataSet(sbSQL_Produtos_Propriedades.ToString()).Copy();
            DataSet _dsProdutos_Composicao = _cn.Carregar_DataSet(sbSQL_Produtos_Composicao.ToString()).Copy();
            DataSet _dsProdutos_Servicos = _cn.Carregar_DataSet(sbSQL_Produtos_Servicos.ToString()).Copy();

            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.DataSource = _dsProdutos_Materiais_Precos.Tables[0];
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.DataSource = _dsProdutos_Propriedades.Tables[0];
            repositoryItemSearchLookUpEdit_Composicao.DataSource = _dsProdutos_Composicao.Tables[0];
            repositoryItemSearchLookUpEdit_Tipo_Servicos.DataSource = _dsProdutos_Servicos.Tables[0];
            _cn.Fechar();
        }
        /// <summary>
        /// Applies a lookup pick. Tipo picks the grid. For products, the focused column picks one
        /// of three branches: property, price record or composition. Each branch loads the item,
        /// applies the pick, reprices or totals it, saves it, and reloads its grid with the item
        /// focused.
        /// </summary>
        private void Update_Registro(DevExpress.XtraEditors.SearchLookUpEdit editor, string Tipo)
        {
            int _idx = GridView_Produto.FocusedRowHandle;
            // The picked key, or null when the editor has no value.
            string _Code = editor.EditValue?.ToString();
            string _Colum = GridView_Produto.FocusedColumn?.FieldName;

            ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                SQLEdit _sqlEdit = new SQLEdit();

                if (Tipo == "Produto")
                {
                    // A property pick loads the property type by the picked id and reprices the
                    // item; this branch does not recalculate the quote.
                    if (_Colum == "mfori_mfptp_id")
                    { // Propriedades
                        string _ID_Item = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();
                        string _mfptp_id = GridView_Produto.GetFocusedRowCellValue("mfori_mfptp_id").ToString();

                        clsOrcamento_Itens_Materiais _cItem = new clsOrcamento_Itens_Materiais(Sessao.Sessao_Atual, _cn) { ID = _ID_Item };
                        _cItem.Carregar();

                        clsProd_Tipos_Propriedades _cTipos_Propriedades = new clsProd_Tipos_Propriedades(Sessao.Sessao_Atual, _cn) { ID = _Code };
                        _cTipos_Propriedades.Carregar();

                        _cItem.Tipos_Tipos_Propriedades = _cTipos_Propriedades;

                        Recalcula_Preco_Item_Material(_cItem);

                        _cItem.Salvar();

                        Atualizar_Grid("Produto", _ID_Item);
                    }
                    if (_Colum == "mfori_mfpmp_id")
                    {
                        string _ID_Item = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();
                        string _mfpmp_id = GridView_Produto.GetFocusedRowCellValue("mfori_mfpmp_id").ToString();

                        clsOrcamento_Itens_Materiais _cItem = new clsOrcamento_Itens_Materiais(Sessao.Sessao_Atual, _cn) { ID = _ID_Item };
                        _cItem.Carregar();

                        clsProd_Tipos_Materiais_Precos _cTipos_Materiais_Precos = new clsProd_Tipos_Materiais_Precos(Sessao.Sessao_Atual, _cn) { ID = _Code };
                        _cTipos_Materiais_Precos.Carregar();

                        // A quantity of zero or less is raised to 1, so a newly picked material
                        // starts priced for one unit.
                        if (_cItem.Quantidade <= 0)
                            _cItem.Quantidade = 1;

                        _cItem.Tipos_Materiais_Precos = _cTipos_Materiais_Precos;

                        Recalcula_Preco_Item_Material(_cItem);


                        // Alterar a descrição do material para ficar fixo peso de para o cálculo ex:  "Aço 1020 | 60kg"
                        _cItem.Descricao = $"{_cTipos_Materiais_Precos.Descricao } | { _cTipos_Materiais_Precos.Medida}";
                        // Of the three product branches, only this one recalculates the quote
                        // after saving.
                        _cItem.Salvar();
                        Recalcula_Orcamento();

                        Atualizar_Grid("Produto", _ID_Item);
                    }
                    if (_Colum == "mfori_composicao")
                    {
                        // Composicao
                        string _ID_Item = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();
                        // The composition is read from the grid row, which already holds the
                        // picked value because the lookup handler posted the editor first.
                        string _mfori_composicao = GridView_Produto.GetFocusedRowCellValue("mfori_composicao").ToString();

                        clsOrcamento_Itens_Materiais _cItem = new clsOrcamento_Itens_Materiais(Sessao.Sessao_Atual, _cn) { ID = _ID_Item };
                        _cItem.Carregar();

                        _cItem.Composicao = _mfori_composicao;

                        Recalcula_Preco_Item_Material(_cItem);

                        _cItem.Salvar();
                        Atualizar_Grid("Produto", _ID_Item);
                    }
                }

                // Serviços
                if (Tipo == "Servico")
                {
                    // The service branch reads the focused row of the service grid; the previous
                    // product key is read before the item is changed.
                    string _ID_Item = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();
                    string _prod_fkey_ant = GridView_Servico.GetFocusedRowCellValue("mfors_prod_fkey").ToString();

                    clsOrcamento_Itens_Servicos _cItem = new clsOrcamento_Itens_Servicos(Sessao.Sessao_Atual, _cn) { ID = _ID_Item };
                    _cItem.Carregar();

                    // The product is loaded by the picked prod_pkey.
                    clsProduto _cProd = new clsProduto(Sessao.Sessao_Atual, _cn) { Pkey = _Code };
                    _cProd.Carregar();

                    // As with materials, a quantity of zero or less starts at 1.
                    if (_cItem.Quantidade <= 0)
                        _cItem.Quantidade = 1;

                    _cItem.Descricao = _cProd.Descricao;
                    _cItem.Produtos = _cProd;
                    // The service price comes from the product's Preco_01, and the total is worked
                    // out here, not by a repricing helper: 3 units at 12.50 give 37.50.
                    _cItem.Valor_Unitario = Convert.ToDecimal(_cItem.Produtos.Preco_01);
                    _cItem.Valor_Total = _cItem.Quantidade * _cItem.Valor_Unitario;
                    _cItem.Salvar();

                    Recalcula_Orcamento();

                    Atualizar_Grid("Servico", _ID_Item);
                }
                // On success the connection is closed here; the catch block below closes it on
                // failure.
                _cn.Fechar();
            }
            catch (Exception _erro)
            {
                // Any error ends the edit here with the connection closed and the message shown.
                // The grid is not reloaded.
                _cn.Fechar();
                XtraMessageBox.Show(_erro.Message);
            }
        }
        /// <summary>
        /// Reloads one grid from its stored procedure for the current quote and refocuses the row
        /// whose id matches. An empty or whitespace id leaves the focus as the grid sets it, and
        /// any Tipo other than Produto or Servico does nothing.
        /// </summary>
        private void Atualizar_Grid(string Tipo, string sID_Item_Selecionado)
        {
            if (Tipo == "Produto")
            {
                ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);

                var sp = new Stored_Procedure("sp_frmOrcamento_Produtos_Atualizar_Grid");
                // ID is passed as the int parameter @mforc_id.
                sp.Adicionar_Parametro("@mforc_id", SqlDbType.Int, ID);

                _cn.Carregar_Stored_Procedure(sp);
                // The first result table replaces the grid's data source.
                GridControl_Produto.DataSource = sp.Retorno_DataSet.Tables[0];

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    for (int i = 0; i < GridView_Produto.RowCount; i++)
                    {
                        // Ids are compared after ToUpper, so a difference in case does not block a
                        // match; the first match wins and the loop stops.
                        if (GridView_Produto.GetRowCellValue(i, "mfori_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            GridView_Produto.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                // The connection is closed only after the refocus loop.
                _cn.Fechar();
            }

            if (Tipo == "Servico")
            {
                // Destacar o servico original e focalizar
                ConexaoSqlClient _cn = new ConexaoSqlClient(Logon.String_Conexao);

                // Same reload and refocus steps as the product branch, using the service procedure
                // and mfors_id.
                var sp = new Stored_Procedure("sp_frmOrcamento_Servicos_Atualizar_Grid");
                sp.Adicionar_Parametro("@mforc_id", SqlDbType.Int, ID);

                _cn.Carregar_Stored_Procedure(sp);
                GridControl_Servico.DataSource = sp.Retorno_DataSet.Tables[0];

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    for (int i = 0; i < GridView_Servico.RowCount; i++)
                    {
                        if (GridView_Servico.GetRowCellValue(i, "mfors_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            GridView_Servico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                _cn.Fechar();
            }
        }

        /// <summary>
        /// Inserts a product row only when validation passes and the products tab is selected; on
        /// any other tab the click does nothing.
        /// </summary>
        private void BarButtonItem_Adicionar_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false)
                return;

            if (xtraTabControl1.SelectedTabPage == xtraTabPage_Produtos)
            {
                Inserir_Registro("Produto");
                // The reload passes an empty id, so no row is refocused after the insert.
                Atualizar_Grid("Produto", "");
            }
        }
        /// <summary>
        /// Same checks as the product add, requiring the services tab.
        /// </summary>
        private void BarButtonItem_Adicionar_Servico_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false)
                return;

            if (xtraTabControl1.SelectedTabPage == xtraTabPage_Servicos)
            {
                Inserir_Registro("Servico");
                // The service grid is reloaded after the insert without refocusing a row.
                Atualizar_Grid("Servico", "");
            }
        }
    }
}
