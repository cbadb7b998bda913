/*
 * Computes transport weights and volume for a sales document and manages its delivery address,
 * including a CPF/CNPJ check on it. For the AZ customizations it also keeps per-item and per-draft
 * state linking pre-price, adjustment percentage and list price, and handles salesperson
 * participation and commission. Most public methods return an Exception rather than throwing, and
 * null means success. Methods that take an optional ConexaoSqlClient open their own connection
 * when given null, and close it in finally only if they opened it and it is still open. The
 * pre-price methods reconcile each item's stored state through _AZ_Acertar_Pre_Preco before
 * reading or changing prices.
 */
namespace BriveVan.Negocios.Vendas
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using BriveVan.Global;
    using BriveVan.Objetos;
    using BriveVan.Objetos.SPED;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using static BriveVan.Objetos.clsRestricoes_Item;

    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao
        where TItem : class
    {
        /// <summary>
        /// Adds up gross weight, net weight, quantity and cubic volume over Itens_Venda and writes
        /// the totals to the header. Any exception, including one from a product load, is caught
        /// and returned, so the header is only changed when the whole loop succeeds.
        /// </summary>
        public Exception Calcular_Pesos(ConexaoSqlClient objConexao = null)
        {
            // Set only when this method creates the connection, so the finally block never closes
            // a connection the caller passed in.
            Boolean blnFechar_Conexao_No_Fim = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFechar_Conexao_No_Fim = true;
                }
                // Per-call product cache shared with _Produto_Pesos. Because it ignores case,
                // "abc" and "ABC" resolve to one load.
                var produtos = new Dictionary<String, clsProduto>(StringComparer.OrdinalIgnoreCase);
                // Holds the trimmed explosion keys already counted, so " K1" and "K1" count as the
                // same structure.
                var chaves_Explodidas = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
                Decimal dPeso_Bruto = 0, dPeso_Liquido = 0, dQuantidade = 0, dCubagem = 0;

                foreach (TItem item in Itens_Venda)
                {
                    var item_Venda = Item_Venda(item);
                    String sProduto;
                    Decimal dQuantidade_Peso;
                    // Items of an exploded structure are weighed by the parent product and the
                    // parent quantity, and only the first item seen with each key counts. The
                    // later items with that key add neither weight nor quantity.
                    if (!item_Venda.Explosao_Chave.IsNullOrWhiteSpace())
                    {
                        //itens de uma estrutura explodida compartilham a chave: o peso é o do produto pai, contado uma vez
                        if (!chaves_Explodidas.Add(item_Venda.Explosao_Chave.Trim())) continue;
                        sProduto = item_Venda.Explosao_Produto_Pai_ID;
                        dQuantidade_Peso = item_Venda.Explosao_Quantidade_Pai;
                    }
                    else
                    {
                        sProduto = item_Venda.Produto_ID;
                        dQuantidade_Peso = item_Venda.Quantidade;
                    }
                    // Quantity is added before the product lookup, so items whose product is blank
                    // or fails to load still count in Transporte_Quantidade while adding no
                    // weight.
                    dQuantidade += dQuantidade_Peso;
                    var produto = _Produto_Pesos(objConexao, produtos, sProduto);
                    if (produto != null)
                    {
                        dPeso_Bruto += produto.Peso_Bruto * dQuantidade_Peso;
                        dPeso_Liquido += produto.Peso_Liquido * dQuantidade_Peso;
                        // Volume is added only when all three dimensions are positive. Each
                        // dimension is divided by 100 before the product, so 50×40×30 gives
                        // 0.5×0.4×0.3 = 0.06 per unit, and 10 units give 0.6.
                        if (produto.Cubagem_Altura > 0 && produto.Cubagem_Largura > 0 && produto.Cubagem_Comprimento > 0)
                            dCubagem += produto.Cubagem_Altura / 100M * (produto.Cubagem_Largura / 100M) * (produto.Cubagem_Comprimento / 100M) * dQuantidade_Peso;
                    }
                }
                // The weight and quantity fields are overwritten even when they are zero.
                // Observations change only when the volume is positive, so an earlier mark stays
                // in place when the volume comes out as zero.
                _Alterar_Cabecalho_Venda(c =>
                {
                    c.Transporte_Peso_Bruto = dPeso_Bruto;
                    c.Transporte_Peso_Liquido = dPeso_Liquido;
                    c.Transporte_Quantidade = dQuantidade;
                    if (dCubagem > 0) c.Observacoes = _Marcar_Cubagem(c.Observacoes, dCubagem);
                });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (blnFechar_Conexao_No_Fim && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns the cached or freshly loaded product for a trimmed ID, or null for a blank ID
        /// without touching the database.
        /// </summary>
        private static clsProduto _Produto_Pesos(ConexaoSqlClient objConexao, Dictionary<String, clsProduto> produtos, String sProduto_ID)
        {
            var sPKey = (sProduto_ID ?? String.Empty).Trim();
            if (sPKey == String.Empty) return null;

            if (!produtos.TryGetValue(sPKey, out var produto))
            {
                // A failed Carregar is cached as null, so later items with the same ID skip the
                // database instead of retrying.
                produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao) { Pkey = sPKey };
                if (!produto.Carregar()) produto = null;
                produtos[sPKey] = produto;
            }
            return produto;
        }

        //grava a cubagem total (m3) nas observações, substituindo a marca anterior
        private static String _Marcar_Cubagem(String sObservacoes, Decimal dCubagem)
        {
            const String sTag = "[CUBAGEM TOTAL: ";
            // The pt-BR culture writes a decimal comma with at most six decimals and no trailing
            // zeros, so a volume of 0.6 gives "[CUBAGEM TOTAL: 0,6 m3]".
            var sMarca = sTag + dCubagem.ToString("0.######", new CultureInfo("pt-BR")) + " m3]";

            var sTexto = sObservacoes ?? String.Empty;
            // The end is searched from the start of the mark, and the replacement runs through
            // "m3]", so text before and after the old mark is kept. If the start is found but
            // "m3]" is not, a new mark is appended instead of replaced.
            var iInicio = sTexto.IndexOf("[CUBAGEM TOTAL:", StringComparison.OrdinalIgnoreCase);
            var iFim = iInicio < 0 ? -1 : sTexto.IndexOf("m3]", iInicio, StringComparison.OrdinalIgnoreCase);
            if (iInicio >= 0 && iFim >= 0)
                return sTexto.Substring(0, iInicio) + sMarca + sTexto.Substring(iFim + "m3]".Length);

            // A line break is added only when the existing text is not blank. Whitespace-only text
            // is kept and the mark follows it directly.
            if (sTexto.Trim() != String.Empty) sTexto += Environment.NewLine;
            return sTexto + sMarca;
        }

        //resolve o código do tipo de frete na sigla do tipo de frete do SPED
        protected static clsSPED_Tipo_Frete _Tipo_Frete_Por_Codigo(ConexaoSqlClient objConexao, String sCodigo)
        {
            // The code must parse as an integer once trimmed. Otherwise null is returned without
            // querying.
            if (!int.TryParse((sCodigo ?? String.Empty).Trim(), out var iID)) return null;

            var tipo = new clsSPED_Tipo_Frete(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = iID };
            if (!tipo.Carregar() || tipo.Sigla.IsNullOrWhiteSpace()) return null;

            // The returned object is built without a session and carries only the trimmed Sigla,
            // not the other fields that were loaded.
            return new clsSPED_Tipo_Frete((clsSessao)null) { Sigla = tipo.Sigla.Trim() };
        }

        //lista os endereços de entrega cadastrados do cliente
        public Exception Enderecos_Entrega(out List<Venda_Endereco_Entrega> enderecos, ConexaoSqlClient objConexao = null)
        {
            // Created before any check, so callers always get a non-null list, which is empty on
            // every error path.
            enderecos = new List<Venda_Endereco_Entrega>();

            Boolean blnFechar_Conexao_No_Fim = false;

            try
            {
                // Checked before a connection is opened, so a missing client costs no database
                // work.
                if (Cabecalho_Venda.Cliente_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o cliente antes de buscar o endereço de entrega.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFechar_Conexao_No_Fim = true;
                }

                var objStored_Procedure = new Stored_Procedure("sp_Negocios_Venda_Cliente_Enderecos_Entrega");
                objStored_Procedure.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, this.Cabecalho_Venda.Cliente_ID, false);
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // Only the first table of the procedure result is read, and each text column is
                // trimmed. A DBNull in ID makes Convert.ToInt32 throw, and that exception is
                // returned by the catch.
                foreach (DataRow dtr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                    enderecos.Add(new Venda_Endereco_Entrega()
                    {
                        ID = Convert.ToInt32(dtr["ID"]),
                        Nome_Local = dtr["Nome_Local"].ToString().Trim(),
                        Documento = dtr["Documento"].ToString().Trim(),
                        Logradouro = dtr["Logradouro"].ToString().Trim(),
                        Numero = dtr["Numero"].ToString().Trim(),
                        Complemento = dtr["Complemento"].ToString().Trim(),
                        CEP = dtr["CEP"].ToString().Trim(),
                        Bairro = dtr["Bairro"].ToString().Trim(),
                        Cidade = dtr["Cidade"].ToString().Trim(),
                        UF = dtr["UF"].ToString().Trim(),
                        Pais = dtr["Pais"].ToString().Trim()
                    });

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (blnFechar_Conexao_No_Fim && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //checagem do documento do endereço de entrega: o CPF/CNPJ é gravado sem formatação, e um CPF/CNPJ inválido
        //gera uma restrição com a frase de correção.
        protected void _Conferir_Documento_Entrega(List<clsRestricoes_Item> restricoes)
        {
            // Strips formatting and spaces and upper-cases the value, then writes it back to the
            // header before any other check. Foreign or invalid documents are therefore still
            // stored unformatted.
            var cabecalho = Cabecalho_Venda;
            var sCPF_CNPJ = (cabecalho.Entrega_Endereco_CPF_CNPJ ?? String.Empty).CALTARIX_Pegar_CNPJ_Sem_Formatacao().Replace(" ", String.Empty).ToUpperInvariant();
            cabecalho.Entrega_Endereco_CPF_CNPJ = sCPF_CNPJ;
            // An empty document is accepted without a restriction.
            if (sCPF_CNPJ == String.Empty) return;

            var sUF = (cabecalho.Entrega_Endereco_UF ?? String.Empty).Trim().ToUpperInvariant();
            var sPais = (cabecalho.Entrega_Endereco_Pais ?? String.Empty).Trim().ToUpperInvariant();
            // Counts as abroad when the UF is "EX" or the country is filled with anything other
            // than BRASIL. A blank country is treated as Brazil.
            if (sUF == "EX" || (sPais != String.Empty && sPais != "BRASIL")) return;   //exterior

            var sDoc = "CPF ou CNPJ";
            var blnValido = false;
            // The length alone picks the check. For example "123.456.789-09" becomes 11 characters
            // and goes to the CPF test. Any length other than 11 or 14 stays invalid and is
            // reported with the label "CPF ou CNPJ".
            if (sCPF_CNPJ.Length == 14)
            {
                sDoc = "CNPJ";
                blnValido = sCPF_CNPJ.CALTARIX_Eh_CNPJ_Valido();
            }
            else if (sCPF_CNPJ.Length == 11)
            {
                sDoc = "CPF";
                blnValido = sCPF_CNPJ.CALTARIX_Eh_CPF_Valido();
            }
            if (blnValido) return;

            // An invalid document does not block the flow here. It adds a restriction of type
            // Requer_Autorizacao that quotes the normalized value.
            Adicionar_Restricao(restricoes, eRestricoes_Item_Tipo.Requer_Autorizacao, "O " + sDoc + " do endereço para entrega (" + sCPF_CNPJ
                + ") é inválido. Corrija na aba Outros e depois no cadastro do cliente, para não repetir nos próximos documentos.", "");
        }

        //aplica o endereço escolhido: o principal não carrega identificação nem é enviado no XML
        public void Definir_Entrega(Venda_Endereco_Entrega endereco)
        {
            // A null address leaves the header untouched.
            if (endereco == null) return;

            _Alterar_Cabecalho_Venda(c =>
            {
                // The main address gets an empty identification and Envia_XML false. Any other
                // address carries its Nome_Local and is flagged to be sent.
                c.Entrega_Endereco_Identificacao = endereco.Principal ? String.Empty : endereco.Nome_Local;
                c.Entrega_Endereco_CPF_CNPJ = endereco.Documento;
                c.Entrega_Endereco_Logradouro = endereco.Logradouro;
                c.Entrega_Endereco_Numero = endereco.Numero;
                c.Entrega_Endereco_Compplemento = endereco.Complemento;
                c.Entrega_Endereco_CEP = endereco.CEP;
                c.Entrega_Endereco_Bairro = endereco.Bairro;
                c.Entrega_Endereco_Cidade = endereco.Cidade;
                c.Entrega_Endereco_UF = endereco.UF;
                c.Entrega_Endereco_Pais = endereco.Pais;
                c.Entrega_Endereco_Envia_XML = !endereco.Principal;
            });
        }

        /// <summary>
        /// Explicit interface member exposing the same header object as Cabecalho_Venda.
        /// </summary>
        IVenda_Cabecalho IVenda_AZ_Comissao.AZ_Cabecalho { get => Cabecalho_Venda; }

        public static bool Especifico_AZ
        {
            get
            {
                // A missing company yields an empty id, which matches none of the five accepted
                // values. The comparison is trimmed and ignores case.
                var sCustomizacao = (GlobalUtil.Logon.Empresa?.ID_Customizacao ?? String.Empty).Trim();
                return String.Equals(sCustomizacao, "AZ", StringComparison.OrdinalIgnoreCase)
                    || String.Equals(sCustomizacao, "AZ_PERU", StringComparison.OrdinalIgnoreCase)
                    || String.Equals(sCustomizacao, "AZ_CHILE", StringComparison.OrdinalIgnoreCase)
                    || String.Equals(sCustomizacao, cntCUSTOMIZACAO_AZ_MEXICO, StringComparison.OrdinalIgnoreCase)
                    || String.Equals(sCustomizacao, cntCUSTOMIZACAO_AZ_COLOMBIA, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Outside AZ bases or with Moeda_Ligada, the list price is reported as the pre-price with
        /// a zero adjustment. Otherwise the state is reconciled first, so Pre_Preco_Lista already
        /// reflects any list change made elsewhere.
        /// </summary>
        public void AZ_Pre_Preco(TItem item, out Decimal dPre_Preco, out Decimal dAjuste)
        {
            var oItem = Item_Venda(item);
            if (!Especifico_AZ || Moeda_Ligada)
            {
                dPre_Preco = oItem.Preco_Original;
                dAjuste = 0;
                return;
            }

            var estado = _AZ_Acertar_Pre_Preco(item);
            dPre_Preco = oItem.Pre_Preco_Lista;
            dAjuste = estado.Ajuste;
        }

        /// <summary>
        /// Keeps the item's current adjustment and derives a new list price from the typed
        /// pre-price rounded to two decimals. For example, a pre-price of 100 with an adjustment of
        /// 10 gives a list price of 110.
        /// </summary>
        public Exception AZ_Definir_Pre_Preco(TItem item, Decimal dPre_Preco, out List<clsRestricoes_Item> restricoes, out List<String> alertas, ConexaoSqlClient objConexao = null)
        {
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<String>();

            var exPermissao = _AZ_Pode_Editar_Pre_Preco(item);
            if (exPermissao != null) return exPermissao;

            // Zero is allowed and produces a list price of zero.
            if (dPre_Preco < 0) return new MensagemInformativa_Exception("O pré-preço não pode ser negativo.");

            var estado = _AZ_Acertar_Pre_Preco(item);
            return _AZ_Aplicar_Pre_Preco(item, Math.Round(dPre_Preco, 2, MidpointRounding.AwayFromZero), estado.Ajuste, out restricoes, out alertas, objConexao);
        }

        /// <summary>
        /// Keeps the current pre-price and applies the new adjustment rounded to four decimals. A
        /// value of -100 or less is rejected because the factor 1 + adjustment/100 would be zero or
        /// negative.
        /// </summary>
        public Exception AZ_Definir_Ajuste(TItem item, Decimal dAjuste, out List<clsRestricoes_Item> restricoes, out List<String> alertas, ConexaoSqlClient objConexao = null)
        {
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<String>();

            var exPermissao = _AZ_Pode_Editar_Pre_Preco(item);
            if (exPermissao != null) return exPermissao;

            if (dAjuste <= -100) return new MensagemInformativa_Exception("O ajuste precisa ser maior que -100%.");

            // Reconciled first so that the pre-price checked and used below reflects the current
            // list price.
            _AZ_Acertar_Pre_Preco(item);
            if (Item_Venda(item).Pre_Preco_Lista <= 0) return new MensagemInformativa_Exception("O item não tem pré-preço. Informe o pré-preço antes do ajuste.");
            return _AZ_Aplicar_Pre_Preco(item, Item_Venda(item).Pre_Preco_Lista, Math.Round(dAjuste, 4, MidpointRounding.AwayFromZero), out restricoes, out alertas, objConexao);
        }

        /// <summary>
        /// Checks run in order and the first failing message is returned. The membership check
        /// stops edits to items no longer in the document.
        /// </summary>
        private Exception _AZ_Pode_Editar_Pre_Preco(TItem item)
        {
            if (!Especifico_AZ) return new MensagemInformativa_Exception("O pré-preço não é usado nesta base.");
            if (item == null || !Itens_Venda.Contains(item)) return new MensagemInformativa_Exception("O item não foi encontrado no " + Nome_Documento + ".");
            if (Moeda_Ligada) return new MensagemInformativa_Exception("Em moeda estrangeira o " + Nome_Documento + " não tem pré-preço. Altere a lista ou o preço em moeda.");
            return null;
        }

        /// <summary>
        /// Builds the list price, applies it to a copy made by Editar_Item, runs Acertar_Moeda on
        /// the copy, then commits it with Alterar_Item. The pre-price and state are written only
        /// after the commit succeeds, so any failing step leaves them as they were.
        /// </summary>
        private Exception _AZ_Aplicar_Pre_Preco(TItem item, Decimal dPre_Preco, Decimal dAjuste, out List<clsRestricoes_Item> restricoes, out List<String> alertas, ConexaoSqlClient objConexao)
        {
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<String>();
            Boolean blnFechar_Conexao_No_Fim = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFechar_Conexao_No_Fim = true;
                }

                // For example, a pre-price of 100 with an adjustment of 12.5 gives 112.50.
                var dLista = _AZ_Lista(dPre_Preco, dAjuste);

                //a lista calculada é aplicada numa cópia do item, que depois altera o item
                Exception exRetorno = Editar_Item(item, out TItem item_Copia);
                if (exRetorno != null) return exRetorno;

                var itemCopia = Item_Venda(item_Copia);
                // Both prices are set together because _AZ_Acertar_Pre_Preco forces
                // Preco_Venda_Produto back to Preco_Original.
                itemCopia.Preco_Original = dLista;
                itemCopia.Preco_Venda_Produto = dLista;

                exRetorno = Acertar_Moeda(item_Copia, objConexao);
                if (exRetorno != null) return exRetorno;

                exRetorno = Alterar_Item(item, item_Copia, out restricoes, out alertas, objConexao);
                if (exRetorno != null) return exRetorno;

                var itemAZ = Item_Venda(item);
                itemAZ.Pre_Preco_Lista = dPre_Preco;
                _Fixar_Referencia_Preco_Venda(item);
                // Lista_Acertada records Preco_Original as it stands after the commit, so the next
                // reconciliation sees no list change and does not rebuild the pre-price.
                var estado = myAZ_Pre_Preco.GetValue(item, i => new AZ_Pre_Preco_Estado());
                estado.Ajuste = dAjuste;
                estado.Lista_Acertada = itemAZ.Preco_Original;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (blnFechar_Conexao_No_Fim && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //itens carregados: o ajuste é deduzido da lista e do pré-preço gravados; os já acertados só são reacertados
        protected void _AZ_Ler_Pre_Precos()
        {
            // Iterates over a snapshot of the items. Items that already have state are only
            // reconciled. New ones get their adjustment deduced from the stored prices, for
            // example list 110 and pre-price 100 give 10, and 0 when either price is zero or less.
            if (!Especifico_AZ) return;

            foreach (TItem item in Itens_Venda.ToList())
            {
                if (myAZ_Pre_Preco.TryGetValue(item, out AZ_Pre_Preco_Estado estadoJaAcertado))
                {
                    _AZ_Acertar_Pre_Preco(item);
                    continue;
                }
                var oItemCarregado = Item_Venda(item);
                var estado = myAZ_Pre_Preco.GetValue(item, i => new AZ_Pre_Preco_Estado());
                estado.Ajuste = _AZ_Ajuste_Deduzido(oItemCarregado.Preco_Original, oItemCarregado.Pre_Preco_Lista);
                estado.Lista_Acertada = oItemCarregado.Preco_Original;
            }
        }

        //reacerta o pré-preço de todos os itens
        protected void _AZ_Acertar_Pre_Precos()
        {
            // Reconciles every item, and the reconciliation also realigns Preco_Venda_Produto with
            // Preco_Original on each of them.
            if (!Especifico_AZ) return;
            foreach (TItem item in Itens_Venda)
                _AZ_Acertar_Pre_Preco(item);
        }

        /// <summary>
        /// Central reconciliation for an item, used by the AZ read and edit paths. It creates the
        /// state on first use, mirrors the list price in foreign currency, and rebuilds the
        /// pre-price from the stored adjustment whenever the list price moved since it was last
        /// recorded.
        /// </summary>
        private AZ_Pre_Preco_Estado _AZ_Acertar_Pre_Preco(TItem item)
        {
            var oItem = Item_Venda(item);

            //o preço de venda do produto acompanha a lista
            if (oItem.Preco_Venda_Produto != oItem.Preco_Original) oItem.Preco_Venda_Produto = oItem.Preco_Original;

            // On first use the adjustment is deduced only if the item already has a positive
            // pre-price. Otherwise the state keeps the values of a new AZ_Pre_Preco_Estado.
            if (!myAZ_Pre_Preco.TryGetValue(item, out AZ_Pre_Preco_Estado estado))
            {
                estado = myAZ_Pre_Preco.GetValue(item, i => new AZ_Pre_Preco_Estado());
                if (oItem.Pre_Preco_Lista > 0)   //item já com pré-preço: o ajuste é deduzido da lista
                {
                    estado.Ajuste = _AZ_Ajuste_Deduzido(oItem.Preco_Original, oItem.Pre_Preco_Lista);
                    estado.Lista_Acertada = oItem.Preco_Original;
                }
            }

            // Runs on every call, so switching to foreign currency resets the adjustment to zero
            // and makes the pre-price equal the list price.
            if (Moeda_Ligada)
            {
                //em moeda estrangeira o pré-preço é a lista, sem ajuste
                oItem.Pre_Preco_Lista = oItem.Preco_Original;
                estado.Ajuste = 0;
                estado.Lista_Acertada = oItem.Preco_Original;
                return estado;
            }

            // Example: with an adjustment of 10 and a list price that changed to 220, the
            // pre-price becomes 220 / 1.10 = 200.
            if (estado.Lista_Acertada == null || estado.Lista_Acertada.Value != oItem.Preco_Original)
            {
                //a lista mudou por fora: o ajuste prevalece e o pré-preço é remontado
                oItem.Pre_Preco_Lista = _AZ_Pre_Preco_Inverso(oItem.Preco_Original, estado.Ajuste);
                estado.Lista_Acertada = oItem.Preco_Original;
            }
            return estado;
        }

        /// <summary>
        /// The list price is the pre-price times 1 + adjustment/100, rounded to two decimals away
        /// from zero.
        /// </summary>
        private static Decimal _AZ_Lista(Decimal dPre_Preco, Decimal dAjuste) => Math.Round(dPre_Preco * (1 + dAjuste / 100M), 2, MidpointRounding.AwayFromZero);

        private static Decimal _AZ_Pre_Preco_Inverso(Decimal dLista, Decimal dAjuste)
        {
            // Guards against dividing by zero or by a negative factor when the adjustment is -100
            // or less.
            if (1 + dAjuste / 100M <= 0) return dLista;   //ajuste de -100% ou menos: o pré-preço fica igual à lista
            return Math.Round(dLista / (1 + dAjuste / 100M), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns the percentage the list price lies above the pre-price, rounded to four
        /// decimals. List 115 with pre-price 100 gives 15, and list 100 with pre-price 120 gives
        /// -16.6667.
        /// </summary>
        private static Decimal _AZ_Ajuste_Deduzido(Decimal dLista, Decimal dPre_Preco)
        {
            if (dPre_Preco <= 0 || dLista <= 0) return 0;
            return Math.Round((dLista / dPre_Preco - 1) * 100, 4, MidpointRounding.AwayFromZero);
        }

        //pré-preço e ajuste do rascunho: partem do item editado, se houver, ou da lista do rascunho
        public void AZ_Pre_Preco_Rascunho_Ler(TItem rascunho, TItem item, out Decimal dPre_Preco, out Decimal dAjuste)
        {
            var oRascunho = Item_Venda(rascunho);
            if (!Especifico_AZ || Moeda_Ligada)
            {
                dPre_Preco = oRascunho.Preco_Original;
                dAjuste = 0;
                return;
            }

            var blnNovo = !myAZ_Rascunho.TryGetValue(rascunho, out AZ_Pre_Preco_Rascunho estado);
            if (blnNovo)
            {
                estado = myAZ_Rascunho.GetValue(rascunho, i => new AZ_Pre_Preco_Rascunho());
                if (item != null && Itens_Venda.Contains(item))
                {
                    AZ_Pre_Preco(item, out decimal dPre_Preco_Item, out decimal dAjuste_Item);
                    estado.Ajuste = dAjuste_Item;
                    estado.Pre_Preco = Item_Venda(item).Preco_Original == oRascunho.Preco_Original ? dPre_Preco_Item : _AZ_Pre_Preco_Inverso(oRascunho.Preco_Original, dAjuste_Item);
                }
                else estado.Pre_Preco = oRascunho.Preco_Original;
                estado.Lista_Acertada = oRascunho.Preco_Original;
            }
            else if (estado.Lista_Acertada != oRascunho.Preco_Original)
            {
                //a lista do rascunho mudou por fora: o ajuste prevalece e o pré-preço é remontado
                estado.Pre_Preco = _AZ_Pre_Preco_Inverso(oRascunho.Preco_Original, estado.Ajuste);
                estado.Lista_Acertada = oRascunho.Preco_Original;
            }
            dPre_Preco = estado.Pre_Preco;
            dAjuste = estado.Ajuste;
        }

        /// <summary>
        /// Validates, reads the current draft values so the state exists, rounds the inputs, and
        /// writes the resulting list price to the draft. The state is marked Digitado, which
        /// _AZ_Rascunho_Aplicado requires before copying anything to the item.
        /// </summary>
        public Exception AZ_Definir_Pre_Preco_Rascunho(TItem rascunho, TItem item, Decimal dPre_Preco, Decimal dAjuste, ConexaoSqlClient objConexao = null)
        {
            if (!Especifico_AZ) return new MensagemInformativa_Exception("O pré-preço não é usado nesta base.");
            if (rascunho == null) return new MensagemInformativa_Exception("Informe o produto do item.");
            if (Moeda_Ligada) return new MensagemInformativa_Exception("Em moeda estrangeira o " + Nome_Documento + " não tem pré-preço. Altere a lista ou o preço em moeda.");
            if (dPre_Preco < 0) return new MensagemInformativa_Exception("O pré-preço não pode ser negativo.");
            if (dAjuste <= -100) return new MensagemInformativa_Exception("O ajuste precisa ser maior que -100%.");

            AZ_Pre_Preco_Rascunho_Ler(rascunho, item, out decimal dPre_Preco_Atual, out decimal dAjuste_Atual);
            dPre_Preco = Math.Round(dPre_Preco, 2, MidpointRounding.AwayFromZero);
            dAjuste = Math.Round(dAjuste, 4, MidpointRounding.AwayFromZero);
            // Only a changed adjustment needs a positive pre-price. Keeping the same adjustment
            // with a pre-price of 0 is accepted and yields a list price of 0.
            if (dAjuste != dAjuste_Atual && dPre_Preco <= 0) return new MensagemInformativa_Exception("O item não tem pré-preço. Informe o pré-preço antes do ajuste.");

            var oRascunho = Item_Venda(rascunho);
            var lista = _AZ_Lista(dPre_Preco, dAjuste);
            oRascunho.Preco_Original = lista;
            oRascunho.Preco_Venda_Produto = lista;
            var exRetorno = Acertar_Moeda(rascunho, objConexao);
            if (exRetorno != null) return exRetorno;

            var estado = myAZ_Rascunho.GetValue(rascunho, i => new AZ_Pre_Preco_Rascunho());
            estado.Pre_Preco = dPre_Preco;
            estado.Ajuste = dAjuste;
            // Records the list price as it stands after Acertar_Moeda, so the next read of this
            // draft does not rebuild the pre-price from it.
            estado.Lista_Acertada = oRascunho.Preco_Original;
            estado.Digitado = true;
            return null;
        }

        //aplica no item o pré-preço e o ajuste digitados no rascunho
        private void _AZ_Rascunho_Aplicado(TItem item, TItem rascunho)
        {
            if (!Especifico_AZ || Moeda_Ligada || item == null || rascunho == null) return;
            if (!myAZ_Rascunho.TryGetValue(rascunho, out AZ_Pre_Preco_Rascunho estado) || !estado.Digitado) return;

            var oItem = Item_Venda(item);
            oItem.Pre_Preco_Lista = estado.Lista_Acertada == oItem.Preco_Original
                ? estado.Pre_Preco
                : _AZ_Pre_Preco_Inverso(oItem.Preco_Original, estado.Ajuste);

            var estadoItem = myAZ_Pre_Preco.GetValue(item, i => new AZ_Pre_Preco_Estado());
            estadoItem.Ajuste = estado.Ajuste;
            estadoItem.Lista_Acertada = oItem.Preco_Original;
            _Fixar_Referencia_Preco_Venda(item);
        }

        //o rascunho novo nasce com a criticidade padrão
        private void _AZ_Novo_Rascunho(TItem rascunho)
        {
            // Does nothing outside AZ bases or for a null draft.
            if (!Especifico_AZ || rascunho == null) return;

            Item_Venda(rascunho).Criticidade = 2;
        }

        /// <summary>
        /// Vendedor numbers 1 to 3 map to array positions 0 to 2, and any other number returns 0.
        /// </summary>
        public Decimal AZ_Participacao(Int32 iVendedor)
        {
            if (iVendedor < 1 || iVendedor > 3) return 0;
            return _AZ_Participacao_Atual()[iVendedor - 1];
        }

        public Exception AZ_Definir_Participacao(Decimal dVendedor_1, Decimal dVendedor_2, Decimal dVendedor_3)
        {
            if (!Especifico_AZ) return new MensagemInformativa_Exception("A participação dos vendedores não é usada nesta base.");
            if (dVendedor_1 < 0 || dVendedor_2 < 0 || dVendedor_3 < 0) return new MensagemInformativa_Exception("A participação do vendedor não pode ser negativa.");

            // Each share is rounded to two decimals before being compared with the stored array,
            // so an identical resubmission neither reapplies nor marks the document as altered.
            var aParticipacao = new[] { Math.Round(dVendedor_1, 2, MidpointRounding.AwayFromZero), Math.Round(dVendedor_2, 2, MidpointRounding.AwayFromZero), Math.Round(dVendedor_3, 2, MidpointRounding.AwayFromZero) };
            if (myAZ_Participacao != null && aParticipacao.SequenceEqual(myAZ_Participacao)) return null;

            // A null stored array always counts as a change, so the first call always applies and
            // marks the document.
            myAZ_Participacao = aParticipacao;
            _AZ_Aplicar_Participacao();
            _Marcar_Alterado();
            return null;
        }

        public Exception AZ_Calcular_Comissao(out Venda_AZ_Comissao comissao, ConexaoSqlClient objConexao = null)
        {
            // Set to null first, so callers receive null whenever an exception is returned.
            comissao = null;
            Boolean blnFechar_Conexao_No_Fim = false;
            try
            {
                if (!Especifico_AZ) return new MensagemInformativa_Exception("A comissão da AZ não é usada nesta base.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnFechar_Conexao_No_Fim = true;
                }

                comissao = _AZ_Apurar_Comissao(objConexao);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (blnFechar_Conexao_No_Fim && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        //documento lido: descarta a participação editada
        protected void _AZ_Ler_Comissao()
        {
            // Setting the array to null makes the next AZ_Definir_Participacao treat any values as
            // a change.
            myAZ_Participacao = null;
        }

        //aplica nos itens as bases apuradas e regrava a participação
        protected void _AZ_Aplicar_Comissao(ConexaoSqlClient objConexao)
        {
            // The commission is worked out once, its label goes to the header, and the same three
            // bases are copied to every item before the participation is applied. No try block is
            // used here, so exceptions reach the caller.
            if (!Especifico_AZ) return;

            var comissao = _AZ_Apurar_Comissao(objConexao);
            Cabecalho_Venda.Observacoes_Comissao = comissao.Etiqueta;
            foreach (TItem item in Itens_Venda)
            {
                var oItem = Item_Venda(item);
                oItem.Comissao_Base_Percentual_V1 = comissao.Base_Apurada_V1;
                oItem.Comissao_Base_Percentual_V2 = comissao.Base_Apurada_V2;
                oItem.Comissao_Base_Percentual_V3 = comissao.Base_Apurada_V3;
            }
            _AZ_Aplicar_Participacao();
        }

        //vendedor trocado: a base vem do cadastro e a alíquota é zerada; sem emitente, o vendedor 1 passa a ser o emitente
        protected void _AZ_Vendedor_Aplicado(Int32 iVendedor, Decimal dComissao_Cadastro)
        {
            if (!Especifico_AZ) return;

            var cabecalho = Cabecalho_Venda;
            switch (iVendedor)
            {
                case 1:
                    cabecalho.Comissao_Base_Percentual_V1 = dComissao_Cadastro;
                    cabecalho.Comissao_Aliquota_V1 = 0;
                    // Vendedor 1 becomes the issuing salesperson only when one is set and no
                    // issuer exists. The new issuer object is built without a session and holds
                    // only the ID.
                    if (cabecalho.Vendedor_1 != null && cabecalho.Vendedor_Emitente_ID.IsNullOrWhiteSpace()) cabecalho.Vendedor_Emitente = new clsVendedor((clsSessao)null) { ID = cabecalho.Vendedor_1_ID };
                    break;
                case 2:
                    cabecalho.Comissao_Base_Percentual_V2 = dComissao_Cadastro;
                    cabecalho.Comissao_Aliquota_V2 = 0;
                    break;
                case 3:
                    cabecalho.Comissao_Base_Percentual_V3 = dComissao_Cadastro;
                    cabecalho.Comissao_Aliquota_V3 = 0;
                    break;
            }
        }
    }
}
