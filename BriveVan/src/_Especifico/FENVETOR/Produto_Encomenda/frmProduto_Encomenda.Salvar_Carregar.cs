/*
 * Saves and loads one product for this form against SQL Server. Carregar fills the editors from
 * the first row returned by a stored procedure and sets myProduto. Salvar validates the input and
 * then, in one transaction on one connection, saves the product object, its Product_Extensao row,
 * a single quotation and supplier link, the image, the copied descriptions on order items and
 * change notes on orders. The two share the fields myProduto, myChamador,
 * myProduto_Possui_Foto_Gravada and Desconto.dDesconto. Salvar dereferences myProduto, so it must
 * be set before the call: an empty Pkey creates a new product, and any other Pkey updates the
 * product Carregar loaded.
 */
#region Bibliotecas

using System;
using System.Data;
using System.Text;
using System.Drawing;
using DevExpress.XtraEditors;

using CALTARIX;

using BriveVan.Objetos;


using BriveVan.Componentes;
using BriveVan.Objetos.SPED;

#endregion

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    /// <summary>
    /// Classe de produto simplificada
    /// </summary>
    public partial class frmProduto_Encomenda : XtraForm
    {
        #region Métodos

        /// <summary>
        /// chama a rotina de salvar produto
        /// </summary>
        private void Salvar()
        {
            #region Valida Campos

            // Each combo is first taken out of validation and then re-added only if its list has
            // items. On each save a combo is therefore required only when it offers a choice, and
            // a combo with an empty list can be left blank.
            caltarixValidacao.CALTARIX_Remover_Controle(this.comboBoxEdit_Acabamento_Fixo);
            caltarixValidacao.CALTARIX_Remover_Controle(this.comboBoxEdit_Revestimento_Fixo);
            caltarixValidacao.CALTARIX_Remover_Controle(this.comboBoxEdit_Dimensoes);

            if (this.comboBoxEdit_Acabamento_Fixo.Properties.Items.Count > 0)
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Acabamento_Fixo, "Acabamento");

            if (this.comboBoxEdit_Revestimento_Fixo.Properties.Items.Count > 0)
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Revestimento_Fixo, "Revestimento");

            if (this.comboBoxEdit_Dimensoes.Properties.Items.Count > 0)
                caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Dimensoes, "Dimensões");

            // The outcome is not checked here. The validator is handed to objRestricoes below, and
            // that object's Validar call decides whether the save goes on.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            #region RESTRIÇÕES -----------------------------------------------------------------------

            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(caltarixValidacao);

            // A failed restriction check returns before the connection is created, so nothing is
            // read or written.
            if (!objRestricoes.Validar("Cadastro de Produto", "", "", "", null)) return;

            #endregion RESTRIÇÕES --------------------------------------------------------------------

            #endregion

            // This is set to true only when myProduto has no Pkey. It then selects code
            // generation, the one-time write of the initial lead time and the skipping of change
            // history.
            bool bEh_Novo_Produto = false;

            // Every read and write below uses this single connection. The transaction opened on it
            // is either committed at the end or rolled back in the finally block.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            #region VERIFICA SE PODE CADASTRAR O PRODUTO            

            // Only the "PC" caller with a product that has no Pkey checks the typed code for
            // duplicates, and this happens before the transaction starts. Other callers get a
            // generated code, and an existing product keeps its code because Carregar disables the
            // code editor.
            if (myChamador == "PC")
            {
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myProduto.Pkey))
                {
                    if (clsProduto.Existe_Codigo(objConexao, this.textEdit_Codigo.Text))
                    {
                        Util.Mensagem.Exibir_Aviso("Já existe um produto com o código informado: " + this.textEdit_Codigo.Text);
                        return;
                    }
                }
            }

            #endregion

            try
            {
                // Everything from here to the commit is one transaction. Any exception is
                // rethrown, and the finally block undoes the work.
                objConexao.Transacao_Begin();

                #region Dados para histórico

                StringBuilder sbHistorico;
                // These stay empty for a new product. The history section only runs when at least
                // one of them holds text, and it is skipped for new products anyway.
                string sDesc_Anterior = string.Empty;
                string sFornecedor_Anterior = string.Empty;
                string sRef_Forn_Anterior = string.Empty;

                #endregion Dados para histórico

                #region Prepara os Dados
                
                //verifica se é produto novo
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myProduto.Pkey))
                {
                    // A missing Pkey marks a new product. myProduto is replaced with a fresh
                    // clsProduto bound to this connection before any field is set.
                    bEh_Novo_Produto = true;

                    //Cria-o
                    myProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    
                    #region Determina o código do Produto
                    // "PC" uses the code typed by the user, trimmed. Other callers get the next
                    // generated code inside the transaction.
                    if(myChamador == "PC")
                    {
                        myProduto.Codigo = this.textEdit_Codigo.Text.Trim();
                    }
                    else
                    {
                        // The type '00146', which the service check further down also uses, gets a
                        // SERV- code. Any other type gets a PD- code. For example, if the highest
                        // PD- code is PD-000123, Proximo_Codigo returns PD-124.
                        if (this.searchLookUpEdit_Tipo_Produto.EditValue.ToString() == "00146")
                            myProduto.Codigo = Proximo_Codigo_SERV(objConexao);
                        else
                            myProduto.Codigo = Proximo_Codigo(objConexao);
                    }
                    
                    #endregion Proximo Codigo
                }
                else
                {
                    // For an existing product, the stored technical description, supplier key and
                    // supplier reference are captured now. The Distributor_Product rows are
                    // deleted and rewritten further down, so reading these values later would only
                    // return the new ones.
                    bEh_Novo_Produto = false;

                    #region Dados Para Histórico

                    sDesc_Anterior = objConexao.Pegar_Campo("SELECT prod_desc_tecn FROM Product WHERE prod_pkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'").ToString().Trim();
                    sFornecedor_Anterior = objConexao.Pegar_Campo("SELECT disp_dist_fkey FROM Distributor_Product WHERE disp_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'", string.Empty).ToString().Trim();
                    sRef_Forn_Anterior = objConexao.Pegar_Campo("SELECT disp_refe FROM Distributor_Product WHERE disp_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'", string.Empty).ToString().Trim();

                    #endregion Dados Para Histórico
                }
                #endregion
                
                #region Dados principais do Produto

                // The price goes into Preco_01 here and is sent again through Atualizar_Preco
                // after the product is saved.
                myProduto.Preco_01 = this.evranoTextEditNumero_Preco.Valor;

                myProduto.Fabricante = new clsFabricante(null);
                // The manufacturer is always taken from the FACTORY_DEFAULT parameter, whatever
                // the form shows.
                myProduto.Fabricante.ID = BriveVan.Objetos.clsParametro.Pegar(objConexao, "FACTORY_DEFAULT", "").Valor;

                // "PC" takes family level 3 from the filter control. Other callers keep the family
                // already stored on the product and fall back to the PROD_DESCARTAVEL_FAL3
                // parameter when none is stored.
                if (myChamador == "PC")
                {
                    myProduto.Familia_Nivel_3 = this.uscFiltro_Familia_N3_searchLookUpEdit_Familia.Familia_Nivel_3;
                }
                else
                {
                    string prod_fal3 = objConexao.Pegar_Campo("SELECT prod_fal3_fkey FROM Product WHERE prod_pkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'").ToString().Trim();

                    //verifica se o produto já possui a família nivel 3 senão utiliza o parâmetro.
                    if (!string.IsNullOrEmpty(prod_fal3))
                    {
                        myProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = prod_fal3 };
                    }
                    else
                    {
                        myProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = BriveVan.Objetos.clsParametro.Pegar(objConexao, "PROD_DESCARTAVEL_FAL3", "").Valor };
                    }
                }

                myProduto.Descricao = this.textEdit_Descricao.Text;
                myProduto.Descricao_Tecnica_PT = this.memoEdit_Descricao_Tecnica.Text;
                // The alias gets the same text as the description. The order item update below
                // copies both values from Product.
                myProduto.Apelido = this.textEdit_Descricao.Text;
                
                myProduto.Unidade_Medida = new clsUnidade_Medida(null);
                myProduto.Unidade_Medida.ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(this.comboBoxEdit_UN).Chave;

                // Only the IPI rate comes from the form. The ICMS and ISSQN rates, the ICMS base
                // and the tax codes set below are written with the same fixed values on every save
                // and replace whatever the product had.
                myProduto.ICMS_Aliquota = 0.0M;
                myProduto.IPI_Aliquota = this.evranoTextEditNumero_IPI.Valor;
                myProduto.ISSQN_Aliquota = 0.0M;
                myProduto.ICMS_Base_Calculo = 0.0M;

                myProduto.CST_Origem = new clsCST_ICMS_Origem(null);
                myProduto.CST_Origem.ID = "0";

                myProduto.CST_ICMS = new clsCST_ICMS(null);
                myProduto.CST_ICMS.ID = "00";

                // The NCM is overwritten with eight zeros on each save.
                myProduto.NCM = "00000000";

                // Both branches set the service flag the same way: it is true exactly when the
                // type lookup holds '00146'.
                if (bEh_Novo_Produto)
                {
                    if (this.searchLookUpEdit_Tipo_Produto.EditValue.ToString() == "00146") //SERVIÇOS
                        myProduto.Eh_Servico = true;
                    else
                        myProduto.Eh_Servico = false;
                }
                else
                {
                    if (this.searchLookUpEdit_Tipo_Produto.EditValue.ToString() == "00146") //SERVIÇOS
                        myProduto.Eh_Servico = true;
                    else
                        myProduto.Eh_Servico = false;
                }

                myProduto.Classificacao_Produto_Acabado = true;

                myProduto.PIS_Aliquota = 0;
                myProduto.COFINS_Aliquota = 0;

                myProduto.CST_IPI = new clsCST_IPI(null);
                myProduto.CST_IPI.ID = "53";

                myProduto.CST_PIS = new clsCST_PIS(null);
                myProduto.CST_PIS.ID = "01";

                myProduto.CST_COFINS = new clsCST_COFINS(null);
                myProduto.CST_COFINS.ID = "01";

                myProduto.CSOSN = new clsCSOSN(null);
                myProduto.CSOSN.ID = "102";

                myProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null);
                myProduto.SPED_Tipo_Item.ID = "01";

                // Dimensions are stored both as the combo text and as the three numeric editors.
                // The depth editor goes to Cubagem_Comprimento, which Carregar reads back into
                // depth from prod_cubagem_comprimento.
                myProduto.Dimensoes = this.comboBoxEdit_Dimensoes.Text;
                myProduto.Cubagem_Altura = this.evranoTextEditNumero_Altura.Valor;
                myProduto.Cubagem_Comprimento = this.evranoTextEditNumero_Profundidade.Valor;
                myProduto.Cubagem_Largura = this.evranoTextEditNumero_Largura.Valor;

                myProduto.Acabamento = this.comboBoxEdit_Acabamento_Fixo.Text;

                myProduto.Designer = this.comboBoxEdit_Designer.Text;

                myProduto.Tipo_Produto = new clsTipo_Produto(null);
                // Both lookups must hold a value when saving, because EditValue.ToString() is
                // called on each of them.
                myProduto.Tipo_Produto.ID = this.searchLookUpEdit_Tipo_Produto.EditValue.ToString();

                myProduto.Linha_Produto = new clsLinha_Produto(null);
                myProduto.Linha_Produto.ID = this.searchLookUpEdit_Linha_Produto.EditValue.ToString();

                // The product is saved before the extension, quotation and supplier rows, because
                // all of those statements are keyed by myProduto.Pkey.
                myProduto.Salvar();

                #endregion

                #region Dados Complementares do Produto

                SQLEdit cmdSQL = new SQLEdit();
                // This is an insert-or-update on Product_Extensao. A new row carries the product
                // key, and an existing row is edited through the WHERE clause on that key. The
                // fields set after the if/else apply in both cases.
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(objConexao.Pegar_Campo("SELECT prext_prod_fkey FROM Product_Extensao WHERE prext_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'").ToString()))
                {
                    cmdSQL.AddNew("Product_Extensao", SQLEdit.eType.SqlServer);
                    cmdSQL.Fd("prext_prod_fkey", myProduto.Pkey);
                }
                else
                {
                    cmdSQL.Edit("Product_Extensao", "WHERE prext_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'", SQLEdit.eType.SqlServer);
                }
                cmdSQL.Fd("prext_varchar_01", this.comboBoxEdit_Nome.Text);
                cmdSQL.Fd("prext_varchar_02", this.textEdit_Info_Adicional.Text);
                cmdSQL.Fd("prext_varchar_04", this.comboBoxEdit_Acabamento_Fixo.Text);
                cmdSQL.Fd("prext_varchar_05", this.textEdit_Acabamento_Variavel.Text);
                cmdSQL.Fd("prext_varchar_06", this.comboBoxEdit_Revestimento_Fixo.Text);
                cmdSQL.Fd("prext_varchar_07", this.textEdit_Revestimento_Variavel.Text);
                cmdSQL.Fd("prext_numeric_01", this.evranoTextEditNumero_Entrega.Valor, SQLEdit.eSQLEdit_DataType.Numeric);
                // The discount comes from the shared Desconto.dDesconto, which Carregar fills from
                // prext_numeric_02.
                cmdSQL.Fd("prext_numeric_02", Desconto.dDesconto, SQLEdit.eSQLEdit_DataType.Numeric);

                // prext_numeric_03 is written only when the row belongs to a new product. The
                // initial lead time therefore stays as first saved, and later edits never change
                // it.
                if (bEh_Novo_Produto)
                {
                    //Guarda o lead-time inicial. Utilizado para histórico (não utilizar a partir daqui)
                    decimal dEntrega_prod = 0.1M;
                    // A Tag that cannot be converted is ignored, so the value stays at 0.1. For
                    // example, a Tag of "15" stores 15, and a null Tag stores 0.1.
                    try
                    {
                        if (this.evranoTextEditNumero_Entrega.Tag != null)
                        {
                            dEntrega_prod = Convert.ToDecimal(this.evranoTextEditNumero_Entrega.Tag);
                        }
                    }
                    catch { }
                    cmdSQL.Fd("prext_numeric_03", dEntrega_prod, SQLEdit.eSQLEdit_DataType.Numeric);
                }

                // CreateSQL builds the INSERT or UPDATE text from the collected fields. The text
                // is then run on the open transaction.
                cmdSQL.CreateSQL();

                objConexao.Executar_Sql(cmdSQL.SQL);
                
                #endregion

                #region Custs, Prices e Qtys

                // The replacement cost is only updated when the editor differs from the product's
                // current cost. The price update is always called for price table 1.
                if (myProduto.Custo_Reposicao != this.evranoTextEditNumero_Custo.Valor)
                    myProduto.Atualizar_Custo_Reposicao(this.evranoTextEditNumero_Custo.Valor, "frmProduto_Encomenda.Salvar()", "Tela de F6 ATMOS - Cadastro de Produtos", Util.Sessao.Sessao_Atual.Build);

                myProduto.Atualizar_Preco(1, this.evranoTextEditNumero_Preco.Valor, "frmProduto_Encomenda.Salvar()", "Tela de F6 ATMOS - Cadastro de Produtos", Util.Sessao.Sessao_Atual.Build);
                #endregion

                #region Preço e Fornecedor

                string cmd = string.Empty;

                // All quotations and supplier links of the product are deleted and replaced. After
                // the save the product has exactly one quotation and at most one
                // Distributor_Product row.
                cmd = "DELETE FROM Product_Quotation WHERE proq_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'";

                objConexao.Executar_Sql(cmd);

                cmd = "DELETE FROM Distributor_Product WHERE disp_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'";
                objConexao.Executar_Sql(cmd);

                cmdSQL = new SQLEdit();
                cmdSQL.AddNew("Product_Quotation", SQLEdit.eType.SqlServer);

                cmdSQL.Fd("proq_pkey", Guid.NewGuid().ToString());
                // With the SQL data type, the text is placed into the INSERT as an expression and
                // is evaluated by the server. For example, if the highest proq_id is 40, the new
                // row gets 41.
                cmdSQL.Fd("proq_id", "(SELECT ISNULL(MAX(proq_id), 0) + 1 AS Proximo FROM Product_Quotation)", SQLEdit.eSQLEdit_DataType.SQL);
                cmdSQL.Fd("proq_regi_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.SQL);
                cmdSQL.Fd("proq_data_cotacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.SQL);
                cmdSQL.Fd("proq_prod_fkey", myProduto.Pkey);
                cmdSQL.Fd("proq_dist_fkey", this.searchLookUpEdit_Fornecedor.EditValue.ToString());

                // The sequence is the highest value plus one for this product and supplier pair.
                // Because of the delete above, no rows for the pair are left, so it evaluates to
                // 1.
                cmdSQL.Fd("proq_sequ", "(SELECT ISNULL(MAX(proq_sequ), 0) + 1 AS Proximo FROM Product_Quotation WHERE proq_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "' AND proq_dist_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(this.searchLookUpEdit_Fornecedor.EditValue.ToString()) + "')", SQLEdit.eSQLEdit_DataType.SQL);

                // The quotation uses the sale price as both unit price and untaxed cost. Taxes and
                // lead time are 0, the quantity is 1 and the quotation is marked preferential.
                cmdSQL.Fd("proq_unit_pric", this.evranoTextEditNumero_Preco.Valor, SQLEdit.eSQLEdit_DataType.Numeric);
                cmdSQL.Fd("proq_ipi", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                cmdSQL.Fd("proq_icms", 0, SQLEdit.eSQLEdit_DataType.Numeric);
                cmdSQL.Fd("proq_entrega", 0, SQLEdit.eSQLEdit_DataType.Numeric);

                cmdSQL.Fd("proq_cuse_fkey", Util.Sessao.Sessao_Atual.Usuario.ID);
                cmdSQL.Fd("proq_cust_sem_imposto", this.evranoTextEditNumero_Preco.Valor, SQLEdit.eSQLEdit_DataType.Numeric);
                cmdSQL.Fd("proq_preferencial", true, SQLEdit.eSQLEdit_DataType.Boolean);
                cmdSQL.Fd("proq_qty", 1, SQLEdit.eSQLEdit_DataType.Numeric);

                cmdSQL.CreateSQL();
                objConexao.Executar_Sql(cmdSQL.SQL);

                // A supplier link is inserted only when a supplier reference is typed. With a
                // blank reference the product ends up with no Distributor_Product row, and the
                // history checks below read that absence.
                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.textEdit_ref_Fornecedor.Text))
                {
                    cmdSQL = new SQLEdit();
                    cmdSQL.AddNew("Distributor_Product", SQLEdit.eType.SqlServer);

                    cmdSQL.Fd("disp_prod_fkey", myProduto.Pkey);
                    cmdSQL.Fd("disp_dist_fkey", this.searchLookUpEdit_Fornecedor.EditValue.ToString());
                    cmdSQL.Fd("disp_refe", this.textEdit_ref_Fornecedor.Text);
                    cmdSQL.Fd("disp_prod_desc", string.Empty);

                    cmdSQL.CreateSQL();
                    objConexao.Executar_Sql(cmdSQL.SQL);
                }


                #endregion

                #region Imagem

                // When myProduto_Possui_Foto_Gravada is already true, the database check
                // Produto_Possui_Foto_Gravada is not called. The form image is written only when
                // this flag comes out false.
                bool bEh_Produto_Imagem = ((myProduto_Possui_Foto_Gravada || Produto_Possui_Foto_Gravada(objConexao)) && !Produto_Codigo_Inicia_Com_PD());

                #region PRODUTO SÓ POSSUI FOTO GRAVADA SE FOR DIFERENTE DO "SEM FOTO" OU DAS IMAGENS PD-

                if (!bEh_Produto_Imagem)
                {
                    // An empty picture editor clears image 1 of the product.
                    if (pictureEdit_Imagem.Image == null)
                    {
                        myProduto.Atualizar_Imagem_1(null);
                    }
                    else
                    {
                        // The image is resized to 392 by 294 before it is stored. Setting the flag
                        // afterwards makes a later save on this form skip rewriting the image,
                        // unless Produto_Codigo_Inicia_Com_PD returns true.
                        System.Drawing.Image imFoto = CALTARIX.Funcoes.Imagens.Redimensionar_Total_e_Completar(pictureEdit_Imagem.Image, 392, 294);
                        myProduto.Atualizar_Imagem_1(imFoto);
                        myProduto_Possui_Foto_Gravada = true;
                    }
                }



                #endregion PRODUTO SÓ POSSUI FOTO GRAVADA SE FOR DIFERENTE DA IMAGEM PADRÃO

                #endregion

                #region ATUALIZA DESCRIÇÕES E APELIDO NOS ITENS JÁ INSERIDOS

                // Order items and budget items of this product copy the description and alias from
                // Product through correlated subqueries. Inside the same transaction they pick up
                // the values saved above.
                sbHistorico = new StringBuilder();

                sbHistorico.Append("Update Sell_Order_Iten ");
                sbHistorico.Append("SET");
                sbHistorico.Append("    seli_prod_desc = (SELECT prod_desc FROM Product WHERE prod_pkey = seli_prod_fkey),");
                sbHistorico.Append("    seli_prod_alia = (SELECT prod_alia FROM Product WHERE prod_pkey = seli_prod_fkey) ");
                sbHistorico.Append("WHERE seli_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'");

                objConexao.Executar_Sql(sbHistorico.ToString());

                sbHistorico = new StringBuilder();

                sbHistorico.Append("Update Sell_Order_Budget_Iten ");
                sbHistorico.Append("SET");
                sbHistorico.Append("    sebi_prod_desc = (SELECT prod_desc FROM Product WHERE prod_pkey = sebi_prod_fkey),");
                sbHistorico.Append("    sebi_prod_alia = (SELECT prod_alia FROM Product WHERE prod_pkey = sebi_prod_fkey) ");
                sbHistorico.Append("WHERE sebi_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'");

                objConexao.Executar_Sql(sbHistorico.ToString());

                #endregion

                #region Histórico de Alterações

                // History is only recorded for edited products whose code is not one of the listed
                // fixed codes.
                if (!bEh_Novo_Produto)
                {
                    if (myProduto.Codigo != "SERV FRETE" && myProduto.Codigo != "SERV IÇA" && myProduto.Codigo != "SERV LOC" &&
                            myProduto.Codigo != "SERV DEMO" && myProduto.Codigo != "SERV ENT" && myProduto.Codigo != "SERV INSTVTX" &&
                            myProduto.Codigo != "SERV INSTCME" && myProduto.Codigo != "SERV INSTEVO" && myProduto.Codigo != "COMISSÃO ARTE" &&
                            myProduto.Codigo != "SERV ART" && myProduto.Codigo != "SERV MONT" && myProduto.Codigo != "SERV INSTAGB"
                            && myProduto.Codigo != "SERV ROYALTIES")
                    {
                        // At least one previous value must hold text. A product that had no stored
                        // description and no supplier row records nothing.
                        if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sDesc_Anterior) || !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sFornecedor_Anterior) || !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sRef_Forn_Anterior))
                        {
                            bool bHouve_Alteracao = false;

                            StringBuilder sbAlteracoes = new StringBuilder();
                            sbAlteracoes.AppendLine();
                            // The entry starts on a new line with the user's name and the server
                            // time in the "g" date format. Each detected change is then appended
                            // after a " | " separator.
                            sbAlteracoes.Append("Usuário: " + Util.Logon.Usuario_Logado.Nome + " | " + objConexao.Pegar_Data_Servidor().ToString("g"));

                            // The previous value came from prod_desc_tecn, so it is compared with
                            // the technical description just saved. The entry also shows the
                            // product's current code.
                            if (sDesc_Anterior != myProduto.Descricao_Tecnica_PT)
                            {
                                bHouve_Alteracao = true;

                                sbAlteracoes.Append(" | Desc. Anterior: " + sDesc_Anterior + " (" + objConexao.Pegar_Campo("SELECT prod_bar__code FROM Product WHERE prod_pkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'").ToString().Trim() + ")");
                            }

                            // The supplier and reference are re-read after the rows were
                            // rewritten, so any difference reflects this save. A changed supplier
                            // is logged with the previous supplier's alias taken from Distributor.
                            if (sFornecedor_Anterior != objConexao.Pegar_Campo("SELECT disp_dist_fkey FROM Distributor_Product WHERE disp_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'").ToString())
                            {
                                bHouve_Alteracao = true;

                                sbAlteracoes.Append(string.Format(" | Fornecedor Anterior: {0}", objConexao.Pegar_Campo("SELECT RTRIM(LTRIM(dist_alia)) FROM Distributor WHERE dist_pkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sFornecedor_Anterior) + "'")));
                            }

                            if (sRef_Forn_Anterior != objConexao.Pegar_Campo("SELECT disp_refe FROM Distributor_Product WHERE disp_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'").ToString())
                            {
                                bHouve_Alteracao = true;

                                sbAlteracoes.Append(" | Referência Forn Anterior: " + sRef_Forn_Anterior);
                            }

                            // The change text is appended to selo_memo of every Sell_Order that
                            // has an item of this product. Quotes in the text are doubled so it
                            // fits inside the SQL literal.
                            if (bHouve_Alteracao)
                            {
                                sbHistorico = new StringBuilder();

                                sbHistorico.Append("UPDATE Sell_Order ");
                                sbHistorico.Append("SET");
                                sbHistorico.Append("    selo_memo = selo_memo + '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sbAlteracoes.ToString()) + "' ");
                                sbHistorico.Append("WHERE selo_pkey IN (");
                                sbHistorico.Append("    SELECT seli_selo_fkey ");
                                sbHistorico.Append("    FROM Sell_Order_Iten ");
                                sbHistorico.Append("    WHERE seli_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "'");
                                sbHistorico.Append(")");

                                objConexao.Executar_Sql(sbHistorico.ToString());

                                // A notice is saved only for the "PV" caller with a document
                                // number set. It also requires that this order has an item of this
                                // product with a non-null seli_selip_id.
                                if (myChamador == "PV" && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myDocumento_Full))
                                {
                                    #region AVISA POR E-MAIL A ALTERAÇÃO DO ITEM DO PEDIDO

                                    if (Convert.ToInt32(objConexao.Pegar_Campo("SELECT COUNT(0) FROM Sell_Order_Iten INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey WHERE selo_docu_numb = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myDocumento_Full) + "' AND seli_prod_fkey = '" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(myProduto.Pkey) + "' AND NOT seli_selip_id IS NULL")) > 0)
                                    {
                                        // Email account "1" supplies the sender and outbox. The
                                        // message goes to a fixed recipient and is saved through
                                        // objEmail.Salvar inside the same transaction.
                                        BriveVan.Objetos.clsEmail_Conta objConta = new BriveVan.Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                                        objConta.ID = "1";
                                        objConta.Carregar();

                                        clsEmail objEmail = new clsEmail(Util.Sessao.Sessao_Atual, objConexao);

                                        objEmail.Origem = objConta.From;
                                        objEmail.Caixa = objConta.Pegar_Caixa_Saida();
                                        objEmail.Data = objConexao.Pegar_Data_Servidor();

                                        objEmail.Destino = "todoscompras@empresa.example";
                                        objEmail.Assunto = "ITEM DE PV ALTERADO | " + myDocumento_Full;

                                        StringBuilder sbBody = new StringBuilder();
                                        sbBody.AppendLine("Atenção, o item abaixo sofreu alteração:");
                                        sbBody.AppendLine();
                                        sbBody.AppendLine("Pedido: " + myDocumento_Full);
                                        sbBody.AppendLine("Produto: " + myProduto.Codigo + " - " + myProduto.Descricao);
                                        sbBody.AppendLine("Informações: " + CALTARIX.Funcoes.Texto.Duplicar_Aspa(sbAlteracoes.ToString()));

                                        objEmail.Corpo = sbBody.ToString();

                                        objEmail.Salvar();
                                    }

                                    #endregion
                                }
                            }
                        }
                    }
                    
                }

                #endregion Histórico de Alterações

                // DialogResult is set to OK only after the commit, so the caller sees OK only when
                // everything was written.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                #region Após Salvar

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                #endregion Após Salvar
            }
            catch
            {
                // The exception is rethrown unchanged. Cleanup is left to the finally block.
                throw;
            }
            finally
            {
                // After a successful commit the connection is no longer in a transaction, so the
                // rollback only runs when something failed earlier.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();
            }
        }

        /// <summary>
        /// Returns true and fills the editors when the stored procedure returns a row, and returns
        /// false otherwise. myProduto is replaced before that check, so even after a false result
        /// it holds the given Pkey, and a later Salvar treats the product as existing.
        /// </summary>
        public bool Carregar(string sProd_Pkey)
        {
            //cria conexão
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            //Cria o produto
            myProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

            myProduto.Pkey = sProd_Pkey;

            //cria chamador de stored_procedure passando a passkey de produto como parâmetro.
            Stored_Procedure objChamadaSP = new Stored_Procedure("sp_frmProduto_Encomenda_Carregar_Produto");
            // The key is passed as the single Char parameter @prod_pkey.
            objChamadaSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProd_Pkey);

            //carrega a stored procedure
            objConexao.Carregar_Stored_Procedure(objChamadaSP);

            // Only the first row of the first table is used.
            if (objChamadaSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // myCarregando marks that the editors are being filled from the database. It is
                // cleared just before returning true.
                myCarregando = true;

                Carregar_Foto_Produto_Cadastro(objConexao);

                DataRow dr_Produto = objChamadaSP.Retorno_DataSet.Tables[0].Rows[0];

                this.textEdit_Codigo.Text = dr_Produto["prod_bar__code"].ToString().Trim();
                // The code editor is disabled for a loaded product, so Salvar keeps the stored
                // code.
                this.textEdit_Codigo.Enabled = false;

                this.uscFiltro_Familia_N3_searchLookUpEdit_Familia.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = dr_Produto["prod_fal3_fkey"].ToString() };

                this.searchLookUpEdit_Fornecedor.EditValue = dr_Produto["proq_dist_fkey"].ToString();

                #region CARREGA O TIPO DO PRODUTO

                // A blank type key clears the lookup instead of selecting an empty value.
                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(dr_Produto["prod_tipr_fkey"].ToString()))
                {
                    this.searchLookUpEdit_Tipo_Produto.EditValue = dr_Produto["prod_tipr_fkey"].ToString();
                }
                else
                {
                    this.searchLookUpEdit_Tipo_Produto.EditValue = null;
                }

                #endregion

                this.comboBoxEdit_Nome.Text = dr_Produto["prext_varchar_01"].ToString();

                this.comboBoxEdit_Acabamento_Fixo.Text = dr_Produto["prext_varchar_04"].ToString();

                #region SE FOR ESCRITA E O ACABAMENTO ESTÁ VAZIO
                // For a combo in Standard (typable) style, an empty finishing in the extension row
                // falls back to the trimmed prod_acabamento.
                if (this.comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
                {
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.comboBoxEdit_Acabamento_Fixo.Text) && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(dr_Produto["prod_acabamento"].ToString()))
                    {
                        this.comboBoxEdit_Acabamento_Fixo.Text = dr_Produto["prod_acabamento"].ToString().Trim();
                    }
                }
                #endregion

                this.textEdit_Acabamento_Variavel.Text = dr_Produto["prext_varchar_05"].ToString();

                this.comboBoxEdit_Revestimento_Fixo.Text = dr_Produto["prext_varchar_06"].ToString();
                this.textEdit_Revestimento_Variavel.Text = dr_Produto["prext_varchar_07"].ToString();

                // These columns must be non-null, because Convert.ToDecimal is applied to them
                // directly.
                decimal dLargura = Convert.ToDecimal(dr_Produto["prod_cubagem_largura"]);
                decimal dAltura = Convert.ToDecimal(dr_Produto["prod_cubagem_altura"]);
                decimal dProfundidade = Convert.ToDecimal(dr_Produto["prod_cubagem_comprimento"]);

                //Verifica se é padrão
                bool bEh_Dimensao_Padrao = false;

                // If any dimension is positive, the code looks for a combo item whose clsDimensoes
                // matches all three values exactly. For example, 50, 80 and 40 select the item
                // with Largura 50, Altura 80 and Profundidade 40. If all are zero, the form
                // switches to manual mode without setting the editors.
                if (dLargura > 0 || dAltura > 0 || dProfundidade > 0)
                {
                    #region Procura nas dimensões padrões

                    for (int x = 0; x < this.comboBoxEdit_Dimensoes.Properties.Items.Count; x++)
                    {
                        CALTARIX.Dicionario item = this.comboBoxEdit_Dimensoes.Properties.Items[x] as CALTARIX.Dicionario;
                        // Each combo item is expected to be a CALTARIX.Dicionario whose Objeto is
                        // a clsDimensoes.
                        clsDimensoes dim = item.Objeto as clsDimensoes;

                        if (dim.Largura == dLargura && dim.Altura == dAltura && dim.Profundidade == dProfundidade)
                        {
                            #region Seleciona as dimensões

                            // Ajustar_Dimensoes(false) is called before the index is selected, and
                            // only the first match is used.
                            this.Ajustar_Dimensoes(false);
                            this.comboBoxEdit_Dimensoes.SelectedIndex = x;

                            bEh_Dimensao_Padrao = true;

                            #endregion

                            break;
                        }
                    }

                    #region Ajusta o status das dimensões

                    // If no preset matches, manual mode is turned on and the three stored values
                    // are copied into the editors.
                    if (!bEh_Dimensao_Padrao)
                    {
                        this.Ajustar_Dimensoes(true);

                        //Atualiza valores dos campos customizados
                        this.evranoTextEditNumero_Largura.Valor = dLargura;
                        this.evranoTextEditNumero_Altura.Valor = dAltura;
                        this.evranoTextEditNumero_Profundidade.Valor = dProfundidade;
                    }

                    #endregion

                    #endregion
                }
                else
                {
                    #region entra em modo manual

                    this.Ajustar_Dimensoes(true);

                    #endregion
                }

                this.comboBoxEdit_Designer.Text = dr_Produto["prod_designer"].ToString();

                this.textEdit_Info_Adicional.Text = dr_Produto["prext_varchar_02"].ToString();

                this.textEdit_ref_Fornecedor.Text = dr_Produto["disp_refe"].ToString().Trim();

                #region VERIFICA A LINHA DO PRODUTO

                // A null or non-positive line id clears the lookup.
                if (!dr_Produto["prod_lnprd_id"].Equals(DBNull.Value) && Convert.ToInt32(dr_Produto["prod_lnprd_id"]) > 0)
                {
                    this.searchLookUpEdit_Linha_Produto.EditValue = dr_Produto["prod_lnprd_id"].ToString();
                }
                else
                {
                    this.searchLookUpEdit_Linha_Produto.EditValue = null;
                }

                #endregion

                #region TRAVAR SE FOR PRAZO DE ENTREGA PADRÃO

                // A positive stored lead time is shown and locked read-only, and zero leaves the
                // editor open. Convert.ToInt32 rounds a decimal to the nearest integer, with ties
                // going to the even number, so 7.5 becomes 8 and 6.5 becomes 6.
                if (Convert.ToInt32(dr_Produto["prext_numeric_01"]) > 0)
                {
                    this.evranoTextEditNumero_Entrega.Valor = Convert.ToInt32(dr_Produto["prext_numeric_01"]);
                    this.evranoTextEditNumero_Entrega.ReadOnly = true;
                }
                else
                {
                    this.evranoTextEditNumero_Entrega.ReadOnly = false;
                }
                #endregion

                // The Tag keeps the loaded sale price next to the editable value. Salvar does not
                // read this Tag.
                this.evranoTextEditNumero_Preco.Tag = Convert.ToDecimal(dr_Produto["prod_sell_price"]);

                this.evranoTextEditNumero_Preco.Valor = Convert.ToDecimal(dr_Produto["prod_sell_price"]);
                this.evranoTextEditNumero_Custo.Valor = Convert.ToDecimal(dr_Produto["prod_buy__pric"]);
                this.evranoTextEditNumero_IPI.Valor = Convert.ToDecimal(dr_Produto["prod_defa_tax2"]);
                // The discount is kept in the shared Desconto.dDesconto, and Salvar writes it back
                // to prext_numeric_02.
                Desconto.dDesconto = Convert.ToDecimal(dr_Produto["prext_numeric_02"]);

                // The unit combo is positioned on the item whose key equals prod_unit.
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(this.comboBoxEdit_UN, dr_Produto["prod_unit"].ToString());

                Atualizar_Descricoes();

                Carregar_Foto_Produto_Cadastro(objConexao);
                // The picture shown after loading is passed to Restaurar_Foto_Gravada.
                this.Restaurar_Foto_Gravada(this.pictureEdit_Imagem.Image);

                myCarregando = false;

                // The price layout item is enabled only after a successful load.
                this.layoutControlItem_Preco.Enabled = true;

                return true;
            }

            return false;
        }

        private string Proximo_Codigo(CALTARIX.ConexaoSqlClient objConexao)
        {
            //CHAMA A QUERY PARA PEGAR PRÓXIMO CÓDIGO
            return objConexao.Carregar_DataSet("SELECT 'PD-' + CAST(MAX(CAST(SUBSTRING(prod_bar__code, 4, 6) AS INT))+1 AS VARCHAR(6)) AS Proximo FROM Product WHERE LEFT(prod_bar__code, 3) = 'PD-' AND ISNUMERIC(SUBSTRING(prod_bar__code, 4, 6)) = 1").Tables[0].Rows[0]["Proximo"].ToString();
        }

        /// <summary>
        /// This takes the numeric part after "SERV-" and adds one, then passes it through
        /// Fc_EVRANO_Zero with width 6. When no SERV- code with a numeric part exists, the ISNULL
        /// fallback '000001' is passed instead.
        /// </summary>
        private string Proximo_Codigo_SERV(CALTARIX.ConexaoSqlClient objConexao)
        {
            //CHAMA A QUERY PARA PEGAR PRÓXIMO CÓDIGO
            return objConexao.Carregar_DataSet("SELECT 'SERV-' + dbo.Fc_EVRANO_Zero(ISNULL(CAST(MAX(CAST(SUBSTRING(prod_bar__code, 6, 6) AS INT))+1 AS VARCHAR(6)), '000001'), 6) AS Proximo FROM Product WHERE LEFT(prod_bar__code, 5) = 'SERV-' AND ISNUMERIC(SUBSTRING(prod_bar__code, 6, 6)) = 1").Tables[0].Rows[0]["Proximo"].ToString();
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when disposing is true. The base form is
            // always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
