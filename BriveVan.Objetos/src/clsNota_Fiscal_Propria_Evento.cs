/*
 * Holds one event linked to a clsNota_Fiscal_Propria record, typed as CCe or Cancelamento, and
 * moves it to and from the database through stored procedures. Inserir checks that an invoice key
 * and an event type are set, creates a new GUID as ID and runs the insert procedure. Carregar and
 * Excluir need that ID, and load or delete the matching row. _Carregar_Campos copies the first
 * returned row into the properties that have private setters. The related invoice is loaded lazily
 * from its stored key the first time Nota_Fiscal_Propria is read, while the static
 * Importar_Evento_Processado writes a fully processed event in one call from caller-supplied
 * values.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Evento : ClasseBase
    {
        /// <summary>
        /// Indefinido is the default and Inserir refuses it; the other values map to the code
        /// constants below when saved and back when loaded.
        /// </summary>
        public enum eEvento
        {
            Indefinido,
            CCe,
            Cancelamento
        }

        #region Propriedades
        /// <summary>
        /// These event type codes are stored in fdov_tpEvento: Inserir writes them from tpEvento,
        /// _Carregar_Campos maps them back, and Importar_Evento_Processado compares the raw code
        /// against them to choose descEvento.
        /// </summary>
        private const string cntTpEvento_CCe = "110110";
        private const string cntTpEvento_Cancelamento = "110111";

        // Chaves estrangeiras
        private string myFdov_fiou_fkey = string.Empty;
        /// <summary>
        /// Cache for the related record, filled by the getter from myFdov_fiou_fkey, which holds
        /// its key.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        // Campos
        public eEvento tpEvento { get; set; } = eEvento.Indefinido;
        /// <summary>
        /// ID is the event's GUID as text; Carregar and Excluir need it set and parse it with
        /// Guid.Parse, which throws FormatException for text that is not a GUID.
        /// </summary>
        public string ID { get; private set; } = string.Empty;
        public string cStat { get; private set; } = string.Empty;
        /// <summary>
        /// int.MinValue and DateTime.MinValue mean "not loaded"; only _Carregar_Campos assigns
        /// these private-set fields.
        /// </summary>
        public int nSeqEvento { get; private set; } = int.MinValue;
        public string idEvento { get; private set; } = string.Empty;
        public DateTime dhEvento { get; set; } = DateTime.MinValue;
        public DateTime dhRegEvento { get; private set; } = DateTime.MinValue;
        public string descEvento { get; private set; } = string.Empty;
        public string xCorrecao { get; set; } = string.Empty;
        public string xEvento { get; private set; } = string.Empty;
        public string nProt { get; private set; } = string.Empty;
        public string xml_retorno { get; private set; } = string.Empty;
        #endregion
        #region Propriedades

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Loads at most once: a cached object or an empty key skips the database.
                if (myNota_Fiscal_Propria == null && myFdov_fiou_fkey != string.Empty)
                {
                    // When the shared connection is open the new object reuses it; otherwise it
                    // builds its own connection from the connection string and closes it right
                    // after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFdov_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myFdov_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                // The key follows the assigned object and becomes null when null is assigned.
                myFdov_fiou_fkey = myNota_Fiscal_Propria?.Pkey;
            }
        }

        #endregion

        #region Contrutores

        public clsNota_Fiscal_Propria_Evento(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Evento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Funcoes Privadas

        private void Salvar()
        {

        }

        #endregion
        #region Funcoes Publicas

        /// <summary>
        /// Sends only the key, the foreign key, tpEvento, dhEvento and xCorrecao; cStat, nProt and
        /// the other returned fields are not filled in here.
        /// </summary>
        public void Inserir()
        {
            if (myFdov_fiou_fkey.IsNullOrWhiteSpace()) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal")); }
            if (tpEvento == eEvento.Indefinido) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(tpEvento))); }

            CALTARIX.Stored_Procedure DbCommand = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Inserir");
            // A new GUID is made on every call, so calling Inserir twice inserts two rows and
            // leaves ID holding the second.
            ID = Guid.NewGuid().ToString();
            DbCommand.Adicionar_Parametro("@fdov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            if (!string.IsNullOrWhiteSpace(myFdov_fiou_fkey))
                DbCommand.Adicionar_Parametro("@fdov_fiou_fkey", System.Data.SqlDbType.Char, myFdov_fiou_fkey, false);
            else
                DbCommand.Adicionar_Parametro("@fdov_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            if (tpEvento == eEvento.Cancelamento)
                DbCommand.Adicionar_Parametro("@fdov_tpEvento", System.Data.SqlDbType.VarChar, cntTpEvento_Cancelamento, false);
            else if (tpEvento == eEvento.CCe)
                DbCommand.Adicionar_Parametro("@fdov_tpEvento", System.Data.SqlDbType.VarChar, cntTpEvento_CCe, false);
            else
                DbCommand.Adicionar_Parametro("@fdov_tpEvento", System.Data.SqlDbType.VarChar, System.DBNull.Value, false);

            // When dhEvento was never set, server time minus 30 minutes is sent, e.g. server 10:00
            // gives 09:30; the property itself stays DateTime.MinValue.
            if (dhEvento != DateTime.MinValue)
                DbCommand.Adicionar_Parametro("@fdov_dhEvento", System.Data.SqlDbType.DateTime, dhEvento, false);
            else
                DbCommand.Adicionar_Parametro("@fdov_dhEvento", System.Data.SqlDbType.DateTime, myConexao.Pegar_Data_Servidor().AddMinutes(-30), false);

            // Empty or whitespace-only text is stored as NULL.
            if (!xCorrecao.IsNullOrWhiteSpace())
                DbCommand.Adicionar_Parametro("@fdov_xCorrecao", System.Data.SqlDbType.VarChar, xCorrecao, false);
            else
                DbCommand.Adicionar_Parametro("@fdov_xCorrecao", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(DbCommand);
                // myCarregado is set only after the procedure succeeds; on failure the error is
                // translated and rethrown, but ID already holds the new GUID.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row by ID; the object's properties keep their values.
        /// </summary>
        public void Excluir()
        {
            if (ID.IsNullOrWhiteSpace()) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            CALTARIX.Stored_Procedure DbCommand = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Excluir");
            DbCommand.Adicionar_Parametro("@fdov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(DbCommand);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true and fills the properties when the first returned table has a row; returns
        /// false when it is empty and leaves the properties unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            CALTARIX.Stored_Procedure DbCommand = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Carregar_ID");
            DbCommand.Adicionar_Parametro("@fdov_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(DbCommand);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (DbCommand.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(DbCommand.Retorno_DataSet);
            }

            bool bRetorno = (DbCommand.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The row count is read before the dataset is disposed, so the result stays valid.
            DbCommand.Retorno_DataSet.Dispose();
            DbCommand = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table; text columns go through ToString, so DBNull
        /// becomes an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["fdov_pkey"].ToString();
            cStat = dsQry.Tables[0].Rows[0]["fdov_cStat"].ToString();

            #region tpEvento
            // A code matching neither constant, NULL included, gives Indefinido.
            if (dsQry.Tables[0].Rows[0]["fdov_tpEvento"].ToString() == cntTpEvento_CCe)
            {
                tpEvento = eEvento.CCe;
            }
            else if (dsQry.Tables[0].Rows[0]["fdov_tpEvento"].ToString() == cntTpEvento_Cancelamento)
            {
                tpEvento = eEvento.Cancelamento;
            }
            else
            {
                tpEvento = eEvento.Indefinido;
            }
            #endregion

            // nSeqEvento and dhEvento have no DBNull check, so Convert throws InvalidCastException
            // if either column is null; dhRegEvento is checked below and falls back to
            // DateTime.MinValue.
            nSeqEvento = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fdov_nSeqEvento"]);
            idEvento = dsQry.Tables[0].Rows[0]["fdov_idEvento"].ToString();
            dhEvento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fdov_dhEvento"]);

            #region dhRegEvento
            if (!dsQry.Tables[0].Rows[0]["fdov_dhRegEvento"].Equals(System.DBNull.Value))
            {
                dhRegEvento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fdov_dhRegEvento"]);
            }
            else
            {
                dhRegEvento = DateTime.MinValue;
            }
            #endregion

            descEvento = dsQry.Tables[0].Rows[0]["fdov_descEvento"].ToString();
            xCorrecao = dsQry.Tables[0].Rows[0]["fdov_xCorrecao"].ToString();
            xEvento = dsQry.Tables[0].Rows[0]["fdov_xEvento"].ToString();
            nProt = dsQry.Tables[0].Rows[0]["fdov_nProt"].ToString();
            xml_retorno = dsQry.Tables[0].Rows[0]["fdov_xml_retorno"].ToString();
        }

        /// <summary>
        /// Static, so it works on the caller's connection and touches no instance; errors from the
        /// procedure reach the caller untranslated. Here tpEvento is the raw code string, not the
        /// enum.
        /// </summary>
        public static void Importar_Evento_Processado(CALTARIX.ConexaoSqlClient objConexao, Guid ID, string sFiou_Pkey, string sChave_Acesso, string tpEvento, string cStat, int nSeqEvento, DateTime dhEvento, DateTime dhRegEvento, string xCorrecao, string xEvento, string nProt)
        {
            // Event id is "ID" + event type code + access key + sequence text from
            // CALTARIX_Preencher_Zeros(2); e.g. type "110110" with sequence 3 gives "ID110110",
            // then the key, then that text.
            string id = "ID" + tpEvento + sChave_Acesso + nSeqEvento.ToString().CALTARIX_Preencher_Zeros(2);
            
            // Any code other than the two constants is described as Desconhecido.
            string descEvento = "Desconhecido";
            if (tpEvento == cntTpEvento_Cancelamento)
                descEvento = "Cancelamento";
            else if (tpEvento == cntTpEvento_CCe)
                descEvento = "Carta de Correcao";

            CALTARIX.Stored_Procedure DbCommand = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Importar_Evento_Processado");
            // The method's ID argument, not an instance property, becomes the row key.
            DbCommand.Adicionar_Parametro("@fdov_pkey", SqlDbType.UniqueIdentifier, ID, false);
            DbCommand.Adicionar_Parametro("@fdov_fiou_fkey", SqlDbType.VarChar, sFiou_Pkey, false);
            DbCommand.Adicionar_Parametro("@fdov_cStat", SqlDbType.VarChar, cStat, false);
            DbCommand.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, tpEvento, false);
            DbCommand.Adicionar_Parametro("@fdov_nSeqEvento", SqlDbType.Int, nSeqEvento, false);
            DbCommand.Adicionar_Parametro("@fdov_idEvento", SqlDbType.VarChar, id, false);
            DbCommand.Adicionar_Parametro("@fdov_dhEvento", SqlDbType.DateTime, dhEvento, false);
            // dhRegEvento and the text arguments are passed as given, with none of the DBNull
            // substitution that Inserir applies.
            DbCommand.Adicionar_Parametro("@fdov_dhRegEvento", SqlDbType.DateTime, dhRegEvento, false);
            DbCommand.Adicionar_Parametro("@fdov_descEvento", SqlDbType.VarChar, descEvento, false);
            DbCommand.Adicionar_Parametro("@fdov_xCorrecao", SqlDbType.VarChar, xCorrecao, false);
            DbCommand.Adicionar_Parametro("@fdov_xEvento", SqlDbType.VarChar, xEvento, false);
            DbCommand.Adicionar_Parametro("@fdov_nProt", SqlDbType.VarChar, nProt, false);

            objConexao.Executar_Stored_Procedure(DbCommand);
        }

        #endregion
    }
}
