/*
 * Maps a service-event type to rows handled by stored procedures. Each type has a name and two
 * flags that say whether hours and travel are calculated. Values live in private fields behind
 * plain properties. Salvar inserts or updates depending on whether the ID is blank, Carregar
 * refreshes all four fields from the database, and Carregar_Todos lists every type as a DataTable.
 * Unlike the other type classes, the listing is an instance method on this object's own
 * connection, and a parameterless constructor passes a null session to ClasseBase.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Servico_Evento : ClasseBase
    {
        /// <summary>
        /// An empty ID marks an unsaved record.
        /// </summary>
        private string myID = string.Empty;
        private string myNome;
        /// <summary>
        /// Both flags default to false, so a new object saves with both calculations off unless
        /// they are set.
        /// </summary>
        private bool myCalcular_Horas = false;
        private bool myCalcular_Deslocamento = false;

        #region Propriedades

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public bool Calcular_Horas
        {
            get { return myCalcular_Horas; }
            set { myCalcular_Horas = value; }
        }

        public bool Calcular_Deslocamento
        {
            get { return myCalcular_Deslocamento; }
            set { myCalcular_Deslocamento = value; }
        }

        #endregion

        #region Construtores

        public clsTipo_Servico_Evento() : base(null) { }
        public clsTipo_Servico_Evento(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Servico_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Servico_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objStored;

            // A blank myID selects the insert procedure, whose generated key comes back in the
            // @chave return parameter.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored = new Stored_Procedure("sp_clsTipo_Evento_Servico_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsTipo_Evento_Servico_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@tpevs_id", SqlDbType.Int, myID);
            }

            objStored.Adicionar_Parametro("@tpevs_nome", SqlDbType.VarChar, myNome);
            // The flags are sent as Bit parameters, so true and false are stored as 1 and 0.
            objStored.Adicionar_Parametro("@tpevs_calcular_horas", SqlDbType.Bit, myCalcular_Horas);
            objStored.Adicionar_Parametro("@tpevs_calcular_deslocamento", SqlDbType.Bit, myCalcular_Deslocamento);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // myID is still blank after an insert, so the returned key is copied in and the object
            // is marked loaded; updates keep the current ID and leave myCarregado unchanged.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Evento_Servico_Carregar_ID");
            objStored.Adicionar_Parametro("@tpevs_id", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RS);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields change only when a row is found; with no row they keep their values and false
            // is returned.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["tpevs_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tpevs_nome"].ToString();
            // The direct casts need the flag columns to hold bit values; a DBNull in either column
            // throws InvalidCastException here, after myCarregado, myID and myNome have already
            // been set.
            myCalcular_Horas = (bool)dsQry.Tables[0].Rows[0]["tpevs_calcular_horas"];
            myCalcular_Deslocamento = (bool)dsQry.Tables[0].Rows[0]["tpevs_calcular_deslocamento"];
        }

        /// <summary>
        /// Returns only the first table of the result, after Fechar has been called on this
        /// object's connection.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsTipo_Evento_Servico_Carregar_Todos");

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.RS);
            myConexao.Fechar();

            return objStored.Retorno_DataSet.Tables[0];
        }

        #endregion
    }
}
