/*
 * Dialog for adding one item to a consumption requisition. The caller sets Almoxarifado (and
 * optionally Produto), shows the form, and after an OK result reads Produto, Quantidade, Unitario,
 * Total and Unidade_Medida. The almoxarifado lookup is read-only, so the product list loaded on
 * Load depends on the almoxarifado already set. Choosing a product looks up a unit cost in the
 * database and writes it to Unitario, and the text handlers keep Total equal to quantity times
 * unit cost. Each database step opens its own connection, closes it in a finally block, and sends
 * failures to Util.Erros.Processar_Erro.
 */
using CALTARIX;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmRequisicao_Consumo_Adicionar : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades
        /// <summary>
        /// Returns a freshly loaded product, not the object held by the lookup, so every read costs
        /// a database round trip on a new connection.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // With no product selected the getter returns null without opening a connection.
                if (caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto != null)
                {
                    ConexaoSqlClient cnn = null;
                    try
                    {
                        cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                        clsProduto prod = new clsProduto(Util.Sessao.Sessao_Atual, cnn);
                        // Only the key is taken from the selected product;
                        // Carregar_Para_Persistencia fills the rest from the database.
                        prod.Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey;
                        prod.Carregar_Para_Persistencia();
                        return prod;
                    }
                    finally
                    {
                        // The connection is closed only if it is still open, and this runs even
                        // when loading throws.
                        if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                            cnn.Fechar();
                    }
                }
                return null;
            }
            // The setter stores the object as given, with no reload; the getter reloads on read.
            set
            {
                caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto = value;
            }
        }

        public clsAlmoxarifado Almoxarifado
        {
            get { return this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado; }
            set { this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = value; }
        }

        public decimal Quantidade
        {
            get { return caltarixTextEditNumero_Qtde.Valor; }
        }

        public decimal Unitario
        {
            get { return caltarixTextEditNumero_Unitario.Valor; }
        }

        public decimal Total
        {
            get { return caltarixTextEditNumero_Total.Valor; }
        }

        /// <summary>
        /// Reads the lookup's own product without reloading, so a product must be selected before
        /// this is read.
        /// </summary>
        public clsUnidade_Medida Unidade_Medida
        {
            get { return caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Unidade_Medida; }
        }
        #endregion

        public frmRequisicao_Consumo_Adicionar()
        {
            // The designer controls must exist before Inicializar_Componentes configures and loads
            // them.
            InitializeComponent();
            Inicializar_Componentes();

            // Total is recalculated when the quantity text or the unit cost text changes, so a unit
            // cost set later by a product change also updates Total.
            this.caltarixTextEditNumero_Qtde.Controle_TextEdit.TextChanged += (s, e) =>
            {
                this.caltarixTextEditNumero_Total.Valor = this.caltarixTextEditNumero_Qtde.Valor * this.caltarixTextEditNumero_Unitario.Valor;
            };
            this.caltarixTextEditNumero_Unitario.Controle_TextEdit.TextChanged += (s, e) =>
            {
                this.caltarixTextEditNumero_Total.Valor = this.caltarixTextEditNumero_Qtde.Valor * this.caltarixTextEditNumero_Unitario.Valor;
            };

            // Picking or clearing a product fills Unitario, which through the handlers above also
            // refreshes Total.
            this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += CALTARIX_Controle_SearchLookUpEdit_EditValueChanged;

            // The product list is loaded on Load rather than in the constructor, so it uses the
            // almoxarifado the caller set after construction.
            this.Load += (s, e) =>
            {
                this.Carregar_Produtos();
            };
        }

        #region Métodos

        /// <summary>
        /// Fills the product lookup filtered by the current almoxarifado; errors are reported, not
        /// rethrown.
        /// </summary>
        private void Carregar_Produtos()
        {
            ConexaoSqlClient cnn = null;
            try
            {
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Carregar(cnn, this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();
            }
        }

        /// <summary>
        /// Sets Unitario for the selected product. It tries the average cost first, then the
        /// replacement cost. Under one customization ID it then tries the last purchase price
        /// instead.
        /// </summary>
        private void CALTARIX_Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto == null)
            {
                // A cleared product resets the unit cost to zero and skips the database.
                caltarixTextEditNumero_Unitario.Valor = 0;
                return;
            }

            ConexaoSqlClient cnn = null;
            try
            {
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, cnn);
                // Needs an almoxarifado to be set; if none is set, the exception goes to the catch
                // below and Unitario keeps its old value.
                almoxarifado.Pkey = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey;
                var cmed = almoxarifado.Pegar_Custo_Medio(cnn.Pegar_Data_Servidor(), caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto);


                // Zero average cost falls back to the product's replacement cost. For example,
                // average 0 and replacement 12.50 gives 12.50.
                if (cmed == 0)
                {
                    var custo_reposicao = new clsProduto(Util.Sessao.Sessao_Atual, cnn);
                    custo_reposicao.Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey;
                    custo_reposicao.Carregar();
                    cmed = custo_reposicao.Custo_Reposicao;

                }

                #region Prilano


                // This branch runs after the general lookup, so a purchase price it finds replaces
                // whatever cost was found above.
                if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    // verifica custo do item
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("SELECT TOP 1");
                    builder.AppendLine("fiit_unit_pric");
                    builder.AppendLine("FROM Kardex ");
                    builder.AppendLine("INNER JOIN Moviment_Type ON kard_moty_fkey = moty_pkey");
                    builder.AppendLine("INNER JOIN Fiscal_Document_In_Item ON fiit_kard_fkey = kard_pkey");
                    builder.AppendLine("WHERE");
                    // Single quotes in the key are doubled so the value fits inside the quoted
                    // literal.
                    builder.AppendLine("kard_almx_fkey = '" + Convert.ToString(this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey).Replace("'", "''") + "'");
                    builder.AppendLine("AND moty_compra = 1 ");
                    builder.AppendLine("AND kard_prod_fkey = '" + Convert.ToString(caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey).Replace("'", "''") + "'");
                    // Newest movement first, with kard_orde breaking ties on the same date, so row
                    // 0 is the latest purchase.
                    builder.AppendLine("ORDER BY kard_data DESC, kard_orde DESC ");

                    DataSet ds = cnn.Carregar_DataSet(builder.ToString());
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        var result = ds.Tables[0].Rows[0]["fiit_unit_pric"];
                        // verificar se é decimal
                        if (result != DBNull.Value)
                        {
                            decimal bd;
                            // If the stored price does not parse as decimal, cmed keeps its
                            // earlier value.
                            if (decimal.TryParse(result.ToString(), out bd))
                            {
                                cmed = bd;
                            }
                        }
                    }
                    // With no usable purchase price, the replacement cost is tried and then the
                    // average cost. For example, replacement 0 and average 8.00 gives 8.00.
                    if (cmed == 0)
                    {
                        //tenta puxar pelo produto
                        var custo_reposicao = new clsProduto(Util.Sessao.Sessao_Atual, cnn);
                        custo_reposicao.Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey;
                        custo_reposicao.Carregar();

                        if (custo_reposicao.Custo_Reposicao == 0)
                        {
                            //tenta pelo cmed
                            cmed = almoxarifado.Pegar_Custo_Medio(cnn.Pegar_Data_Servidor(), caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto);

                        }
                        else
                        {
                            cmed = custo_reposicao.Custo_Reposicao;
                        }
                    }

                }
                // Runs for every path, customized or not.
                caltarixTextEditNumero_Unitario.Valor = cmed;
                #endregion
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();
            }
        }

        /// <summary>
        /// Closes with DialogResult.OK only when validation passes; otherwise the form stays open.
        /// </summary>
        private void Salvar()
        {
            if (caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void Inicializar_Componentes()
        {
            // Wires Salvar to the form's save button through the shared extension.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, this.Salvar);

            ConexaoSqlClient cnn = null;
            try
            {
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // Lists only almoxarifados matching the Validar requirement for consumption
                // requisitions, without an "all" option.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(cnn, new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros { Requisicao_Consumo = BriveVan.Objetos.clsAlmoxarifado.eObr_Almx.Validar }, null);
                // Read-only and out of tab order, so the user cannot change the almoxarifado the
                // caller supplied.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = true;
                caltarixFiltro_Almoxarifado_searchLookUpEdit.TabStop = false;

                caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();
            }

            // Almoxarifado, quantity and product are the three controls Salvar checks through
            // caltarixValidacao.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixTextEditNumero_Qtde, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #endregion
    }
}
