/*
 * Edits one financial movement type record, held in Tipo, and saves it. Novo or Carregar sets up
 * the record being edited, and Gravar checks for an open connection, runs Validar, then inserts or
 * updates inside a transaction. The static helpers treat the separate "special movement" booleans
 * as one choice. Aplicar_Especial sets that choice and forces the fields that _Esperados lists,
 * and Divergencias runs the same list as checks, so applying and checking stay in step. The
 * instance methods return exceptions instead of throwing them, and null means success.
 */
#nullable disable

using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Negocios.Financeiro.Tipo_Movimento
{
    public class Tipo_Movimento_Financeiro : ClasseBaseConexao
    {
        #region objetos

        /// <summary>
        /// The record being edited. It is null until Novo runs or Carregar succeeds, and in that
        /// state Validar returns an error and Aviso_Gravacao returns an empty string.
        /// </summary>
        public clsTipo_Movimento_Financeiro Tipo { get; private set; }

        /// <summary>
        /// True after Novo, and it makes Gravar call Inserir instead of Atualizar. It is cleared
        /// only after a committed save, so a second Gravar updates the row just inserted.
        /// </summary>
        public bool Inclusao { get; private set; }

        /// <summary>
        /// Reset at the start of every Gravar and set only after commit. On an update it takes
        /// whatever Atualizar returned, so it can be false with no error.
        /// </summary>
        public bool Gravou { get; private set; }

        /// <summary>
        /// Default description for the cash flow reversal special. Aplicar_Especial uses it only
        /// when Nome is blank.
        /// </summary>
        public const string cntDescricao_Estorno_Fluxo_Caixa = "ESTORNO DE AJUSTE NO FLUXO DE CAIXA - JUROS/MULTA EM TÍTULO AVULSO";

        #endregion

        #region constutores

        public Tipo_Movimento_Financeiro(clsSessao objSessao)
            : base(objSessao) { }

        public Tipo_Movimento_Financeiro(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Tipo_Movimento_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        #region metodos

        /// <summary>
        /// Replaces the edited record with a fresh one on the current connection, which discards
        /// any unsaved changes to the previous Tipo.
        /// </summary>
        public void Novo()
        {
            Tipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
            Inclusao = true;
            Gravou = false;
        }

        /// <summary>
        /// The record loads into a separate object, and Tipo is replaced only when Carregar returns
        /// true. So a missing ID or a thrown error leaves the previous Tipo, Inclusao and Gravou as
        /// they were.
        /// </summary>
        public Exception Carregar(string sID)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o tipo de movimento.");

                clsTipo_Movimento_Financeiro objNovo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);
                objNovo.ID = sID;

                if (!objNovo.Carregar())
                    return new MensagemInformativa_Exception("O tipo de movimento não foi localizado. Pode ter sido alterado por outro usuário. Atualize a lista e abra de novo.");

                Tipo = objNovo;
                Inclusao = false;
                Gravou = false;

                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        #endregion

        #region movimento especial

        /// <summary>
        /// Nenhum means no special flag is set, and passing it to Aplicar_Especial clears every
        /// special flag.
        /// </summary>
        public enum eEspecial
        {
            Nenhum, Emissao, Renegociacao, Devolucao_Cheque, Liberacao_Comissao, Desconto_Financeiro, Estorno_Fluxo_Caixa, Credito, Recebimento_Cartao
        }

        #region configuração de cada movimento especial

        /// <summary>
        /// Short aliases so the sign settings in _Esperados read compactly.
        /// </summary>
        const clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag
            Subtrai = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai,
            Neutro = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Neutro,
            Soma = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma;

        /// <summary>
        /// Labels used inside the Divergencias messages, and lowercased in the single-special
        /// message. Any value without a case, including Nenhum, returns "Nenhum".
        /// </summary>
        public static string Descrever_Especial(eEspecial Especial)
        {
            switch (Especial)
            {
                case eEspecial.Emissao:
                    return "Emissão de título";
                case eEspecial.Renegociacao:
                    return "Baixa de renegociação";
                case eEspecial.Devolucao_Cheque:
                    return "Estorno em devolução de cheque";
                case eEspecial.Liberacao_Comissao:
                    return "Liberação de comissão";
                case eEspecial.Desconto_Financeiro:
                    return "Desconto financeiro";
                case eEspecial.Estorno_Fluxo_Caixa:
                    return "Estorno no fluxo de caixa";
                case eEspecial.Credito:
                    return "Concessão de crédito";
                default:
                    return "Nenhum";
            }
        }

        /// <summary>
        /// Quais movimentos especiais o código está marcando, já que há um campo para cada um e pode ficar mais de um marcado
        /// </summary>
        public static List<eEspecial> Especiais_Marcados(clsTipo_Movimento_Financeiro objTipo)
        {
            // The order of these checks sets the priority for Pegar_Especial. If Emissao and
            // Renegociacao are both set, Emissao comes first. The list is empty when no flag is
            // set.
            List<eEspecial> listEspeciais = new List<eEspecial>();

            if (objTipo.Movimento_Emissao)
                listEspeciais.Add(eEspecial.Emissao);
            if (objTipo.Movimento_Renegociacao)
                listEspeciais.Add(eEspecial.Renegociacao);
            if (objTipo.Movimento_Devolucao_Cheque)
                listEspeciais.Add(eEspecial.Devolucao_Cheque);
            if (objTipo.Movimento_Liberacao_Comissao)
                listEspeciais.Add(eEspecial.Liberacao_Comissao);
            if (objTipo.Movimento_Desconto_Financeiro)
                listEspeciais.Add(eEspecial.Desconto_Financeiro);
            if (objTipo.Movimento_Estorno_Fluxo_Caixa)
                listEspeciais.Add(eEspecial.Estorno_Fluxo_Caixa);
            if (objTipo.Movimento_Credito)
                listEspeciais.Add(eEspecial.Credito);

            return listEspeciais;
        }

        /// <summary>
        /// Qual o movimento especial que o código está marcando. Volta Nenhum se não marcar nenhum, e, se estiver mais de um marcado, o primeiro deles
        /// </summary>
        public static eEspecial Pegar_Especial(clsTipo_Movimento_Financeiro objTipo)
        {
            // For example, with only Movimento_Credito set the list is [Credito] and Credito is
            // returned, while an empty list gives Nenhum.
            List<eEspecial> listMarcados = Especiais_Marcados(objTipo);
            if (listMarcados.Count > 0)
                return listMarcados[0];

            return eEspecial.Nenhum;
        }

        /// <summary>
        /// Desmarca todos os movimentos especiais e marca o que foi pedido, e ajusta a configuração do código para valer como esse movimento. Escolher Nenhum é o mesmo que deixar de ser movimento especial, e aí só a comissão fica como estava
        /// </summary>
        public static void Aplicar_Especial(clsTipo_Movimento_Financeiro objTipo, eEspecial Especial)
        {
            // This is read before the flags are overwritten, because the Nenhum branch needs to
            // know whether the commission came from the commission release special.
            bool bComissao_Era_Liberacao = objTipo.Movimento_Liberacao_Comissao;

            // Each flag is set to whether it equals the choice, so afterwards exactly one flag is
            // set, or none for Nenhum, whatever the earlier state.
            objTipo.Movimento_Emissao = Especial == eEspecial.Emissao;
            objTipo.Movimento_Renegociacao = Especial == eEspecial.Renegociacao;
            objTipo.Movimento_Devolucao_Cheque = Especial == eEspecial.Devolucao_Cheque;
            objTipo.Movimento_Liberacao_Comissao = Especial == eEspecial.Liberacao_Comissao;
            objTipo.Movimento_Desconto_Financeiro = Especial == eEspecial.Desconto_Financeiro;
            objTipo.Movimento_Estorno_Fluxo_Caixa = Especial == eEspecial.Estorno_Fluxo_Caixa;
            objTipo.Movimento_Credito = Especial == eEspecial.Credito;

            if (Especial == eEspecial.Nenhum)
            {
                // deixar de ser movimento especial não mexe nos outros campos do código, só desfaz a comissão que a liberação de comissão tinha posto
                if (bComissao_Era_Liberacao)
                    objTipo.Comissao = clsTipo_Movimento_Financeiro.eComissao.Nao_Gera;

                return;
            }

            // Forces every field rule for this special. These are the same rules that Divergencias
            // checks through Confere.
            foreach (Campo_Esperado Campo in _Esperados(objTipo, Especial))
                Campo.Aplicar();

            // The default name fills only a blank description, so a name the user typed is kept.
            if (Especial == eEspecial.Estorno_Fluxo_Caixa && String.IsNullOrWhiteSpace(objTipo.Nome))
                objTipo.Nome = cntDescricao_Estorno_Fluxo_Caixa;
        }

        /// <summary>
        /// A single field rule. Texto is the phrase listed in a divergence message, Confere tests
        /// the current record, and Aplicar writes the required value. The delegates capture the
        /// record passed to _Esperados, so they read and write that record.
        /// </summary>
        class Campo_Esperado
        {
            public string Texto;

            public Func<bool> Confere;

            public Action Aplicar;
        }

        /// <summary>
        /// O que cada movimento especial precisa na configuração do código. O que não for dito aqui não é conferido nem ajustado
        /// </summary>
        static List<Campo_Esperado> _Esperados(clsTipo_Movimento_Financeiro objTipo, eEspecial Especial)
        {
            List<Campo_Esperado> listCampos = new List<Campo_Esperado>();

            // Helper that appends one rule to listCampos, which the closure captures.
            Action<string, Func<bool>, Action> Adicionar = delegate (string sTexto, Func<bool> Confere, Action Aplicar)
            {
                listCampos.Add(new Campo_Esperado() { Texto = sTexto, Confere = Confere, Aplicar = Aplicar });
            };

            // Builds a rule for one sign field. The text takes the enum name of the value, as in
            // "Valor Líquido em Soma", and Confere compares the getter result with Valor.
            Action<string, Func<clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag>, Action<clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag>, clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag>
                AdicionarFlag = delegate (string sNome, Func<clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag> Ler, Action<clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag> Gravar, clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag Valor)
                {
                    Adicionar(String.Format("{0} em {1}", sNome, Valor), () => Ler() == Valor, delegate () { Gravar(Valor); });
                };

            // All four signs default to Neutro, so any special the switch does not change requires
            // every value field to be Neutro. Liberacao_Comissao and Estorno_Fluxo_Caixa are such
            // cases.
            clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag
                bEmissao = Neutro,
                bLiquido = Neutro,
                bAcrescimo = Neutro,
                bAbatimento = Neutro;

            switch (Especial)
            {
                case eEspecial.Emissao:
                    // a única que mexe no valor nominal
                    bEmissao = Soma;
                    bLiquido = Soma;
                    break;
                case eEspecial.Renegociacao:
                    bLiquido = Subtrai;
                    break;
                case eEspecial.Devolucao_Cheque:
                    // a devolução do cheque invalida a baixa: o valor volta ao título
                    bLiquido = Soma;
                    break;
                case eEspecial.Desconto_Financeiro:
                    bAbatimento = Soma;
                    break;
                case eEspecial.Credito:
                    // o estorno do crédito subtrai do valor líquido o que a concessão somou
                    bLiquido = objTipo.Movimento_Estorno ? Subtrai : Soma;
                    break;
            }

            AdicionarFlag("Valor Nominal", () => objTipo.Flag_Valor_Emissao, delegate (clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag v) { objTipo.Flag_Valor_Emissao = v; }, bEmissao);
            AdicionarFlag("Valor Líquido", () => objTipo.Flag_Valor_Liquido, delegate (clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag v) { objTipo.Flag_Valor_Liquido = v; }, bLiquido);
            AdicionarFlag("Acréscimo", () => objTipo.Flag_Valor_Acrescimo, delegate (clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag v) { objTipo.Flag_Valor_Acrescimo = v; }, bAcrescimo);
            AdicionarFlag("Abatimento", () => objTipo.Flag_Valor_Desconto, delegate (clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag v) { objTipo.Flag_Valor_Desconto = v; }, bAbatimento);

            // só o estorno no fluxo de caixa é quitação e estorno de quitação; no crédito o estorno fica como está, porque decide se é concessão ou estorno
            bool bQuitacao_Estorno = Especial == eEspecial.Estorno_Fluxo_Caixa;
            // Estorno_Fluxo_Caixa requires both settlement and settlement reversal to be set.
            // Every other special requires both to be clear, except Credito, which has no rule on
            // the reversal.
            Adicionar(bQuitacao_Estorno ? "quitação do título marcada" : "quitação do título desmarcada", () => objTipo.Movimento_Quitacao == bQuitacao_Estorno, delegate () { objTipo.Movimento_Quitacao = bQuitacao_Estorno; });
            if (Especial != eEspecial.Credito)
                Adicionar(bQuitacao_Estorno ? "estorno de quitação marcado" : "estorno de quitação desmarcado", () => objTipo.Movimento_Estorno == bQuitacao_Estorno, delegate () { objTipo.Movimento_Estorno = bQuitacao_Estorno; });

            // Every special requires that no bank movement is generated.
            Adicionar("sem movimentação bancária", () => objTipo.Movimento_Gera_Banco == false, delegate () { objTipo.Movimento_Gera_Banco = false; });

            // A single rule covers all three classifications, so one divergence phrase reports any
            // of them being set.
            Adicionar("sem juros, multa ou desconto", () => !objTipo.Movimento_Juros && !objTipo.Movimento_Multa && !objTipo.Movimento_Desconto,
                delegate () { objTipo.Movimento_Juros = false; objTipo.Movimento_Multa = false; objTipo.Movimento_Desconto = false; });

            // o espelho da duplicata só é cabível na emissão
            if (Especial != eEspecial.Emissao)
                Adicionar("sem espelho da duplicata", () => objTipo.Imprime_Espelho == false, delegate () { objTipo.Imprime_Espelho = false; });

            // a liberação de comissão pede comissão de crédito; no crédito a comissão fica como o usuário pôs
            if (Especial == eEspecial.Liberacao_Comissao)
                Adicionar("comissão de crédito", () => objTipo.Comissao == clsTipo_Movimento_Financeiro.eComissao.Credito, delegate () { objTipo.Comissao = clsTipo_Movimento_Financeiro.eComissao.Credito; });
            else if (Especial != eEspecial.Credito)
                Adicionar("sem comissão", () => objTipo.Comissao == clsTipo_Movimento_Financeiro.eComissao.Nao_Gera, delegate () { objTipo.Comissao = clsTipo_Movimento_Financeiro.eComissao.Nao_Gera; });

            // The list order sets the order of the phrases in the divergence message.
            return listCampos;
        }

        /// <summary>
        /// O que está errado no código conforme o movimento especial que ele diz ser, ou conforme o que ele faz se nenhum especial está marcado
        /// </summary>
        public static List<string> Divergencias(clsTipo_Movimento_Financeiro objTipo)
        {
            // Returns an empty list when the record is consistent. Validar treats any entry as a
            // blocking error.
            List<string> listDivergencias = new List<string>();
            List<eEspecial> listEspeciais = Especiais_Marcados(objTipo);

            // When more than one special is set, only this message is returned. The per-special
            // rules would contradict each other, so they are not checked.
            if (listEspeciais.Count > 1)
            {
                listDivergencias.Add("Só um movimento especial pode ser marcado, e estão marcados " + String.Join(" e ", listEspeciais.Select(delegate (eEspecial e) { return Descrever_Especial(e); })) + ". Deixe marcado só o que vale para este código.");
                return listDivergencias;
            }

            if (listEspeciais.Count == 1)
            {
                // Collects the texts of the failing rules, in the order _Esperados built them.
                List<string> listRegra = _Esperados(objTipo, listEspeciais[0]).Where(delegate (Campo_Esperado c) { return !c.Confere(); }).Select(delegate (Campo_Esperado c) { return c.Texto; }).ToList();
                if (listRegra.Count > 0)
                {
                    // A credit reversal gets its own message. The extra clause is appended only
                    // when Valor Líquido is not yet Subtrai.
                    if (listEspeciais[0] == eEspecial.Credito && objTipo.Movimento_Estorno)
                        listDivergencias.Add("O estorno de concessão de crédito precisa estar com " + String.Join(", ", listRegra) + (objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai ? ", para tirar do título o crédito que foi concedido" : String.Empty) + ". Use o botão para aplicar a configuração do movimento especial.");
                    else
                        listDivergencias.Add("O movimento de " + Descrever_Especial(listEspeciais[0]).ToLower() + " precisa estar com " + String.Join(", ", listRegra) + ". Aplique de novo a configuração do movimento especial.");
                }

                // With a special set, the general rules below do not run, even when every special
                // rule passes.
                return listDivergencias;
            }

            // sem nenhum especial marcado, o estorno de quitação precisa devolver ao título o que a baixa tirou
            if (objTipo.Movimento_Estorno)
            {
                // With no special set, a reversal must also be a settlement and must use Soma. For
                // example, a reversal with Neutro is reported.
                if (!objTipo.Movimento_Quitacao || objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
                    listDivergencias.Add("O estorno de quitação precisa ser também de quitação e somar ao valor líquido, para devolver ao título o que a baixa tirou. Marque a quitação e escolha Soma no valor líquido.");
            }

            // A settlement that is not a reversal may use Subtrai or Neutro but not Soma.
            // Aviso_Gravacao covers the Neutro case as a warning.
            if (objTipo.Movimento_Quitacao && !objTipo.Movimento_Estorno && objTipo.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
                listDivergencias.Add("A quitação não pode somar ao valor líquido, porque a baixa aumentaria o que falta pagar. Escolha Subtrai no valor líquido, ou Neutro para baixar no caixa mantendo o título aberto.");

            // juros e multa somam ao valor líquido e o desconto subtrai, e só uma dessas classificações pode ser marcada
            if ((objTipo.Movimento_Juros ? 1 : 0) + (objTipo.Movimento_Multa ? 1 : 0) + (objTipo.Movimento_Desconto ? 1 : 0) > 1)
                listDivergencias.Add("Juros, multa e desconto são classificações diferentes na contabilidade. Marque só uma delas.");
            else if (objTipo.Movimento_Juros && objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
                listDivergencias.Add("O movimento de juros precisa somar ao valor líquido. Escolha Soma no valor líquido.");
            else if (objTipo.Movimento_Multa && objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Soma)
                listDivergencias.Add("O movimento de multa precisa somar ao valor líquido. Escolha Soma no valor líquido.");
            else if (objTipo.Movimento_Desconto && objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai)
                listDivergencias.Add("O movimento de desconto precisa subtrair do valor líquido. Escolha Subtrai no valor líquido.");

            return listDivergencias;
        }

        /// <summary>
        /// Aviso do que confirmar a gravação do código sem movimento especial tem de ruim
        /// </summary>
        public string Aviso_Gravacao()
        {
            // Warns only about records with no special set. With no record or with a special, it
            // returns an empty string.
            if (Tipo == null || Pegar_Especial(Tipo) != eEspecial.Nenhum)
                return String.Empty;

            // This combination passes Divergencias, so it is not an error. The returned text is a
            // question asking the user to confirm.
            if (Tipo.Movimento_Quitacao && !Tipo.Movimento_Estorno && Tipo.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Neutro)
                return "Este movimento é de quitação mas não mexe no valor líquido. A baixa com ele não diminui o que falta pagar, e o título continua aberto. Confirma assim?";

            return String.Empty;
        }
        #endregion

        /// <summary>
        /// O que precisa estar consistente antes de gravar
        /// </summary>
        public Exception Validar()
        {
            try
            {
                // Checks run in order and the first failure is returned: no record, blank name,
                // negative default value, then divergences.
                if (Tipo == null)
                    return new MensagemInformativa_Exception("Não há tipo de movimento em edição.");

                if (String.IsNullOrWhiteSpace(Tipo.Nome))
                    return new MensagemInformativa_Exception("Informe a descrição.");

                // Zero is accepted, and only a negative default value is rejected.
                if (Tipo.Valor_Default < 0M)
                    return new MensagemInformativa_Exception("O valor default não pode ser negativo. Informe zero ou um valor positivo.");

                List<string> listDivergencias = Divergencias(Tipo);
                // All divergences go into one message, with a blank line between them.
                if (listDivergencias.Count > 0)
                    return new MensagemInformativa_Exception(String.Join(Environment.NewLine + Environment.NewLine, listDivergencias));

                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        /// <summary>
        /// sFonte is passed as the source of the event given to Inserir or Atualizar.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            try
            {
                // Reset first, so every early return or error leaves Gravou false.
                Gravou = false;

                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para gravar o tipo de movimento.");

                Exception objValida = Validar();
                if (objValida != null)
                    return objValida;

                // Binds the record to this object's connection, which is the one whose transaction
                // is opened below.
                Tipo.Conexao = myConexao;

                clsCALTARIX_Evento_Params_Simples objEvento = new clsCALTARIX_Evento_Params_Simples(sFonte, String.Empty);
                // Tracks whether a rollback is due. It stays false if Transacao_Begin throws and
                // is cleared right after commit, so only a failure between the two rolls back.
                bool bTransacao_Aberta = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    bool bGravou;
                    if (Inclusao)
                    {
                        // The insert counts as written unless it throws, while Atualizar's boolean
                        // result can leave Gravou false with no error.
                        Tipo.Inserir(objEvento);
                        bGravou = true;
                    }
                    else
                    {
                        bGravou = Tipo.Atualizar(objEvento);
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;

                    // Cleared only after commit, so a failed insert can be retried as an insert.
                    Inclusao = false;
                    Gravou = bGravou;
                }
                catch
                {
                    if (bTransacao_Aberta)
                        myConexao.Transacao_Rollback();
                    // Rethrows after the rollback so the outer catch returns the original error.
                    throw;
                }

                return null;
            }
            catch (Exception objErro)
            {
                return objErro;
            }
        }

        #endregion
    }
}
