/*
 * Records and reads one check entry for an allocation through stored procedures. Inserir sends the
 * allocation key, the session ID, the quantity and the location, then keeps the returned key as
 * ID. Carregar needs ID set, fetches the row and copies it in through _Carregar_Campos. The
 * allocation key field is shared by the Ordem_Producao_Alocacao getter and setter, by Inserir and
 * by _Carregar_Campos, so any of them can change which allocation the entry points to. Database
 * errors are rethrown through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using static CALTARIX.ConexaoSqlClient;
using static BriveVan.Objetos.Complexos.clsEstoque;

namespace BriveVan.Objetos
{
    /// <summary>
    /// One check entry recorded against an allocation. Unlike picking, inserting it moves no stock.
    /// </summary>
    public class clsOrdem_Producao_Alocacao_Conferencia : ClasseBase
    {
        private string myPomhp_prhy_id = string.Empty;
        private const string cntObservacoes_Pickink_Kardex = @"PICKING | OP:{0} ID:{1} | PROM_ID:{2} | POIT_ID:{3}";
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;

        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                // Lazy-loads the allocation by its integer ID; a closed shared connection is left
                // closed and a separate one is used and then closed.
                if (myOrdem_Producao_Alocacao == null && myPomhp_prhy_id != string.Empty)
                {
                    // When the shared connection is already open, the allocation is built on that
                    // same connection object rather than on a connection of its own.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                        myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Alocacao.ID = myPomhp_prhy_id;
                        myOrdem_Producao_Alocacao.Carregar();
                        myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }
                return myOrdem_Producao_Alocacao;
            }
            set
            {
                myOrdem_Producao_Alocacao = value;
                // Assigning null clears the key to empty, so the getter will not reload afterwards.
                myPomhp_prhy_id = myOrdem_Producao_Alocacao?.ID ?? string.Empty;
            }
        }

        /// <summary>
        /// Stays empty until Inserir fills it from the procedure's return value, or until the
        /// caller sets it before Carregar.
        /// </summary>
        public string ID
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Set only when loaded; after Inserir it stays DateTime.MinValue because the database
        /// fills the date.
        /// </summary>
        public DateTime Data
        {
            get;
            private set;
        } = DateTime.MinValue;

        public decimal Quantidade
        {
            get
            {
                return te;
            }
            set
            {
                te = value;
            }
        }
        private decimal te = 0;
        public string Localizacao
        {
            get;
            set;
        } = string.Empty;

        public clsOrdem_Producao_Alocacao_Conferencia(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Producao_Alocacao_Conferencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Producao_Alocacao_Conferencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        private void Salvar()
        {

        }

        /// <summary>
        /// Nothing is validated here: an empty allocation ID or a zero quantity is passed on as
        /// given to the procedure.
        /// </summary>
        public void Inserir()
        {

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Conferencia_Inserir");
            // The return parameter brings back the new entry's key, which is copied into ID after
            // execution.
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The string key is bound as an Int parameter, so an empty or non-numeric key reaches
            // the database layer as given.
            objStored_Procedure.Adicionar_Parametro("@pomhp_prhy_id", SqlDbType.Int, myPomhp_prhy_id);
            // The current session's ID is stored with the entry.
            objStored_Procedure.Adicionar_Parametro("@pomhp_sessa_id", SqlDbType.Int, mySessao.ID);
            objStored_Procedure.Adicionar_Parametro("@pomhp_qtde", SqlDbType.Decimal, Quantidade);
            objStored_Procedure.Adicionar_Parametro("@pomhp_localizacao", SqlDbType.VarChar, Localizacao);

            try
            {
                // ID and myCarregado change only if execution succeeds. On an exception both keep
                // their earlier values.
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {

            // An ID of only whitespace counts as missing, so the exception is raised before any
            // database call is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsOrdem_Producao_Alocacao_Conferencia_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, eTipo_Retorno_SP.eDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is read. An empty result leaves every field
            // unchanged, and the method then returns false.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed on the next line, because the
            // result cannot be taken from it afterwards.
            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads the entry's columns and its allocation key; the cached allocation is cleared, so
        /// Ordem_Producao_Alocacao loads the linked allocation on demand.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pomhp_id"].ToString();
            Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pomhp_data"]);
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["pomhp_qtde"]);
            Localizacao = dsQry.Tables[0].Rows[0]["pomhp_localizacao"].ToString();
            // The allocation key comes from the row itself, so a load replaces any allocation that
            // was assigned before Carregar.
            myPomhp_prhy_id = dsQry.Tables[0].Rows[0]["pomhp_prhy_id"].ToString();
            myOrdem_Producao_Alocacao = null;
        }
    }
}
