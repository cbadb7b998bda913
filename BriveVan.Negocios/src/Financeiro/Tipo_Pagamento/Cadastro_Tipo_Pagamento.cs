/*
 * Handles the editing of one payment type over this class's connection. Novo or Carregar fills
 * Tipo and Inclusao, the form edits Tipo, and then Gravar runs Validar and inserts or updates
 * inside a transaction. Excluir first counts where the type is used and then deletes it. The
 * public instance methods return the exception instead of throwing it: rule problems come back as
 * MensagemInformativa_Exception, and SQL errors 50000 and 547 are turned into readable messages.
 * Static helpers map the seven modality flags to a single enum choice and describe the NF-e
 * payment codes, with a suggested code for each modality.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Tipo_Pagamento
{
    /// <summary>
    /// Cadastro de tipo de pagamento: abre um novo ou carrega um existente, valida, grava e
    /// exclui na conexão desta classe. O chamador só passa o nome da tela (fonte) para o evento de log.
    /// </summary>
    public class Cadastro_Tipo_Pagamento : ClasseBaseConexao
    {
        /// <summary>
        /// Compared with SqlException.Number in _Traduzir_Erro_Banco; a message raised with this
        /// number is passed to the user as it stands.
        /// </summary>
        private const int cntErro_Regra_SP = 50000;

        private const int cntErro_FK = 547;

        /// <summary>
        /// The order of the values matches the order in which Modalidades_Marcadas checks the
        /// flags, so Pegar_Modalidade returns the lowest marked value. Nenhuma is never stored as a
        /// flag: it only means that no flag is set.
        /// </summary>
        public enum eModalidade
        {
            Nenhuma = 0,
            Cartao = 1,
            Dinheiro = 2,
            Cobranca_Bancaria = 3,
            Carteira = 4,
            Cheque_A_Vista = 5,
            Cheque_Pre_Datado = 6,
            Vale_Credito = 7
        }

        /// <summary>O tipo de pagamento em edição. O formulário lê e edita; depois chama Gravar.</summary>
        public clsTipo_Pagamento Tipo { get; private set; }

        /// <summary>Verdadeiro enquanto o tipo ainda não foi gravado: Gravar insere em vez de atualizar.</summary>
        public bool Inclusao { get; private set; }

        /// <summary>Verdadeiro quando a última gravação alterou mesmo a linha.</summary>
        public bool Gravou { get; private set; }

        public Cadastro_Tipo_Pagamento(clsSessao objSessao) : base(objSessao) { }

        public Cadastro_Tipo_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Cadastro_Tipo_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>Abre um tipo novo, com os padrões do uso geral, pronto para o formulário pedir os dados.</summary>
        public Exception Novo()
        {
            try
            {
                // Every database method repeats this check and returns a message instead of
                // letting the call fail later inside the data layer.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para incluir o tipo de pagamento.");
                }

                // The new object gets this class's session and connection, so that Proximo_ID and
                // a later Gravar use the same connection.
                this.Tipo = new clsTipo_Pagamento(this.mySessao, this.myConexao);

                // This can be an empty string when 001 to 999 are all taken; Novo does not reject
                // it, but Validar does later because Normalizar_ID of an empty string fails.
                this.Tipo.ID = this.Proximo_ID();
                this.Tipo.Tipo_Uso = clsTipo_Pagamento.eTipo_Uso.Qualquer_Parcela;
                this.Tipo.Uso_Pagar_Receber = clsTipo_Pagamento.eUso_Pagar_Receber.Ambos;
                this.Tipo.Ativo = true;

                // Inclusao makes Gravar call Inserir, and Gravou is cleared so that a value left
                // from a previous type is not reported for this one.
                this.Inclusao = true;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Carrega um tipo já cadastrado para editar. Devolve a exceção, se houver.</summary>
        public Exception Carregar(string sID)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o tipo de pagamento.");
                }

                clsTipo_Pagamento objTipo = new clsTipo_Pagamento(this.mySessao, this.myConexao);

                // sID is used as given, without Normalizar_ID, so a caller passing "7" instead of
                // "007" may get the not-found message.
                objTipo.ID = sID;

                // When the lookup fails, Tipo keeps the previous object, because the assignment
                // below only runs on success.
                if (!objTipo.Carregar())
                {
                    return new MensagemInformativa_Exception("O tipo de pagamento não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista e abra de novo.");
                }

                // Loaded types are updated rather than inserted, and Validar will not renormalise
                // their ID.
                this.Tipo = objTipo;
                this.Inclusao = false;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>O menor número de 1 a 999 que ainda não está no banco, formatado com três dígitos.</summary>
        /// <remarks>Vazio se os 999 já estiverem usados.</remarks>
        public string Proximo_ID()
        {
            // Codes already in the database are collected first, and then the loop below picks the
            // smallest free one.
            HashSet<int> hs_Usados = new HashSet<int>();

            // The result comes from the type's own loader, which reads every row; only the key
            // column acpa_pkey is looked at here.
            using (DataSet dsTIPO_PAGAMENTO = clsTipo_Pagamento.Carregar_Todos(this.myConexao))
            {
                foreach (DataRow drTipo in dsTIPO_PAGAMENTO.Tables[0].Rows)
                {
                    int iCodigo_Temp;

                    // Keys that do not parse as integers are skipped, and padded values such as "
                    // 012" still count as 12.
                    if (int.TryParse(drTipo["acpa_pkey"].ToString().Trim(), out iCodigo_Temp))
                    {
                        hs_Usados.Add(iCodigo_Temp);
                    }
                }
            }

            // Example: with 001, 002 and 004 in use, the loop stops at 3 and returns "003".
            for (int iCodigo = 1; iCodigo <= 999; iCodigo++)
            {
                if (!hs_Usados.Contains(iCodigo))
                {
                    return iCodigo.ToString("000");
                }
            }

            return string.Empty;
        }

        /// <summary>Enquadra o ID em 3 dígitos (<c>"12" vira "012"</c>), ou devolve vazio se não for um número de 1 a 999.</summary>
        public static string Normalizar_ID(string sID)
        {
            int iCodigo;

            // Null becomes empty before Trim. Worked cases: " 12 " gives "012", "0" and "1000"
            // give empty, and "abc" gives empty.
            if (!int.TryParse((sID ?? string.Empty).Trim(), out iCodigo) || iCodigo < 1 || iCodigo > 999)
            {
                return string.Empty;
            }

            return iCodigo.ToString("000");
        }

        /// <summary>O texto que descreve cada modalidade.</summary>
        public static string Descrever_Modalidade(eModalidade Modalidade)
        {
            switch (Modalidade)
            {
                case eModalidade.Cartao: return "Cartão (crédito ou débito)";
                case eModalidade.Dinheiro: return "Dinheiro";
                case eModalidade.Cobranca_Bancaria: return "Cobrança bancária (permite envio por CNAB)";
                case eModalidade.Carteira: return "Carteira";
                case eModalidade.Cheque_A_Vista: return "Cheque à vista";
                case eModalidade.Cheque_Pre_Datado: return "Cheque pré-datado (abre o cadastro de cheque no caixa)";
                case eModalidade.Vale_Credito: return "Vale crédito (pede o número do vale no caixa, sem troco)";
                default: return "Nenhuma";
            }
        }

        /// <summary>As modalidades marcadas no tipo, na ordem do enum.</summary>
        public static List<eModalidade> Modalidades_Marcadas(clsTipo_Pagamento objTipo)
        {
            // One flag is checked at a time, so every marked flag is listed even when the data
            // holds more than one.
            List<eModalidade> lstModalidades_Temp = new List<eModalidade>();

            if (objTipo.Cartao) lstModalidades_Temp.Add(eModalidade.Cartao);
            if (objTipo.Dinheiro) lstModalidades_Temp.Add(eModalidade.Dinheiro);
            if (objTipo.Cobranca_Bancaria) lstModalidades_Temp.Add(eModalidade.Cobranca_Bancaria);
            if (objTipo.Carteira) lstModalidades_Temp.Add(eModalidade.Carteira);
            if (objTipo.Cheque_A_Vista) lstModalidades_Temp.Add(eModalidade.Cheque_A_Vista);
            if (objTipo.Cheque_Pre_Datado) lstModalidades_Temp.Add(eModalidade.Cheque_Pre_Datado);
            if (objTipo.Vale_Credito) lstModalidades_Temp.Add(eModalidade.Vale_Credito);

            return lstModalidades_Temp;
        }

        /// <remarks>Se o banco veio com mais de uma modalidade marcada, pega a primeira; as divergências apontam isso.</remarks>
        public static eModalidade Pegar_Modalidade(clsTipo_Pagamento objTipo)
        {
            List<eModalidade> lstModalidades_Temp = Modalidades_Marcadas(objTipo);

            // Example: with Dinheiro and Carteira both set, the result is Dinheiro, because it
            // comes first in the list.
            return lstModalidades_Temp.Count == 0 ? eModalidade.Nenhuma : lstModalidades_Temp[0];
        }

        /// <summary>Liga uma modalidade e desliga todas as outras.</summary>
        public static void Aplicar_Modalidade(clsTipo_Pagamento objTipo, eModalidade Modalidade)
        {
            // Each flag is assigned, not only the chosen one, so passing Nenhuma clears all seven.
            objTipo.Cartao = Modalidade == eModalidade.Cartao;
            objTipo.Dinheiro = Modalidade == eModalidade.Dinheiro;
            objTipo.Cobranca_Bancaria = Modalidade == eModalidade.Cobranca_Bancaria;
            objTipo.Carteira = Modalidade == eModalidade.Carteira;
            objTipo.Cheque_A_Vista = Modalidade == eModalidade.Cheque_A_Vista;
            objTipo.Cheque_Pre_Datado = Modalidade == eModalidade.Cheque_Pre_Datado;
            objTipo.Vale_Credito = Modalidade == eModalidade.Vale_Credito;
        }

        /// <summary>Os códigos do enum eNFe_tPag com o texto igual ao da tabela da SEFAZ (<c>01 - Dinheiro</c>).</summary>
        /// <remarks>Em ordem de código.</remarks>
        public static List<KeyValuePair<int, string>> Lista_tPag()
        {
            List<KeyValuePair<int, string>> lstCodigos_Temp = new List<KeyValuePair<int, string>>();

            // The list covers every value of eNFe_tPag, not the switch in Descrever_tPag. An enum
            // value missing from the switch shows up with the out-of-table text.
            foreach (clsTipo_Pagamento.eNFe_tPag tPag_Temp in Enum.GetValues(typeof(clsTipo_Pagamento.eNFe_tPag)))
            {
                lstCodigos_Temp.Add(new KeyValuePair<int, string>((int)tPag_Temp, Descrever_tPag((int)tPag_Temp)));
            }

            // Sorting by Key makes the order independent of how the enum members are declared.
            return lstCodigos_Temp.OrderBy(k => k.Key).ToList();
        }

        /// <summary>O texto do meio de pagamento como aparece: <c>"15 - Boleto Bancário"</c>. Código fora da tabela fica explicado como tal, para a tela não mostrar um número solto.</summary>
        public static string Descrever_tPag(int iCodigo)
        {
            string sDescricao_Temp;

            switch (iCodigo)
            {
                case 1: sDescricao_Temp = "Dinheiro"; break;
                case 2: sDescricao_Temp = "Cheque"; break;
                case 3: sDescricao_Temp = "Cartão de Crédito"; break;
                case 4: sDescricao_Temp = "Cartão de Débito"; break;
                case 5: sDescricao_Temp = "Cartão da Loja (Private Label), Crediário Digital, Outros Crediários"; break;
                case 10: sDescricao_Temp = "Vale Alimentação"; break;
                case 11: sDescricao_Temp = "Vale Refeição"; break;
                case 12: sDescricao_Temp = "Vale Presente"; break;
                case 13: sDescricao_Temp = "Vale Combustível"; break;
                case 14: sDescricao_Temp = "Duplicata Mercantil"; break;
                case 15: sDescricao_Temp = "Boleto Bancário"; break;
                case 16: sDescricao_Temp = "Depósito Bancário"; break;
                case 17: sDescricao_Temp = "PIX Dinâmico"; break;
                case 18: sDescricao_Temp = "Transferência Bancária, Carteira Digital"; break;
                case 19: sDescricao_Temp = "Programa de Fidelidade, Cashback, Crédito Virtual"; break;
                case 20: sDescricao_Temp = "PIX Estático"; break;
                case 21: sDescricao_Temp = "Crédito em Loja"; break;
                case 22: sDescricao_Temp = "Pagamento Eletrônico não Informado (falha de hardware do emissor)"; break;
                case 23: sDescricao_Temp = "PIX Automático"; break;
                case 24: sDescricao_Temp = "TEF (Book Transfer)"; break;
                case 90: sDescricao_Temp = "Sem Pagamento"; break;
                case 91: sDescricao_Temp = "Pagamento Posterior"; break;
                case 99: sDescricao_Temp = "Outros"; break;
                default: sDescricao_Temp = "código fora da tabela da SEFAZ"; break;
            }

            // The format pads to two digits: 1 gives "01 - Dinheiro", while 150 stays "150"
            // followed by the out-of-table text.
            return string.Format("{0:00} - {1}", iCodigo, sDescricao_Temp);
        }

        /// <summary>O que a tela pré-seleciona quando a modalidade marcada é clara, para a pessoa não ter que ficar consultando a tabela da SEFAZ.</summary>
        /// <remarks>Null se a modalidade não tem correspondência clara na SEFAZ (Cartão, Carteira, nenhuma).</remarks>
        public static int? Sugerir_tPag(eModalidade Modalidade)
        {
            // The two cheque modalities share code 2, and any modality not listed returns null so
            // that the screen preselects nothing.
            switch (Modalidade)
            {
                case eModalidade.Dinheiro:
                    return 1;
                case eModalidade.Cheque_A_Vista:
                case eModalidade.Cheque_Pre_Datado:
                    return 2;
                case eModalidade.Cobranca_Bancaria:
                    return 15;
                case eModalidade.Vale_Credito:
                    return 21;
                default:
                    return null;
            }
        }

        /// <summary>O que mostrar junto do combo do meio de pagamento da nota para o código escolhido. Por enquanto só o 91 (Pagamento Posterior) tem aviso; vazio para qualquer outro código.</summary>
        public static string Aviso_tPag(int? iCodigo)
        {
            // The comparison on int? is false for null, so a missing code gets the empty string.
            if (iCodigo == 91)
            {
                return "O Pagamento Posterior (91) vai para a nota com valor zerado, e a emissão ainda não trata esse caso: a nota sairia com o valor do título. Use só depois de a emissão ser ajustada.";
            }

            return string.Empty;
        }

        /// <summary>As combinações que o cadastro segura antes de gravar.</summary>
        public static List<string> Divergencias(clsTipo_Pagamento objTipo)
        {
            // All rules are checked and each failure is added, so the user sees every conflict at
            // once instead of only the first.
            List<string> lstDivergencias_Temp = new List<string>();

            List<eModalidade> lstModalidades_Temp = Modalidades_Marcadas(objTipo);

            // More than one marked modality can only come from stored data, since
            // Aplicar_Modalidade always leaves at most one flag set.
            if (lstModalidades_Temp.Count > 1)
            {
                lstDivergencias_Temp.Add("Só uma modalidade pode ser marcada, e estão marcadas " + string.Join(" e ", lstModalidades_Temp.Select(m => Descrever_Modalidade(m))) + ". Deixe marcada só a que vale para este tipo.");
            }

            if (objTipo.Cheque_Pre_Datado && objTipo.Tipo_Uso == clsTipo_Pagamento.eTipo_Uso.A_Vista)
            {
                lstDivergencias_Temp.Add("Cheque pré-datado não pode ser usado só em parcelas à vista. Escolha \"Qualquer Parcela\" ou \"Parcelas à Prazo\".");
            }

            // Null means that no NF-e code was chosen, which is accepted here; only a stored
            // number outside the enum is reported.
            if (objTipo.NFe_tPag_Codigo.HasValue && !Enum.IsDefined(typeof(clsTipo_Pagamento.eNFe_tPag), objTipo.NFe_tPag_Codigo.Value))
            {
                lstDivergencias_Temp.Add(string.Format("O meio de pagamento da NF-e gravado ({0}) não existe na tabela da SEFAZ, e a nota sai como \"99 - Outros\". Escolha um meio da lista.", objTipo.NFe_tPag_Codigo.Value));
            }

            return lstDivergencias_Temp;
        }

        /// <remarks>
        /// Mensagens de regra devolvidas como <see cref="MensagemInformativa_Exception"/>: o usuário
        /// precisa corrigir o cadastro, não é falha do programa.
        /// </remarks>
        public Exception Validar()
        {
            try
            {
                if (this.Tipo == null)
                {
                    return new MensagemInformativa_Exception("Não há tipo de pagamento em edição.");
                }

                // The ID is checked and padded only when inserting; an existing type's ID is left
                // as it was loaded.
                if (this.Inclusao)
                {
                    string sID_Temp = Normalizar_ID(this.Tipo.ID);

                    if (sID_Temp == string.Empty)
                    {
                        return new MensagemInformativa_Exception("Informe o ID com um número de 1 a 999.");
                    }

                    // The padded form is written back to Tipo, so Inserir receives "012" even when
                    // the user typed "12".
                    this.Tipo.ID = sID_Temp;
                }

                if (string.IsNullOrWhiteSpace(this.Tipo.Nome))
                {
                    return new MensagemInformativa_Exception("Informe o nome.");
                }

                // The length limits are measured on the trimmed text, so surrounding spaces do not
                // count.
                if (this.Tipo.Nome.Trim().Length > 120)
                {
                    return new MensagemInformativa_Exception("O nome pode ter no máximo 120 caracteres.");
                }

                if (string.IsNullOrWhiteSpace(this.Tipo.Sigla))
                {
                    return new MensagemInformativa_Exception("Informe a sigla.");
                }

                if (this.Tipo.Sigla.Trim().Length > 3)
                {
                    return new MensagemInformativa_Exception("A sigla pode ter no máximo 3 caracteres.");
                }

                if (this.Tipo.Nome_ECF.Trim().Length > 30)
                {
                    return new MensagemInformativa_Exception("O nome no ECF pode ter no máximo 30 caracteres.");
                }

                // Desconhecido is treated as "not chosen"; Novo starts with Qualquer_Parcela, so
                // it only appears on data that was loaded or edited.
                if (this.Tipo.Tipo_Uso == clsTipo_Pagamento.eTipo_Uso.Desconhecido)
                {
                    return new MensagemInformativa_Exception("Escolha em quais parcelas o tipo pode ser usado.");
                }

                if (this.Tipo.Dias_Compensacao < 0)
                {
                    return new MensagemInformativa_Exception("Os dias de compensação não podem ser negativos. Informe zero ou mais.");
                }

                // Both 0 and 99.99 are accepted.
                if (this.Tipo.Taxa_Percentual < 0m || this.Tipo.Taxa_Percentual > 99.99m)
                {
                    return new MensagemInformativa_Exception("A taxa precisa ficar entre 0 e 99,99%.");
                }

                // The field checks above stop at the first failure, and only after all of them
                // pass are the combination rules in Divergencias applied.
                List<string> lstDivergencias_Temp = Divergencias(this.Tipo);

                if (lstDivergencias_Temp.Count > 0)
                {
                    // Each conflict becomes a paragraph, separated from the next by a blank line.
                    return new MensagemInformativa_Exception(string.Join(Environment.NewLine + Environment.NewLine, lstDivergencias_Temp));
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Grava o tipo em edição: insere se for novo, atualiza se já existia.</summary>
        /// <remarks>A transação é desta classe, e o tipo recebe a conexão dela.</remarks>
        public Exception Gravar(string sFonte)
        {
            try
            {
                // Cleared at the start, so any return or exception below leaves Gravou false.
                this.Gravou = false;

                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o tipo de pagamento.");
                }

                // Validar may change Tipo.ID (padding it), so it must run before Inserir.
                Exception exValidacao_Temp = this.Validar();

                if (exValidacao_Temp != null)
                {
                    return exValidacao_Temp;
                }

                ((ClasseBase)this.Tipo).Conexao = this.myConexao;

                // Each call builds one event object, which carries the screen name given in sFonte
                // to the insert or update.
                clsCALTARIX_Evento_Params_Simples objEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");
                // This flag ensures Transacao_Rollback is called only if Transacao_Begin succeeded
                // and Transacao_Commit has not yet finished.
                bool bTransacao_Aberta = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    bool bGravou;

                    // An insert always counts as written, while an update reports whether any row
                    // actually changed.
                    if (this.Inclusao)
                    {
                        this.Tipo.Inserir(objEvento);
                        bGravou = true;
                    }
                    else
                    {
                        bGravou = this.Tipo.Atualizar(objEvento);
                    }

                    // Inclusao and Gravou change only after the commit, so a failed attempt leaves
                    // the object in insert mode and can be retried.
                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;

                    // From now on, another Gravar on the same object updates the row it just
                    // inserted.
                    this.Inclusao = false;
                    this.Gravou = bGravou;
                }
                catch
                {
                    if (bTransacao_Aberta)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    // The exception is rethrown after the rollback and reaches the outer catch,
                    // which translates it.
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Errors that are not SQL errors 50000 or 547 are returned as they are.
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>
        /// Exclui o tipo gravado em edição. Não tem como desfazer: o tipo de pagamento,
        /// uma vez usado em título, pedido ou movimento de caixa, não pode sumir. Para
        /// tirar o que já foi usado, desmarque <c>Ativo</c> e grave.
        /// </summary>
        public Exception Excluir(string sFonte)
        {
            try
            {
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para excluir o tipo de pagamento.");
                }

                // A type that is still being inserted has no row to delete, and neither does an
                // empty Tipo left by Novo failing or by a previous Excluir.
                if (this.Tipo == null || this.Inclusao)
                {
                    return new MensagemInformativa_Exception("Não há tipo de pagamento gravado em edição.");
                }

                ((ClasseBase)this.Tipo).Conexao = this.myConexao;

                int iQuantidade_Uso = 0;

                // Verificar_Uso returns one row per place the type can be used; the Quantidade
                // values are added together, so any single use blocks the deletion.
                using (DataTable dtUSO = this.Tipo.Verificar_Uso())
                {
                    foreach (DataRow drTabela in dtUSO.Rows)
                    {
                        iQuantidade_Uso += System.Convert.ToInt32(drTabela["Quantidade"]);
                    }
                }

                // The check happens before the transaction opens, and a foreign key conflict
                // during the delete itself is still handled by _Traduzir_Erro_Banco.
                if (iQuantidade_Uso > 0)
                {
                    return new MensagemInformativa_Exception(string.Format("Este tipo de pagamento já foi usado em {0:N0} registro(s) (títulos, pedidos, movimentos e outros) e não pode ser excluído. Para tirá-lo de uso, desmarque \"Ativo\" e grave.", iQuantidade_Uso));
                }

                clsCALTARIX_Evento_Params_Simples objEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, "");
                bool bTransacao_Aberta = false;

                try
                {
                    this.myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    this.Tipo.Excluir(objEvento);

                    this.myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    if (bTransacao_Aberta)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    throw;
                }

                // Once the delete succeeds, Tipo is cleared, so another Excluir, Validar or Gravar
                // reports that no type is being edited until Novo or Carregar runs again.
                this.Tipo = null;
                this.Gravou = false;

                return null;
            }
            catch (Exception ex)
            {
                return _Traduzir_Erro_Banco(ex) ?? ex;
            }
        }

        /// <summary>Erro 50000 (regra da SP), 547 (FK). Ambos viram mensagem legível em vez de erro de SQL.</summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            // Only the exception itself and its direct InnerException are checked; a SqlException
            // nested any deeper is not found.
            Microsoft.Data.SqlClient.SqlException objInterno = ex as Microsoft.Data.SqlClient.SqlException ?? ex?.InnerException as Microsoft.Data.SqlClient.SqlException;

            if (objInterno == null)
            {
                return null;
            }

            // The procedure's own message text is shown to the user unchanged.
            if (objInterno.Number == cntErro_Regra_SP)
            {
                return new MensagemInformativa_Exception(objInterno.Message);
            }

            if (objInterno.Number == cntErro_FK)
            {
                return new MensagemInformativa_Exception("O banco recusou a operação porque o tipo de pagamento está ligado a outros registros. Para tirá-lo de uso, desmarque \"Ativo\" e grave.");
            }

            // Other SQL numbers return null, and the callers then return the original exception.
            return null;
        }
    }
}
