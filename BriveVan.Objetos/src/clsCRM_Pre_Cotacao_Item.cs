/*
 * Maps one item row of a clsCRM_Pre_Cotacao, plus a block of twenty extension slots, to an object
 * loaded and saved through stored procedures on the connection held by ClasseBase. Carregar reads
 * the item and its extension columns by ID, filling the fields through _Carregar_Campos. Salvar
 * inserts while ID still holds the int.MinValue sentinel and updates otherwise, then writes every
 * extension slot, with both steps in one transaction. The Pre_Cotacao and Produto properties load
 * their related objects on first read and keep the stored keys in step with what is assigned.
 */
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCRM_Pre_Cotacao_Item : ClasseBase
    {
        /// <summary>
        /// Number of slots per value kind in Extensao_Cadastral. Load and save both loop from 1 to
        /// this value, which gives the column suffixes 01 to 20.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 20;
        /// <summary>
        /// int.MinValue marks an item that is not stored yet. Carregar refuses it, and Salvar takes
        /// it as the signal to insert.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public int Tipo { get; set; }
        public string TAG_PartNumber { get; set; } = string.Empty;
        public string Descritivo_Texto { get; set; } = string.Empty;
        public string Descritivo_HTML { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public decimal Desconto_Percentual { get; set; }
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Parent key as text. It is sent only on insert, so changing the parent of a saved item
        /// does not reach the update call.
        /// </summary>
        private string myCpcit_crmpc_id = string.Empty;
        public string Pre_Cotacao_ID { get => myCpcit_crmpc_id; }

        private clsCRM_Pre_Cotacao? myPre_Cotacao;
        public clsCRM_Pre_Cotacao? Pre_Cotacao
        {
            get
            {
                // Loads only when nothing is cached and a key is set. With no key the result is
                // null.
                if ((myPre_Cotacao == null) && (!myCpcit_crmpc_id.IsNullOrWhiteSpace()))
                {
                    // Reuses the open connection for the parent's load. When that connection is
                    // closed, the parent gets its own connection from the connection string and
                    // closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao);
                        myPre_Cotacao.ID = myCpcit_crmpc_id;
                        myPre_Cotacao.Carregar();
                    }
                    else
                    {
                        myPre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao.String_Conexao);
                        myPre_Cotacao.ID = myCpcit_crmpc_id;
                        myPre_Cotacao.Carregar();
                        myPre_Cotacao.Conexao.Fechar();
                    }
                }
                return myPre_Cotacao;
            }
            set
            {
                // Keeps the key in step: an assigned parent copies its ID, and null blanks the
                // key.
                myPre_Cotacao = value;
                if (value is not null)
                {
                    myCpcit_crmpc_id = myPre_Cotacao.ID;
                }
                else
                {
                    myCpcit_crmpc_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Product key. Blank means no product, and Salvar then sends a database NULL.
        /// </summary>
        private string myCpcit_prod_fkey = string.Empty;
        public string Produto_ID { get => myCpcit_prod_fkey; }

        private clsProduto? myProduto;
        public clsProduto? Produto
        {
            get
            {
                if ((myProduto == null) && (!myCpcit_prod_fkey.IsNullOrWhiteSpace()))
                {
                    // Same lazy pattern as Pre_Cotacao, except that the product is located through
                    // Pkey.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myCpcit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myCpcit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                // Assigning a product copies its Pkey as the key. Null clears the key, which
                // Salvar then writes as NULL.
                myProduto = value;
                if (value is not null)
                {
                    myCpcit_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myCpcit_prod_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Holds twenty slots each of text, date, number and flag. _Carregar_Campos replaces this
        /// instance, so values from an earlier record never carry over.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new();

        public clsCRM_Pre_Cotacao_Item(clsSessao? objSessao) : base(objSessao)
        {
        }

        public clsCRM_Pre_Cotacao_Item(clsSessao? objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCRM_Pre_Cotacao_Item(clsSessao? objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades

        #endregion

        #region Carregar

        /// <summary>
        /// Requires a stored ID. Returns true after filling the fields when a row comes back, and
        /// false with the object untouched otherwise. That row must carry every item and extension
        /// column that _Carregar_Campos reads.
        /// </summary>
        public bool Carregar()
        {
            // Verificar os campos obrigatórios
            if (ID == int.MinValue) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            // Carregar registro
            var objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Carregar_ID");
            objSP.Adicionar_Parametro("@cpcit_id", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID, Tipo, Quantidade and Desconto_Percentual go through Convert, which throws on
            // DBNull, so these columns must not be null. Text columns become empty strings
            // instead.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cpcit_id"]);
            Tipo = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cpcit_tipo"]);
            TAG_PartNumber = dsQry.Tables[0].Rows[0]["cpcit_tag_partnumber"].ToString();
            Descritivo_Texto = dsQry.Tables[0].Rows[0]["cpcit_descritivo_texto"].ToString();
            Descritivo_HTML = dsQry.Tables[0].Rows[0]["cpcit_descritivo_html"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cpcit_quantidade"]);
            Desconto_Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cpcit_desconto_perc"]);
            Observacoes = dsQry.Tables[0].Rows[0]["cpcit_observacoes"].ToString();
            myCpcit_crmpc_id = dsQry.Tables[0].Rows[0]["cpcit_crmpc_id"].ToString();
            // The related objects are dropped because their keys were just replaced, and they
            // reload on the next read.
            myPre_Cotacao = null;
            myCpcit_prod_fkey = dsQry.Tables[0].Rows[0]["cpcit_prod_fkey"].ToString();
            myProduto = null;
            Extensao_Cadastral = new clsExtensao_Cadastral();
            // For i = 7 the format {i:00} gives 07, so the columns read are pcixt_varchar_07,
            // pcixt_datetime_07, pcixt_numeric_07 and pcixt_bit_07.
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text slots are trimmed, so trailing padding from the database is not kept.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"pcixt_varchar_{i:00}"].ToString().Trim());

                // Nas DateTimes considerando o valor mínimo
                if (!dsQry.Tables[0].Rows[0][$"pcixt_datetime_{i:00}"].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"pcixt_datetime_{i:00}"]));
                }
                else
                {
                    // A null date is stored as DateTime.MinValue, which Salvar turns back into
                    // NULL, so a missing date survives a round trip.
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }

                if (!dsQry.Tables[0].Rows[0][$"pcixt_numeric_{i:00}"].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"pcixt_numeric_{i:00}"]));
                }
                else
                {
                    // Null numbers and flags become 0 and false. Salvar writes these as real
                    // values, so a NULL read here is stored back as 0 or false.
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, decimal.Zero);
                }

                if (!dsQry.Tables[0].Rows[0][$"pcixt_bit_{i:00}"].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"pcixt_bit_{i:00}"]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
                }
            }
        }

        #endregion

        #region Inserir / Atualizar / Gravar

        /// <summary>
        /// Chooses insert or update from the ID sentinel. Only the insert procedure receives the
        /// parent key and returns a new key, while both receive the same data fields.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;
            if (ID == int.MinValue)
            {
                // Gravar caso o código seja menor que zero
                objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objSP.Adicionar_Parametro("@cpcit_crmpc_id", System.Data.SqlDbType.Int, myCpcit_crmpc_id, false);
            }
            else
            {
                // Gravar
                objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@cpcit_id", System.Data.SqlDbType.Int, ID, false);
            }
            objSP.Adicionar_Parametro("@cpcit_tipo", System.Data.SqlDbType.Int, Tipo, false);
            // A blank product key is sent as NULL rather than as an empty string.
            if (!myCpcit_prod_fkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@cpcit_prod_fkey", System.Data.SqlDbType.Char, myCpcit_prod_fkey, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@cpcit_prod_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
            objSP.Adicionar_Parametro("@cpcit_tag_partnumber", System.Data.SqlDbType.VarChar, TAG_PartNumber, false);
            objSP.Adicionar_Parametro("@cpcit_descritivo_texto", System.Data.SqlDbType.VarChar, Descritivo_Texto, false);
            objSP.Adicionar_Parametro("@cpcit_descritivo_html", System.Data.SqlDbType.VarChar, Descritivo_HTML, false);
            objSP.Adicionar_Parametro("@cpcit_quantidade", System.Data.SqlDbType.Decimal, Quantidade, false);
            objSP.Adicionar_Parametro("@cpcit_desconto_perc", System.Data.SqlDbType.Decimal, Desconto_Percentual, false);
            objSP.Adicionar_Parametro("@cpcit_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);

            // The previous ID and loaded flag are kept so that a failure can restore them.
            var idAnterior = ID;
            var carregadoAnterior = myCarregado;
            try
            {
                // The item and extension writes share one transaction, so neither is committed
                // without the other.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);
                if (ID == int.MinValue)
                {
                    // On insert the @chave return value becomes ID, which the extension call below
                    // needs as pcixt_cpcit_id.
                    ID = Convert.ToInt32(objSP.Retorno_Valor);
                    myCarregado = true;
                }
                // All twenty slots are written on every save, whether or not they changed.
                objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Item_Salvar_Inserir_Extensao");
                objSP.Adicionar_Parametro("pcixt_cpcit_id", System.Data.SqlDbType.Int, ID, false);
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objSP.Adicionar_Parametro($"pcixt_varchar_{i:00}", System.Data.SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    // Nas DateTimes considerando o valor mínimo
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                    {
                        objSP.Adicionar_Parametro($"pcixt_datetime_{i:00}", System.Data.SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro($"pcixt_datetime_{i:00}", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                    }
                    objSP.Adicionar_Parametro($"pcixt_numeric_{i:00}", System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    objSP.Adicionar_Parametro($"pcixt_bit_{i:00}", System.Data.SqlDbType.Bit, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }
                myConexao.Executar_Stored_Procedure(objSP);
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Restoring ID matters after a failed insert. For example, the insert returns 57,
                // then the extension call fails and the rollback discards row 57. ID goes back to
                // int.MinValue, so the next Salvar inserts again instead of updating a missing
                // row.
                ID = idAnterior;
                myCarregado = carregadoAnterior;
                myConexao.Transacao_Rollback();
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
