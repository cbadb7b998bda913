/*
 * Holds a supplier's answer to one quoted item: code, notes, unit, quantity, unit price, ICMS,
 * IPI, the DA percentage and value, lead days, budget number and validity, plus numbered extra
 * slots in Extensao_Cadastral, all stored through stored procedures. Two text keys, myConit_ID and
 * myDist_Fkey, link the answer to its item and its supplier. The matching properties load those
 * objects lazily, and their setters keep the keys in step. Salvar writes the main row and then the
 * extension row inside one transaction. Carregar, by ID, and Carregar_Por_Fornecedor, by item and
 * supplier, both finish in _Carregar_Campos, which rebuilds every field and slot from the first
 * returned row.
 */
using System;
using System.Diagnostics;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Itens_Resposta : ClasseBase
    {
        /// <summary>
        /// Number of extension slots that Salvar sends and _Carregar_Campos reads. Each slot index
        /// is formatted with two digits, so slot 7 uses column names ending in "07".
        /// </summary>
        public new const int cntMaxExtensaoCadastral = 20;

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Supplier key and item key as text. The empty string means no link, and the lazy getters
        /// test for exactly that value.
        /// </summary>
        private string myDist_Fkey = string.Empty;
        private string myConit_ID = string.Empty;

        /// <summary>
        /// MinValue stands for unset. Creation and change dates are only filled by loading and are
        /// never sent by Salvar, while Data_Validade is sent on both insert and update.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        public DateTime Data_Validade { get; set; } = DateTime.MinValue;

        public string Produto_Codigo { get; set; } = string.Empty;

        public string Produto_Observacao { get; set; } = string.Empty;

        public string Produto_Unidade_Medida { get; set; } = string.Empty;

        /// <summary>
        /// Hidden from debugger views so that only the property shows, not its backing field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private decimal myProduto_Quantidade = default;
        public decimal Produto_Quantidade
        {
            get => myProduto_Quantidade;
            set => myProduto_Quantidade = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myProduto_Unitario = default;
        public decimal Produto_Unitario
        {
            get => myProduto_Unitario;
            set => myProduto_Unitario = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myProduto_Icms = default;
        public decimal Produto_Icms
        {
            get => myProduto_Icms;
            set => myProduto_Icms = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myProduto_IPI = default;
        public decimal Produto_IPI
        {
            get => myProduto_IPI;
            set => myProduto_IPI = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myProduto_DA_Perc = default;
        public decimal Produto_DA_Perc
        {
            get => myProduto_DA_Perc;
            set => myProduto_DA_Perc = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myProduto_DA_Valor = default;
        public decimal Produto_DA_Valor
        {
            get => myProduto_DA_Valor;
            set => myProduto_DA_Valor = value;
        }

        public int Produto_Prazo_Dias { get; set; } = 0;

        public string Numero_Orcamento { get; set; } = string.Empty;

        /// <summary>
        /// Filled only by loading and never sent by Salvar.
        /// </summary>
        public int Contador { get; set; } = 0;

        private clsCotacao_Online_Item myCotacao_Online_Item = null;

        public clsCotacao_Online_Item Cotacao_Online_Item
        {
            get
            {
                // Loads only when nothing is cached and the key is not the empty string. An open
                // shared connection is reused, otherwise the item gets its own connection from the
                // string and closes it after loading.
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
            set
            {
                myCotacao_Online_Item = value;
                // A null value clears the key, so a later insert sends an empty item key.
                myConit_ID = myCotacao_Online_Item?.ID ?? string.Empty;
            }
        }

        private clsFornecedor myFornecedor = null;

        public clsFornecedor Fornecedor
        {
            get
            {
                // Same lazy rule for the supplier: no cached object and a non-empty key. The
                // supplier's own connection is closed after loading when the shared one was not
                // open.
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
            set
            {
                myFornecedor = value;
                myDist_Fkey = myFornecedor?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Starts as an empty object, so Salvar can read every slot even when nothing was loaded.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        public clsCotacao_Online_Itens_Resposta(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCotacao_Online_Itens_Resposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCotacao_Online_Itens_Resposta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure myProc;

            // A blank ID picks the insert procedure, which alone takes the @chave return value and
            // the supplier and item keys. Update finds the row by @coirs_id, so it cannot change
            // those links. The product fields added below are shared by both branches.
            if (string.IsNullOrWhiteSpace(ID))
            {
                myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Inserir");
                myProc.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                myProc.Adicionar_Parametro("@coirs_dist_fkey", System.Data.SqlDbType.VarChar, myDist_Fkey, false);
                myProc.Adicionar_Parametro("@coirs_conit_id", System.Data.SqlDbType.Int, myConit_ID, false);
            }
            else
            {
                myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Atualizar");
                myProc.Adicionar_Parametro("@coirs_id", System.Data.SqlDbType.Int, ID, false);
            }

            myProc.Adicionar_Parametro("@coirs_codigo", System.Data.SqlDbType.VarChar, Produto_Codigo, false);
            myProc.Adicionar_Parametro("@coirs_observacoes", System.Data.SqlDbType.VarChar, Produto_Observacao, false);
            myProc.Adicionar_Parametro("@coirs_unidade", System.Data.SqlDbType.VarChar, Produto_Unidade_Medida, false);
            myProc.Adicionar_Parametro("@coirs_quantidade", System.Data.SqlDbType.Decimal, Produto_Quantidade, false);
            myProc.Adicionar_Parametro("@coirs_unitario", System.Data.SqlDbType.Decimal, Produto_Unitario, false);
            myProc.Adicionar_Parametro("@coirs_icms", System.Data.SqlDbType.Decimal, Produto_Icms, false);
            myProc.Adicionar_Parametro("@coirs_ipi", System.Data.SqlDbType.Decimal, Produto_IPI, false);
            myProc.Adicionar_Parametro("@coirs_da_perc", System.Data.SqlDbType.Decimal, Produto_DA_Perc, false);
            myProc.Adicionar_Parametro("@coirs_da_valor", System.Data.SqlDbType.Decimal, Produto_DA_Valor, false);
            myProc.Adicionar_Parametro("@coirs_prazo_dias", System.Data.SqlDbType.Int, Produto_Prazo_Dias, false);
            myProc.Adicionar_Parametro("@coirs_numero_orcamento", System.Data.SqlDbType.VarChar, Numero_Orcamento, false);
            myProc.Adicionar_Parametro("@coirs_validade", System.Data.SqlDbType.DateTime, Data_Validade, false);
            // Recorded before the transaction, because ID is filled inside it and the catch needs
            // to know whether this call created it.
            bool bInserindo = string.IsNullOrWhiteSpace(ID);

            try
            {
                // The main row and the extension row share one transaction, so a failure in either
                // procedure rolls back both.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(myProc);

                // The new ID must be set before the extension procedure is built, because that
                // procedure links its row through @cirxt_coirs_id.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = myProc.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // The extension procedure runs on update as well as insert and receives every slot
                // each time.
                myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Salvar_Inserir_Extensao");
                myProc.Adicionar_Parametro("@cirxt_coirs_id", System.Data.SqlDbType.Int, ID, false);

                // Each slot i adds four parameters with a two-digit suffix. For i = 3 they are
                // cirxt_varchar_03, cirxt_datetime_03, cirxt_numeric_03 and cirxt_bit_03, so 20
                // slots give 80 parameters plus the ID.
                for (int i = 1; (i <= cntMaxExtensaoCadastral); i++)
                {
                    myProc.Adicionar_Parametro(string.Format("cirxt_varchar_{0:00}", i), System.Data.SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    // A MinValue date means an empty slot and is sent as DBNull. Loading turns
                    // DBNull back into MinValue, so an empty date survives a save and a reload.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        myProc.Adicionar_Parametro(string.Format("cirxt_datetime_{0:00}", i), System.Data.SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        myProc.Adicionar_Parametro(string.Format("cirxt_datetime_{0:00}", i), System.Data.SqlDbType.DateTime, System.DBNull.Value, false);

                    myProc.Adicionar_Parametro(string.Format("cirxt_numeric_{0:00}", i), System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    myProc.Adicionar_Parametro(string.Format("cirxt_bit_{0:00}", i), System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }

                myConexao.Executar_Stored_Procedure(myProc);

                myConexao.Transacao_Commit(false);
            }
            catch (System.Exception ex)
            {
                // On failure the transaction is rolled back. For an insert, ID and myCarregado are
                // also reset, so a retry inserts again instead of updating a row that no longer
                // exists.
                myConexao.Transacao_Rollback();
                if (bInserindo)
                {
                    ID = string.Empty;
                    myCarregado = false;
                }
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            // Requires ID. Returns true and fills the fields when a row exists, and leaves every
            // field unchanged when none is found.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Carregar_ID");
            myProc.Adicionar_Parametro("@coirs_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (myProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProc.Retorno_DataSet);
            }

            bool retorno = myProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myProc.Retorno_DataSet.Dispose();
            myProc = null;

            return retorno;
        }

        public bool Carregar_Por_Fornecedor()
        {
            if (string.IsNullOrWhiteSpace(myConit_ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Cotação Item"));
            }

            if (string.IsNullOrWhiteSpace(myDist_Fkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Fornecedor"));
            }

            CALTARIX.Stored_Procedure myProc = new CALTARIX.Stored_Procedure("sp_clsCotacao_Online_Itens_Resposta_Carregar_Fonecedor");
            myProc.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myConit_ID, false);
            myProc.Adicionar_Parametro("@Dist_Fkey", System.Data.SqlDbType.VarChar, myDist_Fkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (myProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myProc.Retorno_DataSet);
            }

            bool retorno = myProc.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myProc.Retorno_DataSet.Dispose();
            myProc = null;

            return retorno;
        }

        /// <summary>
        /// Callers must have checked that a row exists. The cached supplier and item are cleared
        /// right after their keys change, so the getters reload for the new keys.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["coirs_id"].ToString();
            myDist_Fkey = dsQry.Tables[0].Rows[0]["coirs_dist_fkey"].ToString();
            myFornecedor = null;
            myConit_ID = dsQry.Tables[0].Rows[0]["coirs_conit_id"].ToString();
            myCotacao_Online_Item = null;
            // Main date, decimal and integer columns go through Convert, which throws on DBNull,
            // so they must hold values. The extension columns below are tested for DBNull first.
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

            // A fresh object drops every slot from an earlier load before the row's values are
            // copied in.
            Extensao_Cadastral = new clsExtensao_Cadastral();

            for (int i = 1; (i <= cntMaxExtensaoCadastral); i++)
            {
                // Slot text is trimmed, so surrounding spaces are not kept. Null dates, numbers
                // and bits below become MinValue, 0.00 and false, the same values Salvar treats as
                // empty.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("cirxt_varchar_{0:00}", i)].ToString().Trim());

                if (!dsQry.Tables[0].Rows[0][string.Format("cirxt_datetime_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("cirxt_datetime_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][string.Format("cirxt_numeric_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("cirxt_numeric_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0.00M);

                if (!dsQry.Tables[0].Rows[0][string.Format("cirxt_bit_{0:00}", i)].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("cirxt_bit_{0:00}", i)]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }
    }
}
