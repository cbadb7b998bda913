/*
 * Maps a payment-type record between a stored-procedure result row and typed properties, and
 * writes it back through insert, update and delete procedures, logging an event for each change.
 * Carregar reads one row by ID and hands it to _Carregar_Campos, which reads each column through
 * helpers that give defaults for absent or NULL columns. Inserir and Atualizar both check required
 * fields and then send every property through _Adicionar_Parametros_Campos. _Campos_Log turns the
 * record into an ordered list of formatted values, which feeds the event text on insert and delete
 * and the before/after diff on update. Two static methods return whole lists as DataSets.
 */
using System.Linq;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsTipo_Pagamento : ClasseBase
    {
        /// <summary>
        /// Usage of the type across installments. The values are stored as the text "1" to "3" in
        /// acpa_tipo_uso; Desconhecido marks an unset or unrecognised value, which
        /// _Validar_Obrigatorios rejects before any save.
        /// </summary>
        public enum eTipo_Uso
        {
            Desconhecido = 0,
            Qualquer_Parcela = 1,
            A_Prazo = 2,
            A_Vista = 3
        }

        /// <summary>
        /// Whether the type applies to receivables, payables or both. It is stored as an integer in
        /// acpa_tipo_uso_pagar_receber, and a missing or NULL column reads back as Ambos.
        /// </summary>
        public enum eUso_Pagar_Receber
        {
            Ambos = 0,
            Receber = 1,
            Pagar = 2
        }

        /// <summary>
        /// Payment-means codes as used in the NF-e tPag field. The numeric values are the codes
        /// themselves, so they must not be renumbered: NFe_tPag casts the stored integer straight
        /// to this enum.
        /// </summary>
        public enum eNFe_tPag
        {
            Dinheiro = 01,
            Cheque = 02,
            Cartao_Credito = 03,
            Cartao_Debito = 04,
            Cartao_Loja_Crediario = 05,
            Vale_Alimentacao = 10,
            Vale_Refeicao = 11,
            Vale_Presente = 12,
            Vale_Combustivel = 13,
            Duplicata_Mercantil = 14,
            Boleto_Bancario = 15,
            Deposito_Bancario = 16,
            Pagamento_Instantaneo_PIX = 17,
            Transferencia_Bancaria_Carteira_Digital = 18,
            Programa_De_Fidelidade_Cashback_Credito_Virtual = 19,
            Pagamento_Instantaneo_PIX_Estatico = 20,
            Credito_Em_Loja = 21,
            Pagamento_Eletronico_Nao_Informado = 22,
            Pagamento_Instantaneo_PIX_Automatico = 23,
            TEF_Book_Transfer = 24,
            Sem_Pagamento = 90,
            Pagamento_Posterior = 91,
            Outros = 99
        }

        public enum eCarregar_Uso
        {
            Tudo = 0,
            Receber = 1,
            Pagar = 2
        }

        /// <summary>
        /// Key of the record. Carregar, Inserir, Atualizar, Verificar_Uso and Excluir all throw
        /// when it is blank or whitespace.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Sigla { get; set; } = string.Empty;
        public eTipo_Uso Tipo_Uso { get; set; }
        /// <summary>
        /// Raw stored tPag code, kept nullable so a record with no code round-trips as NULL instead
        /// of being forced to a value.
        /// </summary>
        public int? NFe_tPag_Codigo { get; set; }

        /// <summary>
        /// Typed view of NFe_tPag_Codigo, read-only. For example, a code of 17 gives
        /// Pagamento_Instantaneo_PIX, while null or a code with no enum member, such as 6, falls
        /// back to Outros.
        /// </summary>
        public eNFe_tPag NFe_tPag
        {
            get
            {
                if (NFe_tPag_Codigo.HasValue && System.Enum.IsDefined(typeof(eNFe_tPag), NFe_tPag_Codigo.Value))
                    return (eNFe_tPag)NFe_tPag_Codigo.Value;
                return eNFe_tPag.Outros;
            }
        }


        #region campos_de_uso

        public int Dias_Compensacao { get; set; }
        public bool Embute_Compensacao { get; set; }
        public decimal Taxa_Percentual { get; set; }
        public string Taxa_Movimento_Financeiro_ID { get; set; } = string.Empty;
        /// <summary>Plano de contas sugerido ao montar o financeiro</summary>
        public string Plano_Contas_ID { get; set; } = string.Empty;
        public bool NF_Vista { get; set; }
        public bool Cheque_Pre_Datado { get; set; }
        public bool Cheque_A_Vista { get; set; }
        public bool Carteira { get; set; }
        public bool Cobranca_Bancaria { get; set; }
        public bool Dinheiro { get; set; }
        public string Nome_ECF { get; set; } = string.Empty;
        public bool Cartao { get; set; }
        public bool Vale_Credito { get; set; }
        public string Administradora_Cartao_ID { get; set; } = string.Empty;
        public string Taxa_Fornecedor_ID { get; set; } = string.Empty;
        public string Taxa_Plano_Contas_ID { get; set; } = string.Empty;
        public bool Imprime_Promissoria { get; set; }
        public bool Acerto_Digitado { get; set; }
        public string Baixa_Movimento_Financeiro_ID { get; set; } = string.Empty;

        #endregion


        #region campos_de_registro

        public eUso_Pagar_Receber Uso_Pagar_Receber { get; set; }
        /// <summary>
        /// Starts as true for new objects. It is stored inverted, as acpa_inativo, both on load and
        /// on save.
        /// </summary>
        public bool Ativo { get; set; } = true;
        public bool Uso_Consumidor { get; set; }
        public string SPED_COD_PART_IP_Fornecedor_ID { get; set; } = string.Empty;
        public string SPED_COD_PART_IT_Fornecedor_ID { get; set; } = string.Empty;

        #endregion


        /// <summary>
        /// Passes a null session to the base class; the data methods use mySessao and myConexao,
        /// which these constructors hand to the base.
        /// </summary>
        public clsTipo_Pagamento() : base((clsSessao)null) { }
        public clsTipo_Pagamento(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTipo_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsTipo_Pagamento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        #region carregar

        /// <summary>
        /// Returns true and fills every property when a row exists for ID. When no row comes back
        /// it returns false and leaves the properties and myCarregado as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Pagamento_Carregar_ID");
            objSP.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, ID, false);

            try
            {
                // Any exception from the call is rethrown in translated form through
                // Traduzir_Erro, the same pattern used by every data call here.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception exception)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exception);
            }

            // Only the first table and its first row are read; any further rows are ignored.
            bool bExistia = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            if (bExistia)
                _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);

            // The DataSet is disposed here because all values have already been copied into
            // properties.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bExistia;
        }

        /// <summary>
        /// Copies one result row into the properties and marks the object as loaded. Apart from the
        /// key, name and usage columns, each read goes through the _Pegar helpers, so a procedure
        /// that leaves out a column yields false, an empty string, zero or null for it instead of
        /// throwing.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataRow drTipo)
        {
            myCarregado = true;

            ID = drTipo["acpa_pkey"].ToString();
            Nome = drTipo["acpa_nome"].ToString();

            // Compared as text so the column's storage type does not matter. For example, "2"
            // gives A_Prazo, while "0", an empty value or "4" give Desconhecido.
            string sTipoUso = drTipo["acpa_tipo_uso"].ToString();
            if (sTipoUso == "1") Tipo_Uso = eTipo_Uso.Qualquer_Parcela;
            else if (sTipoUso == "2") Tipo_Uso = eTipo_Uso.A_Prazo;
            else if (sTipoUso == "3") Tipo_Uso = eTipo_Uso.A_Vista;
            else Tipo_Uso = eTipo_Uso.Desconhecido;

            NFe_tPag_Codigo = _Pegar_Int_Nulo(drTipo, "acpa_nfce_tPag");
            Sigla = _Pegar_Texto(drTipo, "acpa_sigla");
            Dias_Compensacao = _Pegar_Int_Nulo(drTipo, "acpa_dias_compensacao") ?? 0;
            Embute_Compensacao = _Pegar_Bool(drTipo, "acpa_embute_compensacao");
            // Same absent-or-NULL guard as the helpers, inlined for the one decimal column; in
            // that case the rate is 0.
            Taxa_Percentual = drTipo.Table.Columns.Contains("acpa_taxa_percentual") && drTipo["acpa_taxa_percentual"] != System.DBNull.Value
                ? System.Convert.ToDecimal(drTipo["acpa_taxa_percentual"])
                : 0m;
            Taxa_Movimento_Financeiro_ID = _Pegar_Texto(drTipo, "acpa_taxa_mofi_fkey");
            Plano_Contas_ID = _Pegar_Texto(drTipo, "acpa_cafl_fkey");
            NF_Vista = _Pegar_Bool(drTipo, "acpa_nf_vista");
            Cheque_Pre_Datado = _Pegar_Bool(drTipo, "acpa_cheque_pre");
            Cheque_A_Vista = _Pegar_Bool(drTipo, "acpa_cheque_av");
            Carteira = _Pegar_Bool(drTipo, "acpa_carteira");
            Cobranca_Bancaria = _Pegar_Bool(drTipo, "acpa_cobr_bancaria");
            Dinheiro = _Pegar_Bool(drTipo, "acpa_dinheiro");
            Cartao = _Pegar_Bool(drTipo, "acpa_cartao");
            Vale_Credito = _Pegar_Bool(drTipo, "acpa_vale_credito");
            Acerto_Digitado = _Pegar_Bool(drTipo, "acpa_acerto_digitado");
            Nome_ECF = _Pegar_Texto(drTipo, "acpa_nome_ecf");
            Administradora_Cartao_ID = _Pegar_Texto(drTipo, "acpa_crca_fkey");
            Taxa_Fornecedor_ID = _Pegar_Texto(drTipo, "acpa_taxa_dist_fkey");
            Taxa_Plano_Contas_ID = _Pegar_Texto(drTipo, "acpa_taxa_cafl_fkey");
            Imprime_Promissoria = _Pegar_Bool(drTipo, "acpa_print_promissoria");
            Baixa_Movimento_Financeiro_ID = _Pegar_Texto(drTipo, "acpa_baixa_mofi_fkey");
            // An absent or NULL inactive flag reads as false, so the record comes back active.
            Ativo = !_Pegar_Bool(drTipo, "acpa_inativo");
            // Casts the integer without checking it against the enum; NULL or an absent column
            // gives 0, which is Ambos.
            Uso_Pagar_Receber = (eUso_Pagar_Receber)(_Pegar_Int_Nulo(drTipo, "acpa_tipo_uso_pagar_receber") ?? 0);
            Uso_Consumidor = _Pegar_Bool(drTipo, "acpa_uso_consumidor");
            SPED_COD_PART_IP_Fornecedor_ID = _Pegar_Texto(drTipo, "acpa_sped_COD_PART_IP_dist_fkey");
            SPED_COD_PART_IT_Fornecedor_ID = _Pegar_Texto(drTipo, "acpa_sped_COD_PART_IT_dist_fkey");
        }

        /// <summary>
        /// Returns false when the column is missing from the table or holds DBNull; otherwise
        /// converts the value.
        /// </summary>
        private static bool _Pegar_Bool(System.Data.DataRow drTipo, string sColuna)
        {
            if (!drTipo.Table.Columns.Contains(sColuna) || drTipo[sColuna] == System.DBNull.Value)
                return false;
            return System.Convert.ToBoolean(drTipo[sColuna]);
        }

        /// <summary>
        /// Returns an empty string for an absent or NULL column. Present values are trimmed, which
        /// strips the padding that fixed-width Char columns return.
        /// </summary>
        private static string _Pegar_Texto(System.Data.DataRow drTipo, string sColuna)
        {
            if (!drTipo.Table.Columns.Contains(sColuna) || drTipo[sColuna] == System.DBNull.Value)
                return string.Empty;
            return drTipo[sColuna].ToString().Trim();
        }

        /// <summary>
        /// Returns null for an absent or NULL column, so callers choose their own default with ??.
        /// </summary>
        private static int? _Pegar_Int_Nulo(System.Data.DataRow drTipo, string sColuna)
        {
            if (!drTipo.Table.Columns.Contains(sColuna) || drTipo[sColuna] == System.DBNull.Value)
                return null;
            return System.Convert.ToInt32(drTipo[sColuna]);
        }

        #endregion


        #region alterar

        /// <summary>
        /// Validates, runs the insert procedure, marks the object as loaded and then logs an
        /// inclusion event. The event is registered only after the insert succeeds, because a
        /// failed call throws first.
        /// </summary>
        public void Inserir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            _Validar_Obrigatorios();

            var objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Pagamento_Inserir");
            objSP.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, ID, false);
            _Adicionar_Parametros_Campos(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception exception)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exception);
            }

            myCarregado = true;

            // The same field list supplies both the readable summary, for example "Incluído com
            // ID: 7 | Nome: Pix | ...", and one XML entry per field keyed by Chave.
            var listCampos = _Campos_Log();

            var objParamsFull = _Novo_Params_Log(Log_Params);
            objParamsFull.Info_Observacoes = "Incluído com "
                + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log objCampo in listCampos)
            {
                objParamsFull.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);
            }

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Objetos.Eventos.eEventos.Financeiro_Tipo_Pagamento_Incluido, objParamsFull);
        }

        /// <summary>Retorna se houve alteração.</summary>
        public bool Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            // Checked before anything is read or written, so a missing Nome, Sigla or usage stops
            // the update without touching the database.
            _Validar_Obrigatorios();

            // Loads the stored version through the same session and connection so the diff is
            // taken against what is in the database now, not against what this object held when it
            // was loaded.
            var objAntigo = new clsTipo_Pagamento(mySessao, myConexao) { ID = ID };
            if (!objAntigo.Carregar())
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Este tipo de pagamento não existe mais no banco. Feche a tela e abra de novo.");

            var listCamposAntes = objAntigo._Campos_Log();
            var listCampos = _Campos_Log();
            var listDiferencas = new System.Collections.Generic.List<string>();

            var objParamsFull = _Novo_Params_Log(Log_Params);

            // The lists are compared by position. This only works because _Campos_Log always adds
            // the same fields in the same order, so any new field must be added there for both
            // objects alike.
            for (int iIndice = 0; iIndice < listCampos.Count; iIndice++)
            {
                // Values are compared as formatted strings. A rate shown as "N2" therefore counts
                // as unchanged when only digits beyond the second decimal differ, for example
                // 1.234 against 1.231.
                if (listCamposAntes[iIndice].Valor != listCampos[iIndice].Valor)
                {
                    listDiferencas.Add(listCampos[iIndice].Rotulo + ": "
                        + listCamposAntes[iIndice].Valor + " → " + listCampos[iIndice].Valor);
                    objParamsFull.Info_Observacoes_XML.Add(listCampos[iIndice].Chave,
                        listCamposAntes[iIndice].Valor + " → " + listCampos[iIndice].Valor);
                }
            }

            // With no differences, nothing is written and no event is logged; the caller learns
            // this from the false result.
            if (listDiferencas.Count == 0)
                return false;

            var objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Pagamento_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, ID, false);
            _Adicionar_Parametros_Campos(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception exception)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exception);
            }

            myCarregado = true;

            // The event text lists only the changed fields, for example "Sigla: PX → PIX".
            objParamsFull.Info_Observacoes = string.Join(" | ", listDiferencas);

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Objetos.Eventos.eEventos.Financeiro_Tipo_Pagamento_Alterado, objParamsFull);

            return true;
        }

        /// <summary>
        /// Runs the usage-check procedure for ID and returns its first table as it comes back.
        /// </summary>
        public System.Data.DataTable Verificar_Uso()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Pagamento_Verificar_Uso");
            objSP.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception exception)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exception);
            }

            return objSP.Retorno_DataSet.Tables[0];
        }

        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            // The stored record is loaded before deletion so the event can describe what was
            // removed, using the database values rather than this object's in-memory ones.
            var objAntigo = new clsTipo_Pagamento(mySessao, myConexao);
            objAntigo.ID = ID;
            if (!objAntigo.Carregar())
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Este tipo de pagamento não existe mais no banco. Feche a tela e abra de novo.");

            var objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Pagamento_Excluir");
            objSP.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception exception)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exception);
            }

            // Both the field list and the event document, "ID - Nome", come from the loaded copy,
            // which still holds the deleted values.
            var listCampos = objAntigo._Campos_Log();

            var objParamsFull = objAntigo._Novo_Params_Log(Log_Params);
            objParamsFull.Info_Observacoes = "Excluído. Tinha "
                + string.Join(" | ", listCampos.Select(c => c.Rotulo + ": " + c.Valor));
            foreach (Campo_Log objCampo in listCampos)
            {
                objParamsFull.Info_Observacoes_XML.Add(objCampo.Chave, objCampo.Valor);
            }

            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, Objetos.Eventos.eEventos.Financeiro_Tipo_Pagamento_Excluido, objParamsFull);

            // Cleared last, after the event has been registered, so the object no longer counts as
            // loaded.
            myCarregado = false;
        }

        /// <summary>
        /// Required fields shared by Inserir and Atualizar. Each failure throws a translated "field
        /// not filled" error naming the field.
        /// </summary>
        private void _Validar_Obrigatorios()
        {
            if (Nome.IsNullOrWhiteSpace())
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            if (Sigla.IsNullOrWhiteSpace())
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Sigla"));
            if (Tipo_Uso == eTipo_Uso.Desconhecido)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Usar nas Parcelas"));
        }

        private void _Adicionar_Parametros_Campos(CALTARIX.Stored_Procedure objSP)
        {
            // Blank or whitespace-only texts, used for the foreign keys and the ECF name, are sent
            // as DBNull so they are stored as NULL rather than as empty text; other values are
            // trimmed.
            System.Func<string, object> TextoOuNulo = sValor => string.IsNullOrWhiteSpace(sValor) ? (object)System.DBNull.Value : sValor.Trim();

            objSP.Adicionar_Parametro("@acpa_nome", System.Data.SqlDbType.VarChar, Nome.Trim(), false);
            objSP.Adicionar_Parametro("@acpa_sigla", System.Data.SqlDbType.Char, Sigla.Trim(), false);
            objSP.Adicionar_Parametro("@acpa_dias_compensacao", System.Data.SqlDbType.Int, Dias_Compensacao, false);
            objSP.Adicionar_Parametro("@acpa_embute_compensacao", System.Data.SqlDbType.Bit, Embute_Compensacao, false);
            objSP.Adicionar_Parametro("@acpa_taxa_percentual", System.Data.SqlDbType.Decimal, Taxa_Percentual, false);
            objSP.Adicionar_Parametro("@acpa_taxa_mofi_fkey", System.Data.SqlDbType.Char, TextoOuNulo(Taxa_Movimento_Financeiro_ID), false);
            objSP.Adicionar_Parametro("@acpa_tipo_uso", System.Data.SqlDbType.TinyInt, (int)Tipo_Uso, false);
            objSP.Adicionar_Parametro("@acpa_cafl_fkey", System.Data.SqlDbType.Char, TextoOuNulo(Plano_Contas_ID), false);
            objSP.Adicionar_Parametro("@acpa_nf_vista", System.Data.SqlDbType.Bit, NF_Vista, false);
            objSP.Adicionar_Parametro("@acpa_cheque_pre", System.Data.SqlDbType.Bit, Cheque_Pre_Datado, false);
            objSP.Adicionar_Parametro("@acpa_cheque_av", System.Data.SqlDbType.Bit, Cheque_A_Vista, false);
            objSP.Adicionar_Parametro("@acpa_carteira", System.Data.SqlDbType.Bit, Carteira, false);
            objSP.Adicionar_Parametro("@acpa_cobr_bancaria", System.Data.SqlDbType.Bit, Cobranca_Bancaria, false);
            objSP.Adicionar_Parametro("@acpa_dinheiro", System.Data.SqlDbType.Bit, Dinheiro, false);
            objSP.Adicionar_Parametro("@acpa_acerto_digitado", System.Data.SqlDbType.Bit, Acerto_Digitado, false);
            objSP.Adicionar_Parametro("@acpa_nome_ecf", System.Data.SqlDbType.VarChar, TextoOuNulo(Nome_ECF), false);
            objSP.Adicionar_Parametro("@acpa_cartao", System.Data.SqlDbType.Bit, Cartao, false);
            objSP.Adicionar_Parametro("@acpa_vale_credito", System.Data.SqlDbType.Bit, Vale_Credito, false);
            objSP.Adicionar_Parametro("@acpa_crca_fkey", System.Data.SqlDbType.Char, TextoOuNulo(Administradora_Cartao_ID), false);
            objSP.Adicionar_Parametro("@acpa_taxa_dist_fkey", System.Data.SqlDbType.Char, TextoOuNulo(Taxa_Fornecedor_ID), false);
            objSP.Adicionar_Parametro("@acpa_taxa_cafl_fkey", System.Data.SqlDbType.Char, TextoOuNulo(Taxa_Plano_Contas_ID), false);
            // A null code is sent as DBNull, matching how _Pegar_Int_Nulo reads it back.
            objSP.Adicionar_Parametro("@acpa_nfce_tPag", System.Data.SqlDbType.TinyInt, NFe_tPag_Codigo.HasValue ? (object)NFe_tPag_Codigo.Value : System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@acpa_print_promissoria", System.Data.SqlDbType.Bit, Imprime_Promissoria, false);
            objSP.Adicionar_Parametro("@acpa_baixa_mofi_fkey", System.Data.SqlDbType.Char, TextoOuNulo(Baixa_Movimento_Financeiro_ID), false);
            // Inverted to match the stored inactive flag.
            objSP.Adicionar_Parametro("@acpa_inativo", System.Data.SqlDbType.Bit, !Ativo, false);
            objSP.Adicionar_Parametro("@acpa_tipo_uso_pagar_receber", System.Data.SqlDbType.TinyInt, (int)Uso_Pagar_Receber, false);
            objSP.Adicionar_Parametro("@acpa_uso_consumidor", System.Data.SqlDbType.Bit, Uso_Consumidor, false);
            objSP.Adicionar_Parametro("@acpa_sped_COD_PART_IP_dist_fkey", System.Data.SqlDbType.Char, TextoOuNulo(SPED_COD_PART_IP_Fornecedor_ID), false);
            objSP.Adicionar_Parametro("@acpa_sped_COD_PART_IT_dist_fkey", System.Data.SqlDbType.Char, TextoOuNulo(SPED_COD_PART_IT_Fornecedor_ID), false);
        }

        /// <summary>
        /// Builds the event parameters from the caller's source. For example, an ID of " 7 " and a
        /// name of "Pix" give the document "7 - Pix", while Info_Chave keeps the ID untrimmed.
        /// </summary>
        private clsCALTARIX_Evento_Params_Full _Novo_Params_Log(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            return new clsCALTARIX_Evento_Params_Full
            {
                Fonte = Log_Params.Fonte,
                Documento = ID.Trim() + " - " + Nome.Trim(),
                Info_Chave = ID
            };
        }

        /// <summary>
        /// Produces the ordered key, label and value triples that describe the record for logging.
        /// Booleans become "Sim" or "Não", the tPag code is padded to two digits (3 becomes "03")
        /// and the rate uses N2 (2.5 becomes "2.50"). The order here is what Atualizar's positional
        /// diff depends on.
        /// </summary>
        private System.Collections.Generic.List<Campo_Log> _Campos_Log()
        {
            var listCampos = new System.Collections.Generic.List<Campo_Log>();
            System.Action<string, string, string> Add = (sChave, sRotulo, sValor) =>
                listCampos.Add(new Campo_Log { Chave = sChave, Rotulo = sRotulo, Valor = sValor });
            System.Func<bool, string> Bool = bValor => bValor ? "Sim" : "Não";

            Add("ID", "ID", ID.Trim());
            Add("Nome", "Nome", Nome.Trim());
            Add("Sigla", "Sigla", Sigla.Trim());
            Add("Ativo", "Ativo", Bool(Ativo));
            Add("Uso_Parcelas", "Usar nas parcelas", Tipo_Uso.ToString());
            Add("Uso_Pagar_Receber", "Usar em", Uso_Pagar_Receber.ToString());
            Add("Uso_Consumidor", "Permitido com consumidor", Bool(Uso_Consumidor));
            Add("Cartao", "Cartão", Bool(Cartao));
            Add("Dinheiro", "Dinheiro", Bool(Dinheiro));
            Add("Cobranca_Bancaria", "Cobrança bancária", Bool(Cobranca_Bancaria));
            Add("Carteira", "Carteira", Bool(Carteira));
            Add("Cheque_A_Vista", "Cheque à vista", Bool(Cheque_A_Vista));
            Add("Cheque_Pre_Datado", "Cheque pré-datado", Bool(Cheque_Pre_Datado));
            Add("Vale_Credito", "Vale crédito", Bool(Vale_Credito));
            Add("Meio_Pagamento_NFe", "Meio de pagamento na NF-e", NFe_tPag_Codigo.HasValue ? NFe_tPag_Codigo.Value.ToString("00") : string.Empty);
            Add("Dias_Compensacao", "Compensação (dias)", Dias_Compensacao.ToString());
            Add("Embute_Compensacao", "Embutir compensação no vencimento", Bool(Embute_Compensacao));
            Add("Taxa_Percentual", "Taxa (%)", Taxa_Percentual.ToString("N2"));
            Add("Taxa_Movimento", "Movimento financeiro da taxa", Taxa_Movimento_Financeiro_ID.Trim());
            Add("Plano_Contas", "Plano de contas sugerido", Plano_Contas_ID.Trim());
            Add("Baixa_Movimento", "Movimento financeiro da baixa", Baixa_Movimento_Financeiro_ID.Trim());
            Add("Administradora_Cartao", "Administradora do cartão", Administradora_Cartao_ID.Trim());
            Add("Imprime_Promissoria", "Imprime promissória", Bool(Imprime_Promissoria));
            Add("Acerto_Digitado", "Digitado no acerto financeiro", Bool(Acerto_Digitado));
            Add("NF_Vista", "Nota à vista", Bool(NF_Vista));
            Add("Nome_ECF", "Nome no ECF", Nome_ECF.Trim());
            Add("Taxa_Fornecedor", "Fornecedor da taxa", Taxa_Fornecedor_ID.Trim());
            Add("Taxa_Plano_Contas", "Plano de contas da taxa", Taxa_Plano_Contas_ID.Trim());
            Add("SPED_COD_PART_IP", "SPED: participante IP", SPED_COD_PART_IP_Fornecedor_ID.Trim());
            Add("SPED_COD_PART_IT", "SPED: participante IT", SPED_COD_PART_IT_Fornecedor_ID.Trim());

            return listCampos;
        }

        /// <summary>
        /// One logged field: Chave is the XML key, Rotulo the readable label and Valor the
        /// formatted text that gets compared and shown.
        /// </summary>
        private class Campo_Log
        {
            public string Chave;
            public string Rotulo;
            public string Valor;
        }

        #endregion


        #region carregar_dataset

        /// <summary>
        /// Runs the list-all procedure and returns the resulting DataSet to the caller.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Pagamento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Sends the usage filter as a tinyint and the include-inactive flag as a bit, then returns
        /// the procedure's DataSet; failures are rethrown in translated form.
        /// </summary>
        public static System.Data.DataSet Carregar_Para_Uso(CALTARIX.ConexaoSqlClient objConexao, eCarregar_Uso Uso, bool bIncluir_Inativos)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsTipo_Pagamento_Carregar_Para_Uso");
            objSP.Adicionar_Parametro("@uso", System.Data.SqlDbType.TinyInt, (int)Uso, false);
            objSP.Adicionar_Parametro("@incluir_inativos", System.Data.SqlDbType.Bit, bIncluir_Inativos, false);

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (System.Exception exception)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exception);
            }

            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
