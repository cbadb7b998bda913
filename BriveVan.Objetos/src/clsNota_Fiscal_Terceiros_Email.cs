/*
 * Records that an email was tied to a third-party invoice, linking the invoice, the email and a
 * creating session, and writes that link through one stored procedure. The invoice key is an int
 * where zero or below means none, while the email and session keys are strings where empty means
 * none. Each linked object loads on first read, either sharing an open connection or opening and
 * then closing its own. Inserir checks the invoice and email keys and stores the current session
 * as the creator.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Email : ClasseBase
    {
        /// <summary>
        /// Sent as an int through the TinyInt parameter in Inserir. Desconhecido is the default for
        /// new objects.
        /// </summary>
        public enum eTipo_Email
        {
            Desconhecido = -1,
            Gerado_Via_Disparador = 1
        }
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        private clsEmail myEmail = null;
        private clsSessao mySessao_Criacao = null;
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // Uses > 0 rather than a MinValue check, so a key of 0 or any negative value also
                // returns null without a query.
                if (myNota_Fiscal_Terceiros == null && myFdiem_fiin_id > 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.ID = myFdiem_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.ID = myFdiem_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;

                if (value != null)
                {
                    myFdiem_fiin_id = myNota_Fiscal_Terceiros.ID;
                }
                else
                {
                    myFdiem_fiin_id = Int32.MinValue;
                }
            }
        }
        public clsEmail Email
        {
            get
            {
                // Loads only when an email key is present. Null, empty or whitespace keys, checked
                // with the CALTARIX extension, give null.
                if (myEmail == null && !myFdiem_email_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail = new clsEmail(mySessao, myConexao);
                        myEmail.ID = myFdiem_email_id;
                        myEmail.Carregar();
                    }
                    else
                    {
                        myEmail = new clsEmail(mySessao, myConexao.String_Conexao);
                        myEmail.ID = myFdiem_email_id;
                        myEmail.Carregar();
                        myEmail.Conexao.Fechar();
                    }
                }

                return myEmail;
            }
            set
            {
                myEmail = value;

                if (value != null)
                {
                    // Keeps the string key in step with the object. Setting null resets the key to
                    // empty, which Inserir rejects.
                    myFdiem_email_id = myEmail.ID;
                }
                else
                {
                    myFdiem_email_id = String.Empty;
                }
            }
        }
        /// <summary>
        /// Read-only. The session is built with the base-class user and loaded by key, and an empty
        /// key returns null.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myFdiem_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myFdiem_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myFdiem_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }
        private Int32 myFdiem_fiin_id = Int32.MinValue;
        private String myFdiem_email_id = String.Empty;
        private String myFdiem_sessa_id = String.Empty;
        public eTipo_Email Tipo { get; set; } = eTipo_Email.Desconhecido;
        public DateTime Data { get; private set; } = DateTime.MinValue;
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        private void Salvar()
        {
        }
        public void Inserir()
        {
            // The invoice is checked before the email, so when both are missing the invoice
            // exception is thrown.
            if (myFdiem_fiin_id <= 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria"));
            }
            if (myFdiem_email_id.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Email_Inserir");
            objSP.Adicionar_Parametro("@fdiem_fiin_id", SqlDbType.Int, myFdiem_fiin_id);
            objSP.Adicionar_Parametro("@fdiem_email_id", SqlDbType.Int, myFdiem_email_id);
            // The creator sent is the session this object was built with, not Sessao_Criacao.
            objSP.Adicionar_Parametro("@fdiem_sessa_id", SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@fdiem_tipo", SqlDbType.TinyInt, (int)Tipo);
            try
            {
                // Success only sets myCarregado.
                this.myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }
        }
    }
}
