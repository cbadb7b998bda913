/*
 * Maps purchase requisitions, handed over by a calling screen, to items of existing online
 * quotations, and saves the links as one batch. Carregar turns each requisition into a
 * clsRequisicao_Item in myRequisicoes, the list bound to the requisitions grid, and then searches
 * quotations. Focusing a quotation loads its items into myItens_Cotacao and keeps its id and
 * number in fields. Mapear_Requisicao and Desfazer_Mapeamento change only the list, and
 * _Atualizar_Marcacao_Itens repaints each item's mark from it. Processar, the save action, asks
 * its confirmations, checks permission and sends the batch to
 * Requisicao_Compra.Vincular_Cotacao_Online.
 */
#region Using

using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Requisicao_Compra;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

#endregion


namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    /// <summary>
    /// Vincular itens de requisições a itens de cotações online já existentes.
    ///
    /// O usuário escolhe uma cotação online já existente, visualiza os itens dela e mapeia cada
    /// requisição a um item da cotação.
    ///
    /// O mapeamento é feito em dois cliques (lado a lado, sem arrastar): na gridview de requisições
    /// seleciona-se a requisição e na gridview de itens da cotação seleciona-se o item; o botão
    /// "Mapear Requisição ao Item" grava o vínculo apenas na memória. Um item da cotação só pode
    /// ser mapeado a uma única requisição. O vínculo só é gravado no banco ao confirmar a tela.
    /// </summary>
    public class frmRequisicao_Compra_Vincular_Cotacao : DevExpress.XtraEditors.XtraForm
    {

        #region Constants
        #region Constantes - Permissões

        /// <summary>
        /// Ação que autoriza vincular requisições a cotações existentes.
        /// </summary>
        private const string cntPermissao = "DRTV_REQCP_VINCULAR_COTON";

        #endregion


        #region Constantes - Cotações

        /// <summary>
        /// Name of a string column added in memory to each loaded item table to show the
        /// requisition mapped on this screen. The designer binds gridColumn_Item_Mapeado to this
        /// same constant, so renaming it keeps both in step.
        /// </summary>
        private const string cntColuna_Mapeado_Sessao = "Mapeado_Sessao";

        #endregion

        #endregion

        #region Variáveis

        /// <summary>
        /// Source of the requisitions grid and the only store of mappings. Its order matches the
        /// grid's data source index, which the handlers use to find the focused entry.
        /// </summary>
        private List<clsRequisicao_Item> myRequisicoes = new List<clsRequisicao_Item>();
        /// <summary>
        /// Item table of the focused quotation; null when no quotation is focused.
        /// </summary>
        private DataTable myItens_Cotacao = null;
        /// <summary>
        /// Id and number of the focused quotation, copied into a requisition when it is mapped;
        /// both are empty when nothing is focused.
        /// </summary>
        private string myCtonl_ID = string.Empty;
        private string myCtonl_Numero = string.Empty;

        #endregion

        #region Construtores
        public frmRequisicao_Compra_Vincular_Cotacao()
        {
            // InitializeComponent must run first, because Inicializar_Componentes and the handlers
            // below use the controls it creates.
            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Pesquisar.Click += (s, e) =>
            {
                Pesquisar_Cotacoes();
            };

            // The button and the double click below both call Mapear_Requisicao, so both paths run
            // the same checks.
            simpleButton_Vincular.Click += (s, e) =>
            {
                Mapear_Requisicao();
            };

            simpleButton_Desfazer.Click += (s, e) =>
            {
                Desfazer_Mapeamento();
            };

            // Every focus change reloads the items, so the item grid and the stored quotation id
            // always refer to the focused quotation.
            gridView_Cotacoes.FocusedRowChanged += (s, e) =>
            {
                Carregar_Itens_Cotacao();
            };

            // Clique duplo no item da cotação equivale a mapeá-lo
            gridView_Itens.DoubleClick += (s, e) =>
            {
                Mapear_Requisicao();
            };
        }

        #endregion

        #region Métodos (Auxiliares)

        /// <summary>
        /// Runs once from the constructor. It registers Processar as the form's save action,
        /// applies the grid looks, sets the search defaults and fills the filial list.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ajustando a tela
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Processar, true);

            simpleButton_Pesquisar.CALTARIX_Ajustar_Icone(Icones_16.Buscar);
            simpleButton_Vincular.CALTARIX_Ajustar_Icone(Icones_16.Adicionar);
            simpleButton_Desfazer.CALTARIX_Ajustar_Icone(Icones_16.Remover);

            // Ajustando as gridviews - seleção na linha toda porque o mapeamento é por seleção
            var GridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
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
                Exibir_Painel_Busca = true
            };
            // The quotations grid keeps the auto-filter row and the search panel. The second
            // attribute set below turns both off for the two mapping grids.
            gridView_Cotacoes.CALTARIX_Ajustar_UI(GridView_Atributos);

            GridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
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
            // Requisitions and items share one attribute object, so neither has column filtering.
            // Whole-row focus matters because Mapear_Requisicao reads the focused rows.
            gridView_Requisicoes.CALTARIX_Ajustar_UI(GridView_Atributos);
            gridView_Itens.CALTARIX_Ajustar_UI(GridView_Atributos);

            // Ligando a gridview de requisições à lista da memória
            gridControl_Requisicoes.DataSource = myRequisicoes;

            // Período inicial de emissão das cotações
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-90);
            // The first search, run at the end of Carregar, uses this window unless the user
            // changes it; on any day it covers the 90 days up to the current time.
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

            // The connection is used only to fill the filial list and is closed right after.
            var oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The "all" option lets the filial be left empty, which the search sends as null.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(oCon);

            oCon.Fechar();
        }

        /// <summary>
        /// Recebe as requisições já carregadas pela tela de origem.
        /// Cada requisição é carregada por completo porque o vínculo exige os dados do produto.
        /// De cada uma também é verificado se já existe cotação online vinculada, para alertar o
        /// usuário antes de gravar.
        /// </summary>
        public void Carregar(List<clsRequisicao_Compra> listRequisicoes)
        {
            // Declared outside the try so that finally can see it; it stays null if the
            // constructor throws.
            CALTARIX.ConexaoSqlClient oCon = null;

            try
            {
                // One connection is shared by every requisition load and linked-quotation query in
                // this batch, and it is closed once at the end.
                oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (var item in listRequisicoes)
                {
                    // A fresh object is built for each entry and only the ID is taken from the
                    // caller's item; every other value comes from the reload.
                    var oRequisicao = new clsRequisicao_Compra(Util.Sessao.Sessao_Atual, oCon);

                    oRequisicao.ID = item.ID;
                    // Loading the full requisition is what fills Produto, Quantidade and the loose
                    // product text used below.
                    oRequisicao.Carregar();

                    // The requisition is copied into a flat row object because the grid binds to
                    // these properties by name, such as Requisicao_Numero and Quantidade.
                    var vinculo = new clsRequisicao_Item
                    {
                        Requisicao_ID = oRequisicao.ID,
                        Requisicao_Numero = oRequisicao.Numero,
                        Quantidade = oRequisicao.Quantidade,
                        Requisicao_Para_Cotacao = oRequisicao.Requisicao_Para_Cotacao
                    };

                    if (oRequisicao.Produto != null)
                    {
                        vinculo.Prod_Pkey = oRequisicao.Produto.Pkey;
                        vinculo.Codigo = oRequisicao.Produto.Codigo;
                        vinculo.Descricao = oRequisicao.Produto.Descricao;

                        // A product without a unit leaves UN empty, and _Divergente then compares
                        // that empty text with the item's unit.
                        if (oRequisicao.Produto.Unidade_Medida != null)
                            vinculo.UN = oRequisicao.Produto.Unidade_Medida.ID;
                    }
                    else
                    {
                        // Without a registered product the requisition shows "N/A" as its code and
                        // the loose product text, and its unit defaults to "UN" so the unit
                        // comparison in _Divergente still has a value.
                        vinculo.Prod_Pkey = string.Empty;
                        vinculo.Codigo = "N/A";
                        vinculo.Descricao = oRequisicao.Produto_Avulso;
                        vinculo.UN = "UN";
                    }

                    // Cotações online já vinculadas a esta requisição
                    var dtCtonVinculadas = Requisicao_Compra.Listar_Cotacoes_Online_Vinculadas(oRequisicao.ID, oCon);

                    var oCotacoes = new StringBuilder();

                    // Several linked quotations are joined, for example "101, 205"; an empty
                    // result leaves Cotacao_Ja_Vinculada empty, which Processar reads as "no
                    // previous link".
                    foreach (DataRow dr in dtCtonVinculadas.Rows)
                    {
                        if (oCotacoes.Length > 0) oCotacoes.Append(", ");

                        oCotacoes.Append(dr["ctonl_numero"].ToString());
                    }

                    // The joined text also fills the "Cotação Atual" column, which binds to
                    // Cotacao_Ja_Vinculada.
                    vinculo.Cotacao_Ja_Vinculada = oCotacoes.ToString();

                    // An entry is added only after all its lookups succeed. An exception ends the
                    // loop and leaves the later requisitions out of the list.
                    myRequisicoes.Add(vinculo);
                }
            }
            catch (Exception ex)
            {
                // The error is reported and not rethrown, so the screen still opens with whatever
                // was loaded.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();
            }

            // Refreshing after the try block shows whatever was loaded before an error, since each
            // requisition is added only after it loads fully.
            gridControl_Requisicoes.RefreshDataSource();

            // Já carrega as cotações disponíveis
            Pesquisar_Cotacoes();
        }

        /// <summary>
        /// Reads the filter panel, runs the quotation list procedure, binds the first table to the
        /// top grid and reloads the item grid. It is called by the Pesquisar button and at the end
        /// of Carregar.
        /// </summary>
        private void Pesquisar_Cotacoes()
        {
            // The busy indicator is released in finally, so it ends even when the query fails.
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient oCon = null;

            try
            {
                oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Every parameter is sent on every call, with DBNull.Value standing for an unused
                // filter, so the procedure always receives the same parameter set.
                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_uscRequisicao_Compra_Vincular_Cotacao_Listar_Cotacoes");

                // Filial
                if (caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial != null)
                    oSP.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial.ID);
                else
                    oSP.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, DBNull.Value);

                // Período de emissão (opcional)
                if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
                {
                    // The two dates are always sent together; a period that is not filled sends
                    // null for both, never for just one.
                    oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial);
                    oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final);
                }
                else
                {
                    oSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                    oSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
                }

                // Número da cotação
                if (!textEdit_Numero_Cotacao.Text.IsNullOrWhiteSpace())
                    oSP.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, textEdit_Numero_Cotacao.Text.Trim());
                else
                    oSP.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, DBNull.Value);

                // Somente cotações com algum item ainda livre
                oSP.Adicionar_Parametro("@Somente_Com_Item_Livre", SqlDbType.Bit, checkEdit_Somente_Livres.Checked);

                // Only the first table of Retorno_DataSet is bound below.
                oCon.Carregar_Stored_Procedure(oSP);

                // A new table replaces the previous list. When the query fails, this assignment is
                // skipped and the old list stays bound.
                gridControl_Cotacoes.DataSource = oSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();

                Util.Trabalho.Descansar();
            }

            // A new quotation list changes the focused row, so the items are reloaded to stay in
            // step with it.
            Carregar_Itens_Cotacao();
        }

        /// <summary>
        /// Loads the items of the focused quotation and refreshes their marks. It runs on every
        /// focus change and after every search.
        /// </summary>
        private void Carregar_Itens_Cotacao()
        {
            string strCtonl_ID = string.Empty;
            string strCtonl_Numero = string.Empty;

            // With no focused quotation both ids stay empty, which clears the item grid below and
            // leaves nothing to map.
            if (gridView_Cotacoes.FocusedRowHandle >= 0)
            {
                // ctonl_id and ctonl_numero must match the column names returned by the quotation
                // list procedure.
                strCtonl_ID = gridView_Cotacoes.GetFocusedRowCellValue("ctonl_id").ToString();
                strCtonl_Numero = gridView_Cotacoes.GetFocusedRowCellValue("ctonl_numero").ToString();
            }

            // The chosen quotation is stored in fields because _Aplicar_Mapeamento reads it when
            // the user maps an item.
            myCtonl_ID = strCtonl_ID;
            myCtonl_Numero = strCtonl_Numero;

            if (myCtonl_ID.IsNullOrWhiteSpace())
            {
                // Clearing myItens_Cotacao as well as the grid keeps later mark refreshes from
                // writing into the previous quotation's items.
                myItens_Cotacao = null;
                gridControl_Itens.DataSource = null;
                return;
            }

            CALTARIX.ConexaoSqlClient oCon = null;

            try
            {
                oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure oSP = new CALTARIX.Stored_Procedure("sp_uscRequisicao_Compra_Vincular_Cotacao_Listar_Itens");
                // The quotation id is kept as text and sent as an Int parameter, so it must hold
                // an integer value.
                oSP.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, myCtonl_ID);

                oCon.Carregar_Stored_Procedure(oSP);

                // Each load brings a fresh table with no marks, so the marks are rebuilt from
                // myRequisicoes at the end of this method.
                myItens_Cotacao = oSP.Retorno_DataSet.Tables[0];

                // Coluna local que indica qual requisição foi mapeada para cada item
                if (!myItens_Cotacao.Columns.Contains(cntColuna_Mapeado_Sessao))
                    myItens_Cotacao.Columns.Add(cntColuna_Mapeado_Sessao, typeof(string));

                gridControl_Itens.DataSource = myItens_Cotacao;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();
            }

            // Marks are written after binding because the new table's mark column is empty until
            // it is matched against myRequisicoes.
            _Atualizar_Marcacao_Itens();
        }

        /// <summary>
        /// Recoloca na grid de itens da cotação a indicação de qual requisição foi mapeada para
        /// cada item. Útil ao trocar de cotação e ao desfazer um mapeamento.
        /// </summary>
        private void _Atualizar_Marcacao_Itens()
        {
            // The mark column is rebuilt from myRequisicoes on every call, so marks survive
            // switching to another quotation and back, because the list, not the DataTable, holds
            // the mappings.
            if (myItens_Cotacao == null || !myItens_Cotacao.Columns.Contains(cntColuna_Mapeado_Sessao)) return;

            // Each row is matched by a linear search of the list, so the work grows with the
            // number of items times the number of requisitions.
            foreach (DataRow dr in myItens_Cotacao.Rows)
            {
                // An item matches a requisition only by conit_id, so the same requisition number
                // appears on at most one item row, since one item maps to a single requisition.
                int iConit_ID = Convert.ToInt32(dr["conit_id"]);

                // An unmapped requisition holds int.MinValue in Conit_ID and so never matches a
                // real conit_id.
                var requisicao = myRequisicoes.FirstOrDefault(r => r.Conit_ID == iConit_ID);

                if (requisicao != null)
                    dr[cntColuna_Mapeado_Sessao] = requisicao.Requisicao_Numero;
                else
                    dr[cntColuna_Mapeado_Sessao] = string.Empty;
            }

            // RefreshDataSource repaints the grid after the in-place writes to the DataTable.
            gridControl_Itens.RefreshDataSource();
        }

        /// <summary>
        /// Mapeia a requisição selecionada ao item da cotação selecionado.
        /// </summary>
        private void Mapear_Requisicao()
        {
            // Both grids need a focused row; the double click on the item grid also reaches this
            // check.
            if (gridView_Requisicoes.FocusedRowHandle < 0 || gridView_Itens.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a requisição e o item da cotação que deseja mapear.");
                return;
            }

            // The requisitions grid is bound to myRequisicoes, so the data source index, not the
            // row handle, is what points into the list; a row handle can differ from it once the
            // grid is sorted or filtered.
            var requisicao = myRequisicoes[gridView_Requisicoes.GetFocusedDataSourceRowIndex()];
            // GetFocusedDataRow returns the DataRow behind the focused item, and the checks below
            // read it by column name.
            var drItem = gridView_Itens.GetFocusedDataRow();

            // A focused handle of zero or more can still have no DataRow behind it, so the method
            // stops here.
            if (drItem == null) return;

            // conit_id identifies the quotation item; both the duplicate check and the mapping are
            // keyed on it.
            int iConit_ID = Convert.ToInt32(drItem["conit_id"]);

            // Item já vinculado a uma requisição não pode ser mapeado
            if (Convert.ToInt32(drItem["Livre"]) != 1)
            {
                // An item is free only when Livre equals 1. For any other value, the requisition
                // already linked in the database is shown from requ_docu_numb.
                Util.Mensagem.Exibir_Aviso(string.Format(
                    "Este item da cotação já está vinculado à requisição [{0}].", drItem["requ_docu_numb"]));
                return;
            }

            // Mesmo item de cotação só pode ser mapeado a uma única requisição
            var oRequisicao_Existente = myRequisicoes.FirstOrDefault(r =>
                r.Conit_ID == iConit_ID && r != requisicao);

            // The focused requisition is excluded from this search, so mapping it again to its own
            // item is not blocked. That case also skips the replace question, because Conit_ID
            // already equals iConit_ID.
            if (oRequisicao_Existente != null)
            {
                Util.Mensagem.Exibir_Aviso(string.Format(
                    "Este item já foi mapeado para a requisição [{0}]. Desfaça aquele mapeamento antes.",
                    oRequisicao_Existente.Requisicao_Numero));
                return;
            }

            // A requisição já mapeada para outro item será substituída
            if (requisicao.Conit_ID != int.MinValue && requisicao.Conit_ID != iConit_ID)
            {
                // Answering No keeps the earlier mapping. Yes lets _Aplicar_Mapeamento overwrite
                // it, and the old item loses its mark because marks are rebuilt from the list.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "A requisição [{0}] já está mapeada para o item [{1}] da cotação [{2}]. Deseja substituir esse mapeamento?",
                    requisicao.Requisicao_Numero, requisicao.Item_Vinculado, requisicao.Cotacao_Mapeada_Numero)) == DialogResult.No)
                    return;
            }

            // Validação opcional de compatibilidade de produto
            string strProd_Pkey_Cotacao = drItem["conit_prod_fkey"].ToString().Trim();

            // A requisition for a loose product has an empty Prod_Pkey, as set in Carregar, so it
            // falls into the "no registered product" branches below.
            bool blnRequisicao_Com_Produto = !requisicao.Prod_Pkey.IsNullOrWhiteSpace();
            // Four cases follow. Two product keys are compared with each other; a product on one
            // side only asks for confirmation; and no product on either side maps with no
            // question.
            bool blnCotacao_Com_Produto = !strProd_Pkey_Cotacao.IsNullOrWhiteSpace();

            if (blnRequisicao_Com_Produto && blnCotacao_Com_Produto)
            {
                // Both product keys are compared trimmed and in upper case, so "abc " and "ABC"
                // count as the same product.
                if (strProd_Pkey_Cotacao.ToUpper() != requisicao.Prod_Pkey.Trim().ToUpper())
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                        "O produto do item da cotação [{0}] é diferente do produto da requisição [{1}]. Confirma o mapeamento?",
                        drItem["conit_prod_codigo"], requisicao.Codigo)) == DialogResult.No)
                        return;
                }
            }
            else if (blnRequisicao_Com_Produto && !blnCotacao_Com_Produto)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "O item da cotação [{0}] é um item livre, sem produto cadastrado, e a requisição está vinculada ao produto [{1} - {2}]. Confirma o mapeamento?",
                    drItem["conit_prod_codigo"], requisicao.Codigo, requisicao.Descricao)) == DialogResult.No)
                    return;
            }
            else if (!blnRequisicao_Com_Produto && blnCotacao_Com_Produto)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "A requisição [{0}] é de produto avulso, sem produto cadastrado, e o item da cotação está vinculado ao produto [{1}]. Confirma o mapeamento?",
                    requisicao.Requisicao_Numero, drItem["conit_prod_codigo"])) == DialogResult.No)
                    return;
            }

            // The grids are refreshed only after the mapping is applied so that both sides show
            // the same state.
            _Aplicar_Mapeamento(requisicao, drItem);

            gridControl_Requisicoes.RefreshDataSource();
            _Atualizar_Marcacao_Itens();
        }

        /// <summary>
        /// Writes the chosen item into the requisition entry in memory. It performs no checks, so
        /// Mapear_Requisicao must run its validations first.
        /// </summary>
        private void _Aplicar_Mapeamento(clsRequisicao_Item requisicao, DataRow drItem)
        {
            // conit_id is read again from the row, so the row passed in must be the one
            // Mapear_Requisicao validated.
            requisicao.Conit_ID = Convert.ToInt32(drItem["conit_id"]);

            // The quotation id and number are taken from the quotation focused at mapping time, so
            // a lot can mix items from several quotations.
            requisicao.Cotacao_Mapeada_ID = myCtonl_ID;
            requisicao.Cotacao_Mapeada_Numero = myCtonl_Numero;

            // Builds the text shown in the grid, for example item 15 with code "P01" and an empty
            // description gives "15 - P01" after Trim removes the trailing space.
            requisicao.Item_Vinculado = string.Format("{0} - {1} {2}",
                drItem["conit_id"], drItem["conit_prod_codigo"], drItem["conit_prod_descricao"]).Trim();

            // The item quantity and unit are copied now so that _Divergente can compare them at
            // save time without reading the item grid again.
            requisicao.Item_Quantidade = Convert.ToDecimal(drItem["conit_quantidade"]);
            // ToString turns a DBNull unit into an empty string, which then differs from any
            // non-empty requisition unit in _Divergente.
            requisicao.Item_UN = drItem["conit_prod_un"].ToString();
        }

        private void Desfazer_Mapeamento()
        {
            // Without a focused requisition there is nothing to undo, so the call ends quietly.
            if (gridView_Requisicoes.FocusedRowHandle < 0) return;

            // Uses the data source index for the same reason as Mapear_Requisicao, so a sorted
            // grid still undoes the row that is visibly focused.
            var requisicao = myRequisicoes[gridView_Requisicoes.GetFocusedDataSourceRowIndex()];

            // Clearing every mapped field puts the requisition back into the unmapped state that
            // Processar skips and that the item marks no longer show.
            requisicao.Conit_ID = int.MinValue;
            requisicao.Cotacao_Mapeada_ID = string.Empty;
            requisicao.Cotacao_Mapeada_Numero = string.Empty;
            requisicao.Item_Vinculado = string.Empty;
            requisicao.Item_Quantidade = 0;
            requisicao.Item_UN = string.Empty;

            gridControl_Requisicoes.RefreshDataSource();
            // The freed item loses its mark on this rebuild because no entry carries its conit_id
            // any more.
            _Atualizar_Marcacao_Itens();
        }

        /// <summary>
        /// Runs when the form's save button is pressed. Each question can stop the batch with
        /// nothing written. The form closes with OK when the batch returns no errors, or in partial
        /// mode when at least one link was saved.
        /// </summary>
        private void Processar()
        {
            // Conit_ID keeps int.MinValue as the "not mapped" marker, so only requisitions that
            // received an item pass this filter; Desfazer_Mapeamento restores that same marker.
            var lstMapeadas = myRequisicoes.Where(r => r.Conit_ID > int.MinValue).ToList();

            // An empty selection never reaches the permission check or the database.
            if (lstMapeadas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma requisição foi mapeada a um item de cotação.");
                return;
            }

            // Requisitions left without an item are not sent; the question only warns how many
            // stay out.
            if (lstMapeadas.Count < myRequisicoes.Count)
            {
                // For example, 5 requisitions loaded with 3 mapped shows 2 in the question.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "{0} requisição(ões) ficará(ão) sem vínculo. Deseja continuar?",
                    myRequisicoes.Count - lstMapeadas.Count)) == DialogResult.No)
                    return;
            }

            // Um lote pode abranger mais de uma cotação. Se abranger, o usuário precisa saber disso
            // antes de confirmar.
            var lstCotacoes_Do_Lote = lstMapeadas.Select(r => r.Cotacao_Mapeada_Numero).Distinct().ToList();

            // One line per quotation is listed with its requisition count, for example "Cotação
            // 101: 3 requisição(ões)", so the user sees how the lot is split.
            if (lstCotacoes_Do_Lote.Count > 1)
            {
                var oMensagem_Cotacoes = new StringBuilder();

                oMensagem_Cotacoes.AppendLine("O lote abrange mais de uma cotação:");
                oMensagem_Cotacoes.AppendLine();

                foreach (var cotacao in lstCotacoes_Do_Lote)
                    oMensagem_Cotacoes.AppendLine(string.Format("   Cotação {0}: {1} requisição(ões)",
                        cotacao, lstMapeadas.Count(r => r.Cotacao_Mapeada_Numero == cotacao)));

                oMensagem_Cotacoes.AppendLine();
                oMensagem_Cotacoes.Append("Deseja continuar?");

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(oMensagem_Cotacoes.ToString()) == DialogResult.No)
                    return;
            }

            // Mapeamentos com quantidade ou unidade diferente da requisição
            var lstDivergentes = lstMapeadas.Where(r => _Divergente(r)).ToList();

            // A divergence only triggers a warning that gives the count; when the user agrees, the
            // links are sent unchanged.
            if (lstDivergentes.Count > 0)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "{0} mapeamento(s) possui(em) quantidade ou unidade diferente da requisição. O item da cotação NÃO será alterado. Deseja continuar?",
                    lstDivergentes.Count)) == DialogResult.No)
                    return;
            }

            // Requisições que já tinham cotação online vinculada
            var lstJa_Vinculadas = lstMapeadas.Where(r => !r.Cotacao_Ja_Vinculada.IsNullOrWhiteSpace()).ToList();

            bool blnSubstituir_Vinculo = false;

            // Confirming here sets blnSubstituir_Vinculo, which tells the batch to replace each
            // previous link instead of keeping it.
            if (lstJa_Vinculadas.Count > 0)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
                    "{0} requisição(ões) já possui(em) cotação vinculada. Deseja substituir o vínculo existente?",
                    lstJa_Vinculadas.Count)) == DialogResult.No)
                    return;

                blnSubstituir_Vinculo = true;
            }

            // The generic confirmation comes after every specific warning, so the user has seen
            // all of them before agreeing.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() == DialogResult.No) return;

            // Com um único vínculo, a opção de cancelar o lote não faz diferença
            bool blnCancelar_Lote_Se_Der_Erro = lstMapeadas.Count > 1 && checkEdit_Cancelar_Lote.Checked;

            // The busy indicator starts only after the last question, so no dialog above is shown
            // under it.
            Util.Trabalho.Iniciar(true);

            // Holds the lot's distinct quotation numbers joined by a comma, for example "101,
            // 205", and is passed to the permission check and to the error log.
            string strRequisicoes = string.Join(", ", lstCotacoes_Do_Lote);
            // The key is filled only when the whole lot belongs to one quotation; with several
            // quotations it stays empty and strRequisicoes lists them all.
            string strDADOS_KEY_WORD = lstCotacoes_Do_Lote.Count == 1 ? lstMapeadas[0].Cotacao_Mapeada_ID : string.Empty;

            clsRestricoes oPermissoes = null;
            CALTARIX.ConexaoSqlClient oCon = null;

            try
            {
                // The same connection goes to Vincular_Cotacao_Online, which is why the catch
                // block checks Em_Transacao on it.
                oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The permission object carries one action, cntPermissao, and is checked against
                // the lot's quotations before any write.
                oPermissoes = new clsRestricoes();
                oPermissoes.Adicionar("Vinculação de Requisição a Cotação Online", cntPermissao);

                // Nothing is written before this check; a refusal returns with the screen still
                // open and the mappings kept in memory.
                if (!oPermissoes.Validar(strRequisicoes, strDADOS_KEY_WORD,
                    this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
                    return;

                // Only the requisition ID and the item id are sent; each requisition object is
                // built with a null argument and has only its ID set.
                var lstVinculos = lstMapeadas.Select(r => new Requisicao_Compra.Vinculo_Cotacao_Online
                {
                    Requisicao_Compra = new clsRequisicao_Compra(null) { ID = r.Requisicao_ID },
                    Cotacao_Online_Item_ID = r.Conit_ID
                }).ToList();

                // The flags carry the replace answer and the cancel-lot choice. The code treats
                // the number of returned exceptions as the number of failed links, and an empty
                // list as full success.
                List<Exception> lstErros = Requisicao_Compra.Vincular_Cotacao_Online(
                    lstVinculos, blnSubstituir_Vinculo, blnCancelar_Lote_Se_Der_Erro, oCon);

                // The busy indicator is stopped before the error dialog so the user can interact
                // with it.
                Util.Trabalho.Descansar();

                if (lstErros.Count > 0)
                {
                    string strAviso;

                    // In cancel-lot mode a single error means nothing was saved; in partial mode
                    // the saved count is the mapped total minus the errors, for example 5 mapped
                    // with 2 errors gives 3 saved.
                    if (blnCancelar_Lote_Se_Der_Erro)
                        strAviso = "Nenhum vínculo foi gravado. As requisições abaixo impediram o processamento do lote";
                    else
                        strAviso = string.Format("{0} vínculo(s) gravado(s). As requisições abaixo não puderam ser vinculadas",
                            lstMapeadas.Count - lstErros.Count);

                    // A second restriction object is used only to show and log the returned errors
                    // under the heading strAviso.
                    var oErros_Log = new clsRestricoes();
                    oErros_Log.Adicionar(lstErros);

                    // It is given the same record text, key and method name as the permission
                    // check, so the error report is tied to the same lot.
                    oErros_Log.Validar(strRequisicoes, strDADOS_KEY_WORD,
                        this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", strAviso, null);

                    // No modo parcial os vínculos bem sucedidos já estão gravados; a tela fecha
                    // para que a lista reflita o que realmente chegou ao banco
                    if (!blnCancelar_Lote_Se_Der_Erro && lstErros.Count < lstMapeadas.Count)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }

                    // In cancel-lot mode, or when every link failed, the form stays open with the
                    // mappings still in memory for another try.
                    return;
                }

                // Reached only with no errors, when every mapped link was saved, so the form
                // closes with OK for the caller.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Only an open transaction is rolled back, so an error from the permission check
                // or the message layer does not touch the database.
                if (oCon != null && oCon.Em_Transacao)
                    oCon.Fechar_e_Rollback();

                // Descansar runs here and again in finally, so the indicator is released on every
                // path.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // A connection still open at this point has no successful batch to keep in this
                // method, so it is closed with a rollback.
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar_e_Rollback();

                oPermissoes = null;

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Indica se a quantidade ou a unidade do item da cotação mapeado difere da requisição.
        /// </summary>
        private bool _Divergente(clsRequisicao_Item requisicao)
        {
            // Quantities must match exactly, for example 10.000 against 12.000 counts as a
            // divergence, and a mapped item does not change its quantity in the quotation.
            if (requisicao.Quantidade != requisicao.Item_Quantidade) return true;

            // Units are compared trimmed and in upper case, so "un " and "UN" are the same unit.
            if (requisicao.UN.Trim().ToUpper() != requisicao.Item_UN.Trim().ToUpper()) return true;

            // Reached only when quantity and unit both match, for example 10 "un " against 10
            // "UN".
            return false;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Container created by the designer; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Cotacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Cotacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cotacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Fim;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Qtde_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Qtde_Livres;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cot_Objetivo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Mapeamento;
        private DevExpress.XtraEditors.GroupControl groupControl_Requisicoes;
        private DevExpress.XtraGrid.GridControl gridControl_Requisicoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Requisicoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Cotacao_Atual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Cotacao_Mapeada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Req_Item_Mapeado;
        private DevExpress.XtraEditors.GroupControl groupControl_Itens;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_UN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Prazo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Requisicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Mapeado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item_Ganhador;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        /// <summary>
        /// Starts ticked; Processar reads it only when more than one mapping is sent.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Cancelar_Lote;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desfazer;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Vincular;
        private DevExpress.XtraEditors.PanelControl panelControl_Filtros;
        /// <summary>
        /// Starts ticked, so the first search lists only quotations that still have a free item.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Somente_Livres;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Pesquisar;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Cotacao;
        /// <summary>
        /// Its designer dates are replaced in Inicializar_Componentes by the 90-day window.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl_Numero;
        private DevExpress.XtraEditors.LabelControl labelControl_Emissao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: filters at the top, quotations in the upper split pane, requisitions
        /// and items side by side below, and the action bar docked at the bottom. Each column's
        /// FieldName must match a result column name or a clsRequisicao_Item property name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Cotacoes = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Cotacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cotacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Cot_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Fim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Qtde_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Qtde_Livres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cot_Objetivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl_Mapeamento = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Requisicoes = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Requisicoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Requisicoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Req_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_Cotacao_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_Cotacao_Mapeada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Req_Item_Mapeado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Itens = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Item_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Prazo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Requisicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Mapeado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item_Ganhador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Cancelar_Lote = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Desfazer = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Vincular = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Filtros = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Somente_Livres = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Pesquisar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Numero_Cotacao = new DevExpress.XtraEditors.TextEdit();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl_Filial = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Numero = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Emissao = new DevExpress.XtraEditors.LabelControl();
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
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.groupControl_Cotacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Cotacoes.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Cotacoes.Name = "groupControl_Cotacoes";
            this.groupControl_Cotacoes.Size = new System.Drawing.Size(1050, 230);
            this.groupControl_Cotacoes.TabIndex = 0;
            this.groupControl_Cotacoes.Text = "Cotações disponíveis para vínculo";
            // 
            // gridControl_Cotacoes
            // 
            this.gridControl_Cotacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Cotacoes.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Cotacoes.MainView = this.gridView_Cotacoes;
            this.gridControl_Cotacoes.Name = "gridControl_Cotacoes";
            this.gridControl_Cotacoes.Size = new System.Drawing.Size(1046, 205);
            this.gridControl_Cotacoes.TabIndex = 0;
            this.gridControl_Cotacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cotacoes});
            // 
            // gridView_Cotacoes
            // 
            this.gridView_Cotacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.splitContainerControl_Mapeamento.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.groupControl_Requisicoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Requisicoes.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Requisicoes.Name = "groupControl_Requisicoes";
            this.groupControl_Requisicoes.Size = new System.Drawing.Size(500, 281);
            this.groupControl_Requisicoes.TabIndex = 0;
            this.groupControl_Requisicoes.Text = "Requisições selecionadas";
            // 
            // gridControl_Requisicoes
            // 
            this.gridControl_Requisicoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Requisicoes.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Requisicoes.MainView = this.gridView_Requisicoes;
            this.gridControl_Requisicoes.Name = "gridControl_Requisicoes";
            this.gridControl_Requisicoes.Size = new System.Drawing.Size(496, 256);
            this.gridControl_Requisicoes.TabIndex = 0;
            this.gridControl_Requisicoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Requisicoes});
            // 
            // gridView_Requisicoes
            // 
            this.gridView_Requisicoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.groupControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Itens.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Itens.Name = "groupControl_Itens";
            this.groupControl_Itens.Size = new System.Drawing.Size(544, 281);
            this.groupControl_Itens.TabIndex = 0;
            this.groupControl_Itens.Text = "Itens da cotação selecionada";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(540, 256);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.panelControl_Acoes.Dock = System.Windows.Forms.DockStyle.Bottom;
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
            this.panelControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(70, 36);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(205, 41);
            this.caltarixPeriodo_Emissao.TabIndex = 1;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(70, 9);
            this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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

        #endregion

        #region Classes internas

        /// <summary>
        /// Dados exibidos na gridview de requisições e, depois de mapeada, o vínculo gravado
        /// apenas na memória desta tela.
        /// </summary>
        public class clsRequisicao_Item
        {
            // Requisição de origem
            public int Requisicao_ID { get; set; } = int.MinValue;
            public string Requisicao_Numero { get; set; } = string.Empty;
            /// <summary>
            /// Empty for a requisition without a registered product; Mapear_Requisicao uses that to
            /// choose which product case applies.
            /// </summary>
            public string Prod_Pkey { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public decimal Quantidade { get; set; } = 0;
            /// <summary>
            /// Compared with Item_UN by _Divergente after both are trimmed and upper-cased.
            /// </summary>
            public string UN { get; set; } = string.Empty;
            public bool Requisicao_Para_Cotacao { get; set; } = false;

            // Cotações online já vinculadas à requisição
            public string Cotacao_Ja_Vinculada { get; set; } = string.Empty;


            // Vínculo gravado em memória
            public int Conit_ID { get; set; } = int.MinValue;
            /// <summary>
            /// Copied from myCtonl_ID. When the lot has a single quotation, this value becomes the
            /// key passed to the permission check.
            /// </summary>
            public string Cotacao_Mapeada_ID { get; set; } = string.Empty;
            public string Cotacao_Mapeada_Numero { get; set; } = string.Empty;
            public string Item_Vinculado { get; set; } = string.Empty;
            /// <summary>
            /// Zero until the requisition is mapped; Desfazer_Mapeamento sets it back to zero.
            /// </summary>
            public decimal Item_Quantidade { get; set; } = 0;
            /// <summary>
            /// Copied from conit_prod_un when mapped and cleared on undo.
            /// </summary>
            public string Item_UN { get; set; } = string.Empty;
        }

        #endregion
    }
}
