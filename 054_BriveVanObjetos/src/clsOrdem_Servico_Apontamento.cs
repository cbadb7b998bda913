/*
 * Persists one time entry against a service order: order and employee keys, a date, hours, a unit
 * value and a note. Salvar inserts when ID is empty and takes the new key from the procedure's
 * return value, otherwise it updates the row with that ID. Carregar reads a row by ID and
 * _Carregar_Campos copies its first row into the fields. Ordem_Servico and Funcionario load their
 * related objects lazily from the stored keys.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOrdem_Servico_Apontamento : ClasseBase
    {

        #region Campos
        private string myID = string.Empty;
        /// <summary>
        /// Order key as text; Salvar parses it with Guid.Parse, so it must hold a valid Guid before
        /// saving.
        /// </summary>
        private string myOser_fkey = string.Empty;

        private clsOrdem_Servico myOrdem_Servico = null;
        private string myEmpl_fkey = string.Empty;
        /// <summary>
        /// Employee cache, filled on the first read of Funcionario while a key is known.
        /// </summary>
        private clsFuncionario myFuncionario = null;
        private DateTime myDate = DateTime.MinValue;
        private double myHora = 0;
        private double myValor_Unitario = 0;
        private string myObservacao = string.Empty;
        #endregion

        #region Propriedades

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // An open connection is shared with the loaded order; otherwise the order gets its
                // own connection from the connection string, closed right after Carregar.
                if(myOrdem_Servico == null && myOser_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myOser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myOser_fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }
                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                if (myOrdem_Servico != null) myOser_fkey = myOrdem_Servico.Pkey;
            }
        }

        private string Oser_fkey
        {
            get { return myOser_fkey; }
            set { myOser_fkey = value; }
        }

        public clsFuncionario Funcionario
        {
            get
            {
                if (myFuncionario == null && myEmpl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myEmpl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myEmpl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                // Assigning null clears the employee key, so later reads return null instead of
                // reloading.
                myEmpl_fkey = myFuncionario != null ? myFuncionario.ID : string.Empty;
            }
        }

        private string Empl_fkey
        {
            get { return myEmpl_fkey; }
            set { myEmpl_fkey = value; }
        }

        public DateTime Date
        {
            get { return myDate; }
            set { myDate = value; }
        }

        public double Hora
        {
            get { return myHora; }
            set { myHora = value; }
        }

        public double Valor_Unitario
        {
            get { return myValor_Unitario; }
            set { myValor_Unitario = value; }
        }

        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }

        #endregion

        #region Construtoras
        public clsOrdem_Servico_Apontamento(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsOrdem_Servico_Apontamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsOrdem_Servico_Apontamento(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Procedimentos
        public void Salvar()
        {
            EVRANO.Stored_Procedure objStored;

            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored = new EVRANO.Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Apontamento_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            }
            else
            {
                objStored = new EVRANO.Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Apontamento_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@osap_pkey", SqlDbType.Char, myID, false);
            }

            objStored.Adicionar_Parametro("@osap_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOser_fkey), false);
            objStored.Adicionar_Parametro("@osap_empl_fkey", SqlDbType.Char, myEmpl_fkey, false);
            objStored.Adicionar_Parametro("@osap_date", SqlDbType.DateTime, myDate, false);
            // Hours and unit value are held as double but sent as Decimal.
            objStored.Adicionar_Parametro("@osap_horas", SqlDbType.Decimal, myHora, false);
            objStored.Adicionar_Parametro("@osap_unitario", SqlDbType.Decimal, myValor_Unitario, false);
            objStored.Adicionar_Parametro("@osap_memo", SqlDbType.VarChar, myObservacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch(Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // Checked again after the call so only the insert path takes the returned key and sets
            // the loaded flag; an update leaves both as they were.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
                
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["osap_pkey"].ToString();
            Oser_fkey = dsQry.Tables[0].Rows[0]["osap_oser_fkey"].ToString();
            myEmpl_fkey = dsQry.Tables[0].Rows[0]["osap_empl_fkey"].ToString();
            // Convert throws on DBNull, so osap_date, osap_horas and osap_unitario must be filled
            // in the row.
            myDate = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["osap_date"]);
            myHora = Convert.ToDouble(dsQry.Tables[0].Rows[0]["osap_horas"]);
            myValor_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["osap_unitario"]);
            myObservacao = dsQry.Tables[0].Rows[0]["osap_memo"].ToString();
            
        }

        /// <summary>
        /// Requires a non-blank ID and returns whether a row matched; with no match the fields keep
        /// their values, and the DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure objStored = new EVRANO.Stored_Procedure("sp_EVRANO_clsOrdem_Servico_Apontamento_Carregar_ID");
            // The ID goes as Char, the same type the update path of Salvar uses.
            objStored.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            var iCount = objStored.Retorno_DataSet.Tables[0].Rows.Count;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return iCount > 0;
        }

        #endregion

    }
}
