/*
 * Maps one stored value of a product generator attribute to a database row and back. Inserir,
 * Excluir, Alterar_Inativacao and Carregar each build a Stored_Procedure, run it on the inherited
 * connection and pass any failure through Erros.Traduzir_Erro before rethrowing. _Carregar_Campos
 * copies the loaded row into the properties and clears the cached Atributo and Produto objects.
 * Those two properties are loaded lazily from the stored keys on first read. The static helpers
 * run scalar SQL per attribute to count values, find the highest or next TAG and the next Ordem,
 * check that a TAG is unique, and check whether generated records depend on a value.
 */
using System;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Gerador
{
    /// <summary>
    /// Unset fields hold sentinels rather than null: Int32.MinValue for Ordem and the attribute
    /// key, decimal.MinValue for Valor_Numerico, DateTime.MinValue for Data_Inativacao, and an
    /// empty string for ID and the product key.
    /// </summary>
    public class clsGerador_Produto_Atributo_Valor : ClasseBase
    {
        #region Propriedades

        public string ID { get; set; } = string.Empty;
        public string Formula_Codigo { get; set; } = string.Empty;
        public string Formula_Descricao { get; set; } = string.Empty;
        public string Valor_Literal { get; set; } = string.Empty;
        public decimal Valor_Numerico { get; set; } = decimal.MinValue;
        /// <summary>
        /// Chooses whether Inserir sends Texto_Formacao_Codigo or DBNull. _Carregar_Campos sets it
        /// to true only when the column is not NULL.
        /// </summary>
        public bool Possui_Texto_Formacao_Codigo { get; set;}
        public bool Possui_Texto_Formacao_Descricao { get; set; }
        public string Observações { get; set; } = string.Empty;
        public string TAG { get; set; } = string.Empty;
        public int Ordem { get; set; } = Int32.MinValue;
        public string Texto_Formacao_Codigo { get; set; } = string.Empty;
        public string Texto_Formacao_Descricao { get; set; } = string.Empty;
        public bool Omitir_Descricao_Tecnica { get; set; }
        /// <summary>
        /// DateTime.MinValue means the value is active. Inserir writes it as DBNull, and
        /// _Carregar_Campos maps a NULL column back to it.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Holds the attribute key. It can only be set by assigning Atributo or by loading a row,
        /// which is why Atributo_ID is read-only.
        /// </summary>
        private int myGratv_gratr_id = Int32.MinValue;
        public int Atributo_ID
        {
            get { return myGratv_gratr_id; }
        }

        private clsGerador_Produto_Atributo myAtributo;
        public clsGerador_Produto_Atributo Atributo
        {
            // Returns null when no attribute key is set. If the shared connection is open, it
            // loads through that connection. Otherwise it opens a separate one from the connection
            // string and closes it after Carregar, leaving the shared connection untouched. The
            // result is cached until the setter or _Carregar_Campos clears it.
            get
            {
                if (myAtributo == null)
                {
                    if (myGratv_gratr_id != Int32.MinValue)
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAtributo = new clsGerador_Produto_Atributo(this.mySessao, this.myConexao);
                            myAtributo.ID = myGratv_gratr_id;
                            myAtributo.Carregar();
                        }
                        else
                        {
                            myAtributo = new clsGerador_Produto_Atributo(this.mySessao, this.myConexao.String_Conexao);
                            myAtributo.ID = myGratv_gratr_id;
                            myAtributo.Carregar();
                            myAtributo.Conexao.Fechar();
                        }
                    }
                }
                return myAtributo;
            }
            set
            {
                // Keeps the key in step with the object. Assigning null resets the key to
                // Int32.MinValue, which makes Inserir reject the record.
                myAtributo = value;
                if (value != null)
                {
                    myGratv_gratr_id = myAtributo.ID;
                }
                else
                {
                    myGratv_gratr_id = Int32.MinValue;
                }
            }
        }

        private string myGratv_prod_fkey = string.Empty;
        public string Produto_ID
        {
            get { return myGratv_prod_fkey; }
        }

        private clsProduto myProduto;
        public clsProduto Produto
        {
            // Uses the same lazy loading as Atributo, keyed on the product key. An empty key
            // returns null, and the loaded product stays cached.
            get
            {
                if (myProduto == null)
                {
                    if (myGratv_prod_fkey != string.Empty)
                    {
                        if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(this.mySessao, this.myConexao);
                            myProduto.Pkey = myGratv_prod_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                            myProduto.Pkey = myGratv_prod_fkey;
                            myProduto.Carregar();
                            myProduto.Conexao.Fechar();
                        }
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                {
                    // Copies Pkey at assignment time, so later changes to the product's Pkey are
                    // not reflected in this key.
                    myGratv_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myGratv_prod_fkey = string.Empty;
                }
            }
        }


        #endregion

        #region Construtores

        public clsGerador_Produto_Atributo_Valor(clsSessao objSessao) : base(objSessao) { }
        public clsGerador_Produto_Atributo_Valor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGerador_Produto_Atributo_Valor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (myGratv_gratr_id == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Atributo"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Inserir");
            oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            oSP.Adicionar_Parametro("@gratv_gratr_id", SqlDbType.Int, myGratv_gratr_id);
            oSP.Adicionar_Parametro("@gratv_formula_codigo", SqlDbType.VarChar, Formula_Codigo);
            oSP.Adicionar_Parametro("@gratv_formula_descricao", SqlDbType.VarChar, Formula_Descricao);
            oSP.Adicionar_Parametro("@gratv_valor_literal", SqlDbType.VarChar, Valor_Literal);
            // When the flag is false, DBNull is stored whatever the text holds, so a later load
            // reads the flag back as false.
            if (Possui_Texto_Formacao_Codigo)
            {
                oSP.Adicionar_Parametro("@gratv_texto_formacao_codigo", SqlDbType.VarChar, Texto_Formacao_Codigo);
            }
            else
            {
                oSP.Adicionar_Parametro("@gratv_texto_formacao_codigo", SqlDbType.VarChar, DBNull.Value);
            }
            if (Possui_Texto_Formacao_Descricao)
            {
                oSP.Adicionar_Parametro("@gratv_texto_formacao_descricao", SqlDbType.VarChar, Texto_Formacao_Descricao);
            }
            else
            {
                oSP.Adicionar_Parametro("@gratv_texto_formacao_descricao", SqlDbType.VarChar, DBNull.Value);
            }
            oSP.Adicionar_Parametro("@gratv_observacoes", SqlDbType.VarChar, Observações);
            oSP.Adicionar_Parametro("@gratv_tag", SqlDbType.VarChar, TAG);
            oSP.Adicionar_Parametro("@gratv_ordem", SqlDbType.Int, Ordem);
            // An empty product key is stored as NULL, meaning the value is not tied to a product.
            if (myGratv_prod_fkey == string.Empty)
            {
                oSP.Adicionar_Parametro("@gratv_prod_fkey", SqlDbType.Char, DBNull.Value);
            }
            else
            {
                oSP.Adicionar_Parametro("@gratv_prod_fkey", SqlDbType.Char, myGratv_prod_fkey);
            }

            if (Data_Inativacao == DateTime.MinValue)
            {
                oSP.Adicionar_Parametro("@gratv_data_inativacao", SqlDbType.DateTime, DBNull.Value);
            }
            else
            {
                oSP.Adicionar_Parametro("@gratv_data_inativacao", SqlDbType.DateTime, Data_Inativacao);
            }
            // Records the current session's ID as the author of the change.
            oSP.Adicionar_Parametro("@gratv_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                ID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public void Excluir()
        {
            // Needs ID to be set, either by Inserir or by Carregar. Deleting clears the loaded
            // flag, but the properties and ID keep their old values.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Excluir");
            oSP.Adicionar_Parametro("@gratv_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                myCarregado = false;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Passing true inactivates the value and false reactivates it. After the procedure
        /// succeeds, Data_Inativacao is set locally to the current time or back to
        /// DateTime.MinValue without reloading the row, so the other properties keep their
        /// in-memory values.
        /// </summary>
        public void Alterar_Inativacao(bool bInativar)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Alterar_Inativacao");
            oSP.Adicionar_Parametro("@gratv_id", SqlDbType.Int, ID);
            oSP.Adicionar_Parametro("@inativar", SqlDbType.Bit, bInativar);
            oSP.Adicionar_Parametro("@gratv_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
                if (bInativar)
                {
                    Data_Inativacao = DateTime.Now;
                }
                else
                {
                    Data_Inativacao = DateTime.MinValue;
                }
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns false and leaves every property unchanged when no row matches ID. Returns true
        /// after copying the first row through _Carregar_Campos. The DataSet is disposed in both
        /// cases.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Carregar_ID");
            oSP.Adicionar_Parametro("@gratv_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.CS_Tabela);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }
            bool carregado = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            return carregado;
        }

        /// <summary>
        /// Expects at least one row in the first table, which Carregar checks first. Only the first
        /// row is used.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow row = dsQry.Tables[0].Rows[0];
            myCarregado = true;
            ID = row["gratv_id"].ToString();
            myGratv_gratr_id = Convert.ToInt32(row["gratv_gratr_id"]);
            // Clearing the cache makes the next read of Atributo load the attribute for the newly
            // read key instead of returning an object for the old one.
            myAtributo = null;
            Formula_Codigo = row["gratv_formula_codigo"].ToString();
            Formula_Descricao = row["gratv_formula_descricao"].ToString();
            Valor_Literal = row["gratv_valor_literal"].ToString();
            Observações = row["gratv_observacoes"].ToString();
            TAG = row["gratv_tag"].ToString();
            Ordem = Convert.ToInt32(row["gratv_ordem"]);
            // A NULL text column sets the matching flag to false and the text to empty, the
            // reverse of the DBNull that Inserir sends.
            if (!row["gratv_texto_formacao_codigo"].Equals(DBNull.Value))
            {
                Possui_Texto_Formacao_Codigo = true;
                Texto_Formacao_Codigo = row["gratv_texto_formacao_codigo"].ToString();
            }
            else
            {
                Possui_Texto_Formacao_Codigo = false;
                Texto_Formacao_Codigo = string.Empty;
            }
            if (!row["gratv_texto_formacao_descricao"].Equals(DBNull.Value))
            {
                Possui_Texto_Formacao_Descricao = true;
                Texto_Formacao_Descricao = row["gratv_texto_formacao_descricao"].ToString();
            }
            else
            {
                Possui_Texto_Formacao_Descricao = false;
                Texto_Formacao_Descricao = string.Empty;
            }
            if (!row["gratv_data_inativacao"].Equals(DBNull.Value))
            {
                Data_Inativacao = Convert.ToDateTime(row["gratv_data_inativacao"]);
            }
            else
            {
                Data_Inativacao = DateTime.MinValue;
            }
            myGratv_prod_fkey = row["gratv_prod_fkey"].ToString();
            // Same cache reset as for the attribute, so Produto is reloaded for the new key.
            myProduto = null;

            // The column is read only when the result set contains it. A missing column or a NULL
            // value both give false.
            if (row.Table.Columns.Contains("gratv_omitir_descricao_tecnica"))
            {
                Omitir_Descricao_Tecnica = !row["gratv_omitir_descricao_tecnica"].Equals(DBNull.Value) && Convert.ToBoolean(row["gratv_omitir_descricao_tecnica"]);
            }
            else
            {
                Omitir_Descricao_Tecnica = false;
            }
        }

        /// <summary>
        /// Counts every value of the attribute, both active and inactive.
        /// </summary>
        public static int Contar_Valores(ConexaoSqlClient objConexao, int gratr_id)
        {
            string sSql = $"SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {gratr_id}";
            return Convert.ToInt32(objConexao.Pegar_Campo(sSql, null));
        }

        public static int Pegar_Maior_TAG(ConexaoSqlClient objConexao, int gratr_id)
        {
            // TRY_CONVERT turns non-numeric tags into NULL, which MAX ignores. For tags "3", "7"
            // and "A" the result is 7. When there are no rows or no numeric tags, ISNULL gives -1.
            string sSql = $"SELECT ISNULL(MAX(TRY_CONVERT(int, gratv_tag)),-1) FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {gratr_id}";
            return Convert.ToInt32(objConexao.Pegar_Campo(sSql, null));
        }

        public static int Pegar_Proxima_TAG(ConexaoSqlClient objConexao, int gratr_id)
        {
            // Adds one to the highest tag, so an attribute with no numeric tags gets 0 and tags 3
            // and 7 give 8.
            return Pegar_Maior_TAG(objConexao, gratr_id) + 1;
        }

        public static int Pegar_Proxima_Ordem(ConexaoSqlClient objConexao, int gratr_id)
        {
            // Rounds the highest order down to a multiple of ten and then steps up one block. A
            // maximum of 37 gives 37/10 = 3, then 4 * 10 = 40. A maximum of 40 gives 50, and no
            // rows give 10.
            string sSql = $"SELECT ((ISNULL(MAX(gratv_ordem),0)/10)+1)*10 FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {gratr_id}";
            return Convert.ToInt32(objConexao.Pegar_Campo(sSql, null));
        }

        public static bool Existe_Registro_Gerado(ConexaoSqlClient objConexao, int gratv_id)
        {
            // Adds the row counts that reference this value in the two generated-record tables.
            // Any reference makes the result true.
            string sSql = $@"SELECT
				(SELECT COUNT(0) FROM Gerador_Produto_Registro_Valor WHERE gpivl_gratv_id = {gratv_id})
				+ (SELECT COUNT(0) FROM Gerador_Produto_Registro_Item WHERE gprit_gratv_id = {gratv_id})";
            return Convert.ToInt32(objConexao.Pegar_Campo(sSql, null)) > 0;
        }

        public static bool Existe_PokaYoke(ConexaoSqlClient objConexao, int gratv_id)
        {
            // Delegates to the rule class, which checks for rules that reference this value.
            return (clsGerador_Produto_PokaYoke_Regra.Existe_Regra_Por_Valor(objConexao, gratv_id));
        }

        /// <summary>
        /// Compares tags as integers, so a stored "05" matches tag 5 and non-numeric tags never
        /// match. When editing an existing value, pass its own ID as gratv_id_ignorar so that its
        /// current tag does not count as a duplicate.
        /// </summary>
        public static bool Existe_TAG(ConexaoSqlClient objConexao, int gratr_id, int tag, int gratv_id_ignorar = Int32.MinValue)
        {
            string sSql = $"SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {gratr_id} AND TRY_CONVERT(int, gratv_tag) = {tag}";
            if (gratv_id_ignorar != Int32.MinValue)
                sSql += $" AND gratv_id <> {gratv_id_ignorar}";
            return Convert.ToInt32(objConexao.Pegar_Campo(sSql, null)) > 0;
        }

        #endregion
    }
}
