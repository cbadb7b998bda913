/*
 * Defines how one movement type is posted to the ledger: which account, debit or credit, a formula
 * text for the amount, and the cost centers that split it by percentage. The movement type and the
 * account are held as raw keys and turned into objects only when their properties are first read.
 * Carregar fills the fields from one row by ID, and Inserir checks that all four parts are set
 * before storing a new row and setting ID. The three cost-center methods require that ID, so the
 * row must be loaded or inserted first, while Excluir_Por_Conta_Valor selects rows by movement
 * type, account and formula and never sends the ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe utilizada para definir a contabilizacao de um tipo de movimento
    /// </summary>
    public class clsTipo_Movimento_Contabilizacao : ClasseBase
    {
        /// <summary>
        /// Key of the movement type, sent as a Char parameter; it is matched against the movement
        /// type's Pkey rather than an ID.
        /// </summary>
        private string myMtylc_moty_fkey = string.Empty;
        /// <summary>
        /// Propriedade retorna o tipo de movimento 
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // Lazy load: with an empty key the getter returns null and makes no database call.
                if (myTipo_Movimento == null && !(myMtylc_moty_fkey.IsNullOrWhiteSpace()))
                {
                    // An open shared connection is reused; otherwise the movement type opens its
                    // own from the connection string, and that connection is closed right after
                    // Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);

                        myTipo_Movimento.Pkey = myMtylc_moty_fkey;

                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);

                        myTipo_Movimento.Pkey = myMtylc_moty_fkey;

                        myTipo_Movimento.Carregar();

                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;

            }
            set
            {
                myTipo_Movimento = value;

                // Assigning an object copies its Pkey into the key and null clears it; this key is
                // what Inserir and Excluir_Por_Conta_Valor send.
                if (value != null)
                    myMtylc_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myMtylc_moty_fkey = string.Empty;

            }
        }

        private clsTipo_Movimento myTipo_Movimento = null;


        /// <summary>
        /// Identificador da contabilizacao no banco de dados
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Define se o movimento será lancado como debito ou credito
        /// </summary>
        public clsLancamento_Contabil.eDebito_Credito Debito_Credito { get; set; } = clsLancamento_Contabil.eDebito_Credito.Indefinido;

        /// <summary>
        /// Key of the ledger account, used by the Conta_Contabil getter and sent as an Int
        /// parameter.
        /// </summary>
        private string myMtylc_plcta_id = string.Empty;
        /// <summary>
        /// Propriedade retorna a conta contabil para lançamento do movimento 
        /// </summary>
        public clsConta_Contabil Conta_Contabil
        {
            get
            {

                // Same lazy pattern as Tipo_Movimento, keyed by the account ID, reusing an open
                // connection or opening and then closing its own.
                if (myConta_Contabil == null && !(myMtylc_plcta_id.IsNullOrWhiteSpace()))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao);

                        myConta_Contabil.ID = myMtylc_plcta_id;

                        myConta_Contabil.Carregar();
                    }
                    else
                    {
                        myConta_Contabil = new clsConta_Contabil(mySessao, myConexao.String_Conexao);

                        myConta_Contabil.ID = myMtylc_plcta_id;

                        myConta_Contabil.Carregar();

                        myConta_Contabil.Conexao.Fechar();
                    }
                }

                return myConta_Contabil;
            }
            set
            {
                myConta_Contabil = value;

                if (value != null)
                    myMtylc_plcta_id = myConta_Contabil.ID;
                else
                    myMtylc_plcta_id = string.Empty;

            }
        }
        private clsConta_Contabil myConta_Contabil = null;

        /// <summary>
        /// Campo com o valor a ser usado para geracao do movimento
        /// </summary>
        public string Formula_Valor { get; set; } = string.Empty;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public clsTipo_Movimento_Contabilizacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Metodos

        /// <summary>
        /// Metodo para carregar os dados da classe utilizando o ID como chave primária.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Carregar_ID");

            TSP.Adicionar_Parametro("@mtylc_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(TSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Without a row the fields keep their previous values and the method returns false.
            if (TSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(TSP.Retorno_DataSet);
            }

            bool Carregou_Registros = TSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            TSP.Retorno_DataSet.Dispose();
            TSP = null;

            return Carregou_Registros;

        }
        private void _Carregar_Campos(DataSet dsQry)
        {


            myCarregado = true;

            // Only the first row of the first table is read.
            ID = dsQry.Tables[0].Rows[0]["mtylc_id"].ToString();
            myMtylc_moty_fkey = dsQry.Tables[0].Rows[0]["mtylc_moty_fkey"].ToString();
            // Clearing each cached object right after its key changes makes the lazy getters load
            // the new movement type and account instead of ones from an earlier load.
            myTipo_Movimento = null;
            myMtylc_plcta_id = dsQry.Tables[0].Rows[0]["mtylc_plcta_id"].ToString();
            myConta_Contabil = null;
            // The stored integer is cast directly to the enum, so a stored value of 1 becomes
            // whichever member has the value 1.
            Debito_Credito = (clsLancamento_Contabil.eDebito_Credito)Convert.ToInt32(dsQry.Tables[0].Rows[0]["mtylc_deb_cred"]);
            Formula_Valor = dsQry.Tables[0].Rows[0]["mtylc_valor"].ToString();
        }

        /// <summary>
        /// Metodo faz a inserção no banco de uma nova contabilizacao
        /// </summary>
        public void Inserir()
        {

            // All four parts are checked before the procedure is built; the first missing one
            // raises a translated missing-field error, in the order formula, account, movement
            // type, then debit or credit.
            if (string.IsNullOrWhiteSpace(Formula_Valor))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula_Valor"));
            }

            if (string.IsNullOrWhiteSpace(myMtylc_plcta_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta Contabil"));
            }

            if (string.IsNullOrWhiteSpace(myMtylc_moty_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo de Movimento"));
            }

            // Indefinido is the default of Debito_Credito, so a new object must have it set
            // explicitly before the insert.
            if (this.Debito_Credito == clsLancamento_Contabil.eDebito_Credito.Indefinido)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Debito_Credito"));
            }


            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Inserir");

            // The return parameter brings back the new key, which is copied into ID only after the
            // call succeeds.
            TSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            TSP.Adicionar_Parametro("@mtylc_moty_fkey", SqlDbType.Char, myMtylc_moty_fkey);
            TSP.Adicionar_Parametro("@mtylc_plcta_id", SqlDbType.Int, myMtylc_plcta_id);
            // The enum is sent as its integer value, the same form that _Carregar_Campos casts
            // back when loading.
            TSP.Adicionar_Parametro("@mtylc_deb_cred", SqlDbType.Int, Convert.ToInt32(this.Debito_Credito));
            TSP.Adicionar_Parametro("@mtylc_valor", SqlDbType.VarChar, Formula_Valor);

            try
            {
                myConexao.Executar_Stored_Procedure(TSP);

                this.ID = TSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Metodo executa a exclusão de todas as contabilizacoes do tipo de movimento que estão usando a mesma conta contabil e valor
        /// </summary>
        public void Excluir_Por_Conta_Valor()
        {
            // The rows to delete are chosen by movement type, account, debit or credit and formula
            // rather than by ID, so ID need not be set; the three text parts are checked here
            // first.
            if (string.IsNullOrWhiteSpace(myMtylc_plcta_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta Contabil"));
            }

            if (string.IsNullOrWhiteSpace(myMtylc_moty_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tipo de Movimento"));
            }

            if (string.IsNullOrWhiteSpace(Formula_Valor))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Formula"));
            }


            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Excluir_Por_Conta_Valor");

            TSP.Adicionar_Parametro("@mtylc_moty_fkey", SqlDbType.Char, myMtylc_moty_fkey);
            TSP.Adicionar_Parametro("@mtylc_plcta_id", SqlDbType.Int, myMtylc_plcta_id);
            TSP.Adicionar_Parametro("@mtylc_deb_cred", SqlDbType.TinyInt, Convert.ToInt32(this.Debito_Credito));
            TSP.Adicionar_Parametro("@mtylc_valor", SqlDbType.VarChar, Formula_Valor);

            try
            {
                myConexao.Executar_Stored_Procedure(TSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Metodo faz a delação de todos os centros de custo relacionados a contabilizacao do movimento
        /// </summary>
        public void Resetar_Centros_de_Custo()
        {

            // Removes the cost-center links of this contabilization, keyed by its ID, so the
            // object must be loaded or inserted first.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Resetar_Centros_de_Custo");

            TSP.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, ID);

            myConexao.Executar_Stored_Procedure(TSP);

        }

        /// <summary>
        /// Metodo adiciona os centros de custo a contabilizacao do movimento
        /// </summary>
        public void Adicionar_Centro_de_Custo(List<clsCentro_Custo_Receita_Rateio> objCentros)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // All inserts run on the shared connection inside one transaction begun here and
            // committed after the loop, so the cost centers are stored together.
            this.myConexao.Transacao_Begin();

            foreach (clsCentro_Custo_Receita_Rateio objRateio in objCentros)
            {
                // Each link is built on this object's connection so that it joins the open
                // transaction.
                clsTipo_Movimento_Contabilizacao_CC objCC = new clsTipo_Movimento_Contabilizacao_CC(mySessao, this.myConexao);

                objCC.Centro_Custo_Receita = objRateio.Centro_Custo_Receita;
                objCC.Percentual = objRateio.Percentual_Rateio;
                // Pointing the link at this object ties it to this contabilization, and the
                // percentage is copied as given from the rate object.
                objCC.Tipo_Movimento_Contabilizacao = this;

                objCC.Inserir();
            }

            this.myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Metodo retorna os centros de custo relacionados a contabilizacao do movimento
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Pegar_Centros_Custo()
        {
            // Reading the links also needs the ID, because the procedure filters by it.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            List<clsCentro_Custo_Receita_Rateio> lstCentros = new List<clsCentro_Custo_Receita_Rateio>();

            Stored_Procedure TSP = new Stored_Procedure("sp_clsTipo_Movimento_Contabilizacao_Pegar_Centros_Custo");

            TSP.Adicionar_Parametro("@mtacc_mtylc_id", SqlDbType.Int, ID);

            this.myConexao.Carregar_Stored_Procedure(TSP);

            // With no rows the loop is skipped and an empty list is returned.
            foreach (DataRow dr in TSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row loads its cost center with a separate Carregar on the shared
                // connection, so ten rows mean ten extra database calls after the list query.
                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(mySessao, this.myConexao);
                objCentro.ID = dr["mtacc_acco_fkey"].ToString();
                objCentro.Carregar();

                clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();

                objRateio.Centro_Custo_Receita = objCentro;
                // The stored percentage is converted to double; for example, a stored 25 becomes
                // 25.0 in Percentual_Rateio.
                objRateio.Percentual_Rateio = Convert.ToDouble(dr["mtacc_percent"]);

                lstCentros.Add(objRateio);
            }

            // The list keeps the order of the rows returned by the procedure.
            return lstCentros;
        }
        #endregion

    }
}
