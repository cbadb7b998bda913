/*
 * Represents one EDI transaction. It keeps the linked EDI and the creating session as stored ids
 * and loads each object only when it is first read. Inserir writes the transaction through a
 * stored procedure and fills ID from the new key. Registrar_Sucesso then sends that ID as the
 * parent key of each success row, so Inserir must run first. Both methods refuse to run while the
 * EDI id is blank, and only the EDI setter fills that id.
 */
using EVRANO;

using System;
using System.Data;

using CALTARIX.Std;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.EDI
{
    /// <summary>
    /// Define a classe que representa uma transação de EDI.
    /// </summary>
    /// 
    public class clsEDI_Transacao : ClasseBase
    {
        // Dados
        //

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Id of the linked EDI. The EDI setter keeps it in step with the cached object, and
        /// Inserir and Registrar_Sucesso check and send it.
        /// </summary>
        private string myEditr_edidt_id = string.Empty;

        public clsEDI EDI
        {
            get
            {

                // Loads at most once. A cached object or a blank id skips the load, and a blank id
                // makes the getter return null.
                if (myEDI == null && !myEditr_edidt_id.IsNullOrWhiteSpace())
                {
                    // With an open connection the loaded object shares it. Otherwise the object is
                    // built from the connection string and its Conexao is closed right after
                    // Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myEDI = new clsEDI(mySessao, myConexao);
                        myEDI.ID = myEditr_edidt_id;
                        myEDI.Carregar();

                    }
                    else
                    {
                        myEDI = new clsEDI(mySessao, myConexao.String_Conexao);
                        myEDI.ID = myEditr_edidt_id;
                        myEDI.Carregar();
                        myEDI.Conexao.Fechar();
                    }
                }

                return myEDI;

            }
            set
            {
                // Setting an object also stores its id, so a later read returns this same object
                // without a reload. Null clears both.
                myEDI = value;
                if (value != null)
                    myEditr_edidt_id = myEDI.ID;
                else
                    myEditr_edidt_id = string.Empty;
            }
        }

        private clsEDI myEDI = null;

        public DateTime Data { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Sent to the database as the enum's integer value, for example Entrada as 1.
        /// </summary>
        public eEDI_Transaco_Direcao Sentido { get; set; } = clsEDI_Transacao.eEDI_Transaco_Direcao.Indefinido;

        public enum eEDI_Transaco_Direcao
        {
            Indefinido = -1,
            Saida = 0,
            Entrada = 1
        }

        private string myEditr_sessa_id = string.Empty;

        /// <summary>
        /// Same lazy pattern as EDI, but the session is built with myUsuario, and the emptiness
        /// test is an exact comparison with string.Empty. Inserir does not read this property; it
        /// sends the current session's ID.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {

                if (mySessao_Criacao == null && myEditr_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myEditr_sessa_id;
                        mySessao_Criacao.Carregar();

                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myEditr_sessa_id;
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
                    myEditr_sessa_id = mySessao_Criacao.ID;
                else
                    myEditr_sessa_id = string.Empty;
            }
        }

        private clsSessao mySessao_Criacao = null;

        // Construtor
        // 
        public clsEDI_Transacao(clsSessao objSessao) : base(objSessao) { }

        public clsEDI_Transacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsEDI_Transacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public string Arquivo { get; set; } = string.Empty;


        private void Salvar()
        {

        }

        public void Inserir()
        {
            

            // A null, empty or whitespace EDI id throws before any database call is made.
            if (myEditr_edidt_id.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("EDI"));
            }
            
            Stored_Procedure objProc = new Stored_Procedure("sp_clsEDI_Transacao_Inserir");

            // The @chave return parameter carries the new key, which becomes ID after execution.
            objProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objProc.Adicionar_Parametro("@editr_edidt_id", SqlDbType.Int, myEditr_edidt_id);
            objProc.Adicionar_Parametro("@editr_in_out", SqlDbType.TinyInt, Convert.ToInt32(Sentido));
            objProc.Adicionar_Parametro("@editr_sessa_id", SqlDbType.Int, mySessao.ID);
            objProc.Adicionar_Parametro("@editr_filename", SqlDbType.VarChar, Arquivo);

            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
                // ID and myCarregado change only when execution succeeds. Any failure is rethrown
                // through Traduzir_Erro.
                ID = objProc.Retorno_Valor.ToString();
                myCarregado = true;

            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Records one processed item of this transaction, keyed by the transaction ID together
        /// with the local and foreign keys passed in.
        /// </summary>
        public void Registrar_Sucesso(eEDI_Transacao_Tipo Tipo, string sChave_Local, string sChave_Estrangeira)
        {

            if (string.IsNullOrWhiteSpace(myEditr_edidt_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("EDI"));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsEDI_Registrar_Sucesso");

            objProc.Adicionar_Parametro("@edscc_editr_id", SqlDbType.Int, ID);

            // Outgoing transactions always send 0, whatever Tipo is. Any other direction sends
            // Tipo's value, for example Atualizacao as 2.
            if (Sentido == eEDI_Transaco_Direcao.Saida)
                objProc.Adicionar_Parametro("@edscc_crud", SqlDbType.Int, 0);
            else
                objProc.Adicionar_Parametro("@edscc_crud", SqlDbType.Int, Convert.ToInt32(Tipo));

            objProc.Adicionar_Parametro("@edscc_local_key", SqlDbType.VarChar, sChave_Local);
            objProc.Adicionar_Parametro("@edscc_foreign_id", SqlDbType.VarChar, sChave_Estrangeira);

            // Unlike Inserir, errors from this call are not passed through Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objProc);

        }

        public enum eEDI_Transacao_Tipo
        {
            Nao_Se_Aplica = 0,
            Criacao = 1,
            Atualizacao = 2
        }

    }

}
