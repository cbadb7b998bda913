/*
 * Persists and reads events of an own-issued invoice (clsNota_Fiscal_Propria) through stored
 * procedures on the ClasseBase connection. A caller sets the invoice or its key, tpEvento and
 * optionally dhEvento and xCorrecao, then calls Inserir, which generates the GUID ID; Carregar and
 * Excluir need that ID already set. The eEvento enum and the two private code constants are
 * translated in both directions: codes are written on insert and mapped back to the enum when
 * loading. Importar_Evento_Processado is a separate static path that writes an already processed
 * event, with its return fields, on a caller-supplied connection.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// As informações a respeito dos eventos da nota fiscal pŕopria são guardadas nessa classe
    /// </summary>
    public class clsNota_Fiscal_Propria_Evento : ClasseBase
    {
        #region CONSTS
        /// <summary>
        /// Event type codes stored in fdov_tpEvento; Inserir writes them from tpEvento,
        /// _Carregar_Campos maps them back, and Importar_Evento_Processado compares its raw string
        /// against them.
        /// </summary>
        private const string cntTpEvento_CCe = "110110";
        private const string cntTpEvento_Cancelamento = "110111";
        #endregion

        #region ENUM
        /// <summary>
        /// Indefinido is the default and the value any unrecognised stored code loads as; Inserir
        /// refuses to run while tpEvento holds it.
        /// </summary>
        public enum eEvento
        {
            Indefinido,
            CCe,
            Cancelamento
        }
        #endregion

        #region PROPRIEDADES
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Lazy load: the invoice is read on first access when a key is set and nothing is
                // cached, then the cached object is returned on later calls.
                if (myNota_Fiscal_Propria == null && myFdov_fiou_fkey != string.Empty)
                {
                    // An open connection is reused so the load shares it; otherwise a separate
                    // invoice object is built from the connection string and its connection is
                    // closed right after loading, leaving this instance's connection untouched.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myFdov_fiou_fkey = myNota_Fiscal_Propria?.Pkey; // tenha certeza de que vai atualizar a chave estrangeira
            }
        }
        #endregion

        #region PRIVATE
        private string myFdov_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        #endregion

        #region PUBLIC
        // Propriedades utilizadas na tabela do banco de dados
        public string ID { get; private set; } = string.Empty;
        public eEvento tpEvento { get; set; } = eEvento.Indefinido;
        public string cStat { get; private set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks a sequence not yet loaded; only _Carregar_Campos assigns it.
        /// </summary>
        public int nSeqEvento { get; private set; } = int.MinValue;
        public string idEvento { get; private set; } = string.Empty;
        /// <summary>
        /// Caller-settable; left at DateTime.MinValue, Inserir substitutes the server time minus 30
        /// minutes.
        /// </summary>
        public DateTime dhEvento { get; set; } = DateTime.MinValue;
        public DateTime dhRegEvento { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Definição textual do evento:
        ///     - Cancelamento
        ///     - Carta de Correçăo
        /// </summary>
        public string descEvento { get; private set; } = string.Empty;
        public string xCorrecao { get; set; } = string.Empty;
        public string xEvento { get; private set; } = string.Empty;
        public string nProt { get; private set; } = string.Empty;
        public string xml_retorno { get; private set; } = string.Empty;
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// The three constructors pass the session plus nothing, a connection string or an existing
        /// connection to ClasseBase, the same two forms the Nota_Fiscal_Propria getter uses to
        /// build its invoice.
        /// </summary>
        public clsNota_Fiscal_Propria_Evento(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region PROCEDURES
        private void Salvar()
        {
        }
        /// <summary>
        /// Registra uma nova ocorręncia desse evento no banco
        /// </summary>
        public void Inserir()
        {
            // Both checks run before any parameter is built, so an invalid call never reaches the
            // database and ID keeps its previous value.
            if (myFdov_fiou_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal"));
            }
            if (tpEvento == eEvento.Indefinido)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("tpEvento"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Inserir");
            // A fresh GUID is assigned to ID before the procedure runs, so each call creates a new
            // row rather than updating an existing one.
            ID = Guid.NewGuid().ToString();

            sp.Adicionar_Parametro("@fdov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            if (!myFdov_fiou_fkey.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@fdov_fiou_fkey", SqlDbType.Char, myFdov_fiou_fkey, false);
            else sp.Adicionar_Parametro("@fdov_fiou_fkey", SqlDbType.Char, DBNull.Value, false);
            if (tpEvento == eEvento.Cancelamento) sp.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, cntTpEvento_Cancelamento, false);
            else if (tpEvento == eEvento.CCe) sp.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, cntTpEvento_CCe, false);
            else sp.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, DBNull.Value, false);
            // Example: with dhEvento unset and the server clock at 14:00, the stored event time is
            // 13:30.
            if (dhEvento != DateTime.MinValue) sp.Adicionar_Parametro("@fdov_dhEvento", SqlDbType.DateTime, dhEvento, false);
            else sp.Adicionar_Parametro("@fdov_dhEvento", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor().AddMinutes(-30), false); // alguns órgăos da SEFAZ comparam datas, e o servidor pode estar com data adiantada
            if (!xCorrecao.IsNullOrWhiteSpace()) sp.Adicionar_Parametro("@fdov_xCorrecao", SqlDbType.VarChar, xCorrecao, false);
            else sp.Adicionar_Parametro("@fdov_xCorrecao", SqlDbType.VarChar, DBNull.Value, false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
                // Only ID and the input fields are known locally after the insert; cStat, nProt
                // and the other returned fields stay at their defaults until Carregar is called.
                myCarregado = true;
            }
            catch (Exception err)
            {
                // Any database error is passed through Erros.Traduzir_Erro before it propagates.
                throw Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// Exclui o registro com a primary key da instância (ID)
        /// </summary>
        public void Excluir()
        {
            // Guid.Parse runs outside the try, so an ID that is not a GUID raises FormatException
            // without going through Erros.Traduzir_Erro.
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Excluir");

            sp.Adicionar_Parametro("@fdov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// Carrega os dados do evento com a primary key da instância (ID)
        /// </summary>
        /// <returns><see langword="true"/> se encontrar algum evento na base ou <see langword="false"/> se năo encontrar nada.</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Carregar_ID");

            sp.Adicionar_Parametro("@fdov_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // Only the first table is inspected and only its first row is copied into the
            // properties; extra rows are ignored.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            
            // The DataSet is disposed after the row count has been read into ret, so the result
            // must be computed before this line.
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return ret;
        }

        /// <summary>
        /// Carrega as propriedades da instância atual do evento.
        /// </summary>
        /// <param name="dsQry">O conjunto de dados que deve ser repassado para as propriedades da classe</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // DBNull values become empty strings through ToString, so these string fields are
            // never left null.
            ID = dsQry.Tables[0].Rows[0]["fdov_pkey"].ToString();
            cStat = dsQry.Tables[0].Rows[0]["fdov_cStat"].ToString();
            // Unknown or empty codes fall back to Indefinido rather than raising an error.
            if (dsQry.Tables[0].Rows[0]["fdov_tpEvento"].ToString() == cntTpEvento_CCe) tpEvento = eEvento.CCe;
            else if (dsQry.Tables[0].Rows[0]["fdov_tpEvento"].ToString() == cntTpEvento_Cancelamento) tpEvento = eEvento.Cancelamento;
            else tpEvento = eEvento.Indefinido;
            nSeqEvento = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fdov_nSeqEvento"]);
            idEvento = dsQry.Tables[0].Rows[0]["fdov_idEvento"].ToString();
            dhEvento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fdov_dhEvento"]);
            // Only dhRegEvento is checked for DBNull; a missing registration time loads as
            // DateTime.MinValue.
            if (!dsQry.Tables[0].Rows[0]["fdov_dhRegEvento"].Equals(DBNull.Value)) dhRegEvento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fdov_dhRegEvento"]);
            else dhRegEvento = DateTime.MinValue;
            descEvento = dsQry.Tables[0].Rows[0]["fdov_descEvento"].ToString();
            xCorrecao = dsQry.Tables[0].Rows[0]["fdov_xCorrecao"].ToString();
            xEvento = dsQry.Tables[0].Rows[0]["fdov_xEvento"].ToString();
            nProt = dsQry.Tables[0].Rows[0]["fdov_nProt"].ToString();
            xml_retorno = dsQry.Tables[0].Rows[0]["fdov_xml_retorno"].ToString();
        }

        /// <summary>
        /// Persiste os dados de um evento da nota fiscal já processado
        /// </summary>
        public static void Importar_Evento_Processado(ConexaoSqlClient objConexao, Guid ID, string sFiou_Pkey, string sChave_Acesso, string tpEvento, string cStat, int nSeqEvento, DateTime dhEvento, DateTime dhRegEvento, string xCorrecao, string xEvento, string nProt)
        {
            // The event id is "ID" + the event type + the access key + the sequence number
            // zero-padded by CALTARIX_Preencher_Zeros to two digits. For example, type "110111", a
            // 44-digit key and sequence 1 give "ID110111" + the key + "01".
            string id = "ID" + tpEvento + sChave_Acesso + nSeqEvento.ToString().CALTARIX_Preencher_Zeros(2);
            // Any code other than the two constants is stored with the description Desconhecido.
            string descEvento = "Desconhecido";
            if (tpEvento == cntTpEvento_Cancelamento) descEvento = "Cancelamento";
            else if (tpEvento == cntTpEvento_CCe) descEvento = "Carta de Correcao";

            Stored_Procedure sp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Evento_Importar_Evento_Processado");

            // The caller's Guid is used as the key directly instead of generating one as Inserir
            // does.
            sp.Adicionar_Parametro("@fdov_pkey", SqlDbType.UniqueIdentifier, ID, false);
            sp.Adicionar_Parametro("@fdov_fiou_fkey", SqlDbType.VarChar, sFiou_Pkey, false);
            sp.Adicionar_Parametro("@fdov_cStat", SqlDbType.VarChar, cStat, false);
            sp.Adicionar_Parametro("@fdov_tpEvento", SqlDbType.VarChar, tpEvento, false);
            sp.Adicionar_Parametro("@fdov_nSeqEvento", SqlDbType.Int, nSeqEvento, false);
            sp.Adicionar_Parametro("@fdov_idEvento", SqlDbType.VarChar, id, false);
            sp.Adicionar_Parametro("@fdov_dhEvento", SqlDbType.DateTime, dhEvento, false);
            sp.Adicionar_Parametro("@fdov_dhRegEvento", SqlDbType.DateTime, dhRegEvento, false);
            sp.Adicionar_Parametro("@fdov_descEvento", SqlDbType.VarChar, descEvento, false);
            sp.Adicionar_Parametro("@fdov_xCorrecao", SqlDbType.VarChar, xCorrecao, false);
            sp.Adicionar_Parametro("@fdov_xEvento", SqlDbType.VarChar, xEvento, false);
            sp.Adicionar_Parametro("@fdov_nProt", SqlDbType.VarChar, nProt, false);

            // Runs on the supplied connection without try/catch, so errors reach the caller
            // untranslated by Erros.Traduzir_Erro.
            objConexao.Executar_Stored_Procedure(sp);
        }
        #endregion
    }
}
