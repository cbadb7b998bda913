/*
 * Holds one product row for an online-store export, stores it through stored procedures and writes
 * it as a semicolon-separated line. Salvar uses a blank ID to choose between insert and update,
 * and after an insert it reads the new key back into ID. Carregar reads one row by ID and copies
 * it into the fields through _Carregar_Campos, while Carregar_Todos hands back the whole result
 * table. ToString and ToString_Cabecalho write the same 25 columns in the same order, so a header
 * line followed by product lines forms one file. The database connection (myConexao) and the
 * loaded flag (myCarregado) come from ClasseBase.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan._Componentes;

namespace BriveVan._Especifico.Lanvoro
{
    public class clsLanvoro_NuvemShop_Produtos : ClasseBase
    {
        // ---- Atributos de classe -----
        private string myID = String.Empty;
        private string myIdentificador_URL = String.Empty;
        private string myNome = String.Empty;
        private string myCategorias = String.Empty;
        private string myNome_da_variacao_1 = String.Empty;
        private string myValor_da_variacao_1 = String.Empty;
        private string myNome_da_variacao_2 = String.Empty;
        private string myValor_da_variacao_2 = String.Empty;
        private string myNome_da_variacao_3 = String.Empty;
        private string myValor_da_variacao_3 = String.Empty;
        private decimal myPreco = 0;
        private decimal myPreco_promocional = 0;
        private decimal myPeso = 0;
        private decimal myAltura = 0;
        private decimal myLargura = 0;
        private decimal myComprimento = 0;
        private decimal myEstoque = 0;
        private string mySKU = String.Empty;
        private string myCodigo_de_barras = String.Empty;
        private string myExibir_na_loja = String.Empty;
        private string myFrete_gratis = String.Empty;
        private string myDescricao = String.Empty;
        private string myTags = String.Empty;
        private string myTitulo_para_SEO = String.Empty;
        private string myDescricao_para_SEO = String.Empty;
        private string myMarca = String.Empty;
        /// <summary>
        /// Sent to the database by Salvar and read back by _Carregar_Campos, but it is not one of
        /// the columns written by ToString.
        /// </summary>
        private bool myAtualizado = false;

        /// <summary>
        /// Each property only reads or writes its backing field, with no checks, so direct field
        /// writes and property writes have the same effect.
        /// </summary>
        public string ID { get => myID; set => myID = value; }
        public string Identificador_URL { get => myIdentificador_URL; set => myIdentificador_URL = value; }
        public string Nome { get => myNome; set => myNome = value; }
        public string Categorias { get => myCategorias; set => myCategorias = value; }
        public string Nome_da_variacao_1 { get => myNome_da_variacao_1; set => myNome_da_variacao_1 = value; }
        public string Valor_da_variacao_1 { get => myValor_da_variacao_1; set => myValor_da_variacao_1 = value; }
        public string Nome_da_variacao_2 { get => myNome_da_variacao_2; set => myNome_da_variacao_2 = value; }
        public string Valor_da_variacao_2 { get => myValor_da_variacao_2; set => myValor_da_variacao_2 = value; }
        public string Nome_da_variacao_3 { get => myNome_da_variacao_3; set => myNome_da_variacao_3 = value; }
        public string Valor_da_variacao_3 { get => myValor_da_variacao_3; set => myValor_da_variacao_3 = value; }
        public decimal Preco { get => myPreco; set => myPreco = value; }
        public decimal Preco_promocional { get => myPreco_promocional; set => myPreco_promocional = value; }
        public decimal Peso { get => myPeso; set => myPeso = value; }
        public decimal Altura { get => myAltura; set => myAltura = value; }
        public decimal Largura { get => myLargura; set => myLargura = value; }
        public decimal Comprimento { get => myComprimento; set => myComprimento = value; }
        public decimal Estoque { get => myEstoque; set => myEstoque = value; }
        public string SKU { get => mySKU; set => mySKU = value; }
        public string Codigo_de_barras { get => myCodigo_de_barras; set => myCodigo_de_barras = value; }
        public string Exibir_na_loja { get => myExibir_na_loja; set => myExibir_na_loja = value; }
        public string Frete_gratis { get => myFrete_gratis; set => myFrete_gratis = value; }
        public string Descricao { get => myDescricao; set => myDescricao = value; }
        public string Tags { get => myTags; set => myTags = value; }
        public string Titulo_para_SEO { get => myTitulo_para_SEO; set => myTitulo_para_SEO = value; }
        public string Descricao_para_SEO { get => myDescricao_para_SEO; set => myDescricao_para_SEO = value; }
        public string Marca { get => myMarca; set => myMarca = value; }
        public bool Atualizado { get => myAtualizado; set => myAtualizado = value; }

        // ---- Construtores da classe -----
        public clsLanvoro_NuvemShop_Produtos(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLanvoro_NuvemShop_Produtos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLanvoro_NuvemShop_Produtos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        // ---- Métodos da classe -----
        public override string ToString()
        {
            // A fixed en-US culture makes the decimal separator a point whatever the machine's
            // regional settings are, so a Portuguese locale still writes "12.50" and not "12,50".
            CultureInfo culture = new CultureInfo("en-US");

            // Writes 25 fields joined by ';' with none after the last one; ID and Atualizado are
            // left out. Text fields are written as they are, without quotes.
            string myLanvoroCSV = "";
            myLanvoroCSV = myLanvoroCSV + myIdentificador_URL + ";";
            myLanvoroCSV = myLanvoroCSV + myNome + ";";
            myLanvoroCSV = myLanvoroCSV + myCategorias + ";";
            myLanvoroCSV = myLanvoroCSV + myNome_da_variacao_1 + ";";
            myLanvoroCSV = myLanvoroCSV + myValor_da_variacao_1 + ";";
            myLanvoroCSV = myLanvoroCSV + myNome_da_variacao_2 + ";";
            myLanvoroCSV = myLanvoroCSV + myValor_da_variacao_2 + ";";
            myLanvoroCSV = myLanvoroCSV + myNome_da_variacao_3 + ";";
            myLanvoroCSV = myLanvoroCSV + myValor_da_variacao_3 + ";";
            // "f2" rounds to two decimals and adds no thousands separator, e.g. 1234.567 gives
            // "1234.57" and 12.5 gives "12.50".
            myLanvoroCSV = myLanvoroCSV + myPreco.ToString("f2", culture) + ";";
            myLanvoroCSV = myLanvoroCSV + myPreco_promocional.ToString("f2", culture) + ";";
            myLanvoroCSV = myLanvoroCSV + myPeso.ToString("f2", culture) + ";";
            myLanvoroCSV = myLanvoroCSV + myAltura.ToString("f2", culture) + ";";
            myLanvoroCSV = myLanvoroCSV + myLargura.ToString("f2", culture) + ";";
            myLanvoroCSV = myLanvoroCSV + myComprimento.ToString("f2", culture) + ";";
            // Stock is written with the same culture but no format string, so it keeps
            // whatever scale the decimal holds.
            myLanvoroCSV = myLanvoroCSV + myEstoque.ToString(culture) + ";";
            myLanvoroCSV = myLanvoroCSV + mySKU + ";";
            myLanvoroCSV = myLanvoroCSV + myCodigo_de_barras + ";";
            myLanvoroCSV = myLanvoroCSV + myExibir_na_loja + ";";
            myLanvoroCSV = myLanvoroCSV + myFrete_gratis + ";";
            myLanvoroCSV = myLanvoroCSV + myDescricao + ";";
            myLanvoroCSV = myLanvoroCSV + myTags + ";";
            myLanvoroCSV = myLanvoroCSV + myTitulo_para_SEO + ";";
            myLanvoroCSV = myLanvoroCSV + myDescricao_para_SEO + ";";
            myLanvoroCSV = myLanvoroCSV + myMarca;

            return myLanvoroCSV;
        }
        /// <summary>
        /// Gives the column titles in the order ToString writes its values. Every title, Marca
        /// included, is followed by ';'.
        /// </summary>
        public string ToString_Cabecalho()
        {
            string myLanvoroCSV = "";
            myLanvoroCSV += "Identificador URL;";
            myLanvoroCSV += "Nome;";
            myLanvoroCSV += "Categorias;";
            myLanvoroCSV += "Nome da variação 1;";
            myLanvoroCSV += "Valor da variação 1;";
            myLanvoroCSV += "Nome da variação 2;";
            myLanvoroCSV += "Valor da variação 2;";
            myLanvoroCSV += "Nome da variação 3;";
            myLanvoroCSV += "Valor da variação 3;";
            myLanvoroCSV += "Preço;";
            myLanvoroCSV += "Preço promocional;";
            myLanvoroCSV += "Peso;";
            myLanvoroCSV += "Altura;";
            myLanvoroCSV += "Largura;";
            myLanvoroCSV += "Comprimento;";
            myLanvoroCSV += "Estoque;";
            myLanvoroCSV += "SKU;";
            myLanvoroCSV += "Código de barras;";
            myLanvoroCSV += "Exibir na loja;";
            myLanvoroCSV += "Frete gratis;";
            myLanvoroCSV += "Descrição;";
            myLanvoroCSV += "Tags;";
            myLanvoroCSV += "Título para SEO;";
            myLanvoroCSV += "Descrição para SEO;";
            myLanvoroCSV += "Marca;";

            return myLanvoroCSV;
        }
        public void Salvar()
        {
            Stored_Procedure objSP_Salvar;
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                objSP_Salvar = new Stored_Procedure("sp_clsLanvoro_NuvemShop_Produtos_Salvar_Inserir");
                objSP_Salvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP_Salvar = new Stored_Procedure("sp_clsLanvoro_NuvemShop_Produtos_Salvar_Atualizar");
                objSP_Salvar.Adicionar_Parametro("@nusp_id", SqlDbType.VarChar, myID);
            }

            // Parameters are added in the same order for both procedures; the three decimal
            // measures and the price fields go as Decimal and Atualizado as Bit.
            objSP_Salvar.Adicionar_Parametro("@nusp_identificador_url", SqlDbType.VarChar, myIdentificador_URL);
            objSP_Salvar.Adicionar_Parametro("@nusp_nome", SqlDbType.VarChar, myNome);
            objSP_Salvar.Adicionar_Parametro("@nusp_categorias", SqlDbType.VarChar, myCategorias);
            objSP_Salvar.Adicionar_Parametro("@nusp_nome_da_variacao_1", SqlDbType.VarChar, myNome_da_variacao_1);
            objSP_Salvar.Adicionar_Parametro("@nusp_valor_da_variacao_1", SqlDbType.VarChar, myValor_da_variacao_1);
            objSP_Salvar.Adicionar_Parametro("@nusp_nome_da_variacao_2", SqlDbType.VarChar, myNome_da_variacao_2);
            objSP_Salvar.Adicionar_Parametro("@nusp_valor_da_variacao_2", SqlDbType.VarChar, myValor_da_variacao_2);
            objSP_Salvar.Adicionar_Parametro("@nusp_nome_da_variacao_3", SqlDbType.VarChar, myNome_da_variacao_3);
            objSP_Salvar.Adicionar_Parametro("@nusp_valor_da_variacao_3", SqlDbType.VarChar, myValor_da_variacao_3);
            objSP_Salvar.Adicionar_Parametro("@nusp_preco", SqlDbType.Decimal, myPreco);
            objSP_Salvar.Adicionar_Parametro("@nusp_preco_promocional", SqlDbType.Decimal, myPreco_promocional);
            objSP_Salvar.Adicionar_Parametro("@nusp_peso", SqlDbType.Decimal, myPeso);
            objSP_Salvar.Adicionar_Parametro("@nusp_altura", SqlDbType.Decimal, myAltura);
            objSP_Salvar.Adicionar_Parametro("@nusp_largura", SqlDbType.Decimal, myLargura);
            objSP_Salvar.Adicionar_Parametro("@nusp_comprimento", SqlDbType.Decimal, myComprimento);
            objSP_Salvar.Adicionar_Parametro("@nusp_estoque", SqlDbType.Decimal, myEstoque);
            objSP_Salvar.Adicionar_Parametro("@nusp_sku", SqlDbType.VarChar, mySKU);
            objSP_Salvar.Adicionar_Parametro("@nusp_codigo_de_barras", SqlDbType.VarChar, myCodigo_de_barras);
            objSP_Salvar.Adicionar_Parametro("@nusp_exibir_na_loja", SqlDbType.VarChar, myExibir_na_loja);
            objSP_Salvar.Adicionar_Parametro("@nusp_frete_gratis", SqlDbType.VarChar, myFrete_gratis);
            objSP_Salvar.Adicionar_Parametro("@nusp_descricao", SqlDbType.VarChar, myDescricao);
            objSP_Salvar.Adicionar_Parametro("@nusp_tags", SqlDbType.VarChar, myTags);
            objSP_Salvar.Adicionar_Parametro("@nusp_titulo_para_seo", SqlDbType.VarChar, myTitulo_para_SEO);
            objSP_Salvar.Adicionar_Parametro("@nusp_descricao_para_seo", SqlDbType.VarChar, myDescricao_para_SEO);
            objSP_Salvar.Adicionar_Parametro("@nusp_marca", SqlDbType.VarChar, myMarca);
            objSP_Salvar.Adicionar_Parametro("@nusp_atualizado", SqlDbType.Bit, myAtualizado);

            // Any failure is passed through Traduzir_Erro and rethrown, so on a failed insert ID
            // stays blank and a later call tries the insert again.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Salvar);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // This is the same check that chose the insert at the start. ID has not changed since,
            // so it is true only after an insert.
            if (String.IsNullOrWhiteSpace(myID))
            {
                // The key comes back as an int and is kept as text, e.g. a returned 57 becomes
                // "57", and the object now counts as loaded.
                this.myID = objSP_Salvar.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Throws when ID is blank. Otherwise it returns true once the delete procedure has run,
        /// and a database error comes back as a translated exception instead of false.
        /// </summary>
        public bool Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));

            CALTARIX.Stored_Procedure objSP_Excluir = new CALTARIX.Stored_Procedure("sp_clsLanvoro_NuvemShop_Produtos_Excluir_ID");
            objSP_Excluir.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Excluir);

                return true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// An ID of spaces only also throws here, because Trim turns it into an empty string.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID.Trim() == String.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSP_Carregar = new CALTARIX.Stored_Procedure("sp_clsLanvoro_NuvemShop_Produtos_Carregar_ID");
            objSP_Carregar.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);

            bool myRetorno;
            try
            {
                // The procedure result is requested as a DataSet; only its first table is read
                // below.
                myConexao.Carregar_Stored_Procedure(objSP_Carregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Fields are overwritten only when a row was found; with no row they keep their
            // earlier values and the method returns false.
            if (objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP_Carregar.Retorno_DataSet);
            }

            myRetorno = (objSP_Carregar.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is released once its data has been copied into the fields or found to be
            // empty.
            objSP_Carregar.Retorno_DataSet.Dispose();
            objSP_Carregar = null;

            return myRetorno;
        }
        /// <summary>
        /// Returns the first table of the procedure's result with every stored product. Exceptions
        /// are not passed through Traduzir_Erro here, unlike the other database calls.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            CALTARIX.Stored_Procedure objSP_Carregar = new CALTARIX.Stored_Procedure("sp_clsLanvoro_NuvemShop_Produtos_Carregar_Todos");
            myConexao.Carregar_Stored_Procedure(objSP_Carregar);

            return objSP_Carregar.Retorno_DataSet.Tables[0];
        }
        /// <summary>
        /// Copies only the first row of the first table, so the caller has to check first that a
        /// row exists, as Carregar does.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // ID is taken from the row as well, so after a load it holds the database's form of
            // the key.
            this.myID = dsQry.Tables[0].Rows[0]["nusp_id"].ToString();
            myIdentificador_URL = dsQry.Tables[0].Rows[0]["nusp_identificador_url"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["nusp_nome"].ToString();
            myCategorias = dsQry.Tables[0].Rows[0]["nusp_categorias"].ToString();
            myNome_da_variacao_1 = dsQry.Tables[0].Rows[0]["nusp_nome_da_variacao_1"].ToString();
            myValor_da_variacao_1 = dsQry.Tables[0].Rows[0]["nusp_valor_da_variacao_1"].ToString();
            myNome_da_variacao_2 = dsQry.Tables[0].Rows[0]["nusp_nome_da_variacao_2"].ToString();
            myValor_da_variacao_2 = dsQry.Tables[0].Rows[0]["nusp_valor_da_variacao_2"].ToString();
            myNome_da_variacao_3 = dsQry.Tables[0].Rows[0]["nusp_nome_da_variacao_3"].ToString();
            myValor_da_variacao_3 = dsQry.Tables[0].Rows[0]["nusp_valor_da_variacao_3"].ToString();
            // Convert.ToDecimal throws on a DBNull value, so a NULL in any numeric column stops
            // the load partway, with the earlier fields already replaced.
            myPreco = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_preco"]);
            myPreco_promocional = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_preco_promocional"]);
            myPeso = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_peso"]);
            myAltura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_altura"]);
            myLargura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_largura"]);
            myComprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_comprimento"]);
            myEstoque = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_estoque"]);
            // DBNull.ToString() gives an empty string, so NULL text columns load as "".
            mySKU = dsQry.Tables[0].Rows[0]["nusp_sku"].ToString();
            // Going through the property instead of the field gives the same result, since the
            // setter only assigns.
            Codigo_de_barras = dsQry.Tables[0].Rows[0]["nusp_codigo_de_barras"].ToString();
            myExibir_na_loja = dsQry.Tables[0].Rows[0]["nusp_exibir_na_loja"].ToString();
            myFrete_gratis = dsQry.Tables[0].Rows[0]["nusp_frete_gratis"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["nusp_descricao"].ToString();
            myTags = dsQry.Tables[0].Rows[0]["nusp_tags"].ToString();
            Titulo_para_SEO = dsQry.Tables[0].Rows[0]["nusp_titulo_para_seo"].ToString();
            myDescricao_para_SEO = dsQry.Tables[0].Rows[0]["nusp_descricao_para_seo"].ToString();
            myMarca = dsQry.Tables[0].Rows[0]["nusp_marca"].ToString();
            // Convert.ToBoolean reads the bit column, and it throws on NULL just as the decimal
            // conversions do.
            myAtualizado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["nusp_atualizado"]);
        }
    }
}
