/*
 * Represents one EDI exchange record and writes it, and the outcome of each processed record,
 * through stored procedures. The linked EDI definition and the creating session are each held as a
 * cached object plus an ID string. The getters load the object lazily from the stored ID and the
 * setters keep the ID in step, so the IDs are what the database calls actually use. Inserir
 * creates the transaction row and takes the new key into ID, after which Registrar_Sucesso can
 * record each processed record against that ID. Both calls refuse to run without an EDI ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.EDI
{
    public class clsEDI_Transacao : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Backing ID for EDI. Inserir and Registrar_Sucesso check this string, not the object, so
        /// setting EDI is how a caller satisfies them.
        /// </summary>
        private string myEditr_edidt_id = string.Empty;
        private clsEDI myEDI = null;
        public clsEDI EDI
        {
            get
            {
                // Loads only when nothing is cached and an ID is known; otherwise it returns the
                // cache, which is null when no ID was ever set.
                if (this.myEDI == null && !myEditr_edidt_id.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the child object. Otherwise the child
                    // opens its own from the connection string, and that connection is closed
                    // right after the load so no extra connection stays open.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myEDI = new clsEDI(this.mySessao, this.myConexao);
                        this.myEDI.ID = myEditr_edidt_id;
                        this.myEDI.Carregar();
                    }
                    else
                    {
                        this.myEDI = new clsEDI(this.mySessao, this.myConexao.String_Conexao);
                        this.myEDI.ID = myEditr_edidt_id;
                        this.myEDI.Carregar();
                        this.myEDI.Conexao.Fechar();
                    }
                }
                return this.myEDI;
            }
            set
            {
                this.myEDI = value;
                // Null clears the ID too, so a later get returns null instead of reloading.
                if (value != null) this.myEditr_edidt_id = myEDI.ID; else this.myEditr_edidt_id = string.Empty;
            }
        }
        public DateTime Data { get; private set; } = DateTime.MinValue;
        public eEDI_Transaco_Direcao Sentido { get; set; } = eEDI_Transaco_Direcao.Indefinido;
        private string myEditr_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Same lazy pattern as EDI, keyed on myEditr_sessa_id and building the session
                // with myUsuario.
                if (mySessao_Criacao == null && myEditr_sessa_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.myEditr_sessa_id;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.myEditr_sessa_id;
                        this.mySessao_Criacao.Carregar();
                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                this.mySessao_Criacao = value;
                if (value != null) this.myEditr_sessa_id = mySessao_Criacao.ID; else this.myEditr_sessa_id = string.Empty;
            }
        }
        public string Arquivo { get; set; } = string.Empty;
        #endregion Propriedades

        #region Construtores
        public clsEDI_Transacao(clsSessao objSessao) : base(objSessao) { }
        public clsEDI_Transacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEDI_Transacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region Metodos
        private void Salvar()
        {

        }
        public void Inserir()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(this.myEditr_edidt_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.EDI)));
            }

            objSP = new Stored_Procedure("sp_clsEDI_Transacao_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@editr_edidt_id", SqlDbType.Int, this.myEditr_edidt_id);
            objSP.Adicionar_Parametro("@editr_in_out", SqlDbType.TinyInt, Convert.ToInt32(this.Sentido));
            objSP.Adicionar_Parametro("@editr_sessa_id", SqlDbType.Int, this.mySessao.ID);
            objSP.Adicionar_Parametro("@editr_filename", SqlDbType.VarChar, this.Arquivo);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                this.ID = ((object)objSP.Retorno_Valor).ToString();
                this.myCarregado = true;
            }
            catch(System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Must follow Inserir, since the success row is linked by this.ID. For an outgoing
        /// transaction the CRUD code is always 0 whatever Tipo says; otherwise it is Tipo's number,
        /// so Atualizacao sends 2. The local and foreign keys are passed on as given.
        /// </summary>
        public void Registrar_Sucesso(eEDI_Transacao_Tipo Tipo, string sChave_Local, string sChave_Estrangeira)
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(this.myEditr_edidt_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.EDI)));
            }

            objSP = new Stored_Procedure("sp_clsEDI_Registrar_Sucesso");
            objSP.Adicionar_Parametro("@edscc_editr_id", SqlDbType.Int, this.ID);

            if (Sentido == eEDI_Transaco_Direcao.Saida)
                objSP.Adicionar_Parametro("@edscc_crud", SqlDbType.Int, 0);
            else
                objSP.Adicionar_Parametro("@edscc_crud", SqlDbType.Int, Convert.ToInt32(Tipo));
            objSP.Adicionar_Parametro("@edscc_local_key", SqlDbType.VarChar, sChave_Local);
            objSP.Adicionar_Parametro("@edscc_foreign_id", SqlDbType.VarChar, sChave_Estrangeira);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion
        #region Enumeradores
        /// <summary>
        /// The numeric values are written to the database by Inserir, so changing them changes what
        /// is stored.
        /// </summary>
        public enum eEDI_Transaco_Direcao
        {
            Indefinido = -1,
            Saida = 0,
            Entrada = 1,
        }
        public enum eEDI_Transacao_Tipo
        {
            Nao_Se_Aplica = 0,
            Criacao = 1,
            Atualizacao = 2,
        }
        #endregion Enumeradores     
    }
}
