/*
 * Links a batch of purchase requisitions to items of existing online quotations. Carregar turns
 * each given requisition into a clsRequisicao_Item row and then runs the quotation search.
 * Focusing a quotation loads its items, and the user pairs the focused requisition with the
 * focused item by button or double click, or clears the pair with undo. Pairings stay in memory in
 * myRequisicoes until the OK button runs Processar, which asks a chain of confirmations, checks a
 * permission and sends every paired requisition to Requisicao_Compra.Vincular_Cotacao_Online in
 * one call. myItens_Cotacao, myCtonl_ID and myCtonl_Numero describe the quotation focused when
 * items were last loaded, and the item grid's session column is rebuilt from myRequisicoes after
 * each change.
 */
namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    using CALTARIX;
    using CALTARIX.Extensions;
    using BriveVan._Util.Seguranca;
    using BriveVan.Componentes.CALTARIXPeriodo;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Compras.Requisicao_Compra;
    using BriveVan.Objetos;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class frmRequisicao_Compra_Vincular_Cotacao : XtraForm
    {
        /// <summary>
        /// Processar registers this key with clsRestricoes together with a readable name. When
        /// Validar rejects it, no link is sent to the database.
        /// </summary>
        private const String cntPermissao = "DRTV_REQCP_VINCULAR_COTON";
        /// <summary>
        /// This column is added at run time to the items table. It shows the requisition number
        /// mapped to each item in this session and is bound to gridColumn_Item_Mapeado.
        /// </summary>
        private const String cntColuna_Mapeado_Sessao = "Mapeado_Sessao";

        /// <summary>
        /// This list is the data source of the requisitions grid and is edited in place. It is a
        /// plain List, so every change must be followed by RefreshDataSource, and its order must
        /// match the indexes the grid returns.
        /// </summary>
        List<clsRequisicao_Item> myRequisicoes = new List<clsRequisicao_Item>();
        /// <summary>
        /// Holds the items of the focused quotation: the first table returned by the items
        /// procedure, plus the session column. It is null when no quotation row has focus. Each
        /// load replaces it with a new table, so session marks are not carried over from the old
        /// table but recomputed by _Atualizar_Marcacao_Itens.
        /// </summary>
        DataTable myItens_Cotacao;

        /// <summary>
        /// These hold the quotation focused when its items were loaded. _Aplicar_Mapeamento copies
        /// them into the requisition, so they must change together with myItens_Cotacao.
        /// </summary>
        String myCtonl_ID = String.Empty;
        String myCtonl_Numero = String.Empty;

        private IContainer components;

        private SplitContainerControl splitContainerControl_Principal;
        private GroupControl groupControl_Cotacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Cotacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cotacoes;
        private GridColumn gridColumn_Cot_Situacao;
        private GridColumn gridColumn_Cot_Numero;
        private GridColumn gridColumn_Cot_Emissao;
        private GridColumn gridColumn_Cot_Inicio;
        private GridColumn gridColumn_Cot_Fim;
        private GridColumn gridColumn_Cot_Qtde_Itens;
        private GridColumn gridColumn_Cot_Qtde_Livres;
        private GridColumn gridColumn_Cot_Filial;
        private GridColumn gridColumn_Cot_Usuario;
        private GridColumn gridColumn_Cot_Objetivo;

        private SplitContainerControl splitContainerControl_Mapeamento;
        private GroupControl groupControl_Requisicoes;
        private DevExpress.XtraGrid.GridControl gridControl_Requisicoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Requisicoes;
        private GridColumn gridColumn_Req_Numero;
        private GridColumn gridColumn_Req_Codigo;
        private GridColumn gridColumn_Req_Descricao;
        private GridColumn gridColumn_Req_UN;
        private GridColumn gridColumn_Req_Quantidade;
        private GridColumn gridColumn_Req_Cotacao_Atual;
        private GridColumn gridColumn_Req_Cotacao_Mapeada;
        private GridColumn gridColumn_Req_Item_Mapeado;
        private GroupControl groupControl_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private GridColumn gridColumn_Item_ID;
        private GridColumn gridColumn_Item_Codigo;
        private GridColumn gridColumn_Item_Descricao;
        private GridColumn gridColumn_Item_UN;
        private GridColumn gridColumn_Item_Quantidade;
        private GridColumn gridColumn_Item_Prazo;
        private GridColumn gridColumn_Item_Requisicao;
        private GridColumn gridColumn_Item_Mapeado;
        private GridColumn gridColumn_Item_Ganhador;

        private PanelControl panelControl_Acoes;
        private CheckEdit checkEdit_Cancelar_Lote;
        private SimpleButton simpleButton_Desfazer;
        private SimpleButton simpleButton_Vincular;

        private PanelControl panelControl_Filtros;
        private CheckEdit checkEdit_Somente_Livres;
        private SimpleButton simpleButton_Pesquisar;
        private TextEdit textEdit_Numero_Cotacao;
        private CALTARIXPeriodo caltarixPeriodo_Emissao;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private LabelControl labelControl_Filial;
        private LabelControl labelControl_Numero;
        private LabelControl labelControl_Emissao;

        /// <summary>
        /// Only builds and configures the controls. No query for quotations or requisitions runs
        /// until Carregar is called.
        /// </summary>
        public frmRequisicao_Compra_Vincular_Cotacao()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, since it configures the controls created there and
            // overwrites the period dates the designer set.
            this.Inicializar_Componentes();

            simpleButton_Pesquisar.Click += delegate { Pesquisar_Cotacoes(); };
            // Both this button and a double click on an item row go through Mapear_Requisicao, so
            // both paths get the same checks and prompts.
            simpleButton_Vincular.Click += delegate { Mapear_Requisicao(); };
            simpleButton_Desfazer.Click += delegate { Desfazer_Mapeamento(); };

            // Changing the focused quotation reloads its items and updates which quotation the
            // next mapping will record.
            gridView_Cotacoes.FocusedRowChanged += delegate { Carregar_Itens_Cotacao(); };
            gridView_Itens.DoubleClick += delegate { Mapear_Requisicao(); };
        }

        /// <summary>
        /// Applies icons and grid settings, binds the requisitions grid and loads the branch
        /// filter. It opens a connection of its own just for the branch list.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The form's OK button runs Processar, which validates and saves the mappings.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Processar, true);

            simpleButton_Pesquisar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Buscar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            simpleButton_Vincular.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            simpleButton_Desfazer.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Remover, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

            // The quotations grid gets the auto filter row and the search panel. The other two
            // grids share a plainer set, since rows there are picked by focus.
            var gridAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            gridView_Cotacoes.CALTARIX_Ajustar_UI(gridAtributos);

            gridAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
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
                Permitir_Filtrar_Coluna = false,
            };

            gridView_Requisicoes.CALTARIX_Ajustar_UI(gridAtributos);
            gridView_Itens.CALTARIX_Ajustar_UI(gridAtributos);

            // Bound once to this same list instance. Later code only adds to it or edits its
            // elements and never replaces it, which keeps the indexes from
            // GetFocusedDataSourceRowIndex valid.
            gridControl_Requisicoes.DataSource = myRequisicoes;

            // This replaces the designer's fixed dates with the last 90 days up to now.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-90);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

            var objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // With the "all" option chosen, Filial is null and the search sends DBNull for
            // @ctonl_site.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = true;
            // Loaded before any search, because Pesquisar_Cotacoes reads the selected Filial from
            // this control.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(objConn);

            objConn.Fechar();
        }

        // =================================================================
        // A partir daqui esta a logica do formulario
        // =================================================================

        public void Carregar(List<clsRequisicao_Compra> listRequisicoes)
        {
            // Declared outside the try so the finally block can close it. One connection serves
            // every requisition load and every linked-quotation query in the loop.
            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Only ID is taken from each input object, and the requisition is read again from
                // the database. Other values on the caller's objects are ignored, and those
                // objects are left unchanged.
                foreach (var objRequisicao in listRequisicoes)
                {
                    var objRequisicao_Local = new clsRequisicao_Compra(Util.Sessao.Sessao_Atual, objConn);
                    objRequisicao_Local.ID = objRequisicao.ID;

                    objRequisicao_Local.Carregar();

                    // The new row keeps the class defaults for the mapping fields. Every
                    // requisition therefore starts unmapped here, even if it already has saved
                    // links, which show only in Cotacao_Ja_Vinculada. A requisition given twice in
                    // the input yields two independent rows.
                    var objItem = new clsRequisicao_Item();
                    objItem.Requisicao_ID = objRequisicao_Local.ID;
                    objItem.Requisicao_Numero = objRequisicao_Local.Numero;
                    objItem.Quantidade = objRequisicao_Local.Quantidade;
                    objItem.Requisicao_Para_Cotacao = objRequisicao_Local.Requisicao_Para_Cotacao;

                    // A requisition with a registered product takes its key, code and description
                    // from that product. Mapear_Requisicao later compares the key with the item's
                    // product key.
                    if (objRequisicao_Local.Produto != null)
                    {
                        objItem.Prod_Pkey = objRequisicao_Local.Produto.Pkey;
                        objItem.Codigo = objRequisicao_Local.Produto.Codigo;
                        objItem.Descricao = objRequisicao_Local.Produto.Descricao;

                        if (objRequisicao_Local.Produto.Unidade_Medida != null)
                        {
                            // With no unit of measure, UN stays empty, and _Divergente then treats
                            // any item with a unit as divergent.
                            objItem.UN = objRequisicao_Local.Produto.Unidade_Medida.ID;
                        }
                    }
                    else
                    {
                        objItem.Prod_Pkey = String.Empty;
                        objItem.Codigo = "N/A";

                        objItem.Descricao = objRequisicao_Local.Produto_Avulso;
                        // An empty Prod_Pkey marks a requisition with no registered product, and
                        // Mapear_Requisicao chooses its warnings from that. The fixed "UN" is the
                        // value _Divergente compares with the item's unit.
                        objItem.UN = "UN";
                    }

                    // Returns one row per quotation already linked to this requisition. Only
                    // ctonl_numero is read from it.
                    DataTable dtVinculadas = Requisicao_Compra.Listar_Cotacoes_Online_Vinculadas(objRequisicao_Local.ID, objConn);

                    StringBuilder sbNumeros = new StringBuilder();

                    foreach (DataRow drRow in dtVinculadas.Rows)
                    {
                        if (sbNumeros.Length > 0)
                        {
                            sbNumeros.Append(", ");
                        }

                        // The result is a comma-separated list of quotation numbers already
                        // linked, such as "101, 205". A non-empty value makes Processar ask before
                        // replacing existing links.
                        sbNumeros.Append(drRow["ctonl_numero"].ToString());
                    }

                    // The joined numbers appear in the "Cotação Atual" column of the requisitions
                    // grid.
                    objItem.Cotacao_Ja_Vinculada = sbNumeros.ToString();

                    myRequisicoes.Add(objItem);
                }
            }
            catch (Exception e)
            {
                // A failure part way through keeps the rows already added. The grid refresh and
                // the quotation search below still run.
                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }

            // Refreshed even after a failure, so the grid shows whatever rows were read.
            gridControl_Requisicoes.RefreshDataSource();

            // The first search uses the default filters. These include the last 90 days set in
            // Inicializar_Componentes and the free-items check box, which the designer leaves
            // checked.
            Pesquisar_Cotacoes();
        }

        /// <summary>
        /// Sends each filter to the search procedure either as a value or as DBNull, and leaves the
        /// filtering to the procedure. The busy indicator is started here and ended in the finally
        /// block on every path.
        /// </summary>
        private void Pesquisar_Cotacoes()
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscRequisicao_Compra_Vincular_Cotacao_Listar_Cotacoes");

                if (caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial != null)
                {
                    // The branch is sent by its ID, as text.
                    objSP.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, DBNull.Value, false);
                }

                // When no period is filled, both dates go as DBNull rather than only one of them.
                if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida == true)
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                if (!textEdit_Numero_Cotacao.Text.IsNullOrWhiteSpace())
                {
                    // Trimmed before sending, so " 101 " searches for "101". Blank text, including
                    // spaces only, sends DBNull.
                    objSP.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, textEdit_Numero_Cotacao.Text.Trim(), false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, DBNull.Value, false);
                }

                // The check box starts checked, so by default only quotations that still have an
                // item without a link are listed, as its caption says.
                objSP.Adicionar_Parametro("@Somente_Com_Item_Livre", SqlDbType.Bit, checkEdit_Somente_Livres.Checked, false);

                objConn.Carregar_Stored_Procedure(objSP);
                // Only the first result table is bound. Carregar_Itens_Cotacao reads ctonl_id and
                // ctonl_numero from its focused row.
                gridControl_Cotacoes.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception e)
            {
                // On failure the previous quotation list stays bound.
                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            // Runs even when the search failed. Replacing the data source does not always raise
            // FocusedRowChanged, so the items grid is reloaded here to match whichever quotation
            // row now has focus.
            Carregar_Itens_Cotacao();
        }

        /// <summary>
        /// Loads the items of the focused quotation and records which quotation they belong to. It
        /// runs on each focus change in the quotations grid and after every search.
        /// </summary>
        private void Carregar_Itens_Cotacao()
        {
            String strId = String.Empty;
            String strNumero = String.Empty;

            // A negative handle means no data row has focus. The ID stays empty and the items grid
            // is cleared below.
            if (gridView_Cotacoes.FocusedRowHandle >= 0)
            {
                strId = gridView_Cotacoes.GetFocusedRowCellValue("ctonl_id").ToString();
                strNumero = gridView_Cotacoes.GetFocusedRowCellValue("ctonl_numero").ToString();
            }

            myCtonl_ID = strId;
            myCtonl_Numero = strNumero;
            
            // An empty ID clears both the table and the grid. With no item row focused,
            // Mapear_Requisicao then warns and refuses to map.
            if (myCtonl_ID.IsNullOrWhiteSpace())
            {
                myItens_Cotacao = null;
                gridControl_Itens.DataSource = null;
                return;
            }

            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscRequisicao_Compra_Vincular_Cotacao_Listar_Itens");

                // Passes the focused row's ctonl_id, as the text read from the grid.
                objSP.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, myCtonl_ID, false);

                objConn.Carregar_Stored_Procedure(objSP);

                // The rest of the form reads these columns from this table: conit_id, Livre,
                // requ_docu_numb, conit_prod_fkey, conit_prod_codigo, conit_prod_descricao,
                // conit_quantidade and conit_prod_un.
                myItens_Cotacao = objSP.Retorno_DataSet.Tables[0];

                // A new DataTable comes back on every load, so the session column is added to each
                // one and then filled again from myRequisicoes.
                if (!myItens_Cotacao.Columns.Contains(cntColuna_Mapeado_Sessao))
                {
                    myItens_Cotacao.Columns.Add(cntColuna_Mapeado_Sessao, typeof(String));
                }

                // Bound after the column is added, so gridColumn_Item_Mapeado, whose FieldName is
                // the session column, finds its field.
                gridControl_Itens.DataSource = myItens_Cotacao;
            }
            catch (Exception e)
            {
                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }

            // Called after a failed load as well. The guard at its start covers the case where no
            // items table exists.
            _Atualizar_Marcacao_Itens();
        }

        /// <summary>
        /// This marks each item row with the requisition mapped to it in this session, or clears
        /// the mark.
        /// </summary>
        private void _Atualizar_Marcacao_Itens()
        {
            if (myItens_Cotacao == null || !myItens_Cotacao.Columns.Contains(cntColuna_Mapeado_Sessao))
            {
                return;
            }

            // Each row scans myRequisicoes. For example, 40 items and 5 requisitions need at most
            // 200 comparisons.
            foreach (DataRow drRow in myItens_Cotacao.Rows)
            {
                // conit_id is matched against clsRequisicao_Item.Conit_ID, the value
                // _Aplicar_Mapeamento copied from this same column.
                int iConit_ID = Convert.ToInt32(drRow["conit_id"]);

                // Mapear_Requisicao allows at most one requisition per item, so FirstOrDefault
                // finds the single owner or none. Rows without an owner are cleared so that undone
                // mappings stop showing.
                var objReq = myRequisicoes.FirstOrDefault(r => r.Conit_ID == iConit_ID);

                if (objReq != null)
                {
                    drRow[cntColuna_Mapeado_Sessao] = objReq.Requisicao_Numero;
                }
                else
                {
                    drRow[cntColuna_Mapeado_Sessao] = String.Empty;
                }
            }

            gridControl_Itens.RefreshDataSource();
        }

        /// <summary>
        /// Runs its checks in this order: both rows focused, item free in the database, item free
        /// in this session, replacement of the requisition's own mapping, and then the product
        /// comparison. It writes the mapping and refreshes both grids only when every check passes.
        /// </summary>
        private void Mapear_Requisicao()
        {
            // Both a requisition and a quotation item must have focus before a mapping can be
            // made.
            if (gridView_Requisicoes.FocusedRowHandle < 0 || gridView_Itens.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a requisição e o item da cotação que deseja mapear.");
                return;
            }

            // The view can be sorted or filtered, so the row handle is not a list position.
            // GetFocusedDataSourceRowIndex maps back to the index in myRequisicoes, which is the
            // grid's data source.
            var objReq = myRequisicoes[gridView_Requisicoes.GetFocusedDataSourceRowIndex()];

            // A null row ends the method without any message.
            DataRow drRow = gridView_Itens.GetFocusedDataRow();

            if (drRow == null)
            {
                return;
            }

            int iConit_ID = Convert.ToInt32(drRow["conit_id"]);

            // Livre reflects links already saved in the database, while the next check covers
            // mappings made only in this session. Any value other than 1 rejects the item.
            if (Convert.ToInt32(drRow["Livre"]) != 1)
            {
                // The message names the requisition already saved on the item, taken from
                // requ_docu_numb.
                Util.Mensagem.Exibir_Aviso(String.Format("Este item da cotação já está vinculado à requisição [{0}].",
                    drRow["requ_docu_numb"]));
                return;
            }

            // The requisition being mapped is excluded here, so choosing its own current item
            // again does not count as a conflict. Any other requisition holding the item blocks it
            // until that mapping is undone.
            var objReqNoItem = myRequisicoes.FirstOrDefault(r => r.Conit_ID == iConit_ID && r != objReq);

            if (objReqNoItem != null)
            {
                Util.Mensagem.Exibir_Aviso("Este item já foi mapeado para a requisição [" + objReqNoItem.Requisicao_Numero + "]. Desfaça aquele mapeamento antes.");
                return;
            }

            // Int32.MinValue in Conit_ID means "not mapped". Mapping a requisition again to the
            // item it already holds skips this prompt and simply reapplies it.
            if (objReq.Conit_ID != Int32.MinValue && objReq.Conit_ID != iConit_ID)
            {
                // The previous item and quotation named in this question are the ones stored for
                // this requisition by its last _Aplicar_Mapeamento.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("A requisição [" + objReq.Requisicao_Numero + "] já está mapeada para o item [" +
                        objReq.Item_Vinculado + "] da cotação [" + objReq.Cotacao_Mapeada_Numero + "]. Deseja substituir esse mapeamento?")
                    == DialogResult.No)
                {
                    return;
                }
            }

            // An empty key marks a free item with no registered product, as the later messages
            // say.
            String strCodigoItem = drRow["conit_prod_fkey"].ToString().Trim();

            // Four cases follow. When both sides have a product, the user is asked only if the
            // keys differ. A product on only one side always prompts. With no product on either
            // side, the mapping is made with no prompt at all. For example, a requisition key "abc
            // " and an item key "ABC" pass without a question.
            bool bReqTemProd = !objReq.Prod_Pkey.IsNullOrWhiteSpace();
            bool bItemTemProd = !strCodigoItem.IsNullOrWhiteSpace();

            if (bReqTemProd && bItemTemProd)
            {
                // strCodigoItem was already trimmed when it was read, so only the requisition key
                // needs trimming here. The comparison ignores case.
                if (strCodigoItem.ToUpper() != objReq.Prod_Pkey.Trim().ToUpper())
                {
                    // The message shows product codes, conit_prod_codigo and Codigo, while the
                    // comparison above used the product keys.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(
                            "O produto do item da cotação [{0}] é diferente do produto da requisição [{1}]. Confirma o mapeamento?",
                            drRow["conit_prod_codigo"], objReq.Codigo)) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            else if (bReqTemProd && !bItemTemProd)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(
                        "O item da cotação [{0}] é um item livre, sem produto cadastrado, e a requisição está vinculada ao produto [{1} - {2}]. Confirma o mapeamento?",
                        drRow["conit_prod_codigo"], objReq.Codigo, objReq.Descricao)) == DialogResult.No)
                {
                    return;
                }
            }
            else if (!bReqTemProd)
            {
                if (bItemTemProd)
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(
                            "A requisição [{0}] é de produto avulso, sem produto cadastrado, e o item da cotação está vinculado ao produto [{1}]. Confirma o mapeamento?",
                            objReq.Requisicao_Numero, drRow["conit_prod_codigo"])) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            // The mapping is written only after every prompt is confirmed. Any "No" above leaves
            // the previous mapping as it was.
            _Aplicar_Mapeamento(objReq, drRow);

            // The requisitions list raises no change events, so this refresh is what makes the new
            // mapping appear. The item marks are then rebuilt from the updated list.
            gridControl_Requisicoes.RefreshDataSource();
            _Atualizar_Marcacao_Itens();
        }

        /// <summary>
        /// Copies the chosen item into the requisition row. The quotation ID and number come from
        /// myCtonl_ID and myCtonl_Numero rather than from the item row, so those fields must
        /// describe the quotation whose items are loaded.
        /// </summary>
        private void _Aplicar_Mapeamento(clsRequisicao_Item objReq, DataRow drItem)
        {
            objReq.Conit_ID = Convert.ToInt32(drItem["conit_id"]);
            objReq.Cotacao_Mapeada_ID = myCtonl_ID;
            objReq.Cotacao_Mapeada_Numero = myCtonl_Numero;
            // Trim drops the trailing space left by an empty description. For example, ID 57 and
            // code "P-10" with no description give "57 - P-10".
            objReq.Item_Vinculado = String.Format("{0} - {1} {2}", drItem["conit_id"], drItem["conit_prod_codigo"],
                drItem["conit_prod_descricao"]).Trim();
            // Item_Quantidade and Item_UN are kept for _Divergente, which Processar runs later.
            objReq.Item_Quantidade = Convert.ToDecimal(drItem["conit_quantidade"]);
            objReq.Item_UN = drItem["conit_prod_un"].ToString();
        }

        /// <summary>
        /// The values are reset to the class defaults, so Processar treats this requisition as
        /// unmapped again.
        /// </summary>
        private void Desfazer_Mapeamento()
        {
            // With no requisition focused, nothing happens and no message is shown. Undoing a row
            // with no mapping just writes the same defaults again.
            if (gridView_Requisicoes.FocusedRowHandle < 0)
            {
                return;
            }

            var objReq = myRequisicoes[gridView_Requisicoes.GetFocusedDataSourceRowIndex()];

            // Int32.MinValue matches the property's initializer, so Processar's filter leaves this
            // row out.
            objReq.Conit_ID = Int32.MinValue;
            objReq.Cotacao_Mapeada_ID = String.Empty;
            objReq.Cotacao_Mapeada_Numero = String.Empty;
            objReq.Item_Vinculado = String.Empty;
            objReq.Item_Quantidade = 0;
            objReq.Item_UN = String.Empty;

            // Rebuilding the marks clears the "Mapeado Nesta Tela" cell of the item this
            // requisition held, since no row owns that item any more.
            gridControl_Requisicoes.RefreshDataSource();
            _Atualizar_Marcacao_Itens();
        }

        /// <summary>
        /// The checks run in this order: nothing mapped, some left unlinked, several quotations,
        /// quantity or unit divergence, existing links, final confirmation. Any "No" returns before
        /// a connection is opened.
        /// </summary>
        private void Processar()
        {
            // Keeps the order of myRequisicoes. listMapeadas[0] is used later for the audit key,
            // and the count drives both the batch flag and the saved-count message.
            var listMapeadas = myRequisicoes.Where(r => r.Conit_ID != Int32.MinValue).ToList();

            // Only a warning is shown, and the form stays open.
            if (listMapeadas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma requisição foi mapeada a um item de cotação.");
                return;
            }

            // Partial mappings are allowed. The unmapped requisitions are simply left out of the
            // batch.
            if (listMapeadas.Count < myRequisicoes.Count)
            {
                // For example, with 4 requisitions and 3 mapped, the message reports 1 left
                // without a link.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(
                        "{0} requisição(ões) ficará(ão) sem vínculo. Deseja continuar?", myRequisicoes.Count - listMapeadas.Count)) == DialogResult.No)
                {
                    return;
                }
            }

            // Mappings are grouped by quotation number, not ID. The audit text below uses the same
            // list.
            List<String> listCotacoes = listMapeadas.Select(r => r.Cotacao_Mapeada_Numero).Distinct().ToList();

            // For example, three requisitions mapped to quotation 1203 and two to 1210 produce two
            // lines: "Cotação 1203: 3 requisição(ões)" and "Cotação 1210: 2 requisição(ões)".
            if (listCotacoes.Count > 1)
            {
                var sbTexto = new StringBuilder();

                sbTexto.AppendLine("O lote abrange mais de uma cotação:");
                sbTexto.AppendLine();

                foreach (String strCotacao in listCotacoes)
                {
                    sbTexto.AppendLine(String.Format("   Cotação {0}: {1} requisição(ões)", strCotacao,
                        listMapeadas.Count(r => r.Cotacao_Mapeada_Numero == strCotacao)));
                }

                sbTexto.AppendLine();
                sbTexto.Append("Deseja continuar?");

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sbTexto.ToString()) == DialogResult.No)
                {
                    return;
                }
            }

            // Divergence only raises a warning. As the message says, the quotation item is not
            // changed to match the requisition.
            List<clsRequisicao_Item> listDivergentes = listMapeadas.Where(r => _Divergente(r)).ToList();

            if (listDivergentes.Count > 0)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(
                        "{0} mapeamento(s) possui(em) quantidade ou unidade diferente da requisição. O item da cotação NÃO será alterado. Deseja continuar?",
                        listDivergentes.Count)) == DialogResult.No)
                {
                    return;
                }
            }

            // Stays false when no mapped requisition had a link, so the business call is told not
            // to replace anything.
            bool bSubstituirVinculos = false;

            // Cotacao_Ja_Vinculada holds what Carregar read when the requisitions were loaded. It
            // is not queried again here.
            List<clsRequisicao_Item> listJaVinculadas = listMapeadas.Where(r => !r.Cotacao_Ja_Vinculada.IsNullOrWhiteSpace()).ToList();

            if (listJaVinculadas.Count > 0)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format(
                        "{0} requisição(ões) já possui(em) cotação vinculada. Deseja substituir o vínculo existente?", listJaVinculadas.Count)) == DialogResult.No)
                {
                    return;
                }

                // A single confirmation sets replacement for the whole batch, including
                // requisitions that had no previous link.
                bSubstituirVinculos = true;
            }

            // A general confirmation, shown last after every specific warning.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() == DialogResult.No)
            {
                return;
            }

            // All-or-nothing only matters when more than one link is saved. A single mapping is
            // sent with it off.
            bool bCancelarTodas = listMapeadas.Count > 1 && checkEdit_Cancelar_Lote.Checked;

            // Started only after all prompts, so no question appears under the busy indicator.
            Util.Trabalho.Iniciar(true);

            // The audit text lists the distinct quotation numbers, for example "1203, 1210". The
            // key carries the quotation ID only when the batch covers exactly one quotation.
            String strLogAuditoriaIDs = String.Join(", ", listCotacoes);

            String strLogAuditoriaChave = listCotacoes.Count == 1
                ? listMapeadas[0].Cotacao_Mapeada_ID
                : String.Empty;

            ConexaoSqlClient objConn = null;

            try
            {
                objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Registers the permission key with a readable name. Validar below also receives
                // the audit IDs, the key and the calling method's full name.
                clsRestricoes restricoes = new clsRestricoes();
                restricoes.Adicionar("Vinculação de Requisição a Cotação Online", cntPermissao);

                // The permission check runs before anything is saved. When it fails the method
                // returns and the finally block still closes the connection.
                if (!restricoes.Validar(strLogAuditoriaIDs, strLogAuditoriaChave,
                        GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", String.Empty, null))
                {
                    return;
                }

                // Each mapped row becomes one link that carries only the requisition ID and the
                // item ID. The requisition object is built with a null session just to carry its
                // ID. Replacement and all-or-nothing are passed as flags with the connection, and
                // the returned list holds the errors, empty when every link was saved.
                List<Exception> listErros = Requisicao_Compra.Vincular_Cotacao_Online(
                    listMapeadas.Select(r => new Requisicao_Compra.Vinculo_Cotacao_Online()
                    {
                        Requisicao_Compra = new clsRequisicao_Compra((clsSessao)null) { ID = r.Requisicao_ID },
                        Cotacao_Online_Item_ID = r.Conit_ID
                    }).ToList(),
                    bSubstituirVinculos,
                    bCancelarTodas,
                    objConn);

                // The busy indicator is ended before any message appears, so the result dialogs
                // are not shown behind it.
                Util.Trabalho.Descansar();

                // At least one link failed.
                if (listErros.Count > 0)
                {
                    String strTextoErro;

                    // With all-or-nothing on, any error means nothing was saved, as the text says.
                    if (bCancelarTodas)
                    {
                        strTextoErro = "Nenhum vínculo foi gravado. As requisições abaixo impediram o processamento do lote";
                    }
                    else
                    {
                        // This assumes one error per failed requisition. For example, 5 mapped
                        // with 2 errors reports 3 saved.
                        strTextoErro = String.Format("{0} vínculo(s) gravado(s). As requisições abaixo não puderam ser vinculadas",
                            listMapeadas.Count - listErros.Count);
                    }

                    // Each error message becomes one entry. Validar then records them under the
                    // same audit IDs and key as the permission check, with strTextoErro as its
                    // text, and its result is not used.
                    clsRestricoes restricoesLog = new clsRestricoes();
                    foreach (Exception objErro in listErros) restricoesLog.Adicionar(objErro.Message, false);

                    restricoesLog.Validar(strLogAuditoriaIDs, strLogAuditoriaChave,
                        GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", strTextoErro, null);

                    // The form closes with OK only if something was actually saved. After an
                    // all-or-nothing failure, or when every link failed, it stays open so the
                    // mappings can be adjusted.
                    if (!bCancelarTodas && listErros.Count < listMapeadas.Count)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    // No errors means every mapping was saved, and the caller receives
                    // DialogResult.OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception e)
            {
                // Reached when anything in the try throws, including inside
                // Vincular_Cotacao_Online. An open transaction is rolled back before the error is
                // shown.
                if (objConn != null && objConn.Em_Transacao)
                {
                    objConn.Fechar_e_Rollback();
                }

                // Ends the busy indicator before Processar_Erro so the error message is not hidden
                // behind it.
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                // Runs on every exit once the connection exists, including the permission return
                // and the path after Close.
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar_e_Rollback();
                }

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Returns true when the mapped item's quantity or unit differs from the requisition's.
        /// Processar uses the count of such mappings only to warn.
        /// </summary>
        private bool _Divergente(clsRequisicao_Item objReq)
        {
            // Decimal equality ignores scale, so 10 and 10.000 match. A quantity of 10 against an
            // item of 12 counts as divergent, and so does "CX" against "UN". Unit case and
            // surrounding spaces are ignored.
            if (objReq.Quantidade != objReq.Item_Quantidade)
            {
                return true;
            }

            if (objReq.UN.Trim().ToUpper() != objReq.Item_UN.Trim().ToUpper())
            {
                return true;
            }

            // Equal quantity and unit, so this mapping is left out of the divergence warning.
            return false;
        }

        /// <summary>
        /// Each instance is one row of the requisitions grid. It holds the requisition's own data,
        /// the quotations already linked to it, and the item mapped in this session. Int32.MinValue
        /// in Conit_ID means no mapping.
        /// </summary>
        public class clsRequisicao_Item
        {
            /// <summary>
            /// Carregar overwrites the requisition and product fields. Conit_ID through Item_UN are
            /// written only by _Aplicar_Mapeamento and reset by Desfazer_Mapeamento.
            /// </summary>
            public int Requisicao_ID { get; set; } = Int32.MinValue;
            public String Requisicao_Numero { get; set; } = String.Empty;
            public String Prod_Pkey { get; set; } = String.Empty;
            public String Codigo { get; set; } = String.Empty;
            public String Descricao { get; set; } = String.Empty;
            public String UN { get; set; } = String.Empty;
            public Decimal Quantidade { get; set; }

            /// <summary>
            /// An empty value means the requisition has no quotation linked yet.
            /// </summary>
            public String Cotacao_Ja_Vinculada { get; set; } = String.Empty;

            /// <summary>
            /// _Atualizar_Marcacao_Itens reads this value to mark item rows, Mapear_Requisicao to
            /// find conflicts, and Processar to pick and send the mapped rows.
            /// </summary>
            public int Conit_ID { get; set; } = Int32.MinValue;
            public String Cotacao_Mapeada_ID { get; set; } = String.Empty;
            public String Cotacao_Mapeada_Numero { get; set; } = String.Empty;
            public String Item_Vinculado { get; set; } = String.Empty;
            public Decimal Item_Quantidade { get; set; }
            public String Item_UN { get; set; } = String.Empty;

            public bool Requisicao_Para_Cotacao { get; set; }
        }

        /// <summary>
        /// Disposes the designer container. The grids and other controls are child controls and are
        /// disposed through the base form.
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
        /// The filters panel docks at the top, the actions panel at the bottom, and the main split
        /// fills the rest. The controls are added in reverse docking order, since Windows Forms
        /// docks the last-added control first. The session column is bound to
        /// cntColuna_Mapeado_Sessao, which exists only after Carregar_Itens_Cotacao adds it to an
        /// items table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.splitContainerControl_Principal = new SplitContainerControl();
            this.groupControl_Cotacoes = new GroupControl();
            this.gridControl_Cotacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cotacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Cot_Situacao = new GridColumn();
            this.gridColumn_Cot_Numero = new GridColumn();
            this.gridColumn_Cot_Emissao = new GridColumn();
            this.gridColumn_Cot_Inicio = new GridColumn();
            this.gridColumn_Cot_Fim = new GridColumn();
            this.gridColumn_Cot_Qtde_Itens = new GridColumn();
            this.gridColumn_Cot_Qtde_Livres = new GridColumn();
            this.gridColumn_Cot_Filial = new GridColumn();
            this.gridColumn_Cot_Usuario = new GridColumn();
            this.gridColumn_Cot_Objetivo = new GridColumn();

            this.splitContainerControl_Mapeamento = new SplitContainerControl();
            this.groupControl_Requisicoes = new GroupControl();
            this.gridControl_Requisicoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Requisicoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Req_Numero = new GridColumn();
            this.gridColumn_Req_Codigo = new GridColumn();
            this.gridColumn_Req_Descricao = new GridColumn();
            this.gridColumn_Req_UN = new GridColumn();
            this.gridColumn_Req_Quantidade = new GridColumn();
            this.gridColumn_Req_Cotacao_Atual = new GridColumn();
            this.gridColumn_Req_Cotacao_Mapeada = new GridColumn();
            this.gridColumn_Req_Item_Mapeado = new GridColumn();

            this.groupControl_Itens = new GroupControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item_ID = new GridColumn();
            this.gridColumn_Item_Codigo = new GridColumn();
            this.gridColumn_Item_Descricao = new GridColumn();
            this.gridColumn_Item_UN = new GridColumn();
            this.gridColumn_Item_Quantidade = new GridColumn();
            this.gridColumn_Item_Prazo = new GridColumn();
            this.gridColumn_Item_Requisicao = new GridColumn();
            this.gridColumn_Item_Mapeado = new GridColumn();
            this.gridColumn_Item_Ganhador = new GridColumn();

            this.panelControl_Acoes = new PanelControl();
            this.checkEdit_Cancelar_Lote = new CheckEdit();
            this.simpleButton_Desfazer = new SimpleButton();
            this.simpleButton_Vincular = new SimpleButton();

            this.panelControl_Filtros = new PanelControl();
            this.checkEdit_Somente_Livres = new CheckEdit();
            this.simpleButton_Pesquisar = new SimpleButton();
            this.textEdit_Numero_Cotacao = new TextEdit();
            this.caltarixPeriodo_Emissao = new CALTARIXPeriodo();
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl_Filial = new LabelControl();
            this.labelControl_Numero = new LabelControl();
            this.labelControl_Emissao = new LabelControl();

            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cotacoes)).BeginInit();
            this.groupControl_Cotacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cotacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cotacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Mapeamento)).BeginInit();
            this.splitContainerControl_Mapeamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Requisicoes)).BeginInit();
            this.groupControl_Requisicoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Requisicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Requisicoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Itens)).BeginInit();
            this.groupControl_Itens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cancelar_Lote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros)).BeginInit();
            this.panelControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Somente_Livres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Cotacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = DockStyle.Fill;
            this.splitContainerControl_Principal.Horizontal = false;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 84);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.groupControl_Cotacoes);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.splitContainerControl_Mapeamento);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1050, 516);
            this.splitContainerControl_Principal.SplitterPosition = 230;
            this.splitContainerControl_Principal.TabIndex = 0;
            // 
            // groupControl_Cotacoes
            // 
            this.groupControl_Cotacoes.Controls.Add(this.gridControl_Cotacoes);
            this.groupControl_Cotacoes.Dock = DockStyle.Fill;
            this.groupControl_Cotacoes.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Cotacoes.Name = "groupControl_Cotacoes";
            this.groupControl_Cotacoes.Size = new System.Drawing.Size(1050, 230);
            this.groupControl_Cotacoes.TabIndex = 0;
            this.groupControl_Cotacoes.Text = "Cotações disponíveis para vínculo";
            // 
            // gridControl_Cotacoes
            // 
            this.gridControl_Cotacoes.Dock = DockStyle.Fill;
            this.gridControl_Cotacoes.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Cotacoes.MainView = this.gridView_Cotacoes;
            this.gridControl_Cotacoes.Name = "gridControl_Cotacoes";
            this.gridControl_Cotacoes.Size = new System.Drawing.Size(1046, 205);
            this.gridControl_Cotacoes.TabIndex = 0;
            this.gridControl_Cotacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Cotacoes });
            // 
            // gridView_Cotacoes
            // 
            this.gridView_Cotacoes.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Cot_Situacao,
            this.gridColumn_Cot_Numero,
            this.gridColumn_Cot_Emissao,
            this.gridColumn_Cot_Inicio,
            this.gridColumn_Cot_Fim,
            this.gridColumn_Cot_Qtde_Itens,
            this.gridColumn_Cot_Qtde_Livres,
            this.gridColumn_Cot_Filial,
            this.gridColumn_Cot_Usuario,
            this.gridColumn_Cot_Objetivo});
            this.gridView_Cotacoes.GridControl = this.gridControl_Cotacoes;
            this.gridView_Cotacoes.Name = "gridView_Cotacoes";
            
            // 
            // gridColumn_Cot_Situacao
            // 
            this.gridColumn_Cot_Situacao.Caption = "Situação";
            this.gridColumn_Cot_Situacao.FieldName = "Situacao_Desc";
            this.gridColumn_Cot_Situacao.Name = "gridColumn_Cot_Situacao";
            this.gridColumn_Cot_Situacao.Visible = true;
            this.gridColumn_Cot_Situacao.VisibleIndex = 0;
            this.gridColumn_Cot_Situacao.Width = 90;
            // 
            // gridColumn_Cot_Numero
            // 
            this.gridColumn_Cot_Numero.Caption = "Cotação";
            this.gridColumn_Cot_Numero.FieldName = "ctonl_numero";
            this.gridColumn_Cot_Numero.Name = "gridColumn_Cot_Numero";
            this.gridColumn_Cot_Numero.Visible = true;
            this.gridColumn_Cot_Numero.VisibleIndex = 1;
            this.gridColumn_Cot_Numero.Width = 100;
            // 
            // gridColumn_Cot_Emissao
            // 
            this.gridColumn_Cot_Emissao.Caption = "Emissão";
            this.gridColumn_Cot_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Cot_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Cot_Emissao.FieldName = "ctonl_emissao";
            this.gridColumn_Cot_Emissao.Name = "gridColumn_Cot_Emissao";
            this.gridColumn_Cot_Emissao.Visible = true;
            this.gridColumn_Cot_Emissao.VisibleIndex = 2;
            this.gridColumn_Cot_Emissao.Width = 90;
            // 
            // gridColumn_Cot_Inicio
            // 
            this.gridColumn_Cot_Inicio.Caption = "Início";
            this.gridColumn_Cot_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Cot_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Cot_Inicio.FieldName = "ctonl_inicio";
            this.gridColumn_Cot_Inicio.Name = "gridColumn_Cot_Inicio";
            this.gridColumn_Cot_Inicio.Visible = true;
            this.gridColumn_Cot_Inicio.VisibleIndex = 3;
            this.gridColumn_Cot_Inicio.Width = 120;
            // 
            // gridColumn_Cot_Fim
            // 
            this.gridColumn_Cot_Fim.Caption = "Fim";
            this.gridColumn_Cot_Fim.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Cot_Fim.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Cot_Fim.FieldName = "ctonl_fim";
            this.gridColumn_Cot_Fim.Name = "gridColumn_Cot_Fim";
            this.gridColumn_Cot_Fim.Visible = true;
            this.gridColumn_Cot_Fim.VisibleIndex = 4;
            this.gridColumn_Cot_Fim.Width = 120;
            // 
            // gridColumn_Cot_Qtde_Itens
            // 
            this.gridColumn_Cot_Qtde_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cot_Qtde_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cot_Qtde_Itens.Caption = "Itens";
            this.gridColumn_Cot_Qtde_Itens.FieldName = "Qtde_Itens";
            this.gridColumn_Cot_Qtde_Itens.Name = "gridColumn_Cot_Qtde_Itens";
            this.gridColumn_Cot_Qtde_Itens.Visible = true;
            this.gridColumn_Cot_Qtde_Itens.VisibleIndex = 5;
            this.gridColumn_Cot_Qtde_Itens.Width = 60;
            // 
            // gridColumn_Cot_Qtde_Livres
            // 
            this.gridColumn_Cot_Qtde_Livres.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cot_Qtde_Livres.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cot_Qtde_Livres.Caption = "Itens Livres";
            this.gridColumn_Cot_Qtde_Livres.FieldName = "Qtde_Itens_Livres";
            this.gridColumn_Cot_Qtde_Livres.Name = "gridColumn_Cot_Qtde_Livres";
            this.gridColumn_Cot_Qtde_Livres.Visible = true;
            this.gridColumn_Cot_Qtde_Livres.VisibleIndex = 6;
            this.gridColumn_Cot_Qtde_Livres.Width = 80;
            // 
            // gridColumn_Cot_Filial
            // 
            this.gridColumn_Cot_Filial.Caption = "Filial";
            this.gridColumn_Cot_Filial.FieldName = "site_alia";
            this.gridColumn_Cot_Filial.Name = "gridColumn_Cot_Filial";
            this.gridColumn_Cot_Filial.Visible = true;
            this.gridColumn_Cot_Filial.VisibleIndex = 7;
            this.gridColumn_Cot_Filial.Width = 80;
            // 
            // gridColumn_Cot_Usuario
            // 
            this.gridColumn_Cot_Usuario.Caption = "Criada por";
            this.gridColumn_Cot_Usuario.FieldName = "cuse_desc";
            this.gridColumn_Cot_Usuario.Name = "gridColumn_Cot_Usuario";
            this.gridColumn_Cot_Usuario.Visible = true;
            this.gridColumn_Cot_Usuario.VisibleIndex = 8;
            this.gridColumn_Cot_Usuario.Width = 140;
            // 
            // gridColumn_Cot_Objetivo
            // 
            this.gridColumn_Cot_Objetivo.Caption = "Objetivo";
            this.gridColumn_Cot_Objetivo.FieldName = "ctonl_objetivo";
            this.gridColumn_Cot_Objetivo.Name = "gridColumn_Cot_Objetivo";
            this.gridColumn_Cot_Objetivo.Visible = true;
            this.gridColumn_Cot_Objetivo.VisibleIndex = 9;
            this.gridColumn_Cot_Objetivo.Width = 260;
            // 
            // splitContainerControl_Mapeamento
            // 
            this.splitContainerControl_Mapeamento.Dock = DockStyle.Fill;
            this.splitContainerControl_Mapeamento.Horizontal = true;
            this.splitContainerControl_Mapeamento.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Mapeamento.Name = "splitContainerControl_Mapeamento";
            this.splitContainerControl_Mapeamento.Panel1.Controls.Add(this.groupControl_Requisicoes);
            this.splitContainerControl_Mapeamento.Panel1.Text = "Panel1";
            this.splitContainerControl_Mapeamento.Panel2.Controls.Add(this.groupControl_Itens);
            this.splitContainerControl_Mapeamento.Panel2.Text = "Panel2";
            this.splitContainerControl_Mapeamento.Size = new System.Drawing.Size(1050, 281);
            this.splitContainerControl_Mapeamento.SplitterPosition = 500;
            this.splitContainerControl_Mapeamento.TabIndex = 0;
            // 
            // groupControl_Requisicoes
            // 
            this.groupControl_Requisicoes.Controls.Add(this.gridControl_Requisicoes);
            this.groupControl_Requisicoes.Dock = DockStyle.Fill;
            this.groupControl_Requisicoes.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Requisicoes.Name = "groupControl_Requisicoes";
            this.groupControl_Requisicoes.Size = new System.Drawing.Size(500, 281);
            this.groupControl_Requisicoes.TabIndex = 0;
            this.groupControl_Requisicoes.Text = "Requisições selecionadas";
            // 
            // gridControl_Requisicoes
            // 
            this.gridControl_Requisicoes.Dock = DockStyle.Fill;
            this.gridControl_Requisicoes.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Requisicoes.MainView = this.gridView_Requisicoes;
            this.gridControl_Requisicoes.Name = "gridControl_Requisicoes";
            this.gridControl_Requisicoes.Size = new System.Drawing.Size(496, 256);
            this.gridControl_Requisicoes.TabIndex = 0;
            this.gridControl_Requisicoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Requisicoes });
            // 
            // gridView_Requisicoes
            // 
            this.gridView_Requisicoes.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Req_Numero,
            this.gridColumn_Req_Codigo,
            this.gridColumn_Req_Descricao,
            this.gridColumn_Req_UN,
            this.gridColumn_Req_Quantidade,
            this.gridColumn_Req_Cotacao_Atual,
            this.gridColumn_Req_Cotacao_Mapeada,
            this.gridColumn_Req_Item_Mapeado});
            this.gridView_Requisicoes.GridControl = this.gridControl_Requisicoes;
            this.gridView_Requisicoes.Name = "gridView_Requisicoes";
            
            // 
            // gridColumn_Req_Numero
            // 
            this.gridColumn_Req_Numero.Caption = "Requisição";
            this.gridColumn_Req_Numero.FieldName = "Requisicao_Numero";
            this.gridColumn_Req_Numero.Name = "gridColumn_Req_Numero";
            this.gridColumn_Req_Numero.Visible = true;
            this.gridColumn_Req_Numero.VisibleIndex = 0;
            this.gridColumn_Req_Numero.Width = 90;
            // 
            // gridColumn_Req_Codigo
            // 
            this.gridColumn_Req_Codigo.Caption = "Código";
            this.gridColumn_Req_Codigo.FieldName = "Codigo";
            this.gridColumn_Req_Codigo.Name = "gridColumn_Req_Codigo";
            this.gridColumn_Req_Codigo.Visible = true;
            this.gridColumn_Req_Codigo.VisibleIndex = 1;
            this.gridColumn_Req_Codigo.Width = 100;
            // 
            // gridColumn_Req_Descricao
            // 
            this.gridColumn_Req_Descricao.Caption = "Descrição";
            this.gridColumn_Req_Descricao.FieldName = "Descricao";
            this.gridColumn_Req_Descricao.Name = "gridColumn_Req_Descricao";
            this.gridColumn_Req_Descricao.Visible = true;
            this.gridColumn_Req_Descricao.VisibleIndex = 2;
            this.gridColumn_Req_Descricao.Width = 200;
            // 
            // gridColumn_Req_UN
            // 
            this.gridColumn_Req_UN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Req_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Req_UN.Caption = "UN";
            this.gridColumn_Req_UN.FieldName = "UN";
            this.gridColumn_Req_UN.Name = "gridColumn_Req_UN";
            this.gridColumn_Req_UN.Visible = true;
            this.gridColumn_Req_UN.VisibleIndex = 3;
            this.gridColumn_Req_UN.Width = 50;
            // 
            // gridColumn_Req_Quantidade
            // 
            this.gridColumn_Req_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Req_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Req_Quantidade.Caption = "Quantidade";
            this.gridColumn_Req_Quantidade.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Req_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Req_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Req_Quantidade.Name = "gridColumn_Req_Quantidade";
            this.gridColumn_Req_Quantidade.Visible = true;
            this.gridColumn_Req_Quantidade.VisibleIndex = 4;
            this.gridColumn_Req_Quantidade.Width = 90;
            // 
            // gridColumn_Req_Cotacao_Atual
            // 
            this.gridColumn_Req_Cotacao_Atual.Caption = "Cotação Atual";
            this.gridColumn_Req_Cotacao_Atual.FieldName = "Cotacao_Ja_Vinculada";
            this.gridColumn_Req_Cotacao_Atual.Name = "gridColumn_Req_Cotacao_Atual";
            this.gridColumn_Req_Cotacao_Atual.Visible = true;
            this.gridColumn_Req_Cotacao_Atual.VisibleIndex = 5;
            this.gridColumn_Req_Cotacao_Atual.Width = 110;
            // 
            // gridColumn_Req_Cotacao_Mapeada
            // 
            this.gridColumn_Req_Cotacao_Mapeada.AppearanceCell.ForeColor = System.Drawing.Color.SeaGreen;
            this.gridColumn_Req_Cotacao_Mapeada.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn_Req_Cotacao_Mapeada.Caption = "Cotação Mapeada";
            this.gridColumn_Req_Cotacao_Mapeada.FieldName = "Cotacao_Mapeada_Numero";
            this.gridColumn_Req_Cotacao_Mapeada.Name = "gridColumn_Req_Cotacao_Mapeada";
            this.gridColumn_Req_Cotacao_Mapeada.Visible = true;
            this.gridColumn_Req_Cotacao_Mapeada.VisibleIndex = 6;
            this.gridColumn_Req_Cotacao_Mapeada.Width = 120;
            // 
            // gridColumn_Req_Item_Mapeado
            // 
            this.gridColumn_Req_Item_Mapeado.AppearanceCell.ForeColor = System.Drawing.Color.SeaGreen;
            this.gridColumn_Req_Item_Mapeado.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn_Req_Item_Mapeado.Caption = "Item Mapeado";
            this.gridColumn_Req_Item_Mapeado.FieldName = "Item_Vinculado";
            this.gridColumn_Req_Item_Mapeado.Name = "gridColumn_Req_Item_Mapeado";
            this.gridColumn_Req_Item_Mapeado.Visible = true;
            this.gridColumn_Req_Item_Mapeado.VisibleIndex = 7;
            this.gridColumn_Req_Item_Mapeado.Width = 220;
            // 
            // groupControl_Itens
            // 
            this.groupControl_Itens.Controls.Add(this.gridControl_Itens);
            this.groupControl_Itens.Dock = DockStyle.Fill;
            this.groupControl_Itens.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Itens.Name = "groupControl_Itens";
            this.groupControl_Itens.Size = new System.Drawing.Size(544, 281);
            this.groupControl_Itens.TabIndex = 0;
            this.groupControl_Itens.Text = "Itens da cotação selecionada";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(540, 256);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Itens });
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Item_ID,
            this.gridColumn_Item_Codigo,
            this.gridColumn_Item_Descricao,
            this.gridColumn_Item_UN,
            this.gridColumn_Item_Quantidade,
            this.gridColumn_Item_Prazo,
            this.gridColumn_Item_Requisicao,
            this.gridColumn_Item_Mapeado,
            this.gridColumn_Item_Ganhador});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            
            // 
            // gridColumn_Item_ID
            // 
            this.gridColumn_Item_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_ID.Caption = "Item";
            this.gridColumn_Item_ID.FieldName = "conit_id";
            this.gridColumn_Item_ID.Name = "gridColumn_Item_ID";
            this.gridColumn_Item_ID.Visible = true;
            this.gridColumn_Item_ID.VisibleIndex = 0;
            this.gridColumn_Item_ID.Width = 60;
            // 
            // gridColumn_Item_Codigo
            // 
            this.gridColumn_Item_Codigo.Caption = "Código";
            this.gridColumn_Item_Codigo.FieldName = "conit_prod_codigo";
            this.gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            this.gridColumn_Item_Codigo.Visible = true;
            this.gridColumn_Item_Codigo.VisibleIndex = 1;
            this.gridColumn_Item_Codigo.Width = 100;
            // 
            // gridColumn_Item_Descricao
            // 
            this.gridColumn_Item_Descricao.Caption = "Descrição";
            this.gridColumn_Item_Descricao.FieldName = "conit_prod_descricao";
            this.gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            this.gridColumn_Item_Descricao.Visible = true;
            this.gridColumn_Item_Descricao.VisibleIndex = 2;
            this.gridColumn_Item_Descricao.Width = 200;
            // 
            // gridColumn_Item_UN
            // 
            this.gridColumn_Item_UN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_UN.Caption = "UN";
            this.gridColumn_Item_UN.FieldName = "conit_prod_un";
            this.gridColumn_Item_UN.Name = "gridColumn_Item_UN";
            this.gridColumn_Item_UN.Visible = true;
            this.gridColumn_Item_UN.VisibleIndex = 3;
            this.gridColumn_Item_UN.Width = 50;
            // 
            // gridColumn_Item_Quantidade
            // 
            this.gridColumn_Item_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Item_Quantidade.Caption = "Quantidade";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Item_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Item_Quantidade.FieldName = "conit_quantidade";
            this.gridColumn_Item_Quantidade.Name = "gridColumn_Item_Quantidade";
            this.gridColumn_Item_Quantidade.Visible = true;
            this.gridColumn_Item_Quantidade.VisibleIndex = 4;
            this.gridColumn_Item_Quantidade.Width = 90;
            // 
            // gridColumn_Item_Prazo
            // 
            this.gridColumn_Item_Prazo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item_Prazo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item_Prazo.Caption = "Prazo (dias)";
            this.gridColumn_Item_Prazo.FieldName = "conit_prazo_dias";
            this.gridColumn_Item_Prazo.Name = "gridColumn_Item_Prazo";
            this.gridColumn_Item_Prazo.Visible = true;
            this.gridColumn_Item_Prazo.VisibleIndex = 5;
            this.gridColumn_Item_Prazo.Width = 80;
            // 
            // gridColumn_Item_Requisicao
            // 
            this.gridColumn_Item_Requisicao.Caption = "Requisição Vinculada";
            this.gridColumn_Item_Requisicao.FieldName = "requ_docu_numb";
            this.gridColumn_Item_Requisicao.Name = "gridColumn_Item_Requisicao";
            this.gridColumn_Item_Requisicao.Visible = true;
            this.gridColumn_Item_Requisicao.VisibleIndex = 6;
            this.gridColumn_Item_Requisicao.Width = 130;
            // 
            // gridColumn_Item_Mapeado
            // 
            this.gridColumn_Item_Mapeado.AppearanceCell.ForeColor = System.Drawing.Color.SeaGreen;
            this.gridColumn_Item_Mapeado.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn_Item_Mapeado.Caption = "Mapeado Nesta Tela";
            this.gridColumn_Item_Mapeado.FieldName = cntColuna_Mapeado_Sessao;
            this.gridColumn_Item_Mapeado.Name = "gridColumn_Item_Mapeado";
            this.gridColumn_Item_Mapeado.Visible = true;
            this.gridColumn_Item_Mapeado.VisibleIndex = 7;
            this.gridColumn_Item_Mapeado.Width = 140;
            // 
            // gridColumn_Item_Ganhador
            // 
            this.gridColumn_Item_Ganhador.Caption = "Fornecedor Ganhador";
            this.gridColumn_Item_Ganhador.FieldName = "Ganhador";
            this.gridColumn_Item_Ganhador.Name = "gridColumn_Item_Ganhador";
            this.gridColumn_Item_Ganhador.Visible = true;
            this.gridColumn_Item_Ganhador.VisibleIndex = 8;
            this.gridColumn_Item_Ganhador.Width = 200;
            // 
            // panelControl_Acoes
            // 
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acoes.Controls.Add(this.checkEdit_Cancelar_Lote);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Desfazer);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Vincular);
            this.panelControl_Acoes.Dock = DockStyle.Bottom;
            this.panelControl_Acoes.Location = new System.Drawing.Point(0, 600);
            this.panelControl_Acoes.Name = "panelControl_Acoes";
            this.panelControl_Acoes.Size = new System.Drawing.Size(1050, 40);
            this.panelControl_Acoes.TabIndex = 1;
            // 
            // checkEdit_Cancelar_Lote
            // 
            this.checkEdit_Cancelar_Lote.EditValue = true;
            this.checkEdit_Cancelar_Lote.Location = new System.Drawing.Point(384, 10);
            this.checkEdit_Cancelar_Lote.Name = "checkEdit_Cancelar_Lote";
            this.checkEdit_Cancelar_Lote.Properties.Caption = "Cancelar todas as vinculações se alguma delas falhar";
            this.checkEdit_Cancelar_Lote.Size = new System.Drawing.Size(360, 20);
            this.checkEdit_Cancelar_Lote.TabIndex = 2;
            // 
            // simpleButton_Desfazer
            // 
            this.simpleButton_Desfazer.Location = new System.Drawing.Point(204, 8);
            this.simpleButton_Desfazer.Name = "simpleButton_Desfazer";
            this.simpleButton_Desfazer.Size = new System.Drawing.Size(170, 24);
            this.simpleButton_Desfazer.TabIndex = 1;
            this.simpleButton_Desfazer.Text = "Desfazer Mapeamento";
            // 
            // simpleButton_Vincular
            // 
            this.simpleButton_Vincular.Location = new System.Drawing.Point(8, 8);
            this.simpleButton_Vincular.Name = "simpleButton_Vincular";
            this.simpleButton_Vincular.Size = new System.Drawing.Size(190, 24);
            this.simpleButton_Vincular.TabIndex = 0;
            this.simpleButton_Vincular.Text = "Mapear Requisição ao Item";
            // 
            // panelControl_Filtros
            // 
            this.panelControl_Filtros.Controls.Add(this.labelControl_Emissao);
            this.panelControl_Filtros.Controls.Add(this.labelControl_Numero);
            this.panelControl_Filtros.Controls.Add(this.labelControl_Filial);
            this.panelControl_Filtros.Controls.Add(this.checkEdit_Somente_Livres);
            this.panelControl_Filtros.Controls.Add(this.simpleButton_Pesquisar);
            this.panelControl_Filtros.Controls.Add(this.textEdit_Numero_Cotacao);
            this.panelControl_Filtros.Controls.Add(this.caltarixPeriodo_Emissao);
            this.panelControl_Filtros.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit_Filial);
            this.panelControl_Filtros.Dock = DockStyle.Top;
            this.panelControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Filtros.Name = "panelControl_Filtros";
            this.panelControl_Filtros.Size = new System.Drawing.Size(1050, 84);
            this.panelControl_Filtros.TabIndex = 2;
            // 
            // checkEdit_Somente_Livres
            // 
            this.checkEdit_Somente_Livres.EditValue = true;
            this.checkEdit_Somente_Livres.Location = new System.Drawing.Point(624, 9);
            this.checkEdit_Somente_Livres.Name = "checkEdit_Somente_Livres";
            this.checkEdit_Somente_Livres.Properties.Caption = "Somente cotações com item ainda não vinculado";
            this.checkEdit_Somente_Livres.Size = new System.Drawing.Size(320, 20);
            this.checkEdit_Somente_Livres.TabIndex = 3;
            // 
            // simpleButton_Pesquisar
            // 
            this.simpleButton_Pesquisar.Location = new System.Drawing.Point(288, 46);
            this.simpleButton_Pesquisar.Name = "simpleButton_Pesquisar";
            this.simpleButton_Pesquisar.Size = new System.Drawing.Size(110, 24);
            this.simpleButton_Pesquisar.TabIndex = 4;
            this.simpleButton_Pesquisar.Text = "Pesquisar";
            // 
            // textEdit_Numero_Cotacao
            // 
            this.textEdit_Numero_Cotacao.Location = new System.Drawing.Point(478, 9);
            this.textEdit_Numero_Cotacao.Name = "textEdit_Numero_Cotacao";
            this.textEdit_Numero_Cotacao.Size = new System.Drawing.Size(130, 20);
            this.textEdit_Numero_Cotacao.TabIndex = 2;
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(70, 36);
            this.caltarixPeriodo_Emissao.Margin = new Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(205, 41);
            this.caltarixPeriodo_Emissao.TabIndex = 1;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(70, 9);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Name = "caltarixFiltro_Filial_searchLookUpEdit_Filial";
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(320, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 0;
            // 
            // labelControl_Filial
            // 
            this.labelControl_Filial.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Filial.Name = "labelControl_Filial";
            this.labelControl_Filial.Size = new System.Drawing.Size(24, 13);
            this.labelControl_Filial.TabIndex = 5;
            this.labelControl_Filial.Text = "Filial:";
            // 
            // labelControl_Numero
            // 
            this.labelControl_Numero.Location = new System.Drawing.Point(406, 12);
            this.labelControl_Numero.Name = "labelControl_Numero";
            this.labelControl_Numero.Size = new System.Drawing.Size(60, 13);
            this.labelControl_Numero.TabIndex = 6;
            this.labelControl_Numero.Text = "Nº Cotação:";
            // 
            // labelControl_Emissao
            // 
            this.labelControl_Emissao.Location = new System.Drawing.Point(12, 50);
            this.labelControl_Emissao.Name = "labelControl_Emissao";
            this.labelControl_Emissao.Size = new System.Drawing.Size(44, 13);
            this.labelControl_Emissao.TabIndex = 7;
            this.labelControl_Emissao.Text = "Emissão:";
            // 
            // frmRequisicao_Compra_Vincular_Cotacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 640);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Acoes);
            this.Controls.Add(this.panelControl_Filtros);
            this.MinimumSize = new System.Drawing.Size(900, 560);
            this.Name = "frmRequisicao_Compra_Vincular_Cotacao";
            this.Text = "Vincular Requisição a Cotação Existente";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Cotacoes)).EndInit();
            this.groupControl_Cotacoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cotacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cotacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Mapeamento)).EndInit();
            this.splitContainerControl_Mapeamento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Requisicoes)).EndInit();
            this.groupControl_Requisicoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Requisicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Requisicoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Itens)).EndInit();
            this.groupControl_Itens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Cancelar_Lote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros)).EndInit();
            this.panelControl_Filtros.ResumeLayout(false);
            this.panelControl_Filtros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Somente_Livres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Cotacao.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
