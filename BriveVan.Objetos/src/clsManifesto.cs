/*
 * Stores and loads one manifest record through named stored procedures on the connection held by
 * the base class, mapping public properties to columns prefixed manif_. Salvar chooses an insert
 * or an update procedure by whether ID is blank, and turns empty strings and DateTime.MinValue
 * into database nulls for optional columns. _Carregar_Campos does the reverse for the first row
 * that any of the three Carregar methods finds. The narrow update methods change a single column
 * by ID or access key and leave the properties alone. The branch key sits in a private field that
 * a load or the Filial setter fills; Salvar sends it only on insert, and Filial uses it to load
 * the branch lazily.
 */
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are not declared here, so they come from ClasseBase;
    /// every database call in this class runs through myConexao.
    /// </summary>
    public class clsManifesto : ClasseBase
    {

        /// <summary>
        /// Cache behind Filial, where null means not loaded yet; _Carregar_Campos clears it so that
        /// a reload picks up the branch of the new row.
        /// </summary>
        private clsFilial myFilial;

        /// <summary>
        /// Salvar always sends this value, even the default 0, and a load reads it back with
        /// Convert.ToDecimal without a null check, so the column is expected to hold a value.
        /// </summary>
        public decimal Valor_NF { get; set; } = 0;

        /// <summary>
        /// Branch of this manifest, resolved from the private branch key on first read rather than
        /// stored with the record.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Loads only when nothing is cached and a branch key exists; with an empty key the
                // getter returns null, and a cached value is returned without checking it against
                // the key.
                if (myFilial == null && myManif_Site != string.Empty)
                {
                    // When this object's connection is open, the branch shares it, so its load
                    // runs on the same connection.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // ID has to be assigned before Carregar, because the branch is loaded by
                        // that key.
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myManif_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        // Otherwise the branch gets its own connection built from the same
                        // connection string, and that connection is closed right after loading so
                        // a property read leaves nothing open.
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myManif_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            // Setting the branch also replaces the key that Salvar sends on insert; value must be
            // non-null, because its ID is read at once.
            set
            {
                myFilial = value;
                myManif_Site = myFilial.ID;
            }
        }

        /// <summary>
        /// Blank, meaning empty or whitespace, marks a record not yet stored: Salvar then inserts
        /// and fills ID from the procedure's return value, and Carregar and Excluir reject it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// These properties mirror manif_ columns; for optional columns an empty string or
        /// DateTime.MinValue is the marker that Salvar sends as DBNull.
        /// </summary>
        public string Tipo_Registro { get; set; } = string.Empty;
        public DateTime Data_Registro { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Always sent by Salvar, even when empty, and read on load with ToString, so a null column
        /// arrives as an empty string.
        /// </summary>
        public string NSU { get; set; } = string.Empty;
        public string Chave_Acesso { get; set; } = string.Empty;
        public string Numero_NF { get; set; } = string.Empty;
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
        public string Numero_Sequencial_Evento { get; set; } = string.Empty;
        public string Nome_Evento { get; set; } = string.Empty;
        public string Caminho_XML { get; set; } = string.Empty;
        /// <summary>
        /// Salvar does not send this property and _Carregar_Campos does not fill it, so it lives
        /// only on this instance.
        /// </summary>
        public string Justificativa { get; set; } = string.Empty;
        /// <summary>
        /// Filled on load from manif_sessa_id; Salvar sends the current session's ID instead of
        /// this value.
        /// </summary>
        public string ID_Sessao { get; set; } = string.Empty;
        public string Motivo { get; set; } = string.Empty;
        /// <summary>
        /// Filled on load but written only through Atualizar_Observacao, since Salvar does not send
        /// it.
        /// </summary>
        public string Observacao { get; set; } = string.Empty;
        /// <summary>
        /// Branch key; only a load or the Filial setter changes it, and Salvar sends it only in the
        /// insert procedure.
        /// </summary>
        private string myManif_Site = string.Empty;
        /// <summary>
        /// True on a new object; only Atualizar_Disponivel_Pre_Nota writes it to the database,
        /// since Salvar leaves it out.
        /// </summary>
        public bool Disponivel_Tela_Pre_Nota { get; set; } = true;

        /// <summary>
        /// The three constructors pass straight to the matching ClasseBase constructors and differ
        /// only in what they hand over for the connection.
        /// </summary>
        public clsManifesto(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsManifesto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsManifesto(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Insere ou atualiza no banco de dados as informações referentes ao objeto em questão
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStored;

            /// Verifica qual SP será utilizada
            if (string.IsNullOrWhiteSpace(ID))
            {
                // Insert path: the new key comes back through the @chave return parameter, which
                // is read after execution, and only this path sends the branch key.
                objStored = new CALTARIX.Stored_Procedure("sp_clsManisfestacao_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, myManif_Site);
            }
            else
            {
                // Update path, identified by ID; the branch key is not sent, so changing Filial
                // after the record exists is not saved by this method.
                objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            }

            // OBRIGATORIO
            objStored.Adicionar_Parametro("@manif_sessa_id", SqlDbType.Int, mySessao.ID);
            // These values, like the session ID just before them, are sent every time, even when
            // they are empty or at their defaults.
            objStored.Adicionar_Parametro("@manif_tipo_registro", SqlDbType.VarChar, Tipo_Registro);
            objStored.Adicionar_Parametro("@manif_data_registro", SqlDbType.DateTime, Data_Registro);
            objStored.Adicionar_Parametro("@manif_vNF", SqlDbType.Decimal, Valor_NF);
            objStored.Adicionar_Parametro("@manif_nSeqEvento", SqlDbType.VarChar, Numero_Sequencial_Evento);

            objStored.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU);

            // OPCIONAL
            if (Chave_Acesso != string.Empty)
            {
                // From here on each optional value is sent as DBNull when empty or
                // DateTime.MinValue; for example, a new object with only NSU set saves every
                // optional column as null.
                objStored.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Numero_NF != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, Numero_NF);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_nNF", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (CNPJ != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, CNPJ);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_CNPJ", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Nome != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, Nome);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_xNome", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (IE != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, IE);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_IE", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Data_Emissao != DateTime.MinValue)
            {
                objStored.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, Data_Emissao);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_dhEmi", SqlDbType.DateTime, DBNull.Value);
            }

            // OPCIONAL
            if (Tipo_NF != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, Tipo_NF);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_tpNF", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Protocolo != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, Protocolo);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_nProt", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Data_Recebimento != DateTime.MinValue)
            {
                objStored.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.DateTime, Data_Recebimento);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_dhRecbto", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Situacao_NFE != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, Situacao_NFE);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Codigo_Orgao != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, Codigo_Orgao);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_cOrgao", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Data_Evento != DateTime.MinValue)
            {
                objStored.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, Data_Evento);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_dhEvento", SqlDbType.DateTime, DBNull.Value);
            }

            // OPCIONAL
            if (Data_Reg_Evento != DateTime.MinValue)
            {
                objStored.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, Data_Reg_Evento);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_dhRegEvento", SqlDbType.DateTime, DBNull.Value);
            }

            // OPCIONAL
            if (Tipo_Evento != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, Tipo_Evento);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_tpEvento", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Nome_Evento != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, Nome_Evento);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_xEvento", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Caminho_XML != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, DBNull.Value);
            }

            // OPCIONAL
            if (Motivo != string.Empty)
            {
                objStored.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, Motivo);
            }
            else
            {
                objStored.Adicionar_Parametro("@manif_xMotivo", SqlDbType.VarChar, DBNull.Value);
            }

            // A failing call passes through Traduzir_Erro and the exception it returns is thrown,
            // so callers see the translated error; after a failed insert ID is still blank.
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            /// Se for a inserção, pega o ID que foi inserido
            if (string.IsNullOrWhiteSpace(ID))
            {
                // ID is still blank here only on the insert path, so this reads the key from
                // @chave, and a return of 42 gives ID "42"; myCarregado is set because the object
                // now matches a stored row.
                ID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Exclui do do banco de dados a respectiva classe referente ao ID informado
        /// </summary>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Erro caso o ID não tenha sido informado</exception>
        public void Excluir()
        {
            /// Checa se a chave foi informada
            if (string.IsNullOrWhiteSpace(ID))
            {
                // A blank ID is rejected before any database call, and the missing-field exception
                // goes through the same translation as database errors.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Excluir");
            objStored.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);

            try
            {
                // The properties, ID included, stay as they were after deletion, so a later Salvar
                // takes the update path with the old ID.
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Deletes by NSU rather than by ID; the parameter hides the NSU property, so the
        /// property's value plays no part.
        /// </summary>
        public void Excluir_NSU(string NSU)
        {
            /// Checa se a chave foi informada
            if (string.IsNullOrWhiteSpace(NSU))
            {
                // A blank argument is rejected with the same translated missing-field exception
                // used for ID.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("NSU"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsManisfestacao_NSU_Excluir");
            objStored.Adicionar_Parametro("@manif_nsu", SqlDbType.VarChar, NSU);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

        }

        /// <summary>
        /// Writes only the observation column for this ID; the Observacao property is not updated,
        /// so it shows the old text until the next load.
        /// </summary>
        public void Atualizar_Observacao(string sObservacoes)
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Detalhe_Atualizar_Observacao");
            objStored.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objStored.Adicionar_Parametro("@manif_Observacoes", SqlDbType.VarChar, sObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Unlike Atualizar_Observacao, this method takes its value from the Caminho_XML property,
        /// so set that first; an empty path goes as an empty string, not as the DBNull that Salvar
        /// would send.
        /// </summary>
        public void Atualizar_Caminho_XML()
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Atualizar_Caminho_XML");
            objStored.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objStored.Adicionar_Parametro("@manif_caminho_xml", SqlDbType.VarChar, Caminho_XML);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Updates the situation for this ID only, and Situacao_NFE on the object keeps its old
        /// value.
        /// </summary>
        public void Atualizar_Situacao_NFe(string sSituacao)
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_Situacao_NFe");
            objStored.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objStored.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, sSituacao);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Overload keyed by the access key instead of ID, so it can be used without loading the
        /// record; this object's properties are neither read nor changed.
        /// </summary>
        public void Atualizar_Situacao_NFe(string sChaveAcesso, string sSituacao)
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Salvar_Atualizar_Situacao_NFe_Chave");
            objStored.Adicionar_Parametro("@manif_cSitNFe", SqlDbType.VarChar, sSituacao);
            objStored.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, sChaveAcesso);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Needs no loaded record, because the branch is passed in; it reads manif_nsu from the
        /// first row of the first table.
        /// </summary>
        public string Buscar_Ultimo_NSU(string Filial_ID)
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Carregar_Ultimo_NSU");
            objStored.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, Filial_ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // An empty result makes Rows[0] throw, while a null column gives an empty string,
            // because DBNull converts to empty text.
            var retorno = objStored.Retorno_DataSet.Tables[0].Rows[0]["manif_nsu"].ToString();
            // The dataset is disposed once the string has been copied out.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return retorno;
        }

        /// <summary>
        /// Sets the flag only in the database; Disponivel_Tela_Pre_Nota keeps its value until the
        /// record is loaded again.
        /// </summary>
        public void Atualizar_Disponivel_Pre_Nota(bool bDisponivel)
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifesto_Atualizar_Disponivel_Pre_Nota");
            objStored.Adicionar_Parametro("@manif_id", SqlDbType.Int, ID);
            objStored.Adicionar_Parametro("@manif_disponivel_pre_nota", SqlDbType.Bit, bDisponivel);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Writes a settings row, not a manifest row: a fixed key, the branch from the argument and
        /// no field of this object, so any instance can make the call.
        /// </summary>
        public void Atualizar_Data_Ultima_Consulta_Parametro(DateTime Data_Ultima_Consulta, string sFilial)
        {
            CALTARIX.Stored_Procedure objStored;

            objStored = new CALTARIX.Stored_Procedure("sp_clsManifesto_Atualizar_Data_Ultima_Consulta_Parametro");
            objStored.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA");
            // The date is sent as text from DateTime.ToString(), so its format follows the current
            // culture of the running thread.
            objStored.Adicionar_Parametro("@sett_valu", SqlDbType.VarChar, Data_Ultima_Consulta.ToString());
            objStored.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, sFilial);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }


        /// <summary>
        /// Carrega do DB as informações referentes ao objeto em questão usando chave padrão(CHAVE)
        /// </summary>
        /// <returns>Retorna se a classe é carregada ou não</returns>
        /// <exception cref="CALTARIX.Exceptions.CampoNaoPreenchido_Exception">Erro caso o ID não tenha sido informado</exception>
        public bool Carregar()
        {
            /// Checa se a chave foi informada
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Looks the record up by ID, sent as VarChar here.
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // A found row refills the mapped properties; with no row they stay as they were and
            // the method returns false, and the count is taken before the dataset is disposed.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            var retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return retorno;
        }

        /// <summary>
        /// Sends the starting NSU and returns the procedure's first table as it comes, without
        /// mapping anything into properties.
        /// </summary>
        public DataTable Carregar_Encontrar_Buracos_NSU(int NSU_Inicial)
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsManifestcao_Encontrar_Buracos_NSU");
            objStored.Adicionar_Parametro("@Manif_NSU_Inicial", SqlDbType.Int, NSU_Inicial);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            return objStored.Retorno_DataSet.Tables[0];

        }

        /// <summary>
        /// Same flow as Carregar but keyed by Chave_Acesso; a match also overwrites ID, which gives
        /// an object known only by its access key its database ID.
        /// </summary>
        public bool Carregar_Chave_Acesso()
        {
            if (string.IsNullOrWhiteSpace(Chave_Acesso))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Carregar_Chave_Acesso");
            objStored.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            var retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return retorno;
        }

        /// <summary>
        /// Same flow as Carregar_Chave_Acesso; only the procedure called differs.
        /// </summary>
        public bool Carregar_Chave_Acesso_NFe()
        {
            if (string.IsNullOrWhiteSpace(Chave_Acesso))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CHAVE ACESSO"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsManifestacao_Carregar_Chave_Acesso_Nfe");
            objStored.Adicionar_Parametro("@manif_chNFe", SqlDbType.VarChar, Chave_Acesso);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            var retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return retorno;
        }


        /// <summary>
        /// Carrega dos campos do dataset informado
        /// </summary>
        /// <param name="dsQry">Dataset com informações referentes a classe</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded, then reads only row 0 of table 0, whatever else the
            // dataset holds.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["manif_id"].ToString();
            Tipo_Registro = dsQry.Tables[0].Rows[0]["manif_tipo_registro"].ToString();
            // Registration date, NSU, value, sequence number, session and availability columns
            // have no DBNull check: Convert.ToDateTime, ToDecimal and ToBoolean throw
            // InvalidCastException on DBNull, while ToString gives an empty string.
            Data_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_data_registro"]);
            NSU = dsQry.Tables[0].Rows[0]["manif_nsu"].ToString();
            // An optional column is assigned only when it is not null, so a null column keeps the
            // property's current value; loading a row with a null manif_CNPJ into an object that
            // held a CNPJ leaves that CNPJ in place.
            if (dsQry.Tables[0].Rows[0]["manif_chNFe"] != DBNull.Value)
            {
                Chave_Acesso = dsQry.Tables[0].Rows[0]["manif_chNFe"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_nNF"] != DBNull.Value)
            {
                Numero_NF = dsQry.Tables[0].Rows[0]["manif_nNF"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_CNPJ"] != DBNull.Value)
            {
                CNPJ = dsQry.Tables[0].Rows[0]["manif_CNPJ"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_xNome"] != DBNull.Value)
            {
                Nome = dsQry.Tables[0].Rows[0]["manif_xNome"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_IE"] != DBNull.Value)
            {
                IE = dsQry.Tables[0].Rows[0]["manif_IE"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_dhEmi"] != DBNull.Value)
            {
                Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhEmi"]);
            }
            if (dsQry.Tables[0].Rows[0]["manif_tpNF"] != DBNull.Value)
            {
                Tipo_NF = dsQry.Tables[0].Rows[0]["manif_tpNF"].ToString();
            }
            Valor_NF = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["manif_vNF"]);
            if (dsQry.Tables[0].Rows[0]["manif_nProt"] != DBNull.Value)
            {
                Protocolo = dsQry.Tables[0].Rows[0]["manif_nProt"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_dhRecbto"] != DBNull.Value)
            {
                Data_Recebimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhRecbto"]);
            }
            if (dsQry.Tables[0].Rows[0]["manif_cSitNFe"] != DBNull.Value)
            {
                Situacao_NFE = dsQry.Tables[0].Rows[0]["manif_cSitNFe"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_cOrgao"] != DBNull.Value)
            {
                Codigo_Orgao = dsQry.Tables[0].Rows[0]["manif_cOrgao"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_dhEvento"] != DBNull.Value)
            {
                Data_Evento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhEvento"]);
            }
            if (dsQry.Tables[0].Rows[0]["manif_dhRegEvento"] != DBNull.Value)
            {
                Data_Reg_Evento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["manif_dhRegEvento"]);
            }
            if (dsQry.Tables[0].Rows[0]["manif_tpEvento"] != DBNull.Value)
            {
                Tipo_Evento = dsQry.Tables[0].Rows[0]["manif_tpEvento"].ToString();
            }
            Numero_Sequencial_Evento = dsQry.Tables[0].Rows[0]["manif_nSeqEvento"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xEvento"] != DBNull.Value)
            {
                Nome_Evento = dsQry.Tables[0].Rows[0]["manif_xEvento"].ToString();
            }
            ID_Sessao = dsQry.Tables[0].Rows[0]["manif_sessa_id"].ToString();
            if (dsQry.Tables[0].Rows[0]["manif_xMotivo"] != DBNull.Value)
            {
                Motivo = dsQry.Tables[0].Rows[0]["manif_xMotivo"].ToString();
            }
            if (dsQry.Tables[0].Rows[0]["manif_observacoes"] != DBNull.Value)
            {
                Observacao = dsQry.Tables[0].Rows[0]["manif_observacoes"].ToString();
            }
            Disponivel_Tela_Pre_Nota = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["manif_disponivel_pre_nota"]);
            // Dropping the cached branch before setting the new key makes the next Filial read
            // load this row's branch, not one cached from an earlier record.
            myFilial = null;
            myManif_Site = dsQry.Tables[0].Rows[0]["manif_site"].ToString();
        }

        /// <summary>
        /// Maps the four event code strings to their enum members; any other input, null or empty
        /// included, gives NENHUM.
        /// </summary>
        private CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento _Retorno_Tipo_Evento(string sTipo_Evento)
        {
            if (sTipo_Evento == "210210")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.CIENCIA_OPERACAO;
            }
            if (sTipo_Evento == "210200")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.CONFIRMACAO_OPERACAO;
            }
            if (sTipo_Evento == "210220")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.DESCONHECIMENTO_OPERACAO;
            }
            if (sTipo_Evento == "210240")
            {
                return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.OPERACOA_NAO_REALIZADA;
            }
            return CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.NENHUM;
        }

        /// <summary>
        /// Inverse of the method above, where NENHUM or any other member gives an empty string;
        /// "210200" becomes CONFIRMACAO_OPERACAO and back again, while an unknown code such as "1"
        /// ends up empty.
        /// </summary>
        private string _Retorno_Tipo_Evento(CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento sTipo_Evento)
        {
            if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.CIENCIA_OPERACAO)
            {
                return "210210";
            }
            if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.CONFIRMACAO_OPERACAO)
            {
                return "210200";
            }
            if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.DESCONHECIMENTO_OPERACAO)
            {
                return "210220";
            }
            if (sTipo_Evento == CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento.OPERACOA_NAO_REALIZADA)
            {
                return "210240";
            }
            return "";
        }
    }
}
