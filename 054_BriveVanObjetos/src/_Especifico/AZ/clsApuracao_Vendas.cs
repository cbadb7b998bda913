/*
 * Represents one sales calculation record: a period, notes, an optional specific seller, and the
 * sessions that created and last changed it. Inserir, Carregar and Excluir persist it through
 * stored procedures on the base-class connection. The related sessions and the seller are kept as
 * raw IDs and only turned into objects on first read. Each getter reuses the instance's connection
 * when it is open; otherwise it opens its own from the connection string and closes it after
 * loading. Carregar replaces the stored IDs and drops any cached objects so that they reload.
 */
using System;
using CALTARIX.Atmos.Objetos;
using CALTARIX.Atmos.Objetos.Parceiro_Negocios;
using CALTARIX.Std.Extensions;
using System.Data;

namespace BriveVan.Objetos._Especifico.AZ
{
    public class clsApuracao_Vendas : ClasseBase
    {
        /// <summary>
        /// Each raw ID below pairs with the cached object after it; the setters keep the two in
        /// step, and Carregar refills the IDs.
        /// </summary>
        private string myAzavd_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        private string myAzavd_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        private string myAzavd_especifico_sell_fkey = string.Empty;
        private clsVendedor myVendedor_Especifico = null;

        public string ID { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;
        public DateTime Periodo_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Periodo_Fim { get; set; } = DateTime.MinValue;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // A null result is returned when no creation session ID is stored; otherwise the
                // session loads once and stays cached until the setter or Carregar resets it.
                if (mySessao_Criacao == null && myAzavd_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myAzavd_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, a separate connection is built from
                        // the connection string and closed right after loading.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myAzavd_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                // Setting null also clears the stored ID, so the getter will not reload an old
                // session afterwards.
                mySessao_Criacao = value;
                if (value != null)
                    myAzavd_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myAzavd_criacao_sessa_id = string.Empty;
            }
        }
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // Same lazy loading as the creation session, keyed by the alteration session ID.
                if (mySessao_Alteracao == null && myAzavd_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myAzavd_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myAzavd_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myAzavd_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myAzavd_alteracao_sessa_id = string.Empty;
            }
        }
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Returns the stored key without loading the seller, so it costs no database call.
        /// </summary>
        public string Vendedor_Especifico_ID => myAzavd_especifico_sell_fkey;
        public clsVendedor Vendedor_Especifico
        {
            get
            {
                // Here emptiness is tested with IsNullOrWhiteSpace, so a key made only of spaces
                // counts as no seller.
                if (myVendedor_Especifico == null && !myAzavd_especifico_sell_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The seller is loaded in the context of this object's own session
                        // (mySessao), not the creation session.
                        myVendedor_Especifico = new clsVendedor(mySessao, myConexao);
                        myVendedor_Especifico.ID = myAzavd_especifico_sell_fkey;
                        myVendedor_Especifico.Carregar();
                    }
                    else
                    {
                        myVendedor_Especifico = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_Especifico.ID = myAzavd_especifico_sell_fkey;
                        myVendedor_Especifico.Carregar();
                        myVendedor_Especifico.Conexao.Fechar();
                    }
                }
                return myVendedor_Especifico;
            }
            set
            {
                myVendedor_Especifico = value;
                if (value != null)
                    myAzavd_especifico_sell_fkey = myVendedor_Especifico.ID;
                else
                    myAzavd_especifico_sell_fkey = string.Empty;
            }
        }

        #region [Construtores e Métodos Construtores]

        /// <summary>
        /// All three constructors defer to ClasseBase, which sets up mySessao, myConexao and
        /// myUsuario from the chosen argument set.
        /// </summary>
        public clsApuracao_Vendas(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsApuracao_Vendas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsApuracao_Vendas(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region [Salvar]

        private void Salvar()
        {
        }

        #endregion

        #region [Inserir]
        public void Inserir()
        {
            // DateTime.MinValue serves as the "not filled in" marker for both period fields.
            if (Periodo_Inicio == DateTime.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Periodo_Inicio"));
            }
            if (Periodo_Fim == DateTime.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Periodo_Fim"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_AZ_clsApuracao_Vendas_Inserir");
            // The procedure's integer return value becomes this object's ID after execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The session ID is sent as an Int, so mySessao.ID must hold integer text.
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@azavd_periodo_inicio", SqlDbType.DateTime, Periodo_Inicio, false);
            objSP.Adicionar_Parametro("@azavd_periodo_fim", SqlDbType.DateTime, Periodo_Fim, false);
            objSP.Adicionar_Parametro("@azavd_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
            // Reading Vendedor_Especifico can trigger a lazy database load when only the key is
            // stored. A null seller sends DBNull, and so does a seller whose load leaves the
            // object null.
            if (Vendedor_Especifico != null)
                objSP.Adicionar_Parametro("@azavd_especifico_sell_fkey", SqlDbType.Char, Vendedor_Especifico_ID, false);
            else
                objSP.Adicionar_Parametro("@azavd_especifico_sell_fkey", SqlDbType.Char, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // Only ID and the loaded flag are set here; Data_Criacao, Data_Alteracao and the
                // session IDs keep their old values until Carregar runs.
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception Ex)
            {
                // Every failure is rethrown through Traduzir_Erro, so callers see translated
                // exceptions rather than raw database errors.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
        }
        #endregion

        #region [Carregar]
        /// <summary>
        /// Returns true when a row was found. On false the fields keep whatever they held before,
        /// and the ID is not cleared.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_AZ_clsApuracao_Vendas_Carregar_ID");
            // Carregar sends the ID as Char, while Excluir converts it to Int32.
            objSP.Adicionar_Parametro("@azavd_id", SqlDbType.Char, this.ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // Fields are filled only from the first row; the same count decides the return value
            // just below.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetornar = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetornar;
        }
        /// <summary>
        /// Expects the dataset from sp_AZ_clsApuracao_Vendas_Carregar_ID and reads Rows[0] of
        /// Tables[0]. The date columns are converted with Convert.ToDateTime, so a missing date
        /// value does not silently become MinValue.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["azavd_id"].ToString();
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_data_criacao"]);
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_data_alteracao"]);
            this.Periodo_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_periodo_inicio"]);
            this.Periodo_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["azavd_periodo_fim"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["azavd_observacoes"].ToString();
            this.myAzavd_criacao_sessa_id = dsQry.Tables[0].Rows[0]["azavd_criacao_sessa_id"].ToString();
            // Each cached object is nulled after its ID is replaced, so the next getter call loads
            // the record matching the new ID instead of a stale one.
            mySessao_Criacao = null;
            this.myAzavd_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["azavd_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            this.myAzavd_especifico_sell_fkey = dsQry.Tables[0].Rows[0]["azavd_especifico_sell_fkey"].ToString();
            myVendedor_Especifico = null;
        }
        #endregion

        #region [Excluir]
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_AZ_clsApuracao_Vendas_Excluir");
            // Convert.ToInt32 runs outside the try block, so an ID that is not integer text throws
            // FormatException untranslated, before the procedure is called.
            objSP.Adicionar_Parametro("@azavd_id", SqlDbType.Int, Convert.ToInt32(ID), false);
            try
            {
                // The object's fields stay as they are after deletion; ID is not cleared and the
                // loaded flag is left unchanged.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
        }
        #endregion
    }
}
