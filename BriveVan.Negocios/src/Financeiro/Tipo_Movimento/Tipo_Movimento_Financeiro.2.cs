/*
 * Edits one financial movement type and checks that its flags agree with each other before saving.
 * Novo or Carregar fills Tipo and sets Inclusao; Validar checks the name, the default value and
 * Divergencias; Gravar validates, then inserts or updates inside a transaction on the shared
 * connection and sets Gravou. The static helpers deal with special movements, of which at most one
 * of seven boolean markers may be set. _Esperados builds, for one special, a list of expected
 * settings, each with a check and an apply action, which Aplicar_Especial applies and Divergencias
 * checks. Failures come back as returned Exception values, with null meaning success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Tipo_Movimento
{
   public class Tipo_Movimento_Financeiro : ClasseBaseConexao
   {
      /// <summary>
      /// Aplicar_Especial gives this name to an Estorno_Fluxo_Caixa type only when its Nome is
      /// blank.
      /// </summary>
      public const string cntDescricao_Estorno_Fluxo_Caixa = "ESTORNO DE AJUSTE NO FLUXO DE CAIXA - JUROS/MULTA EM TÍTULO AVULSO";

      /// <summary>
      /// Short aliases for the three flag values that _Esperados assigns.
      /// </summary>
      private const clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag Subtrai = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Subtrai;
      private const clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag Neutro  = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Neutro;
      private const clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag Soma    = clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Soma;

      /// <summary>
      /// Nenhum means no marker is set; each other member maps to one boolean Movimento_* property,
      /// both in Especiais_Marcados and in Aplicar_Especial.
      /// </summary>
      public enum eEspecial
      {
         Nenhum,
         Emissao,
         Renegociacao,
         Devolucao_Cheque,
         Liberacao_Comissao,
         Desconto_Financeiro,
         Estorno_Fluxo_Caixa,
         Credito,
      }

      /// <summary>
      /// Texto is the text reported when the setting fails, Confere tests the current object and
      /// Aplicar writes the expected value; both delegates capture the object given to _Esperados.
      /// </summary>
      private class Campo_Esperado
      {
         public string Texto;
         public Func<bool>      Confere;
         public Action          Aplicar;
      }

      /// <summary>
      /// Stays null until Novo or Carregar succeeds; Validar and Gravar refuse to work while it is
      /// null.
      /// </summary>
      public clsTipo_Movimento_Financeiro Tipo { get; private set; } = null;
      /// <summary>
      /// Gravar inserts when this is true and updates otherwise.
      /// </summary>
      public bool Inclusao { get; private set; } = false;
      /// <summary>
      /// True only after Gravar has committed and the insert or update reported success.
      /// </summary>
      public bool Gravou { get; private set; } = false;

      public Tipo_Movimento_Financeiro(clsSessao objSessao) : base(objSessao) { }

      public Tipo_Movimento_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

      public Tipo_Movimento_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      /// <summary>
      /// No connection check is made here; the object is built on myConexao as it stands, and
      /// Gravar rejects a connection that is not open.
      /// </summary>
      public void Novo()
      {
         Tipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);

         Inclusao = true;
         Gravou = false;
      }

      public Exception Carregar(string sID)
      {
         try
         {
            if(myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para carregar o tipo de movimento.");

            clsTipo_Movimento_Financeiro objTipo = new clsTipo_Movimento_Financeiro(mySessao, myConexao);

            objTipo.ID = sID;

            // The current Tipo, Inclusao and Gravou are left untouched on this failure, because
            // they are replaced only after the load succeeds.
            if(!objTipo.Carregar()) return new MensagemInformativa_Exception("O tipo de movimento não foi localizado. Pode ter sido alterado por outro usuário. Atualize a lista e abra de novo.");

            Tipo     = objTipo;
            Inclusao = false;
            Gravou   = false;

            return null;
         }
         catch(Exception e)
         {
            // Exceptions are returned, not thrown, so callers must inspect the return value.
            return e;
         }
      }

      public static string Descrever_Especial(eEspecial Especial)
      {
         switch (Especial)
         {
            case eEspecial.Emissao:             return "Emissão de título";
            case eEspecial.Renegociacao:        return "Baixa de renegociação";
            case eEspecial.Devolucao_Cheque:    return "Estorno em devolução de cheque";
            case eEspecial.Liberacao_Comissao:  return "Liberação de comissão";
            case eEspecial.Desconto_Financeiro: return "Desconto financeiro";
            case eEspecial.Estorno_Fluxo_Caixa: return "Estorno no fluxo de caixa";
            case eEspecial.Credito:             return "Concessão de crédito";
         }

         // Nenhum, and any value not listed above, fall through to this text.
         return "Nenhum";
      }

      /// <summary>
      /// The list follows the enum order and can hold several entries; Pegar_Especial takes the
      /// first, while Divergencias reports a count above one.
      /// </summary>
      public static List<eEspecial> Especiais_Marcados(clsTipo_Movimento_Financeiro objTipo)
      {
         List<eEspecial> listEspeciais = new List<eEspecial>();

         if(objTipo.Movimento_Emissao)             listEspeciais.Add(eEspecial.Emissao);
         if(objTipo.Movimento_Renegociacao)        listEspeciais.Add(eEspecial.Renegociacao);
         if(objTipo.Movimento_Devolucao_Cheque)    listEspeciais.Add(eEspecial.Devolucao_Cheque);
         if(objTipo.Movimento_Liberacao_Comissao)  listEspeciais.Add(eEspecial.Liberacao_Comissao);
         if(objTipo.Movimento_Desconto_Financeiro) listEspeciais.Add(eEspecial.Desconto_Financeiro);
         if(objTipo.Movimento_Estorno_Fluxo_Caixa) listEspeciais.Add(eEspecial.Estorno_Fluxo_Caixa);
         if(objTipo.Movimento_Credito)             listEspeciais.Add(eEspecial.Credito);

         return listEspeciais;
      }

      public static eEspecial Pegar_Especial(clsTipo_Movimento_Financeiro objTipo)
      {
         List<eEspecial> listEspeciais = Especiais_Marcados(objTipo);

         // With more than one marker set, the earliest in enum order wins; for example,
         // Renegociacao together with Credito gives Renegociacao.
         return listEspeciais.Count == 0 ? eEspecial.Nenhum : listEspeciais[0];
      }

      public static void Aplicar_Especial(clsTipo_Movimento_Financeiro objTipo, eEspecial Especial)
      {
         // Read before the markers are overwritten, because once Especial is Nenhum the property
         // has already been set to false.
         bool bLiberacao_Comissao_Anterior = objTipo.Movimento_Liberacao_Comissao;

         objTipo.Movimento_Emissao             = Especial == eEspecial.Emissao;
         objTipo.Movimento_Renegociacao        = Especial == eEspecial.Renegociacao;
         objTipo.Movimento_Devolucao_Cheque    = Especial == eEspecial.Devolucao_Cheque;
         objTipo.Movimento_Liberacao_Comissao  = Especial == eEspecial.Liberacao_Comissao;
         objTipo.Movimento_Desconto_Financeiro = Especial == eEspecial.Desconto_Financeiro;
         objTipo.Movimento_Estorno_Fluxo_Caixa = Especial == eEspecial.Estorno_Fluxo_Caixa;
         objTipo.Movimento_Credito             = Especial == eEspecial.Credito;

         // Clearing the special resets the commission only when the type had been a commission
         // release; every other field keeps its current value.
         if(Especial == eEspecial.Nenhum)
         {
            if(bLiberacao_Comissao_Anterior) objTipo.Comissao = clsTipo_Movimento_Financeiro.eComissao.Anular;
         }
         else
         {
            // Writes every expected setting for this special, in the order _Esperados lists them.
            foreach(Campo_Esperado objCampo in _Esperados(objTipo, Especial)) objCampo.Aplicar();

            // An existing name is kept, so only a blank description gets the default text.
            if(Especial == eEspecial.Estorno_Fluxo_Caixa && string.IsNullOrWhiteSpace(objTipo.Nome)) objTipo.Nome = cntDescricao_Estorno_Fluxo_Caixa;
         }
      }

      /// <summary>
      /// Only builds the rule list and changes nothing itself. For example, Emissao yields Valor
      /// Nominal and Valor Líquido in Soma, Acréscimo and Abatimento in Neutro, quitação and
      /// estorno unmarked, no bank movement, no juros, multa or desconto, and no commission, with
      /// Imprime_Espelho left free.
      /// </summary>
      private static List<Campo_Esperado> _Esperados(clsTipo_Movimento_Financeiro objTipo, eEspecial Especial)
      {
         List<Campo_Esperado> listCampos = new List<Campo_Esperado>();

         Action<string, Func<bool>, Action> Adicionar = (sTexto, Confere, Aplicar) => listCampos.Add(new Campo_Esperado { Texto = sTexto, Confere = Confere, Aplicar = Aplicar });

         // Texto comes from string.Format with the enum value, which prints its member name, for
         // example "Valor Líquido em f_Soma".
         Action<string, Func<clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag>, Action<clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag>, clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag>
            Adicionar_Valor = (sNome, Ler, Gravar, Valor) => Adicionar(string.Format("{0} em {1}", sNome, Valor), () => Ler() == Valor, () => Gravar(Valor));

         // All four flags start as Neutro and the switch raises only those a special needs;
         // Liberacao_Comissao and Estorno_Fluxo_Caixa keep all four Neutro.
         clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag flagValor_Emissao  = Neutro, flagValor_Liquido = Neutro, flagValor_Acrescimo = Neutro, flagValor_Desconto = Neutro;

         switch (Especial)
         {
            case eEspecial.Emissao:
               flagValor_Emissao  = Soma;
               flagValor_Liquido  = Soma;
               break;
            case eEspecial.Renegociacao:
               flagValor_Liquido  = Subtrai;
               break;
            case eEspecial.Devolucao_Cheque:
               flagValor_Liquido  = Soma;
               break;
            case eEspecial.Desconto_Financeiro:
               flagValor_Desconto = Soma;
               break;
            case eEspecial.Credito:
               // Credito takes its direction from the object's current Movimento_Estorno: an
               // estorno of credit subtracts and a plain credit adds. No estorno rule is added for
               // Credito, so the user's choice of estorno is kept and decides the sign.
               flagValor_Liquido  = objTipo.Movimento_Estorno ? Subtrai : Soma;
               break;
         }

         Adicionar_Valor("Valor Nominal",  () => objTipo.Flag_Valor_Emissao,  v => objTipo.Flag_Valor_Emissao  = v, flagValor_Emissao);
         Adicionar_Valor("Valor Líquido",  () => objTipo.Flag_Valor_Liquido,  v => objTipo.Flag_Valor_Liquido  = v, flagValor_Liquido);
         Adicionar_Valor("Acréscimo",      () => objTipo.Flag_Valor_Acrescimo, v => objTipo.Flag_Valor_Acrescimo = v, flagValor_Acrescimo);
         Adicionar_Valor("Abatimento",     () => objTipo.Flag_Valor_Desconto, v => objTipo.Flag_Valor_Desconto = v, flagValor_Desconto);

         // Only Estorno_Fluxo_Caixa expects quitação and estorno to be marked; every other special
         // expects both to be cleared, except that Credito leaves estorno free.
         bool bQuitacao_Estorno = Especial == eEspecial.Estorno_Fluxo_Caixa;

         Adicionar(bQuitacao_Estorno ? "quitação do título marcada" : "quitação do título desmarcada", () => objTipo.Movimento_Quitacao == bQuitacao_Estorno, () => objTipo.Movimento_Quitacao = bQuitacao_Estorno);
         if(!(Especial == eEspecial.Credito))
             Adicionar(bQuitacao_Estorno ? "estorno de quitação marcado" : "estorno de quitação desmarcado", () => objTipo.Movimento_Estorno == bQuitacao_Estorno, () => objTipo.Movimento_Estorno = bQuitacao_Estorno);
         Adicionar("sem movimentação bancária", () => !objTipo.Movimento_Gera_Banco, () => objTipo.Movimento_Gera_Banco = false);
         Adicionar("sem juros, multa ou desconto", () => !objTipo.Movimento_Juros && !objTipo.Movimento_Multa && !objTipo.Movimento_Desconto, () => { objTipo.Movimento_Juros = false; objTipo.Movimento_Multa = false; objTipo.Movimento_Desconto = false; });
         // Emissao is the only special that leaves the duplicate mirror printing free.
         if(!(Especial == eEspecial.Emissao))
            Adicionar("sem espelho da duplicata", () => !objTipo.Imprime_Espelho, () => objTipo.Imprime_Espelho = false);

         // Liberacao_Comissao requires Creditar, Credito leaves the commission free, and every
         // other special requires Anular.
         if(Especial == eEspecial.Liberacao_Comissao)
            Adicionar("comissão de crédito", () => objTipo.Comissao == clsTipo_Movimento_Financeiro.eComissao.Creditar, () => objTipo.Comissao = clsTipo_Movimento_Financeiro.eComissao.Creditar);
         else if(!(Especial == eEspecial.Credito))
            Adicionar("sem comissão", () => objTipo.Comissao == clsTipo_Movimento_Financeiro.eComissao.Anular, () => objTipo.Comissao = clsTipo_Movimento_Financeiro.eComissao.Anular);

         return listCampos;
      }

      /// <summary>
      /// Returns messages for display; an empty list means the type is consistent. The branch
      /// depends on how many special markers are set: several, exactly one, or none.
      /// </summary>
      public static List<string> Divergencias(clsTipo_Movimento_Financeiro objTipo)
      {
         List<string> divergencias = new List<string>();

         List<eEspecial> marcados = Especiais_Marcados(objTipo);

         // For example, with Emissao and Credito both marked, only this single message is returned
         // and no other rule is checked.
         if (marcados.Count > 1)
         {
            divergencias.Add("Só um movimento especial pode ser marcado, e estão marcados " + string.Join(" e ", marcados.Select(e => Descrever_Especial(e))) + ". Deixe marcado só o que vale para este código.");

            return divergencias;
         }
         else if (marcados.Count == 1)
         {
            // Keeps the texts of only the expected settings whose check currently fails.
            List<string> esperados = _Esperados(objTipo, marcados[0]).Where(c => !c.Confere()).Select(c => c.Texto).ToList();

            if (esperados.Count > 0)
            {
               // The credit-reversal wording adds a reason only when the liquid flag is not yet
               // Subtrai.
               if(marcados[0] == eEspecial.Credito && objTipo.Movimento_Estorno)
                   divergencias.Add("O estorno de concessão de crédito precisa estar com " + string.Join(", ", esperados) + (objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Subtrai ? ", para tirar do título o crédito que foi concedido" : string.Empty) + ". Use o botão para aplicar a configuração do movimento especial.");
               else
                   divergencias.Add("O movimento de " + Descrever_Especial(marcados[0]).ToLower() + " precisa estar com " + string.Join(", ", esperados) + ". Aplique de novo a configuração do movimento especial.");
            }

            return divergencias;
         }
         else
         {
            // With no special marker, general rules apply: an estorno must also be a quitação and
            // must add to the liquid value.
            if (objTipo.Movimento_Estorno && (!objTipo.Movimento_Quitacao || objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Soma)) divergencias.Add("O estorno de quitação precisa ser também de quitação e somar ao valor líquido, para devolver ao título o que a baixa tirou. Marque a quitação e escolha Soma no valor líquido.");
            // A quitação without estorno must not add to the liquid value; Neutro is allowed here
            // and is handled by Aviso_Gravacao instead.
            if (objTipo.Movimento_Quitacao && !objTipo.Movimento_Estorno && objTipo.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Soma) divergencias.Add("A quitação não pode somar ao valor líquido, porque a baixa aumentaria o que falta pagar. Escolha Subtrai no valor líquido, ou Neutro para baixar no caixa mantendo o título aberto.");

            // Counts the marked items among juros, multa and desconto; for example, juros plus
            // multa gives 2. The else-if chain that follows reports at most one of its three
            // messages.
            int iCont_Outro = (objTipo.Movimento_Juros ? 1 : 0) + (objTipo.Movimento_Multa ? 1 : 0) + (objTipo.Movimento_Desconto ? 1 : 0);

            if (iCont_Outro > 1) divergencias.Add("Juros, multa e desconto são classificações diferentes na contabilidade. Marque só uma delas.");
            else if ((objTipo.Movimento_Juros || objTipo.Movimento_Multa) && objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Soma) divergencias.Add("O movimento de " + (objTipo.Movimento_Juros ? "juros" : "multa") + " precisa somar ao valor líquido. Escolha Soma no valor líquido.");
            else if (objTipo.Movimento_Desconto && objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Subtrai) divergencias.Add("O movimento de desconto precisa subtrair do valor líquido. Escolha Subtrai no valor líquido.");

            return divergencias;
         }
      }

      /// <summary>
      /// An empty string means no warning. The only case warned about is a non-special quitação
      /// without estorno whose liquid flag is Neutro, which Divergencias allows; the text is a
      /// question for the user to confirm.
      /// </summary>
      public string Aviso_Gravacao()
      {
         if (Tipo == null || Pegar_Especial(Tipo) != eEspecial.Nenhum) return string.Empty;

         if (Tipo.Movimento_Quitacao && !Tipo.Movimento_Estorno && Tipo.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.f_Neutro) return "Este movimento é de quitação mas não mexe no valor líquido. A baixa com ele não diminui o que falta pagar, e o título continua aberto. Confirma assim?";

         return string.Empty;
      }

      /// <summary>
      /// Checks run in order (missing Tipo, blank name, negative default, divergences) and the
      /// first failure is returned; multiple divergences are joined with a blank line between them.
      /// </summary>
      public Exception Validar()
      {
         try
         {
            if(Tipo == null) return new MensagemInformativa_Exception("Não há tipo de movimento em edição.");

            if(string.IsNullOrWhiteSpace(Tipo.Nome)) return new MensagemInformativa_Exception("Informe a descrição.");

            if(Tipo.Valor_Default < 0) return new MensagemInformativa_Exception("O valor default não pode ser negativo. Informe zero ou um valor positivo.");

            List<string> listTexto_Divergencias = Divergencias(Tipo);

            if(listTexto_Divergencias.Count > 0) return new MensagemInformativa_Exception(string.Join(Environment.NewLine + Environment.NewLine, listTexto_Divergencias));

            return null;
         }
         catch(Exception e)
         {
            return e;
         }
      }

      public Exception Gravar(string sFonte)
      {
         try
         {
            // Reset first, so a failed attempt never leaves the true value from an earlier save.
            Gravou = false;

            if(myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para gravar o tipo de movimento.");

            Exception myExcecao = Validar();

            if(myExcecao != null) return myExcecao;

            // Binds the object to this connection before the insert or update runs.
            Tipo.Conexao = myConexao;

            clsCALTARIX_Evento_Params_Simples objParams = new clsCALTARIX_Evento_Params_Simples(sFonte, "");

            // Tracks whether a rollback is needed; it is cleared right after the commit, so a
            // failure after that point does not try to roll back.
            bool bTransacao_Aberta = false;

            try
            {
               myConexao.Transacao_Begin(); bTransacao_Aberta = true;

               bool bOk;

               if(Inclusao)
               {
                  // The result of Inserir is not used, so an insert that does not throw counts as
                  // a success.
                  Tipo.Inserir(objParams);

                  bOk = true;
               }
               else
               {
                  // A false result from Atualizar is still committed but leaves Gravou false.
                  bOk = Tipo.Atualizar(objParams);
               }

               myConexao.Transacao_Commit(false); bTransacao_Aberta = false;

               // After the first successful insert, later calls to Gravar update the same record
               // instead of inserting again.
               Inclusao = false;
               Gravou   = bOk;
            }
            catch
            {
               // The rethrown exception reaches the outer catch and is returned to the caller.
               if(bTransacao_Aberta) myConexao.Transacao_Rollback();

               throw;
            }

            return null;
         }
         catch(Exception e)
         {
            return e;
         }
      }
   }
}
