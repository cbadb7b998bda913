/*
 * Represents a vehicle loaded from the database by its ID, exposing its code, name, plate, plate
 * state and notes as plain read/write properties. Carregar runs a lookup procedure, and when a row
 * exists _Carregar_Campos copies its columns into the backing fields and remembers the linked
 * employee key. The employee object is created only on the first read of Funcionario. The static
 * Pegar_Veiculo_Por_Usuario finds the vehicle tied to the session's user and returns it fully
 * loaded, or null.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsVeiculo : ClasseBase
    {
        #region Propriedades Públicas
        /// <summary>
        /// ID do Veiculo, no banco de dados
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Código do Veiculo
        /// </summary>
        public string Codigo
        {
            get
            {
                return myCodigo;
            }
            set
            {
                myCodigo = value;
            }
        }

        /// <summary>
        /// Nome do Veiculo
        /// </summary>
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }

        /// <summary>
        /// Placa do Veiculo
        /// </summary>
        public string Placa
        {
            get
            {
                return myPlaca;
            }
            set
            {
                myPlaca = value;
            }
        }

        /// <summary>
        /// Placa UF do Veiculo
        /// </summary>
        public string Placa_UF
        {
            get
            {
                return myPlaca_UF;
            }
            set
            {
                myPlaca_UF = value;
            }
        }

        /// <summary>
        /// Observações do Veiculo
        /// </summary>
        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }
        public clsFuncionario Funcionario
        {
            get
            {
                // The employee is loaded once, and only when an employee key is present. The check
                // compares against an empty string only, so a key made of spaces still triggers a
                // load. An open connection is shared; otherwise the employee uses its own
                // connection, closed right after loading.
                if (myFuncionario == null && myVeic_empl_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao);
                        myFuncionario.ID = myVeic_empl_fkey;
                        myFuncionario.Carregar();
                    }
                    else
                    {
                        myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myFuncionario.ID = myVeic_empl_fkey;
                        myFuncionario.Carregar();
                        myFuncionario.Conexao.Fechar();
                    }
                }
                return myFuncionario;
            }
            set
            {
                myFuncionario = value;
                // Only a non-null value updates the key. Assigning null clears the cached object
                // but keeps the key, so the next read loads that same employee again.
                if (myFuncionario != null) myVeic_empl_fkey = myFuncionario.ID;
            }
        }
        #endregion

        #region Variáveis Privadas
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        private string myPlaca = string.Empty;
        private string myPlaca_UF = string.Empty;
        private string myObservacoes = string.Empty;

        private string myVeic_empl_fkey = string.Empty;
        private clsFuncionario myFuncionario = null;
        #endregion


        /// <summary>
        /// Constutor da classe
        /// </summary>
        public clsVeiculo(clsSessao objSessao): base(objSessao)
        {
        }
        public clsVeiculo(clsSessao objSessao, string sString_Conexao) : base(objSessao,sString_Conexao)
        {
        }
        public clsVeiculo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao,objConexao)

        {
        }

        public void Salvar()
        {
        }

        /// <summary>
        /// Atualiza os campos com o ID Informado.
        /// </summary>
        public bool Carregar()
        {

            // Trim makes a whitespace-only ID count as missing, so the method throws before
            // querying.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsVeiculo_Carregar_ID");

            // The ID is passed as a Char parameter, unlike the Int keys used by the voucher
            // classes.
            objStored_Procedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // The method returns true only if a row came back; otherwise the fields keep their
            // previous values.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega os campos para o objeto
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["veic_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["veic_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["veic_desc"].ToString();
            myPlaca = dsQry.Tables[0].Rows[0]["veic_chapa"].ToString();
            myPlaca_UF = dsQry.Tables[0].Rows[0]["veic_uf"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["veic_memo"].ToString();
            // The cached employee is dropped before the new key is stored, so Funcionario reloads
            // for this vehicle.
            myFuncionario = null;
            myVeic_empl_fkey = dsQry.Tables[0].Rows[0]["veic_empl_fkey"].ToString();
        }

        /// <summary>
        /// Pega o último veículo utilizado pelo usuário.
        /// </summary>
        public static clsVeiculo Pegar_Veiculo_Por_Usuario(CALTARIX.ConexaoSqlClient objConexao, clsSessao objSessao)
        {
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsVeiculo_Pegar_Veiculo_Por_Usuario");
            // This needs a session whose Usuario is set; the user's ID is the only input.
            objStored_Procedure.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, objSessao.Usuario.ID);

            // Unlike Carregar, errors here are not passed through Traduzir_Erro and reach the
            // caller as thrown.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The vehicle is built with a null session and the caller's connection, then
                // loaded again by its key through a second procedure call. Anything it lazily
                // loads later, such as Funcionario, gets that null session.
                clsVeiculo objRetorno = new clsVeiculo(null, objConexao);
                objRetorno.ID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["veic_pkey"].ToString();
                objRetorno.Carregar();

                return objRetorno;
            }

            // No row for the user means no vehicle, returned as null rather than as an empty
            // object.
            return null;
        }
    }
}
