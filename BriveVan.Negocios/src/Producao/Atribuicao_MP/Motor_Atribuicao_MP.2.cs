/*
 * Chooses, from a mode read out of a parameter, whether assigning raw material to the routing
 * stages of a production order runs the legacy routine, the new rule-based calculation, both side
 * by side, or nothing. The new path loads rules, stages, products and current components through
 * one stored procedure into Dados, turns them into a Plano with Calcular_Plano, and Aplicar writes
 * the plan inside a transaction by clearing and refilling the covered stages. The compare mode
 * computes the plan before the legacy routine changes the components, then reloads them and logs
 * each stage and product pair whose quantities differ by more than cntTolerancia. Read-only
 * helpers query routes and logged divergences, and Simular builds grid rows that contrast current
 * components with the plan without applying it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.AZ;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

namespace BriveVan.Negocios.Producao.Atribuicao_MP
{
  public static class Motor_Atribuicao_MP
  {
    /// <summary>
    /// Only reaches the divergence log, where it is stored as its name through ToString, so
    /// renaming a member changes the logged text.
    /// </summary>
    public enum eOrigem
    {
      Ficha_Incluir_Operacao,
      Ficha_Rotas_Disponiveis,
      Divisao_OP
    }

    /// <summary>
    /// The integer values are what the ERP_ROTA_ATRIB_MP_MODO parameter must hold for Pegar_Modo to
    /// accept them.
    /// </summary>
    public enum eModo
    {
      //0 = desligado: o motor não atua (ambiente que não é AZ)
      Desligado = 0,
      //1 = usa o que estava: não muda nada em relação ao que já era feito
      Legado = 1,
      //2 = roda os dois e registra as diferenças, a atribuição segue Legado
      Comparar = 2,
      //3 = novo motor, o legado não roda
      Novo = 3
    }

    /// <summary>
    /// Every successful path returns null; a failure surfaces as an exception rather than as the
    /// return value.
    /// </summary>
    public static Exception Executar(eOrigem origem, string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
    {
      eModo oModo = Pegar_Modo(objConexao);

      switch (oModo)
      {
        case eModo.Desligado:
          return null;
        case eModo.Legado:
          Util_AZ.Atribuir_Produto_Rota(sPror_Pkey, sProm_Pkey, objConexao);
          return null;
        case eModo.Comparar:
          _Comparar(origem, sPror_Pkey, sProm_Pkey, objConexao);
          return null;
        default:
          // Pegar_Modo only returns defined members, so this branch is reached for Novo.
          return _Executar_Novo(sPror_Pkey, sProm_Pkey, objConexao);
      }
    }

    //Com o parâmetro em branco, AZ recebe o modo Legado (migração sem mudança de
    //comportamento) e o demais clientes ficam Desligados
    public static eModo Pegar_Modo(ConexaoSqlClient objConexao)
    {
      // The empty default means an unset parameter falls through to the customization check below.
      clsParametro objParametro = clsParametro.Pegar(objConexao, "ERP_ROTA_ATRIB_MP_MODO", "");

      // Both checks are needed: "7" parses as an int but is not a member, so it is treated like a
      // blank value.
      if (int.TryParse(objParametro.Valor, out int iModo) && Enum.IsDefined(typeof(eModo), iModo))
        return (eModo)iModo;

      if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
        return eModo.Legado;

      return eModo.Desligado;
    }

    private static Exception _Executar_Novo(string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
    {
      // Tracks whether this call opened the transaction, so that a caller's transaction is neither
      // committed nor rolled back here.
      bool bTransacao_Local = false;

      try
      {
        //Aplicar exclui e recria os componentes do circulante de todas as etapas
        //cobertas, sem transação uma falha no meio perde os componentes
        if (!objConexao.Em_Transacao)
        {
          objConexao.Transacao_Begin();
          bTransacao_Local = true;
        }

        // Loading happens inside the transaction, so the plan is computed from the same state that
        // Aplicar then replaces.
        Dados oDados = Carregar(sPror_Pkey, sProm_Pkey, objConexao);
        Plano oPlano = Calcular_Plano(oDados);

        Aplicar(oPlano, objConexao);

        if (bTransacao_Local)
        {
          objConexao.Transacao_Commit(false);
          // Cleared after the commit succeeds; if the commit throws, the flag stays true and the
          // catch attempts the rollback.
          bTransacao_Local = false;
        }

        return null;
      }
      catch
      {
        // Rolls back only a transaction opened here and only while the connection is still open,
        // then rethrows the original error.
        if (bTransacao_Local && objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Transacao_Rollback();

        throw;
      }
    }

    //O resultado do cálculo novo nunca interrompe a atribuição nem é aplicado
    private static void _Comparar(eOrigem origem, string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
    {
      // Starts null so that a failed calculation is detected after the legacy call by oPlano still
      // being null.
      Dados oDados = null;
      Plano oPlano = null;
      string sErro_Novo = string.Empty;

      //Antes do AZ: Atribuir_Produto_Rota altera os componentes e o cálculo novo
      //passaria a refletir o resultado legado
      try
      {
        // This snapshot of the components from before the legacy call is also reused below as the
        // baseline for stages outside the plan.
        oDados = Carregar(sPror_Pkey, sProm_Pkey, objConexao);
        oPlano = Calcular_Plano(oDados);
      }
      catch (Exception oErro)
      {
        // Only the message is kept; it is logged after the legacy routine runs, so a failing
        // calculation never blocks the assignment.
        sErro_Novo = oErro.Message;
      }

      //Falha da atribuição legado propaga, é o comportamento atual da rota
      Util_AZ.Atribuir_Produto_Rota(sPror_Pkey, sProm_Pkey, objConexao);

      try
      {
        if (oPlano == null)
        {
          // A calculation failure is logged as one row with no stage, product or quantities, only
          // the error text.
          _Registrar_Divergencia(origem, sPror_Pkey, sProm_Pkey, null, null, null, null, "Cálculo novo falhou: " + sErro_Novo, objConexao);
          return;
        }

        // The second load reflects what the legacy routine left, so it is compared against the
        // expected result of the plan.
        Dados oDados_Pos = Carregar(sPror_Pkey, sProm_Pkey, objConexao);
        Dictionary<string, decimal> oLegado = new Dictionary<string, decimal>();
        Dictionary<string, decimal> oNovo;

        // The first dictionary rebuilds what the new plan would leave: components of uncovered
        // stages as they were before, plus the plan items added below.
        foreach (KeyValuePair<Tuple<string, string>, decimal> oComp in oDados.Atribuido)
          if (!oPlano.Etapas_Cobertas.Contains(oComp.Key.Item1))
            oLegado[_Chave(oComp.Key.Item1, oComp.Key.Item2)] = oComp.Value;

        foreach (Item_Plano oItem in oPlano.Itens)
          oLegado[_Chave(oItem.Flcr_Pkey, oItem.Prod_Pkey)] = oItem.Quantidade;

        // This dictionary holds the post-legacy components, which are then passed as the legacy
        // quantity to _Registrar_Divergencia, while the plan side goes in as the new quantity.
        oNovo = oDados_Pos.Atribuido.ToDictionary(
          oComp => _Chave(oComp.Key.Item1, oComp.Key.Item2), oComp => oComp.Value);

        // A key missing on one side counts as zero, so a product only the plan places, or only the
        // legacy routine places, is still logged.
        foreach (string sChave in oLegado.Keys.Union(oNovo.Keys).Distinct())
        {
          decimal dLegado = oLegado.ContainsKey(sChave) ? oLegado[sChave] : 0;
          decimal dNovo = oNovo.ContainsKey(sChave) ? oNovo[sChave] : 0;

          // Example: 5.00005 against 5 differs by 0.00005, within the 0.0001 tolerance, so no row
          // is written.
          if (Math.Abs(dLegado - dNovo) <= cntTolerancia)
            continue;

          // Splitting back into stage and product relies on the product key containing no '|'
          // character.
          string[] sPartes = sChave.Split('|');

          _Registrar_Divergencia(origem, sPror_Pkey, sProm_Pkey, sPartes[0], sPartes[1], dNovo, dLegado, null, objConexao);
        }
      }
      catch (Exception oErro)
      {
        // Logging the comparison error may itself fail; it is swallowed so the compare mode never
        // turns into a failed assignment.
        try
        {
          _Registrar_Divergencia(origem, sPror_Pkey, sProm_Pkey, null, null, null, null, "Comparação falhou: " + oErro.Message, objConexao);
        }
        catch
        { }
      }
    }

    private static string _Chave(string sFlcr_Pkey, string sProd_Pkey)
    {
      // Stage keys are uppercased to match the uppercase stage keys produced by Carregar, while
      // product keys keep their case.
      return sFlcr_Pkey.ToUpper() + "|" + sProd_Pkey;
    }

    private static void _Registrar_Divergencia(eOrigem origem, string sPror_Pkey, string sProm_Pkey, string sFlcr_Pkey, string sProd_Pkey, decimal? dLegado, decimal? dNovo, string sErro, ConexaoSqlClient objConexao)
    {
      // Optional values that are null or blank are sent as DBNull; the order key is required and
      // Guid.Parse throws if it is not a valid GUID.
      Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Atribuicao_MP_Registrar_Divergencia");

      objStored.Adicionar_Parametro("@rarml_cuse_fkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
      objStored.Adicionar_Parametro("@rarml_origem", SqlDbType.VarChar, origem.ToString(), false);
      objStored.Adicionar_Parametro("@rarml_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
      objStored.Adicionar_Parametro("@rarml_prom_fkey", SqlDbType.UniqueIdentifier, sProm_Pkey.IsNullOrWhiteSpace() ? DBNull.Value : (object)Guid.Parse(sProm_Pkey), false);
      objStored.Adicionar_Parametro("@rarml_flcr_fkey", SqlDbType.UniqueIdentifier, sFlcr_Pkey.IsNullOrWhiteSpace() ? DBNull.Value : (object)Guid.Parse(sFlcr_Pkey), false);
      objStored.Adicionar_Parametro("@rarml_prod_fkey", SqlDbType.Char, sProd_Pkey.IsNullOrWhiteSpace() ? DBNull.Value : (object)sProd_Pkey, false);
      objStored.Adicionar_Parametro("@rarml_qtde_legado", SqlDbType.Decimal, dLegado.HasValue ? dLegado.Value : (object)DBNull.Value, false);
      objStored.Adicionar_Parametro("@rarml_qtde_novo", SqlDbType.Decimal, dNovo.HasValue ? dNovo.Value : (object)DBNull.Value, false);
      objStored.Adicionar_Parametro("@rarml_erro", SqlDbType.VarChar, sErro.IsNullOrWhiteSpace() ? DBNull.Value : (object)sErro, false);

      objConexao.Executar_Stored_Procedure(objStored);
    }

    public static Dados Carregar(string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
    {
      // A blank stage-list key is sent as DBNull, while the order key must parse as a GUID.
      Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Atribuicao_MP_Carregar");

      objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey), false);
      objStored.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, sProm_Pkey.IsNullOrWhiteSpace() ? DBNull.Value : (object)Guid.Parse(sProm_Pkey), false);

      objConexao.Carregar_Stored_Procedure(objStored);

      // The procedure's result sets are read by position: 0 rules, 1 operation to rule, 2 rule
      // criteria, 3 order type, 4 stages, 5 products, 6 current components.
      DataTableCollection oTables = objStored.Retorno_DataSet.Tables;
      Dados oDados = new Dados();
      // Indexes rules by ID so later tables can attach to them; a duplicate rule ID makes Add
      // throw, and an unknown ID in later tables throws on lookup.
      Dictionary<int, Regra> oRegras_Por_ID = new Dictionary<int, Regra>();

      // The row order of this table becomes the priority order that Calcular_Plano uses through
      // Regras.IndexOf.
      foreach (DataRow oRow in oTables[0].Rows)
      {
        Regra oRegra = new Regra
        {
          ID = Convert.ToInt32(oRow["rarm_id"]),
          Descricao = oRow["rarm_descricao"].ToString(),
          Exige_Tipo_OP = Convert.ToBoolean(oRow["rarm_exige_tipo_op"]),
          Restante = Convert.ToBoolean(oRow["rarm_restante"])
        };

        oDados.Regras.Add(oRegra);
        oRegras_Por_ID.Add(oRegra.ID, oRegra);
      }

      // Operation keys are uppercased to match Etapa.Oper_Pkey; if an operation appears twice, the
      // last row wins.
      foreach (DataRow oRow in oTables[1].Rows)
        oDados.Regra_Por_Operacao[oRow["rarmo_oper_fkey"].ToString().ToUpper()] = oRegras_Por_ID[Convert.ToInt32(oRow["rarmo_rarm_id"])];

      foreach (DataRow oRow in oTables[2].Rows)
      {
        Regra oRegra = oRegras_Por_ID[Convert.ToInt32(oRow["rarmc_rarm_id"])];

        // Type "C" adds an exact product code, and any other type adds a description term,
        // normalized the same way as product descriptions so Atende can compare them directly.
        if (oRow["rarmc_tipo"].ToString() == "C")
          oRegra.Codigos.Add(oRow["rarmc_valor"].ToString().Trim().ToUpper());
        else
          oRegra.Termos_Descricao.Add(Normalizar_Descricao(oRow["rarmc_valor"].ToString()));
      }

      // An empty table or a blank type key both mean the order has no type, which excludes stages
      // whose rule demands one.
      oDados.OP_Possui_Tipo = oTables[3].Rows.Count > 0 && !oTables[3].Rows[0]["pror_poty_fkey"].ToString().IsNullOrWhiteSpace();

      // Stage keys are uppercased to match component and operation lookups; Sequencia and Ordem
      // set the order within a rule's priority.
      foreach (DataRow oRow in oTables[4].Rows)
        oDados.Etapas.Add(new Etapa
        {
          Flcr_Pkey = oRow["flcr_pkey"].ToString().ToUpper(),
          Oper_Pkey = oRow["flcr_oper_fkey"].ToString().ToUpper(),
          Descricao = oRow["oper_desc"].ToString(),
          Sequencia = Convert.ToInt32(oRow["flcr_sequencia"]),
          Ordem = Convert.ToInt32(oRow["flcr_order"])
        });

      // Codes are trimmed and uppercased like rule codes; Limite is the total the product can have
      // spread across all stages.
      foreach (DataRow oRow in oTables[5].Rows)
        oDados.Produtos.Add(new Produto
        {
          Prod_Pkey = oRow["prod_pkey"].ToString(),
          Codigo = oRow["prod_bar__code"].ToString().Trim().ToUpper(),
          Descricao = oRow["prod_desc"].ToString(),
          Descricao_Normalizada = Normalizar_Descricao(oRow["prod_desc"].ToString()),
          Limite = Convert.ToDecimal(oRow["Limite"])
        });

      // Keyed by (uppercase stage, product); a repeated pair keeps the last quantity.
      foreach (DataRow oRow in oTables[6].Rows)
        oDados.Atribuido[Tuple.Create(oRow["flcri_flcr_fkey"].ToString().ToUpper(), oRow["flcri_prod_fkey"].ToString())] = Convert.ToDecimal(oRow["Quantidade"]);

      return oDados;
    }

    private static string Normalizar_Descricao(string sTexto)
    {
      // Passes the text through Texto.Remover_Acentos, then uppercases it and strips leading
      // asterisks and surrounding whitespace; asterisks are removed only when they are the very
      // first characters.
      return Texto.Remover_Acentos(sTexto ?? string.Empty).ToUpper().TrimStart('*').Trim();
    }

    //Varre as etapas na ordem de prioridade das regras e atribui a cada produto todo
    //o restante na primeira etapa cuja regra o aceite. Etapa fora do plano fica como está
    public static Plano Calcular_Plano(Dados dados)
    {
      // Returned empty when no stage qualifies, which makes Aplicar do nothing and _Comparar
      // compare only the untouched components.
      Plano oPlano = new Plano();

      //Etapas de operação sem regra ficam de fora, e as que exigem tipo de OP só
      //contam com o tipo de OP cadastrado
      List<Etapa> lstEtapas = dados.Etapas
        .Where(e => dados.Regra_Por_Operacao.ContainsKey(e.Oper_Pkey))
        .Where(e => !dados.Regra_Por_Operacao[e.Oper_Pkey].Exige_Tipo_OP || dados.OP_Possui_Tipo)
        .OrderBy(e => dados.Regras.IndexOf(dados.Regra_Por_Operacao[e.Oper_Pkey]))
        .ThenBy(e => e.Sequencia)
        .ThenBy(e => e.Ordem)
        .ToList();

      if (lstEtapas.Count == 0)
        return oPlano;

      // Every qualifying stage is covered even if it receives no items, so Aplicar will empty it.
      oPlano.Etapas_Cobertas.AddRange(lstEtapas.Select(e => e.Flcr_Pkey));

      //Restante: limite do produto menos o que as etapas não cobertas já consomem
      Dictionary<string, decimal> oRestante = new Dictionary<string, decimal>();

      // Example: limit 10 with 3 already in an uncovered stage leaves 7 to place; a negative
      // result is skipped later like zero.
      foreach (Produto oProduto in dados.Produtos)
      {
        decimal dConsumido = dados.Atribuido.Where(a => a.Key.Item2 == oProduto.Prod_Pkey && !oPlano.Etapas_Cobertas.Contains(a.Key.Item1)).Sum(a => a.Value);

        oRestante[oProduto.Prod_Pkey] = oProduto.Limite - dConsumido;
      }

      foreach (Etapa oEtapa in lstEtapas)
      {
        Regra oRegra = dados.Regra_Por_Operacao[oEtapa.Oper_Pkey];

        foreach (Produto oProduto in dados.Produtos)
        {
          decimal dSobra = oRestante[oProduto.Prod_Pkey];

          if (dSobra <= cntTolerancia)
            continue;

          //Regra sem sobra no fim só pega o que casa com ela mesma
          if (!oRegra.Restante && !Atende(oRegra, oProduto))
            continue;

          //O produto vai inteiro para esta etapa e não sobra para as seguintes
          oPlano.Itens.Add(new Item_Plano { Flcr_Pkey = oEtapa.Flcr_Pkey, Prod_Pkey = oProduto.Prod_Pkey, Quantidade = dSobra });

          // Zeroing makes later stages skip the product, so each product appears in at most one
          // plan item.
          oRestante[oProduto.Prod_Pkey] = 0m;
        }
      }

      return oPlano;
    }

    private static bool Atende(Regra regra, Produto produto)
    {
      // A code match needs the exact trimmed, uppercased code; otherwise a description term must
      // equal the normalized description or be followed by a space.
      if (regra.Codigos.Contains(produto.Codigo))
        return true;

      // Example: term "TINTA" accepts "TINTA AZUL" and "TINTA" but not "TINTAS".
      foreach (string sTermo in regra.Termos_Descricao)
        if (produto.Descricao_Normalizada == sTermo || produto.Descricao_Normalizada.StartsWith(sTermo + " "))
          return true;

      return false;
    }

    #region Consultas de apoio

    //Apenas leitura, sem transação
    public static Exception Pegar_Rotas_OP(string sNumero_OP, out DataTable dados, ConexaoSqlClient objConexao = null)
    {
      // Opens its own connection only when none is given, and the finally block closes only that
      // one.
      dados = null;
      bool bConexao_Local = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bConexao_Local = true;
        }

        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Atribuicao_MP_Pegar_Rotas_OP");

        // The order number goes through the same padding as Pegar_Divergencias, so both accept
        // numbers typed without leading zeros.
        objStored.Adicionar_Parametro("@pror_docu_numb", SqlDbType.Char, Normalizar_Numero_OP(sNumero_OP), false);

        objConexao.Carregar_Stored_Procedure(objStored);

        dados = objStored.Retorno_DataSet.Tables[0];

        return null;
      }
      catch
      {
        throw;
      }
      finally
      {
        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConexao_Local)
          objConexao.Fechar();
      }
    }

    //Número só com dígitos é completado com zeros à esquerda até 10 caracteres
    private static string Normalizar_Numero_OP(string sNumero_OP)
    {
      string sNumero = (sNumero_OP ?? string.Empty).Trim();

      // Example: "1234" becomes "0000001234"; "A12" and digit strings longer than 10 characters
      // pass unchanged.
      if (sNumero.Length > 0 && sNumero.All(char.IsDigit))
        sNumero = sNumero.PadLeft(10, '0');

      return sNumero;
    }

    //Somente leitura
    public static Exception Pegar_Divergencias(DateTime dData_Inicial, DateTime dData_Final, string sNumero_OP, out DataTable dados, ConexaoSqlClient objConexao = null)
    {
      dados = null;
      bool bConexao_Local = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bConexao_Local = true;
        }

        Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Atribuicao_MP_Pegar_Divergencias");

        // Only the date part of each bound is sent.
        objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.Date, false);
        objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final.Date, false);
        // A blank order number is sent as DBNull rather than padded.
        objStored.Adicionar_Parametro("@pror_docu_numb", SqlDbType.Char, sNumero_OP.IsNullOrWhiteSpace() ? DBNull.Value : (object)Normalizar_Numero_OP(sNumero_OP), false);

        objConexao.Carregar_Stored_Procedure(objStored);

        dados = objStored.Retorno_DataSet.Tables[0];

        return null;
      }
      catch
      {
        throw;
      }
      finally
      {
        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConexao_Local)
          objConexao.Fechar();
      }
    }

    #endregion

    #region Simulador

    //Estado atual de cada par etapa X produto e o plano que o cálculo novo
    //produziria. A situação segue o plano, e não a regra da etapa, porque o cálculo só
    //atua nas regras que exigem tipo de OP quando o tipo está cadastrado
    public class Linha_Simulacao
    {
      public int GridCol_Sequencia { get; set; }
      public int GridCol_Ordem { get; set; }
      public string GridCol_Etapa { get; set; }
      public string GridCol_Regra { get; set; }
      public string GridCol_Codigo { get; set; }
      public string GridCol_Descricao { get; set; }
      public decimal GridCol_Atual { get; set; }
      public decimal GridCol_Novo { get; set; }
      public string GridCol_Situacao { get; set; }
    }

    public static Exception Simular(string sPror_Pkey, string sProm_Pkey, out List<Linha_Simulacao> linhas, ConexaoSqlClient objConexao = null)
    {
      // The list is created before the try, so the out value is never null.
      linhas = new List<Linha_Simulacao>();
      bool bConexao_Local = false;

      try
      {
        if (objConexao == null)
        {
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          bConexao_Local = true;
        }

        Dados oDados = Carregar(sPror_Pkey, sProm_Pkey, objConexao);
        Plano oPlano = Calcular_Plano(oDados);

        // Throws if two products share a key, so the loaded products must be unique per key.
        Dictionary<string, Produto> oProdutos = oDados.Produtos.ToDictionary(p => p.Prod_Pkey);

        // Rows follow routing order, unlike the plan, which visits stages in rule priority.
        foreach (Etapa oEtapa in oDados.Etapas.OrderBy(e => e.Sequencia).ThenBy(e => e.Ordem))
        {
          // Stages outside the plan use their current components as the new value, so every row
          // for them reads as unchanged.
          bool bComputada = oPlano.Etapas_Cobertas.Contains(oEtapa.Flcr_Pkey);
          string sRegra = bComputada ? oDados.Regra_Por_Operacao[oEtapa.Oper_Pkey].Descricao : string.Empty;

          // Lists one stage's components by product; each stage and product pair is unique in
          // Atribuido, so ToDictionary cannot collide.
          Dictionary<string, decimal> oAtual = oDados.Atribuido
            .Where(a => a.Key.Item1 == oEtapa.Flcr_Pkey)
            .ToDictionary(a => a.Key.Item2, a => a.Value);

          // Calcular_Plano puts each product in at most one item, so grouping one stage's items by
          // product cannot collide.
          Dictionary<string, decimal> oNovo = bComputada
            ? oPlano.Itens.Where(i => i.Flcr_Pkey == oEtapa.Flcr_Pkey).ToDictionary(i => i.Prod_Pkey, i => i.Quantidade)
            : oAtual;

          foreach (string sProduto in oAtual.Keys.Union(oNovo.Keys).Distinct())
          {
            decimal dAtual = oAtual.ContainsKey(sProduto) ? oAtual[sProduto] : 0;
            decimal dNovo = oNovo.ContainsKey(sProduto) ? oNovo[sProduto] : 0;
            // A component can point to a product missing from the loaded products; its key is then
            // shown as the code.
            Produto oProduto = oProdutos.ContainsKey(sProduto) ? oProdutos[sProduto] : null;

            string sSituacao;

            // Checked in this order, so a difference within tolerance is "Igual" even when one
            // side is zero.
            if (!bComputada)
              sSituacao = "Etapa sem regra, fica como está";
            else if (Math.Abs(dAtual - dNovo) <= cntTolerancia)
              sSituacao = "Igual";
            else if (dNovo == 0)
              sSituacao = "Sai desta etapa";
            else if (dAtual == 0)
              sSituacao = "Entra nesta etapa";
            else
              sSituacao = "Muda a quantidade";

            linhas.Add(new Linha_Simulacao
            {
              GridCol_Sequencia = oEtapa.Sequencia,
              GridCol_Ordem = oEtapa.Ordem,
              GridCol_Etapa = oEtapa.Descricao,
              GridCol_Regra = sRegra,
              GridCol_Codigo = oProduto != null ? oProduto.Codigo : sProduto,
              GridCol_Descricao = oProduto != null ? oProduto.Descricao : "(produto sem saldo nesta rota)",
              GridCol_Atual = dAtual,
              GridCol_Novo = dNovo,
              GridCol_Situacao = sSituacao
            });
          }
        }

        return null;
      }
      catch
      {
        throw;
      }
      finally
      {
        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConexao_Local)
          objConexao.Fechar();
      }
    }

    #endregion

    #region Aplicação

    //Substitui os componentes de todas as etapas cobertas pelos itens do plano, sem
    //somar ao que já havia
    public static void Aplicar(Plano plano, ConexaoSqlClient objConexao)
    {
      // Clearing must come before inserting, otherwise the freshly inserted items of a covered
      // stage would be deleted too.
      foreach (string sFlcr_Pkey in plano.Etapas_Cobertas)
      {
        Stored_Procedure objExcluir = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Todos_Componentes");

        objExcluir.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sFlcr_Pkey), false);

        objConexao.Executar_Stored_Procedure(objExcluir);
      }

      // Each item is inserted with its full quantity, and the product appears in only one stage.
      foreach (Item_Plano oItem in plano.Itens)
      {
        Stored_Procedure objInsert = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Atribuir_Componente");

        objInsert.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(oItem.Flcr_Pkey), false);
        objInsert.Adicionar_Parametro("@flcri_prod_fkey", SqlDbType.Char, oItem.Prod_Pkey, false);
        objInsert.Adicionar_Parametro("@flcri_qtde", SqlDbType.Decimal, oItem.Quantidade, false);

        objConexao.Executar_Stored_Procedure(objInsert);
      }
    }

    #endregion

    /// <summary>
    /// Shared threshold for leftover quantities and for treating two quantities as equal in
    /// comparison and simulation.
    /// </summary>
    private static readonly decimal cntTolerancia = 0.0001m;

    /// <summary>
    /// Restante true lets a stage take any product with leftover; false limits it to products
    /// matched by Codigos or Termos_Descricao.
    /// </summary>
    internal class Regra
    {
      public int ID { get; set; }
      public string Descricao { get; set; }
      public bool Exige_Tipo_OP { get; set; }
      public bool Restante { get; set; }
      public List<string> Codigos { get; } = new List<string>();
      public List<string> Termos_Descricao { get; } = new List<string>();
    }

    internal class Etapa
    {
      public string Flcr_Pkey { get; set; }
      public string Oper_Pkey { get; set; }
      public string Descricao { get; set; }
      public int Sequencia { get; set; }
      public int Ordem { get; set; }
    }

    /// <summary>
    /// Limite is the cap across all stages, and Descricao_Normalizada is the form Atende compares
    /// against terms.
    /// </summary>
    internal class Produto
    {
      public string Prod_Pkey { get; set; }
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public string Descricao_Normalizada { get; set; }
      public decimal Limite { get; set; }
    }

    public class Item_Plano
    {
      public string Flcr_Pkey { get; set; }
      public string Prod_Pkey { get; set; }
      public decimal Quantidade { get; set; }
    }

    /// <summary>
    /// Etapas_Cobertas lists stages Aplicar clears, and Itens lists what it inserts into them.
    /// </summary>
    public class Plano
    {
      public List<string> Etapas_Cobertas { get; } = new List<string>();
      public List<Item_Plano> Itens { get; } = new List<Item_Plano>();
    }

    /// <summary>
    /// Filled only by Carregar; Regras keeps the load order that serves as priority.
    /// </summary>
    public class Dados
    {
      internal bool OP_Possui_Tipo { get; set; }
      internal List<Regra> Regras { get; } = new List<Regra>();
      internal Dictionary<string, Regra> Regra_Por_Operacao { get; } = new Dictionary<string, Regra>();
      internal List<Etapa> Etapas { get; } = new List<Etapa>();
      internal List<Produto> Produtos { get; } = new List<Produto>();
      /// <summary>
      /// Quantities already recorded per (uppercase stage, product), used both for consumption
      /// outside the plan and as the current state.
      /// </summary>
      internal Dictionary<Tuple<string, string>, decimal> Atribuido { get; } = new Dictionary<Tuple<string, string>, decimal>();
    }
  }
}
