using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Negocios.Faturamento;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Nota a partir de ordem de serviço.
    ///
    /// Três modos sobre o MESMO cabeçalho de Nota_Fiscal_Propria:
    ///
    ///   - remessa pelos itens de uma ordem de serviço só;
    ///   - remessa do produto objeto, de uma ou mais ordens, todas com produto objeto;
    ///   - faturamento, com a condição de pagamento e o desconto das ordens.
    ///
    /// As ordens escolhidas precisam ser do mesmo cliente. Movimento, série, condição, tipo e status
    /// sugeridos vêm da primeira ordem que os informa; divergências entre as ordens viram avisos.
    ///
    /// Pode sair mais de uma nota da mesma ordem de serviço. Por isso cada linha traz a quantidade
    /// PENDENTE e a linha marcada acima dela é apontada.
    ///
    /// Os itens saem com Ordem_Servico_Item / Ordem_Servico preenchidos.
    /// Sequência típica: Carregar -> Conferir -> Montar.
    /// </summary>
    public class Ordem_Servico_Nota : ClasseBaseConexao
    {
        #region Tipos

        public enum eModo
        {
            /// <summary>Remessa pelos itens de uma ordem de serviço só.</summary>
            Remessa_Itens = 0,
            /// <summary>Remessa do produto objeto. Todas as ordens precisam ter produto objeto.</summary>
            Remessa_Produto_Objeto = 1,
            /// <summary>Faturamento, com condição de pagamento e desconto.</summary>
            Faturamento = 2
        }

        public enum eOpcao
        {
            /// <summary>Produtos e serviços.</summary>
            Conjugado = 0,
            /// <summary>Somente os produtos.</summary>
            Produto = 1,
            /// <summary>Somente os serviços.</summary>
            Servico = 2
        }

        #endregion

        #region Propriedades públicas

        public eModo     Modo      { get; private set; }
        public eOpcao    Opcao     { get; private set; }
        public List<OS_Origem> Ordens { get; } = new List<OS_Origem>();
        public List<Linha> Linhas { get; } = new List<Linha>();
        public List<string> Avisos { get; } = new List<string>();

        /// <summary>Cliente sugerido: o da primeira ordem.</summary>
        public string Cliente_Sugerido => Ordens.Count == 0 ? string.Empty : Ordens[0].Cliente;

        /// <summary>Tipo de movimento sugerido: o primeiro informado entre as ordens.</summary>
        public string Movimento_Sugerido => Ordens.Select(o => o.Movimento_Sugerido).FirstOrDefault(s => s != string.Empty) ?? string.Empty;

        /// <summary>Série sugerida: a primeira informada entre as ordens.</summary>
        public string Serie_Sugerida => Ordens.Select(o => o.Serie_Sugerida).FirstOrDefault(s => s != string.Empty) ?? string.Empty;

        /// <summary>Condição de pagamento sugerida. Só para o faturamento.</summary>
        public string Condicao_Sugerida => Modo != eModo.Faturamento ? string.Empty : Ordens.Select(o => o.Condicao).FirstOrDefault(s => s != string.Empty) ?? string.Empty;

        /// <summary>Desconto total sugerido: a soma dos descontos das ordens.</summary>
        public decimal Desconto_Sugerido => Modo != eModo.Faturamento ? decimal.Zero : Ordens.Sum(o => o.Desconto);

        /// <summary>
        /// Vendedor das ordens escolhidas. String.Empty se as ordens tiverem vendedores diferentes,
        /// e a nota NAO o sugere nesse caso.
        /// </summary>
        public string Vendedor_OS
        {
            get
            {
                // Empty values are ignored and the rest are compared ignoring case. "ana" and
                // "ANA" count as one seller, and the spelling of the first order is returned.
                var vendedores = Ordens.Select(o => o.Vendedor).Where(s => s != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).ToList();

                // Zero sellers or two or more both give an empty string.
                return vendedores.Count != 1 ? string.Empty : vendedores[0];
            }
        }

        /// <summary>Filial da OS: quando as ordens escolhidas são de filiais diferentes, esta fica vazia e a nota não a sugere.</summary>
        public string Filial_OS
        {
            get
            {
                // Same rule as Vendedor_OS. An empty result means either no branch or several
                // branches.
                var filiais = Ordens.Select(o => o.Filial).Where(s => s != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).ToList();

                return filiais.Count != 1 ? string.Empty : filiais[0];
            }
        }

        /// <summary>Tipo sugerido da ordem de serviço. Só na remessa.</summary>
        public string Tipo_OS_Sugerido => Modo == eModo.Faturamento ? string.Empty : Ordens.Select(o => o.Tipo_Sugerido).FirstOrDefault(s => s != string.Empty) ?? string.Empty;

        /// <summary>Status sugerido da ordem de serviço. Só na remessa.</summary>
        public string Status_OS_Sugerido => Modo == eModo.Faturamento ? string.Empty : Ordens.Select(o => o.Status_Sugerido).FirstOrDefault(s => s != string.Empty) ?? string.Empty;

        #endregion

        /// <summary>
        /// Origem da nota: as ordens de serviço escolhidas.
        /// </summary>
        public class OS_Origem
        {
            public int      ID          { get; internal set; }
            public string   Pkey        { get; internal set; } = string.Empty;
            public string   Numero      { get; internal set; } = string.Empty;
            public DateTime Abertura    { get; internal set; } = DateTime.MinValue;
            public string   Cliente     { get; internal set; } = string.Empty;
            public string   Cliente_Nome{ get; internal set; } = string.Empty;
            public string   Filial      { get; internal set; } = string.Empty;
            public string   Tipo        { get; internal set; } = string.Empty;
            public string   Status      { get; internal set; } = string.Empty;
            public string   Vendedor    { get; internal set; } = string.Empty;
            public string   Condicao    { get; internal set; } = string.Empty;
            public string   Produto_Objeto { get; internal set; } = string.Empty;
            public decimal  Desconto    { get; internal set; }
            public string   Movimento_Sugerido { get; internal set; } = string.Empty;
            public string   Serie_Sugerida     { get; internal set; } = string.Empty;
            public string   Tipo_Sugerido      { get; internal set; } = string.Empty;
            public string   Status_Sugerido    { get; internal set; } = string.Empty;

        }

        /// <summary>Linha da OS: um item de produto ou de serviço.</summary>
        public class Linha
        {
            public string   OS_Pkey     { get; internal set; } = string.Empty;
            public string   OS_Numero   { get; internal set; } = string.Empty;
            public string   Item_Pkey   { get; internal set; } = string.Empty;
            public string   Produto     { get; internal set; } = string.Empty;
            public string   Codigo      { get; internal set; } = string.Empty;
            public string   Descricao   { get; internal set; } = string.Empty;
            public string   Unidade     { get; internal set; } = string.Empty;
            public bool     Servico     { get; internal set; }

            /// <summary>Quantidade da OS.</summary>
            public decimal  Quantidade  { get; internal set; }
            /// <summary>Quantidade já emitida em notas.</summary>
            public decimal  Emitida     { get; internal set; }
            /// <summary>Quantidade que ainda falta emitir.</summary>
            public decimal  Pendente    { get; internal set; }
            /// <summary>Unitário carregado para a linha.</summary>
            public decimal  Unitario    { get; internal set; }

            /// <summary>Marcada: entra na nota.</summary>
            public bool     Marcada     { get; set; }
            /// <summary>Quantidade que esta nota traz. Por linha: cada nota da mesma ordem de serviço pode ser diferente.</summary>
            public decimal  Quantidade_Nota { get; set; }
            /// <summary>Unitário que esta nota traz.</summary>
            public decimal  Unitario_Nota   { get; set; }

            /// <summary>Marcada e acima do que falta emitir.</summary>
            public bool     Acima_Do_Pendente   => Marcada && Quantidade_Nota > Pendente;

        }

        /// <summary>Parâmetros da nota que a tela escolhe.</summary>
        public class Parametros
        {
            public string   Filial      { get; set; } = string.Empty;
            public string   Movimento   { get; set; } = string.Empty;
            public string   Serie       { get; set; } = string.Empty;
            public string   Cliente     { get; set; } = string.Empty;
            public string   Vendedor    { get; set; } = string.Empty;
            /// <summary>Vendedor EFETIVO gravado na nota. Vazio = mesmo do Vendedor.</summary>
            public string   Vendedor_Efetivo { get; set; } = string.Empty;
            public string   Condicao    { get; set; } = string.Empty;
            public decimal  Desconto    { get; set; }

            /// <summary>Tipo da ordem de serviço, escolhido na remessa.</summary>
            public string   Tipo_OS     { get; set; } = string.Empty;
            /// <summary>Status da ordem de serviço, escolhido na remessa.</summary>
            public string   Status_OS   { get; set; } = string.Empty;
        }

        #region Construtores

        public Ordem_Servico_Nota(clsSessao objSessao)
            : base(objSessao) { }

        public Ordem_Servico_Nota(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public Ordem_Servico_Nota(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }

        #endregion

        #region Carregar das ordens

        /// <summary>Carrega as ordens de serviço e os itens sugeridos para a nota e os avisos.</summary>
        public Exception Carregar(IList<int> ids, eModo modo, eOpcao opcao = eOpcao.Conjugado)
        {
            try
            {
                // Every public method returns its error instead of throwing, and returns null on
                // success.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new Exceptions.MensagemInformativa_Exception("Não há conexão aberta para carregar as ordens de serviço.");

                // Limpa o carregamento anterior, sempre que as ordens mudam.
                Ordens.Clear();
                // Cleared before the ids are checked, so every early return below also leaves
                // empty lists.
                Linhas.Clear();
                Avisos.Clear();

                Modo   = modo;
                // The option only matters in billing. Both shipment modes always load products and
                // services together.
                Opcao  = modo == eModo.Faturamento ? opcao : eOpcao.Conjugado;

                // A null list counts as empty, ids of zero or less are dropped and repeats are
                // removed. For example {3, 0, 3, -1, 7} becomes {3, 7}.
                var oLista = (ids ?? new List<int>()).Where(i => i > 0).Distinct().ToList();
                if (oLista.Count == 0)
                    return new Exceptions.MensagemInformativa_Exception("Escolha ao menos uma ordem de serviço.");
                if (modo == eModo.Remessa_Itens && oLista.Count > 1)
                    return new Exceptions.MensagemInformativa_Exception("A remessa pelos itens é de uma ordem de serviço só. Para várias, use a remessa do produto objeto.");

                var oSP = new Stored_Procedure("sp_Negocios_Ordem_Servico_Nota_Carregar");
                // The ids go as one comma-separated string, "3,7" for the list above.
                oSP.Adicionar_Parametro("@oser_ids", SqlDbType.VarChar, string.Join(",", oLista), false);
                // Mode letters: O for the repaired equipment, R for the order's items, F for
                // billing. The option follows as P, S or C.
                oSP.Adicionar_Parametro("@Modo", SqlDbType.Char, modo == eModo.Remessa_Produto_Objeto ? "O" : modo == eModo.Remessa_Itens ? "R" : "F", false);
                oSP.Adicionar_Parametro("@Opcao", SqlDbType.Char, Opcao == eOpcao.Produto ? "P" : Opcao == eOpcao.Servico ? "S" : "C", false);
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                var oDs = oSP.Retorno_DataSet;

                // The first result set holds the orders and the second holds the lines. Reading
                // them in this order matters.
                foreach (DataRow oRow in oDs.Tables[0].Rows)
                    Ordens.Add(new OS_Origem
                    {
                        ID          = Convert.ToInt32(oRow["OS_ID"]),
                        Pkey        = oRow["OS_Pkey"].ToString().Trim(),
                        Numero      = oRow["Numero"].ToString().Trim(),
                        Abertura    = oRow["Abertura"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(oRow["Abertura"]),
                        Cliente     = oRow["Cliente"].ToString().Trim(),
                        Cliente_Nome= oRow["Cliente_Nome"].ToString().Trim(),
                        Filial      = oRow["Filial"].ToString().Trim(),
                        Tipo        = oRow["Tipo"].ToString().Trim(),
                        Status      = oRow["Status"].ToString().Trim(),
                        Vendedor    = oRow["Vendedor"].ToString().Trim(),
                        Condicao    = oRow["Condicao"].ToString().Trim(),
                        Produto_Objeto = oRow["Produto_Objeto"].ToString().Trim(),
                        Movimento_Sugerido = oRow["Movimento_Sugerido"].ToString().Trim(),
                        Serie_Sugerida     = oRow["Serie_Sugerida"].ToString().Trim(),
                        Desconto           = Convert.ToDecimal(oRow["Desconto"]),
                        Tipo_Sugerido   = oRow["Tipo_Sugerido"].ToString().Trim(),
                        Status_Sugerido = oRow["Status_Sugerido"].ToString().Trim()
                    });

                // Fewer rows than requested ids means some order was not found. Extra rows would
                // not trip this check.
                if (Ordens.Count < oLista.Count)
                    return _Falhar("Uma ou mais ordens de serviço não foram localizadas. Elas podem ter sido excluídas por outro usuário.");

                // Todas as ordens precisam ser do mesmo cliente, e o cliente precisa estar informado
                if (Ordens.Select(o => o.Cliente).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1 || Ordens.Any(o => o.Cliente == string.Empty))
                    return _Falhar("As ordens de serviço escolhidas não pertencem ao mesmo cliente.");

                // Remessa do produto objeto precisa de produto objeto em TODAS
                if (modo == eModo.Remessa_Produto_Objeto && Ordens.Any(o => o.Produto_Objeto == string.Empty))
                    return _Falhar("Uma ou mais ordens de serviço escolhidas não têm produto objeto: " + string.Join(", ", Ordens.Where(o => o.Produto_Objeto == string.Empty).Select(o => o.Numero)) + ".");

                // Número da OS por item, para gravar na nota e na tela. A chave é o Pkey em maiúsculas
                var oNumeroPorPkey = Ordens.ToDictionary(o => o.Pkey.ToUpperInvariant(), o => o.Numero);

                foreach (DataRow oRow in oDs.Tables[1].Rows)
                {
                    var sPkey = oRow["OS_Pkey"].ToString().Trim();

                    string sNumero;
                    // Convert.ToDecimal throws on a null Pendente or Unitario. The catch returns
                    // that exception, and the lists stay partly filled.
                    var dPendente = Convert.ToDecimal(oRow["Pendente"]);

                    var dUnitario = Convert.ToDecimal(oRow["Unitario"]);

                    Linhas.Add(new Linha
                    {
                        OS_Pkey         = sPkey,
                        OS_Numero       = oNumeroPorPkey.TryGetValue(sPkey.ToUpperInvariant(), out sNumero) ? sNumero : string.Empty,
                        Item_Pkey       = oRow["Item_Pkey"]   == DBNull.Value ? string.Empty : oRow["Item_Pkey"].ToString().Trim(),
                        Produto         = oRow["Produto"].ToString().Trim(),
                        Codigo          = oRow["Codigo"].ToString().Trim(),
                        Descricao       = oRow["Descricao"].ToString().Trim(),
                        Unidade         = oRow["Unidade"].ToString().Trim(),
                        Servico         = Convert.ToBoolean(oRow["Servico"]),
                        Quantidade      = Convert.ToDecimal(oRow["Quantidade"]),
                        Emitida         = Convert.ToDecimal(oRow["Emitida"]),
                        Pendente        = dPendente,
                        Unitario        = dUnitario,

                        // Pendente: vem o que falta. Emitido por inteiro: vem zero
                        Quantidade_Nota = dPendente > decimal.Zero ? dPendente : decimal.Zero,

                        // O unitário da nota começa com o carregado
                        Unitario_Nota   = dUnitario
                    });
                }

                // Warnings are built only after the orders and lines are fully loaded. They use
                // Modo, Ordens and Linhas as they are now.
                _Montar_Avisos();

                return null;
            }
            catch (Exception oEx) { return oEx; }
        }

        #endregion

        #region Métodos auxiliares


        // Limpa o carregamento e devolve a mensagem.
        private Exception _Falhar(string sMensagem)
        {
            Ordens.Clear();
            Linhas.Clear();
            Avisos.Clear();
            return new Exceptions.MensagemInformativa_Exception(sMensagem);
        }

        private void _Montar_Avisos()
        {
            // An empty line list is reported with a text that depends on the mode. The load itself
            // still succeeds.
            if (Linhas.Count == 0)
                Avisos.Add(Modo == eModo.Faturamento
                    ? "As ordens de serviço não têm itens que saem na nota de faturamento com a opção escolhida."
                    : Modo == eModo.Remessa_Itens ? "A ordem de serviço não tem itens de remessa." : "As ordens de serviço não têm produto objeto.");

            // "Nada a emitir" dito no aviso, em vez de uma tela de quantidade zero sem explicação
            var iPendentes = Linhas.Count(l => l.Pendente <= decimal.Zero);

            // For example, 2 of 5 lines with Pendente 0 gives "2 de 5 linhas...". When all 5 are
            // at zero, the "Tudo já saiu" text is used instead.
            if (iPendentes > 0 && Linhas.Count > 0)
                Avisos.Add(iPendentes == Linhas.Count
                    ? "Tudo já saiu em nota. Para emitir de novo, informe a quantidade na linha."
                    : $"{iPendentes} de {Linhas.Count} linhas já saíram em nota e começam com quantidade zero.");

            // Várias ordens: aponta o que diverge entre elas
            if (Ordens.Count > 1)
            {
                var lDiverge = new List<string>();

                // Empty suggestions are ignored, so an order that suggests nothing never counts as
                // a divergence.
                if (Ordens.Select(o => o.Movimento_Sugerido).Where(s => s != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1)
                    lDiverge.Add("o tipo de movimento");

                if (Ordens.Select(o => o.Serie_Sugerida).Where(s => s != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1)
                    lDiverge.Add("a série");

                if (Modo == eModo.Faturamento && Ordens.Select(o => o.Condicao).Where(s => s != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1)
                    lDiverge.Add("a condição de pagamento");

                if (lDiverge.Count > 0)
                    Avisos.Add($"As ordens de serviço sugerem {_Juntar(lDiverge)} diferentes. Veio o da primeira ({Ordens[0].Numero}). Confira antes de montar.");

                // Desconto: soma dos descontos das ordens
                if (Modo == eModo.Faturamento && Ordens.Count(o => o.Desconto != decimal.Zero) > 1)
                    Avisos.Add($"O desconto da nota é a soma dos descontos das ordens de serviço ({Desconto_Sugerido:N2}).");

                // Na remessa, o tipo e o status sugeridos da primeira ordem valem para todas
                if (Modo != eModo.Faturamento && Ordens.Select(o => o.Status_Sugerido).Where(s => s != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1)
                    Avisos.Add($"As ordens de serviço estão em status diferentes. O tipo e o status sugeridos vêm da primeira ({Ordens[0].Numero}) e valem para todas.");
            }

            // Filial diferente entre as ordens. A nota sai de uma filial só
            if (Filial_OS == string.Empty && Ordens.Count > 1)
                Avisos.Add("As ordens de serviço são de filiais diferentes. Confira a filial da nota.");
        }

        private static string _Juntar(List<string> lst)
        {
            // Joins Portuguese style: ["a", "b", "c"] gives "a, b e c", and ["a"] gives "a". An
            // empty list throws on lst[-1], so the caller only calls it when lDiverge.Count > 0.
            return lst.Count == 1 ? lst[0] : string.Join(", ", lst.Take(lst.Count - 1)) + " e " + lst[lst.Count - 1];
        }


        #endregion

        #region Tipos de movimento em que a OS entra

        /// <summary>
        /// Carrega os tipos de movimento do Modo escolhido, conforme o usuário da sessão.
        /// </summary>
        public Exception Movimentos(eModo modo, out List<KeyValuePair<string, string>> movimentos)
        {
            // Set before the try so the caller always gets a list, empty on any error.
            movimentos = new List<KeyValuePair<string, string>>();

            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new Exceptions.MensagemInformativa_Exception("Não há conexão aberta para carregar os tipos de movimento.");

                var oSP = new Stored_Procedure("sp_Negocios_Ordem_Servico_Nota_Movimentos");
                // Both shipment modes send "R", so they share the same list of movement types.
                oSP.Adicionar_Parametro("@Modo", SqlDbType.Char, modo == eModo.Faturamento ? "F" : "R", false);

                // Usuário da sessão
                oSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao?.Usuario?.ID ?? string.Empty, false);
                // The list is filtered by the session user. With no session or no user, an empty
                // key is sent.
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                foreach (DataRow oRow in oSP.Retorno_DataSet.Tables[0].Rows)
                    movimentos.Add(new KeyValuePair<string, string>(
                        oRow["Movimento"].ToString().Trim(),
                        string.Format("{0} - {1}", oRow["Codigo"], oRow["Descricao"])));

                return null;
            }
            catch (Exception oEx) { return oEx; }
        }

        /// <summary>Linhas marcadas em que a quantidade escolhida passa do que ainda falta emitir.</summary>
        public List<Linha> Linhas_Acima_Do_Pendente()
        {
            // Conferir does not block quantities above the pending one. The caller checks this
            // list and decides.
            return Linhas.Where(l => l.Acima_Do_Pendente).ToList();
        }

        #endregion
        #region Conferir e montar

        /// <summary>
        /// Confere os parâmetros e as linhas antes de montar.
        /// </summary>
        public Exception Conferir(Parametros p)
        {
            try
            {
                if (Ordens.Count == 0)
                    return new Exceptions.MensagemInformativa_Exception("Escolha as ordens de serviço.");

                if (p == null)
                    return new Exceptions.MensagemInformativa_Exception("Informe os dados da nota.");

                var lErros = new List<string>();

                var lMarcadas = Linhas.Where(l => l.Marcada).ToList();
                if (lMarcadas.Count == 0)
                    lErros.Add(Modo == eModo.Faturamento ? "Marque ao menos um item para o faturamento." : "Marque ao menos um item para a remessa.");

                // Marked lines need a positive quantity. A zero unit price is allowed, and only a
                // negative one is refused.
                foreach (var oLinha in lMarcadas.Where(x => x.Quantidade_Nota <= decimal.Zero))
                    lErros.Add($"OS {oLinha.OS_Numero}, item {oLinha.Codigo}: informe a quantidade.");

                foreach (var oLinha in lMarcadas.Where(x => x.Unitario_Nota < decimal.Zero))
                    lErros.Add($"OS {oLinha.OS_Numero}, item {oLinha.Codigo}: o unitário não pode ser negativo.");

                if (string.IsNullOrWhiteSpace(p.Filial))
                    lErros.Add("Escolha a filial da nota.");

                if (string.IsNullOrWhiteSpace(p.Movimento))
                    lErros.Add("Escolha o tipo de movimento.");

                if (string.IsNullOrWhiteSpace(p.Serie))
                    lErros.Add("Escolha a série.");

                if (string.IsNullOrWhiteSpace(p.Cliente))
                    lErros.Add("Escolha o destinatário.");

                if (string.IsNullOrWhiteSpace(p.Vendedor))
                    lErros.Add("Escolha o vendedor.");

                // A negative discount is refused in every mode, even though the shipment modes
                // record zero.
                if (p.Desconto < decimal.Zero)
                    lErros.Add("O desconto não pode ser negativo.");

                // All problems are gathered into one message, one per line, instead of stopping at
                // the first.
                if (lErros.Count > 0)
                    return new Exceptions.MensagemInformativa_Exception("A nota não pode ser montada:" + Environment.NewLine + Environment.NewLine +
                                                                        "- " + string.Join(Environment.NewLine + "- ", lErros));

                return null;
            }
            catch (Exception oEx) { return oEx; }
        }

        /// <summary>
        /// Monta a nota na Nota_Fiscal_Propria_Inclusao e calcula.
        /// A gravação fica com quem chama.
        /// </summary>
        public Exception Montar(Parametros p, out Nota_Fiscal_Propria_Inclusao objInclusao, out List<string> avisos)
        {
            // Set before the try so on any error the caller gets a null inclusion and an empty
            // warning list.
            objInclusao = null;
            avisos      = new List<string>();

            try
            {
                // Montar checks again, so calling it without Conferir still validates the data.
                var oErro = Conferir(p);
                if (oErro != null) return oErro;

                var oInc = new Nota_Fiscal_Propria_Inclusao(mySessao, myConexao);

                // The new note must exist, created for the chosen branch, before its header can be
                // changed.
                oErro = oInc.Novo(p.Filial.Trim());
                if (oErro != null) return oErro;

                var sVendedor = p.Vendedor.Trim();
                // A blank effective seller falls back to the chosen seller, after trimming.
                var sEfetivo  = string.IsNullOrWhiteSpace(p.Vendedor_Efetivo) ? sVendedor : p.Vendedor_Efetivo.Trim();

                oErro = oInc.Alterar_Cabecalho(c =>
                {
                    c.Tipo_Movimento      = p.Movimento.Trim();
                    c.Serie               = p.Serie.Trim();
                    c.Destinatario_Tipo   = Nota_Fiscal_Propria_Inclusao.eDestinatario_Tipo.Cliente;
                    c.Destinatario        = p.Cliente.Trim();
                    c.Vendedor            = sVendedor;
                    c.Vendedor_Efetivo    = sEfetivo;

                    // Desconto só no faturamento. Na remessa vai zero
                    c.Desconto            = Modo == eModo.Faturamento ? p.Desconto : decimal.Zero;
                });

                if (oErro != null) return oErro;

                // Itens marcados, com a ordem de serviço e o item de origem
                foreach (var oLinha in Linhas.Where(x => x.Marcada))
                {
                    // Only marked lines go in, with the quantity and unit price the user edited,
                    // not the loaded ones.
                    var oItem = oInc.Adicionar_Item(oLinha.Produto, oLinha.Quantidade_Nota, oLinha.Unitario_Nota);

                    oItem.Ordem_Servico_Item  = oLinha.Item_Pkey;
                    oItem.Ordem_Servico       = oLinha.OS_Pkey;
                }

                // Tipo e status da ordem de serviço: só na remessa, no objeto da nota
                if (Modo != eModo.Faturamento)
                {
                    // Null type or status becomes empty. In billing these fields are not touched.
                    oInc.Ordem_Servico_Gravacao.Tipo   = (p.Tipo_OS   ?? string.Empty).Trim();
                    oInc.Ordem_Servico_Gravacao.Status = (p.Status_OS ?? string.Empty).Trim();
                }

                // The calculation runs before the payment condition. Cobranca_Aplicavel and
                // Aplicar_Condicao are read only after it.
                oErro = oInc.Calcular();
                if (oErro != null) return oErro;

                // Condição de pagamento, só no faturamento e quando o tipo de movimento gera cobrança
                if (Modo == eModo.Faturamento && !string.IsNullOrWhiteSpace(p.Condicao))
                {
                    // A condition that cannot be applied becomes a warning, not an error. The note
                    // is still returned.
                    if (!oInc.Cobranca_Aplicavel)
                        avisos.Add("O tipo de movimento não gera duplicata. A condição de pagamento da ordem de serviço não foi aplicada.");
                    else
                    {
                        // The call returns an exception on failure. Its message goes into the
                        // warning and the assembly goes on.
                        var oCond = oInc.Aplicar_Condicao(p.Condicao.Trim());
                        if (oCond != null)
                            avisos.Add("A condição de pagamento " + p.Condicao.Trim() + " não foi aplicada: " + oCond.Message + " Escolha a cobrança na inclusão.");
                    }
                }

                // Handed out only after every step succeeded. Saving the note is left to the
                // caller.
                objInclusao = oInc;

                return null;
            }
            catch (Exception oEx) { return oEx; }
        }

        #endregion
    }
}
