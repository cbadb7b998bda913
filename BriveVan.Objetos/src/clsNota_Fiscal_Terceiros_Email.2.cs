/*
 * Records that an email was linked to a third-party fiscal note, together with an email type and
 * the session that created the link. It holds three foreign keys, each with a lazily loaded
 * object: the note as an int that counts as set only when above zero, the email as a string that
 * counts as set when not blank, and the creating session as a string. Each navigation getter
 * either shares an open connection or uses a separate one that is closed after loading. Inserir is
 * the only database write, and it takes the session key from the current session mySessao.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Email : ClasseBase
    {
        #region Enum

        /// <summary>
        /// Desconhecido is the default for Tipo; Inserir sends the member's numeric value as a
        /// TinyInt.
        /// </summary>
        public enum eTipo_Email
        {
            Desconhecido = -1,
            Gerado_Via_Disparador = 1
        }

        #endregion

        #region Propriedades

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // The test is "greater than zero", so both the int.MinValue default and zero count
                // as no note and skip the load.
                if (myNota_Fiscal_Terceiros == null && myFdiem_fiin_id > 0)
                {
                    // An open connection is shared; otherwise the note loads on its own connection
                    // built from the connection string, which is closed right after Carregar.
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

                // Assigning null resets the key to int.MinValue, which fails the "greater than
                // zero" test in both the getter and Inserir.
                if (value != null)
                    myFdiem_fiin_id = myNota_Fiscal_Terceiros.ID;
                else
                    myFdiem_fiin_id = int.MinValue;
            }
        }
        private int myFdiem_fiin_id = int.MinValue;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

        public clsEmail Email
        {
            get
            {
                // The email is loaded on first read only when its key is not blank, and the object
                // is then cached.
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

                // Assigning null resets the key to an empty string, which Inserir rejects as a
                // missing email.
                if (value != null)
                    myFdiem_email_id = myEmail.ID;
                else
                    myFdiem_email_id = string.Empty;
            }
        }
        private string myFdiem_email_id = string.Empty;
        private clsEmail myEmail = null;

        public clsNota_Fiscal_Terceiros_Email.eTipo_Email Tipo { get; set; } = clsNota_Fiscal_Terceiros_Email.eTipo_Email.Desconhecido;

        public DateTime Data { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Read-only; the creating session is built with myUsuario from the base class instead of
        /// the current session.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Compares against string.Empty exactly, so only a truly empty key skips the load.
                if (mySessao_Criacao == null && myFdiem_sessa_id != string.Empty)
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
        private string myFdiem_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        #endregion

        #region Construtores

        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Requires a note key above zero and a non-blank email key; Tipo is sent even when it has
        /// its default value.
        /// </summary>
        public void Inserir()
        {
            if (!(myFdiem_fiin_id > 0))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria"));
            }

            if (myFdiem_email_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Email_Inserir");

            objStored.Adicionar_Parametro("@fdiem_fiin_id", SqlDbType.Int, myFdiem_fiin_id);
            objStored.Adicionar_Parametro("@fdiem_email_id", SqlDbType.Int, myFdiem_email_id);
            // The session key is taken from the current session at insert time, not from
            // Sessao_Criacao.
            objStored.Adicionar_Parametro("@fdiem_sessa_id", SqlDbType.Int, mySessao.ID);
            objStored.Adicionar_Parametro("@fdiem_tipo", SqlDbType.TinyInt, (int)Tipo);

            try
            {
                // No generated key is read back; on success the object is only marked as loaded.
                myConexao.Executar_Stored_Procedure(objStored);

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
