/*
 * Holds the fixed catalog of fields a purchase order template can carry, split into header and
 * per-item fields, and checks templates against it. Pegar finds a definition by code and location.
 * The conversion helpers fix the stored text format for numbers, dates and yes/no values.
 * Validar_Valor checks one value against its field's type. Validar_Modelo checks a whole template:
 * its own settings, the header fields, each item and the cost center split, and sends per-field
 * checks through _Validar_Campos, which also uses Regra_Data.Interpretar for rule-mode fields.
 * Every check runs and adds its message to one list, so all problems come back together rather
 * than only the first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Compras.Pedido_Compra_Modelo
{
    /// <summary>
    /// Os campos que um modelo de pedido de compra pode levar.
    /// Cabeçalho e item podem ter campos com o mesmo código; o campo é achado pelo
    /// código junto com o lugar onde ele vai.
    ///
    /// O valor de todo campo é texto: número com ponto como separador decimal,
    /// data em yyyy-MM-dd, sim/não como 1 ou 0.
    /// </summary>
    public static class Catalogo_Campos
    {
        /// <summary>Onde o campo vai: uma vez para o pedido todo, ou uma para cada item.</summary>
        public enum eLocal
        {
            Cabecalho,
            Item
        }

        /// <summary>
        /// O que o valor do campo é. A validação usa isto para aceitar só o que cabe.
        /// </summary>
        public enum eTipo_Valor
        {
            /// <summary>Código de um cadastro do Atmos (filial, fornecedor, produto, centro de custo...).</summary>
            Cadastro,
            /// <summary>Texto livre.</summary>
            Texto,
            /// <summary>Número. No texto do campo o separador decimal é o ponto.</summary>
            Numero,
            /// <summary>Data, sempre guardada como yyyy-MM-dd.</summary>
            Data,
            /// <summary>Sim ou não. No texto do campo guarda-se 1 para sim e 0 para não.</summary>
            Sim_Nao,
            /// <summary>Uma lista fechada. Os valores aceitos estão em Valores_Lista.</summary>
            Lista
        }

        /// <summary>Um campo do catálogo.</summary>
        public class Definicao
        {
            /// <summary>
            /// Setters are internal, so only code in this assembly can build or change definitions.
            /// </summary>
            public string Codigo { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            /// <summary>
            /// Local has no initializer, so a Definicao built without setting it becomes a header
            /// field, because Cabecalho is the enum's default value (0).
            /// </summary>
            public eLocal Local { get; internal set; }
            public eTipo_Valor Tipo { get; internal set; } = eTipo_Valor.Texto;
            /// <summary>
            /// Se o campo pode ter uma regra (HOJE+5, DIA(10)+1...).
            /// Só os campos de data aceitam.
            /// </summary>
            public bool Aceita_Regra
            {
                // Derived from Tipo and has no setter, so changing a field's type to Data is
                // enough to make it accept rules. _Validar_Campos rejects Regra mode for every
                // other type.
                get { return Tipo == eTipo_Valor.Data; }
            }
            /// <summary>
            /// Se o campo pode receber uma fórmula que cita outro campo do próprio modelo.
            /// </summary>
            public bool Aceita_Formula { get; internal set; }
            /// <summary>Se o valor cai no pedido gerado.</summary>
            public bool Vai_Para_Pedido { get; internal set; } = true;
            /// <summary>Os valores aceitos quando o campo é do tipo Lista.</summary>
            public string[] Valores_Lista { get; internal set; } = new string[0];
        }

        /// <summary>
        /// Header field codes. Pegar matches them after trimming and ignoring case. OBSERVACOES is
        /// also reused as an item code, which is why a lookup needs the location as well as the
        /// code.
        /// </summary>
        public const string FILIAL_FATURAMENTO = "FILIAL_FATURAMENTO";
        public const string FORNECEDOR = "FORNECEDOR";
        public const string COMPRADOR = "COMPRADOR";
        public const string TIPO_PEDIDO = "TIPO_PEDIDO";
        public const string TIPO_MOVIMENTO = "TIPO_MOVIMENTO";
        public const string CONDICAO_PAGAMENTO = "CONDICAO_PAGAMENTO";
        public const string VENCIMENTO = "VENCIMENTO";
        public const string PLANO_CONTAS = "PLANO_CONTAS";
        public const string PERFIL_CENTRO_CUSTO = "PERFIL_CENTRO_CUSTO";
        public const string CARTEIRA = "CARTEIRA";
        public const string ALMOXARIFADO = "ALMOXARIFADO";
        public const string TIPO_FRETE = "TIPO_FRETE";
        public const string TRANSPORTADORA = "TRANSPORTADORA";
        public const string CONTATO = "CONTATO";
        public const string EMISSAO = "EMISSAO";
        public const string SUFIXO = "SUFIXO";
        public const string FRETE = "FRETE";
        public const string DESPESAS_ACESSORIAS = "DESPESAS_ACESSORIAS";
        public const string SEGURO = "SEGURO";
        public const string DESCONTO = "DESCONTO";
        public const string FRETE_BASE_IPI = "FRETE_BASE_IPI";
        public const string INSPECAO = "INSPECAO";
        public const string REFERENTE = "REFERENTE";
        public const string OBSERVACOES = "OBSERVACOES";
        public const string MODELO_DOCUMENTO = "MODELO_DOCUMENTO";

        /// <summary>
        /// Item field codes. These are looked up only with eLocal.Item, so a template header that
        /// uses one of them is reported as an unknown field.
        /// </summary>
        public const string PRODUTO = "PRODUTO";
        public const string DESCRICAO = "DESCRICAO";
        public const string QUANTIDADE = "QUANTIDADE";
        public const string UNITARIO = "UNITARIO";
        public const string DESCONTO_PERCENTUAL = "DESCONTO_PERCENTUAL";
        public const string IPI_ALIQUOTA = "IPI_ALIQUOTA";
        public const string ICMS_ALIQUOTA = "ICMS_ALIQUOTA";
        public const string ICMS_BASE_PERCENTUAL = "ICMS_BASE_PERCENTUAL";
        public const string ICMS_ST_IVA = "ICMS_ST_IVA";
        public const string DATA_ENTREGA = "DATA_ENTREGA";
        public const string DATA_ENTREGA_FORNECEDOR = "DATA_ENTREGA_FORNECEDOR";
        public const string OBSERVACOES_TIPO = "OBSERVACOES_TIPO";
        public const string PROJETO = "PROJETO";
        public const string PART_NUMBER = "PART_NUMBER";

        /// <summary>
        /// Filled from the enum member names when the type is initialized. List fields are
        /// validated against these names, ignoring case, so renaming an enum member changes which
        /// stored values pass.
        /// </summary>
        public static readonly string[] Tipos_Frete = Enum.GetNames(typeof(clsPedido_Compra.eTipo_Frete));
        public static readonly string[] Tipos_Observacao = Enum.GetNames(typeof(clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo));

        /// <summary>
        /// The order of this list is the order that Cabecalho and Item yield. Static initializers
        /// run in textual order, so Tipos_Frete and Tipos_Observacao must stay above this list. If
        /// they were moved below it, they would still be null when their Valores_Lista are assigned
        /// here.
        /// </summary>
        private static readonly List<Definicao> myDefinicoes = new List<Definicao>
        {
            _Cab(FILIAL_FATURAMENTO, "Filial de faturamento", eTipo_Valor.Cadastro),
            _Cab(FORNECEDOR, "Fornecedor", eTipo_Valor.Cadastro),
            _Cab(COMPRADOR, "Comprador", eTipo_Valor.Cadastro),
            _Cab(TIPO_PEDIDO, "Tipo de pedido", eTipo_Valor.Cadastro),
            _Cab(TIPO_MOVIMENTO, "Tipo de movimento", eTipo_Valor.Cadastro),
            _Cab(CONDICAO_PAGAMENTO, "Condição de pagamento", eTipo_Valor.Cadastro),
            new Definicao { Codigo = VENCIMENTO, Descricao = "Vencimento das parcelas", Local = eLocal.Cabecalho, Tipo = eTipo_Valor.Data, Vai_Para_Pedido = false },
            _Cab(PLANO_CONTAS, "Plano de contas", eTipo_Valor.Cadastro),
            _Cab(PERFIL_CENTRO_CUSTO, "Perfil de centro de custo", eTipo_Valor.Cadastro),
            _Cab(CARTEIRA, "Carteira dos títulos", eTipo_Valor.Cadastro),
            _Cab(ALMOXARIFADO, "Almoxarifado de recebimento", eTipo_Valor.Cadastro),
            new Definicao { Codigo = TIPO_FRETE, Descricao = "Tipo de frete", Local = eLocal.Cabecalho, Tipo = eTipo_Valor.Lista, Valores_Lista = Tipos_Frete },
            _Cab(TRANSPORTADORA, "Transportadora", eTipo_Valor.Cadastro),
            _Cab(CONTATO, "Contato", eTipo_Valor.Texto),
            _Cab(EMISSAO, "Emissão", eTipo_Valor.Data),
            _Cab(SUFIXO, "Sufixo", eTipo_Valor.Texto),
            _Cab(FRETE, "Frete", eTipo_Valor.Numero),
            _Cab(DESPESAS_ACESSORIAS, "Despesas acessórias", eTipo_Valor.Numero),
            _Cab(SEGURO, "Seguro", eTipo_Valor.Numero),
            _Cab(DESCONTO, "Desconto", eTipo_Valor.Numero),
            _Cab(FRETE_BASE_IPI, "Frete na base do IPI", eTipo_Valor.Sim_Nao),
            _Cab(INSPECAO, "Requer inspeção pela Qualidade", eTipo_Valor.Sim_Nao),
            new Definicao { Codigo = REFERENTE, Descricao = "Referente a", Local = eLocal.Cabecalho, Tipo = eTipo_Valor.Texto, Aceita_Formula = true },
            new Definicao { Codigo = OBSERVACOES, Descricao = "Observações", Local = eLocal.Cabecalho, Tipo = eTipo_Valor.Texto, Aceita_Formula = true },
            new Definicao { Codigo = MODELO_DOCUMENTO, Descricao = "Modelo do documento de entrada", Local = eLocal.Cabecalho, Tipo = eTipo_Valor.Cadastro, Vai_Para_Pedido = false },

            _Item(PRODUTO, "Produto", eTipo_Valor.Cadastro),
            new Definicao { Codigo = DESCRICAO, Descricao = "Descrição", Local = eLocal.Item, Tipo = eTipo_Valor.Texto, Aceita_Formula = true },
            _Item(QUANTIDADE, "Quantidade", eTipo_Valor.Numero),
            _Item(UNITARIO, "Unitário", eTipo_Valor.Numero),
            _Item(DESCONTO_PERCENTUAL, "Desconto (%)", eTipo_Valor.Numero),
            _Item(IPI_ALIQUOTA, "Alíquota de IPI", eTipo_Valor.Numero),
            _Item(ICMS_ALIQUOTA, "Alíquota de ICMS", eTipo_Valor.Numero),
            _Item(ICMS_BASE_PERCENTUAL, "Base de cálculo do ICMS (%)", eTipo_Valor.Numero),
            _Item(ICMS_ST_IVA, "IVA do ICMS-ST", eTipo_Valor.Numero),
            _Item(DATA_ENTREGA, "Data de entrega", eTipo_Valor.Data),
            _Item(DATA_ENTREGA_FORNECEDOR, "Data de entrega do fornecedor", eTipo_Valor.Data),
            new Definicao { Codigo = OBSERVACOES, Descricao = "Observações do item", Local = eLocal.Item, Tipo = eTipo_Valor.Texto, Aceita_Formula = true },
            new Definicao { Codigo = OBSERVACOES_TIPO, Descricao = "Tipo da observação do item", Local = eLocal.Item, Tipo = eTipo_Valor.Lista, Valores_Lista = Tipos_Observacao },
            _Item(PROJETO, "Projeto", eTipo_Valor.Cadastro),
            _Item(PART_NUMBER, "Part number", eTipo_Valor.Texto)
        };

        /// <summary>
        /// Leaves Aceita_Formula false and Vai_Para_Pedido true. Entries that need other values use
        /// an object initializer directly in the list instead.
        /// </summary>
        private static Definicao _Cab(string sCodigo, string sDescricao, eTipo_Valor Tipo)
        {
            return new Definicao { Codigo = sCodigo, Descricao = sDescricao, Local = eLocal.Cabecalho, Tipo = Tipo };
        }
        private static Definicao _Item(string sCodigo, string sDescricao, eTipo_Valor Tipo)
        {
            return new Definicao { Codigo = sCodigo, Descricao = sDescricao, Local = eLocal.Item, Tipo = Tipo };
        }

        /// <summary>Os campos de cabeçalho, na ordem do catálogo.</summary>
        public static IEnumerable<Definicao> Cabecalho
        {
            // Returns a deferred query, so the filter runs again each time the result is
            // enumerated.
            get { return myDefinicoes.Where(x => x.Local == eLocal.Cabecalho); }
        }

        /// <summary>Os campos de item, na ordem do catálogo.</summary>
        public static IEnumerable<Definicao> Item
        {
            get { return myDefinicoes.Where(x => x.Local == eLocal.Item); }
        }

        /// <summary>Acha um campo pelo código. Nulo se não existir.</summary>
        public static Definicao Pegar(string sCodigo, eLocal Local)
        {
            // A null code is treated as empty and finds nothing. The first match wins. Example: "
            // observacoes " with Item returns "Observações do item", while the same text with
            // Cabecalho returns the header "Observações".
            return myDefinicoes.FirstOrDefault(x => x.Local == Local && string.Equals(x.Codigo, (sCodigo ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Converte um número para o texto do campo.</summary>
        public static string Numero_Para_Texto(decimal dValor)
        {
            // Invariant culture always gives a dot as the decimal separator and no thousands
            // separator, and decimal keeps its scale, e.g. 1.50m becomes "1.50".
            return dValor.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>Converte o texto de um campo de número. Falso se não for um número.</summary>
        public static bool Texto_Para_Numero(string sValor, out decimal dValor)
        {
            // The styles allow only a decimal point and a leading sign, with no thousands
            // separator, exponent or surrounding whitespace, so the input is trimmed first. "-2.5"
            // parses, while "1,5" and "1e3" fail.
            return decimal.TryParse((sValor ?? string.Empty).Trim(), NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out dValor);
        }

        /// <summary>Converte a data para o texto do campo.</summary>
        public static string Data_Para_Texto(DateTime dValor)
        {
            // Any time-of-day part is dropped, and month and day always get two digits.
            return dValor.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
        /// <summary>Converte o texto de um campo de data. Falso se não for data.</summary>
        public static bool Texto_Para_Data(string sValor, out DateTime dValor)
        {
            // The format must match exactly: a month or day without its leading zero, or any time
            // part, makes it fail. Null becomes empty and fails.
            return DateTime.TryParseExact((sValor ?? string.Empty).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dValor);
        }

        /// <summary>Converte o texto de um campo sim/não. Falso se não for um deles.</summary>
        public static bool Texto_Para_Sim_Nao(string sValor, out bool bValor)
        {
            // Only exactly "1" or "0" are accepted after trimming, so "sim" or "true" fail. bValor
            // is false for any text other than "1", including failed input, so callers must check
            // the return value.
            var sTexto = (sValor ?? string.Empty).Trim();
            bValor = sTexto == "1";
            return sTexto == "1" || sTexto == "0";
        }

        /// <summary>
        /// Confere se o valor de um campo cabe no próprio campo. Devolve a mensagem do
        /// problema, ou vazio se estiver tudo certo.
        /// </summary>
        public static string Validar_Valor(Definicao definicao, string sValor)
        {
            // A blank value passes for every type. Whether a value is required is checked in
            // _Validar_Campos for Fixo mode. definicao is dereferenced only after this point and
            // must not be null.
            if (string.IsNullOrWhiteSpace(sValor))
            {
                return string.Empty;
            }

            switch (definicao.Tipo)
            {
                case eTipo_Valor.Numero:
                    decimal dNumero;
                    if (!Texto_Para_Numero(sValor, out dNumero))
                    {
                        return definicao.Descricao + ": \"" + sValor + "\" não é um número.";
                    }
                    // Zero is allowed. Negatives are rejected for every numeric field, including
                    // the header Desconto.
                    if (dNumero < decimal.Zero)
                    {
                        return definicao.Descricao + ": o valor não pode ser negativo.";
                    }
                    return string.Empty;

                // Only the format is checked here. Rule text never reaches this method, because
                // _Validar_Campos handles Regra mode and moves on before calling it.
                case eTipo_Valor.Data:
                    DateTime dData;
                    if (!Texto_Para_Data(sValor, out dData))
                    {
                        return definicao.Descricao + ": \"" + sValor + "\" não é uma data.";
                    }
                    return string.Empty;

                case eTipo_Valor.Sim_Nao:
                    bool bValor;
                    if (!Texto_Para_Sim_Nao(sValor, out bValor))
                    {
                        return definicao.Descricao + ": use 1 para sim e 0 para não.";
                    }
                    return string.Empty;

                case eTipo_Valor.Lista:
                    // Compares the trimmed value ignoring case, but the error message quotes the
                    // input as it was given.
                    if (!definicao.Valores_Lista.Any(x => string.Equals(x, sValor.Trim(), StringComparison.OrdinalIgnoreCase)))
                    {
                        return definicao.Descricao + ": \"" + sValor + "\" não está entre os valores aceitos (" + string.Join(", ", definicao.Valores_Lista) + ").";
                    }
                    return string.Empty;

                // Cadastro and Texto accept any non-blank text here. This method does not check
                // whether a cadastro code exists.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Confere o modelo inteiro e devolve a lista de problemas. Lista vazia é modelo válido.
        /// </summary>
        public static List<string> Validar_Modelo(clsPedido_Compra_Modelo objModelo)
        {
            var listProblemas = new List<string>();

            // objModelo must not be null, and its Campos, Itens and Centros_Custo_Rateio
            // collections are used without null checks.
            if (string.IsNullOrWhiteSpace(objModelo.Nome))
            {
                listProblemas.Add("Informe o nome do modelo.");
            }
            if (string.IsNullOrWhiteSpace(objModelo.Filial_ID))
            {
                listProblemas.Add("Informe a filial do modelo.");
            }
            // A tolerance left null is not checked. The percentage range includes both ends, so 0
            // and 100 are accepted.
            if (objModelo.Tolerancia_Percentual.HasValue)
            {
                if (objModelo.Tolerancia_Percentual.Value < decimal.Zero || objModelo.Tolerancia_Percentual.Value > 100)
                {
                    listProblemas.Add("A tolerância em percentual precisa ficar entre 0 e 100.");
                }
            }
            if (objModelo.Tolerancia_Valor.HasValue)
            {
                if (objModelo.Tolerancia_Valor.Value < decimal.Zero)
                {
                    listProblemas.Add("A tolerância em valor não pode ser negativa.");
                }
            }

            _Validar_Campos(objModelo.Campos, eLocal.Cabecalho, "Cabeçalho", listProblemas);

            // With no items this adds one message, and the loop below does not run.
            if (objModelo.Itens.Count == 0)
            {
                listProblemas.Add("O modelo precisa de pelo menos um item.");
            }
            for (var i = 0; i < objModelo.Itens.Count; i++)
            {
                var item = objModelo.Itens[i];
                // Positions are 1-based in messages, so the first item is reported as "Item 1".
                var sOnde = string.Format("Item {0}", i + 1);
                // The accepted range is 1 to 60 inclusive.
                if (item.Repetir_Meses < 1 || item.Repetir_Meses > 60)
                {
                    listProblemas.Add(sOnde + ": a repetição precisa ficar entre 1 e 60 meses.");
                }

                _Validar_Campos(item.Campos, eLocal.Item, sOnde, listProblemas);

                var produto = item.Campo(PRODUTO);
                // This catches a Fixo product with a blank value, which _Validar_Campos lets
                // through because Cadastro fields may be blank. A missing PRODUTO entry is also
                // reported here.
                if (produto == null || (produto.Modo != clsPedido_Compra_Modelo_Campo.eModo.Perguntar && string.IsNullOrWhiteSpace(produto.Valor)))
                {
                    listProblemas.Add(sOnde + ": informe o produto, ou marque o produto como Perguntar.");
                }
            }

            // o perfil de centro de custo do cabeçalho e o rateio do modelo são jeitos
            // diferentes de dizer a mesma coisa, e os dois juntos não são aceitos
            var perfil = objModelo.Campo(PERFIL_CENTRO_CUSTO);
            // The profile counts as used when it is set to Perguntar or has a value. It conflicts
            // only if the split also has rows.
            if (perfil != null && (perfil.Modo == clsPedido_Compra_Modelo_Campo.eModo.Perguntar || !string.IsNullOrWhiteSpace(perfil.Valor)))
            {
                if (objModelo.Centros_Custo_Rateio.Count > 0)
                {
                    listProblemas.Add("Use o perfil de centro de custo ou o rateio do modelo, não os dois.");
                }
            }
            if (objModelo.Centros_Custo_Rateio.Count > 0)
            {
                // The sum must be exactly 100. Example: three shares of 33.33 sum to 99.99, and
                // the message shows "99,99%" in pt-BR format.
                var dTotal = objModelo.Centros_Custo_Rateio.Sum(x => x.Percentual_Rateio);
                if (dTotal != 100)
                {
                    listProblemas.Add("O rateio de centro de custo soma " + dTotal.ToString("0.##", CultureInfo.GetCultureInfo("pt-BR")) + "%. Ele precisa somar 100%.");
                }
                // Checked separately from the sum, so shares of 100 and 0 add up correctly but are
                // still rejected.
                if (objModelo.Centros_Custo_Rateio.Any(x => x.Percentual_Rateio <= decimal.Zero))
                {
                    listProblemas.Add("Todo centro de custo do rateio precisa de percentual maior que zero.");
                }
                // Groups by the trimmed ID with the default comparer, so IDs that differ only in
                // case are counted as different here, unlike field codes.
                if (objModelo.Centros_Custo_Rateio.GroupBy(x => x.ID.Trim()).Any(g => g.Count() > 1))
                {
                    listProblemas.Add("O mesmo centro de custo aparece duas vezes no rateio.");
                }
            }

            return listProblemas;
        }

        private static void _Validar_Campos(List<clsPedido_Compra_Modelo_Campo> listCampos, eLocal Local, string sOnde, List<string> listProblemas)
        {
            // A fresh set is made on each call, so the header and each item are checked for
            // duplicates separately. A code used in both the header and an item is not a
            // duplicate.
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var campo in listCampos)
            {
                var definicao = Pegar(campo.Codigo, Local);
                if (definicao == null)
                {
                    // An unknown code gets no further checks.
                    listProblemas.Add(sOnde + ": o campo \"" + campo.Codigo + "\" não existe no " + (Local == eLocal.Item ? "item" : "cabeçalho") + ".");
                    continue;
                }
                // Adds the catalog's own code, so "frete" and "FRETE" count as the same field.
                // Only the second and later occurrences are reported; the first is still validated
                // in full.
                if (!set.Add(definicao.Codigo))
                {
                    listProblemas.Add(sOnde + ": o campo \"" + definicao.Descricao + "\" aparece duas vezes.");
                    continue;
                }

                // In rule mode only the rule text is checked, and campo.Valor is ignored.
                if (campo.Modo == clsPedido_Compra_Modelo_Campo.eModo.Regra)
                {
                    if (!definicao.Aceita_Regra)
                    {
                        listProblemas.Add(sOnde + ": o campo \"" + definicao.Descricao + "\" não aceita regra, só os campos de data.");
                        continue;
                    }
                    Regra_Data.Regra regra;
                    string sErro;
                    if (!Regra_Data.Interpretar(campo.Regra, out regra, out sErro))
                    {
                        listProblemas.Add(sOnde + ", " + definicao.Descricao + ": " + sErro);
                    }
                    continue;
                }

                // campo fixo precisa ter o que gravar; texto e cadastro podem ficar vazios
                if (campo.Modo == clsPedido_Compra_Modelo_Campo.eModo.Fixo && definicao.Tipo != eTipo_Valor.Texto && definicao.Tipo != eTipo_Valor.Cadastro && string.IsNullOrWhiteSpace(campo.Valor))
                {
                    listProblemas.Add(sOnde + ": o campo \"" + definicao.Descricao + "\" está fixo e sem valor.");
                }

                // Runs for every mode except Regra, so a value given with Perguntar is still
                // checked. For example, "-1" in Quantidade is rejected.
                var sProblema = Validar_Valor(definicao, campo.Valor);
                if (sProblema.Length > 0)
                {
                    // Produces messages such as "Item 2, Quantidade: o valor não pode ser
                    // negativo."
                    listProblemas.Add(sOnde + ", " + sProblema);
                }
            }
        }
    }
}
