/*
 * Represents one step of a manufacturing route: which operation runs, at what sequence and
 * priority, on which equipment, with its setup, production and idle times and fabrication notes.
 * The route, operation and equipment are held as keys and loaded into objects on first access,
 * reusing this object's connection when it is open. Salvar inserts when ID is empty and updates
 * otherwise, then adopts the generated key. Carregar fills every field from one row and clears the
 * cached objects, and Excluir deletes by ID. The operation is reached through
 * clsOperacao_Fabril.Carregar using the integer operation key.
 */
using System;
using System.Data;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.FormatacaoTexto;

using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsRota_Fabricacao_Item : ClasseBase
    {
        #region Atributos
        private String myRotfi_rotaf_id = String.Empty;
        private clsRota_Fabricacao myRota_Fabricacao = null;
        /// <summary>
        /// Int32.MinValue means no operation. The Operacao_Fabril getter and setter use it as the
        /// empty marker, where the other keys use an empty string.
        /// </summary>
        private Int32 myRotfi_oper_id = Int32.MinValue;
        private clsOperacao_Fabril myOperacao_Fabril = null;
        private Int32 mySequencia = 0;
        private Int32 mySequencia_Prioridade = 0;
        /// <summary>
        /// Equipment key, sent to the database as Char by Salvar.
        /// </summary>
        private String myRotfi_ouqu_fkey = String.Empty;
        private clsEquipamento myEquipamento = null;
        private String myOrientacoes_Fabricacao = String.Empty;
        private Boolean myIgnorar_Centro_Trabalho = false;
        #endregion
        #region Propriedades
        public Double Tempo_Setup { get; set; } = 0;
        public Double Tempo_Producao { get; set; } = 0;
        public Double Tempo_Ociosidade { get; set; } = 0;
        /// <summary>
        /// An empty ID means a new step: Salvar inserts, and Carregar and Excluir refuse to run.
        /// </summary>
        public String ID { get; set; } = String.Empty;
        public String Orientacoes_Fabricacao
        {
            get
            {
                return myOrientacoes_Fabricacao;
            }
            set
            {
                myOrientacoes_Fabricacao = value;
            }
        }
        public clsEquipamento Equipamento
        {
            get
            {
                #region Carregar
                // Loads once per key: a cached object or an empty key skips the query. An open
                // connection is shared; otherwise a separate connection from the connection string
                // is used for the load and closed afterwards.
                if (myEquipamento == null && myRotfi_ouqu_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao);
                        myEquipamento.ID = myRotfi_ouqu_fkey;
                        myEquipamento.Carregar();
                    }
                    else
                    {
                        myEquipamento = new clsEquipamento(mySessao, myConexao.String_Conexao);
                        myEquipamento.ID = myRotfi_ouqu_fkey;
                        myEquipamento.Carregar();
                        myEquipamento.Conexao.Fechar();
                    }

                }
                #endregion
                return myEquipamento;
            }
            set
            {
                myEquipamento = value;
                // Clearing the equipment resets the key to empty rather than null, so the getter
                // will not try to load it again.
                myRotfi_ouqu_fkey = myEquipamento?.ID ?? String.Empty;
            }
        }
        public Int32 Sequencia_Prioridade
        {
            get
            {
                return mySequencia_Prioridade;
            }
            set
            {
                mySequencia_Prioridade = value;
            }
        }
        public Int32 Sequencia
        {
            get
            {
                return mySequencia;
            }
            set
            {
                mySequencia = value;
            }
        }
        public clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                #region Carregar
                // Tests against Int32.MinValue, the empty marker for this integer key.
                if (myOperacao_Fabril == null && myRotfi_oper_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao);
                        myOperacao_Fabril.ID = myRotfi_oper_id;
                        myOperacao_Fabril.Carregar();
                    }
                    else
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);
                        myOperacao_Fabril.ID = myRotfi_oper_id;
                        myOperacao_Fabril.Carregar();
                        myOperacao_Fabril.Conexao.Fechar();
                    }

                }
                #endregion
                return myOperacao_Fabril;
            }
            set
            {
                myOperacao_Fabril = value;
                // The key is copied from the operation's ID when assigned. An operation whose ID
                // is still Int32.MinValue therefore leaves the step with no operation key.
                if (value != null)
                    myRotfi_oper_id = myOperacao_Fabril.ID;
                else
                    myRotfi_oper_id = Int32.MinValue;
            }
        }
        public clsRota_Fabricacao Rota_Fabricacao
        {
            get
            {
                #region Carregar
                if (myRota_Fabricacao == null && myRotfi_rotaf_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRota_Fabricacao = new clsRota_Fabricacao(mySessao, myConexao);
                        myRota_Fabricacao.ID = myRotfi_rotaf_id;
                        myRota_Fabricacao.Carregar();
                    }
                    else
                    {
                        myRota_Fabricacao = new clsRota_Fabricacao(mySessao, myConexao.String_Conexao);
                        myRota_Fabricacao.ID = myRotfi_rotaf_id;
                        myRota_Fabricacao.Carregar();
                        myRota_Fabricacao.Conexao.Fechar();
                    }

                }
                #endregion
                return myRota_Fabricacao;
            }
            set
            {
                myRota_Fabricacao = value;
                // Like the equipment, clearing the route stores an empty key so the getter stops
                // loading.
                myRotfi_rotaf_id = myRota_Fabricacao?.ID ?? String.Empty;
            }
        }
        public Boolean Ignorar_Centro_Trabalho
        {
            get => myIgnorar_Centro_Trabalho;
            set => myIgnorar_Centro_Trabalho = value;
        }
        #endregion
        #region Construtores
        public clsRota_Fabricacao_Item(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsRota_Fabricacao_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsRota_Fabricacao_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Métodos
        public void Salvar()
        {
            #region Preparar
            Stored_Procedure qrySalvar;
            // ID decides the path. Empty inserts under the route and returns a new key; filled
            // updates that row and also passes the session ID.
            if (String.IsNullOrWhiteSpace(ID))
            {
                qrySalvar = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Salvar_Inserir");
                qrySalvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The route key comes from the Rota_Fabricacao object, not from the stored key
                // field, so the route has to be assigned as an object before a new step is
                // inserted.
                qrySalvar.Adicionar_Parametro("@rotfi_rotaf_id", SqlDbType.Int, myRota_Fabricacao.ID);
            }
            else
            {
                qrySalvar = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Salvar_Atualizar");
                qrySalvar.Adicionar_Parametro("@rotfi_id", SqlDbType.Int, ID);
                qrySalvar.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            }
            // Both paths send the same step values, and an unset operation goes out as
            // Int32.MinValue.
            qrySalvar.Adicionar_Parametro("@rotfi_oper_id", SqlDbType.Int, myRotfi_oper_id);
            qrySalvar.Adicionar_Parametro("@rotfi_sequencia", SqlDbType.Int, mySequencia);
            qrySalvar.Adicionar_Parametro("@rotfi_sequencia_prioridade", SqlDbType.Int, mySequencia_Prioridade);
            qrySalvar.Adicionar_Parametro("@rotfi_ouqu_fkey", SqlDbType.Char, myRotfi_ouqu_fkey);
            qrySalvar.Adicionar_Parametro("@rotfi_tempo_producao", SqlDbType.Decimal, Tempo_Producao);
            qrySalvar.Adicionar_Parametro("@rotfi_tempo_setup", SqlDbType.Decimal, Tempo_Setup);
            qrySalvar.Adicionar_Parametro("@rotfi_tempo_ociosidade", SqlDbType.Decimal, Tempo_Ociosidade);
            qrySalvar.Adicionar_Parametro("@rotfi_orientacao_fabricacao", SqlDbType.VarChar, myOrientacoes_Fabricacao);
            // The boolean is sent as a Bit value.
            qrySalvar.Adicionar_Parametro("@rotfi_ignorar_centro_trabalho", SqlDbType.Bit, myIgnorar_Centro_Trabalho);
            #endregion
            try
            {
                myConexao.Executar_Stored_Procedure(qrySalvar);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            #region Pegando ID
            // Only an insert produces a key. After it, the step counts as loaded and later calls
            // to Salvar take the update path.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = qrySalvar.Retorno_Valor.ToString();
                myCarregado = true;
            }
            #endregion
        }
        public Boolean Carregar()
        {
            #region Verificações Iniciais
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion
            #region Preparar
            Stored_Procedure qryCarregar = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Carregar_ID");
            qryCarregar.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            #endregion
            try
            {
                myConexao.Carregar_Stored_Procedure(qryCarregar);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            #region Resultados
            // No row leaves every field untouched, and the method returns false.
            if (qryCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(qryCarregar.Retorno_DataSet);
            }
            #endregion
            #region Limpar
            // Counted before the DataSet is disposed, so the result still says whether the step
            // exists.
            Boolean bRetorno = qryCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            qryCarregar.Retorno_DataSet.Dispose();
            qryCarregar = null;
            #endregion
            return bRetorno;
        }
        public void Excluir()
        {
            #region Verificações Iniciais
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            #endregion
            #region Preparar
            // Deletes by ID only. This object's fields and ID are left as they were.
            Stored_Procedure qryExcluir = new Stored_Procedure("sp_clsRota_Fabricacao_Item_Excluir");
            qryExcluir.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            #endregion
            try
            {
                myConexao.Executar_Stored_Procedure(qryExcluir);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }
        #endregion
        #region Funções Auxiliares
        /// <summary>
        /// Copies the first row and clears every cached related object, so the next property read
        /// reloads it from the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            #region Atualizando Campos
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["rotfi_id"].ToString();
            myRotfi_rotaf_id = dsQry.Tables[0].Rows[0]["rotfi_rotaf_id"].ToString();
            myRota_Fabricacao = null;
            // Convert.ToInt32 throws on a DBNull operation key, so each loaded step needs an
            // operation.
            myRotfi_oper_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rotfi_oper_id"]);
            myOperacao_Fabril = null;
            // Sequence values pass through Convert.ToInt16. They have to lie between -32768 and
            // 32767, or an OverflowException is thrown, even though the fields are Int32.
            mySequencia = Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotfi_sequencia"]);
            mySequencia_Prioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotfi_sequencia_prioridade"]);
            myRotfi_ouqu_fkey = dsQry.Tables[0].Rows[0]["rotfi_ouqu_fkey"].ToString();
            myEquipamento = null;
            Tempo_Producao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rotfi_tempo_producao"]);
            Tempo_Setup = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rotfi_tempo_setup"]);
            Tempo_Ociosidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["rotfi_tempo_ociosidade"]);
            myOrientacoes_Fabricacao = dsQry.Tables[0].Rows[0]["rotfi_orientacao_fabricacao"].ToString();
            // Convert.ToBoolean takes the bit column value, and DBNull here would throw.
            myIgnorar_Centro_Trabalho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rotfi_ignorar_centro_trabalho"]);
            #endregion
        }
        #endregion
    }
}
