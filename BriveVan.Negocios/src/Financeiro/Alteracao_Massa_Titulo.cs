using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Desconto_Titulo;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro
{
    //Alteração em massa de títulos. Muda os campos escolhidos em vários títulos de uma vez, um título de cada vez,
    //na sua própria transação: o que der certo fica gravado e o que der erro sai no resultado sem desfazer os outros.
    public static class Alteracao_Massa_Titulo
    {
        public const string cntDRTV_Receber_Alterar_Pedido_Massa = "DRTV_FIN_RECEBER_ALTERAR_PEDIDO_MASSA";
        //Tamanho máximo da descrição do título
        public const int cntTamanho_Descricao = 120;

        //----------------------------------------------------------------------
        //Rateio de Centro de Custo: o VALOR que segue no parâmetro do método é o próprio
        //texto rateado, no formato "ID=percentual|ID=percentual" (ex.: "ADM=60|FIN=40"). Quem monta e quem
        //lê esse formato são os dois métodos daqui. Os percentuais
        //ficam no InvariantCulture (ponto decimal fixo), independente de idioma do Windows.
        public static string Serializar_Rateio(List<KeyValuePair<string, decimal>> listRateio)
        {
            // Example: [("ADM", 60), ("FIN", 40.5)] becomes "ADM=60|FIN=40.5". A centre ID that
            // contains '|' or '=' cannot be read back by _Ler_Rateio, so IDs must not hold either
            // character.
            return string.Join("|", listRateio.Select(x => x.Key.Trim() + "=" + x.Value.ToString(CultureInfo.InvariantCulture)));
        }
        //Lê o formato serializado de volta. Formato que não bate gera MensagemInformativa_Exception.
        static List<KeyValuePair<string, decimal>> _Ler_Rateio(object objValor)
        {
            List<KeyValuePair<string, decimal>> vRetorno = new List<KeyValuePair<string, decimal>>();
            // Convert.ToString(null) gives "", so a null or blank value returns an empty list
            // instead of throwing; Validar then rejects the empty split. RemoveEmptyEntries also
            // accepts a trailing or doubled '|'.
            foreach (string sItem in Convert.ToString(objValor).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // There is no split limit, so "A=B=10" yields three parts and is rejected as
                // malformed.
                string[] vCC_Percent = sItem.Split(new[] { '=' });
                decimal vPercent;
                // The percentage is parsed with the invariant culture to match Serializar_Rateio,
                // so "40.5" reads as 40.5 whatever the Windows language is.
                if (vCC_Percent.Length != 2 || String.IsNullOrWhiteSpace(vCC_Percent[0]) || !decimal.TryParse(vCC_Percent[1], NumberStyles.Number, CultureInfo.InvariantCulture, out vPercent))
                    throw new MensagemInformativa_Exception("O rateio do centro de custo veio em formato inválido. Informe o centro de custo de novo.");
                vRetorno.Add(new KeyValuePair<string, decimal>(vCC_Percent[0].Trim(), vPercent));
            }
            return vRetorno;
        }
        //Texto do rateio para o log (ex.: "ADM 60,00% / FIN 40,00%")
        static string _Texto_Rateio(List<KeyValuePair<string, decimal>> listRateio)
        {
            // A title that had no split before logs "(vazio)" on the left of the arrow.
            if (listRateio.Count == 0) return "(vazio)";
            // N2 uses the current culture, so the log text can differ from the serialized form
            // (e.g. "60,00" under pt-BR against "60" in the value).
            return string.Join(" / ", listRateio.Select(x => x.Key + " " + x.Value.ToString("N2") + "%"));
        }
        //Apaga os rateios atuais do título e grava os novos. O retorno é o texto do rateio anterior, para o log.
        static string _Gravar_Rateio(ConexaoSqlClient objConexao, string sPkey, string sPkey_SQL, List<KeyValuePair<string, decimal>> listRateio)
        {
            // The old split must be read before the clear procedure runs, because its text is
            // returned for the log. The largest share is listed first.
            DataSet dsAntes = objConexao.Carregar_DataSet("SELECT toac_acco_fkey, toac_percent FROM Account_ToPay_Account WHERE toac_topa_fkey = '" + sPkey_SQL + "' ORDER BY toac_percent DESC");
            List<KeyValuePair<string, decimal>> vAntes = new List<KeyValuePair<string, decimal>>();
            foreach (DataRow dr in dsAntes.Tables[0].Rows)
                vAntes.Add(new KeyValuePair<string, decimal>(dr["toac_acco_fkey"].ToString().Trim(), Convert.ToDecimal(dr["toac_percent"])));
            // The clear and the inserts run on the caller's connection inside the title's
            // transaction, so a failed insert rolls back the clear as well. Only the payable split
            // table is touched, which is why Centro_Custo is marked So_Pagar.
            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Limpar_Centros_Custo");
            objSp.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sPkey);
            objConexao.Executar_Stored_Procedure(objSp);
            foreach (KeyValuePair<string, decimal> item in listRateio)
            {
                objSp = new Stored_Procedure("sp_EVRANO_clsTitulo_Pagar_Salvar_Inserir_CC");
                objSp.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sPkey);
                objSp.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, item.Key);
                objSp.Adicionar_Parametro("@percentual", SqlDbType.Decimal, item.Value);
                objConexao.Executar_Stored_Procedure(objSp);
            }
            // This returns the split as it was before the change, not the new one.
            return _Texto_Rateio(vAntes);
        }
        //----------------------------------------------------------------------

        //Validação dos campos (mesma mensagem pro usuário e pro terminal)
        public static Exception Validar(eNatureza_Titulo Natureza, List<Valor_Campo> listCampos)
        {
            if (listCampos == null || listCampos.Count == 0)
                return new MensagemInformativa_Exception("Nenhum campo foi informado. Adicione ao menos um campo para alterar.");

            // _Aplicar_Titulo takes each field with FirstOrDefault, so a repeated field would
            // apply only its first value.
            if (listCampos.Select(x => x.Campo).Distinct().Count() != listCampos.Count)
                return new MensagemInformativa_Exception("Um mesmo campo foi informado mais de uma vez. Deixe cada campo uma vez só.");

            foreach (Valor_Campo item in listCampos)
            {
                // The dictionary is indexed directly, so every eCampo member needs an entry in
                // myCampos or this throws KeyNotFoundException.
                Definicao_Campo objDefinicao = myCampos[item.Campo];
                if (objDefinicao.So_Pagar && Natureza != eNatureza_Titulo.Pagar)
                    return new MensagemInformativa_Exception("O campo " + objDefinicao.Nome + " só existe no título a pagar.");
                if (objDefinicao.So_Receber && Natureza != eNatureza_Titulo.Receber)
                    return new MensagemInformativa_Exception("O campo " + objDefinicao.Nome + " só existe no título a receber.");

                // A blank or whitespace-only string counts as empty. _Preencher and
                // _Texto_Log_Novo use the same test, so the three must stay in step.
                bool bVazio = item.Valor == null || (item.Valor is string && String.IsNullOrWhiteSpace((string)item.Valor));
                if (bVazio && !objDefinicao.Aceita_Vazio)
                    return new MensagemInformativa_Exception("O campo " + objDefinicao.Nome + " não pode ficar vazio. Informe um valor.");

                Guid gTeste;
                // Checking the GUID here is what lets _Preencher call Guid.Parse without a guard.
                if (item.Campo == eCampo.Pedido_Venda && !bVazio && !Guid.TryParse(Convert.ToString(item.Valor), out gTeste))
                    return new MensagemInformativa_Exception("O pedido de venda escolhido não foi reconhecido. Escolha o pedido de novo.");

                // The length is measured after Trim, which matches the trimmed text _Preencher
                // writes with the same limit.
                if (item.Campo == eCampo.Descricao && !bVazio && Convert.ToString(item.Valor).Trim().Length > cntTamanho_Descricao)
                    return new MensagemInformativa_Exception(String.Format("A descrição tem {0} caracteres e o limite é {1}. Encurte o texto.", Convert.ToString(item.Valor).Trim().Length, cntTamanho_Descricao));

                //Rateio de Centro de Custo: formato, percentuais positivos, soma 100% e centro sem repetir.
                if (item.Campo == eCampo.Centro_Custo)
                {
                    List<KeyValuePair<string, decimal>> vRateio;
                    // _Ler_Rateio throws on a bad format. The exception is returned here so that
                    // Validar keeps its contract of returning errors rather than throwing them.
                    try { vRateio = _Ler_Rateio(item.Valor); }
                    catch (Exception exRateio) { return exRateio; }
                    if (vRateio.Count == 0)
                        return new MensagemInformativa_Exception("O centro de custo não pode ficar vazio. Informe ao menos um centro.");
                    if (vRateio.Any(x => x.Value <= 0))
                        return new MensagemInformativa_Exception("Há centro de custo com percentual zero ou negativo no rateio. Corrija o rateio.");
                    decimal vSoma = vRateio.Sum(x => x.Value);
                    // This is an exact decimal comparison with no tolerance: 33.33 + 33.33 + 33.33
                    // = 99.99 is rejected, and the split has to be given as 33.34 + 33.33 + 33.33.
                    if (vSoma != 100)
                        return new MensagemInformativa_Exception(String.Format("O rateio soma {0:N2}% e precisa somar 100%. Corrija o rateio.", vSoma));
                    // The comparison is case-sensitive, so "adm" and "ADM" count as different
                    // centres. Keys have already been trimmed by _Ler_Rateio.
                    if (vRateio.Select(x => x.Key).Distinct().Count() != vRateio.Count)
                        return new MensagemInformativa_Exception("Um mesmo centro de custo aparece mais de uma vez no rateio. Junte os percentuais num item só.");
                }
            }
            return null;
        }

        //Aplica a alteração título a título, cada um na sua transação.
        //Retorno nulo = processou; caso contrário é a mensagem de saída para o usuário. O resultado de cada título vai para Ao_Terminar_Titulo.
        //objConexao: quando veio de fora, é usado (e nunca é fechado aqui); quando não veio, o método abre e fecha uma conexão própria.
        public static Exception Aplicar(eNatureza_Titulo Natureza, List<string> listPkeys, List<Valor_Campo> listCampos, string sFonte, Action<Resultado> Ao_Terminar_Titulo, ConexaoSqlClient objConexao = null)
        {
            // Validation runs before any connection is opened, so invalid input touches nothing.
            Exception exValidacao = Validar(Natureza, listCampos);
            if (exValidacao != null) return exValidacao;

            if (listPkeys == null || listPkeys.Count == 0)
                return new MensagemInformativa_Exception("Nenhum título foi informado. Marque os títulos no grid.");

            bool bConexao_Local = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Local = true;
                }

                foreach (string sPkey in listPkeys)
                {
                    Resultado objResultado = new Resultado() { Titulo_Pkey = sPkey };
                    bool bEm_Transacao = false;
                    try
                    {
                        objConexao.Transacao_Begin();
                        bEm_Transacao = true;
                        // listPkeys.Count goes into every title's log as the batch size, including
                        // titles that later fail.
                        _Aplicar_Titulo(objConexao, Natureza, sPkey, listCampos, sFonte, listPkeys.Count, objResultado);
                        objConexao.Transacao_Commit(false);
                        bEm_Transacao = false;
                    }
                    catch (Exception exErro)
                    {
                        // bEm_Transacao stays false when Transacao_Begin itself throws, so a
                        // rollback is only attempted on a transaction this iteration opened.
                        if (bEm_Transacao && objConexao.Em_Transacao)
                            objConexao.Transacao_Rollback();
                        // The error is kept on the result and the loop carries on with the next
                        // title; titles already committed stay committed.
                        objResultado.Erro = exErro;
                    }
                    // The callback runs once per key, for failures as well as successes. It sits
                    // outside the inner try, so an exception it throws reaches the outer catch and
                    // stops the remaining titles.
                    if (Ao_Terminar_Titulo != null)
                        Ao_Terminar_Titulo(objResultado);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Only a connection opened by this method is closed; a connection passed in stays
                // open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Local) objConexao.Fechar();
                }
            }
        }

        //Altera os campos de UM título: confere, faz o update com os campos de auditoria e registra o evento.
        static void _Aplicar_Titulo(ConexaoSqlClient objConexao, eNatureza_Titulo Natureza, string sPkey, List<Valor_Campo> listCampos, string sFonte, int iQtde_Lote, Resultado objResultado)
        {
            string sTabela = Natureza == eNatureza_Titulo.Pagar ? "Account_ToPay" : "Account_ToReceive";
            string sPrefixo = Natureza == eNatureza_Titulo.Pagar ? "topa" : "tore";
            // Single quotes are doubled because the key is placed inside SQL string literals
            // below.
            string sPkey_SQL = sPkey.Replace("'", "''");

            //Colunas lidas do título: identificação (pro log e pro evento) + a coluna de cada campo pedido, cujo antes entra no log
            List<string> listColuna = new List<string>() { sPrefixo + "_id", sPrefixo + "_docu_numb", sPrefixo + "_sequ", sPrefixo + "_prin_date", sPrefixo + "_due__date" };
            foreach (Valor_Campo item in listCampos)
                if (!String.IsNullOrEmpty(myCampos[item.Campo].Sufixo))
                {
                    string sColunaCampo = sPrefixo + "_" + myCampos[item.Campo].Sufixo;
                    // Emissao and Vencimento map to prin_date and due__date, which are already in
                    // the base list, so Contains stops them from being selected twice.
                    if (!listColuna.Contains(sColunaCampo)) listColuna.Add(sColunaCampo);
                }
            Valor_Campo objPedido = listCampos.FirstOrDefault(x => x.Campo == eCampo.Pedido_Venda);
            // Pedido_Venda only passes Validar for receivables, so these tore_ columns always
            // exist on the table read here.
            if (objPedido != null)
                listColuna.AddRange(new[] { "tore_site", "tore_cust_fkey", "tore_fiou_fkey" });

            //UPDLOCK: o título fica travado até o commit desta iteração (mesma conexão).
            DataSet dsAntes = objConexao.Carregar_DataSet("SELECT " + String.Join(", ", listColuna) + " FROM " + sTabela + " WITH (UPDLOCK) WHERE " + sPrefixo + "_pkey = '" + sPkey_SQL + "'");
            // A missing row fails only this title; the caller records the error and moves on.
            if (dsAntes.Tables[0].Rows.Count == 0)
                throw new MensagemInformativa_Exception("O título não foi localizado. Pode ter sido excluído por outro usuário.");

            DataRow dr = dsAntes.Tables[0].Rows[0];
            // Example: document "1234" with sequence "2" gives "1234/2".
            string sDocumento = dr[sPrefixo + "_docu_numb"].ToString().Trim() + "/" + dr[sPrefixo + "_sequ"].ToString().Trim();
            objResultado.Documento = sDocumento;

            Valor_Campo objDataEmissao = listCampos.FirstOrDefault(x => x.Campo == eCampo.Emissao);
            Valor_Campo objDataVec = listCampos.FirstOrDefault(x => x.Campo == eCampo.Vencimento);
            if (objDataEmissao != null || objDataVec != null)
            {
                // Emissao and Vencimento never accept empty values in Validar, so
                // Convert.ToDateTime gets a value. The date that is not being changed comes from
                // the row, so the pair is always checked together.
                DateTime dEmissao = objDataEmissao != null ? Convert.ToDateTime(objDataEmissao.Valor) : _Data(dr[sPrefixo + "_prin_date"]);
                DateTime dVencimento = objDataVec != null ? Convert.ToDateTime(objDataVec.Valor) : _Data(dr[sPrefixo + "_due__date"]);
                Exception exData = Titulo_Validacoes.Validar_Datas(dEmissao, dVencimento);
                if (exData != null) throw exData;
            }

            //Carteira nova do título a receber: conferida pela proteção de desconto
            Valor_Campo objCarteira = listCampos.FirstOrDefault(x => x.Campo == eCampo.Carteira);
            if (Natureza == eNatureza_Titulo.Receber && objCarteira != null)
            {
                Exception exCarteira = Protecao_Desconto.Conferir_Carteira(objConexao, Convert.ToInt32(dr["tore_id"]), Convert.ToString(objCarteira.Valor).Trim());
                if (exCarteira != null) throw exCarteira;
            }

            //Título a pagar com requisição ativa no banco: o vencimento não pode mudar, porque o pagamento enviado não mudaria.
            if (Natureza == eNatureza_Titulo.Pagar && objDataVec != null && Convert.ToDateTime(objDataVec.Valor).Date != _Data(dr[sPrefixo + "_due__date"]).Date)
            {
                Titulo_No_Banco.Requisicao_Ativa objRequisicao;
                // A null objRequisicao means there is no active request, and the change is
                // allowed.
                Exception exBanco = Titulo_No_Banco.Carregar(sPkey, out objRequisicao, objConexao);
                if (exBanco != null) throw exBanco;
                if (objRequisicao != null)
                    throw new MensagemInformativa_Exception("Não alterado: está na " + Titulo_No_Banco.Descrever(objRequisicao) + ", já enviada ao banco. O vencimento novo não mudaria esse pagamento. Para mudar, cancele antes pela tela Enviar ao Banco, ou altere pela tela do título.");
            }

            Valor_Campo objPortador = listCampos.FirstOrDefault(x => x.Campo == eCampo.Banco_Portador);
            if (Natureza == eNatureza_Titulo.Receber)
            {
                //Título a receber com boleto ou já enviado ao banco: trocar o portador é proibido e
                //mudar o vencimento só gera aviso, porque o banco continua com o anterior.
                if (objPortador != null || objDataVec != null)
                {
                    // The boleto/CNAB lookup runs only when the carrier bank or the due date is
                    // among the fields.
                    string sBoleto = _Boleto_No_Banco(objConexao, sPkey_SQL);
                    if (!String.IsNullOrEmpty(sBoleto))
                    {
                        if (objPortador != null)
                        {
                            // The _bank_fkey column is only in the row because Banco_Portador is
                            // among the requested fields.
                            string sPortadorAtual = dr[sPrefixo + "_bank_fkey"] == DBNull.Value ? String.Empty : dr[sPrefixo + "_bank_fkey"].ToString().Trim();
                            string sPortadorNovo = objPortador.Valor == null ? String.Empty : Convert.ToString(objPortador.Valor).Trim();
                            // Both sides are trimmed, and null counts as empty, so setting the
                            // same carrier again is allowed even when the title has a boleto.
                            if (sPortadorNovo != sPortadorAtual)
                                throw new MensagemInformativa_Exception("O título " + sBoleto + ", e trocar o portador aqui não muda nada no banco. Tire o Banco Portador desta alteração ou resolva o título com o banco antes.");
                        }
                        if (objDataVec != null)
                            objResultado.Aviso = "O título " + sBoleto + ". O vencimento mudou só no sistema, o banco continua com o anterior.";
                    }
                }
            }

            string sPedido_Antes = String.Empty;
            string sPedido_Depois = String.Empty;
            if (objPedido != null)
                _Conferir_Pedido_Venda(objConexao, dr, objPedido, objResultado, out sPedido_Antes, out sPedido_Depois);

            SQLEdit objRS = new SQLEdit();
            objRS.Edit(sTabela, "WHERE " + sPrefixo + "_pkey = '" + sPkey_SQL + "'", SQLEdit.eType.Sql_Server);
            objRS.Fd(sPrefixo + "_alteracao_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            objRS.Fd(sPrefixo + "_alteracao_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);

            //Log das alterações: campo, valor antes -> valor depois. O centro de custo não tem coluna no título
            //e entra no log depois, com o rateio.
            List<KeyValuePair<string, string>> listLog = new List<KeyValuePair<string, string>>();
            foreach (Valor_Campo item in listCampos)
            {
                Definicao_Campo objDefinicao = myCampos[item.Campo];
                // Centro_Custo has no column in the title. It is skipped here and written after
                // the UPDATE through the split procedures.
                if (String.IsNullOrEmpty(objDefinicao.Sufixo))
                    continue;
                string sColuna = sPrefixo + "_" + objDefinicao.Sufixo;
                _Preencher(objRS, sColuna, item);
                if (item.Campo == eCampo.Pedido_Venda)
                    listLog.Add(new KeyValuePair<string, string>(item.Campo.ToString(), _Texto_Log(sPedido_Antes) + " -> " + _Texto_Log(sPedido_Depois)));
                else
                    listLog.Add(new KeyValuePair<string, string>(item.Campo.ToString(), _Texto_Log(dr[sColuna]) + " -> " + _Texto_Log_Novo(item)));
            }
            // The UPDATE always runs. When Centro_Custo is the only field, it changes just the
            // audit columns.
            objRS.CreateSQL();
            objConexao.Executar_Sql(objRS.SQL);

            Valor_Campo objCC = listCampos.FirstOrDefault(x => x.Campo == eCampo.Centro_Custo);
            if (objCC != null)
            {
                // Validar has already checked this format, so this second read is expected to
                // succeed.
                List<KeyValuePair<string, decimal>> vRateioNovo = _Ler_Rateio(objCC.Valor);
                // The returned text is the split before the change, so it goes on the left of the
                // arrow.
                string sRateio_Depois = _Gravar_Rateio(objConexao, sPkey, sPkey_SQL, vRateioNovo);
                listLog.Add(new KeyValuePair<string, string>(eCampo.Centro_Custo.ToString(), sRateio_Depois + " -> " + _Texto_Rateio(vRateioNovo)));
            }

            //ID do título no início do log
            listLog.Insert(0, new KeyValuePair<string, string>("Titulo_ID", dr[sPrefixo + "_id"].ToString()));
            listLog.Add(new KeyValuePair<string, string>("Titulos_No_Lote", iQtde_Lote.ToString()));
            if (!String.IsNullOrEmpty(objResultado.Aviso))
                listLog.Add(new KeyValuePair<string, string>("Aviso", objResultado.Aviso));

            // The event is recorded on the same connection inside the title's transaction, so a
            // failure here rolls back the title's changes too.
            GlobalUtil.Seguranca.Registrar_Evento(objConexao, Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Titulo_Receber_Alterado_Massa : eEventos.Financeiro_Titulo_Pagar_Alterado_Massa,
                sFonte, sDocumento, sPkey, "Alteração em massa: " + String.Join(", ", listCampos.Select(x => myCampos[x.Campo].Nome)), null, listLog.ToArray());
        }
        //Coloca o valor do campo na coluna do SQLEdit: data como data, NULL para limpar o campo
        static void _Preencher(SQLEdit objRS, string sColuna, Valor_Campo item)
        {
            // An empty value is written as NULL whatever the field's type. Only fields with
            // Aceita_Vazio can reach this branch.
            if (item.Valor == null || (item.Valor is string && String.IsNullOrWhiteSpace((string)item.Valor)))
            {
                objRS.Fd(sColuna, "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                return;
            }
            switch (item.Campo)
            {
                case eCampo.Emissao:
                case eCampo.Vencimento:
                case eCampo.Entrada_Carteira:
                    objRS.Fd(sColuna, Convert.ToDateTime(item.Valor).Date, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                    break;
                case eCampo.Conferido:
                    objRS.Fd(sColuna, Convert.ToBoolean(item.Valor), SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean);
                    break;
                case eCampo.Projeto:
                    // A non-integer project value throws here. That error is caught per title in
                    // Aplicar.
                    objRS.Fd(sColuna, Convert.ToInt32(item.Valor).ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    break;
                case eCampo.Pedido_Venda:
                    // Guid.Parse then ToString writes the order key in the standard hyphenated
                    // form, whatever format the value came in.
                    objRS.Fd(sColuna, Guid.Parse(Convert.ToString(item.Valor)).ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    break;
                case eCampo.Descricao:
                    objRS.Fd(sColuna, Convert.ToString(item.Valor).Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String, cntTamanho_Descricao);
                    break;
                default:
                    objRS.Fd(sColuna, Convert.ToString(item.Valor).Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                    break;
            }
        }
        //Título a receber com boleto ou já enviado em remessa CNAB: devolve o motivo; "" = não tem.
        static string _Boleto_No_Banco(ConexaoSqlClient objConexao, string sPkey_SQL)
        {
            object objNosso_Numero = objConexao.Pegar_Campo("SELECT tore_boleto_nosso_numero FROM Account_ToReceive WHERE tore_pkey = '" + sPkey_SQL + "'");
            string sNosso_Numero = objNosso_Numero == null || objNosso_Numero == DBNull.Value ? String.Empty : objNosso_Numero.ToString().Trim();

            // Only remittance files flagged cnfi_envi = 1 count as sent.
            int iNoArquivoEnviado = Convert.ToInt32(objConexao.Pegar_Campo(
                "SELECT COUNT(*) FROM CNAB_File_Tore INNER JOIN CNAB_File ON cnfi_pkey = cnft_cnfi_Fkey " +
                "WHERE cnft_tore_Fkey = '" + sPkey_SQL + "' AND cnfi_envi = 1"));

            // The four return values cover every combination of having a boleto and having been
            // sent; an empty string means neither.
            if (iNoArquivoEnviado > 0 && sNosso_Numero.Length > 0)
                return "tem boleto (nosso número " + sNosso_Numero + ") e já foi enviado em remessa CNAB";
            if (iNoArquivoEnviado > 0)
                return "já foi enviado em remessa CNAB";
            if (sNosso_Numero.Length > 0)
                return "tem boleto (nosso número " + sNosso_Numero + ")";
            return String.Empty;
        }

        //Informativo para o grid: se todos os títulos da seleção são da mesma filial, devolve o site
        //em sFilial; se são de filiais diferentes devolve vazio. Não bloqueia nem valida nada.
        //objConexao: quando veio de fora, é usado (e nunca é fechado aqui); quando não veio, o método abre e fecha uma conexão própria.
        public static Exception Filial_Unica(eNatureza_Titulo Natureza, List<string> listPkeys, out string sFilial, ConexaoSqlClient objConexao = null)
        {
            // The out value is set first so it is empty on every exit, including when a query
            // throws.
            sFilial = String.Empty;
            if (listPkeys == null || listPkeys.Count == 0)
                return null;

            string sTabela = Natureza == eNatureza_Titulo.Pagar ? "Account_ToPay" : "Account_ToReceive";
            string sPrefixo = Natureza == eNatureza_Titulo.Pagar ? "topa" : "tore";

            bool bConexao_Local = false;
            // This try has no catch, so query errors reach the caller as exceptions rather than as
            // the return value.
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Local = true;
                }

                HashSet<string> hsSites = new HashSet<string>();
                //Lotes de 500 para a lista do IN não ficar grande demais
                for (int i = 0; i < listPkeys.Count; i += 500)
                {
                    string sPkeys = String.Join(", ", listPkeys.Skip(i).Take(500).Select(x => "'" + x.Replace("'", "''") + "'"));
                    DataSet ds = objConexao.Carregar_DataSet("SELECT DISTINCT " + sPrefixo + "_site FROM " + sTabela + " WHERE " + sPrefixo + "_pkey IN (" + sPkeys + ")");
                    foreach (DataRow dr in ds.Tables[0].Rows)
                        hsSites.Add(dr[sPrefixo + "_site"].ToString().Trim());

                    //Encontrou duas filiais vai parar aqui, para de ler o resto do lote
                    if (hsSites.Count > 1)
                        return null;
                }

                //Uma só filial: devolve o site. Nenhuma (só pkey inexistente): fica vazio.
                if (hsSites.Count == 1)
                    sFilial = hsSites.First();
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Local) objConexao.Fechar();
                }
            }
        }

        //Amarração do título ao pedido de venda: confere nota, filial e cliente e monta o aviso do faturamento.
        //O título atual fica travado no UPDLOCK desta iteração.
        static void _Conferir_Pedido_Venda(ConexaoSqlClient objConexao, DataRow drAntes, Valor_Campo objPedido, Resultado objResultado, out string sPedido_Antes, out string sPedido_Depois)
        {
            Guid gPedido_Atual;
            // A DBNull order key turns into "", fails TryParse and is treated as no order.
            if (!Guid.TryParse(drAntes["tore_selo_fkey"].ToString(), out gPedido_Atual)) gPedido_Atual = Guid.Empty;
            Guid gPedido_Novo = Guid.Empty;
            // A null value (clearing the order) stays Guid.Empty. Validar has already rejected
            // non-empty values that do not parse.
            if (objPedido.Valor != null && !Guid.TryParse(Convert.ToString(objPedido.Valor), out gPedido_Novo)) gPedido_Novo = Guid.Empty;

            sPedido_Antes = gPedido_Atual == Guid.Empty ? String.Empty : _Numero_Pedido(objConexao, gPedido_Atual);
            sPedido_Depois = String.Empty;

            //Antes igual a depois: aplica normalmente (pode ser limpar pedido numa linha que já não tem)
            if (gPedido_Atual == gPedido_Novo)
            {
                sPedido_Depois = sPedido_Antes;
                return;
            }
            // A title with an invoice is refused whether the order is being set or cleared.
            if (drAntes["tore_fiou_fkey"] != DBNull.Value && drAntes["tore_fiou_fkey"].ToString().Trim().Length > 0)
                throw new MensagemInformativa_Exception("Não alterado: o título tem nota fiscal, e o pedido de um título com nota vem do faturamento. Tire este título da seleção.");

            if (gPedido_Novo != Guid.Empty)
            {
                DataSet dsPedido = objConexao.Carregar_DataSet("SELECT RTRIM(selo_docu_numb) AS numero, selo_site, selo_cust_fkey, RTRIM(LTRIM(ISNULL(cust_alia, ''))) AS cust_alia " +
                    "FROM Sell_Order LEFT JOIN Customer ON selo_cust_fkey = cust_pkey " +
                    String.Format("WHERE selo_pkey = '{0}'", gPedido_Novo));
                if (dsPedido.Tables[0].Rows.Count == 0)
                    throw new MensagemInformativa_Exception("O pedido de venda escolhido não foi encontrado. Pode ter sido excluído por outro usuário.");

                DataRow drPedido = dsPedido.Tables[0].Rows[0];
                sPedido_Depois = drPedido["numero"].ToString();
                string sSite_Pedido = drPedido["selo_site"].ToString().Trim();
                string sSite_Titulo = drAntes["tore_site"].ToString().Trim();
                // Sites are compared after Trim, both on the order and on the title.
                if (sSite_Pedido != sSite_Titulo)
                    throw new MensagemInformativa_Exception("Não alterado: o pedido " + sPedido_Depois + " é da filial " + sSite_Pedido + " e o título é da filial " + sSite_Titulo + ". O pedido precisa ser da filial do título.");
                if (drPedido["selo_cust_fkey"].ToString().Trim() != drAntes["tore_cust_fkey"].ToString().Trim())
                    throw new MensagemInformativa_Exception(String.Format("Não alterado: o pedido {0} é do cliente {1}, e o título é de outro cliente. ", sPedido_Depois, drPedido["cust_alia"]) +
                        "O pedido precisa ser do cliente do título.");
            }

            //Parâmetro do faturamento que diz como o título ligado ao pedido é usado (0, 1 ou 2; padrão 1)
            string sTipo_Parametro = (BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_FAT_TITULO_PEDIDO_EXISTENTE", "1").Valor ?? String.Empty).Trim();
            // Any value other than "0" or "2" is treated as "1", e.g. "" or "3".
            if (sTipo_Parametro != "0" && sTipo_Parametro != "2")
                sTipo_Parametro = "1";

            List<string> listAviso = new List<string>();
            // The boleto warning set earlier is kept at the front of the combined text.
            if (!String.IsNullOrEmpty(objResultado.Aviso))
                listAviso.Add(objResultado.Aviso);
            if (gPedido_Novo != Guid.Empty)
            {
                if (sTipo_Parametro == "1")
                    listAviso.Add("Quando o pedido " + sPedido_Depois + " for faturado, este título será ligado à nota e as duplicatas do pedido não serão geradas.");
                else if (sTipo_Parametro == "2")
                    listAviso.Add("Quando o pedido " + sPedido_Depois + " for faturado, este título será ligado à nota como sinal e as duplicatas do pedido serão geradas com o restante.");
                else
                    listAviso.Add("O faturamento do pedido " + sPedido_Depois + " não liga este título à nota e gera as duplicatas do pedido pelo valor inteiro.");
            }
            // The previous order gets a warning unless the parameter is "0".
            if (gPedido_Atual != Guid.Empty && sTipo_Parametro != "0")
                listAviso.Add("O pedido " + sPedido_Antes + " deixa de contar com este título: quando for faturado, as duplicatas dele serão geradas pelo valor inteiro.");
            objResultado.Aviso = String.Join(" ", listAviso);
        }
        //Número do pedido para o aviso e o log; se não achar, cai no GUID mesmo.
        static string _Numero_Pedido(ConexaoSqlClient objConexao, Guid gPedido)
        {
            object objNumero = objConexao.Pegar_Campo(String.Format("SELECT RTRIM(selo_docu_numb) FROM Sell_Order WHERE selo_pkey = '{0}'", gPedido));
            // If the order no longer exists, the GUID itself is shown in the log.
            return objNumero == null || objNumero == DBNull.Value ? gPedido.ToString() : objNumero.ToString();
        }

        static DateTime _Data(object objValor)
        {
            // A missing date is treated as DateTime.MinValue so the date check still gets a value.
            if (objValor == null || objValor == DBNull.Value) return DateTime.MinValue;
            return Convert.ToDateTime(objValor);
        }
        //Texto do valor novo no log: códigos viram "código (descrição)"; os demais mostram a descrição, se houver, ou o próprio valor.
        static string _Texto_Log_Novo(Valor_Campo item)
        {
            if (item.Valor == null || (item.Valor is string && String.IsNullOrWhiteSpace((string)item.Valor)))
                return "(vazio)";
            switch (item.Campo)
            {
                case eCampo.Carteira:
                case eCampo.Tipo_Pagamento:
                case eCampo.Fluxo_Caixa:
                case eCampo.Banco_Portador:
                case eCampo.Banco_Baixa:
                case eCampo.Projeto:
                    // Example: "ADM (Administração)". If Descricao is empty, this still prints
                    // "ADM ()".
                    return Convert.ToString(item.Valor).Trim() + " (" + item.Descricao + ")";
                default:
                    if (!String.IsNullOrWhiteSpace(item.Descricao)) return item.Descricao;
                    return _Texto_Log(item.Valor);
            }
        }
        static string _Texto_Log(object objValor)
        {
            if (objValor == null || objValor == DBNull.Value) return "(vazio)";
            // Dates use a fixed dd/MM/yyyy format and booleans are shown as "Sim"/"Não", whatever
            // the culture.
            if (objValor is DateTime) return ((DateTime)objValor).ToString("dd/MM/yyyy");
            if (objValor is bool) return (bool)objValor ? "Sim" : "Não";
            string sTexto = objValor.ToString().Trim();
            return sTexto.Length == 0 ? "(vazio)" : sTexto;
        }

        //Campos da alteração: o sufixo vira toXX_ na coluna do título (centro de custo não tem coluna: é rateio)
        static readonly Dictionary<eCampo, Definicao_Campo> myCampos = new Dictionary<eCampo, Definicao_Campo>
        {
            { eCampo.Carteira, new Definicao_Campo() { Sufixo = "acpo_fkey", Nome = "Carteira", Aceita_Vazio = true } },
            { eCampo.Tipo_Pagamento, new Definicao_Campo() { Sufixo = "acpa_fkey", Nome = "Tipo de Pagamento", Aceita_Vazio = true } },
            { eCampo.Fluxo_Caixa, new Definicao_Campo() { Sufixo = "cafl_fkey", Nome = "Fluxo de Caixa" } },
            { eCampo.Banco_Portador, new Definicao_Campo() { Sufixo = "bank_fkey", Nome = "Banco Portador", Aceita_Vazio = true } },
            { eCampo.Banco_Baixa, new Definicao_Campo() { Sufixo = "baixa_bank_fkey", Nome = "Banco da Baixa", Aceita_Vazio = true } },
            { eCampo.Emissao, new Definicao_Campo() { Sufixo = "prin_date", Nome = "Emissão" } },
            { eCampo.Vencimento, new Definicao_Campo() { Sufixo = "due__date", Nome = "Vencimento" } },
            { eCampo.Entrada_Carteira, new Definicao_Campo() { Sufixo = "data_carteira", Nome = "Entrada na Carteira", Aceita_Vazio = true } },
            { eCampo.Conferido, new Definicao_Campo() { Sufixo = "auditado", Nome = "Conferido" } },
            { eCampo.Descricao, new Definicao_Campo() { Sufixo = "desc", Nome = "Descrição" } },
            { eCampo.Projeto, new Definicao_Campo() { Sufixo = "proj_fkey", Nome = "Projeto", Aceita_Vazio = true, So_Pagar = true } },
            { eCampo.Pedido_Venda, new Definicao_Campo() { Sufixo = "selo_fkey", Nome = "Pedido de Venda", Aceita_Vazio = true, So_Receber = true } },
            { eCampo.Centro_Custo, new Definicao_Campo() { Sufixo = "", Nome = "Centro de Custo", So_Pagar = true } },
        };

        /// <summary>
        /// Aceita_Vazio false means Validar rejects null or blank values for the field.
        /// </summary>
        private class Definicao_Campo
        {
            //Coluna no título é toXX_ + sufixo
            public string Sufixo;
            public string Nome;
            public bool Aceita_Vazio;
            //Campo que só existe num dos dois tipos de título: Validar recusa no outro.
            public bool So_Pagar;
            public bool So_Receber;
        }
        public class Valor_Campo
        {
            public eCampo Campo { get; set; }
            //Descrição do código (nome do centro, do banco...): só para o log, não grava.
            public string Descricao { get; set; } = String.Empty;
            //Data em DateTime; null para limpar o campo
            public object Valor { get; set; }
        }
        //Resultado de um título: Erro nulo = alterado. Aviso é a observação que não bloqueia nada (ex.: vencimento
        //mudou num título que o banco já tem).
        public class Resultado
        {
            /// <summary>
            /// String properties default to empty so callers can show them without null checks.
            /// </summary>
            public string Titulo_Pkey { get; set; } = String.Empty;
            public string Documento { get; set; } = String.Empty;
            public Exception Erro { get; set; }
            public string Aviso { get; set; } = String.Empty;
        }
        /// <summary>
        /// Member names are written to the log through ToString, so renaming a member changes the
        /// log keys. Every member must also have an entry in myCampos.
        /// </summary>
        public enum eCampo
        {
            Centro_Custo, Carteira, Tipo_Pagamento, Fluxo_Caixa, Banco_Portador, Banco_Baixa,
            Emissao, Vencimento, Entrada_Carteira, Conferido, Descricao, Projeto, Pedido_Venda
        }
    }
}
