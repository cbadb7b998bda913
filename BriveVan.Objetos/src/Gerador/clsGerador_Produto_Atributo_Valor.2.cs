/*
 * Holds one value row of a product generator attribute and persists it through stored procedures
 * on the connection inherited from ClasseBase. Inserir, Excluir, Alterar_Inativacao and Carregar
 * each build a Stored_Procedure, run it on myConexao and pass any failure through
 * Erros.Traduzir_Erro. Carregar copies the first returned row into the properties through
 * _Carregar_Campos. The parent attribute and the product are each kept as a raw key plus a lazily
 * loaded object, and the setters and loading keep the two in step. Static helpers query the next
 * free TAG and Ordem for an attribute and whether other tables still reference a value.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto_Atributo_Valor : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Returns the stored key without loading the attribute object, so reading it costs no
        /// database call.
        /// </summary>
        public int Atributo_ID { get { return myGratv_gratr_id; } }
        public clsGerador_Produto_Atributo Atributo
        {
            get
            {
                // Loads only on first read and only when a key is set. With an open connection the
                // attribute shares it; otherwise the attribute gets its own connection from the
                // connection string, which is closed right after Carregar. With no key the getter
                // returns null.
                if (myAtributo == null)
                {
                    if (myGratv_gratr_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAtributo = new clsGerador_Produto_Atributo(mySessao, myConexao);

                            myAtributo.ID = myGratv_gratr_id;
                            myAtributo.Carregar();
                        }
                        else
                        {
                            myAtributo = new clsGerador_Produto_Atributo(mySessao, myConexao.String_Conexao);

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
                myAtributo = value;
                // Setting the object also sets the key, and null resets the key to the
                // int.MinValue sentinel, which Inserir then rejects.
                if (value != null) { myGratv_gratr_id = myAtributo.ID; }
                else { myGratv_gratr_id = int.MinValue; }
            }
        }

        public string Formula_Codigo { get; set; } = string.Empty;
        public string Formula_Descricao { get; set; } = string.Empty;
        public string Valor_Literal { get; set; } = string.Empty;
        public decimal Valor_Numerico { get; set; } = Decimal.MinValue;
        public string Observações { get; set; } = string.Empty;
        public string TAG { get; set; } = string.Empty;
        public int Ordem { get; set; } = int.MinValue;

        public string Texto_Formacao_Codigo { get; set; } = string.Empty;
        /// <summary>
        /// These flags, not the text, decide what Inserir sends: when a flag is false the column is
        /// written as NULL, and when it is true even an empty string is written as empty text.
        /// </summary>
        public bool Possui_Texto_Formacao_Codigo { get; set; } = false;

        public string Texto_Formacao_Descricao { get; set; } = string.Empty;
        public bool Possui_Texto_Formacao_Descricao { get; set; } = false;

        public string Produto_ID { get { return myGratv_prod_fkey; } }
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null)
                {
                    // Same lazy pattern as Atributo, but an empty string marks "no product"
                    // instead of int.MinValue.
                    if (myGratv_prod_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(mySessao, myConexao);

                            myProduto.Pkey = myGratv_prod_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto = new clsProduto(mySessao, myConexao.String_Conexao);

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
                // Keeps myGratv_prod_fkey in step with the object; null clears it to empty, which
                // Inserir stores as NULL.
                if (value != null) { myGratv_prod_fkey = myProduto.Pkey; }
                else { myGratv_prod_fkey = string.Empty; }
            }
        }

        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;
        #endregion

        #region Atributos
        /// <summary>
        /// Backing keys use sentinels for "not set": int.MinValue for the attribute and an empty
        /// string for the product. The cached objects stay null until the getters load them.
        /// </summary>
        private int myGratv_gratr_id = int.MinValue;
        private clsGerador_Produto_Atributo myAtributo = null;

        private string myGratv_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        #endregion

        public clsGerador_Produto_Atributo_Valor(clsSessao objSessao) : base(objSessao) { }

        public clsGerador_Produto_Atributo_Valor(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsGerador_Produto_Atributo_Valor(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // The attribute key is the only field checked here; all other values are sent as they
            // stand.
            if (myGratv_gratr_id == int.MinValue) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Atributo")); }

            Stored_Procedure spcGerador_Produto_Atributo_Valor_Inserir = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Inserir");

            // The procedure returns the new row's key through @chave, which is copied into ID
            // after execution.
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_gratr_id", SqlDbType.Int, myGratv_gratr_id, false);
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_formula_codigo", SqlDbType.VarChar, Formula_Codigo, false);
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_formula_descricao", SqlDbType.VarChar, Formula_Descricao, false);
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_valor_literal", SqlDbType.VarChar, Valor_Literal, false);

            if (Possui_Texto_Formacao_Codigo)
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_texto_formacao_codigo", SqlDbType.VarChar, Texto_Formacao_Codigo, false);
            else
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_texto_formacao_codigo", SqlDbType.VarChar, DBNull.Value, false);

            if (Possui_Texto_Formacao_Descricao)
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_texto_formacao_descricao", SqlDbType.VarChar, Texto_Formacao_Descricao, false);
            else
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_texto_formacao_descricao", SqlDbType.VarChar, DBNull.Value, false);

            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_observacoes", SqlDbType.VarChar, Observações, false);
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_tag", SqlDbType.VarChar, TAG, false);
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_ordem", SqlDbType.Int, Ordem, false);

            // An empty product key is stored as NULL, so the row is saved with no product.
            if (myGratv_prod_fkey == string.Empty)
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_prod_fkey", SqlDbType.Char, DBNull.Value, false);
            else
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_prod_fkey", SqlDbType.Char, myGratv_prod_fkey, false);

            // DateTime.MinValue means "not inactivated" and is stored as NULL; _Carregar_Campos
            // maps NULL back to MinValue.
            if (Data_Inativacao == DateTime.MinValue)
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_data_inativacao", SqlDbType.DateTime, DBNull.Value, false);
            else
                spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_data_inativacao", SqlDbType.DateTime, Data_Inativacao, false);

            // Records the current session's ID alongside the change.
            spcGerador_Produto_Atributo_Valor_Inserir.Adicionar_Parametro("@gratv_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spcGerador_Produto_Atributo_Valor_Inserir);
                // ID comes from the return parameter, and the object is marked loaded without a
                // separate Carregar call.
                ID = spcGerador_Produto_Atributo_Valor_Inserir.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure spcGerador_Produto_Atributo_Valor_Excluir = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Excluir");

            spcGerador_Produto_Atributo_Valor_Excluir.Adicionar_Parametro("@gratv_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spcGerador_Produto_Atributo_Valor_Excluir);

                // Only the loaded flag is reset; the property values stay in memory after the row
                // is deleted.
                myCarregado = false;
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        public void Alterar_Inativacao(bool bInativar)
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure spcGerador_Produto_Atributo_Valor_Alterar_Inativacao = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Alterar_Inativacao");

            spcGerador_Produto_Atributo_Valor_Alterar_Inativacao.Adicionar_Parametro("@gratv_id", SqlDbType.Int, ID, false);
            spcGerador_Produto_Atributo_Valor_Alterar_Inativacao.Adicionar_Parametro("@inativar", SqlDbType.Bit, bInativar, false);
            spcGerador_Produto_Atributo_Valor_Alterar_Inativacao.Adicionar_Parametro("@gratv_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spcGerador_Produto_Atributo_Valor_Alterar_Inativacao);

                // Updates the local copy without reloading: inactivating stamps the local current
                // time, and reactivating restores the MinValue sentinel. This runs only after the
                // procedure succeeds.
                if (bInativar) { Data_Inativacao = DateTime.Now; } else { Data_Inativacao = DateTime.MinValue; }
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure spcGerador_Produto_Atributo_Valor_Carregar_ID = new Stored_Procedure("sp_clsGerador_Produto_Atributo_Valor_Carregar_ID");

            spcGerador_Produto_Atributo_Valor_Carregar_ID.Adicionar_Parametro("@gratv_id", SqlDbType.Int, ID, false);

            try
            {
                // DataSet mode fills Retorno_DataSet, which is read below after the try block.
                myConexao.Carregar_Stored_Procedure(spcGerador_Produto_Atributo_Valor_Carregar_ID, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // When no row matches, the properties keep their earlier values and the method returns
            // false.
            if (spcGerador_Produto_Atributo_Valor_Carregar_ID.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spcGerador_Produto_Atributo_Valor_Carregar_ID.Retorno_DataSet);
            }

            bool bResultado = spcGerador_Produto_Atributo_Valor_Carregar_ID.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is released once the row count and field values have been read, so
            // callers get only the properties and the boolean.
            spcGerador_Produto_Atributo_Valor_Carregar_ID.Retorno_DataSet.Dispose();

            return bResultado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow dr = dsQry.Tables[0].Rows[0];
            // The method reads only the first row; Carregar calls it only when at least one row
            // exists.
            myCarregado = true;

            ID = dr["gratv_id"].ToString();

            myGratv_gratr_id = Convert.ToInt32(dr["gratv_gratr_id"]);
            // Clearing the cached attribute makes the lazy getter reload it for the newly read
            // key.
            myAtributo = null;

            Formula_Codigo = dr["gratv_formula_codigo"].ToString();
            Formula_Descricao = dr["gratv_formula_descricao"].ToString();
            Valor_Literal = dr["gratv_valor_literal"].ToString();
            Observações = dr["gratv_observacoes"].ToString();
            TAG = dr["gratv_tag"].ToString();
            Ordem = Convert.ToInt32(dr["gratv_ordem"]);

            // The flag comes from whether the column is NULL. DBNull.ToString() is an empty
            // string, so the text is empty whenever the flag is false.
            Possui_Texto_Formacao_Codigo = !dr["gratv_texto_formacao_codigo"].Equals(DBNull.Value);
            Texto_Formacao_Codigo = dr["gratv_texto_formacao_codigo"].ToString();

            Possui_Texto_Formacao_Descricao = !dr["gratv_texto_formacao_descricao"].Equals(DBNull.Value);
            Texto_Formacao_Descricao = dr["gratv_texto_formacao_descricao"].ToString();

            // A NULL inactivation date becomes the DateTime.MinValue sentinel that Inserir and the
            // callers test for.
            if (!dr["gratv_data_inativacao"].Equals(DBNull.Value)) Data_Inativacao = Convert.ToDateTime(dr["gratv_data_inativacao"]); else Data_Inativacao = DateTime.MinValue;

            // A NULL product key reads as an empty string, which the Produto getter treats as no
            // product. The cached product is cleared so it reloads on the next read.
            myGratv_prod_fkey = dr["gratv_prod_fkey"].ToString();
            myProduto = null;
        }

        public static int Contar_Valores(ConexaoSqlClient objConexao, int gratr_id)
        {
            // Counts every value row of the attribute; inactivated rows are included because there
            // is no date filter.
            string _SQL = string.Format("SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {0}", gratr_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(_SQL));
        }

        public static int Pegar_Maior_TAG(ConexaoSqlClient objConexao, int gratr_id)
        {
            // TRY_CONVERT turns non-numeric tags into NULL, which MAX ignores. With no numeric tag
            // the result is -1. Example: tags "3", "A", "7" give 7.
            string _SQL = string.Format("SELECT ISNULL(MAX(TRY_CONVERT(int, gratv_tag)),-1) FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {0}", gratr_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(_SQL));
        }

        public static int Pegar_Proxima_TAG(ConexaoSqlClient objConexao, int gratr_id)
        {
            // Adds one to the largest numeric tag, so an attribute with no numeric tag starts at 0
            // and tags "3" and "7" give 8.
            return Pegar_Maior_TAG(objConexao, gratr_id) + 1;
        }

        public static int Pegar_Proxima_Ordem(ConexaoSqlClient objConexao, int gratr_id)
        {
            // Integer division rounds the largest Ordem down to a multiple of ten before adding
            // ten. Example: max 25 gives (25/10 + 1) * 10 = 30, max 30 gives 40, and no rows give
            // 10.
            string _SQL = string.Format("SELECT ((ISNULL(MAX(gratv_ordem),0)/10)+1)*10 FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {0}", gratr_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(_SQL));
        }

        public static bool Existe_Registro_Gerado(ConexaoSqlClient objConexao, int gratv_id)
        {
            // Adds the references from both generated-record tables; any total above zero counts
            // as generated.
            string _SQL = string.Format(@"SELECT
				(SELECT COUNT(0) FROM Gerador_Produto_Registro_Valor WHERE gpivl_gratv_id = {0})
				+ (SELECT COUNT(0) FROM Gerador_Produto_Registro_Item WHERE gprit_gratv_id = {1})", gratv_id, gratv_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(_SQL)) > 0;
        }

        public static bool Existe_PokaYoke(ConexaoSqlClient objConexao, int gratv_id)
        {
            // Adds the references from five dependent tables on the value ID; a single reference
            // in any of them makes the result true.
            string _SQL = string.Format(@"SELECT
				(SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor_PokaYoke_In WHERE grpki_gratv_id = {0})
				+ (SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor_PokaYoke_In_Condicoes WHERE gpkan_gratv_id = {1})
				+ (SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor_PokaYoke_Out WHERE grpko_gratv_id = {2})
				+ (SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor_PokaYoke_Out_Condicoes WHERE gpkor_gratv_id = {3})
				+ (SELECT COUNT(0) FROM Gerador_Produto_Atributo_Numerico_PokaYoke_In_Condicoes WHERE gpknan_gratv_id = {4})", gratv_id, gratv_id, gratv_id, gratv_id, gratv_id);

            return Convert.ToInt32(objConexao.Pegar_Campo(_SQL)) > 0;
        }

        /// <summary>
        /// gratv_id_ignorar leaves one value row out of the count, such as the row that already
        /// holds the tag. At its int.MinValue default no row is excluded. Tags are compared after
        /// TRY_CONVERT, so "07" matches tag 7.
        /// </summary>
        public static bool Existe_TAG(ConexaoSqlClient objConexao, int gratr_id, int tag, int gratv_id_ignorar = int.MinValue)
        {
            string _SQL = string.Format("SELECT COUNT(0) FROM Gerador_Produto_Atributo_Valor WHERE gratv_gratr_id = {0} AND TRY_CONVERT(int, gratv_tag) = {1}", gratr_id, tag);

            if (gratv_id_ignorar != int.MinValue) { _SQL += string.Format(" AND gratv_id <> {0}", gratv_id_ignorar); }

            return Convert.ToInt32(objConexao.Pegar_Campo(_SQL)) > 0;
        }
    }
}
