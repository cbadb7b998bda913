/*
 * Holds one product row for the NuvemShop export, with its text, decimal and flag fields, and
 * moves it between those fields and the database. Stored procedures read and write the row. Salvar
 * picks insert or update from whether ID is blank. Carregar fills the fields by ID through
 * _Carregar_Campos, and Excluir deletes by ID. ToString_Cabecalho and ToString give a header line
 * and a data line, separated by semicolons, whose 25 columns come in the same order. ID and
 * Atualizado are saved and loaded but are not part of those lines.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan._Especifico.Welvarel.NuvemShop
{    
    public class clsWelvarel_NuvemShop_Produtos : ClasseBase
    {                       
        #region Campos Internos
        /// <summary>
        /// Key of the stored row. While it is blank or whitespace, Salvar inserts and then fills it
        /// from the procedure's return value. Excluir and Carregar refuse to run while it is blank.
        /// </summary>
        private string myID = string.Empty;
	    private string myIdentificador_URL = string.Empty;
        private string myNome = string.Empty;
        private string myCategorias = string.Empty;
        private string myNome_da_variacao_1 = string.Empty;
        private string myValor_da_variacao_1 = string.Empty;
        private string myNome_da_variacao_2 = string.Empty;
        private string myValor_da_variacao_2 = string.Empty;
        private string myNome_da_variacao_3 = string.Empty;
        private string myValor_da_variacao_3 = string.Empty;
        /// <summary>
        /// The numeric fields start at zero, so a new object saves and exports 0 for them (shown as
        /// "0.00") until they are set.
        /// </summary>
        private decimal myPreco = decimal.Zero;
        private decimal myPreco_promocional = decimal.Zero;
        private decimal myPeso = decimal.Zero;
        private decimal myAltura = decimal.Zero;
        private decimal myLargura = decimal.Zero;
        private decimal myComprimento = decimal.Zero;
        private decimal myEstoque = decimal.Zero;
        private string mySKU = string.Empty;
        private string myCodigo_de_barras = string.Empty;
        private string myExibir_na_loja = string.Empty;
        private string myFrete_gratis = string.Empty;
        private string myDescricao = string.Empty;
        private string myTags = string.Empty;
        private string myTitulo_para_SEO = string.Empty;
        private string myDescricao_para_SEO = string.Empty;
        private string myMarca = string.Empty;
        /// <summary>
        /// Flag saved as a Bit and read back by cast. ToString and the header never include it.
        /// </summary>
        private bool myAtualizado = false;
        #endregion

        #region Propriedades
        /// <summary>
        /// Setting a value here before Salvar switches it from insert to update for that key.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Identificador_URL
        {
            get { return myIdentificador_URL; }
            set { myIdentificador_URL = value; }
        }

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public string Categorias
        {
            get { return myCategorias; }
            set { myCategorias = value; }
        }

        public string Nome_da_variacao_1
        {
            get { return myNome_da_variacao_1; }
            set { myNome_da_variacao_1 = value; }
        }

        public string Valor_da_variacao_1
        {
            get { return myValor_da_variacao_1; }
            set { myValor_da_variacao_1 = value; }
        }

        public string Nome_da_variacao_2
        {
            get { return myNome_da_variacao_2; }
            set { myNome_da_variacao_2 = value; }
        }

        public string Valor_da_variacao_2
        {
            get { return myValor_da_variacao_2; }
            set { myValor_da_variacao_2 = value; }
        }

        public string Nome_da_variacao_3
        {
            get { return myNome_da_variacao_3; }
            set { myNome_da_variacao_3 = value; }
        }

        public string Valor_da_variacao_3
        {
            get { return myValor_da_variacao_3; }
            set { myValor_da_variacao_3 = value; }
        }

        public decimal Preco
        {
            get { return myPreco; }
            set { myPreco = value; }
        }

        public decimal Preco_promocional
        {
            get { return myPreco_promocional; }
            set { myPreco_promocional = value; }
        }

        public decimal Peso
        {
            get { return myPeso; }
            set { myPeso = value; }
        }

        public decimal Altura
        {
            get { return myAltura; }
            set { myAltura = value; }
        }

        public decimal Largura
        {
            get { return myLargura; }
            set { myLargura = value; }
        }

        public decimal Comprimento
        {
            get { return myComprimento; }
            set { myComprimento = value; }
        }

        public decimal Estoque
        {
            get { return myEstoque; }
            set { myEstoque = value; }
        }

        public string SKU
        {
            get { return mySKU; }
            set { mySKU = value; }
        }

        public string Codigo_de_barras
        {
            get { return myCodigo_de_barras; }
            set { myCodigo_de_barras = value; }
        }

        public string Exibir_na_loja
        {
            get { return myExibir_na_loja; }
            set { myExibir_na_loja = value; }
        }

        public string Frete_gratis
        {
            get { return myFrete_gratis; }
            set { myFrete_gratis = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string Tags
        {
            get { return myTags; }
            set { myTags = value; }
        }

        public string Titulo_para_SEO
        {
            get { return myTitulo_para_SEO; }
            set { myTitulo_para_SEO = value; }
        }

        public string Descricao_para_SEO
        {
            get { return myDescricao_para_SEO; }
            set { myDescricao_para_SEO = value; }
        }

        public string Marca
        {
            get { return myMarca; }
            set { myMarca = value; }
        }

        public bool Atualizado
        {
            get { return myAtualizado; }
            set { myAtualizado = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// The three constructors differ only in how the base class gets its database access: from
        /// the session alone, from a connection string, or from a connection object that already
        /// exists. The methods below use that access through myConexao.
        /// </summary>
        public clsWelvarel_NuvemShop_Produtos(clsSessao objSessao)
            : base(objSessao)
        {
            // Construtor.
        }

        public clsWelvarel_NuvemShop_Produtos(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            // Construtor.
        }

        public clsWelvarel_NuvemShop_Produtos(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            // Construtor.
        }
        #endregion

        #region Conversões
        /// <summary>
        /// Builds one data line whose columns match ToString_Cabecalho one for one. Text fields are
        /// written as they are, with no quoting. If a text contains ';' itself, the line gets an
        /// extra column.
        /// </summary>
        public override string ToString()
        {
            // Uses a fixed culture so decimals always get '.' as the separator, whatever the
            // culture of the machine. For example, a Preco of 1234.5 is written "1234.50", with no
            // thousands separator.
            System.Globalization.CultureInfo cultura = new System.Globalization.CultureInfo("en-US");

            string sRetorno = "";
            sRetorno += myIdentificador_URL + ";";
            sRetorno += myNome + ";";
            sRetorno += myCategorias + ";";
            sRetorno += myNome_da_variacao_1 + ";";
            sRetorno += myValor_da_variacao_1 + ";";
            sRetorno += myNome_da_variacao_2 + ";";
            sRetorno += myValor_da_variacao_2 + ";";
            sRetorno += myNome_da_variacao_3 + ";";
            sRetorno += myValor_da_variacao_3 + ";";
            sRetorno += myPreco.ToString("f2", cultura) + ";";
            sRetorno += myPreco_promocional.ToString("f2", cultura) + ";";
            sRetorno += myPeso.ToString("f2", cultura) + ";";
            sRetorno += myAltura.ToString("f2", cultura) + ";";
            sRetorno += myLargura.ToString("f2", cultura) + ";";
            sRetorno += myComprimento.ToString("f2", cultura) + ";";
            // Like the other decimals, this uses en-US and a fixed two-place format. For example,
            // 3.5 is written as "3.50".
            sRetorno += myEstoque.ToString("f2", cultura) + ";";
            sRetorno += mySKU + ";";
            sRetorno += myCodigo_de_barras + ";";
            sRetorno += myExibir_na_loja + ";";
            sRetorno += myFrete_gratis + ";";
            sRetorno += myDescricao + ";";
            sRetorno += myTags + ";";
            sRetorno += myTitulo_para_SEO + ";";
            sRetorno += myDescricao_para_SEO + ";";
            // The last field has no trailing ';', so the line ends right after Marca.
            sRetorno += myMarca;

            return sRetorno;
        }

        /// <summary>
        /// Returns the column labels in the same order ToString writes its values, 25 in all. Every
        /// label, the last one included, is followed by ';'. Reorder both methods together, or the
        /// values will sit under the wrong labels.
        /// </summary>
        public string ToString_Cabecalho()
        {
            string sRetorno = "";
            sRetorno += "Identificador URL;";
            sRetorno += "Nome;";
            sRetorno += "Categorias;";
            sRetorno += "Nome da variação 1;";
            sRetorno += "Valor da variação 1;";
            sRetorno += "Nome da variação 2;";
            sRetorno += "Valor da variação 2;";
            sRetorno += "Nome da variação 3;";
            sRetorno += "Valor da variação 3;";
            sRetorno += "Preço;";
            sRetorno += "Preço promocional;";
            sRetorno += "Peso;";
            sRetorno += "Altura;";
            sRetorno += "Largura;";
            sRetorno += "Comprimento;";
            sRetorno += "Estoque;";
            sRetorno += "SKU;";
            sRetorno += "Código de barras;";
            sRetorno += "Exibir na loja;";
            sRetorno += "Frete gratis;";
            sRetorno += "Descrição;";
            sRetorno += "Tags;";
            sRetorno += "Título para SEO;";
            sRetorno += "Descrição para SEO;";
            sRetorno += "Marca;";

            return sRetorno;
        }
        #endregion

        #region Métodos de Ação

        /// <summary>
        /// Writes the fields to the database. A blank ID picks the insert procedure, which has an
        /// int return parameter for the new key. Any other ID picks the update procedure, which
        /// gets the ID as its first parameter. Both paths then add the same 25 column parameters.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objProc;

            // Blank means null, empty or only whitespace, so an ID of "  " is treated as new.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objProc = new Stored_Procedure("sp_clsWelvarel_NuvemShop_Produtos_Salvar_Inserir");
                // Only the insert path registers this return value. Its value is read after
                // execution to become the new ID.
                objProc.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objProc = new Stored_Procedure("sp_clsWelvarel_NuvemShop_Produtos_Salvar_Atualizar");
                objProc.Adicionar_Parametro("@nusp_id", System.Data.SqlDbType.VarChar, myID);
            }
            
            objProc.Adicionar_Parametro("@nusp_identificador_url", System.Data.SqlDbType.VarChar, myIdentificador_URL);
            objProc.Adicionar_Parametro("@nusp_nome", System.Data.SqlDbType.VarChar, myNome);
            objProc.Adicionar_Parametro("@nusp_categorias", System.Data.SqlDbType.VarChar, myCategorias);
            objProc.Adicionar_Parametro("@nusp_nome_da_variacao_1", System.Data.SqlDbType.VarChar, myNome_da_variacao_1);
            objProc.Adicionar_Parametro("@nusp_valor_da_variacao_1", System.Data.SqlDbType.VarChar, myValor_da_variacao_1);
            objProc.Adicionar_Parametro("@nusp_nome_da_variacao_2", System.Data.SqlDbType.VarChar, myNome_da_variacao_2);
            objProc.Adicionar_Parametro("@nusp_valor_da_variacao_2", System.Data.SqlDbType.VarChar, myValor_da_variacao_2);
            objProc.Adicionar_Parametro("@nusp_nome_da_variacao_3", System.Data.SqlDbType.VarChar, myNome_da_variacao_3);
            objProc.Adicionar_Parametro("@nusp_valor_da_variacao_3", System.Data.SqlDbType.VarChar, myValor_da_variacao_3);
            objProc.Adicionar_Parametro("@nusp_preco", System.Data.SqlDbType.Decimal, myPreco);
            objProc.Adicionar_Parametro("@nusp_preco_promocional", System.Data.SqlDbType.Decimal, myPreco_promocional);
            objProc.Adicionar_Parametro("@nusp_peso", System.Data.SqlDbType.Decimal, myPeso);
            objProc.Adicionar_Parametro("@nusp_altura", System.Data.SqlDbType.Decimal, myAltura);
            objProc.Adicionar_Parametro("@nusp_largura", System.Data.SqlDbType.Decimal, myLargura);
            objProc.Adicionar_Parametro("@nusp_comprimento", System.Data.SqlDbType.Decimal, myComprimento);
            objProc.Adicionar_Parametro("@nusp_estoque", System.Data.SqlDbType.Decimal, myEstoque);
            objProc.Adicionar_Parametro("@nusp_sku", System.Data.SqlDbType.VarChar, mySKU);
            objProc.Adicionar_Parametro("@nusp_codigo_de_barras", System.Data.SqlDbType.VarChar, myCodigo_de_barras);
            objProc.Adicionar_Parametro("@nusp_exibir_na_loja", System.Data.SqlDbType.VarChar, myExibir_na_loja);
            objProc.Adicionar_Parametro("@nusp_frete_gratis", System.Data.SqlDbType.VarChar, myFrete_gratis);
            objProc.Adicionar_Parametro("@nusp_descricao", System.Data.SqlDbType.VarChar, myDescricao);
            objProc.Adicionar_Parametro("@nusp_tags", System.Data.SqlDbType.VarChar, myTags);
            objProc.Adicionar_Parametro("@nusp_titulo_para_seo", System.Data.SqlDbType.VarChar, myTitulo_para_SEO);
            objProc.Adicionar_Parametro("@nusp_descricao_para_seo", System.Data.SqlDbType.VarChar, myDescricao_para_SEO);
            objProc.Adicionar_Parametro("@nusp_marca", System.Data.SqlDbType.VarChar, myMarca);
            // Atualizado is the last parameter, sent as a Bit; all 25 column parameters follow the
            // branch so both procedures get them.
            objProc.Adicionar_Parametro("@nusp_atualizado", System.Data.SqlDbType.Bit, myAtualizado);

            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception excErro)
            {
                // Any failure is passed through Erros.Traduzir_Erro and thrown again. The ID then
                // stays blank, and a later call inserts again.
                throw Erros.Traduzir_Erro(excErro);
            }
            
            // Checked after execution because only an insert leaves the ID blank. After an update
            // the ID stays as it was.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Reads the key from the return parameter as text. For example, a returned 57
                // becomes ID "57", so the next Salvar updates that row.
                myID = objProc.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes the row with this ID. It returns true once the procedure runs without error. A
        /// blank ID or a failed call throws the translated error, so false is never returned.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsWelvarel_NuvemShop_Produtos_Excluir_ID");
            // The string ID is passed under an Int parameter type, so it must hold a whole number
            // for the call to succeed.
            objProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
                return true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// Fills every field from the row with this ID. Returns true if the row was found. If no
        /// row comes back, the fields keep their old values and the result is false.
        /// </summary>
        public bool Carregar()
        {
            // Trimming makes an ID of only spaces fail here the same way as an empty one.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProc;

            objProc = new Stored_Procedure("sp_clsWelvarel_NuvemShop_Produtos_Carregar_ID");
            objProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Only the first row of the first table is read. Any extra rows are ignored.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed, because the result cannot be
            // read from it afterwards.
            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objProc.Retorno_DataSet.Dispose();
            objProc = null;

            return bRetorno;
        }

        /// <summary>
        /// Returns the first table from the load-all procedure as it comes back. None of this
        /// object's fields are set. There is no try/catch here, so errors reach the caller as
        /// raised, not through Erros.Traduzir_Erro.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            Stored_Procedure objProc = new Stored_Procedure("sp_clsWelvarel_NuvemShop_Produtos_Carregar_Todos");
            myConexao.Carregar_Stored_Procedure(objProc);
            return objProc.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Copies row 0 of table 0 into the fields by column name and marks the object as loaded. A
        /// missing column throws. Text columns go through ToString, so a null value becomes an
        /// empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["nusp_id"].ToString();
            myIdentificador_URL = dsQry.Tables[0].Rows[0]["nusp_identificador_url"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["nusp_nome"].ToString();
            myCategorias = dsQry.Tables[0].Rows[0]["nusp_categorias"].ToString();
            myNome_da_variacao_1 = dsQry.Tables[0].Rows[0]["nusp_nome_da_variacao_1"].ToString();
            myValor_da_variacao_1 = dsQry.Tables[0].Rows[0]["nusp_valor_da_variacao_1"].ToString();
            myNome_da_variacao_2 = dsQry.Tables[0].Rows[0]["nusp_nome_da_variacao_2"].ToString();
            myValor_da_variacao_2 = dsQry.Tables[0].Rows[0]["nusp_valor_da_variacao_2"].ToString();
            myNome_da_variacao_3 = dsQry.Tables[0].Rows[0]["nusp_nome_da_variacao_3"].ToString();
            myValor_da_variacao_3 = dsQry.Tables[0].Rows[0]["nusp_valor_da_variacao_3"].ToString();
            // Convert.ToDecimal and the bool cast further down throw InvalidCastException on a
            // DBNull value. So the numeric columns and nusp_atualizado must never be null in the
            // row.
            myPreco = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_preco"]);
            myPreco_promocional = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_preco_promocional"]);
            myPeso = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_peso"]);
            myAltura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_altura"]);
            myLargura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_largura"]);
            myComprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_comprimento"]);
            myEstoque = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["nusp_estoque"]);
            mySKU = dsQry.Tables[0].Rows[0]["nusp_sku"].ToString();
            // These few lines set values through the public properties instead of the fields. The
            // setters only assign, so the result is the same.
            Codigo_de_barras = dsQry.Tables[0].Rows[0]["nusp_codigo_de_barras"].ToString();
            myExibir_na_loja = dsQry.Tables[0].Rows[0]["nusp_exibir_na_loja"].ToString();
            myFrete_gratis = dsQry.Tables[0].Rows[0]["nusp_frete_gratis"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["nusp_descricao"].ToString();
            myTags = dsQry.Tables[0].Rows[0]["nusp_tags"].ToString();
            Titulo_para_SEO = dsQry.Tables[0].Rows[0]["nusp_titulo_para_seo"].ToString();
            myDescricao_para_SEO = dsQry.Tables[0].Rows[0]["nusp_descricao_para_seo"].ToString();
            myMarca = dsQry.Tables[0].Rows[0]["nusp_marca"].ToString();
            myAtualizado = (bool)dsQry.Tables[0].Rows[0]["nusp_atualizado"];
        }
        #endregion
    }
}
