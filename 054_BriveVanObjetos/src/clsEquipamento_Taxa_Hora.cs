/*
 * Holds one hourly rate of an equipment item for a validity period and moves it to and from the
 * database through stored procedures. Inserir creates the row, stamping the current session as
 * creator and taking the new key back into ID. Carregar reads a row by ID, and _Carregar_Campos
 * fills every property, including the read-only flags and dates. Excluir marks the row deleted
 * under the current session. The equipment and the sessions that created and deleted the row are
 * kept as key strings, loaded into objects only on first read of their properties, and then cached
 * until the next load.
 */
using System;
using System.Data;
using EVRANOLib;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Dados da Taxa-Hora de um equipamento
    /// </summary>
    public class clsEquipamento_Taxa_Hora : ClasseBase
    {
        /// <summary>
        /// Equipamento ao qual esta taxa-hora pertence
        /// </summary>
        public clsEquipamento Equipamento
        {
            // The first read with a non-empty equipment key loads and caches the equipment; a
            // cached object or a blank key returns without a query.
            get
            {
                if (myEquipamento == null && myEqptx_ouqu_fkey.IsNullOrWhiteSpace() == false)
                {
                    // Reuses the shared connection when it is open; otherwise the equipment gets
                    // its own connection from the connection string, and that connection is closed
                    // right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao);
                        myEquipamento.ID = myEqptx_ouqu_fkey;
                        myEquipamento.Carregar();
                    }
                    else
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                        myEquipamento.ID = myEqptx_ouqu_fkey;
                        myEquipamento.Carregar();
                        myEquipamento.Conexao.Fechar();
                    }
                }
                return myEquipamento;
            }
            // Assigning equipment sets the key that Inserir requires; null blanks it so Inserir
            // refuses to run.
            set
            {
                myEquipamento = value;
                if (value != null)
                {
                    myEqptx_ouqu_fkey = myEquipamento.ID;
                }
                else
                {
                    myEqptx_ouqu_fkey = String.Empty;
                }
            }
        }
        /// <summary>
        /// Sessão que criou este registro
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            // Lazy-loads the creating session from its key in the same way, building clsSessao
            // with myUsuario and either the shared connection or a private one closed after
            // loading.
            get
            {
                if (mySessao_Criacao == null && myEqptx_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myEqptx_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myEqptx_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                {
                    myEqptx_criacao_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myEqptx_criacao_sessa_id = String.Empty;
                }
            }
        }
        /// <summary>
        /// Sessão que excluiu este registro
        /// </summary>
        public clsSessao Sessao_Exclusao
        {
            // Same lazy load for the deleting session. When its key is empty, as after loading a
            // NULL column, this returns null without a query.
            get
            {
                if (mySessao_Exclusao == null && myEqptx_exclusao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Exclusao = new clsSessao(myUsuario, myConexao);
                        mySessao_Exclusao.ID = myEqptx_exclusao_sessa_id;
                        mySessao_Exclusao.Carregar();
                    }
                    else
                    {
                        mySessao_Exclusao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Exclusao.ID = myEqptx_exclusao_sessa_id;
                        mySessao_Exclusao.Carregar();
                        mySessao_Exclusao.Conexao.Fechar();
                    }
                }
                return mySessao_Exclusao;
            }
            set
            {
                mySessao_Exclusao = value;
                if (value != null)
                {
                    myEqptx_exclusao_sessa_id = mySessao_Exclusao.ID;
                }
                else
                {
                    myEqptx_exclusao_sessa_id = String.Empty;
                }
            }
        }

        /// <summary>
        /// ID da taxa-hora
        /// </summary>
        public string ID {get;set;} = string.Empty;
        /// <summary>
        /// Equipment key, sent as a Char parameter on insert.
        /// </summary>
        private string myEqptx_ouqu_fkey = string.Empty;
        private clsEquipamento myEquipamento = null;
        /// <summary>
        /// Indica se a taxa-hora foi exlcuída
        /// </summary>
        public bool Excluido {get;private set;} = false;
        /// <summary>
        /// Período de vigência de uma taxa hora
        /// </summary>
        public DateTime Vigencia_Inicio {get;set;} = DateTime.MinValue;
        /// <summary>
        /// Fim do período de vigência de uma taxa hora
        /// </summary>
        public DateTime Vigencia_Fim {get;set;} = DateTime.MinValue;
        /// <summary>
        /// Valor da taxa dentro do periodo de vigência
        /// </summary>
        public double Valor {get;set;} = 0.00;
        /// <summary>
        /// Data de criação desso registro
        /// </summary>
        public DateTime Data_Criacao {get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Creating-session key, filled only by _Carregar_Campos or the Sessao_Criacao setter;
        /// Inserir sends the current session's ID instead of this value.
        /// </summary>
        private string myEqptx_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Data de exclusão desse registro
        /// </summary>
        public DateTime Data_Exclusao {get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Deleting-session key; empty until a loaded row carries one or the setter assigns it.
        /// </summary>
        private string myEqptx_exclusao_sessa_id = string.Empty;
        private clsSessao mySessao_Exclusao = null;

        public clsEquipamento_Taxa_Hora(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsEquipamento_Taxa_Hora(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsEquipamento_Taxa_Hora(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Busca os dados do itens na atmosfera
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
            // With no row the properties keep their values and false is returned; the dataset is
            // disposed after its values are copied.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bolRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bolRetorno;
        }
        /// <summary>
        /// Reads only the first row and overwrites every property. It clears the three cached
        /// objects so their getters reload from the keys just read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            
            ID = dsQry.Tables[0].Rows[0]["eqptx_id"].ToString();
            myEqptx_ouqu_fkey = dsQry.Tables[0].Rows[0]["eqptx_ouqu_fkey"].ToString();
            myEquipamento = null;
            // Every Convert call below throws on DBNull, except the exclusion date, which reads a
            // NULL (a record that was never deleted) as DateTime.MinValue.
            Excluido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["eqptx_excluido"]);
            Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_vigencia_inicio"]);
            Vigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_vigencia_fim"]);
            Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["eqptx_valor"]);

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_criacao_data"]);
            myEqptx_criacao_sessa_id = dsQry.Tables[0].Rows[0]["eqptx_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            Data_Exclusao = dsQry.Tables[0].Rows[0]["eqptx_exclusao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_exclusao_data"]);
            myEqptx_exclusao_sessa_id = dsQry.Tables[0].Rows[0]["eqptx_exclusao_sessa_id"].ToString();
            mySessao_Exclusao = null;
        }

        private void Salvar()
        {

        }
        /// <summary>
        /// Inserir uma nova taxa-hora
        /// </summary>
        public void Inserir()
        {
            // Only the equipment key is checked; the validity dates and Valor are sent as they
            // stand.
            if (string.IsNullOrWhiteSpace(myEqptx_ouqu_fkey) == true)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Equipamento"));
            }
            
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Inserir");
            // The procedure's return value holds the new key, copied into ID after a successful
            // call.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@eqptx_ouqu_fkey", SqlDbType.Char, myEqptx_ouqu_fkey, false);
            objSP.Adicionar_Parametro("@eqptx_vigencia_inicio", SqlDbType.DateTime, Vigencia_Inicio, false);
            objSP.Adicionar_Parametro("@eqptx_vigencia_fim", SqlDbType.DateTime, Vigencia_Fim, false);
            // Valor is a double here but goes to the database as a Decimal parameter.
            objSP.Adicionar_Parametro("@eqptx_valor", SqlDbType.Decimal, Valor, false);
            // The creator is the session this object was built with, not Sessao_Criacao.
            // Data_Criacao and the creation-session fields stay unset locally until Carregar reads
            // the row back.
            objSP.Adicionar_Parametro("@eqptx_criacao_sessa_id", SqlDbType.Int, this.mySessao.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                // myCarregado is set only when the call succeeds; a failure leaves ID unchanged
                // and is rethrown through Erros.Traduzir_Erro.
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Apaga este item da atmosfera
        /// </summary>
        public void Excluir()
        {
            // Needs an ID that was loaded, inserted or assigned.
            if (string.IsNullOrWhiteSpace(ID) == true)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Excluir");
            objSP.Adicionar_Parametro("@eqptx_id", SqlDbType.Int, ID, false);
            // The deleting session is the one this object was built with. Excluido, Data_Exclusao
            // and Sessao_Exclusao are not changed here; only Carregar reads them back.
            objSP.Adicionar_Parametro("@eqptx_exclusao_sessa_id", SqlDbType.Int, this.mySessao.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

    }
}
