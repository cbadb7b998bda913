/*
 * Represents one interaction logged on an occurrence and saves and deletes it through stored
 * procedures on the inherited connection. The occurrence, the agent employee and the client
 * contact are each kept as a key string and a cached object, which is loaded on first read the
 * same way as in clsCALTARIX_Admin_Ocorrencia. Salvar inserts or updates from the cached objects
 * and records either a client or an agent as author, never both. Alterar_GUT in the occurrence
 * class builds and saves one of these records on its shared connection.
 */
using EVRANO;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Ocorrencia_Interacao : ClasseBase
    {
        public string ID { get; set; } = String.Empty;

        private string myCocit_cocrr_id = String.Empty;
        private clsCALTARIX_Admin_Ocorrencia myOcorrencia = null;
        public clsCALTARIX_Admin_Ocorrencia Ocorrencia
        {
            get
            {
                // Emptiness is tested with != String.Empty, which works because the setters turn a
                // null ID into an empty string.
                if (myOcorrencia == null && myCocit_cocrr_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Loading the occurrence runs its full Carregar, including its observers
                        // and retroactive contract data.
                        myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao);
                        myOcorrencia.ID = myCocit_cocrr_id;
                        myOcorrencia.Carregar();
                    }
                    else
                    {
                        myOcorrencia = new clsCALTARIX_Admin_Ocorrencia(mySessao, myConexao.String_Conexao);
                        myOcorrencia.ID = myCocit_cocrr_id;
                        myOcorrencia.Carregar();
                        myOcorrencia.Conexao.Fechar();
                    }
                }
                return myOcorrencia;
            }
            set
            {
                myOcorrencia = value;
                // The ?? string.Empty keeps the key non-null, so the getter check above stays
                // valid after assigning null.
                myCocit_cocrr_id = myOcorrencia?.ID ?? string.Empty;
            }
        }

        private string myCocit_agente_empl_fkey = String.Empty;
        private clsFuncionario myAgente = null;
        public clsFuncionario Agente
        {
            get
            {
                // Loads the agent employee on first read, on the shared connection if it is open,
                // or else on a temporary one that is then closed.
                if (myAgente == null && myCocit_agente_empl_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAgente = new clsFuncionario(mySessao, myConexao);
                        myAgente.ID = myCocit_agente_empl_fkey;
                        myAgente.Carregar();
                    }
                    else
                    {
                        myAgente = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myAgente.ID = myCocit_agente_empl_fkey;
                        myAgente.Carregar();
                        myAgente.Conexao.Fechar();
                    }
                }
                return myAgente;
            }
            set
            {
                myAgente = value;
                myCocit_agente_empl_fkey = myAgente?.ID ?? string.Empty;
            }
        }

        private string myCocit_usuario_cont_id = String.Empty;
        private clsContato myUsuario_Cliente = null;
        public clsContato Usuario_Cliente
        {
            get
            {
                // Loads the client contact on first read, using the same connection choice as
                // Agente.
                if (myUsuario_Cliente == null && myCocit_usuario_cont_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Cliente = new clsContato(mySessao, myConexao);
                        myUsuario_Cliente.ID = myCocit_usuario_cont_id;
                        myUsuario_Cliente.Carregar();
                    }
                    else
                    {
                        myUsuario_Cliente = new clsContato(mySessao, myConexao.String_Conexao);
                        myUsuario_Cliente.ID = myCocit_usuario_cont_id;
                        myUsuario_Cliente.Carregar();
                        myUsuario_Cliente.Conexao.Fechar();
                    }
                }
                return myUsuario_Cliente;
            }
            set
            {
                myUsuario_Cliente = value;
                myCocit_usuario_cont_id = myUsuario_Cliente?.ID ?? string.Empty;
            }
        }

        private DateTime myData = DateTime.MinValue;
        public DateTime Data
        {
            get
            {
                return myData;
            }
            set
            {
                myData = value;
            }
        }

        private string myDescricao = String.Empty;
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        /// <summary>
        /// Sent as Decimal on save.
        /// </summary>
        public double Horas_Tarifadas { get; set; } = 0.0;

        /// <summary>
        /// Sent as Money on save.
        /// </summary>
        public double Despesa_Tarifada { get; set; } = 0.0;

        /// <summary>
        /// DateTime.MinValue means no end time, and Salvar sends NULL for it.
        /// </summary>
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;

        public bool Lancamento_Automatico { get; set; } = false;

        public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCALTARIX_Admin_Ocorrencia_Interacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public bool Carregar()
        {
            return true;
        }

        /// <summary>
        /// Inserts when ID is blank and updates otherwise. On insert, the procedure's return value
        /// becomes ID, so a later Salvar or Excluir targets the new row.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure clsStoredProcedure;
            if (String.IsNullOrWhiteSpace(ID))
            {
                clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Salvar_Inserir");
                clsStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Salvar_Atualizar");
                clsStoredProcedure.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID);
            }

            // Reads the cached occurrence field directly, so Ocorrencia must be assigned or read
            // before saving.
            clsStoredProcedure.Adicionar_Parametro("@cocit_cocrr_id", SqlDbType.Int, myOcorrencia.ID);
            clsStoredProcedure.Adicionar_Parametro("@cocit_data", SqlDbType.DateTime, myData);
            // A client author takes precedence: the agent column is then sent as NULL even if
            // Agente is set, and the client ID is trimmed. With no client, Agente must be set
            // because its ID is read.
            if (myUsuario_Cliente != null)
            {
                clsStoredProcedure.Adicionar_Parametro("@cocit_usuario_cont_id", SqlDbType.Int, myUsuario_Cliente.ID.Trim());
                clsStoredProcedure.Adicionar_Parametro("@cocit_agente_empl_fkey", SqlDbType.Char, DBNull.Value);
            }
            else
            {
                clsStoredProcedure.Adicionar_Parametro("@cocit_usuario_cont_id", SqlDbType.Char, DBNull.Value);
                clsStoredProcedure.Adicionar_Parametro("@cocit_agente_empl_fkey", SqlDbType.Char, myAgente.ID);
            }
            clsStoredProcedure.Adicionar_Parametro("@cocit_descricao", SqlDbType.VarChar, myDescricao);
            clsStoredProcedure.Adicionar_Parametro("@cocit_horas_tarifadas", SqlDbType.Decimal, Horas_Tarifadas);
            // Turns the MinValue sentinel into a database NULL.
            if (Data_Fim != DateTime.MinValue)
                clsStoredProcedure.Adicionar_Parametro("@cocit_data_fim", SqlDbType.DateTime, Data_Fim);
            else
                clsStoredProcedure.Adicionar_Parametro("@cocit_data_fim", SqlDbType.DateTime, DBNull.Value);
            clsStoredProcedure.Adicionar_Parametro("@cocit_lancamento_automatico", SqlDbType.Bit, Lancamento_Automatico);
            clsStoredProcedure.Adicionar_Parametro("@cocit_despesa_tarifada", SqlDbType.Money, Despesa_Tarifada);
            
            try
            {
                myConexao.Executar_Stored_Procedure(clsStoredProcedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // Only the insert path still has a blank ID here, so this step captures the new key.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = clsStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID and translates procedure errors. The object's fields are left as they
        /// were.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Excluir");
                clsStoredProcedure.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID);

                try
                {
                    myConexao.Executar_Stored_Procedure(clsStoredProcedure);
                }
                catch (Exception e)
                {
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
                }
            }
        }

        /// <summary>
        /// Needs a saved interaction, so call it after Salvar has set ID. Errors from its procedure
        /// are not translated.
        /// </summary>
        public void Registrar_Dados_Contrato()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure clsStoredProcedure = new Stored_Procedure("sp_ADMIN_clsCALTARIX_Admin_Ocorrencia_Interacao_Registrar_Dados_Contrato");
                clsStoredProcedure.Adicionar_Parametro("@cocit_id", SqlDbType.Int, ID);

                myConexao.Executar_Stored_Procedure(clsStoredProcedure);
            }
        }
    }
}
