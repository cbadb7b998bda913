/*
 * A dialog for adding one consumption item: the caller sets the warehouse, the user picks a
 * product from the lookup or by code, types a quantity, and the caller reads the product,
 * quantity, unit cost and total after an OK result. Setup runs in the constructor, but the product
 * list is loaded on Load, filtered by whichever warehouse is set by then. Selecting a product
 * looks up its unit cost, and any change to quantity or unit cost recomputes the total. Every
 * database step opens its own connection and closes it in a finally block.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmRequisicao_Consumo_Adicionar : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Unlike Unidade_Medida, the getter does not hand back the lookup's object; it reloads the
        /// product by Pkey on a new connection at each read, and returns null when nothing is
        /// selected.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto is null)
                {
                    return null;
                }

                ConexaoSqlClient conn = null;

                try
                {
                    conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var prod = new clsProduto(Util.Sessao.Sessao_Atual, conn) { Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey };
                    prod.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.pkey);

                    return prod;
                }
                finally
                {
                    if (conn is object && conn.Estado_Conexao == ConnectionState.Open)
                        conn.Fechar();
                }
            }
            set
            {
                caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto = value;
            }
        }

        /// <summary>
        /// The warehouse lookup is made read-only during setup, so this setter is how the warehouse
        /// gets chosen; set it before the form loads so Carregar_Produtos filters by it.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get { return caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado; }
            set { caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = value; }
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

        public clsUnidade_Medida Unidade_Medida
        {
            // Reads the unit of measure straight from the product object held by the lookup, with
            // no database reload.
            get { return caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Unidade_Medida; }
        }

        public frmRequisicao_Consumo_Adicionar()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it configures controls that method creates.
            Inicializar_Componentes();
            caltarixTextEditNumero_Qtde.Controle_TextEdit.TextChanged += (s, e) =>
                {
                    // Unit price is read-only, so quantity is the only user input that recomputes
                    // the total, e.g. 3 × 2.50 = 7.50.
                    caltarixTextEditNumero_Total.Valor = caltarixTextEditNumero_Qtde.Valor * caltarixTextEditNumero_Unitario.Valor;
                };
            caltarixTextEditNumero_Unitario.Controle_TextEdit.TextChanged += (s, e) =>
                {
                    caltarixTextEditNumero_Total.Valor = caltarixTextEditNumero_Qtde.Valor * caltarixTextEditNumero_Unitario.Valor;
                };
            // Hooked after the total handlers, so a cost set by this handler also updates the
            // total.
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += CALTARIX_Controle_SearchLookUpEdit_EditValueChanged;

            // Deferred to Load so a warehouse assigned after construction is used as the product
            // filter.
            this.Load += (s, e) => { Carregar_Produtos(); };
        }

        private static string Texto_Sql(object valor)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; a null
            // value becomes an empty string.
            return Convert.ToString(valor).Replace("'", "''");
        }

        private void Carregar_Produtos()
        {
            // Orientação: Executar a rotina abaixo com uma conexão nova para que as threads usem uma conexão e as outras threads usem outras conexões.
            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Passes the current warehouse, which limits the lookup to that warehouse's
                // products; later code-based searches are checked against this list.
                caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Carregar(conn, caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conn is object && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
            }
        }

        private void CALTARIX_Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto is null)
            {
                // With no product selected the unit cost goes to zero, which also zeroes the total
                // through the TextChanged handler.
                caltarixTextEditNumero_Unitario.Valor = 0;
            }
            else
            {
                ConexaoSqlClient conn = null;

                try
                {
                    conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    var oAlmx = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, conn);
                    oAlmx.Pkey = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey;

                    // The cost chain starts with the warehouse average cost as of the server date;
                    // if that is zero the product's replacement cost is used, e.g. average 0 and
                    // replacement 5.00 gives 5.00.
                    var custo = oAlmx.Pegar_Custo_Medio(conn.Pegar_Data_Servidor(), caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto);
                    if (custo == 0)
                    {
                        var prod = new clsProduto(Util.Sessao.Sessao_Atual, conn) { Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey };
                        prod.Carregar();

                        custo = prod.Custo_Reposicao;
                    }

                    // For this one customization ID, the last purchase unit price overrides the
                    // value found above when it is present and parses as a decimal.
                    if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                    {
                        // Obter o último custo da nota fiscal de compra
                        var sql = new StringBuilder();
                        sql.AppendLine("SELECT TOP 1");
                        sql.AppendLine("fiit_unit_pric");
                        sql.AppendLine("FROM Kardex ");
                        sql.AppendLine("INNER JOIN Moviment_Type ON kard_moty_fkey = moty_pkey");
                        sql.AppendLine("INNER JOIN Fiscal_Document_In_Item ON fiit_kard_fkey = kard_pkey");
                        sql.AppendLine("WHERE");
                        sql.AppendLine($"kard_almx_fkey = '{Texto_Sql(caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado.Pkey)}'");
                        sql.AppendLine("AND moty_compra = 1 ");
                        sql.AppendLine($"AND kard_prod_fkey = '{Texto_Sql(caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey)}'");
                        // Newest first by date then by order, so TOP 1 yields the latest purchase
                        // entry, e.g. 4.80 even if the average was 5.00.
                        sql.AppendLine("ORDER BY kard_data DESC, kard_orde DESC ");

                        // Carregar o dataset
                        var ds = conn.Carregar_DataSet(sql.ToString());
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            var val = ds.Tables[0].Rows[0]["fiit_unit_pric"];
                            if (val != DBNull.Value && decimal.TryParse(val.ToString(), out decimal preco))
                            {
                                custo = preco;
                            }
                        }

                        // Caso a nota seja digitada via xml e não tenha unitário, pegar o custo de reposição do cadastro de 
                        // produto
                        if (custo == 0)
                        {
                            var oProd = new clsProduto(Util.Sessao.Sessao_Atual, conn);
                            oProd.Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto.Pkey;
                            oProd.Carregar();

                            // Fallback order for this branch is replacement cost, then the average
                            // cost queried again; a product with neither ends at zero.
                            if (oProd.Custo_Reposicao == 0)
                            {
                                // Caso o cadastro de produto não tenha custo de reposição, pegar o custo médio atualizado
                                custo = oAlmx.Pegar_Custo_Medio(conn.Pegar_Data_Servidor(), caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto);
                            }
                            else
                            {
                                custo = oProd.Custo_Reposicao;
                            }
                        }
                    }

                    // Setting the value fires the unit field's TextChanged handler, which
                    // refreshes the total.
                    caltarixTextEditNumero_Unitario.Valor = custo;
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (conn is object && conn.Estado_Conexao == ConnectionState.Open)
                        conn.Fechar();
                }
            }
        }
        private void Localizar_Produto_CodBar()
        {
            // Triggered by Enter in the code field; blank input is ignored without a message.
            var codigo = textEdit_CodBar.Text.Trim();
            if (string.IsNullOrWhiteSpace(codigo)) return;

            bool encontrado = false;
            clsProduto prod = null;

            ConexaoSqlClient conn = null;
            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                prod = new clsProduto(Util.Sessao.Sessao_Atual, conn);

                // Indices follow the order the combo items are added: 0 product code, 1 short
                // code, 2 GTIN; the default branch also covers index -1.
                switch (comboBoxEdit_Tipo_CodBar.SelectedIndex)
                {
                    case 1: // Código resumido
                        // Only a positive integer is searched, so "0042" looks up 42, while "abc"
                        // or "0" leaves encontrado false and shows the not-found warning.
                        if (int.TryParse(codigo, out int cod) && cod > 0)
                        {
                            prod.Codigo_Resumido = cod;
                            encontrado = prod.Carregar_Por_Codigo_Resumido();
                        }
                        break;
                    case 2: // GTIN
                        // Codes longer than 14 characters skip the search and are reported as not
                        // found.
                        if (codigo.Length <= 14)
                        {
                            prod.Codigo_GTIN = codigo;
                            encontrado = prod.Carregar_Por_Codigo_GTIN();
                        }
                        break;
                    default: // Código do produto
                        prod.Codigo = codigo;
                        encontrado = prod.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.codigo);
                        break;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // Returns right after the error so the code stays selected for a retry and no
                // product is set.
                Manter_Foco_CodBar();
                return;
            }
            finally
            {
                if (conn is object && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
            }

            if (!encontrado)
            {
                Util.Mensagem.Exibir_Aviso(string.Format(Mensagens_Telas.frmRequisicao_Consumo_Adicionar__CodBar_Nao_Encontrado, comboBoxEdit_Tipo_CodBar.Text, codigo));
                Manter_Foco_CodBar();
                return;
            }

            // Valida se o Pkey do produto está na lista filtrada (mesmo filtro da tela)
            var index = caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.GetIndexByKeyValue(prod.Pkey);
            // A product that exists but is not in the list loaded for this warehouse gets -1 here
            // and is rejected.
            if (index < 0)
            {
                Util.Mensagem.Exibir_Aviso(string.Format(Mensagens_Telas.frmRequisicao_Consumo_Adicionar__CodBar_Nao_Disponivel, prod.Codigo, prod.Descricao.Trim()));
                Manter_Foco_CodBar();
                return;
            }

            // Setar o produto no filtro — o CALTARIX_Controle_SearchLookUpEdit_EditValueChanged
            // cuida de carregar o custo
            caltarixFiltro_Produto_Consumo_searchLookUpEdit.Produto = prod;

            // Limpar o campo e posicionar na quantidade
            textEdit_CodBar.EditValue = string.Empty;
            // Focus moves to quantity so the next keystrokes enter the amount for the product just
            // found.
            caltarixTextEditNumero_Qtde.Controle_TextEdit.Focus();
        }
        private void Manter_Foco_CodBar()
        {
            textEdit_CodBar.Focus();
            // Selecting the whole text lets the next scan or typed code replace it.
            textEdit_CodBar.SelectAll();
        }
        private void Salvar()
        {
            // The dialog closes with OK only when the registered controls pass validation;
            // otherwise it stays open.
            if (caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        private void Inicializar_Componentes()
        {
            // Wires the form's save button to Salvar.
            Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, () => Salvar());

            // Orientação: Executar a rotina abaixo com uma conexão nova para que as threads usem uma conexão e as outras threads usem outras conexões.
            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Filtro - Almoxarifado
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(conn, new CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros() { Consumo = clsAlmoxarifado.eObr_Almx.Obrigatorio }, null);
                // Loaded with Permitir_Opcao_Todos off and then locked, so the warehouse comes
                // only from the caller through the Almoxarifado property.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = true;
                caltarixFiltro_Almoxarifado_searchLookUpEdit.TabStop = false;

                // Filtro - Produto
                caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

                // Combo de tipo código de barras
                comboBoxEdit_Tipo_CodBar.Properties.BeginUpdate();
                comboBoxEdit_Tipo_CodBar.CALTARIX_Adicionar_Item("1", "Código do Produto");
                comboBoxEdit_Tipo_CodBar.CALTARIX_Adicionar_Item("2", "Código Resumido");
                comboBoxEdit_Tipo_CodBar.CALTARIX_Adicionar_Item("3", "GTIN");
                comboBoxEdit_Tipo_CodBar.Properties.EndUpdate();
                // Restores the code type saved by the handler below, passing 0 as the default and
                // the item count.
                comboBoxEdit_Tipo_CodBar.SelectedIndex = Componentes.Util.Registro.Pegar_Indice(this.Name + ".comboBoxEdit_Tipo_CodBar.SelectedIndex", 0, comboBoxEdit_Tipo_CodBar.Properties.Items.Count);
                // Attached after the index is restored, so restoring does not write the value
                // back; a failed save is swallowed so it does not break the selection.
                comboBoxEdit_Tipo_CodBar.SelectedIndexChanged += (s, e) =>
                {
                    try { Componentes.Util.Registro.Setar(this.Name + ".comboBoxEdit_Tipo_CodBar.SelectedIndex", comboBoxEdit_Tipo_CodBar.SelectedIndex.ToString()); }
                    catch { }
                };

                // Evento CODBAR - Enter
                textEdit_CodBar.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Marks the Enter key handled and suppresses its key press, so the form
                        // treats it only as a search.
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        Localizar_Produto_CodBar();
                    }
                };
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conn is object && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();
            }

            // Registered after the try block so validation is set up even if loading the
            // warehouses failed.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixTextEditNumero_Qtde);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Consumo_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
    }
}
