/*
 * Represents one validity period of a contract: a start date, optional end and next renewal dates,
 * and notes. Inserir creates the period for the contract key and takes back the generated ID.
 * Atualizar and Encerrar then change the period by that ID, and Carregar reads it back.
 * DateTime.MinValue stands for a missing date in both directions: a null column loads as MinValue,
 * and a MinValue renewal date is sent as a database null.
 */
using CALTARIX;
using System;
using System.Data;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Contrato_Vigencia", "ctrvg_id", false)]
    public class clsContrato_Vigencia : ClasseBaseV2<clsContrato_Vigencia>
    {
        #region " Campos(Privados) "

        private clsContrato myContrato;
        #endregion

        #region " Campos(Públicos) "

        /// <summary>
        /// Key of the owning contract, where int.MinValue means none. Contrato_ID exposes it
        /// read-only, so callers link a contract by assigning Contrato.
        /// </summary>
        private int myCtrvg_ctrto_id = int.MinValue;

        public int Contrato_ID => myCtrvg_ctrto_id;

        /// <summary>
        /// Holds int.MinValue until Inserir or Carregar sets it. Atualizar, Encerrar and Carregar
        /// throw while it holds that value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        [CALTARIX_CampometaDado("ctrvg_data_vigencia_inicio")]
        public DateTime Data_Vigencia_Inicio { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The private setter means only Encerrar and _Carregar_Campos change this date.
        /// </summary>
        [CALTARIX_CampometaDado("ctrvg_data_vigencia_encerramento")]
        public DateTime Data_Vigencia_Encerramento { get; private set; } = DateTime.MinValue;

        [CALTARIX_CampometaDado("ctrvg_data_proxima_renovacao")]
        public DateTime Data_Proxima_Renovacao { get; set; } = DateTime.MinValue;


        [CALTARIX_CampometaDado("ctrvg_observacoes")]
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region " Propriedades Auxiliares "
        /// <summary>
        /// Loads the contract on first read when a key is set, sharing an open connection or else
        /// opening its own from the connection string and closing it after the load. The setter
        /// copies the assigned contract's ID, or resets the key to int.MinValue on null, without
        /// loading anything.
        /// </summary>
        public clsContrato Contrato
        {
            get
            {
                if ((myContrato == null) && myCtrvg_ctrto_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContrato = new clsContrato(mySessao, myConexao);
                        myContrato.ID = myCtrvg_ctrto_id;
                        myContrato.Carregar();
                    }
                    else
                    {
                        myContrato = new clsContrato(mySessao, myConexao.String_Conexao);
                        myContrato.ID = myCtrvg_ctrto_id;
                        myContrato.Carregar();
                        myContrato.Conexao.Fechar();
                    }
                }
                return myContrato;
            }
            set
            {
                myContrato = value;
                if (value != null)
                {
                    myCtrvg_ctrto_id = myContrato.ID;
                }
                else
                {
                    myCtrvg_ctrto_id = int.MinValue;
                }
            }
        }

        #endregion

        #region " Métodos de criação "

        public clsContrato_Vigencia(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsContrato_Vigencia(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsContrato_Vigencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region " Métodos Públicos "

        private void Salvar()
        { }

        /// <summary>
        /// Requires a contract key. The new period is inserted with its start date, renewal date
        /// and notes; the end date is not sent. A renewal date still at DateTime.MinValue goes as
        /// DBNull, so leaving it unset stores a null. ID and the loaded flag are set only after the
        /// procedure succeeds.
        /// </summary>
        public void Inserir()
        {
            if (myCtrvg_ctrto_id == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Contrato"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@ctrvg_ctrto_id", SqlDbType.VarChar, myCtrvg_ctrto_id, false);
            objSP.Adicionar_Parametro("@ctrvg_data_vigencia_inicio", SqlDbType.DateTime, Data_Vigencia_Inicio, false);
            objSP.Adicionar_Parametro("@ctrvg_data_proxima_renovacao", SqlDbType.DateTime, Data_Proxima_Renovacao == DateTime.MinValue ? (object)DBNull.Value : Data_Proxima_Renovacao, false);
            objSP.Adicionar_Parametro("@ctrvg_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Rewrites the start date, renewal date and notes for ID, with the same MinValue-to-null
        /// rule for the renewal date. The contract link and the end date are not sent, so neither
        /// changes through this method.
        /// </summary>
        public void Atualizar()
        {
            if (ID == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@ctrvg_data_vigencia_inicio", SqlDbType.DateTime, Data_Vigencia_Inicio, false);
            objSP.Adicionar_Parametro("@ctrvg_data_proxima_renovacao", SqlDbType.DateTime, Data_Proxima_Renovacao == DateTime.MinValue ? (object)DBNull.Value : Data_Proxima_Renovacao, false);
            objSP.Adicionar_Parametro("@ctrvg_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Sends the given end date for ID and copies it into Data_Vigencia_Encerramento only after
        /// the call succeeds. On failure the property keeps its previous value and the translated
        /// error is thrown.
        /// </summary>
        public void Encerrar(DateTime dData_Vigencia_Encerramento)
        {
            if (ID == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Encerrar");
            objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@ctrvg_data_vigencia_encerramento", SqlDbType.DateTime, dData_Vigencia_Encerramento, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                Data_Vigencia_Encerramento = dData_Vigencia_Encerramento;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true and fills the fields when a row exists for ID, or false with the fields
        /// untouched when none does. The result set is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Vigencia_Carregar_ID");
            objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.QUERY);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool lRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return lRetorno;
        }



        #endregion

        #region " Métodos Privados "

        /// <summary>
        /// Fills the object from row 0. The end and renewal columns may be null and are then mapped
        /// to DateTime.MinValue, so a loaded period with no end date and a period never loaded both
        /// show MinValue for the end date. The cached contract is nulled after the key changes, so
        /// the next read reloads it.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrvg_id"]); ;
            Data_Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_inicio"]);

            if (!dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_encerramento"].Equals(DBNull.Value))
            {
                Data_Vigencia_Encerramento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_vigencia_encerramento"]);
            }
            else
            {
                Data_Vigencia_Encerramento = DateTime.MinValue;
            }

            if (!dsQry.Tables[0].Rows[0]["ctrvg_data_proxima_renovacao"].Equals(DBNull.Value))
            {
                Data_Proxima_Renovacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrvg_data_proxima_renovacao"]);
            }
            else
            {
                Data_Proxima_Renovacao = DateTime.MinValue;
            }

            Observacoes = dsQry.Tables[0].Rows[0]["ctrvg_observacoes"].ToString();
            myCtrvg_ctrto_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrvg_ctrto_id"]);
            myContrato = null;
        }
        #endregion
    }
}
