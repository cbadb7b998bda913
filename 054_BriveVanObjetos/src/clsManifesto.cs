/*
 * Stores and reads manifest records through stored procedures, using the session and connection
 * inherited from ClasseBase. The load methods run a procedure that returns a DataSet and, when its
 * first table has rows, copy row 0 into the properties through _Carregar_Campos. That helper also
 * drops the cached branch and keeps only its key, so the Filial property reloads it on the next
 * read. Salvar picks insert or update by whether ID is blank and, after an insert, takes the new
 * key from the procedure's return parameter. The narrow update methods send the ID plus one or two
 * values, and every database call rethrows its failure through Erros.Traduzir_Erro.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.NFe.Schemas.Manifesto;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Relies on mySessao, myConexao and myCarregado from ClasseBase. Properties start as empty
    /// strings, DateTime.MinValue, 0 or true, and Salvar reads most of those defaults as "no value"
    /// and sends DBNull for them.
    /// </summary>
    public class clsManifesto : ClasseBase
    {
        /// <summary>
        /// Cached branch object; it stays null until Filial is first read, and _Carregar_Campos
        /// sets it back to null whenever a row is loaded.
        /// </summary>
        private clsFilial myFilial = null;
        /// <summary>
        /// Branch key as held in the manif_site column. Salvar sends it only on insert, so a new
        /// record gets its branch by setting Filial (or by loading a row) before the first save.
        /// </summary>
        private string myManif_Site = string.Empty;

        public clsFilial Filial
        {
            get
            {
                // Loads at most once per cached value, and only when a key is known; with an empty
                // key the getter returns null.
                if (myFilial == null && myManif_Site != string.Empty)
                {
                    // An open shared connection is reused so the branch query runs on it.
                    // Otherwise the branch gets its own connection built from the connection
                    // string, and that connection is closed right after loading so none is left
                    // open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // Filial
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myManif_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        // Filial
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myManif_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                // The result of Carregar is not checked, so a key with no matching branch row
                // still returns the object that Carregar left behind.
                return myFilial;
            }
            set
            {
                myFilial = value;
                // Reads value.ID, so the value must not be null; the key is copied here so that a
                // later insert carries it.
                myManif_Site = myFilial.ID;
            }
        }
        /// <summary>
        /// Database key held as text. Blank means "not stored yet": it makes Salvar insert, and it
        /// makes Excluir and Carregar throw.
        /// </summary>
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
        public double Valor_NF { get; set; } = 0;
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
        public string Justificativa { get; set; } = string.Empty;
        public string ID_Sessao { get; set; } = string.Empty;
        public string Motivo { get; set; } = string.Empty;
        public string Observacao { get; set; } = string.Empty;
        public Boolean Disponivel_Tela_Pre_Nota { get; set; } = true;

        /// <summary>
        /// The three constructors only pass through to ClasseBase: session alone, session with a
        /// connection string, or session with an existing connection.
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

        /// <summary>
        /// Builds one procedure call with all fields and runs it on myConexao. The branch on a
        /// blank ID decides both which procedure is used and whether a new key is read back
        /// afterwards.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure oSP;

            // Insert path: @chave is declared as an Int return parameter to receive the generated
            // key. The branch key is sent only here, so an update cannot move a record to another
            // branch.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Inserir
                oSP = new Stored_Procedure("sp_clsManisfestacao_Salvar_Inserir");
                oSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                oSP.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, myManif_Site, false);
            }
            else
            {
                // Atualizar
                oSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar");
                // ID is held as text but bound as Int; a non-numeric ID fails when the procedure
                // runs and comes back through Erros.Traduzir_Erro.
                oSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID, false);
            }

            // Stamps the ID of the session doing the save, not the ID_Sessao property that a load
            // fills in.
            oSP.Adicionar_Parametro("@manif_sessa_id", SqlDbType.Int, mySessao.ID, false);
            oSP.Adicionar_Parametro("@manif_tipo_registro", SqlDbType.VarChar, Tipo_Registro, false);
            oSP.Adicionar_Parametro("@manif_data_registro", SqlDbType.DateTime, Data_Registro, false);
            // These values are sent as they are, even when empty or zero; for example, Valor_NF 0
            // is stored as 0, not NULL.
            oSP.Adicionar_Parametro("@manif_vNF", SqlDbType.Decimal, Valor_NF, false);
            oSP.Adicionar_Parametro("@manif_nSeqEvento", SqlDbType.VarChar, Numero_Sequencial_Evento, false);
            oSP.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU, false);

            // From here on each optional field goes as DBNull when it still holds its default
            // (empty string or DateTime.MinValue). A NULL column that _Carregar_Campos skipped is
            // therefore saved back as NULL instead of as an empty string.
            if (Chave_Acesso != string.Empty)
                oSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso, false);
            else
                oSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, DBNull.Value, false);

            if (Numero_NF != string.Empty)
                oSP.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, Numero_NF, false);
            else
                oSP.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, DBNull.Value, false);

            if (CNPJ != string.Empty)
                oSP.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, CNPJ, false);
            else
                oSP.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, DBNull.Value, false);

            if (Nome != string.Empty)
                oSP.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, Nome, false);
            else
                oSP.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, DBNull.Value, false);

            if (IE != string.Empty)
                oSP.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, IE, false);
            else
                oSP.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, DBNull.Value, false);

            if (Data_Emissao != DateTime.MinValue)
                oSP.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, Data_Emissao, false);
            else
                oSP.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, DBNull.Value, false);

            if (Tipo_NF != string.Empty)
                oSP.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, Tipo_NF, false);
            else
                oSP.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, DBNull.Value, false);

            if (Protocolo != string.Empty)
                oSP.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, Protocolo, false);
            else
                oSP.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, DBNull.Value, false);

            if (Data_Recebimento != DateTime.MinValue)
                oSP.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.DateTime, Data_Recebimento, false);
            else
                oSP.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.VarChar, DBNull.Value, false);

            if (Situacao_NFE != string.Empty)
                oSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, Situacao_NFE, false);
            else
                oSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, DBNull.Value, false);

            if (Codigo_Orgao != string.Empty)
                oSP.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, Codigo_Orgao, false);
            else
                oSP.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, DBNull.Value, false);

            if (Data_Evento != DateTime.MinValue)
                oSP.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, Data_Evento, false);
            else
                oSP.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, DBNull.Value, false);

            if (Data_Reg_Evento != DateTime.MinValue)
                oSP.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, Data_Reg_Evento, false);
            else
                oSP.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, DBNull.Value, false);

            if (Tipo_Evento != string.Empty)
                oSP.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, Tipo_Evento, false);
            else
                oSP.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, DBNull.Value, false);

            if (Nome_Evento != string.Empty)
                oSP.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, Nome_Evento, false);
            else
                oSP.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, DBNull.Value, false);

            if (Caminho_XML != string.Empty)
                oSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML, false);
            else
                oSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, DBNull.Value, false);

            if (Motivo != string.Empty)
                oSP.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, Motivo, false);
            else
                oSP.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, DBNull.Value, false);

            // Database failures are rethrown as the exception built by Erros.Traduzir_Erro, so
            // callers see translated errors instead of raw ones.
            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // Runs only after an insert. A return value of 42 becomes ID "42" and marks the object
            // as loaded, so calling Salvar again updates that row instead of inserting a second
            // one.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = oSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Deletes by ID and refuses a blank ID before touching the database; the properties are
        /// left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Excluir");
            oSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }
        /// <summary>
        /// Deletes by the NSU passed in, which hides the NSU property inside this method; a blank
        /// argument throws before any call.
        /// </summary>
        public void Excluir_NSU(string NSU)
        {
            if (string.IsNullOrWhiteSpace(NSU))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NSU"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsManisfestacao_NSU_Excluir");
            oSP.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Writes only the observation text for this ID and does not update the Observacao
        /// property. ID is not checked here, so a blank ID reaches the Int parameter and fails at
        /// execution.
        /// </summary>
        public void Atualizar_Observacao(string sObservacoes)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Detalhe_Atualizar_Observacao");
            oSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID, false);
            oSP.Adicionar_Parametro("@manif_Observacoes", SqlDbType.VarChar, sObservacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Sends the current NSU and Caminho_XML as they are, empty strings included, with no
        /// DBNull substitution as in Salvar.
        /// </summary>
        public void Atualizar_NSU()
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_NSU");
            oSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID, false);
            oSP.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU, false);
            oSP.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Sets the status for this ID only; Situacao_NFE on the object keeps its old value until
        /// the record is loaded again.
        /// </summary>
        public void Atualizar_Situacao_NFe(string sSituacao)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_Situacao_NFe");
            oSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID, false);
            oSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, sSituacao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }
        /// <summary>
        /// This overload targets rows by access key instead of ID, so it can be used without
        /// loading a record first.
        /// </summary>
        public void Atualizar_Situacao_NFe(string sChaveAcesso, string sSituacao)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_Situacao_NFe_Chave");
            oSP.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, sSituacao, false);
            oSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, sChaveAcesso, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Expects the procedure to return at least one row and reads manif_nsu from row 0 of the
        /// first table. A NULL there becomes an empty string through DBNull's ToString.
        /// </summary>
        public string Buscar_Ultimo_NSU(string Filial_ID)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Carregar_Ultimo_NSU");
            oSP.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, Filial_ID, false);

            // Faz a execução da procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            string sNSU = oSP.Retorno_DataSet.Tables[0].Rows[0]["manif_nsu"].ToString();

            // The DataSet is disposed once the value is read, since only the string is returned.
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return sNSU;
        }

        /// <summary>
        /// Binds the flag as a Bit for this ID; the Disponivel_Tela_Pre_Nota property is not
        /// changed here.
        /// </summary>
        public void Atualizar_Disponivel_Pre_Nota(Boolean bDisponivel)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifesto_Atualizar_Disponivel_Pre_Nota");
            oSP.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID, false);
            oSP.Adicionar_Parametro("@manif_disponivel_pre_nota", SqlDbType.Bit, bDisponivel, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Stores the date as a setting row under a fixed key for one branch. Because ToString() is
        /// used without a format, the stored text follows the current thread culture.
        /// </summary>
        public void Atualizar_Data_Ultima_Consulta_Parametro(System.DateTime Data_Ultima_Consulta, string sFilial)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifesto_Atualizar_Data_Ultima_Consulta_Parametro");
            oSP.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA", false);
            oSP.Adicionar_Parametro("@sett_valu", SqlDbType.VarChar, Data_Ultima_Consulta.ToString(), false);
            oSP.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, sFilial, false);

            try
            {
                myConexao.Executar_Stored_Procedure(oSP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Returns true when a row was found and copied into the properties. With no row the
        /// properties keep their previous values and false is returned.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Carregar_ID");
            // Unlike the other methods, ID is bound here as VarChar.
            oSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            // Faz a execução da procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }


            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            // The row count is read again after the copy so the result reflects the same table;
            // the DataSet is disposed before returning.
            Boolean bRetorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Returns the first table of the result without disposing its DataSet, so the caller keeps
        /// the table alive and owns it.
        /// </summary>
        public DataTable Carregar_Encontrar_Buracos_NSU(int NSU_Inicial)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestcao_Encontrar_Buracos_NSU");
            oSP.Adicionar_Parametro("@Manif_NSU_Inicial", SqlDbType.Int, NSU_Inicial, false);

            // Faz a execução da procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
            return oSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Looks the record up by access key instead of ID; on success ID and every other loaded
        /// field are overwritten from the row found.
        /// </summary>
        public Boolean Carregar_Chave_Acesso()
        {
            if (string.IsNullOrWhiteSpace(Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Carregar_Chave_Acesso");
            oSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso, false);

            // Faz a execução da procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }


            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            Boolean bRetorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Same flow as Carregar_Chave_Acesso, with a different procedure and the same rules on a
        /// missing key and on an empty result.
        /// </summary>
        public Boolean Carregar_Chave_Acesso_NFe()
        {
            if (string.IsNullOrWhiteSpace(Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            }

            Stored_Procedure oSP = new Stored_Procedure("sp_clsManifestacao_Carregar_Chave_Acesso_Nfe");
            oSP.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso, false);

            // Faz a execução da procedure
            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }


            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            Boolean bRetorno = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;

            return bRetorno;
        }

        #region Métodos Auxiliares

        /// <summary>
        /// Copies row 0 of the first table into the properties. Nullable columns are skipped when
        /// NULL, so on a reused object the old value survives; for example, a previous CNPJ stays
        /// if the new row's manif_CNPJ is NULL. manif_data_registro, manif_vNF and
        /// manif_disponivel_pre_nota go through Convert with no null check, so they must be
        /// non-null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The loaded flag is set before any column is read, so it stays true even if a later
            // conversion throws.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["manif_id"].ToString();

            Tipo_Registro = dsQry.Tables[0].Rows[0]["manif_tipo_registro"].ToString();
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_data_registro"]);
            NSU = dsQry.Tables[0].Rows[0]["manif_nsu"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_chNFe"] != DBNull.Value)
                Chave_Acesso = dsQry.Tables[0].Rows[0]["manif_chNFe"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_nNF"] != DBNull.Value)
                Numero_NF = dsQry.Tables[0].Rows[0]["manif_nNF"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_CNPJ"] != DBNull.Value)
                CNPJ = dsQry.Tables[0].Rows[0]["manif_CNPJ"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xNome"] != DBNull.Value)
                Nome = dsQry.Tables[0].Rows[0]["manif_xNome"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_IE"] != DBNull.Value)
                IE = dsQry.Tables[0].Rows[0]["manif_IE"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_dhEmi"] != DBNull.Value)
                Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhEmi"]);
            if (dsQry.Tables[0].Rows[0]["manif_tpNF"] != DBNull.Value)
                Tipo_NF = dsQry.Tables[0].Rows[0]["manif_tpNF"].ToString();
            Valor_NF = Convert.ToDouble(dsQry.Tables[0].Rows[0]["manif_vNF"]);
            if (dsQry.Tables[0].Rows[0]["manif_nProt"] != DBNull.Value)
                Protocolo = dsQry.Tables[0].Rows[0]["manif_nProt"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_dhRecbto"] != DBNull.Value)
                Data_Recebimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhRecbto"]);
            if (dsQry.Tables[0].Rows[0]["manif_cSitNFe"] != DBNull.Value)
                Situacao_NFE = dsQry.Tables[0].Rows[0]["manif_cSitNFe"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_cOrgao"] != DBNull.Value)
                Codigo_Orgao = dsQry.Tables[0].Rows[0]["manif_cOrgao"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_dhEvento"] != DBNull.Value)
                Data_Evento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhEvento"]);
            if (dsQry.Tables[0].Rows[0]["manif_dhRegEvento"] != DBNull.Value)
                Data_Reg_Evento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhRegEvento"]);
            if (dsQry.Tables[0].Rows[0]["manif_tpEvento"] != DBNull.Value)
                Tipo_Evento = dsQry.Tables[0].Rows[0]["manif_tpEvento"].ToString();
            Numero_Sequencial_Evento = dsQry.Tables[0].Rows[0]["manif_nSeqEvento"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xEvento"] != DBNull.Value)
                Nome_Evento = dsQry.Tables[0].Rows[0]["manif_xEvento"].ToString();
            ID_Sessao = dsQry.Tables[0].Rows[0]["manif_sessa_id"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xMotivo"] != DBNull.Value)
                Motivo = dsQry.Tables[0].Rows[0]["manif_xMotivo"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_observacoes"] != DBNull.Value)
                Observacao = dsQry.Tables[0].Rows[0]["manif_observacoes"].ToString();
            Disponivel_Tela_Pre_Nota = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["manif_disponivel_pre_nota"]);
            // Filial
            myFilial = null;
            myManif_Site = dsQry.Tables[0].Rows[0]["manif_site"].ToString();
        }

        /// <summary>
        /// Maps four fixed code strings to their enum members by exact string comparison; any other
        /// string, including empty or padded text, gives Outros.
        /// </summary>
        private eTipo_De_Evento _Retorno_Tipo_Evento(string sTipo_Evento)
        {
            if (sTipo_Evento == "210210")
            {
                return eTipo_De_Evento.Ciencia_Da_Operacao;
            }
            else if (sTipo_Evento == "210200")
            {
                return eTipo_De_Evento.Confirmacao_Da_Operacao;
            }
            else if (sTipo_Evento == "210220")
            {
                return eTipo_De_Evento.Desconhecimento_Da_Operacao;
            }
            else if (sTipo_Evento == "210240")
            {
                return eTipo_De_Evento.Operacao_Nao_Realizada;
            }
            else
            {
                return eTipo_De_Evento.Outros;
            }
        }

        /// <summary>
        /// Reverse of the mapping above. Outros, or any member not listed, gives an empty string,
        /// so an unknown code that went through the first method comes back as "" instead of its
        /// original text.
        /// </summary>
        private string _Retorno_Tipo_Evento(eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == eTipo_De_Evento.Ciencia_Da_Operacao)
            {
                return "210210";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Confirmacao_Da_Operacao)
            {
                return "210200";
            }
            else if (sTipo_Evento == eTipo_De_Evento.Desconhecimento_Da_Operacao)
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
