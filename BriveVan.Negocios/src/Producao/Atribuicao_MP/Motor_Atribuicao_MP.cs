using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.AZ;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.Atribuicao_MP
{
    /// <summary>
    /// Motor de atribuição de MP às etapas de ficha/OP.
    ///
    /// Executar() decide pelo parâmetro ERP_ROTA_ATRIB_MP_MODO:
    /// - não fazer nada;
    /// - delegar ao legado;
    /// - delegar ao legado e, em paralelo, calcular o plano novo e registrar as divergências
    ///   em ficha_circulante_item_atrib_mp_log;
    /// - aplicar o plano novo.
    ///
    /// Sem try/catch que oculte erro. Há try/finally para liberar a conexão e
    /// rollback + relançar no que é de escrita.
    /// </summary>
    public static class Motor_Atribuicao_MP
    {
        /// <summary>Tolerância na comparação de quantidades.</summary>
        private static readonly decimal cntTolerancia = 0.0001M;

        /// <summary>
        /// Origens que disparam o recálculo.
        /// </summary>
        public enum eOrigem
        {
            Ficha_Incluir_Operacao = 0,
            Ficha_Rotas_Disponiveis = 1,
            Divisao_OP = 2
        }

        /// <summary>
        /// Chave do parâmetro que define o modo do motor.
        /// </summary>
        private const string cstrParametro_Modo = "ERP_ROTA_ATRIB_MP_MODO";

        public enum eModo
        {
            Desligado = 0,  // dormente, zero efeito
            Legado = 1,     // delega a Util_AZ.Atribuir_Produto_Rota
            Comparar = 2,   // legado roda + calcula o plano novo em paralelo e registra divergências
            Novo = 3        // motor novo aplica, sem passar pelo legado
        }

        // ====== Orquestração ======

        /// <summary>
        /// Lê o modo do parâmetro ERP_ROTA_ATRIB_MP_MODO. Se o valor estiver ausente ou não for
        /// um modo válido, a customização AZ fica em Legado e as demais em Desligado.
        /// </summary>
        public static eModo Pegar_Modo (ConexaoSqlClient objConexao)
        {
            string strValor = clsParametro.Pegar (objConexao, cstrParametro_Modo, "").Valor;
            // IsDefined rejects numbers outside the enum, such as "7", so they fall back exactly
            // like an absent value.
            if (int.TryParse (strValor, out int iValor) && Enum.IsDefined (typeof (eModo), iValor))
                return (eModo) iValor;

            return GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ" ? eModo.Legado : eModo.Desligado;
        }

        /// <summary>
        /// The returned Exception is always null. Errors from the legacy routine and from the Novo
        /// mode are thrown, while Comparar logs its own calculation and comparison failures.
        /// </summary>
        public static Exception Executar (eOrigem origem,
                                              string    sPror_Pkey,
                                              string    sProm_Pkey,
                                              ConexaoSqlClient objConexao)
        {
            switch (Pegar_Modo (objConexao))
            {
                case eModo.Desligado:
                    return null;

                case eModo.Legado:
                    Util_AZ.Atribuir_Produto_Rota (sPror_Pkey, sProm_Pkey, objConexao);
                    return null;

                case eModo.Comparar:
                    // o legado aplica; o plano novo só é calculado e comparado
                    _Comparar (origem, sPror_Pkey, sProm_Pkey, objConexao);
                    return null;

                // Pegar_Modo returns only defined values, so this branch is reached only for Novo.
                default:
                    // Novo: motor novo aplica, sem passar pelo legado
                    return _Executar_Novo (sPror_Pkey, sProm_Pkey, objConexao);
            }
        }

        /// <summary>
        /// Corpo do modo Novo.
        ///
        /// Regra de transação: se quem chamou já tem uma transação aberta, esta rotina roda
        /// dentro dela e não abre/confirma/desfaz nada — o COMMIT e o ROLLBACK são do chamador.
        /// Se não há transação aberta, ela abre e resolve a sua própria aqui.
        /// </summary>
        private static Exception _Executar_Novo (string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
        {
            // Records whether this call owns the transaction; only then does it commit or roll
            // back.
            bool blnAbreuTransacao = false;

            try
            {
                if (!objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Begin ();
                    blnAbreuTransacao = true;
                }

                Dados objDados = Carregar (sPror_Pkey, sProm_Pkey, objConexao);
                Plano objPlano  = Calcular_Plano (objDados);
                Aplicar (objPlano, objConexao);

                if (blnAbreuTransacao)
                {
                    objConexao.Transacao_Commit (false);
                    // Cleared after the commit so the catch never tries to roll back a transaction
                    // that was already committed.
                    blnAbreuTransacao = false;
                }

                return null;
            }
            catch
            {
                // A transaction owned by the caller is left for the caller to roll back; the
                // rethrow lets it see the error.
                if (blnAbreuTransacao && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Transacao_Rollback ();

                throw;
            }
        }

        /// <summary>
        /// Modo Comparar: calcula o plano novo sem aplicá-lo, roda o legado e compara o que o
        /// legado deixou em ficha_circulante_item com o que o motor novo deixaria. Cada par
        /// (etapa, produto) divergente vira uma linha em ficha_circulante_item_atrib_mp_log.
        ///
        /// Falha no cálculo ou na comparação é registrada como uma linha só, com a mensagem
        /// de erro, e nunca interrompe o fluxo do usuário.
        /// </summary>
        private static void _Comparar (eOrigem origem, string sPror_Pkey, string sProm_Pkey,
                                           ConexaoSqlClient objConexao)
        {
            Dados objDados = null;
            Plano objPlanoNovo = null;
            string sErroPlano = string.Empty;

            try
            {
                // Loaded before the legacy routine runs, so the new plan and the untouched stages
                // reflect the state the legacy routine started from.
                objDados     = Carregar      (sPror_Pkey, sProm_Pkey, objConexao);
                objPlanoNovo = Calcular_Plano (objDados);
            }
            catch (Exception objExcept)
            {
                sErroPlano = objExcept.Message;
            }

            // o legado roda em qualquer caso
            Util_AZ.Atribuir_Produto_Rota (sPror_Pkey, sProm_Pkey, objConexao);

            // The legacy call above sits outside both try blocks, so its exceptions still reach
            // the caller; only failures in the new calculation and in the comparison become log
            // rows.
            try
            {
                if (objPlanoNovo == null)
                {
                    // If this log write throws, the catch below tries once more with a
                    // comparison-failure message and then swallows any further error.
                    _Registrar_Divergencia (origem, sPror_Pkey, sProm_Pkey, null, null, null, null,
                                            "Cálculo novo falhou: " + sErroPlano, objConexao);
                    return;
                }

                // pós-legado: o que ele realmente deixou em ficha_circulante_item depois de rodar
                Dados objDadosPosLegado = Carregar (sPror_Pkey, sProm_Pkey, objConexao);

                // o que o motor novo deixaria: atribuições fora das etapas cobertas + itens do plano
                Dictionary<string, decimal> dicNovo = new Dictionary<string, decimal> ();

                // Aplicar clears only covered stages, so stages outside the plan keep their
                // pre-legacy contents; this rebuilds the state the new engine would have left.
                foreach (KeyValuePair<Tuple<string, string>, decimal> objKey in objDados.Atribuido)
                    if (!objPlanoNovo.Etapas_Cobertas.Contains (objKey.Key.Item1))
                        dicNovo [_Chave (objKey.Key.Item1, objKey.Key.Item2)] = objKey.Value;

                foreach (Item_Plano objItemNovo in objPlanoNovo.Itens)
                    dicNovo [_Chave (objItemNovo.Flcr_Pkey, objItemNovo.Prod_Pkey)] = objItemNovo.Quantidade;

                // o que o legado deixou
                Dictionary<string, decimal> dicLegado = objDadosPosLegado.Atribuido
                    .ToDictionary (objKey => _Chave (objKey.Key.Item1, objKey.Key.Item2), objKey => objKey.Value);

                // A key missing on one side counts as 0, so a product present on only one side is
                // logged unless its quantity is within 0.0001. Stage keys are upper-cased on both
                // sides, so case differences in the stage key do not show up as divergences.
                foreach (string sChave in dicNovo.Keys.Union (dicLegado.Keys).Distinct ())
                {
                    decimal dQtdeNovo   = dicNovo.ContainsKey (sChave)   ? dicNovo[sChave]   : 0;
                    decimal dQtdeLegado = dicLegado.ContainsKey (sChave) ? dicLegado[sChave] : 0;

                    if (Math.Abs (dQtdeNovo - dQtdeLegado) <= cntTolerancia)
                        continue;

                    string[] sChaveSplit = sChave.Split ('|');

                    _Registrar_Divergencia (origem, sPror_Pkey, sProm_Pkey, sChaveSplit[0], sChaveSplit[1],
                                            dQtdeLegado, dQtdeNovo, null, objConexao);
                }
            }
            catch (Exception objExcept)
            {
                // nunca deixa o registro da divergência derrubar o fluxo
                try
                {
                    _Registrar_Divergencia (origem, sPror_Pkey, sProm_Pkey, null, null, null, null,
                                            "Comparação falhou: " + objExcept.Message, objConexao);
                }
                catch
                {
                    // um log de divergência que falha não pode derrubar o fluxo de produção
                }
            }
        }

        /// <summary>Chave do dicionário de comparação: flcr (maiúsculo) | produto.</summary>
        private static string _Chave (string sFlcr_Pkey, string sProd_Pkey)
        {
            return sFlcr_Pkey.ToUpper () + "|" + sProd_Pkey;
        }

        /// <summary>
        /// Grava uma linha em ficha_circulante_item_atrib_mp_log via sp_Negocios_Motor_Atribuicao_MP_Registrar_Divergencia.
        /// Campos vazios vão como NULL.
        /// </summary>
        private static void _Registrar_Divergencia (eOrigem origem,
                                                       string sPror_Pkey,
                                                       string sProm_Pkey,
                                                       string sFlcr_Pkey,
                                                       string sProd_Pkey,
                                                       decimal? dLegado,
                                                       decimal? dNovo,
                                                       string sErro,
                                                       ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure ("sp_Negocios_Motor_Atribuicao_MP_Registrar_Divergencia");
            objSP.Adicionar_Parametro ("@rarml_cuse_fkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
            objSP.Adicionar_Parametro ("@rarml_origem", SqlDbType.VarChar, origem.ToString ());
            // Guid.Parse throws on an empty or malformed OP key. The MO and stage keys are parsed
            // only when not blank. The product key is sent as text without parsing.
            objSP.Adicionar_Parametro ("@rarml_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse (sPror_Pkey));
            objSP.Adicionar_Parametro ("@rarml_prom_fkey", SqlDbType.UniqueIdentifier, sProm_Pkey.IsNullOrWhiteSpace () ? DBNull.Value : (object) Guid.Parse (sProm_Pkey));
            objSP.Adicionar_Parametro ("@rarml_flcr_fkey", SqlDbType.UniqueIdentifier, sFlcr_Pkey.IsNullOrWhiteSpace () ? DBNull.Value : (object) Guid.Parse (sFlcr_Pkey));
            objSP.Adicionar_Parametro ("@rarml_prod_fkey", SqlDbType.Char, sProd_Pkey.IsNullOrWhiteSpace () ? DBNull.Value : (object) sProd_Pkey);
            objSP.Adicionar_Parametro ("@rarml_qtde_legado", SqlDbType.Decimal, (object)dLegado ?? DBNull.Value);
            objSP.Adicionar_Parametro ("@rarml_qtde_novo", SqlDbType.Decimal, (object)dNovo ?? DBNull.Value);
            objSP.Adicionar_Parametro ("@rarml_erro", SqlDbType.VarChar, sErro.IsNullOrWhiteSpace () ? DBNull.Value : (object) sErro);

            objConexao.Executar_Stored_Procedure (objSP);
        }

        // ====== Carga ======

        /// <summary>
        /// Carrega, via sp_Negocios_Motor_Atribuicao_MP_Carregar: as regras, as operações de cada
        /// regra, os códigos/termos de descrição das regras, o tipo da OP, as etapas da rota, os
        /// produtos a ratear com o seu limite e o que já está atribuído em cada etapa.
        /// O filtro de etapa sem regra é feito no Calcular_Plano.
        /// </summary>
        public static Dados Carregar (string sPror_Pkey, string sProm_Pkey, ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure ("sp_Negocios_Motor_Atribuicao_MP_Carregar");
            objSP.Adicionar_Parametro ("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse (sPror_Pkey));
            objSP.Adicionar_Parametro ("@prom_pkey", SqlDbType.UniqueIdentifier, sProm_Pkey.IsNullOrWhiteSpace () ?
                                                                             DBNull.Value              :
                                                                             (object) Guid.Parse (sProm_Pkey));

            // The result sets are read by position, 0 to 6; the procedure must return them in the
            // order read below.
            objConexao.Carregar_Stored_Procedure (objSP);

            DataTableCollection objRes = objSP.Retorno_DataSet.Tables;

            Dados objRetorno = new Dados ();

            Dictionary<int, Regra> dicPorID = new Dictionary<int, Regra> ();

            foreach (DataRow objRegra in objRes[0].Rows)
            {
                Regra objItem = new Regra ()
                {
                    ID              = Convert.ToInt32 (objRegra["rarm_id"]),
                    Descricao       = objRegra["rarm_descricao"].ToString (),
                    Exige_Tipo_OP   = Convert.ToBoolean (objRegra["rarm_exige_tipo_op"]),
                    Restante        = Convert.ToBoolean (objRegra["rarm_restante"])
                };

                objRetorno.Regras.Add (objItem);
                // Add throws on a repeated rarm_id. The lookups below throw if an operation or
                // code row refers to a rule that is missing from the first set.
                dicPorID.Add (objItem.ID, objItem);
            }

            // Keys are upper-cased to match Etapa.Oper_Pkey. A second row for the same operation
            // overwrites the first.
            foreach (DataRow objOperacao in objRes[1].Rows)
                objRetorno.Regra_Por_Operacao[objOperacao["rarmo_oper_fkey"].ToString ().ToUpper ()] =
                    dicPorID[Convert.ToInt32 (objOperacao["rarmo_rarm_id"])];

            foreach (DataRow objAux in objRes[2].Rows)
            {
                Regra objRegra = dicPorID[Convert.ToInt32 (objAux["rarmc_rarm_id"])];

                // Only type "C" is a product code; every other type value is read as a description
                // term.
                if (objAux["rarmc_tipo"].ToString () == "C")
                    objRegra.Codigos.Add (objAux["rarmc_valor"].ToString ().Trim ().ToUpper ());
                else
                    objRegra.Termos_Descricao.Add (Normalizar_Descricao (objAux["rarmc_valor"].ToString ()));
            }

            // A missing row and a blank pror_poty_fkey both mean the OP has no type, which drops
            // the stages whose rule requires one.
            objRetorno.OP_Possui_Tipo = objRes[3].Rows.Count > 0 &&
                                        !objRes[3].Rows[0]["pror_poty_fkey"].ToString ().IsNullOrWhiteSpace ();

            foreach (DataRow objFlcr in objRes[4].Rows)
                objRetorno.Etapas.Add (new Etapa ()
                {
                    Flcr_Pkey   = objFlcr["flcr_pkey"].ToString ().ToUpper (),
                    Oper_Pkey   = objFlcr["flcr_oper_fkey"].ToString ().ToUpper (),
                    Descricao   = objFlcr["oper_desc"].ToString (),
                    Sequencia   = Convert.ToInt32 (objFlcr["flcr_sequencia"]),
                    Ordem       = Convert.ToInt32 (objFlcr["flcr_order"])
                });

            foreach (DataRow objProd in objRes[5].Rows)
                objRetorno.Produtos.Add (new Produto ()
                {
                    Prod_Pkey               = objProd["prod_pkey"].ToString (),
                    Codigo                  = objProd["prod_bar__code"].ToString ().Trim ().ToUpper (),
                    Descricao               = objProd["prod_desc"].ToString (),
                    Descricao_Normalizada   = Normalizar_Descricao (objProd["prod_desc"].ToString ()),
                    Limite                  = Convert.ToDecimal (objProd["Limite"])
                });

            // Stage keys are upper-cased here and in the stage list so they compare with
            // Etapas_Cobertas. A repeated (stage, product) row keeps the last quantity.
            foreach (DataRow objAtrib in objRes[6].Rows)
                objRetorno.Atribuido[Tuple.Create (objAtrib["flcri_flcr_fkey"].ToString ().ToUpper (),
                                                   objAtrib["flcri_prod_fkey"].ToString ())] = Convert.ToDecimal (objAtrib["Quantidade"]);

            return objRetorno;
        }

        /// <summary>
        /// Maiúsculo, sem acento e sem o "*" inicial.
        /// </summary>
        private static string Normalizar_Descricao (string sTexto)
        {
            // Applied to both rule terms and product descriptions, so Atende compares them in the
            // same form.
            return Texto.Remover_Acentos (sTexto ?? String.Empty).ToUpper ().TrimStart ('*').Trim ();
        }

        // ====== Cálculo ======

        /// <summary>
        /// Função pura: calcula o plano de atribuição sem tocar o banco.
        /// Etapa sem regra (ou com regra que exige tipo de OP, em OP sem tipo) fica de fora do plano.
        /// </summary>
        public static Plano Calcular_Plano (Dados dados)
        {
            Plano objRetorno = new Plano ();

            // Stages are ranked first by the position of their rule in Regras, which is the row
            // order of the rules result set, then by Sequencia and Ordem. Changing that order
            // changes which stage receives each product.
            List<Etapa> lstEtapas = dados.Etapas.Where (objEtapa   => dados.Regra_Por_Operacao.ContainsKey (objEtapa.Oper_Pkey) &&
                                                                       (!dados.Regra_Por_Operacao[objEtapa.Oper_Pkey].Exige_Tipo_OP ||
                                                                        dados.OP_Possui_Tipo))
                                                .OrderBy (objEtapa => dados.Regras.IndexOf (dados.Regra_Por_Operacao[objEtapa.Oper_Pkey]))
                                                .ThenBy  (objEtapa => objEtapa.Sequencia)
                                                .ThenBy  (objEtapa => objEtapa.Ordem)
                                                .ToList ();

            // With no eligible stage, Etapas_Cobertas stays empty and Aplicar deletes nothing.
            if (lstEtapas.Count == 0)
                return objRetorno; // nenhuma etapa válida → nenhuma alocação

            // etapas que o plano novo vai resolver — a aplicação no banco apaga e reatribui tudo nelas
            objRetorno.Etapas_Cobertas.AddRange (lstEtapas.Select (objEtapa => objEtapa.Flcr_Pkey));

            // o que já está atribuído em etapas FORA do plano se mantém e consome o limite do produto
            Dictionary<string, decimal> dicCache = new Dictionary<string, decimal> ();

            foreach (Produto objProduto in dados.Produtos)
            {
                decimal dJaAtribuido = dados.Atribuido.Where (objAtrib => objAtrib.Key.Item2 == objProduto.Prod_Pkey &&
                                                                          !objRetorno.Etapas_Cobertas.Contains (objAtrib.Key.Item1))
                                                      .Sum   (objAtrib => objAtrib.Value);

                // The balance is zero or negative when stages outside the plan already hold the
                // full limit; the tolerance check below then skips that product in every stage.
                dicCache[objProduto.Prod_Pkey] = objProduto.Limite - dJaAtribuido;
            }

            // Each product goes whole to the first eligible stage in this order, and its balance
            // then drops to zero, so a product lands in at most one covered stage. Example: limit
            // 10 with 3 already held in a stage outside the plan leaves 7, and all 7 go to the
            // first matching stage; later stages get none of it.
            foreach (Etapa objEtapa in lstEtapas)
            {
                Regra objRegra = dados.Regra_Por_Operacao[objEtapa.Oper_Pkey];

                foreach (Produto objProduto in dados.Produtos)
                {
                    decimal dSaldo = dicCache[objProduto.Prod_Pkey];

                    if (dSaldo <= cntTolerancia)
                        continue;

                    // A Restante rule takes every product that still has balance, so a Restante
                    // stage ranked early leaves nothing for the rules after it.
                    if (!objRegra.Restante && !Atende (objRegra, objProduto))
                        continue;

                    objRetorno.Itens.Add (new Item_Plano ()
                    {
                        Flcr_Pkey  = objEtapa.Flcr_Pkey,
                        Prod_Pkey  = objProduto.Prod_Pkey,
                        Quantidade = dSaldo
                    });

                    dicCache[objProduto.Prod_Pkey] = 0M;
                }
            }

            return objRetorno;
        }

        private static bool Atende (Regra objRegra, Produto objProduto)
        {
            // Codes compare exactly after Trim and ToUpper on both sides. A description term
            // matches the whole normalized description or its start followed by a space, so "TUBO"
            // matches "TUBO 10MM" but not "TUBOS 10MM".
            if (objRegra.Codigos.Contains (objProduto.Codigo))
                return true;

            // bate a descrição inteira ou o início dela, seguido de espaço
            foreach (string sTermo in objRegra.Termos_Descricao)
                if (objProduto.Descricao_Normalizada == sTermo ||
                    objProduto.Descricao_Normalizada.StartsWith (sTermo + " "))
                    return true;

            return false;
        }

        /// <summary>
        /// One allocation: the whole remaining balance of one product for one covered stage.
        /// </summary>
        public class Item_Plano
        {
            public string  Flcr_Pkey  { get; set; }
            public string  Prod_Pkey  { get; set; }
            public decimal Quantidade { get; set; }
        }

        /// <summary>
        /// Plano de atribuição. Etapas_Cobertas lista todas as etapas que o plano resolve,
        /// mesmo as que não receberam produto por falta de saldo — a aplicação apaga e
        /// reatribui tudo nessas etapas, então etapa coberta sem item fica sem atribuição.
        /// </summary>
        public class Plano
        {
            public List<string>      Etapas_Cobertas { get; } = new List<string> ();
            public List<Item_Plano>  Itens           { get; } = new List<Item_Plano> ();
        }

        // ====== Entidades internas ======

        internal class Regra
        {
            public int          ID                  { get; set; }
            public string       Descricao           { get; set; }
            /// <summary>
            /// When true, stages with this rule are left out of the plan for an OP without a type.
            /// </summary>
            public bool         Exige_Tipo_OP       { get; set; }
            /// <summary>
            /// When true, the rule accepts any product with balance and ignores Codigos and
            /// Termos_Descricao.
            /// </summary>
            public bool         Restante            { get; set; }
            public List<string> Codigos             { get; } = new List<string> ();
            public List<string> Termos_Descricao    { get; } = new List<string> ();
        }

        internal class Etapa
        {
            public string Flcr_Pkey { get; set; }
            public string Oper_Pkey { get; set; }
            public string Descricao { get; set; }
            public int    Sequencia { get; set; }
            public int    Ordem     { get; set; }
        }

        internal class Produto
        {
            public string  Prod_Pkey                { get; set; }
            public string  Codigo                   { get; set; }
            public string  Descricao                { get; set; }
            public string  Descricao_Normalizada    { get; set; }
            public decimal Limite                   { get; set; }
        }

        /// <summary>
        /// Snapshot filled by Carregar; Calcular_Plano reads only this and never touches the
        /// database.
        /// </summary>
        public class Dados
        {
            internal bool OP_Possui_Tipo { get; set; }

            internal List<Regra> Regras { get; } = new List<Regra> ();

            internal Dictionary<string, Regra>                    Regra_Por_Operacao { get; } = new Dictionary<string, Regra> ();
            internal List<Etapa>                                 Etapas             { get; } = new List<Etapa> ();
            internal List<Produto>                               Produtos           { get; } = new List<Produto> ();
            // chave: (flcr_pkey ⇒ Maiúsculo, flcri_prod_fkey)
            internal Dictionary<Tuple<string, string>, decimal>  Atribuido          { get; } = new Dictionary<Tuple<string, string>, decimal> ();
        }

        /// <summary>
        /// Linha da pré-visualização do plano novo.
        /// </summary>
        public class Linha_Simulacao
        {
            public int     GridCol_Sequencia  { get; set; }
            public int     GridCol_Ordem      { get; set; }
            public string  GridCol_Etapa      { get; set; }
            public string  GridCol_Regra      { get; set; }
            public string  GridCol_Codigo     { get; set; }
            public string  GridCol_Descricao  { get; set; }
            public decimal GridCol_Atual      { get; set; }
            public decimal GridCol_Novo       { get; set; }
            public string  GridCol_Situacao   { get; set; }
        }

        /// <summary>
        /// Pré-visualização do plano novo contra o estado atual de ficha_circulante_item — só leitura
        /// do banco, nada é gravado.
        /// Linhas: uma por (etapa da rota, produto), inclusive nas etapas sem regra. Etapa sem regra
        /// fica sempre de fora do plano novo, então mostra o que já está atribuído com Atual = Novo.
        /// </summary>
        public static Exception Simular (string sPror_Pkey, string sProm_Pkey, out List<Linha_Simulacao> linhas, ConexaoSqlClient objConexao = null)
        {
            // Assigned first so that the out value is an empty list, not null, when loading fails.
            linhas = new List<Linha_Simulacao> ();

            bool blnFecharConexao = false;

            try
            {
                // A connection created here is closed in finally; one passed in by the caller is
                // left open.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient (GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                Dados objDados = Carregar (sPror_Pkey, sProm_Pkey, objConexao);
                Plano objPlano  = Calcular_Plano (objDados);

                // código e descrição do produto por prod_pkey
                Dictionary<string, Produto> dicProduto = objDados.Produtos.ToDictionary (objProduto => objProduto.Prod_Pkey, objProduto => objProduto);

                // Rows follow Sequencia and Ordem only, not the rule order Calcular_Plano uses to
                // hand out products.
                foreach (Etapa objEtapa in objDados.Etapas.OrderBy (objEtapa => objEtapa.Sequencia).ThenBy (objEtapa => objEtapa.Ordem))
                {
                    bool blnCoberta = objPlano.Etapas_Cobertas.Contains (objEtapa.Flcr_Pkey);

                    string sRegra = blnCoberta ? objDados.Regra_Por_Operacao[objEtapa.Oper_Pkey].Descricao : string.Empty;

                    // estado atual do banco para esta etapa
                    Dictionary<string, decimal> dicAtual = objDados.Atribuido
                        .Where (objAtrib => objAtrib.Key.Item1 == objEtapa.Flcr_Pkey)
                        .ToDictionary (objAtrib => objAtrib.Key.Item2, objAtrib => objAtrib.Value);

                    // etapa sem regra fica como está
                    Dictionary<string, decimal> dicNovo = blnCoberta
                        ? objPlano.Itens.Where (objItem => objItem.Flcr_Pkey == objEtapa.Flcr_Pkey).ToDictionary (objItem => objItem.Prod_Pkey, objItem => objItem.Quantidade)
                        : dicAtual;

                    // Covers products in either the current state or the plan. A product currently
                    // attributed but absent from the product set shows its prod_pkey as the code.
                    foreach (string sProdPkey in dicAtual.Keys.Union (dicNovo.Keys).Distinct ())
                    {
                        decimal dAtual = dicAtual.ContainsKey (sProdPkey) ? dicAtual[sProdPkey] : 0M;
                        decimal dNovo  = dicNovo.ContainsKey  (sProdPkey) ? dicNovo[sProdPkey]  : 0M;

                        dicProduto.TryGetValue (sProdPkey, out Produto objProduto);

                        string sSituacao;

                        // The tolerance test comes before the zero tests, so a difference of
                        // 0.0001 or less reads "Igual" even when one side is zero.
                        if (!blnCoberta)
                            sSituacao = "Etapa sem regra, fica como está";
                        else if (Math.Abs (dAtual - dNovo) <= cntTolerancia)
                            sSituacao = "Igual";
                        else if (dNovo == 0M)
                            sSituacao = "Sai desta etapa";
                        else if (dAtual == 0M)
                            sSituacao = "Entra nesta etapa";
                        else
                            sSituacao = "Muda a quantidade";

                        linhas.Add (new Linha_Simulacao ()
                        {
                            GridCol_Sequencia = objEtapa.Sequencia,
                            GridCol_Ordem     = objEtapa.Ordem,
                            GridCol_Etapa     = objEtapa.Descricao,
                            GridCol_Regra     = sRegra,
                            GridCol_Codigo    = objProduto != null ? objProduto.Codigo : sProdPkey, // produto não carregado: mostra a prod_pkey
                            GridCol_Descricao = objProduto != null ? objProduto.Descricao : "(produto sem saldo nesta rota)",
                            GridCol_Atual     = dAtual,
                            GridCol_Novo      = dNovo,
                            GridCol_Situacao  = sSituacao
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
                if (blnFecharConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar ();
            }
        }

        /// <summary>
        /// Rotas que atendem à OP, via sp_Negocios_Motor_Atribuicao_MP_Pegar_Rotas_OP.
        /// </summary>
        public static Exception Pegar_Rotas_OP (string sNumero_OP, out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;

            bool blnFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient (GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure ("sp_Negocios_Motor_Atribuicao_MP_Pegar_Rotas_OP");
                objSP.Adicionar_Parametro ("@pror_docu_numb", SqlDbType.Char, Normalizar_Numero_OP (sNumero_OP));

                objConexao.Carregar_Stored_Procedure (objSP);

                dados = objSP.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && blnFecharConexao)
                    objConexao.Fechar ();
            }
        }

        /// <summary>
        /// Completa o número da OP com zeros à esquerda até 10 posições, só quando a entrada
        /// é toda numérica.
        /// </summary>
        private static string Normalizar_Numero_OP (string sNumero_OP)
        {
            string sValor = (sNumero_OP ?? String.Empty).Trim ();

            // "123" becomes "0000000123". Text containing letters stays unchanged, and PadLeft
            // never truncates, so digit strings of 10 or more characters stay as they are. Empty
            // input stays empty.
            if (sValor.Length > 0 && sValor.All (char.IsDigit))
                sValor = sValor.PadLeft (10, '0');

            return sValor;
        }

        /// <summary>
        /// Divergências registradas no modo Comparar, via sp_Negocios_Motor_Atribuicao_MP_Pegar_Divergencias,
        /// filtradas por período e, opcionalmente, pelo número da OP.
        /// Linhas de falha de cálculo/comparação vêm com Flcr/Prod/quantidades nulos e a mensagem em Erro.
        /// </summary>
        public static Exception Pegar_Divergencias (DateTime dData_Inicial, DateTime dData_Final, string sNumero_OP, out DataTable dados, ConexaoSqlClient objConexao = null)
        {
            dados = null;

            bool blnFecharConexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient (GlobalUtil.Logon.String_Conexao);
                    blnFecharConexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure ("sp_Negocios_Motor_Atribuicao_MP_Pegar_Divergencias");
                // The time of day is dropped from both dates before they are sent.
                objSP.Adicionar_Parametro ("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.Date);
                objSP.Adicionar_Parametro ("@Data_Final", SqlDbType.DateTime, dData_Final.Date);
                // A blank OP number is sent as NULL.
                objSP.Adicionar_Parametro ("@pror_docu_numb", SqlDbType.Char, sNumero_OP.IsNullOrWhiteSpace () ? DBNull.Value : (object) Normalizar_Numero_OP (sNumero_OP));

                objConexao.Carregar_Stored_Procedure (objSP);

                dados = objSP.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && blnFecharConexao)
                    objConexao.Fechar ();
            }
        }

        /// <summary>
        /// Escreve o plano calculado em ficha_circulante_item: primeiro limpa cada etapa coberta
        /// (uma chamada por etapa), depois insere os itens do plano.
        /// </summary>
        public static void Aplicar (Plano plano, ConexaoSqlClient objConexao)
        {
            // All covered stages are cleared before any insert; clearing after inserting would
            // delete the items just written. A covered stage with no items ends empty. This method
            // opens no transaction of its own, so the caller decides whether the deletes and
            // inserts commit together.
            foreach (string sFlcrPkey in plano.Etapas_Cobertas)
            {
                Stored_Procedure objSPLimpar = new Stored_Procedure ("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Todos_Componentes");
                objSPLimpar.Adicionar_Parametro ("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse (sFlcrPkey));

                objConexao.Executar_Stored_Procedure (objSPLimpar);
            }

            foreach (Item_Plano objItem in plano.Itens)
            {
                Stored_Procedure objSPInserir = new Stored_Procedure ("sp_Negocios_Ficha_Circulante_Atribuir_Componente");
                objSPInserir.Adicionar_Parametro ("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse (objItem.Flcr_Pkey));
                objSPInserir.Adicionar_Parametro ("@flcri_prod_fkey", SqlDbType.Char, objItem.Prod_Pkey);
                objSPInserir.Adicionar_Parametro ("@flcri_qtde", SqlDbType.Decimal, objItem.Quantidade);

                objConexao.Executar_Stored_Procedure (objSPInserir);
            }
        }
    }
}
