/*
 * Maps one manifest record between its properties and SQL Server stored procedures, on top of
 * ClasseBase, which supplies the session (mySessao), the connection (myConexao) and the loaded
 * flag (myCarregado). Carregar, Carregar_Chave_Acesso and Carregar_Chave_Acesso_NFe each run a
 * lookup procedure and, when a row comes back, fill the properties through _Carregar_Campos.
 * Salvar inserts when ID is blank and updates otherwise. The narrower update and delete methods
 * each send a few values and leave the in-memory properties untouched. Every database call passes
 * failures to Erros.Traduzir_Erro and throws what it returns, while the Filial property loads the
 * branch lazily from the site code held in myManif_Site.
 */
using System;
using System.Data;
using System.Diagnostics;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.NFe.Schemas.Std;
using CALTARIX.NFe.Schemas.Std.Manifesto;

namespace BriveVan.Objetos
{
    public class clsManifesto : ClasseBase
    {
        /// <summary>
        /// Hides the base class ID with new, so code holding a ClasseBase reference reads the base
        /// member, not this one. Blank or whitespace means not yet saved: Salvar then inserts and
        /// fills it from the procedure's return value, while Excluir and Carregar refuse to run.
        /// </summary>
        new public string ID { get; set; } = string.Empty;
        public string Tipo_Registro { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue is the "not set" marker for the dates here; Salvar turns it into NULL
        /// for every date except Data_Registro, which is always sent as it is.
        /// </summary>
        public DateTime Data_Registro { get; set; } = DateTime.MinValue;
        public string NSU { get; set; } = string.Empty;
        public string Chave_Acesso { get; set; } = string.Empty;
        public string Numero_NF { get; set; } = string.Empty;
        /// <summary>
        /// Backed by the field mt, which starts at zero; Salvar always sends it and
        /// _Carregar_Campos always overwrites it, with no NULL handling on either side.
        /// </summary>
        public decimal Valor_NF
        {
            get => mt;
            set => mt = value;
        }

        /// <summary>
        /// Hidden from debugger views so that only Valor_NF shows while inspecting the object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal mt = new decimal(0);

        public string CNPJ { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string IE { get; set; } = string.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public string Tipo_NF { get; set; } = string.Empty;
        public string Protocolo { get; set; } = string.Empty;
        public DateTime Data_Recebimento { get; set; } = DateTime.MinValue;
        public string Situacao_NFE { get; set; } = string.Empty;
        public string Codigo_Orgao { get; set; } = string.Empty;
        public DateTime Data_Evento { get; set; } = DateTime.MinValue;
        public DateTime Data_Reg_Evento { get; set; } = DateTime.MinValue;
        public string Tipo_Evento { get; set; } = string.Empty;
        /// <summary>
        /// Kept as a string but always sent by Salvar and always read back, unlike the nullable
        /// event fields around it.
        /// </summary>
        public string Numero_Sequencial_Evento { get; set; } = string.Empty;
        public string Nome_Evento { get; set; } = string.Empty;
        public string Caminho_XML { get; set; } = string.Empty;
        public string Justificativa { get; set; } = string.Empty;
        /// <summary>
        /// Filled only by _Carregar_Campos from manif_sessa_id; Salvar ignores it and sends the
        /// current session's ID instead.
        /// </summary>
        public string ID_Sessao { get; set; } = string.Empty;
        public string Motivo { get; set; } = string.Empty;
        /// <summary>
        /// Written to the database only by Atualizar_Observacao, not by Salvar, and read back by
        /// _Carregar_Campos.
        /// </summary>
        public string Observacao { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to true for new objects; Salvar does not send it, so the stored flag changes
        /// only through Atualizar_Disponivel_Pre_Nota.
        /// </summary>
        public bool Disponivel_Tela_Pre_Nota { get; set; } = true;

        #region Filial
        /// <summary>
        /// Cached branch object; null until the first read of Filial, and reset to null by
        /// _Carregar_Campos.
        /// </summary>
        private clsFilial myFilial = null;
        /// <summary>
        /// Site code of the owning branch and the only site value Salvar sends, on insert only.
        /// While it is empty and nothing was assigned, Filial returns null.
        /// </summary>
        private string myManif_Site = string.Empty;
        public clsFilial Filial
        {
            get
            {
                // Loads only once: after a load, later reads return the cached object until
                // _Carregar_Campos clears it or a new value is assigned.
                if (myFilial == null && myManif_Site != string.Empty)
                {
                    // With an open connection the branch reuses it and leaves it open; otherwise
                    // the branch gets its own connection from the connection string and closes it
                    // right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myManif_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myManif_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                // value must not be null, since its ID is read at once; assigning replaces both
                // the cache and the site code that Salvar sends on insert.
                myFilial = value;
                myManif_Site = myFilial.ID;
            }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// The constructors add nothing; each passes the session and, when given, a connection
        /// string or an existing ConexaoSqlClient to ClasseBase, which holds the myConexao that
        /// every method here uses.
        /// </summary>
        public clsManifesto(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsManifesto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsManifesto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos Publicos
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSP = new Stored_Procedure("sp_clsManisfestacao_Salvar_Inserir");
                // Return parameter that carries the new key back; it is read after execution
                // through objSP.Retorno_Valor.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, this.myManif_Site);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, this.ID);
            }

            // These six are always sent with their current values, blank or not; the session
            // recorded is the current session, not ID_Sessao.
            objSP.Adicionar_Parametro("@manif_sessa_id", SqlDbType.Int, mySessao.ID);
            objSP.Adicionar_Parametro("@manif_tipo_registro", SqlDbType.VarChar, Tipo_Registro);
            objSP.Adicionar_Parametro("@manif_data_registro", SqlDbType.DateTime, Data_Registro);
            objSP.Adicionar_Parametro("@manif_vNF", SqlDbType.Decimal, Valor_NF);
            objSP.Adicionar_Parametro("@manif_nSeqEvento", SqlDbType.VarChar, Numero_Sequencial_Evento);
            objSP.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU);

            // Empty strings and MinValue dates go to the database as NULL rather than as empty
            // text or year-one dates, the mirror of _Carregar_Campos, which skips NULL columns.
            if (Chave_Acesso != string.Empty) objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso); else objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, System.DBNull.Value);
            if (Numero_NF != string.Empty) objSP.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, Numero_NF); else objSP.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, System.DBNull.Value);
            if (CNPJ != string.Empty) objSP.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, CNPJ); else objSP.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, System.DBNull.Value);
            if (Nome != string.Empty) objSP.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, Nome); else objSP.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, System.DBNull.Value);
            if (IE != string.Empty) objSP.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, IE); else objSP.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, System.DBNull.Value);
            if (Data_Emissao != DateTime.MinValue) objSP.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, Data_Emissao); else objSP.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, System.DBNull.Value);
            if (Tipo_NF != string.Empty) objSP.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, Tipo_NF); else objSP.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, System.DBNull.Value);
            if (Protocolo != string.Empty) objSP.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, Protocolo); else objSP.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, System.DBNull.Value);
            if (Data_Recebimento != DateTime.MinValue) objSP.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.DateTime, Data_Recebimento); else objSP.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.VarChar, System.DBNull.Value);
            if (Situacao_NFE != string.Empty) objSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, Situacao_NFE); else objSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, System.DBNull.Value);
            if (Codigo_Orgao != string.Empty) objSP.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, Codigo_Orgao); else objSP.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, System.DBNull.Value);
            if (Data_Evento != DateTime.MinValue) objSP.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, Data_Evento); else objSP.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, System.DBNull.Value);
            if (Data_Reg_Evento != DateTime.MinValue) objSP.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, Data_Reg_Evento); else objSP.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, System.DBNull.Value);
            if (Tipo_Evento != string.Empty) objSP.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, Tipo_Evento); else objSP.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, System.DBNull.Value);
            if (Nome_Evento != string.Empty) objSP.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, Nome_Evento); else objSP.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, System.DBNull.Value);
            if (Caminho_XML != string.Empty) objSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML); else objSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, System.DBNull.Value);
            if (Motivo != string.Empty) objSP.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, Motivo); else objSP.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, System.DBNull.Value);

            // When the call fails, ID is still blank after an attempted insert, so calling Salvar
            // again inserts again.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Checked again after execution: only the insert path reaches the assignment, since
            // the update path began with a non-blank ID.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID and throws a translated CampoNaoPreenchido_Exception when ID is blank;
        /// properties are not cleared, so ID stays set after the delete.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Excluir");
            objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// The parameter shadows the NSU property, so the value sent is the argument, not this
        /// object's NSU; a blank argument throws before any database call.
        /// </summary>
        public void Excluir_NSU(string NSU)
        {
            if (string.IsNullOrWhiteSpace(NSU))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NSU"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsManisfestacao_NSU_Excluir");
            objSP.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Sends ID and the given text straight to the procedure, without checking ID and without
        /// updating the Observacao property; reload to see the stored value.
        /// </summary>
        public void Atualizar_Observacao(string sObservacoes)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Detalhe_Atualizar_Observacao");
            objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@manif_Observacoes", SqlDbType.VarChar, sObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Persists the current Caminho_XML for this ID; unlike Salvar, an empty path is sent as an
        /// empty string, not as NULL.
        /// </summary>
        public void Atualizar_Caminho_XML()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Atualizar_Caminho_XML");
            objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Targets the record by ID, while the next overload targets it by access key; neither one
        /// changes Situacao_NFE in memory.
        /// </summary>
        public void Atualizar_Situacao_NFe(string sSituacao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_Situacao_NFe");
            objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, sSituacao);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Matches by access key instead of ID, so it can be called on an object that was never
        /// loaded.
        /// </summary>
        public void Atualizar_Situacao_NFe(string sChaveAcesso, string sSituacao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_Situacao_NFe_Chave");
            objSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, sSituacao);
            objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, sChaveAcesso);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }


        /// <summary>
        /// Returns manif_nsu from the first row the procedure gives for the branch. It needs at
        /// least one row, since an empty table makes the Rows[0] lookup throw; a NULL value comes
        /// back as an empty string through ToString.
        /// </summary>
        public string Buscar_Ultimo_NSU(string Filial_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Carregar_Ultimo_NSU");
            objSP.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, Filial_ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            string x = objSP.Retorno_DataSet.Tables[0].Rows[0]["manif_nsu"].ToString();

            // The DataSet is disposed only after the value has been copied out to x.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return x;
        }

        /// <summary>
        /// Writes only the database flag; the Disponivel_Tela_Pre_Nota property keeps its value.
        /// </summary>
        public void Atualizar_Disponivel_Pre_Nota(bool bDisponivel)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifesto_Atualizar_Disponivel_Pre_Nota");
            objSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, this.ID);
            objSP.Adicionar_Parametro("@manif_disponivel_pre_nota", SqlDbType.Bit, bDisponivel);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Stores the date as a setting under a fixed key for the given branch. ToString without a
        /// format uses the current culture, so the stored text follows the thread culture at the
        /// time of the call.
        /// </summary>
        public void Atualizar_Data_Ultima_Consulta_Parametro(DateTime Data_Ultima_Consulta, string sFilial)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifesto_Atualizar_Data_Ultima_Consulta_Parametro");
            objSP.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA");
            objSP.Adicionar_Parametro("@sett_valu", SqlDbType.VarChar, Data_Ultima_Consulta.ToString());
            objSP.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, sFilial);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion

        #region Métodos Publicos - Carregar
        /// <summary>
        /// Throws when ID is blank; otherwise loads by ID and returns true when a row was found. On
        /// false nothing is changed, so the object keeps its earlier values and myCarregado is left
        /// as it was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read again after loading and before the DataSet is disposed.
            bool x = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return x;
        }

        /// <summary>
        /// Returns the first result table as it is, still attached to its DataSet, for the caller
        /// to read. The starting NSU goes as an Int, while NSU is a string everywhere else in this
        /// class.
        /// </summary>
        public DataTable Carregar_Encontrar_Buracos_NSU(int NSU_Inicial)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestcao_Encontrar_Buracos_NSU");
            objSP.Adicionar_Parametro("@Manif_NSU_Inicial", SqlDbType.Int, NSU_Inicial);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Looks up by Chave_Acesso instead of ID and throws when the key is blank. As in Carregar,
        /// no match returns false and changes nothing, while a match replaces ID and every other
        /// loaded field from the row.
        /// </summary>
        public bool Carregar_Chave_Acesso()
        {
            if (string.IsNullOrWhiteSpace(this.Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Carregar_Chave_Acesso");
            objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool x = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return x;
        }

        /// <summary>
        /// Same flow as Carregar_Chave_Acesso but through a different procedure; which rows each
        /// one matches is decided in the database.
        /// </summary>
        public bool Carregar_Chave_Acesso_NFe()
        {
            if (string.IsNullOrWhiteSpace(this.Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsManifestacao_Carregar_Chave_Acesso_Nfe");
            objSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool x = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return x;
        }
        #endregion

        #region Rotinas internas
        /// <summary>
        /// Copies the first row only into the properties and sets myCarregado. Columns that may be
        /// NULL are assigned only when not NULL, so a NULL leaves the property's earlier value in
        /// place instead of resetting it; the other columns are assumed non-NULL and converted
        /// directly. Example: loading a row whose manif_CNPJ is NULL into an object that already
        /// had a CNPJ keeps that old CNPJ.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["manif_id"].ToString();
            Tipo_Registro = dsQry.Tables[0].Rows[0]["manif_tipo_registro"].ToString();
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_data_registro"]);
            NSU = dsQry.Tables[0].Rows[0]["manif_nsu"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_chNFe"] != System.DBNull.Value) Chave_Acesso = dsQry.Tables[0].Rows[0]["manif_chNFe"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_nNF"] != System.DBNull.Value) Numero_NF = dsQry.Tables[0].Rows[0]["manif_nNF"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_CNPJ"] != System.DBNull.Value) CNPJ = dsQry.Tables[0].Rows[0]["manif_CNPJ"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xNome"] != System.DBNull.Value) Nome = dsQry.Tables[0].Rows[0]["manif_xNome"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_IE"] != System.DBNull.Value) IE = dsQry.Tables[0].Rows[0]["manif_IE"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_dhEmi"] != System.DBNull.Value) Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhEmi"]);
            if (dsQry.Tables[0].Rows[0]["manif_tpNF"] != System.DBNull.Value) Tipo_NF = dsQry.Tables[0].Rows[0]["manif_tpNF"].ToString();
            Valor_NF = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["manif_vNF"]);
            if (dsQry.Tables[0].Rows[0]["manif_nProt"] != System.DBNull.Value) Protocolo = dsQry.Tables[0].Rows[0]["manif_nProt"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_dhRecbto"] != System.DBNull.Value) Data_Recebimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhRecbto"]);
            if (dsQry.Tables[0].Rows[0]["manif_cSitNFe"] != System.DBNull.Value) Situacao_NFE = dsQry.Tables[0].Rows[0]["manif_cSitNFe"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_cOrgao"] != System.DBNull.Value) Codigo_Orgao = dsQry.Tables[0].Rows[0]["manif_cOrgao"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_dhEvento"] != System.DBNull.Value) Data_Evento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhEvento"]);
            if (dsQry.Tables[0].Rows[0]["manif_dhRegEvento"] != System.DBNull.Value) Data_Reg_Evento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhRegEvento"]);
            if (dsQry.Tables[0].Rows[0]["manif_tpEvento"] != System.DBNull.Value) Tipo_Evento = dsQry.Tables[0].Rows[0]["manif_tpEvento"].ToString();
            Numero_Sequencial_Evento = dsQry.Tables[0].Rows[0]["manif_nSeqEvento"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xEvento"] != System.DBNull.Value) Nome_Evento = dsQry.Tables[0].Rows[0]["manif_xEvento"].ToString();
            ID_Sessao = dsQry.Tables[0].Rows[0]["manif_sessa_id"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xMotivo"] != System.DBNull.Value) Motivo = dsQry.Tables[0].Rows[0]["manif_xMotivo"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_observacoes"] != System.DBNull.Value) Observacao = dsQry.Tables[0].Rows[0]["manif_observacoes"].ToString();
            Disponivel_Tela_Pre_Nota = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["manif_disponivel_pre_nota"]);
            // Clearing the cached branch makes the next Filial read load the branch for the site
            // code set on the following line.
            myFilial = null;
            myManif_Site = dsQry.Tables[0].Rows[0]["manif_site"].ToString();
        }

        /// <summary>
        /// Maps the four event code strings to eTipo_De_Evento members; any other text, including
        /// an empty string, gives Nao_Informado.
        /// </summary>
        private eTipo_De_Evento _Retorno_Tipo_Evento(string sTipo_Evento)
        {
            if (sTipo_Evento == "210210")
            {
                return eTipo_De_Evento.Ciencia;
            }
            else if (sTipo_Evento == "210200")
            {
                return eTipo_De_Evento.Confirmacao;
            }
            else if (sTipo_Evento == "210220")
            {
                return eTipo_De_Evento.Desconhecimento;
            }
            else if (sTipo_Evento == "210240")
            {
                return eTipo_De_Evento.Operacao_Nao_Realizada;
            }
            else
            {
                return eTipo_De_Evento.Nao_Informado;
            }
        }

        /// <summary>
        /// Reverse of the method above: Nao_Informado and any unmatched member give an empty
        /// string, so an unknown code run through both methods comes back as empty text.
        /// </summary>
        private string _Retorno_Tipo_Evento(eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == eTipo_De_Evento.Ciencia)
            {
                return "210210";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Confirmacao)
            {
                return "210200";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Desconhecimento)
            {
                return "210220";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Operacao_Nao_Realizada)
            {
                return "210240";
            }
            else
            {
                return "";
            }
        }
        #endregion
    }
}
