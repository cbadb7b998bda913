using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Saved grid layout for a component, identified by a GUID that the caller supplies.
    /// </summary>
    public class clsGrid_Layout : ClasseBase
    {
        private string myGrlay_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public bool Publico { get; set; } = false;

        public bool Padrao { get; private set; } = false;

        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public string Layout { get; set; } = string.Empty;

        public string Componente_ID { get; set; } = string.Empty;

        /// <summary>
        /// Read-only. Loaded lazily from the stored session key and null while that key is empty.
        /// An open connection is reused; otherwise a separate one is opened and closed after the
        /// load.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myGrlay_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Na própria conexão atual do objeto pois já está aberta.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myGrlay_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        //Na conexão padrão pois esta está fechada.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myGrlay_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }


        #region Métodos Públicos

        #region Construtores

        /// <summary>
        /// Cria um novo objeto na memória utilizando a conexão padrão do Objeto const.dbs
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        public clsGrid_Layout(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Cria um novo objeto na memória utilizando a string de conexão informada.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="sString_Conexao">String de conexão utilizada para este objeto.</param>
        public clsGrid_Layout(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Cria um novo objeto na memória utilizando uma conexão específica.
        /// </summary>
        /// <param name="objSessao">Objeto clsSessao contendo informações da sessão.</param>
        /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
        public clsGrid_Layout(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Salva o layout do componente de forma permanente na base de dados.
        /// A sessão deve ser atual.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure cSP;

            // Always calls the insert procedure, so Salvar is only for new layouts. ID must
            // already hold a GUID, since no key is returned.
            cSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsGrid_Layout_Inserir");
            // Guid.Parse throws FormatException for an empty or malformed ID or Componente_ID.
            // This happens before the try block, so that error is not translated.
            cSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@grlay_componente_id", SqlDbType.UniqueIdentifier, Guid.Parse(Componente_ID));
            cSP.Adicionar_Parametro("@grlay_nome", SqlDbType.VarChar, Nome);
            cSP.Adicionar_Parametro("@grlay_layout", SqlDbType.VarChar, Layout);
            // The creator is taken from the current session, not from Sessao_Criacao.
            cSP.Adicionar_Parametro("@grlay_sessa_id", SqlDbType.Int, mySessao.ID);
            // Padrao is not sent here; it changes only through Tornar_Padrao.
            cSP.Adicionar_Parametro("@grlay_publico", SqlDbType.Bit, Publico);

            try
            {
                myConexao.Executar_Stored_Procedure(cSP);
                myCarregado = true;

            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }

        }

        /// <summary>
        /// Exclui de forma permanente e irreversível o layout do componente na base de dados.
        /// </summary>
        public void Excluir()
        {
            // The check gives a translated error for an empty ID. A non-empty ID that is not a
            // GUID still makes Guid.Parse throw FormatException outside the try.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrid_Layout_Excluir");
            cSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Executar_Stored_Procedure(cSP);
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }
        }

        /// <summary>
        /// Torna este layout como principal para este componente, desfazendo automaticamente outros layouts que tenham sido marcados como principal.
        /// Este layout será utilizado como padrão.
        /// </summary>
        public void Tornar_Padrao(bool Tornar_Padrao)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrid_Layout_Tornar_Padrao");
            cSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@grlay_padrao", SqlDbType.Bit, Tornar_Padrao);
            try
            {
                myConexao.Executar_Stored_Procedure(cSP);
                // Set only after the procedure succeeds, so on failure Padrao keeps its previous
                // value.
                Padrao = Tornar_Padrao;
            }
            catch (Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }
        }

        /// <summary>
        /// Torna este layout público ou não, permitindo ou não, que qualquer outra sessão possa utiliza-lo.
        /// </summary>
        /// <param name="Tornar_Publico">Se true, o qualquer outro usuário poderá utilizar este layout.
        /// False para tornar somente o criador capaz de utilizá-lo.</param>
        public void Tornar_Publico(bool Tornar_Publico)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure cSP = new EVRANO.Stored_Procedure("sp_clsGrid_Layout_Tornar_Publico");
            cSP.Adicionar_Parametro("@grlay_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            cSP.Adicionar_Parametro("@grlay_publico", SqlDbType.Bit, Tornar_Publico);
            try
            {
                myConexao.Executar_Stored_Procedure(cSP);
                // Set only after the procedure succeeds, so on failure Publico keeps its previous
                // value.
                Publico = Tornar_Publico;
            }
            catch(Exception exSQL)
            {
                throw Erros.Traduzir_Erro(exSQL);
            }
        }
        #endregion


        #endregion
    }
}
