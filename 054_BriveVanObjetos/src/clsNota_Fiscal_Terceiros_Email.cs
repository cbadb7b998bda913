/*
 * Links a third-party invoice to an e-mail record and inserts that link through
 * sp_clsNota_Fiscal_Terceiros_Email_Inserir. The invoice, the e-mail and the creating session are
 * each held as an ID plus a cached object. On first access, each getter loads its object, reusing
 * the shared connection if it is open. Otherwise it opens one from the connection string and
 * closes it after loading. The invoice and e-mail setters keep the ID in step with the assigned
 * object. Inserir needs both IDs filled, and also records the current session and Tipo.
 */
using System;
using System.Data;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Email : ClasseBase
    {
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // int.MinValue marks "no invoice", so only a positive ID triggers a load. After
                // the first load, the cached object is returned without another query.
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
                        // Closes only the connection the loaded invoice opened from the connection
                        // string. The shared myConexao is left untouched.
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                // Assigning null resets the ID to int.MinValue. This makes both the getter and
                // Inserir treat the invoice as missing.
                if (value != null) myFdiem_fiin_id = myNota_Fiscal_Terceiros.ID;  else myFdiem_fiin_id = int.MinValue; 
            }
        }
        /// <summary>
        /// The invoice ID starts at int.MinValue, which fails both the getter's check and the
        /// Inserir check (&lt;= 0).
        /// </summary>
        private int myFdiem_fiin_id = int.MinValue; private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        public clsEmail Email
        {
            get
            {
                // A blank e-mail ID means there is no e-mail to load.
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
                        // Closes the connection the e-mail object opened for itself. The shared
                        // connection is not affected.
                        myEmail.Conexao.Fechar();
                    }
                }
                return myEmail;
            }
            set
            {
                myEmail = value;
                // A null assignment empties the stored ID, which makes Inserir reject the record
                // with a "not filled" error.
                if (value != null) myFdiem_email_id = myEmail.ID; else myFdiem_email_id = string.Empty; 
            }
        }
        private string myFdiem_email_id = string.Empty; private clsEmail myEmail = null;
        public enum eTipo_Email
        {
            Desconhecido = -1,
            Gerado_Via_Disparador = 1
        }
        /// <summary>
        /// Starts as Desconhecido (-1) until the caller sets it.
        /// </summary>
        public eTipo_Email Tipo { get; set; } = eTipo_Email.Desconhecido;
        public DateTime Data { get; private set; } = DateTime.MinValue;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads the creating session with myUsuario instead of the current session object.
                // The load runs only when a session ID is held.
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
        private string myFdiem_sessa_id = string.Empty; private clsSessao mySessao_Criacao = null;
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Terceiros_Email(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        private void Salvar()
        {
        }
        /// <summary>
        /// Validates both links before building the procedure call, so no database round trip
        /// happens for incomplete records.
        /// </summary>
        public void Inserir()
        {
            if (myFdiem_fiin_id <= 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria"));
            }
            if (myFdiem_email_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Email"));
            }

            Stored_Procedure spInsert = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Email_Inserir");
            spInsert.Adicionar_Parametro("@fdiem_fiin_id", SqlDbType.Int, myFdiem_fiin_id, false);
            // The e-mail ID is stored as a string but sent as an Int parameter.
            spInsert.Adicionar_Parametro("@fdiem_email_id", SqlDbType.Int, myFdiem_email_id, false);
            // The session recorded is the one this object was created with (mySessao), not
            // Sessao_Criacao.
            spInsert.Adicionar_Parametro("@fdiem_sessa_id", SqlDbType.Int, mySessao.ID, false);
            // Sends the enum's numeric value. For example, Gerado_Via_Disparador goes out as 1.
            spInsert.Adicionar_Parametro("@fdiem_tipo", SqlDbType.TinyInt, (int)Tipo, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spInsert);
                // myCarregado is set only if the procedure returns without throwing.
                myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }
    }
}
