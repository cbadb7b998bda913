/*
 * Holds one allowed date range, read from the database by ID, and tests dates against it.
 * Eh_Data_Permitida and Texto_Periodo both check myCarregado first, so they only report the range
 * after Carregar finds a row or Alterar completes. Alterar writes a new range, with the session
 * user and a note, inside a transaction and then updates the in-memory dates.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsPeriodo_Permitido : ClasseBase
    {
        public const string cntID_Financeiro = "FINANCEIRO";

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Carregar and Alterar both store this without its time of day, so range checks compare
        /// whole days.
        /// </summary>
        public DateTime Data_Inicial { get; private set; } = DateTime.MinValue;

        public DateTime Data_Final { get; private set; } = DateTime.MinValue;

        public string Texto_Periodo
        {
            get
            {
                // Before any load the text says the range is undefined rather than formatting
                // DateTime.MinValue.
                if (!myCarregado) { return "Período Permitido: não definido"; }

                return String.Format("Período Permitido: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", Data_Inicial, Data_Final);
            }
        }

        public clsPeriodo_Permitido(clsSessao objSessao) : base(objSessao) { }
        public clsPeriodo_Permitido(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPeriodo_Permitido(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {
        }

        private void Excluir()
        {
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            var objProcedure = new Stored_Procedure("sp_clsPeriodo_Permitido_Carregar_ID");
            objProcedure.Adicionar_Parametro("@perpr_id", SqlDbType.VarChar, ID);

            bool bRetorno;
            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row the method returns false and leaves the dates and myCarregado as they
            // were.
            bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bRetorno)
            {
                var dr = objProcedure.Retorno_DataSet.Tables[0].Rows[0];
                Data_Inicial = Convert.ToDateTime(dr["perpr_inicio"]).Date;
                Data_Final = Convert.ToDateTime(dr["perpr_fim"]).Date;

                myCarregado = true;
            }

            objProcedure.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        public bool Eh_Data_Permitida(DateTime dData)
        {
            if (!myCarregado) { return false; }

            // Both ends are inclusive and the time of dData is dropped. For a range 01/03 to
            // 31/03, 31/03 at 23:59 becomes 31/03 <= Data_Final and is allowed, while 01/04 at
            // 00:00 is not.
            return ((dData.Date >= this.Data_Inicial) && (dData.Date <= this.Data_Final));
        }

        public void Alterar(DateTime dData_Inicial, DateTime dData_Final, string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            var objProcedure = new Stored_Procedure("sp_clsPeriodo_Permitido_Alterar");
            objProcedure.Adicionar_Parametro("@perpr_id", SqlDbType.VarChar, ID);
            objProcedure.Adicionar_Parametro("@perpr_inicio", SqlDbType.DateTime, dData_Inicial.Date);
            objProcedure.Adicionar_Parametro("@perpr_fim", SqlDbType.DateTime, dData_Final.Date);
            // The change is recorded against the session user's ID along with the note, and a null
            // note is sent as an empty string.
            objProcedure.Adicionar_Parametro("@ppalt_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            objProcedure.Adicionar_Parametro("@ppalt_observacoes", SqlDbType.VarChar, sObservacoes ?? string.Empty);

            // Tracks whether Transacao_Begin succeeded, so the catch rolls back only a transaction
            // that was opened.
            var bDentroTransacao = false;
            try
            {
                myConexao.Transacao_Begin();
                bDentroTransacao = true;

                myConexao.Executar_Stored_Procedure(objProcedure);

                myConexao.Transacao_Commit(false);
                bDentroTransacao = false;
            }
            catch (Exception ex)
            {
                if (bDentroTransacao) { myConexao.Transacao_Rollback(); }

                throw Erros.Traduzir_Erro(ex);
            }

            // The properties change only after the commit, so a failed update keeps the previously
            // loaded range.
            Data_Inicial = dData_Inicial.Date;
            Data_Final = dData_Final.Date;

            myCarregado = true;
        }
    }
}
