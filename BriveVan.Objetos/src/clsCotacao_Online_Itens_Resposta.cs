/*
 * Represents a supplier's answer to one online-quotation item: code, notes, unit, quantity, unit
 * price, ICMS, IPI, DA as percentage and value, delivery days, budget number, validity date and a
 * change counter, plus Extensao_Cadastral with cntMaxExtensaoCadastral numbered slots. Salvar
 * writes the main row and then the extension row inside a single transaction, and on failure rolls
 * back and clears a newly assigned ID. Carregar (by key) and Carregar_Por_Fornecedor (by item key
 * plus supplier key) hand the first returned row to _Carregar_Campos, which fills the properties,
 * rebuilds the extension slots and drops cached related objects. Cotacao_Online_Item and
 * Fornecedor load lazily from the stored keys, on the shared connection when it is open or on a
 * temporary one otherwise.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Itens_Resposta : ClasseBase
    {
        /// <summary>
        /// Número máximo que a propriedade Extensao_Cadastral pode ter.
        /// </summary>
        public const int cntMaxExtensaoCadastral = 20;

        /// <summary>
        /// Caches for the related item and supplier: null until a getter loads them or a setter
        /// assigns them, and reset to null by _Carregar_Campos.
        /// </summary>
        private clsCotacao_Online_Item myCotacao_Online_Item;
        private clsFornecedor myFornecedor;


        /// <summary>
        /// Guarda o GUID da chave estrangeira que aponta para a tabela Distribuidores.
        /// </summary>
        private string myDist_Fkey = string.Empty;
        /// <summary>
        /// Guarda o ID da chave estrangeira que aponta para a tabela Cotação Online Item.
        /// </summary>
        private string myConit_ID = string.Empty;

        /// <summary>
        /// Guarda o ID da chave primária desta tabela (Cotação Online Item Resposta).
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Guarda a data de criacao.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Guarda a data de alteração.
        /// </summary>
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Guarda a validade do orçamento.
        /// </summary>
        public DateTime Data_Validade { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Guarda o código.
        /// </summary>
        public string Produto_Codigo { get; set; } = string.Empty;
        /// <summary>
        /// Guarda as observações.
        /// </summary>
        public string Produto_Observacao { get; set; } = string.Empty;
        /// <summary>
        /// Guarda a unidade de medida.
        /// </summary>
        public string Produto_Unidade_Medida { get; set; } = string.Empty;
        /// <summary>
        /// Guarda a quantidade.
        /// </summary>
        public decimal Produto_Quantidade { get; set; }
        /// <summary>
        /// Guarda o valor unitário.
        /// </summary>
        public decimal Produto_Unitario { get; set; }
        /// <summary>
        /// Guarda o icms.
        /// </summary>
        public decimal Produto_Icms { get; set; }
        /// <summary>
        /// Guarda o IPI.
        /// </summary>
        public decimal Produto_IPI { get; set; }
        /// <summary>
        /// Guarda o DA %.
        /// </summary>
        public decimal Produto_DA_Perc { get; set; }
        /// <summary>
        /// Guarda o DA $.
        /// </summary>
        public decimal Produto_DA_Valor { get; set; }
        /// <summary>
        /// Guarda o prazo de entrega em dias.
        /// </summary>
        public int Produto_Prazo_Dias { get; set; }
        /// <summary>
        /// Guarda o número do orçamento.
        /// </summary>
        public string Numero_Orcamento { get; set; } = string.Empty;
        /// <summary>
        /// Guarda o número de vezes que o registro foi alterado.
        /// </summary>
        public int Contador { get; set; }

        /// <summary>
        /// Guarda as informações sobre a Cotacao_Online_Item relacionada.
        /// </summary>
        public clsCotacao_Online_Item Cotacao_Online_Item
        {
            // Loads only when nothing is cached and the key differs from the empty string; on an
            // open connection the item loads on it, otherwise on its own connection, which is
            // closed right after loading.
            get
            {
                if (myCotacao_Online_Item == null && myConit_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao);
                        myCotacao_Online_Item.ID = myConit_ID;
                        myCotacao_Online_Item.Carregar();
                    }
                    else
                    {
                        myCotacao_Online_Item = new clsCotacao_Online_Item(mySessao, myConexao.String_Conexao);
                        myCotacao_Online_Item.ID = myConit_ID;
                        myCotacao_Online_Item.Carregar();
                        myCotacao_Online_Item.Conexao.Fechar();
                    }
                }

                return myCotacao_Online_Item;
            }
            // Assigning null stores an empty key, which the getter treats as having no related
            // item.
            set
            {
                myCotacao_Online_Item = value;
                myConit_ID = myCotacao_Online_Item?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Guarda as informações sobre o Fornecedor relacionado.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            // Same lazy pattern for the supplier: only a non-empty key with nothing cached
            // triggers a query.
            get
            {
                if (myFornecedor == null && myDist_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myDist_Fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myDist_Fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }

                return myFornecedor;
            }
            // The supplier key is copied from the assigned object at this moment; null gives an
            // empty key.
            set
            {
                myFornecedor = value;
                myDist_Fkey = myFornecedor?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Guarda a Extensão Cadastral dessa classe.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        public clsCotacao_Online_Itens_Resposta(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsCotacao_Online_Itens_Resposta(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsCotacao_Online_Itens_Resposta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Método para salvar a classe bem como as informações das tabelas dependentes.
        /// </summary>
        public void Salvar()
        {
            // Writes the answer and its extension row together; the whole operation either commits
            // or is rolled back.
            Stored_Procedure myQuery;

            // A blank ID selects insert, which also sends the supplier and item keys; the update
            // path sends only ID, so those keys are not changed by an update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Inserir");
                myQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                myQuery.Adicionar_Parametro("@coirs_dist_fkey", System.Data.SqlDbType.VarChar, myDist_Fkey, false);
                myQuery.Adicionar_Parametro("@coirs_conit_id", System.Data.SqlDbType.Int, myConit_ID, false);
            }
            else
            {
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Atualizar");
                myQuery.Adicionar_Parametro("@coirs_id", System.Data.SqlDbType.Int, ID, false);
            }

            // These product parameters are shared by both procedures; Data_Criacao, Data_Alteracao
            // and Contador are not sent.
            myQuery.Adicionar_Parametro("@coirs_codigo", System.Data.SqlDbType.VarChar, Produto_Codigo, false);
            myQuery.Adicionar_Parametro("@coirs_observacoes", System.Data.SqlDbType.VarChar, Produto_Observacao, false);
            myQuery.Adicionar_Parametro("@coirs_unidade", System.Data.SqlDbType.VarChar, Produto_Unidade_Medida, false);
            myQuery.Adicionar_Parametro("@coirs_quantidade", System.Data.SqlDbType.Decimal, Produto_Quantidade, false);
            myQuery.Adicionar_Parametro("@coirs_unitario", System.Data.SqlDbType.Decimal, Produto_Unitario, false);
            myQuery.Adicionar_Parametro("@coirs_icms", System.Data.SqlDbType.Decimal, Produto_Icms, false);
            myQuery.Adicionar_Parametro("@coirs_ipi", System.Data.SqlDbType.Decimal, Produto_IPI, false);
            myQuery.Adicionar_Parametro("@coirs_da_perc", System.Data.SqlDbType.Decimal, Produto_DA_Perc, false);
            myQuery.Adicionar_Parametro("@coirs_da_valor", System.Data.SqlDbType.Decimal, Produto_DA_Valor, false);
            myQuery.Adicionar_Parametro("@coirs_prazo_dias", System.Data.SqlDbType.Int, Produto_Prazo_Dias, false);
            myQuery.Adicionar_Parametro("@coirs_numero_orcamento", System.Data.SqlDbType.VarChar, Numero_Orcamento, false);
            myQuery.Adicionar_Parametro("@coirs_validade", System.Data.SqlDbType.DateTime, Data_Validade, false);
            // Captured before the transaction because ID is filled inside the try block, after
            // which ID alone can no longer tell an insert from an update.
            bool bInserindo = string.IsNullOrWhiteSpace(ID);

            try
            {
                // The transaction groups the main procedure and the extension procedure so that a
                // failure in either one undoes both.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(myQuery);
                // After an insert, the new key must be in ID before the extension procedure runs,
                // because it is passed as @cirxt_coirs_id.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = myQuery.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // The same extension procedure is called for both insert and update.
                myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Inserir_Extensao");
                myQuery.Adicionar_Parametro("@cirxt_coirs_id", System.Data.SqlDbType.Int, ID, false);
                // Adds four parameters per slot, named with a two-digit suffix: for i = 7 they are
                // cirxt_varchar_07, cirxt_datetime_07, cirxt_numeric_07 and cirxt_bit_07; with 20
                // slots that makes 80 parameters plus the key.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    myQuery.Adicionar_Parametro(string.Format("cirxt_varchar_{0:00}", i), System.Data.SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    // DateTime.MinValue marks an empty date slot and is sent as DBNull;
                    // _Carregar_Campos maps DBNull back to DateTime.MinValue, so an empty slot
                    // survives a save and load.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                    {
                        myQuery.Adicionar_Parametro(string.Format("cirxt_datetime_{0:00}", i), System.Data.SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    }
                    else
                    {
                        myQuery.Adicionar_Parametro(string.Format("cirxt_datetime_{0:00}", i), System.Data.SqlDbType.DateTime, System.DBNull.Value, false);
                    }
                    myQuery.Adicionar_Parametro(string.Format("cirxt_numeric_{0:00}", i), System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    myQuery.Adicionar_Parametro(string.Format("cirxt_bit_{0:00}", i), System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);

                }
                myConexao.Executar_Stored_Procedure(myQuery);

                myConexao.Transacao_Commit(false);
            }
            catch (Exception ErroGeral)
            {
                // After rolling back an insert, ID and myCarregado are cleared because the row
                // that key referred to no longer exists; a retry then takes the insert path again.
                // On an update, ID is kept.
                myConexao.Transacao_Rollback();
                if (bInserindo)
                {
                    ID = string.Empty;
                    myCarregado = false;
                }

                throw Erros.Traduzir_Erro(ErroGeral);
            }
        }

        /// <summary>
        /// Método para carregar a informação desta classe a partir d sua chave primária.
        /// </summary>
        public bool Carregar()
        {
            // Reads one answer by primary key and returns whether a row exists; on false the
            // fields keep their previous values.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Carregar_ID");
            myQuery.Adicionar_Parametro("@coirs_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool Retorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;
            return Retorno;
        }
        /// <summary>
        /// Método para carregar a informação da Classe a partir do código do Fornecedor.
        /// </summary>
        public bool Carregar_Por_Fornecedor()
        {
            // Both keys are required and checked in this order, item first; they are set through
            // the Cotacao_Online_Item and Fornecedor setters or by an earlier load.
            if (string.IsNullOrWhiteSpace(myConit_ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID Cotação Item"));
            }
            if (string.IsNullOrWhiteSpace(myDist_Fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID Fornecedor"));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Carregar_Fonecedor");
            // The item key travels as "@ID" and the supplier key as "@Dist_Fkey"; only the first
            // returned row is used.
            myQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myConit_ID, false);
            myQuery.Adicionar_Parametro("@Dist_Fkey", System.Data.SqlDbType.VarChar, myDist_Fkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool Retorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;
            return Retorno;
        }

        /// <summary>
        /// Método que carrega os campos da classe a partir do dataset informado.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Copies row 0 into the object, so callers must make sure the table has rows.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["coirs_id"].ToString();

            myDist_Fkey = dsQry.Tables[0].Rows[0]["coirs_dist_fkey"].ToString();
            // Cached related objects are dropped because the loaded keys may differ from the ones
            // they were built for; the getters reload them on next use.
            myFornecedor = null;

            myConit_ID = dsQry.Tables[0].Rows[0]["coirs_conit_id"].ToString();
            myCotacao_Online_Item = null;

            // These date, decimal and integer columns are converted without a DBNull check, so the
            // procedures must return values for them.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coirs_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coirs_data_alteracao"]);
            Produto_Codigo = dsQry.Tables[0].Rows[0]["coirs_codigo"].ToString();
            Produto_Observacao = dsQry.Tables[0].Rows[0]["coirs_observacoes"].ToString();
            Produto_Unidade_Medida = dsQry.Tables[0].Rows[0]["coirs_unidade"].ToString();
            Produto_Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["coirs_quantidade"]);
            Produto_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["coirs_unitario"]);
            Produto_Icms = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["coirs_icms"]);
            Produto_IPI = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["coirs_ipi"]);
            Produto_DA_Perc = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["coirs_da_perc"]);
            Produto_DA_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["coirs_da_valor"]);
            Produto_Prazo_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["coirs_prazo_dias"]);
            Numero_Orcamento = dsQry.Tables[0].Rows[0]["coirs_numero_orcamento"].ToString();
            Data_Validade = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["coirs_validade"]);
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["coirs_contador"]);

            // A new instance is created so that no slot value from an earlier load or edit is left
            // over.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // Text values are trimmed, which removes trailing padding from fixed-length
                // values; a DBNull text column becomes an empty string.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("cirxt_varchar_{0:00}", i)].ToString().Trim());
                // A DBNull date becomes DateTime.MinValue, the same marker Salvar turns back into
                // DBNull.
                if (!dsQry.Tables[0].Rows[0][string.Format("cirxt_datetime_{0:00}", i)].Equals(System.DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("cirxt_datetime_{0:00}", i)]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }
                // A DBNull numeric value becomes 0, so a stored 0 and a missing value load the
                // same way.
                if (!dsQry.Tables[0].Rows[0][string.Format("cirxt_numeric_{0:00}", i)].Equals(System.DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("cirxt_numeric_{0:00}", i)]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);
                }
                // A DBNull bit becomes false, so false and missing also load the same way.
                if (!dsQry.Tables[0].Rows[0][string.Format("cirxt_bit_{0:00}", i)].Equals(System.DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("cirxt_bit_{0:00}", i)]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
                }
            }
        }
    }
}
