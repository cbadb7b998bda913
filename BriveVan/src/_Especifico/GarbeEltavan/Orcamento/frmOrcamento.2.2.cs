/*
 * Handles editing of a quote's item lists in a form that has two grids, one for material items and
 * one for service items. Setup styles both grids, wires the events, fills the dates and the
 * quote-type list, and binds four search lookups. Every edit follows the same path: load the item
 * record by its grid ID on a new connection, apply the change, often recalculate the item price or
 * the quote, save, then reload the grid from a stored procedure and refocus the same item. The
 * quote key `this.ID` is the state the grid reloads share.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public partial class frmOrcamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the form's editing setup. Carregar_RepositoryItemSearchLookUpEdit binds the
        /// lookup data sources before their display and value members and popup views are set.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Hands the Salvar method group, with the edit-button setting and false, to the form
            // extension that adjusts the screen buttons.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.btn_Editar, Salvar, false);

            // One attribute set is shared by both item grids and all four lookup popups so they
            // look alike. It gives read-only cells by default, an auto-filter row, a footer, a
            // group panel and no search panel. The column lists passed to
            // CALTARIX_Definir_Campos_Editaveis further down name the columns meant to be edited.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos GridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(GridView_Produto, GridView_Atributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(GridView_Servico, GridView_Atributos);

            //Eventos (Alteração do componente)
            caltarixTextEditNumero_Perc_Venda_Desejavel.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            // These subscriptions, together with the one above, send the five percentage fields,
            // the target total and the target-type radio group to one handler. A change in any of
            // them reruns the simulation at once.
            caltarixTextEditNumero_Perc_Venda_Bom.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            caltarixTextEditNumero_Perc_Venda_Aceitavel.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            caltarixTextEditNumero_Percentual_Imposto.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            caltarixTextEditNumero_Percentual_Comissao.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            evranoTextEdit_Target_Total.Controle_TextEdit.EditValueChanged += Controle_TextEdit_EditValueChanged;
            radioGroup_Tipo_Target.EditValueChanged += Controle_TextEdit_EditValueChanged;

            //Eventos (Botões)
            barButtonItem_Adicionar_Produto.ItemClick += BarButtonItem_Adicionar_Produto_ItemClick;
            // Each grid has its own add and remove buttons. The recalculate button is wired as
            // well.
            barButtonItem_Remover_Produto.ItemClick += BarButtonItem_Remover_Produto_ItemClick;
            barButtonItem_Adicionar_Servico.ItemClick += BarButtonItem_Adicionar_Servico_ItemClick;
            barButtonItem_Remover_Servico.ItemClick += BarButtonItem_Remover_Servico_ItemClick;
            simpleButton_Recalcula_Orcamento.Click += SimpleButton_Recalcula_Orcamento_Click;



            // This connection serves only the server date and the quote-type list and is closed
            // once both are read. The emission date comes from the database server's clock rather
            // than the local machine, and the delivery date starts equal to it.
            CALTARIX.ConexaoSqlClient CALTARIX_Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.dateEdit_Emissao.DateTime = CALTARIX_Conexao.Pegar_Data_Servidor();
            this.dateEdit_Entrega.DateTime = this.dateEdit_Emissao.DateTime;

            // The quote-type combo is cleared and then refilled from every row loaded. mctipo_id
            // is the item value and mctipo_desc is its text, so running this again does not
            // duplicate entries.
            clsOrcamento_Tipo Orcamento_Tipo = new clsOrcamento_Tipo(Util.Sessao.Sessao_Atual, CALTARIX_Conexao);

            this.comboBoxEdit_Tipo_Orcamento.Properties.Items.Clear();
            DataTable dt_Tipos = Orcamento_Tipo.Carregar_Todos();
            foreach (DataRow dr in dt_Tipos.Rows)
            {
                ExtComboBoxEdit.CALTARIX_Adicionar_Item(comboBoxEdit_Tipo_Orcamento, dr["mctipo_id"].ToString(), dr["mctipo_desc"].ToString());
            }

            CALTARIX_Conexao.Fechar();
            //Configura caltarixValidacao
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Controle_CALTARIXPersistencia_Single, this.layoutControlGroup_Cliente.Text);
            // The client filter, both dates and the quote-type combo are registered for
            // validation. The add buttons later call CALTARIX_Executar_Validacao with no argument
            // and go on only when it returns true, while this first run passes false.
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Emissao);
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Entrega);
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Tipo_Orcamento);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);


            //Campos Editaveis
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(GridView_Produto, new string[] { "mfori_mfptp_id", "mfori_mfpmp_id", "mfori_composicao", "mfori_descricao", "mfori_largura", "mfori_comprimento", "mfori_qtde", "mfori_valor_unitario" });
            // Product rows allow edits to property type, material price, composition, description,
            // width, length, quantity and unit price. Service rows allow edits to product key,
            // description and quantity. Plain cells are handled by the CellValueChanged handlers,
            // and lookup cells by each lookup's EditValueChanged handler.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(GridView_Servico, new string[] { "mfors_prod_fkey", "mfors_descricao", "mfors_qtde" });
            GridView_Servico.CellValueChanged += GridView_Servico_CellValueChanged;
            GridView_Produto.CellValueChanged += GridView_Produto_CellValueChanged;

            // Loads the four lookup tables on a single connection.
            Carregar_RepositoryItemSearchLookUpEdit();


            // DisplayMember is the computed alias from the materials-price query, so the cell
            // shows description and measure together while mfpmp_id is stored.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.View, GridView_Atributos);
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.DisplayMember = "mfpmp_descricao_medida";
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.ValueMember = "mfpmp_id";

            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ByColumn;
            // PostEditor writes the picked value into the grid row before Update_Registro reads
            // the focused row. The product cell handler matches none of the lookup column names,
            // so the record update for these columns happens only here.
            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.EditValueChanged += (s, e) =>
            {
                GridView_Produto.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                Update_Registro(editor, "Produto");
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(repositoryItemSearchLookUpEdit_Tipo_Propriedades.View, GridView_Atributos);
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.DisplayMember = "mfptp_descricao";
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.ValueMember = "mfptp_id";
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ByColumn;
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.EditValueChanged += (s, e) =>
            {
                GridView_Produto.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                Update_Registro(editor, "Produto");
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(repositoryItemSearchLookUpEdit_Composicao.View, GridView_Atributos);
            repositoryItemSearchLookUpEdit_Composicao.DisplayMember = "mfori_composicao";
            // Composition uses the same field as text and value because its list is a fixed set of
            // literal strings with no separate key.
            repositoryItemSearchLookUpEdit_Composicao.ValueMember = "mfori_composicao";
            repositoryItemSearchLookUpEdit_Composicao.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Composicao.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ByColumn;
            repositoryItemSearchLookUpEdit_Composicao.EditValueChanged += (s, e) =>
            {
                GridView_Produto.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                Update_Registro(editor, "Produto");
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(repositoryItemSearchLookUpEdit_Tipo_Servicos.View, GridView_Atributos);
            // Service cells show the trimmed product bar code but store prod_pkey, which
            // Update_Registro then loads as the product key.
            repositoryItemSearchLookUpEdit_Tipo_Servicos.DisplayMember = "prod_bar__code";
            repositoryItemSearchLookUpEdit_Tipo_Servicos.ValueMember = "prod_pkey";
            repositoryItemSearchLookUpEdit_Tipo_Servicos.View.OptionsCustomization.AllowFilter = false;
            repositoryItemSearchLookUpEdit_Tipo_Servicos.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ByColumn;
            repositoryItemSearchLookUpEdit_Tipo_Servicos.EditValueChanged += (s, e) =>
            {
                // The service lookup posts to the service grid and passes "Servico" so
                // Update_Registro takes the service branch.
                GridView_Servico.PostEditor();
                DevExpress.XtraEditors.SearchLookUpEdit editor = (DevExpress.XtraEditors.SearchLookUpEdit)s;
                Update_Registro(editor, "Servico");
            };
        }

        /// <summary>
        /// Shared by all seven simulation inputs. It ignores which one changed and always reruns
        /// the whole simulation.
        /// </summary>
        private void Controle_TextEdit_EditValueChanged(object sender, EventArgs e)
        {
            Recalcula_Simulacao();
        }

        /// <summary>
        /// Persists a product cell edit. The item record is loaded by the changed row's mfori_id,
        /// then the column name picks at most one branch. A description change is saved as is.
        /// Length and width recalculate the item price, save, and reload the grid with the row
        /// refocused. Quantity and unit price save and then recalculate the whole quote. Other
        /// columns load the record without changing it.
        /// </summary>
        private void GridView_Produto_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            //Evita erro div/0 ao mundar para edição do componente
            if (GridView_Produto == null) return;
            // A cleared cell is skipped, so Convert.ToDecimal never receives "". For example,
            // emptying the width cell leaves the stored width untouched.
            if (e.Value.ToString() == string.Empty) return;

            CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            string sID_Materiais = GridView_Produto.GetRowCellValue(e.RowHandle, "mfori_id").ToString();

            //Atualiza a record
            clsOrcamento_Itens_Materiais Itens_Materiais = new clsOrcamento_Itens_Materiais(Util.Sessao.Sessao_Atual, caltarixConexao);
            Itens_Materiais.ID = sID_Materiais;
            Itens_Materiais.Carregar();
            if (e.Column.FieldName == "mfori_descricao")
            {
                string sDescricao = e.Value.ToString();
                Itens_Materiais.Descricao = sDescricao;
                Itens_Materiais.Salvar();
            }
            if (e.Column.FieldName == "mfori_comprimento")
            {
                // Convert.ToDecimal on a string follows the current culture, so "2,5" is read as
                // 2.5 under a comma-decimal culture.
                decimal dComprimento = Convert.ToDecimal(e.Value.ToString());
                Itens_Materiais.Comprimento = dComprimento;
                // The price is recalculated before Salvar so the saved record holds the new price.
                // The reload refreshes the cells that the recalculation changed.
                Recalcula_Preco_Item_Material(Itens_Materiais);
                Itens_Materiais.Salvar();
                Atualizar_Grid("Produto", sID_Materiais);
            }
            if (e.Column.FieldName == "mfori_largura")
            {
                decimal dLargura = Convert.ToDecimal(e.Value.ToString());
                Itens_Materiais.Largura = dLargura;
                Recalcula_Preco_Item_Material(Itens_Materiais);
                Itens_Materiais.Salvar();
                Atualizar_Grid("Produto", sID_Materiais);
            }
            if (e.Column.FieldName == "mfori_qtde")
            {
                decimal dQtde = Convert.ToDecimal(e.Value.ToString());
                Itens_Materiais.Quantidade = dQtde;
                // The quantity is saved first, and the quote-level recalculation runs after it.
                Itens_Materiais.Salvar();
                Recalcula_Orcamento();
            }
            if (e.Column.FieldName == "mfori_valor_unitario")
            {
                decimal dValor_Unitario = Convert.ToDecimal(e.Value.ToString());
                Itens_Materiais.Valor_Unitario = dValor_Unitario;
                Itens_Materiais.Salvar();
                Recalcula_Orcamento();
            }

            caltarixConexao.Fechar();
        }

        /// <summary>
        /// Persists service cell edits, and only description and quantity are handled. Each branch
        /// opens its own connection and closes it before refreshing. The record is found by the
        /// changed row's mfors_id, while the focused row's mfors_id picks the row to refocus after
        /// the reload.
        /// </summary>
        private void GridView_Servico_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            //Evita erro div/0 ao mundar para edição do componente
            if (GridView_Servico == null) return;
            if (e.Value.ToString() == string.Empty) return;

            if (e.Column.FieldName == "mfors_descricao")
            {
                CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                string sID_Servicos = GridView_Servico.GetRowCellValue(e.RowHandle, "mfors_id").ToString();
                string sDescricao = e.Value.ToString();
                string sIndex = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();

                //Atualiza a record
                clsOrcamento_Itens_Servicos Itens_Materiais = new clsOrcamento_Itens_Servicos(Util.Sessao.Sessao_Atual, caltarixConexao);
                Itens_Materiais.ID = sID_Servicos;
                Itens_Materiais.Carregar();
                Itens_Materiais.Descricao = sDescricao;
                Itens_Materiais.Salvar();

                caltarixConexao.Fechar();

                Atualizar_Grid("Servico", sIndex);
            }
            // A quantity change is saved, then the quote is recalculated and the grid reloaded. A
            // description change only saves and reloads.
            if (e.Column.FieldName == "mfors_qtde")
            {
                CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                string sID_Servicos = GridView_Servico.GetRowCellValue(e.RowHandle, "mfors_id").ToString();
                decimal dQuantidade = Convert.ToDecimal(e.Value.ToString());
                string sIndex = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();

                //Atualiza a record
                clsOrcamento_Itens_Servicos Itens_Servicos = new clsOrcamento_Itens_Servicos(Util.Sessao.Sessao_Atual, caltarixConexao);
                Itens_Servicos.ID = sID_Servicos;
                Itens_Servicos.Carregar();
                Itens_Servicos.Quantidade = dQuantidade;
                Itens_Servicos.Salvar();

                caltarixConexao.Fechar();

                Recalcula_Orcamento();

                Atualizar_Grid("Servico", sIndex);
            }
        }

        /// <summary>
        /// Row handles below zero mean no data row is focused, for example in an empty grid, so
        /// nothing is deleted.
        /// </summary>
        private void BarButtonItem_Remover_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GridView_Produto.FocusedRowHandle < 0) return;


            CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            string sID_Materiais = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();

            //Atualiza a record
            clsOrcamento_Itens_Materiais Itens_Materiais = new clsOrcamento_Itens_Materiais(Util.Sessao.Sessao_Atual, caltarixConexao);
            Itens_Materiais.ID = sID_Materiais;
            // The item is deleted by ID alone, then the quote is recalculated. The empty ID passed
            // to the reload leaves focus at the grid's default.
            Itens_Materiais.Excluir();

            Recalcula_Orcamento();

            Atualizar_Grid("Produto", "");
        }
        private void BarButtonItem_Remover_Servico_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Works like the product removal, using mfors_id and the service grid.
            if (GridView_Servico.FocusedRowHandle < 0) return;

            CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            string sID_Servicos = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();

            //Atualiza a record
            clsOrcamento_Itens_Servicos Itens_Servicos = new clsOrcamento_Itens_Servicos(Util.Sessao.Sessao_Atual, caltarixConexao);
            Itens_Servicos.ID = sID_Servicos;
            Itens_Servicos.Excluir();

            Recalcula_Orcamento();

            Atualizar_Grid("Servico", "");
        }


        //Atualização
        public void Carregar_RepositoryItemSearchLookUpEdit()
        {
            // Dados para repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos
            StringBuilder sql_Tipo_Materiais_Precos = new StringBuilder();

            // Dados para repositoryItemSearchLookUpEdit_Tipo_Propriedades
            StringBuilder sql_Tipo_Propriedades = new StringBuilder();

            // Dados para repositoryItemSearchLookUpEdit_Composicao
            StringBuilder sql_Composicao = new StringBuilder();

            // Dados para repositoryItemSearchLookUpEdit_Tipo_Servico
            StringBuilder sql_Tipo_Servicos = new StringBuilder();

            CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            sql_Tipo_Materiais_Precos = new StringBuilder();
            sql_Tipo_Propriedades = new StringBuilder();
            sql_Composicao = new StringBuilder();
            sql_Tipo_Servicos = new StringBuilder();

            // Concatenates description and measure as "descricao | medida", the same format
            // Update_Registro writes into an item's description.
            sql_Tipo_Materiais_Precos.Append("select *, (mfpmp_descricao + ' | ' +  mfpmp_medida) as mfpmp_descricao_medida from Renriro_Prod_Tipos_Materiais_Precos");
            sql_Tipo_Propriedades.Append("select * from Renriro_Prod_Tipos_Propriedades");
            sql_Composicao.Append("select mfori_composicao FROM (VALUES ('SAE 1020'),('ALUMINIO'),('BRONZE'),('AISI 304'),('ASTM A 36'),('<SELECIONE>')) AS t(mfori_composicao)");
            // Lists only products of prod_type 2 flagged as service or own consumption, with Tipo
            // set to INSUMO when prod_consumo_proprio is 1, otherwise SERVIÇO. Ascending order on
            // prod_consumo_proprio puts rows with 0 first, so services come before own-consumption
            // items.
            sql_Tipo_Servicos.Append("select case when prod_consumo_proprio=1 then 'INSUMO' when prod_service=1 then 'SERVIÇO' ELSE '' END as Tipo, rtrim(ltrim(prod_bar__code)) as prod_bar__code, rtrim(ltrim(prod_desc)) as prod_desc, prod_sell_price, prod_pkey from Product where (prod_service=1 or prod_consumo_proprio=1) and prod_type = 2 order by prod_consumo_proprio, prod_service");

            // A copy of each returned DataSet is taken, and its first table is what gets bound.
            DataSet ds_Tipo_Materiais_Precos = caltarixConexao.Carregar_DataSet(sql_Tipo_Materiais_Precos.ToString()).Copy();
            DataSet ds_Tipo_Propriedades = caltarixConexao.Carregar_DataSet(sql_Tipo_Propriedades.ToString()).Copy();
            DataSet ds_Composicao = caltarixConexao.Carregar_DataSet(sql_Composicao.ToString()).Copy();
            DataSet ds_Tipo_Servicos = caltarixConexao.Carregar_DataSet(sql_Tipo_Servicos.ToString()).Copy();

            repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos.DataSource = ds_Tipo_Materiais_Precos.Tables[0];
            repositoryItemSearchLookUpEdit_Tipo_Propriedades.DataSource = ds_Tipo_Propriedades.Tables[0];
            repositoryItemSearchLookUpEdit_Composicao.DataSource = ds_Composicao.Tables[0];
            repositoryItemSearchLookUpEdit_Tipo_Servicos.DataSource = ds_Tipo_Servicos.Tables[0];

            caltarixConexao.Fechar();
        }
        /// <summary>
        /// Applies a lookup choice to the focused item. selectedValue comes from the editor and the
        /// product branch is chosen by the focused column's field name. Each branch loads the item,
        /// attaches the chosen record, saves, and reloads the grid focused on the same item. Any
        /// exception closes the connection and is shown in a message box instead of leaving the
        /// event.
        /// </summary>
        private void Update_Registro(DevExpress.XtraEditors.SearchLookUpEdit editor, string Tipo)
        {
            #region SearchLookup
            int index = GridView_Produto.FocusedRowHandle;
            string selectedValue = editor.EditValue?.ToString();
            GridColumn sender = GridView_Produto.FocusedColumn;
            string focusedColumnFieldName = sender?.FieldName;
            #endregion

            CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                CALTARIX.SQLEdit sqlEdit = new CALTARIX.SQLEdit();
                if (Tipo == "Produto")
                {
                    // Property type: loads the chosen property record by selectedValue, attaches
                    // it, recalculates the item price and saves. Unlike the price branch, it does
                    // not recalculate the quote.
                    if (focusedColumnFieldName == "mfori_mfptp_id")
                    {
                        string sID_Materiais_Item = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();
                        string sID_Materiais_Tipo = GridView_Produto.GetFocusedRowCellValue("mfori_mfptp_id").ToString();

                        //Pega instancia dos itens
                        clsOrcamento_Itens_Materiais Itens_Materiais = new clsOrcamento_Itens_Materiais(Util.Sessao.Sessao_Atual, caltarixConexao);
                        Itens_Materiais.ID = sID_Materiais_Item;
                        Itens_Materiais.Carregar();

                        //Pega a instancia com base no mfori_mfptp_id
                        clsProd_Tipos_Propriedades Tipos_Propriedades = new clsProd_Tipos_Propriedades(Util.Sessao.Sessao_Atual, caltarixConexao);
                        Tipos_Propriedades.ID = selectedValue;
                        Tipos_Propriedades.Carregar();

                        //Atualiza a instancia do campo Tipos_Tipos_Propriedades
                        Itens_Materiais.Tipos_Tipos_Propriedades = Tipos_Propriedades;

                        //Recalcula o preco
                        Recalcula_Preco_Item_Material(Itens_Materiais);

                        //Atualiza a record
                        Itens_Materiais.Salvar();

                        //Atualiza o grid
                        Atualizar_Grid("Produto", sID_Materiais_Item);
                    }
                    // Material price: attaches the chosen price record, recalculates the item
                    // price, rebuilds the description, saves, recalculates the whole quote, then
                    // reloads.
                    if (focusedColumnFieldName == "mfori_mfpmp_id")
                    {
                        string sID_Materiais_Item = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();
                        string sID_Materiais_Preco = GridView_Produto.GetFocusedRowCellValue("mfori_mfpmp_id").ToString();

                        //Pega instancia dos itens
                        clsOrcamento_Itens_Materiais Itens_Materiais = new clsOrcamento_Itens_Materiais(Util.Sessao.Sessao_Atual, caltarixConexao);
                        Itens_Materiais.ID = sID_Materiais_Item;
                        Itens_Materiais.Carregar();

                        //Pega a instancia com base no mfori_mfpmp_id
                        clsProd_Tipos_Materiais_Precos Tipo_Materiais_Precos = new clsProd_Tipos_Materiais_Precos(Util.Sessao.Sessao_Atual, caltarixConexao);
                        Tipo_Materiais_Precos.ID = selectedValue;
                        Tipo_Materiais_Precos.Carregar();

                        // A quantity of zero or less becomes 1 so a freshly picked material has a
                        // quantity to price. For example, a new row at 0 is saved with 1.
                        if (Itens_Materiais.Quantidade <= 0) Itens_Materiais.Quantidade = 1;
                        //Atualiza a instancia do campo Tipos_Materiais_Precos
                        Itens_Materiais.Tipos_Materiais_Precos = Tipo_Materiais_Precos;

                        //Recalcula o preco e a descrição
                        Recalcula_Preco_Item_Material(Itens_Materiais);
                        // The description is replaced by the same "descricao | medida" text the
                        // lookup shows, so any description typed earlier is overwritten.
                        Itens_Materiais.Descricao = Tipo_Materiais_Precos.Descricao + " | " + Tipo_Materiais_Precos.Medida;

                        //Atualiza a record
                        Itens_Materiais.Salvar();

                        //Recalcula o custo da instancia pai (BriveVan.Objetos.clsOrcamento) q é ela q tem custo
                        Recalcula_Orcamento();

                        //Atualiza o grid
                        Atualizar_Grid("Produto", sID_Materiais_Item);

                    }
                    // Composition: the material text is read from the focused cell, already posted
                    // by the editor, rather than from selectedValue. The item price is then
                    // recalculated and saved.
                    if (focusedColumnFieldName == "mfori_composicao")
                    {
                        string sID_Materiais_Item = GridView_Produto.GetFocusedRowCellValue("mfori_id").ToString();
                        string sMaterial = GridView_Produto.GetFocusedRowCellValue("mfori_composicao").ToString();

                        //Pega instancia dos itens
                        clsOrcamento_Itens_Materiais Itens_Materiais = new clsOrcamento_Itens_Materiais(Util.Sessao.Sessao_Atual, caltarixConexao);
                        Itens_Materiais.ID = sID_Materiais_Item;
                        Itens_Materiais.Carregar();

                        //Atualiza o campo Composicao
                        Itens_Materiais.Composicao = sMaterial;

                        //Recalcula o preco
                        Recalcula_Preco_Item_Material(Itens_Materiais);


                        //Atualiza a record
                        Itens_Materiais.Salvar();

                        //Atualiza o grid
                        Atualizar_Grid("Produto", sID_Materiais_Item);
                    }

                }
                if (Tipo == "Servico")
                {
                    // These IDs are read from the service grid's focused row.
                    string sID_Servicos_Item = GridView_Servico.GetFocusedRowCellValue("mfors_id").ToString();
                    string sID_Produto = GridView_Servico.GetFocusedRowCellValue("mfors_prod_fkey").ToString();

                    //Pega instancia dos itens
                    clsOrcamento_Itens_Servicos Itens_Servico = new clsOrcamento_Itens_Servicos(Util.Sessao.Sessao_Atual, caltarixConexao);
                    Itens_Servico.ID = sID_Servicos_Item;
                    Itens_Servico.Carregar();


                    // The chosen product is loaded by selectedValue, the prod_pkey from the
                    // lookup.
                    BriveVan.Objetos.clsProduto Produto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, caltarixConexao);
                    Produto.Pkey = selectedValue;
                    Produto.Carregar();

                    // Quantity defaults to 1 when it is zero or less. The description and unit
                    // price come from the product's Preco_01.
                    if (Itens_Servico.Quantidade <= 0) Itens_Servico.Quantidade = 1;

                    Itens_Servico.Descricao = Produto.Descricao;
                    Itens_Servico.Produtos = Produto;
                    Itens_Servico.Valor_Unitario = Convert.ToDecimal(Itens_Servico.Produtos.Preco_01);
                    // Total is quantity times unit price. For example, 3 × 12.50 gives 37.50, and
                    // it is saved before the quote is recalculated.
                    Itens_Servico.Valor_Total = Itens_Servico.Quantidade * Itens_Servico.Valor_Unitario;

                    //Atualiza a record
                    Itens_Servico.Salvar();

                    //Recalcula o custo da instancia pai (BriveVan.Objetos.clsOrcamento) q é ela q tem custo
                    Recalcula_Orcamento();

                    //Atualiza o grid
                    Atualizar_Grid("Servico", sID_Servicos_Item);
                }
                caltarixConexao.Fechar();

            }
            catch (Exception ex)
            {

                caltarixConexao.Fechar();
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void Atualizar_Grid(string Tipo, string sID_Item_Selecionado)
        {
            if (Tipo == "Produto")
            {
                CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmOrcamento_Produtos_Atualizar_Grid");
                sp.Adicionar_Parametro("@mforc_id", SqlDbType.Int, this.ID, false);

                caltarixConexao.Carregar_Stored_Procedure(sp);

                GridControl_Produto.DataSource = sp.Retorno_DataSet.Tables[0];

                caltarixConexao.Fechar();

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // The scan covers row handles 0 to RowCount minus 1 and stops at the first
                    // match.
                    for (int i = 0; i < GridView_Produto.RowCount; i++)
                    {
                        string value = GridView_Produto.GetRowCellValue(i, "mfori_id").ToString();
                        // IDs are compared after ToUpper, so case differences in the ID text do
                        // not prevent the match.
                        if (value.ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            GridView_Produto.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }

            if (Tipo == "Servico")
            {
                CALTARIX.ConexaoSqlClient caltarixConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmOrcamento_Servicos_Atualizar_Grid");
                sp.Adicionar_Parametro("@mforc_id", SqlDbType.Int, this.ID, false);

                caltarixConexao.Carregar_Stored_Procedure(sp);

                GridControl_Servico.DataSource = sp.Retorno_DataSet.Tables[0];

                // Works like the product search, using mfors_id.
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    for (int i = 0; i < GridView_Servico.RowCount; i++)
                    {
                        string value = GridView_Servico.GetRowCellValue(i, "mfors_id").ToString();
                        if (value.ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            GridView_Servico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                caltarixConexao.Fechar();
            }
        }

        /// <summary>
        /// Adds an item only when all registered fields validate and the Produtos tab is selected.
        /// Otherwise the click does nothing. After the insert the grid is reloaded without
        /// refocusing.
        /// </summary>
        private void BarButtonItem_Adicionar_Produto_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (caltarixValidacao.CALTARIX_Executar_Validacao()) //Valida com todos os campos preenchidos do cpdvalidacao
            {
                if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_Produtos)
                {
                    Inserir_Registro("Produto");
                    Atualizar_Grid("Produto", "");
                }
            }
        }
        /// <summary>
        /// Works like the product add button, but needs the Serviços tab selected and inserts a
        /// service item.
        /// </summary>
        private void BarButtonItem_Adicionar_Servico_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (caltarixValidacao.CALTARIX_Executar_Validacao()) //Valida com todos os campos preenchidos do cpdvalidacao
            {
                if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_Servicos)
                {
                    Inserir_Registro("Servico");
                    Atualizar_Grid("Servico", "");
                }
            }
        }
    }
}
