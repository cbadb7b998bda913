/*
 * Records one answer entry that ties a clsSAC_Campanha_Evento to a
 * clsSAC_Campanha_Pergunta_Reposta. It has a slot for each answer kind: text, yes/no, date-time,
 * number and a free complement. Both links are held as object references, but only their IDs are
 * sent to the database. Salvar is the only database operation, and it always calls the insert
 * procedure, so each call adds a new row; nothing here loads or updates an existing one.
 */
using System;

using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSAC_Campanha_Evento_Resposta : ClasseBase
    {
        #region "Variáveis Locais"
        private clsSAC_Campanha_Evento mySAC_Campanha_Evento = null;
        private clsSAC_Campanha_Pergunta_Reposta mySAC_Campanha_Pergunta_Reposta = null;
        private string myResposta_Texto = string.Empty;
        private bool myResposta_Booleano = false;
        /// <summary>
        /// DateTime.MinValue means no date answer, and Salvar sends it as a database null.
        /// </summary>
        private DateTime myResposta_DataHora = DateTime.MinValue;
        private decimal myResposta_Numerica = decimal.Zero;
        private string myResposta_Complemento = string.Empty;
        #endregion

        #region "Propriedades"
        public clsSAC_Campanha_Evento SAC_Campanha_Evento
        {
            get { return mySAC_Campanha_Evento; }
            set { mySAC_Campanha_Evento = value; }
        }

        public clsSAC_Campanha_Pergunta_Reposta SAC_Campanha_Pergunta_Reposta
        {
            get { return mySAC_Campanha_Pergunta_Reposta; }
            set { mySAC_Campanha_Pergunta_Reposta = value; }
        }

        public string Resposta_Texto
        {
            get { return myResposta_Texto; }
            set { myResposta_Texto = value; }
        }

        public bool Resposta_Booleano
        {
            get { return myResposta_Booleano; }
            set { myResposta_Booleano = value; }
        }

        public DateTime Resposta_DataHora
        {
            get { return myResposta_DataHora; }
            set { myResposta_DataHora = value; }
        }

        public decimal Resposta_Numerica
        {
            get { return myResposta_Numerica; }
            set { myResposta_Numerica = value; }
        }

        public string Resposta_Complemento
        {
            get { return myResposta_Complemento; }
            set { myResposta_Complemento = value; }
        }
        #endregion

        #region "Construtores"
        public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos Básicos para CRUD"
        public void Salvar()
        {
            // Both links must be set and carry a non-blank ID before anything is sent. A missing
            // one throws a translated CampoNaoPreenchido_Exception naming that property.
            if (mySAC_Campanha_Evento == null || string.IsNullOrWhiteSpace(mySAC_Campanha_Evento.ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SAC_Campanha_Evento")); }
            if (mySAC_Campanha_Pergunta_Reposta == null || string.IsNullOrWhiteSpace(mySAC_Campanha_Pergunta_Reposta.ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SAC_Campanha_Pergunta_Reposta")); }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsSAC_Campanha_Evento_Resposta_Salvar_Inserir");
            // Guid.Parse runs here, outside the try block. An event ID that is not GUID text
            // therefore throws a FormatException straight to the caller instead of passing through
            // Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@scers_sacce_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySAC_Campanha_Evento.ID), false);
            // The question-response ID is a string but is bound with SqlDbType.Int.
            objSP.Adicionar_Parametro("@scers_scprs_id", System.Data.SqlDbType.Int, mySAC_Campanha_Pergunta_Reposta.ID, false);
            objSP.Adicionar_Parametro("@scers_resposta_varchar", System.Data.SqlDbType.VarChar, myResposta_Texto, false);
            objSP.Adicionar_Parametro("@scers_resposta_bit", System.Data.SqlDbType.Bit, myResposta_Booleano, false);
            // Only the date slot is ever sent as null. The text, bit, numeric and complement slots
            // always go with their current values: an empty string, false or 0 when they were
            // never set.
            if (myResposta_DataHora != DateTime.MinValue) objSP.Adicionar_Parametro("@scers_resposta_datetime", System.Data.SqlDbType.DateTime, myResposta_DataHora, false); else objSP.Adicionar_Parametro("@scers_resposta_datetime", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            objSP.Adicionar_Parametro("@scers_resposta_numeric", System.Data.SqlDbType.Decimal, myResposta_Numerica, false);
            objSP.Adicionar_Parametro("@scers_resposta_complemento", System.Data.SqlDbType.VarChar, myResposta_Complemento, false);

            try
            {
                // Any failure of the insert is rethrown through Erros.Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
