/*
 * Holds one dated Valor linked to a clsEquipamento key, along with who created and who deleted it.
 * Carregar fills the fields and keys from a stored procedure and clears the cached objects. The
 * Equipamento, Sessao_Criacao and Sessao_Exclusao getters then load those objects on first read,
 * using the open connection or a short-lived one of their own. Inserir creates the row and stores
 * the returned ID; Excluir passes ID and the current session to a deletion procedure.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEquipamento_Taxa_Hora : ClasseBase
    {
        #region PROPRIEDADES
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Key of the linked clsEquipamento; empty means no link, and Inserir refuses to run while
        /// it is blank.
        /// </summary>
        private string myEqptx_ouqu_fkey = string.Empty;

        private clsEquipamento myEquipamento;
        public clsEquipamento Equipamento
        {
            get
            {
                // A whitespace-only key counts as no link here, since the check is
                // IsNullOrWhiteSpace and not a comparison with string.Empty.
                if (myEquipamento == null && !myEqptx_ouqu_fkey.IsNullOrWhiteSpace())
                {
                    // Reuses the open connection if there is one; otherwise the child opens its
                    // own from the connection string and closes it after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao);
                        myEquipamento.ID = myEqptx_ouqu_fkey;
                        // The Carregar result is ignored: a key with no matching row still caches
                        // a clsEquipamento that has only its ID.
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
            set
            {
                myEquipamento = value;
                if (value != null)
                {
                    // Copies the object's ID at assignment time; later changes to that object's ID
                    // do not reach this key, and no check requires the ID to be non-blank.
                    myEqptx_ouqu_fkey = myEquipamento.ID;
                }
                else
                {
                    myEqptx_ouqu_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue marks "not set"; Inserir sends both dates as they are.
        /// </summary>
        public DateTime Vigencia_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Vigencia_Fim { get; set; } = DateTime.MinValue;
        public bool Excluido { get; private set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// Filled only by Carregar; Inserir leaves it at MinValue even after the row exists.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        private string myEqptx_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Builds the clsSessao from myUsuario, and treats the key as missing only when it
                // is exactly empty.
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
                    myEqptx_criacao_sessa_id = string.Empty;
                }
            }
        }
        /// <summary>
        /// Stays MinValue when eqptx_exclusao_data is NULL.
        /// </summary>
        public DateTime Data_Exclusao { get; private set; } = DateTime.MinValue;

        private string myEqptx_exclusao_sessa_id = string.Empty;
        private clsSessao mySessao_Exclusao;
        public clsSessao Sessao_Exclusao
        {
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
                    myEqptx_exclusao_sessa_id = string.Empty;
                }
            }
        }
        #endregion

        #region CONTRUTORES
        public clsEquipamento_Taxa_Hora(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEquipamento_Taxa_Hora(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEquipamento_Taxa_Hora(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region METODOS PUBLICOS
        /// <summary>
        /// Follows the same flow as clsEquipamento.Carregar: a blank ID throws, the first row of
        /// the first table is copied when present, and the return value says whether any row came
        /// back. Here ID is sent with SqlDbType.Int.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Data_Set);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool existeEquipamento = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return existeEquipamento;
        }
        #endregion

        #region METODOS PRIVADOS
        /// <summary>
        /// Only eqptx_exclusao_data is checked for NULL. The vigencia dates, eqptx_valor,
        /// eqptx_criacao_data and eqptx_excluido go straight through Convert, so a NULL in any of
        /// them throws InvalidCastException. Keys that are NULL become empty strings, which the
        /// getters read as no link.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["eqptx_id"].ToString();

            myEqptx_ouqu_fkey = dsQry.Tables[0].Rows[0]["eqptx_ouqu_fkey"].ToString();
            // Dropping the cache makes the next Equipamento read load the object for the new key;
            // the two session caches are reset the same way below.
            myEquipamento = null;

            Excluido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["eqptx_excluido"]);
            Vigencia_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_vigencia_inicio"]);
            Vigencia_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_vigencia_fim"]);
            Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["eqptx_valor"]);

            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_criacao_data"]);
            myEqptx_criacao_sessa_id = dsQry.Tables[0].Rows[0]["eqptx_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;

            Data_Exclusao = dsQry.Tables[0].Rows[0]["eqptx_exclusao_data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["eqptx_exclusao_data"]);
            myEqptx_exclusao_sessa_id = dsQry.Tables[0].Rows[0]["eqptx_exclusao_sessa_id"].ToString();
            mySessao_Exclusao = null;
        }

        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myEqptx_ouqu_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Equipamento"));
            }

            var objSP = new Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@eqptx_ouqu_fkey", SqlDbType.Char, myEqptx_ouqu_fkey, false);
            objSP.Adicionar_Parametro("@eqptx_vigencia_inicio", SqlDbType.DateTime, Vigencia_Inicio, false);
            objSP.Adicionar_Parametro("@eqptx_vigencia_fim", SqlDbType.DateTime, Vigencia_Fim, false);
            objSP.Adicionar_Parametro("@eqptx_valor", SqlDbType.Decimal, Valor, false);
            objSP.Adicionar_Parametro("@eqptx_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID is assigned only after the procedure succeeds. Nothing checks that ID was
                // blank beforehand, so calling Inserir on a loaded object adds a second row and ID
                // switches to its key.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// A blank ID throws before any call. Excluido, Data_Exclusao and Sessao_Exclusao on this
        /// object keep their loaded values until Carregar runs again.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsEquipamento_Taxa_Hora_Excluir");
            objSP.Adicionar_Parametro("@eqptx_id", SqlDbType.Int, ID, false);
            // The deleting session recorded is the one this object was built with, not
            // Sessao_Exclusao.
            objSP.Adicionar_Parametro("@eqptx_exclusao_sessa_id", SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }
        #endregion
    }
}
