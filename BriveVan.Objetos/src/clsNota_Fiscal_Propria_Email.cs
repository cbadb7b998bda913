/*
 * Records that an email is tied to a fiscal note, along with the creating session and a type code,
 * and writes that link through one insert stored procedure. The note, email and creating session
 * are held as keys and loaded lazily, reusing an open shared connection or opening and closing a
 * private one. Inserir needs a positive note ID and an email key and takes the session from the
 * current one. Sessao_Criacao has no setter, and Data has only a private one.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Email : ClasseBase
    {
        /// <summary>
        /// -2147483648 equals int.MinValue, the same "no note" value the setter uses. The getter
        /// and Inserir treat any value that is not above zero as unset.
        /// </summary>
        private int myFdoem_fiou_id = -2147483648;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        /// <summary>
        /// Email key held as text, sent as Int by Inserir.
        /// </summary>
        private string myFdoem_email_id = String.Empty;
        private clsEmail myEmail = null;
        /// <summary>
        /// Key of the creating session. Only the Sessao_Criacao getter reads it.
        /// </summary>
        private string myFdoem_sessa_id = String.Empty;
        private clsSessao mySessao_Criacao = null;

        #region Enums

        /// <summary>
        /// Inserir sends the numeric value as TinyInt. Qualidade has the same value, 1, as
        /// Distribuicao_Anexos_Qualidade, so the two compare equal.
        /// </summary>
        public enum eTipo_Email
        {
            Desconhecido = -1,
            Distribuicao_XML = 0,
            Distribuicao_Anexos_Qualidade = 1,
            Gerado_Via_Disparador = 2,
            // Names the callers in 053 CaltaTo/clsDFE_SENDMAIL use for these values.
            Qualidade = Distribuicao_Anexos_Qualidade
        }

        #endregion

        #region Propriedades

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Loads only for positive IDs, so both int.MinValue and zero read as no note.
                if (myNota_Fiscal_Propria == null && myFdoem_fiou_id > 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The note is addressed here by its numeric ID, set through an object
                        // initializer before Carregar.
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao)
                        {
                            ID = myFdoem_fiou_id
                        };
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao)
                        {
                            ID = myFdoem_fiou_id
                        };
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                // Assigning null restores int.MinValue, so a later Inserir fails the positive-ID
                // check.
                if (value != null)
                    myFdoem_fiou_id = myNota_Fiscal_Propria.ID;
                else
                    myFdoem_fiou_id = int.MinValue;
            }
        }

        public clsEmail Email
        {
            get
            {
                // Loads only when nothing is cached and the key is not blank.
                if (myEmail == null && !myFdoem_email_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail = new clsEmail(mySessao, myConexao)
                        {
                            ID = myFdoem_email_id
                        };
                        myEmail.Carregar();
                    }
                    else
                    {
                        myEmail = new clsEmail(mySessao, myConexao.String_Conexao)
                        {
                            ID = myFdoem_email_id
                        };
                        myEmail.Carregar();
                        myEmail.Conexao.Fechar();
                    }
                }

                return myEmail;
            }
            set
            {
                myEmail = value;
                // Assigning null empties the key, so Inserir then rejects the record for a missing
                // email.
                if (value != null)
                    myFdoem_email_id = myEmail.ID;
                else
                    myFdoem_email_id = String.Empty;
            }
        }

        public clsSessao Sessao_Criacao
        {
            get
            {
                // Builds the session from myUsuario and the stored session key, reusing the
                // connection when it is open.
                if (mySessao_Criacao == null && myFdoem_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myFdoem_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myFdoem_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        /// <summary>
        /// Defaults to Desconhecido, so a record inserted without setting Tipo sends -1.
        /// </summary>
        public eTipo_Email Tipo { get; set; } = eTipo_Email.Desconhecido;
        public DateTime Data { get; private set; } = DateTime.MinValue;

        #endregion

        #region Construtores

        public clsNota_Fiscal_Propria_Email(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsNota_Fiscal_Propria_Email(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNota_Fiscal_Propria_Email(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Inserts the link row. No ID is generated here, and no value comes back into the object.
        /// </summary>
        public void Inserir()
        {
            // Written as a negated greater-than so that both zero and the int.MinValue default
            // fail.
            if (!(myFdoem_fiou_id > 0))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria"));
            }

            if (myFdoem_email_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Email_Inserir");

            objStored_Procedure.Adicionar_Parametro("@fdoem_fiou_id", System.Data.SqlDbType.Int, myFdoem_fiou_id, false);
            objStored_Procedure.Adicionar_Parametro("@fdoem_email_id", System.Data.SqlDbType.Int, myFdoem_email_id, false);
            // The creating session is always the current session, not the Sessao_Criacao property.
            objStored_Procedure.Adicionar_Parametro("@fdoem_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            // The enum cast gives the number sent, for example Gerado_Via_Disparador becomes 2.
            objStored_Procedure.Adicionar_Parametro("@fdoem_tipo", System.Data.SqlDbType.TinyInt, (int)Tipo, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // Marks the object as loaded only after the insert returns without an exception.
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
