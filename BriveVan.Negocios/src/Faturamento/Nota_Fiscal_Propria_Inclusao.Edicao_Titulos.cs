/*
 * Maintains an editable fiscal note in memory (header, lookup context, numbered items and a
 * billing plan) and turns the billing installments into receivable titles. Public editing methods
 * check their input, replace the matching state, and then call _Invalidar_Calculo so later totals
 * are computed again. Most methods report failures by returning an Exception, or null on success,
 * rather than throwing. Novo must run first: it loads the filial context and resets every piece of
 * shared state. The duplicate-grid interface methods read and change myCobranca. _Preparar_Titulos
 * checks installments before saving, and _Gravar_Titulos then writes them against the saved note
 * key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento
{
   public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, Vendas.IVenda_Duplicatas_Edicao
   {
      /// <summary>
      /// Natureza de operação text for the note; it starts empty.
      /// </summary>
      private string myNatureza_Operacao = string.Empty;
      /// <summary>
      /// Divergências collected for the note; the list itself is never replaced, so holders of a
      /// reference always see the current entries.
      /// </summary>
      private readonly List<Divergencia> myDivergencias = new List<Divergencia>();
      /// <summary>
      /// Billing plan: mode, condition, installments, warnings and receipt. The grid, validation
      /// and title methods below all read it.
      /// </summary>
      private Cobranca_Nota myCobranca = new Cobranca_Nota();
      /// <summary>
      /// Name given to a personalized (manual) condition; it is shown in the grid only when the
      /// billing mode is Manual.
      /// </summary>
      private string myNome_Personalizada = string.Empty;
      /// <summary>
      /// Current header. Alterar_Cabecalho replaces it as a whole after its checks, and Novo
      /// replaces it with a fresh one.
      /// </summary>
      private Cabecalho_Nota myCabecalho = new Cabecalho_Nota();
      /// <summary>
      /// Lookup results loaded for the current header by _Carregar_Contexto; it must be reloaded
      /// whenever filial, movement, recipient or warehouses change.
      /// </summary>
      private Contexto_Nota myContexto = new Contexto_Nota();
      /// <summary>
      /// Items in order, with Sequencia kept as 1..Count by Adicionar_Item and Remover_Item.
      /// </summary>
      private readonly List<Item_Nota> myItens = new List<Item_Nota>();

      public Acerto_Devolucao_Nota Acerto_Devolucao { get; private set; } = new Acerto_Devolucao_Nota();
      public Ordem_Servico_Gravacao_Nota Ordem_Servico_Gravacao { get; private set; } = new Ordem_Servico_Gravacao_Nota();
      public string Observacao_Acerto_Devolucao { get; set; } = string.Empty;

      public List<Referencia> Referencias { get; } = new List<Referencia>();

      public List<Acesso_XML> Acessos_XML { get; } = new List<Acesso_XML>();

      public string Devolucao_Venda_Cliente { get; set; } = string.Empty;

      public Nota_Fiscal_Propria_Inclusao(clsSessao objSessao) : base(objSessao) { }
      public Nota_Fiscal_Propria_Inclusao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
      public Nota_Fiscal_Propria_Inclusao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

      /// <summary>
      /// Returns the result of Copiar rather than the field, so header changes are meant to go
      /// through Alterar_Cabecalho, which reloads context and invalidates the calculation.
      /// </summary>
      public Cabecalho_Nota Cabecalho => myCabecalho.Copiar();

      public Contexto_Nota Contexto => myContexto;

      public IReadOnlyList<Item_Nota> Itens => myItens;

      public clsNota_Fiscal_Propria Dados => myDados;

      public int? Devolucao_Venda_ID { get; set; }

      /// <summary>
      /// Falls back to 0.00 while no totals have been computed.
      /// </summary>
      public decimal Valor_Sugerido_Devolucao => myTotais != null ? myTotais.Total : 0.00m;

      /// <summary>
      /// Starts a new note for a filial; returns an informative exception when the filial does not
      /// exist, and leaves all current state untouched in that case.
      /// </summary>
      public Exception Novo(string sFilial)
      {
         try
         {
            var objCabecalho = new Cabecalho_Nota { Filial = (sFilial ?? string.Empty).Trim() };
            // The context is loaded first with no almoxarifado, only to learn whether the filial
            // exists and which warehouse is its default.
            var objContexto = _Carregar_Contexto(objCabecalho);

            if (!objContexto.Filial_Existe)
               return new MensagemInformativa_Exception($"A filial {objCabecalho.Filial} não foi encontrada.");

            // With a default warehouse, the context is loaded a second time so that
            // warehouse-dependent lookups match the header that will be stored.
            if (objContexto.Almoxarifado_Padrao != string.Empty)
            {
               objCabecalho.Almoxarifado = objContexto.Almoxarifado_Padrao;
               objContexto = _Carregar_Contexto(objCabecalho);
            }

            // State is replaced only after the filial check has passed; every collection and
            // sub-object is reset so that nothing from a previous note carries over.
            myCabecalho = objCabecalho;
            myContexto = objContexto;
            myItens.Clear();
            myDados = _Novos_Dados();
            Referencias.Clear();
            Acessos_XML.Clear();
            Acerto_Devolucao = new Acerto_Devolucao_Nota();
            Devolucao_Venda_ID = null;
            Observacao_Acerto_Devolucao = string.Empty;
            Ordem_Servico_Gravacao = new Ordem_Servico_Gravacao_Nota();
            _Nova_Cobranca();
            _Invalidar_Calculo();
            return null;
         }
         catch (Exception excecao)
         {
            return excecao;
         }
      }

      /// <summary>
      /// Applies a caller's edit to a copy of the header, finds out which key fields changed, and
      /// reloads the context and derived defaults only for those changes. A null action is a no-op
      /// that returns success.
      /// </summary>
      public Exception Alterar_Cabecalho(Action<Cabecalho_Nota> alteracao)
      {
         try
         {
            if (alteracao == null)
               return null;

            var objCabecalho = myCabecalho.Copiar();

            alteracao(objCabecalho);

            // Key fields are trimmed before comparison, so an edit that only adds spaces is not
            // treated as a change.
            objCabecalho.Filial = (objCabecalho.Filial ?? string.Empty).Trim();
            objCabecalho.Tipo_Movimento = (objCabecalho.Tipo_Movimento ?? string.Empty).Trim();
            objCabecalho.Destinatario = (objCabecalho.Destinatario ?? string.Empty).Trim();

            var bDestinatario = objCabecalho.Destinatario != myCabecalho.Destinatario ||
                                objCabecalho.Destinatario_Tipo != myCabecalho.Destinatario_Tipo;
            var bFilial = objCabecalho.Filial != myCabecalho.Filial;
            var bMovimento = objCabecalho.Tipo_Movimento != myCabecalho.Tipo_Movimento;

            objCabecalho.Almoxarifado = (objCabecalho.Almoxarifado ?? string.Empty).Trim();
            objCabecalho.Almoxarifado_Remessa = (objCabecalho.Almoxarifado_Remessa ?? string.Empty).Trim();

            // The old warehouse values are trimmed too, because the stored header may hold them
            // with null or padding.
            var bAlmoxarifado = objCabecalho.Almoxarifado != (myCabecalho.Almoxarifado ?? string.Empty).Trim() ||
                                objCabecalho.Almoxarifado_Remessa != (myCabecalho.Almoxarifado_Remessa ?? string.Empty).Trim();

            var objContexto = myContexto;

            if (bDestinatario || bFilial || bMovimento || bAlmoxarifado)
            {
               objContexto = _Carregar_Contexto(objCabecalho);

               // The header and context are reassigned only at the end, so returning here leaves
               // both fields as they were.
               if (!objContexto.Filial_Existe)
                  return new MensagemInformativa_Exception($"A filial {objCabecalho.Filial} não foi encontrada.");

               // Warehouse precedence: the value the caller typed stays unless the filial changed
               // and it has a default; a suggested warehouse then overrides both when the movement
               // or filial changed.
               var sAlmoxarifado = objCabecalho.Almoxarifado;

               if (bFilial && objContexto.Almoxarifado_Padrao != string.Empty)
               {
                  sAlmoxarifado = objContexto.Almoxarifado_Padrao;
               }

               if (bMovimento || bFilial)
               {
                  if (objContexto.Almoxarifado_Sugerido != string.Empty)
                     sAlmoxarifado = objContexto.Almoxarifado_Sugerido;
               }

               var sRemessa = objCabecalho.Almoxarifado_Remessa;

               // When the movement or filial changed, the remessa warehouse is taken from the
               // context only if that movement controls remessas; otherwise it is cleared.
               if (bMovimento || bFilial)
               {
                  sRemessa = objContexto.Movimento_Controla_Remessas
                     ? objContexto.Almoxarifado_Remessa_Sugerido
                     : string.Empty;
               }

               // The context is reloaded a second time only if the chosen warehouses differ from
               // what it was loaded with, to avoid a needless query.
               if (sAlmoxarifado != objCabecalho.Almoxarifado ||
                   sRemessa != objCabecalho.Almoxarifado_Remessa)
               {
                  objCabecalho.Almoxarifado = sAlmoxarifado;
                  objCabecalho.Almoxarifado_Remessa = sRemessa;
                  objContexto = _Carregar_Contexto(objCabecalho);
               }
            }

            // Recipient-derived fields are refreshed only when the recipient or its type changed,
            // so manual header edits survive other changes.
            if (bDestinatario)
            {
               objCabecalho.UF_Destino = objContexto.Destinatario_UF;
               objCabecalho.Pais_Destino = objContexto.Destinatario_Pais;
               // Consumidor_Final and Retem_ISSQN are set only when the recipient's first document
               // has exactly 11 digits after non-digits are removed, and the recipient flag is
               // also set. A 14-digit document always yields false.
               objCabecalho.Consumidor_Final =
                  objContexto.Destinatario_Documento_1.CALTARIX_Pegar_Numeros().Length == 11 && objContexto.Destinatario_Consumidor_Final;
               objCabecalho.Simples_Nacional = objContexto.Destinatario_Simples_Nacional;
               objCabecalho.Retem_ISSQN =
                  objContexto.Destinatario_Documento_1.CALTARIX_Pegar_Numeros().Length == 11 && objContexto.Destinatario_Retem_ISSQN;
               objCabecalho.SUFRAMA = objContexto.Destinatario_SUFRAMA;
            }

            myCabecalho = objCabecalho;
            myContexto = objContexto;

            // These steps read myCabecalho and myContexto, so they must run after both fields are
            // reassigned above.
            if (bDestinatario)
               _Preencher_Destinatario();

            if (bDestinatario || bMovimento)
               _Preparar_Acerto_Devolucao();

            // Vendedores are filled again on every header edit, not only when the recipient
            // changes.
            _Preencher_Vendedores();

            _Invalidar_Calculo();
            return null;
         }
         catch (Exception excecao)
         {
            return excecao;
         }
      }

      /// <summary>
      /// Appends an item numbered Count + 1; the product is trimmed but quantity and price are
      /// stored as given. The method has no try block, so it does not convert failures into a
      /// return value.
      /// </summary>
      public Item_Nota Adicionar_Item(string sProduto, decimal dQuantidade, decimal dUnitario)
      {
         var objItem = new Item_Nota
         {
            Sequencia = myItens.Count + 1,
            Produto = (sProduto ?? string.Empty).Trim(),
            Quantidade = dQuantidade,
            Unitario = dUnitario
         };
         myItens.Add(objItem);
         _Invalidar_Calculo();
         return objItem;
      }

      public Exception Alterar_Item(int iSequencia, Action<Item_Nota> alteracao)
      {
         // Items are found by Sequencia, not by list index.
         var objItem = myItens.FirstOrDefault(i => i.Sequencia == iSequencia);

         if (objItem == null)
            return new MensagemInformativa_Exception($"O item {iSequencia} não está na nota.");

         // A null action still counts as success and still invalidates the calculation.
         if (alteracao != null)
         {
            alteracao(objItem);
            objItem.Produto = (objItem.Produto ?? string.Empty).Trim();
         }

         _Invalidar_Calculo();
         return null;
      }

      /// <summary>
      /// Removes an item and renumbers the rest from 1, so sequences stay contiguous. For example,
      /// removing item 2 of 1,2,3 leaves 1,2, and the next Adicionar_Item gets 3.
      /// </summary>
      public Exception Remover_Item(int iSequencia)
      {
         var objItem = myItens.FirstOrDefault(i => i.Sequencia == iSequencia);

         if (objItem == null)
            return new MensagemInformativa_Exception($"O item {iSequencia} não está na nota.");

         myItens.Remove(objItem);

         for (var iIndex = 0; iIndex < myItens.Count; iIndex++)
            myItens[iIndex].Sequencia = iIndex + 1;

         _Invalidar_Calculo();
         return null;
      }

      /// <summary>
      /// Builds the default document data for a new note: issued today, with fixed initial codes
      /// for emission type, purpose and freight type.
      /// </summary>
      private clsNota_Fiscal_Propria _Novos_Dados()
      {
         return new clsNota_Fiscal_Propria(mySessao, myConexao)
         {
            Data_Emissao = DateTime.Today,
            NFe_Gravado = { Tipo_Emissao = "1", Finalidade = "1" },
            Transporte_Gravado = { Tipo_Frete = "D" }
         };
      }

      #region Cobrança

      /// <summary>
      /// Adds blocking problems and non-blocking alerts about billing; it does nothing when billing
      /// does not apply or no calculation exists yet.
      /// </summary>
      private void _Validar_Cobranca(List<string> lstProblemas, List<string> lstAlertas)
      {
         if (!Cobranca_Aplicavel || myCalculo == null)
            return;

         var cultura = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");

         // With no installments, a positive duplicate base only produces an alert, and the
         // remaining checks are skipped.
         if (myCobranca.Parcelas.Count == 0)
         {
            if (Base_Duplicatas > 0.00m)
               lstAlertas.Add("O tipo de movimento gera duplicatas, mas nenhuma foi definida.");

            return;
         }

         var dBase = Base_Duplicatas;
         var dSoma = myCobranca.Parcelas.Sum(p => p.Valor);

         // Half-cent tolerance: with a base of 100.00, a sum of 99.99 differs by 0.01 and is
         // reported, while a sum of 100.004 differs by 0.004 and passes.
         if (Math.Abs(dSoma - dBase) >= 0.005m)
            lstProblemas.Add($"As parcelas somam {dSoma.ToString("N2", cultura)} e a cobrança da nota é de {dBase.ToString("N2", cultura)}.");

         foreach (var objParcela in myCobranca.Parcelas)
         {
            if (objParcela.Valor <= 0.00m)
               lstProblemas.Add($"A parcela {objParcela.Sequencia} está sem valor.");

            if (objParcela.Vencimento.Date < myCabecalho.Emissao.Date)
               lstProblemas.Add($"A parcela {objParcela.Sequencia} vence antes da emissão.");

            // An empty payment type is accepted. Otherwise the ID must match one of
            // Tipos_Pagamento_Cobranca, ignoring case, and the message depends on whether the
            // types are restricted for the client.
            var bTipo = objParcela.Tipo_Pagamento == string.Empty ||
                       Tipos_Pagamento_Cobranca.Any(t => string.Equals(t.ID, objParcela.Tipo_Pagamento, StringComparison.OrdinalIgnoreCase));

            if (!bTipo)
            {
               lstProblemas.Add(myTipos_Restritos
                  ? $"O tipo de pagamento {objParcela.Tipo_Pagamento} da parcela {objParcela.Sequencia} não está liberado para o cliente."
                  : $"O tipo de pagamento {objParcela.Tipo_Pagamento} da parcela {objParcela.Sequencia} não existe ou está inativo.");
            }
         }

         // The financial emission code parameter is also read in _Configuracao_Titulos; if it is
         // missing here, the titles would be configured with an empty movement.
         var objParametro_Codfin = clsParametro.Pegar(myConexao, cntSELLER_CODFIN_EMISSAO, string.Empty);
         var sParametro_Codfin = (objParametro_Codfin.Valor ?? string.Empty).ToString().Trim();

         if (sParametro_Codfin == string.Empty)
            lstProblemas.Add($"Falta o parâmetro {cntSELLER_CODFIN_EMISSAO} (código financeiro de emissão das duplicatas).");

         var sPlano = (myCobranca.Plano_Contas ?? string.Empty).Trim();

         if (sPlano == string.Empty)
         {
            lstProblemas.Add("Informe o plano de contas de ingresso das duplicatas.");
         }
         else
         {
            // The third table of the billing context query must return a row with Plano_Existe,
            // Plano_Inativo and Plano_Ingresso. The checks are chained so that only the first
            // failing condition is reported.
            var dtSituacao = _Cobranca_Contexto(myCliente_Cobranca ?? string.Empty, sPlano).Tables[2].Rows[0];
            var bExiste = Convert.ToInt32(dtSituacao["Plano_Existe"]) != 0;
            var bInativo = Convert.ToBoolean(dtSituacao["Plano_Inativo"]);
            var iIngresso = Convert.ToInt32(dtSituacao["Plano_Ingresso"]);

            if (!bExiste)
               lstProblemas.Add($"O plano de contas {sPlano} das duplicatas não foi encontrado.");
            else if (bInativo)
               lstProblemas.Add($"O plano de contas {sPlano} das duplicatas está inativo.");
            else if (iIngresso == 0)
               lstProblemas.Add($"O plano de contas {sPlano} das duplicatas precisa ser de ingresso.");
         }

         // Warnings collected while the installments were built are passed on as alerts.
         lstAlertas.AddRange(myCobranca.Avisos);
      }

      /// <summary>
      /// Builds the title configuration from the current header, billing plan and emission
      /// parameter, loads it into the given Titulos_Nota, and returns it for reuse in Preparar and
      /// Gravar.
      /// </summary>
      private Titulos_Nota.Configuracao _Configuracao_Titulos(Titulos_Nota objTitulos)
      {
         var objParametro_Codfin = clsParametro.Pegar(myConexao, cntSELLER_CODFIN_EMISSAO, string.Empty);

         var objConfiguracao = new Titulos_Nota.Configuracao
         {
            Filial = myCabecalho.Filial,
            Cliente = (myCabecalho.Destinatario ?? string.Empty).Trim(),
            Serie = (myCabecalho.Serie ?? string.Empty).Trim(),
            Movimento_Emissao_ID = (objParametro_Codfin.Valor ?? string.Empty).ToString().Trim(),
            Plano_Padrao_ID = (myCobranca.Plano_Contas ?? string.Empty).Trim(),
            Data_Base = myCabecalho.Emissao.Date
         };

         objTitulos.Carregar_Configuracao(objConfiguracao);

         return objConfiguracao;
      }

      /// <summary>
      /// Maps billing installments to title installments one to one, keeping their order and
      /// dropping the time part of the due date.
      /// </summary>
      private List<Titulos_Nota.Parcela> _Parcelas_Titulos()
      {
         return myCobranca.Parcelas
                      .Select(objParcela => new Titulos_Nota.Parcela
                      {
                         Dias = objParcela.Dias,
                         Vencimento = objParcela.Vencimento.Date,
                         Valor = objParcela.Valor,
                         Tipo_Pagamento_ID = objParcela.Tipo_Pagamento
                      })
                      .ToList();
      }

      /// <summary>
      /// Runs before saving: it returns null when there is nothing to bill, adds preparation
      /// warnings to the caller's list, and throws if the receipt data is rejected. The tuple
      /// carries the same objects to _Gravar_Titulos.
      /// </summary>
      private Tuple<Titulos_Nota, Titulos_Nota.Configuracao, List<Titulos_Nota.Parcela>>
         _Preparar_Titulos(List<string> avisos)
      {
         if (!Cobranca_Aplicavel || myCobranca.Parcelas.Count == 0)
            return null;

         var objTitulos = new Titulos_Nota(mySessao, myConexao);
         var objConfiguracao = _Configuracao_Titulos(objTitulos);
         var lstParcelas = _Parcelas_Titulos();

         avisos.AddRange(objTitulos.Preparar(objConfiguracao, lstParcelas));

         var objErro_Recebimento = objTitulos.Validar_Recebimento(objConfiguracao, lstParcelas, myCobranca.Recebimento);

         if (objErro_Recebimento != null)
            throw objErro_Recebimento;

         return Tuple.Create(objTitulos, objConfiguracao, lstParcelas);
      }

      /// <summary>
      /// Writes the prepared titles for the saved note; it needs objResultado.Nota_Pkey to be set
      /// already, and a null preparation is skipped.
      /// </summary>
      private void _Gravar_Titulos(Resultado_Gravacao objResultado, Tuple<Titulos_Nota, Titulos_Nota.Configuracao, List<Titulos_Nota.Parcela>> preparado)
      {
         if (preparado == null)
            return;

         var objResultado_Titulos = preparado.Item1.Gravar(preparado.Item2, objResultado.Nota_Pkey, preparado.Item3);

         // The title count reported back adds generated titles and those received through the
         // cashier.
         objResultado.Titulos = objResultado_Titulos.Gerados + objResultado_Titulos.Recebidos_Caixa;
         objResultado.Titulos_Valor = objResultado_Titulos.Valor;
         objResultado.Titulos_Quitados = objResultado_Titulos.Quitados;

         // For Situacao "4", the note number is propagated after the titles are saved, and any
         // failure is thrown so that the caller sees it.
         if (myCabecalho.Situacao == "4")
         {
            var objErro_Numeracao = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria.Propagar_Numero_Nota_Fiscal(myConexao, objResultado.Nota_Pkey);

            if (objErro_Numeracao != null)
               throw objErro_Numeracao;
         }
      }

      /// <summary>
      /// Builds the read-only duplicate grid shown by the sales UI from the current billing plan
      /// and totals, returning an exception instead of throwing.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Grade_Duplicatas(out Vendas.Venda_Grade_Duplicatas grade, ConexaoSqlClient objConexao)
      {
         grade = null;

         try
         {
            var dBase = Base_Duplicatas;

            var objGrade = new Vendas.Venda_Grade_Duplicatas
            {
               Total_Documento = myTotais == null ? 0.00m : myTotais.Total,
               Base_Duplicatas = dBase
            };

            if (myCobranca.Modo == eCobranca_Modo.Manual)
            {
               // In Manual mode the grid shows the personalized name. With no condition and no
               // manual mode, Condicao stays unset.
               objGrade.Personalizada = true;
               objGrade.Nome_Personalizada = myNome_Personalizada;
               objGrade.Condicao = $"Personalizada: {myNome_Personalizada}";
            }
            else if (myCobranca.Condicao != string.Empty)
            {
               objGrade.Condicao_ID = myCobranca.Condicao;

               var objCondicao = new clsCondicao_Pagamento(mySessao, myConexao) { ID = myCobranca.Condicao };

               // When the condition cannot be loaded, only its ID is shown.
               objGrade.Condicao = objCondicao.Carregar()
                  ? myCobranca.Condicao + " - " + objCondicao.Nome.Trim()
                  : myCobranca.Condicao;
            }

            // ToDictionary throws if two payment types share an ID regardless of case; the catch
            // below then returns that error.
            var lstTipos = Tipos_Pagamento_Cobranca.ToDictionary(t => t.ID, t => t.Nome, StringComparer.OrdinalIgnoreCase);

            foreach (var objParcela in myCobranca.Parcelas.OrderBy(x => x.Sequencia))
            {
               // Unknown or empty type IDs are shown as they are stored rather than by name.
               var sTipo = lstTipos.TryGetValue(objParcela.Tipo_Pagamento ?? string.Empty, out var sNome)
                  ? sNome
                  : (objParcela.Tipo_Pagamento ?? string.Empty);

               // Grid rows are renumbered 1..n in Sequencia order. Percentual is the share of the
               // base rounded to 6 places, so 25.00 of a 75.00 base gives 33.333333, and a zero
               // base gives 0.
               objGrade.Parcelas.Add(new Vendas.Venda_Grade_Duplicata
               {
                  Parcela = objGrade.Parcelas.Count + 1,
                  Dias = objParcela.Dias,
                  Contagem = "Corridos",
                  Vencimento = objParcela.Vencimento,
                  Valor = objParcela.Valor,
                  Percentual = dBase == 0.00m ? 0.00m : Math.Round(objParcela.Valor / dBase * 100.00m, 6, MidpointRounding.AwayFromZero),
                  Tipo_Pagamento = sTipo
               });
            }

            objGrade.Soma_Parcelas = objGrade.Parcelas.Sum(p => p.Valor);
            // A positive Diferenca means the installments are below the duplicate base.
            objGrade.Diferenca = objGrade.Base_Duplicatas - objGrade.Soma_Parcelas;

            grade = objGrade;
            return null;
         }
         catch (Exception excecao)
         {
            return excecao;
         }
      }

      /// <summary>
      /// Rebuilds the installments from the current condition. Manual mode or a blank condition
      /// leaves them unchanged and returns empty warnings.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Refazer_Parcelas(out List<string> avisos, ConexaoSqlClient objConexao)
      {
         avisos = new List<string>();

         if (myCobranca.Modo == eCobranca_Modo.Manual || myCobranca.Condicao == string.Empty)
            return null;

         var objErro = Aplicar_Condicao(myCobranca.Condicao);
         avisos = myCobranca.Avisos.ToList();
         return objErro;
      }

      /// <summary>
      /// Selects a payment condition; a blank ID switches to condition mode with no installments,
      /// warnings or receipt, which clears the billing.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Definir_Condicao_Pagamento(string sCondicao_ID, out List<string> avisos, ConexaoSqlClient objConexao)
      {
         avisos = new List<string>();

         var sID = (sCondicao_ID ?? string.Empty).Trim();

         // The personalized name is cleared on every condition selection, including a blank one.
         myNome_Personalizada = string.Empty;

         if (sID == string.Empty)
         {
            myCobranca.Modo = eCobranca_Modo.Condicao;
            myCobranca.Condicao = string.Empty;
            myCobranca.Parcelas.Clear();
            myCobranca.Avisos.Clear();
            myCobranca.Recebimento = null;
            return null;
         }

         var objErro = Aplicar_Condicao(sID);
         avisos = myCobranca.Avisos.ToList();
         return objErro;
      }

      /// <summary>
      /// Switches to manual installments only when not already in Manual mode, so the existing
      /// manual installments are kept.
      /// </summary>
      void Vendas.IVenda_Duplicatas_Edicao.Escolher_Condicao_Personalizada()
      {
         if (myCobranca.Modo == eCobranca_Modo.Manual)
            return;

         Definir_Manualmente();
      }

      void Vendas.IVenda_Duplicatas_Edicao.Definir_Nome_Personalizada(string sNome)
      {
         myNome_Personalizada = (sNome ?? string.Empty).Trim();
      }

      /// <summary>
      /// The balance is 0 until a calculation exists.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Saldo_Parcelas(out decimal dSaldo, ConexaoSqlClient objConexao)
      {
         dSaldo = myCalculo == null ? 0.00m : Cobranca_Pendente;
         return null;
      }

      /// <summary>
      /// Any installment added from the grid forces Manual mode first, so the condition's
      /// installments become editable; the payment type starts empty.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Adicionar_Parcela(int iDias, decimal dValor, ConexaoSqlClient objConexao)
      {
         if (myCobranca.Modo != eCobranca_Modo.Manual)
            Definir_Manualmente();

         return Adicionar_Parcela(iDias, dValor, string.Empty);
      }

      Exception Vendas.IVenda_Duplicatas_Edicao.Remover_Parcela(int iParcela)
      {
         return Remover_Parcela(iParcela);
      }

      /// <summary>
      /// Clearing installments is allowed only in Manual mode; in condition mode, the installments
      /// come from the condition.
      /// </summary>
      void Vendas.IVenda_Duplicatas_Edicao.Reiniciar_Parcelas()
      {
         if (myCobranca.Modo != eCobranca_Modo.Manual)
            return;

         myCobranca.Parcelas.Clear();
         myCobranca.Recebimento = null;
      }

      /// <summary>
      /// Lists the payment types allowed for one installment, queried by the recipient and that
      /// installment's days; only the first result table is returned.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Tipos_Pagamento(int iParcela, out DataTable dtTipos, ConexaoSqlClient objConexao)
      {
         dtTipos = null;

         try
         {
            var objParcela = myCobranca.Parcelas.FirstOrDefault(x => x.Sequencia == iParcela);

            if (objParcela == null)
               return new MensagemInformativa_Exception("Selecione a parcela.");

            var spTipos = new Stored_Procedure("sp_Negocios_Venda_Tipos_Pagamento_Parcela");

            spTipos.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, (myCabecalho.Destinatario ?? string.Empty).Trim(), false);
            spTipos.Adicionar_Parametro("@dias", SqlDbType.Int, objParcela.Dias, false);

            myConexao.Carregar_Stored_Procedure(spTipos, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Completo);

            dtTipos = spTipos.Retorno_DataSet.Tables[0];

            return null;
         }
         catch (Exception excecao)
         {
            return excecao;
         }
      }

      /// <summary>
      /// Sets the payment type of one installment, or of every installment when iParcela is 0,
      /// through Alterar_Parcela, and stops at the first error.
      /// </summary>
      Exception Vendas.IVenda_Duplicatas_Edicao.Definir_Tipo_Pagamento(int iParcela, string sTipo_ID, int iTipo_Uso)
      {
         var sTipo = (sTipo_ID ?? string.Empty).Trim();

         var lstAlvos = iParcela == 0
            ? myCobranca.Parcelas.ToList()
            : myCobranca.Parcelas.Where(x => x.Sequencia == iParcela).ToList();

         if (lstAlvos.Count == 0)
            return new MensagemInformativa_Exception("Selecione a parcela.");

         var depoisAVista = (clsTipo_Pagamento.eTipo_Uso)iTipo_Uso;

         foreach (var objParcela in lstAlvos)
         {
            // A blank ID clears the type on every target. A non-blank ID is kept only for the
            // usage values tested here, and any other usage value clears it.
            var bGuarda = sTipo != string.Empty &&
                          (depoisAVista == clsTipo_Pagamento.eTipo_Uso.Qualquer_Parcela ||
                           (depoisAVista == clsTipo_Pagamento.eTipo_Uso.A_Vista && objParcela.Dias > 0) ||
                           (depoisAVista == clsTipo_Pagamento.eTipo_Uso.A_Vista && objParcela.Dias == 0));

            var sNovo = bGuarda ? sTipo : string.Empty;

            var objErro = Alterar_Parcela(objParcela.Sequencia, x => x.Tipo_Pagamento = sNovo);

            if (objErro != null)
               return objErro;
         }

         return null;
      }

      #endregion
   }
}
