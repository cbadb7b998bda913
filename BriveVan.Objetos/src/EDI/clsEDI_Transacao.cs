/*
 * Records EDI transactions, each pointing to an EDI definition through a stored key. The
 * definition and the creating session are loaded lazily from their keys when first read. Inserir
 * writes the transaction row and keeps the database-generated key in ID. Registrar_Sucesso then
 * logs a processed record against that key, so ID must be set first. Both methods refuse to run
 * when no definition key is set, and that key is filled only through the EDI setter.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Xml.Serialization;
using CALTARIX;
using BriveVan.Objetos;

using CALTARIX.Extensions;
using System.Drawing.Imaging;
using System.Data.SqlTypes;
using CALTARIX.Exceptions;
using System.Security.Cryptography;

namespace BriveVan.Objetos.EDI
{
    public class clsEDI_Transacao : ClasseBase
    {
        #region Propriedade

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Key of the linked EDI definition, kept in step with myEDI by the EDI setter. Inserir and
        /// Registrar_Sucesso use it directly, so they need not load the definition.
        /// </summary>
        private string myEditr_edidt_id = string.Empty;

        private clsEDI myEDI;
        public clsEDI EDI
        {
            get
            {
                // Loads only once, because myEDI is cached after the first read; with no key the
                // getter returns null.
                if (myEDI == null && !myEditr_edidt_id.IsNullOrWhiteSpace())
                {
                    // When the shared connection is open, the load reuses it. Otherwise a separate
                    // connection is built from the connection string and closed after loading,
                    // leaving the shared connection as it was.
                    if ((myConexao.Estado_Conexao == ConnectionState.Open))
                    {
                        myEDI = new clsEDI(mySessao, myConexao);
                        myEDI.ID = myEditr_edidt_id;
                        // The result of Carregar is not checked, so a key with no matching row
                        // yields an object holding only that ID.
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
                myEDI = value;

                // Setting null clears the key, which makes Inserir and Registrar_Sucesso throw
                // until a definition is set again.
                if (value != null)
                {
                    myEditr_edidt_id = myEDI.ID;
                }
                else
                {
                    myEditr_edidt_id = string.Empty;
                }
            }

        }

        public DateTime Data { get; private set; } = DateTime.MinValue;

        public enum eEDI_Transaco_Direcao
        {
            Indefinido = -1, Saida = 0, Entrada = 1
        }
        public eEDI_Transaco_Direcao Sentido { get; set; } = eEDI_Transaco_Direcao.Indefinido;

        public enum eEDI_Transacao_Tipo
        {
            Nao_Se_Aplica = 0,
            Criacao = 1,
            Atualizacao = 2
        }

        private string myEditr_sessa_id = string.Empty;

        private clsSessao mySessao_Criacao;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Uses the same lazy pattern as EDI, but builds the session with myUsuario.
                if (mySessao_Criacao == null && myEditr_sessa_id != string.Empty)
                {
                    if ((myConexao.Estado_Conexao == ConnectionState.Open))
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
                {
                    myEditr_sessa_id = mySessao_Criacao.ID;
                }
                else
                {
                    myEditr_sessa_id = string.Empty;
                }
            }

        }
        public string Arquivo { get; set; } = string.Empty;

        #endregion

        public clsEDI_Transacao(clsSessao objSessao) : base(objSessao) { }
        public clsEDI_Transacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsEDI_Transacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {

        }
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myEditr_edidt_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("EDI"));
            }

            // The procedure's return value becomes the new transaction key. ID and the loaded flag
            // are set only if the call succeeds.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEDI_Transacao_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@editr_edidt_id", SqlDbType.Int, myEditr_edidt_id, false);
            // The enum's numeric value is sent; for example, Entrada gives 1.
            objSP.Adicionar_Parametro("@editr_in_out", SqlDbType.TinyInt, Convert.ToInt32(Sentido), false);
            // The session recorded here is this object's current session, not Sessao_Criacao.
            objSP.Adicionar_Parametro("@editr_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@editr_filename", SqlDbType.VarChar, Arquivo, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public void Registrar_Sucesso(eEDI_Transacao_Tipo Tipo, string sChave_Local, string sChave_Estrangeira)
        {
            if (string.IsNullOrWhiteSpace(myEditr_edidt_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("EDI"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEDI_Registrar_Sucesso");
            objSP.Adicionar_Parametro("@edscc_editr_id", SqlDbType.Int, ID, false);

            // For outgoing transactions the operation code is 0 whatever Tipo is passed. Any other
            // direction, Indefinido included, sends Tipo's value, so Entrada with Atualizacao
            // sends 2.
            if (Sentido == eEDI_Transaco_Direcao.Saida)
            {
                objSP.Adicionar_Parametro("@edscc_crud", SqlDbType.Int, 0, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@edscc_crud", SqlDbType.Int, Convert.ToInt32(Tipo), false);
            }

            objSP.Adicionar_Parametro("@edscc_local_key", SqlDbType.VarChar, sChave_Local, false);
            objSP.Adicionar_Parametro("@edscc_foreign_id", SqlDbType.VarChar, sChave_Estrangeira, false);

            // Unlike in Inserir, errors from this call are not wrapped by Erros.Traduzir_Erro and
            // reach the caller as raised.
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
