using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Formação do preço de venda: envia o produto, a filial e o cliente para a(s) procedure(s) de
    /// interceptação do fluxo, que decidem quais listas ficam disponíveis e qual preço de venda vale.
    /// Quando nenhuma interceptação está parametrizada, a ERP faz o seu próprio fluxo:
    ///   - de contrato  <=> a lista escolhida é a DE CONTRATO, não interceptável;
    ///   - modo dinâmico <=> a lista escolhida é uma das listas dinâmicas (por cliente);
    ///   - sem escolha   <=> a recomendação é a de contrato, depois a lista salva no cliente e, por fim, a primeira disponível.
    /// </summary>
    public class Venda_Formacao_Preco : ClasseBaseConexao
    {
        /// <summary>
        /// Selects the parameter names, support tables and column prefixes the interceptions use:
        /// sebu/sebi for quotes, selo/seli for orders.
        /// </summary>
        public enum eDocumento { Orcamento, Pedido }

        /// <summary>
        /// Number 0 always means the contract list, here and in the numbers returned by the list
        /// interception.
        /// </summary>
        public const int cntLista_Contrato = 0;
        /// <summary>
        /// Fixed lists are numbered 1 to 10. Any number above 10 is treated as a dynamic list.
        /// </summary>
        public const int cntLista_Fixa_Ultima = 10;

        /// <summary>
        /// Lê o acréscimo (ou decréscimo, quando negativo) percentual no preço da condição de pagamento.
        /// </summary>
        public static Exception Pegar_Acrescimo_Condicao(ConexaoSqlClient objConexao, string sCondicao_ID, out decimal dAcrescimo)
        {
            // Stays 0 on every early exit, including a blank condition and an exception.
            dAcrescimo = 0;

            try
            {
                if (sCondicao_ID.IsNullOrWhiteSpace())
                    return null;

                // A NULL surcharge column reads as 0.
                object retorno = objConexao.Pegar_Campo("SELECT ISNULL(tall_acrescimo_preco_perc, 0) FROM Installmenting WHERE tall_pkey = '" + sCondicao_ID.Trim().Replace("'", "''") + "'", null);
                if (retorno != null && !(retorno is DBNull) && retorno.ToString() != string.Empty)
                    dAcrescimo = Convert.ToDecimal(retorno);

                // At -100 or less the factor 1 + d/100 is zero or negative. For example, -100
                // gives a factor of 0 and every price becomes 0. The out value still holds the
                // read percentage when this message is returned.
                if (dAcrescimo <= -100)
                    return new MensagemInformativa_Exception($"A condição de pagamento {sCondicao_ID.Trim()} tem um decréscimo de {dAcrescimo:N2}% no preço, que zera o preço dos itens. Confira o cadastro da condição.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Aplica o acréscimo da condição de pagamento ao preço formado. A lista de contrato e o preço zerado não recebem acréscimo.
        /// </summary>
        public decimal Aplicar_Acrescimo(Venda_Preco_Formado preco, decimal dAcrescimo, out decimal dAcrescimo_Aplicado)
        {
            // Contract lists and zero prices get a factor of 1 but are still rounded. Example:
            // price 50.00 with 3% gives 50 * 1.03 = 51.50 before Unitario.
            dAcrescimo_Aplicado = (preco.Lista.Tipo == Venda_Lista_Preco.eTipo.Contrato || preco.Preco == 0 ? 0 : dAcrescimo);
            return Arredondamento.Unitario(preco.Preco * (1 + dAcrescimo_Aplicado / 100));
        }

        internal ConexaoSqlClient Conexao_Formacao
        {
            get { return myConexao; }
        }

        public string Filial_ID { get; set; } = string.Empty;
        public string Cliente_ID { get; set; } = string.Empty;

        /// <summary>
        /// Listas de preço disponíveis nesta filial, em que a lista de contrato tem prevalência sobre as demais.
        /// É o último conjunto resultante do carregamento de listas; fora disso, o conjunto padrão.
        /// </summary>
        public List<Venda_Lista_Preco> Listas { get; private set; } = new List<Venda_Lista_Preco>();

        public Venda_Arredondamento Arredondamento { get; private set; } = new Venda_Arredondamento();

        private List<Venda_Lista_Preco> myListas_Padrao = new List<Venda_Lista_Preco>();
        public Venda_Formacao_Preco_Cabecalho Cabecalho { get; set; } = new Venda_Formacao_Preco_Cabecalho();
        public eDocumento Documento { get; set; }

        /// <summary>
        /// Stored procedure de interceptação das listas de preço do documento (vazia = sem interceptação).
        /// </summary>
        private string mySP_Listas = string.Empty;
        /// <summary>
        /// Stored procedure de interceptação de formação do preço do documento (vazia = sem interceptação).
        /// </summary>
        private string mySP_Formacao = string.Empty;

        ///<summary>
        ///Construtor preparado para receber uma sessão e uma conexão.
        ///</summary>
        public Venda_Formacao_Preco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Monta o conjunto padrão de listas de preço da filial (fixas ativas, dinâmicas e a de contrato) e lê o
        /// arredondamento. Se existir a interceptação de fluxo das listas, o conjunto resultante é o que ela informar.
        /// </summary>
        /// <returns></returns>
        public Exception Carregar_Configuracao()
        {
            try
            {
                // Order matters: fixed lists first, then dynamic ones, then contract last. The
                // fallback in _Sugerir_Lista takes the first non-contract entry, so this order
                // decides which list is suggested.
                var listas = new List<Venda_Lista_Preco>();

                //Listas fixas ativas.
                for (int iLista = 1; iLista <= cntLista_Fixa_Ultima; iLista++)
                {
                    string sNumero = iLista.ToString("00");
                    // The inactive flag uses a two-digit number (LISTA_PRECO_01_INATIVO), but the
                    // name key below uses the plain number (PRICE_1_NAME). Only the value "1"
                    // deactivates a list.
                    bool bAtiva = !clsParametro.Pegar(myConexao, "LISTA_PRECO_" + sNumero + "_INATIVO", "0").Valor.ToString().Trim().Equals("1");
                    if (!bAtiva)
                        continue;

                    string sNome = clsParametro.Pegar(myConexao, $"PRICE_{iLista}_NAME", string.Empty).Valor.ToString().Trim();
                    if (sNome.IsNullOrWhiteSpace())
                        sNome = "Lista Fixa " + sNumero;

                    listas.Add(new Venda_Lista_Preco(iLista, sNome, Venda_Lista_Preco.eTipo.Fixa));
                }

                //Listas dinâmicas.
                Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Venda_Formacao_Preco_Listas");
                oSP.Adicionar_Parametro("@site", SqlDbType.VarChar, (Filial_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Filial_ID.Trim()));
                myConexao.Carregar_Stored_Procedure(oSP);
                foreach (DataRow dr in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Rows numbered 10 or less are skipped, so a dynamic entry can never take the
                    // number of a fixed list or the contract list.
                    int iLista = Convert.ToInt32(dr["prolp_id"]);
                    if (iLista > cntLista_Fixa_Ultima)
                        listas.Add(new Venda_Lista_Preco(iLista, dr["prolp_nome"].ToString(), Venda_Lista_Preco.eTipo.Dinamica));
                }

                //Lista de contrato, por último: é a que tem prevalência sobre as demais.
                listas.Add(new Venda_Lista_Preco(cntLista_Contrato, "DE CONTRATO", Venda_Lista_Preco.eTipo.Contrato));

                // The default set is kept apart from Listas so the list interception can fall back
                // to its names even after Listas is replaced.
                myListas_Padrao = listas;
                // Listas already holds the default set here, so it stays usable if the
                // interception below fails.
                Listas = listas;
                Arredondamento = Venda_Arredondamento.Carregar(myConexao);

                // Must run before _Interceptar_Listas. Until it runs, the procedure names are
                // empty and every interception is skipped.
                Exception oErro = _Carregar_Interceptacoes();
                if (oErro != null)
                    return oErro;

                // With no product, only the header support row is written.
                oErro = _Interceptar_Listas(string.Empty, out List<Venda_Lista_Preco> oListas);
                if (oErro != null)
                    return oErro;

                // Null means either no interception is configured or the procedure returned no
                // rows. An empty non-null list replaces Listas as it is.
                Listas = oListas ?? myListas_Padrao;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Returns null when the number is not in the current Listas.
        /// </summary>
        public Venda_Lista_Preco Pegar_Lista(int iLista)
        {
            return Listas.FirstOrDefault(l => l.Numero == iLista);
        }

        public Exception Formar(string sProduto_ID, out Venda_Preco_Formado preco)
        {
            return Formar(sProduto_ID, null, null, out preco);
        }

        public Exception Formar(string sProduto_ID, int iLista, out Venda_Preco_Formado preco)
        {
            return Formar(sProduto_ID, iLista, null, out preco);
        }

        /// <summary>
        /// Forma o preço de venda de um produto. Sem lista, usa a regra recomendada: lista de contrato quando
        /// houver, depois a lista da ficha do cliente e, por fim, a primeira lista que não seja de contrato.
        /// campos_livres: campos livres do item, enviados à interceptação da formação.
        /// </summary>
        public Exception Formar(string sProduto_ID, int? iLista_Pedida, IList<decimal> campos_livres, out Venda_Preco_Formado preco)
        {
            preco = null;

            try
            {
                if (sProduto_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o produto para formar o preço.");

                //Interceptação das listas. Quando existe, a procedure define quais listas ficam disponíveis para
                //este fluxo (por cliente/filial/produto).
                Exception oErro = _Interceptar_Listas(sProduto_ID, out List<Venda_Lista_Preco> listas);
                if (oErro != null)
                    return oErro;

                // Without a per-product interception result, the set loaded at configuration is
                // used. That set may already be an interception result.
                if (listas == null)
                    listas = Listas;

                if (listas.Count == 0)
                    return new MensagemInformativa_Exception("Nenhuma lista de preço está disponível. Confira as listas ativas no painel de parâmetros.");

                //Com uma lista escolhida, ela precisa estar entre as disponíveis. Sem escolha, fica por conta
                //da regra de recomendação.
                Venda_Lista_Preco oLista_Pedida = null;
                if (iLista_Pedida.HasValue)
                {
                    // A requested list must be in the set available for this product, not only in
                    // Listas.
                    oLista_Pedida = listas.FirstOrDefault(l => l.Numero == iLista_Pedida.Value);
                    if (oLista_Pedida == null)
                        return new MensagemInformativa_Exception($"A lista de preço {iLista_Pedida.Value} não está disponível nesta filial.");
                }

                //Primeira leitura: quando a lista pedida é dinâmica, o preço dela já vem junto.
                DataRow dr = _Ler_Precos(sProduto_ID, (oLista_Pedida != null && oLista_Pedida.Tipo == Venda_Lista_Preco.eTipo.Dinamica ? oLista_Pedida.Numero : (int?)null));
                if (dr == null)
                    return new MensagemInformativa_Exception("O produto " + sProduto_ID.Trim() + " não foi encontrado.");

                bool bLista_Sugerida = false;
                if (oLista_Pedida == null)
                {
                    oLista_Pedida = _Sugerir_Lista(dr, listas);
                    bLista_Sugerida = true;

                    //Lista sugerida dinâmica que não é a do cliente: relê os preços para ela.
                    if (oLista_Pedida.Tipo == Venda_Lista_Preco.eTipo.Dinamica && oLista_Pedida.Numero != Convert.ToInt32(dr["Lista_Cliente"]))
                        dr = _Ler_Precos(sProduto_ID, oLista_Pedida.Numero);
                }

                decimal dPreco;
                switch (oLista_Pedida.Tipo)
                {
                    case Venda_Lista_Preco.eTipo.Contrato: dPreco = Convert.ToDecimal(dr["Preco_Contrato"]); break;
                    // Fixed prices come from columns Preco_01 to Preco_10, chosen by the list
                    // number.
                    case Venda_Lista_Preco.eTipo.Fixa: dPreco = Convert.ToDecimal(dr["Preco_" + oLista_Pedida.Numero.ToString("00")]); break;
                    // Preco_Dinamica_Cliente is used only when no list was requested and the
                    // suggestion matches the customer's list. A requested dynamic list always uses
                    // Preco_Dinamica, even when it is the customer's list.
                    default: dPreco = (iLista_Pedida == null && oLista_Pedida.Numero == Convert.ToInt32(dr["Lista_Cliente"]) ? Convert.ToDecimal(dr["Preco_Dinamica_Cliente"]) : Convert.ToDecimal(dr["Preco_Dinamica"])); break;
                }
                // Keeps the price before interception so Venda_Preco_Formado can tell whether the
                // procedure changed it.
                decimal dPreco_Cadastro = dPreco;

                //A lista de contrato tem prevalência sobre a escolha manual e não é interceptável.
                if (oLista_Pedida.Tipo != Venda_Lista_Preco.eTipo.Contrato)
                {
                    //Interceptação da formação. Quando existe, a procedure recebe o produto, a lista validada e os
                    //campos livres, e devolve o preço de venda já formado (podendo alterá-lo).
                    oErro = _Interceptar_Formacao(sProduto_ID, oLista_Pedida.Numero, dPreco, campos_livres, out dPreco);
                    if (oErro != null)
                        return oErro;
                }

                // Both prices go through the same rounding. A difference that only comes from
                // rounding therefore does not set Formado_Pela_Interceptacao.
                preco = new Venda_Preco_Formado(oLista_Pedida, Arredondamento.Unitario(dPreco), bLista_Sugerida, Arredondamento.Unitario(dPreco_Cadastro));
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Assumes listas is not empty. Formar checks this before calling.
        /// </summary>
        private static Venda_Lista_Preco _Sugerir_Lista(DataRow dr, List<Venda_Lista_Preco> listas)
        {
            //Contrato é o mais prevalente; depois, a lista da ficha do cliente; por fim, a primeira lista que não seja de contrato.
            Venda_Lista_Preco oLista = null;

            // The contract list is chosen only when the product has a contract price above zero
            // and list 0 is in the available set.
            if (Convert.ToDecimal(dr["Preco_Contrato"]) > 0)
                oLista = listas.FirstOrDefault(l => l.Numero == cntLista_Contrato);

            int iLista_Cliente = Convert.ToInt32(dr["Lista_Cliente"]);
            // The customer's list is used only when it is above 0 and present in the set. If it is
            // missing, the rule moves to the next step.
            if (oLista == null && iLista_Cliente > 0)
                oLista = listas.FirstOrDefault(l => l.Numero == iLista_Cliente);

            if (oLista == null)
                oLista = listas.FirstOrDefault(l => l.Tipo != Venda_Lista_Preco.eTipo.Contrato) ?? listas[0];

            return oLista;
        }

        /// <summary>
        /// Reads only the first row. Returns null when the product is not found.
        /// </summary>
        private DataRow _Ler_Precos(string sProduto_ID, int? iLista_Dinamica)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Venda_Formacao_Preco_Pegar");
            oSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID.Trim());
            oSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, (Cliente_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)Cliente_ID.Trim()));
            oSP.Adicionar_Parametro("@prolp_id", SqlDbType.Int, (iLista_Dinamica.HasValue ? iLista_Dinamica.Value : (object)DBNull.Value));
            myConexao.Carregar_Stored_Procedure(oSP);

            if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return null;

            return oSP.Retorno_DataSet.Tables[0].Rows[0];
        }

        #region Interceptação de fluxo

        /// <summary>
        /// Lê os parâmetros das procedures de interceptação do fluxo do produto (SellOrder e SellOrderBudget).
        /// Quando não estão configurados, a interceptação é pulada e o fluxo da ERP conduz as listas.
        /// </summary>
        private Exception _Carregar_Interceptacoes()
        {
            string sDocumento = (Documento == eDocumento.Orcamento ? "SELL_ORDER_BUDGET" : "SELL_ORDER");

            // A blank parameter turns the interception off. Both names are read only in
            // Carregar_Configuracao, so a parameter change needs a reload.
            mySP_Listas = clsParametro.Pegar(myConexao, $"ERP_SP_INTERCEPTACAO_FLUXO_PRECO_{sDocumento}", string.Empty).Valor.ToString().Trim();
            mySP_Formacao = clsParametro.Pegar(myConexao, $"ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_{sDocumento}", string.Empty).Valor.ToString().Trim();

            return null;
        }

        /// <summary>
        /// Envia o fluxo para a procedure de interceptação das listas de preço e lê, de volta, a lista de
        /// listas validada: os números que ela informou (em ordem de prioridade, sem repetições) junto com os
        /// nomes vindos da interceptação, com fallback para os nomes do conjunto padrão (1 a 10) e da tabela de
        /// listas dinâmicas (acima de 10).
        /// Quando não há interceptação configurada, as listas saem null (padrão da ERP).
        /// </summary>
        /// <param name="sProduto_ID">Produto em avaliação; vazio na abertura do documento (sem produto).</param>
        /// <param name="listas">Nulo quando a interceptação não está configurada.</param>
        private Exception _Interceptar_Listas(string sProduto_ID, out List<Venda_Lista_Preco> listas)
        {
            listas = null;
            // With no interception configured, no session is needed and nothing is written.
            if (mySP_Listas.IsNullOrWhiteSpace())
                return null;

            Exception oErro = _Sessao_Interceptacao(mySP_Listas, out int iSessao);
            if (oErro != null)
                return oErro;

            // A new tag per call keeps the support rows of concurrent calls apart. The procedure
            // receives only this tag.
            Guid oTag = Guid.NewGuid();
            try
            {
                _Preencher_Apoio(oTag, iSessao, sProduto_ID, null, null, null);
                _Executar(mySP_Listas, oTag);

                // ORDER BY ifvlp_id sets the priority order of the returned lists.
                DataTable dt = myConexao.Carregar_DataSet("SELECT ifvlp_lista_numero, ISNULL(ifvlp_lista_nome, '') AS ifvlp_lista_nome FROM Interceptacao_Fluxo_Vendas_Lista_Preco WHERE ifvlp_tag = '" + oTag + "' ORDER BY ifvlp_id").Tables[0];
                if (dt.Rows.Count == 0)
                    return null; //Nada informado: fica tudo como está.

                var oLista = new List<Venda_Lista_Preco>();
                bool bDe_Contrato = false;

                foreach (DataRow dr in dt.Rows)
                {
                    int iLista = Convert.ToInt32(dr["ifvlp_lista_numero"]);
                    string sNome = dr["ifvlp_lista_nome"].ToString().Trim();

                    // The first occurrence wins, so later duplicates cannot change a list's name
                    // or position.
                    if (oLista.Any(l => l.Numero == iLista))
                        continue; //Número repetido: ignora, mantendo a primeira ocorrência (maior prioridade).

                    if (iLista == 0)
                    {
                        // The returned name is ignored. The contract list is always named "DE
                        // CONTRATO" and is added at the end, as in the default set.
                        bDe_Contrato = true; //A lista de contrato nunca é interceptável: fica como está, com prevalência.
                        continue;
                    }

                    // Numbers below 0 match neither branch and are dropped.
                    Venda_Lista_Preco oPadrao = myListas_Padrao.FirstOrDefault(l => l.Numero == iLista);
                    if (iLista >= 1 && iLista <= cntLista_Fixa_Ultima)
                    {
                        //Lista fixa: nome da interceptação, com fallback para o parâmetro ou um nome genérico.
                        if (sNome.IsNullOrWhiteSpace())
                            sNome = oPadrao != null ? oPadrao.Nome : _Nome_Lista_Fixa(iLista);

                        oLista.Add(new Venda_Lista_Preco(iLista, sNome, Venda_Lista_Preco.eTipo.Fixa));
                    }
                    else if (iLista > cntLista_Fixa_Ultima)
                    {
                        //Listas acima de 10 são dinâmicas (Produto_Lista_Preco).
                        DataTable dt_Din = myConexao.Carregar_DataSet("SELECT ISNULL(prolp_nome, '') AS prolp_nome FROM Produto_Lista_Preco WHERE prolp_id = " + iLista).Tables[0];
                        if (dt_Din.Rows.Count == 0)
                            continue; //Lista dinâmica não cadastrada: descarta.

                        if (sNome.IsNullOrWhiteSpace())
                            sNome = dt_Din.Rows[0]["prolp_nome"].ToString().Trim();

                        oLista.Add(new Venda_Lista_Preco(iLista, sNome, Venda_Lista_Preco.eTipo.Dinamica));
                    }
                }

                if (bDe_Contrato)
                    oLista.Add(new Venda_Lista_Preco(cntLista_Contrato, "DE CONTRATO", Venda_Lista_Preco.eTipo.Contrato));

                // This can be empty when every number was dropped. Formar then reports that no
                // list is available.
                listas = oLista;
                return null;
            }
            catch (Exception ex)
            {
                //Listas não são chutáveis: se a procedure quebra, não se força nada na tela.
                return new MensagemInformativa_Exception("Não foi possível executar a interceptação de fluxo " + mySP_Listas + " para carregar as listas de preço: " + ex.Message);
            }
            finally
            {
                _Limpar_Apoio(oTag);
            }
        }

        /// <summary>
        /// Envia o fluxo para a procedure de interceptação da formação do preço e lê, de volta, o preço de
        /// venda (SebiProdSellPrice/SeliProdSellPrice). Quando não está configurada, devolve o preço da lista.
        /// </summary>
        /// <param name="sProduto_ID">Produto em avaliação.</param>
        /// <param name="iLista">Lista que foi validada para o fluxo.</param>
        /// <param name="dPreco_Cadastro">Preço da lista correspondente, lido do cadastro.</param>
        /// <param name="campos_livres">Campos livres do item.</param>
        /// <param name="dPreco">Preço efetivo retornado para o cálculo do item.</param>
        private Exception _Interceptar_Formacao(string sProduto_ID, int iLista, decimal dPreco_Cadastro, IList<decimal> campos_livres, out decimal dPreco)
        {
            // The catalogue price stays in place when the interception is off or leaves the price
            // column NULL.
            dPreco = dPreco_Cadastro;
            if (mySP_Formacao.IsNullOrWhiteSpace())
                return null;

            Exception oErro = _Sessao_Interceptacao(mySP_Formacao, out int iSessao);
            if (oErro != null)
                return oErro;

            Guid oTag = Guid.NewGuid();
            try
            {
                _Preencher_Apoio(oTag, iSessao, sProduto_ID, iLista, dPreco_Cadastro, campos_livres);
                _Executar(mySP_Formacao, oTag);

                string sItem = (Documento == eDocumento.Orcamento ? "sebi" : "seli");
                object retorno = myConexao.Pegar_Campo($"SELECT iflx_{sItem}_prod_sell_price FROM {_Tabela_Item()} WHERE iflx_tag = '" + oTag + "'", null);
                if (retorno != null && !(retorno is DBNull))
                    dPreco = Convert.ToDecimal(retorno);

                return null;
            }
            catch (Exception ex)
            {
                return new MensagemInformativa_Exception("Não foi possível executar a interceptação de fluxo " + mySP_Formacao + " para formar o preço de venda: " + ex.Message);
            }
            finally
            {
                _Limpar_Apoio(oTag);
            }
        }

        private Exception _Sessao_Interceptacao(string sSP, out int iSessao)
        {
            iSessao = 0;
            // Falls back to the global current session when this instance has none. Its ID must
            // parse to an integer above 0.
            clsSessao oSessao = mySessao ?? GlobalUtil.Sessao.Sessao_Atual;
            if (oSessao == null || !int.TryParse(oSessao.ID, out iSessao) || iSessao <= 0)
                return new MensagemInformativa_Exception("A interceptação de fluxo " + sSP + " exige uma sessão do sistema, e não há sessão válida.");

            return null;
        }

        private void _Executar(string sSP, Guid tag)
        {
            Stored_Procedure oSP = new Stored_Procedure(sSP);
            // The procedure gets only the tag. All other inputs are read from the support tables
            // for that tag.
            oSP.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, tag);
            myConexao.Executar_Stored_Procedure(oSP);
        }

        private string _Tabela_Cabecalho()
        {
            return (Documento == eDocumento.Orcamento ? "Interceptacao_Fluxo_Sell_Order_Budget" : "Interceptacao_Fluxo_Sell_Order");
        }

        private string _Tabela_Item()
        {
            return _Tabela_Cabecalho() + "_Iten";
        }

        ///<summary>
        ///Grava o fluxo da interceptação (cabeçalho e, quando há produto, o item) na tabela de apoio.
        ///</summary>
        private void _Preencher_Apoio(Guid tag, int iSessao, string sProduto_ID, int? iLista, decimal? dPreco, IList<decimal> campos_livres)
        {
            string sPrefixo = (Documento == eDocumento.Orcamento ? "sebu" : "selo");
            string sItem = (Documento == eDocumento.Orcamento ? "sebi" : "seli");
            // A null Cabecalho is written as an empty header: NULL texts, zero values and
            // GETDATE() for the date.
            Venda_Formacao_Preco_Cabecalho oCab = Cabecalho ?? new Venda_Formacao_Preco_Cabecalho();

            SQLEdit objRS = new SQLEdit();
            objRS.AddNew(_Tabela_Cabecalho(), SQLEdit.eType.Sql_Server);
            objRS.Fd("iflx_tag", tag.ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            objRS.Fd("iflx_sessa_id", iSessao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            objRS.Fd("iflx_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

            objRS.Fd("iflx_" + sPrefixo + "_id", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_pkey", oCab.Documento_Pkey);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_site", Filial_ID);
            // DateTime.MinValue means no issue date, so the server date is written instead.
            if (oCab.Data_Emissao == DateTime.MinValue)
                objRS.Fd("iflx_" + sPrefixo + "_regi_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            else
                objRS.Fd("iflx_" + sPrefixo + "_regi_date", oCab.Data_Emissao, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_moty_fkey", oCab.Tipo_Movimento_ID);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_cust_fkey", Cliente_ID);
            objRS.Fd("iflx_" + sPrefixo + "_valu", oCab.Valor_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_sell_fkey", oCab.Vendedor_1_ID);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_sell2_fkey", oCab.Vendedor_2_ID);
            objRS.Fd("iflx_" + sPrefixo + "_sell3_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            objRS.Fd("iflx_" + sPrefixo + "_sell4_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            objRS.Fd("iflx_" + sPrefixo + "_carr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            objRS.Fd("iflx_" + sPrefixo + "_carr_paid", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_seri", oCab.Serie_Fiscal_ID);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_tall_fkey", oCab.Condicao_Pagamento_ID);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_mone_fkey", oCab.Moeda_ID);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_sopo_fkey", oCab.Tipo_Pedido_ID);
            objRS.Fd("iflx_" + sPrefixo + "_desp_acce", oCab.Valor_Despesas_Acessorias, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            objRS.Fd("iflx_" + sPrefixo + "_disc_valo", oCab.Desconto_Valor, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            objRS.Fd("iflx_" + sPrefixo + "_carr_valo", oCab.Valor_Frete, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            _Fd_Texto(objRS, "iflx_" + sPrefixo + "_cana_fkey", oCab.Canal_ID);
            objRS.CreateSQL();
            myConexao.Executar_Sql(objRS.SQL);

            // With no product, only the header row is written. This is the case when lists load at
            // configuration.
            if (sProduto_ID.IsNullOrWhiteSpace())
                return;

            objRS = new SQLEdit();
            objRS.AddNew(_Tabela_Item(), SQLEdit.eType.Sql_Server);
            objRS.Fd("iflx_tag", tag.ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            objRS.Fd("iflx_sessa_id", iSessao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
            objRS.Fd("iflx_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

            objRS.Fd("iflx_" + sItem + "_pkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            _Fd_Texto(objRS, "iflx_" + sItem + "_selo_fkey", oCab.Documento_Pkey);
            objRS.Fd("iflx_" + sItem + "_prod_fkey", sProduto_ID.Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
            // List, price and free fields are written only for the formation interception. The
            // list interception writes just the product.
            if (iLista.HasValue)
            {
                objRS.Fd("iflx_" + sItem + "_pric_list", iLista.Value.ToString(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objRS.Fd("iflx_" + sItem + "_prod_sell_price", dPreco.GetValueOrDefault(), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                // Always fills exactly 20 columns, _01 to _20. Example: 3 free fields fill 01–03
                // and write 0 into 04–20. Any values beyond 20 are not sent.
                for (int i = 0; i < 20; i++)
                {
                    decimal dCampo = (campos_livres != null && i < campos_livres.Count ? campos_livres[i] : 0);
                    objRS.Fd($"iflx_{sItem}_joke_numeric_{(i + 1):00}", dCampo, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
            }
            objRS.CreateSQL();
            myConexao.Executar_Sql(objRS.SQL);
        }

        private void _Limpar_Apoio(Guid tag)
        {
            //O apoio é descartável.
            try
            {
                // Removes the rows of all three support tables for this tag.
                myConexao.Executar_Sql("DELETE FROM Interceptacao_Fluxo_Vendas_Lista_Preco WHERE ifvlp_tag = '" + tag + "'");
                myConexao.Executar_Sql("DELETE FROM " + _Tabela_Item() + " WHERE iflx_tag = '" + tag + "'");
                myConexao.Executar_Sql("DELETE FROM " + _Tabela_Cabecalho() + " WHERE iflx_tag = '" + tag + "'");
            }
            catch (Exception)
            {
                //Falha no expurgo não pode interromper o processo do cliente.
            }
        }

        private static string _Nome_Lista_Fixa(int iLista)
        {
            return $"Lista Fixa {iLista:00}";
        }

        private static void _Fd_Texto(SQLEdit objRS, string sCampo, string sValor)
        {
            // Blank text is written as SQL NULL. Anything else is written trimmed.
            if (sValor.IsNullOrWhiteSpace())
                objRS.Fd(sCampo, "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
            else
                objRS.Fd(sCampo, sValor.Trim(), SQLEdit.eSQLEdit_DataType.sqlEdit_String);
        }

        #endregion
    }

    ///<summary>
    ///Uma lista de preço, em que a lista de contrato tem prevalência sobre as demais.
    ///</summary>
    public class Venda_Lista_Preco
    {
        public enum eTipo { Contrato, Fixa, Dinamica }

        public int Numero { get; private set; }
        public string Nome { get; private set; }
        public eTipo Tipo { get; private set; }

        public Venda_Lista_Preco(int iNumero, string sNome, eTipo tipo)
        {
            Numero = iNumero;
            Nome = sNome;
            Tipo = tipo;
        }

        public override string ToString()
        {
            // The contract list shows only its name. The others show as "12 - Nome".
            return (Tipo == eTipo.Contrato ? Nome : $"{Numero} - {Nome}");
        }
    }

    ///<summary>
    ///Resultado da formação de preço: a lista validada e o preço de venda (este último já passado pela
    ///interceptação de fluxo e pelo arredondamento geral).
    ///</summary>
    public class Venda_Preco_Formado
    {
        public Venda_Lista_Preco Lista { get; private set; }
        public decimal Preco { get; private set; }
        public bool Lista_Sugerida { get; private set; }
        public decimal Preco_Cadastro { get; private set; }
        /// <summary>
        /// Compares the rounded prices. It is true only when the formation interception returned a
        /// different price.
        /// </summary>
        public bool Formado_Pela_Interceptacao => (Preco != Preco_Cadastro);

        public Venda_Preco_Formado(Venda_Lista_Preco lista, decimal dPreco, bool bLista_Sugerida, decimal dPreco_Cadastro)
        {
            Lista = lista;
            Preco = dPreco;
            Lista_Sugerida = bLista_Sugerida;
            Preco_Cadastro = dPreco_Cadastro;
        }
    }

    /// <summary>
    /// Cabeçalho do documento, usado para compor o registro da interceptação de fluxo.
    /// </summary>
    public class Venda_Formacao_Preco_Cabecalho
    {
        public string Documento_Pkey { get; set; } = string.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public string Tipo_Movimento_ID { get; set; } = string.Empty;
        public string Vendedor_1_ID { get; set; } = string.Empty;
        public string Vendedor_2_ID { get; set; } = string.Empty;
        public string Serie_Fiscal_ID { get; set; } = string.Empty;
        public string Condicao_Pagamento_ID { get; set; } = string.Empty;
        public string Moeda_ID { get; set; } = string.Empty;
        public string Tipo_Pedido_ID { get; set; } = string.Empty;
        public string Canal_ID { get; set; } = string.Empty;
        public decimal Valor_Total { get; set; }
        public decimal Valor_Despesas_Acessorias { get; set; }
        public decimal Desconto_Valor { get; set; }
        public decimal Valor_Frete { get; set; }
    }

    /// <summary>
    /// Grade dos valores das contas a receber do documento, para a tela de duplicatas.
    /// </summary>
    public class Venda_Grade_Duplicatas
    {
        public string Condicao { get; internal set; } = string.Empty;
        public string Condicao_ID { get; internal set; } = string.Empty;
        public bool Personalizada { get; internal set; }
        public string Nome_Personalizada { get; internal set; } = string.Empty;
        public decimal Total_Documento { get; internal set; }
        public decimal Base_Duplicatas { get; internal set; }
        public decimal Soma_Parcelas { get; internal set; }
        public decimal Diferenca { get; internal set; }
        public List<Venda_Grade_Duplicata> Parcelas { get; } = new List<Venda_Grade_Duplicata>();
    }

    /// <summary>
    /// Uma entrada do histórico de comentários do CRM do orçamento, para a tela de histórico.
    /// </summary>
    public class Venda_Grade_Historico
    {
        public string ID { get; internal set; } = string.Empty;
        public DateTime Data { get; internal set; } = DateTime.MinValue;
        public string Posicao { get; internal set; } = string.Empty;
        public DateTime Proxima_Acao { get; internal set; } = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means no next action and shows as "N/A".
        /// </summary>
        public string Proxima_Acao_Texto => Proxima_Acao == DateTime.MinValue ? "N/A" : Proxima_Acao.ToString("dd/MM/yyyy");
        public string Usuario { get; internal set; } = string.Empty;
        public bool Aprovacao { get; internal set; }
        public string Observacoes { get; internal set; } = string.Empty;
        public string Email { get; internal set; } = string.Empty;
        public string Telefone { get; internal set; } = string.Empty;
        public string Concorrente { get; internal set; } = string.Empty;
        public string Motivo_Perda { get; internal set; } = string.Empty;
    }
}
