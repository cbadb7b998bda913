/*
 * Reads and writes records of fiscal documents, each kept per branch and document type, through
 * stored procedures on the connection inherited from ClasseBase; a second class writes failure
 * logs. The document class holds one record's fields, and Salvar inserts when ID is empty and
 * keeps the returned key in ID, otherwise it updates, so Atualizar_Caminho_XML needs a numeric ID
 * from Salvar or Carregar_Chave_Acesso first. Buscar_Ultimo_NSU reads the last NSU stored, and
 * Buscar_Proxima_Consulta_Permitida and Registrar_Bloqueio read and write a per-type parameter
 * holding the earliest time a new query is allowed. Empty strings and DateTime.MinValue mark unset
 * fields and are sent as DBNull when saved.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace BriveVan.Objetos.Fiscal.Manifesto_Documentos
{
    /// <summary>
    /// Fields start as empty strings or DateTime.MinValue, and _Adicionar_Parametros_Comuns treats
    /// those values as unset rather than as real data.
    /// </summary>
    public class clsManifesto_Documentos : ClasseBase
    {
        /// <summary>
        /// Hidden from the debugger view; Valor_NF is always sent as a number, so an unset value is
        /// stored as 0, not as DBNull.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Valor_NF = default(decimal);

        public eTipo_Documento Tipo_Documento { get; set; }
        public string ID { get; set; } = string.Empty;
        public string Tipo_Registro { get; set; } = string.Empty;
        public DateTime Data_Registro { get; set; } = DateTime.MinValue;
        public string NSU { get; set; } = string.Empty;
        public string Chave_Acesso { get; set; } = string.Empty;
        public string Numero_NF { get; set; } = string.Empty;
        public string CNPJ { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string IE { get; set; } = string.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public string Tipo_NF { get; set; } = string.Empty;
        public decimal Valor_NF { get => _Valor_NF; set => _Valor_NF = value; }
        public string Protocolo { get; set; } = string.Empty;
        public DateTime Data_Recebimento { get; set; } = DateTime.MinValue;
        public string Situacao_NFE { get; set; } = string.Empty;
        public string Codigo_Orgao { get; set; } = string.Empty;
        public DateTime Data_Evento { get; set; } = DateTime.MinValue;
        public DateTime Data_Reg_Evento { get; set; } = DateTime.MinValue;
        public string Tipo_Evento { get; set; } = string.Empty;
        public string Numero_Sequencial_Evento { get; set; } = string.Empty;
        public string Nome_Evento { get; set; } = string.Empty;
        public string Caminho_XML { get; set; } = string.Empty;
        public string Motivo { get; set; } = string.Empty;
        public string Filial_ID { get; set; } = string.Empty;

        public clsManifesto_Documentos(clsSessao objSessao, CALTARIX. ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns manif_nsu from the first row as text, so a DBNull column gives an empty string;
        /// if the procedure returns no row, indexing Rows[0] throws instead of returning a default.
        /// </summary>
        public string Buscar_Ultimo_NSU(string sFilial_ID, eTipo_Documento tipo)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Carregar_Ultimo_NSU_Tipo");
            objSP.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, sFilial_ID);
            objSP.Adicionar_Parametro("@manif_tipo_documento", SqlDbType.VarChar, clsManifesto_Documentos_Tipo.Para_Banco(tipo));
            myConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet.Tables[0].Rows[0]["manif_nsu"].ToString();
        }

        /// <summary>
        /// The parameter name comes from Parametro_Throttle for the type and is read for the given
        /// branch.
        /// </summary>
        public DateTime Buscar_Proxima_Consulta_Permitida(clsFilial objFilial, eTipo_Documento tipo)
        {
            var sValor = clsParametro.Pegar(myConexao, clsManifesto_Documentos_Tipo.Parametro_Throttle(tipo), objFilial).Valor;
            if (string.IsNullOrWhiteSpace(sValor)) return DateTime.MinValue;
            // The exact invariant format is tried first because it is the format
            // Registrar_Bloqueio writes; culture-dependent parsing only covers values stored
            // another way, and blank or unparsable text yields DateTime.MinValue.
            if (DateTime.TryParseExact(sValor.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt)) return dt;
            if (DateTime.TryParse(sValor.Trim(), out dt)) return dt;
            return DateTime.MinValue;
        }

        public void Registrar_Bloqueio(clsFilial objFilial, eTipo_Documento tipo)
        {
            // Default wait in minutes, used unless the branch parameter holds a positive integer:
            // "15" gives 15 minutes, while "0", "-5", blank or "abc" keep 60.
            var intervalo = 60;
            var sValorIntervalo = clsParametro.Pegar(myConexao, "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO", objFilial).Valor;
            if (int.TryParse((sValorIntervalo ?? string.Empty).Trim(), out var iIntervalo) && iIntervalo > 0) intervalo = iIntervalo;
            // The time is based on the database server clock, so every client computes the same
            // next allowed moment regardless of its local clock.
            var dtProxima = myConexao.Pegar_Data_Servidor().AddMinutes(intervalo);
            var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Documentos_Gravar_Proxima_Consulta");
            objSP.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, clsManifesto_Documentos_Tipo.Parametro_Throttle(tipo));
            objSP.Adicionar_Parametro("@sett_site", SqlDbType.Char, objFilial.ID);
            // Stored as invariant "yyyy-MM-dd HH:mm:ss" text, which
            // Buscar_Proxima_Consulta_Permitida parses exactly; for example, server time 10:00:00
            // with a 60-minute interval stores "...11:00:00".
            objSP.Adicionar_Parametro("@sett_valu", SqlDbType.VarChar, dtProxima.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Looks a record up by access key, document type and registration type. It throws a
        /// translated exception when the key is blank, returns false when nothing matches, and on a
        /// match fills only ID, Data_Emissao and Caminho_XML, leaving other properties as they
        /// were.
        /// </summary>
        public bool Carregar_Chave_Acesso(string sTipo_Registro = "1")
        {
            if (string.IsNullOrWhiteSpace(Chave_Acesso)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Documentos_Carregar_Chave_Acesso");
            objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso);
            objSP.Adicionar_Parametro("@manif_tipo_documento", SqlDbType.VarChar, clsManifesto_Documentos_Tipo.Para_Banco(Tipo_Documento));
            // A non-numeric sTipo_Registro makes Convert.ToInt32 throw before the procedure runs.
            objSP.Adicionar_Parametro("@manif_tipo_registro", SqlDbType.Int, Convert.ToInt32(sTipo_Registro));
            myConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return false;
            var drItem = objSP.Retorno_DataSet.Tables[0].Rows[0];
            this.ID = drItem["manif_id"].ToString();
            // Null columns leave the current property value in place instead of resetting it.
            if (drItem["manif_dhEmi"] != DBNull.Value) this.Data_Emissao = Convert.ToDateTime(drItem["manif_dhEmi"]);
            if (drItem["manif_caminho_xml"] != DBNull.Value) Caminho_XML = drItem["manif_caminho_xml"].ToString();
            return true;
        }

        /// <summary>
        /// An empty ID means a new record, so the insert procedure runs; any other ID is treated as
        /// an existing key to update.
        /// </summary>
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Documentos_Salvar_Inserir");
                // The procedure's return value is the new key; storing it in ID makes a second
                // Salvar on the same object update instead of inserting again.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@manif_tipo_documento", SqlDbType.VarChar, clsManifesto_Documentos_Tipo.Para_Banco(Tipo_Documento));
                // Document type and branch are only sent on insert, so the update path never
                // changes them.
                objSP.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, Filial_ID);
                _Adicionar_Parametros_Comuns(objSP);
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
            }
            else
            {
                var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Documentos_Salvar_Atualizar");
                // ID must hold an integer, otherwise Convert.ToInt32 throws a FormatException.
                objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, Convert.ToInt32(ID));
                _Adicionar_Parametros_Comuns(objSP);
                myConexao.Executar_Stored_Procedure(objSP);
            }
        }

        /// <summary>
        /// Writes only the XML path for the record in ID; the ID must already be a numeric key.
        /// </summary>
        public void Atualizar_Caminho_XML()
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Documentos_Atualizar_Caminho_XML");
            objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, Convert.ToInt32(ID));
            objSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Adds the parameters shared by insert and update, in one place so both procedures receive
        /// the same field mapping.
        /// </summary>
        private void _Adicionar_Parametros_Comuns(CALTARIX.Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@manif_sessa_id", SqlDbType.Int, mySessao.ID);
            // A blank Tipo_Registro is sent as 1; any other non-numeric text throws.
            objSP.Adicionar_Parametro("@manif_tipo_registro", SqlDbType.Int, Convert.ToInt32(string.IsNullOrWhiteSpace(Tipo_Registro) ? "1" : Tipo_Registro));
            // An unset Data_Registro is replaced by server time at save, but the property itself
            // stays MinValue, so each later save sends a fresh time.
            objSP.Adicionar_Parametro("@manif_data_registro", SqlDbType.DateTime, Data_Registro == DateTime.MinValue ? myConexao.Pegar_Data_Servidor() : Data_Registro);
            // NSU is sent as-is, so an empty NSU is stored as an empty string rather than DBNull,
            // unlike the text fields below.
            objSP.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU);
            // Blank or whitespace-only text fields are sent as DBNull.
            objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Chave_Acesso) ? (object)Chave_Acesso : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Numero_NF) ? (object)Numero_NF : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(CNPJ) ? (object)CNPJ : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Nome) ? (object)Nome : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(IE) ? (object)IE : DBNull.Value);
            // DateTime.MinValue stands for no date and becomes DBNull; this applies to every
            // optional date below.
            objSP.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, Data_Emissao == DateTime.MinValue ? DBNull.Value : (object)Data_Emissao);
            objSP.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Tipo_NF) ? (object)Tipo_NF : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_vNF", SqlDbType.Decimal, Valor_NF);
            objSP.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Protocolo) ? (object)Protocolo : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.DateTime, Data_Recebimento == DateTime.MinValue ? DBNull.Value : (object)Data_Recebimento);
            objSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Situacao_NFE) ? (object)Situacao_NFE : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Codigo_Orgao) ? (object)Codigo_Orgao : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, Data_Evento == DateTime.MinValue ? DBNull.Value : (object)Data_Evento);
            objSP.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, Data_Reg_Evento == DateTime.MinValue ? DBNull.Value : (object)Data_Reg_Evento);
            objSP.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Tipo_Evento) ? (object)Tipo_Evento : DBNull.Value);
            // A blank sequence number is sent as 0; non-numeric text throws.
            objSP.Adicionar_Parametro("@manif_nSeqEvento", SqlDbType.Int, string.IsNullOrWhiteSpace(Numero_Sequencial_Evento) ? 0 : Convert.ToInt32(Numero_Sequencial_Evento));
            objSP.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Nome_Evento) ? (object)Nome_Evento : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Caminho_XML) ? (object)Caminho_XML : DBNull.Value);
            objSP.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Motivo) ? (object)Motivo : DBNull.Value);
        }
    }

    /// <summary>
    /// Writes error log rows for failed operations, per branch and document type.
    /// </summary>
    public class clsManifesto_Documentos_Log : ClasseBase
    {
        public clsManifesto_Documentos_Log(clsSessao objSessao, CALTARIX. ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Inserts one log row describing the failed operation, its exception and, optionally, the
        /// NSU being attempted.
        /// </summary>
        public void Registrar(string sFilial_ID, eTipo_Documento tipo, string sOperacao, Exception ex, string sNSU_Tentativa = null)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Log_Inserir");
            objSP.Adicionar_Parametro("@mafel_site", SqlDbType.VarChar, sFilial_ID);
            objSP.Adicionar_Parametro("@mafel_tipo_documento", SqlDbType.VarChar, clsManifesto_Documentos_Tipo.Para_Banco(tipo));
            objSP.Adicionar_Parametro("@mafel_operacao", SqlDbType.VarChar, sOperacao);
            // A blank NSU attempt is stored as DBNull rather than an empty string.
            if (string.IsNullOrWhiteSpace(sNSU_Tentativa)) objSP.Adicionar_Parametro("@mafel_nsu_tentativa", SqlDbType.VarChar, DBNull.Value);
            else objSP.Adicionar_Parametro("@mafel_nsu_tentativa", SqlDbType.VarChar, sNSU_Tentativa);
            // ex is dereferenced, so it must not be null.
            objSP.Adicionar_Parametro("@mafel_mensagem_erro", SqlDbType.VarChar, ex.Message);
            // StackTrace is null for an exception that was created but never thrown; that case is
            // stored as DBNull.
            objSP.Adicionar_Parametro("@mafel_stack_trace", SqlDbType.VarChar, ex.StackTrace ?? (object)DBNull.Value);
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
