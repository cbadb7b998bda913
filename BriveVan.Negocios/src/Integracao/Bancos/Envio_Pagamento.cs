using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Pix;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.Bancos
{
    /// <summary>
    /// Um borderô vira pagamento: o que vai a quais contas, por boleto ou Pix,
    /// e o que o banco fez quando devolveu.
    /// </summary>
    public static class Envio_Pagamento
    {
        /// <summary>Boleto.</summary>
        public const string cntForma_Boleto = "BO";

        /// <summary>Pix.</summary>
        public const string cntForma_Pix = "PX";

        /// <summary>
        /// Accepted lengths for the payee document after trimming: 11 for a CPF, 14 for a CNPJ.
        /// Only the length is compared, so any other size keeps the item out.
        /// </summary>
        private const int cntTamanho_Documento_CPF = 11;
        private const int cntTamanho_Documento_CNPJ = 14;

        /// <summary>
        /// Gravar_Escolhas saves the last choices under these keys and Ler_Escolhas reads them
        /// back, so both methods must use the same three.
        /// </summary>
        private const string cntParametro_Conta = "BANCO_API_CONTA_PAGAMENTO";
        private const string cntParametro_Movimento = "BANCO_API_MOFI_BAIXA";
        private const string cntParametro_Historico = "BANCO_API_HIFN_BAIXA";

        /// <summary>
        /// Um item do plano, o que vai ao banco e o que ficou de fora com o motivo.
        /// </summary>
        public class Item_Plano
        {
            /// <summary>Item do borderô.</summary>
            public int Bordero_Item_ID { get; set; }

            /// <summary>Título a pagar.</summary>
            public string Titulo_Pkey { get; set; } = string.Empty;

            /// <summary>Documento do título (número da nota, do boleto).</summary>
            public string Documento { get; set; } = string.Empty;

            /// <summary>Quem recebe.</summary>
            public string Beneficiario { get; set; } = string.Empty;

            /// <summary>CPF ou CNPJ de quem recebe, do cadastro do fornecedor.</summary>
            public string Beneficiario_Documento { get; set; } = string.Empty;

            /// <summary>Vencimento do título.</summary>
            public DateTime Vencimento { get; set; } = DateTime.MinValue;

            /// <summary>Menor valor entre o que o títlo ficou autorizado e o líquido.</summary>
            public decimal Valor { get; set; }

            /// <summary>
            /// Quando o banco deve pagar: o vencimento, ou hoje quando o título já venceu.
            /// </summary>
            public DateTime Data_Pagamento { get; set; } = DateTime.MinValue;

            /// <summary>Linha digitável do boleto.</summary>
            public string Codigo_Barras { get; set; } = string.Empty;

            /// <summary>Forma de pagamento: <see cref="cntForma_Boleto"/> ou <see cref="cntForma_Pix"/>.</summary>
            public string Forma { get; set; } = cntForma_Boleto;

            /// <summary>Forma por texto, para a grade.</summary>
            public string Pagamento =>
                Forma == cntForma_Pix
                    ? Pix_Destino == null ? "Pix" : "Pix para " + Pix_Destino + " (" + Pix_Destino.Origem.ToLower() + ")"
                    : "Boleto";

            /// <summary>Vai entrar no envio.</summary>
            public bool Entra { get; set; }

            /// <summary>É boleto e não tem o código de barras ainda.</summary>
            public bool Aguarda_Codigo { get; set; }

            /// <summary>O Pix montado, quando o item é Pix.</summary>
            public Chave_Pix.Destino_Pix Pix_Destino { get; set; }

            /// <summary>Motivo de não entrar.</summary>
            public string Motivo { get; set; } = string.Empty;
        }

        /// <summary>
        /// A conta de débito: identificadores de verdade, do cadastro, e o jeito de enviar.
        /// </summary>
        public class Conta_Envio
        {
            /// <summary>Chave da conta bancária.</summary>
            public string Pkey { get; set; } = string.Empty;

            /// <summary>ID da conta bancária.</summary>
            public int ID { get; set; } = int.MinValue;

            /// <summary>Banco da conta.</summary>
            public string Banco { get; set; } = string.Empty;

            /// <summary>Filial da conta no banco.</summary>
            public string Filial_ID { get; set; } = string.Empty;

            /// <summary>Agência.</summary>
            public string Agencia { get; set; } = string.Empty;

            /// <summary>Conta (com o dígito).</summary>
            public string Conta { get; set; } = string.Empty;

            /// <summary>Contrato de pagamento (convênio).</summary>
            public string Contrato_Pagamento { get; set; } = string.Empty;

            /// <summary>Modo de envio da conta: I (por item) ou L (em lote).</summary>
            public string Modo_Envio { get; set; } = "L";
        }

        /// <summary>
        /// O que foi escolhido por último para a baixa dos pagamentos, para deixar já preenchido.
        /// </summary>
        public class Escolhas
        {
            /// <summary>Conta de débito da última vez.</summary>
            public string Conta_Pkey { get; set; } = string.Empty;

            /// <summary>Movimento da baixa da última vez.</summary>
            public string Tipo_Movimento_ID { get; set; } = string.Empty;

            /// <summary>Histórico bancário da última vez.</summary>
            public string Historico_Bancario_ID { get; set; } = string.Empty;
        }

        /// <summary>
        /// De um borderô, o que vai ao banco e o que fica de fora com o motivo.
        /// Boleto com o código de barras vazio não entra como erro: aparece como "aguardando código",
        /// porque o operador preenche na grade e envia de novo.
        /// </summary>
        /// <param name="iBordero_ID">Borderô.</param>
        /// <param name="listItens">Plano de envio, boleto e Pix.</param>
        /// <param name="objConexao">Conexão, opcional.</param>
        public static Exception Montar_Plano(int iBordero_ID, out List<Item_Plano> listItens, ConexaoSqlClient objConexao = null)
        {
            // Created first so callers get an empty list, not null, when the batch has no rows.
            listItens = new List<Item_Plano>();
            bool bAbriu_Conexao = false;

            try
            {
                // With no connection given, one is opened here and closed in finally. A connection
                // passed in is left open for the caller, so this can run inside the caller's
                // transaction.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbriu_Conexao = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Envio_Bordero_Itens");
                objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, iBordero_ID);
                objConexao.Carregar_Stored_Procedure(objSP);

                // Every row becomes an item, included or not, so the grid can show the reason for
                // each one left out.
                foreach (DataRow dtrLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    decimal dValor_Autorizado = Convert.ToDecimal(dtrLinha["Valor_Autorizado"]);
                    decimal dValor_Liquido = Convert.ToDecimal(dtrLinha["Valor_Liquido"]);
                    DateTime dVencimento = Convert.ToDateTime(dtrLinha["Vencimento"]).Date;

                    // Valor is the smaller of authorized and net: authorized 500.00 with net
                    // 480.00 sends 480.00. A past due date pays today: due two days ago pays
                    // today, while due next week pays on the due date.
                    Item_Plano objItem = new Item_Plano
                    {
                        Bordero_Item_ID = Convert.ToInt32(dtrLinha["brti_id"]),
                        Titulo_Pkey = dtrLinha["topa_pkey"].ToString(),
                        Documento = dtrLinha["Documento"].ToString(),
                        Beneficiario = dtrLinha["Beneficiario"].ToString(),
                        Beneficiario_Documento = dtrLinha["Beneficiario_Documento"].ToString().Trim(),
                        Vencimento = dVencimento,
                        Valor = Math.Min(dValor_Autorizado, dValor_Liquido),
                        Data_Pagamento = dVencimento < DateTime.Today ? DateTime.Today : dVencimento,
                        Codigo_Barras = dtrLinha["Codigo_Barras"].ToString().Trim(),
                    };
                    // Anything other than the Pix code, blank included, is treated as a bank slip.
                    objItem.Forma = dtrLinha["Forma"].ToString().Trim() == cntForma_Pix ? cntForma_Pix : cntForma_Boleto;

                    // Worked out once here because both the Pix branch and the bank slip branch
                    // use it.
                    bool bDocumento = objItem.Beneficiario_Documento.Length == cntTamanho_Documento_CPF
                        || objItem.Beneficiario_Documento.Length == cntTamanho_Documento_CNPJ;

                    // Checks run in this order, and the first one that fails sets the only reason
                    // shown. An unapproved item is never checked for balance, for an earlier
                    // submission or for payee data.
                    if (!Convert.ToBoolean(dtrLinha["brti_aprovado"]))
                    {
                        objItem.Motivo = "Item não aprovado no borderô.";
                    }
                    else if (objItem.Valor <= 0)
                    {
                        objItem.Motivo = "Sem saldo a pagar: o título já foi baixado ou o autorizado foi zerado.";
                    }
                    else if (dtrLinha["Envio_Ativo_Requisicao"] != DBNull.Value)
                    {
                        // An item that still has an active submission stays out so the same bill
                        // is not sent twice. The reason names that submission.
                        objItem.Motivo = $"Já enviado ao banco na requisição {dtrLinha["Envio_Ativo_Requisicao"]}.";
                    }
                    else if (objItem.Forma == cntForma_Pix)
                    {
                        //Pix vai para a chave ou a conta do fornecedor no cadastro.
                        //Sem destino válido o item não entra no envio.
                        Exception objErro_Pix = Chave_Pix.Resolver(
                            Convert.ToInt32(dtrLinha["Pix_Tipo"]), dtrLinha["Pix_Chave"].ToString(),
                            Convert.ToInt32(dtrLinha["Fornecedor_Pix_Tipo"]), dtrLinha["Fornecedor_Pix_Chave"].ToString(),
                            objItem.Beneficiario_Documento, dtrLinha["Fornecedor_Banco"].ToString(), dtrLinha["Fornecedor_Agencia"].ToString(),
                            dtrLinha["Fornecedor_Conta"].ToString(), out Chave_Pix.Destino_Pix objDestino);

                        // The Pix destination is checked before the document, so a supplier
                        // missing both gets the destination reason.
                        if (objErro_Pix != null)
                        {
                            objItem.Motivo = "Pix sem destino. " + objErro_Pix.Message;
                        }
                        else if (!bDocumento)
                        {
                            objItem.Motivo = "Fornecedor sem CPF ou CNPJ válido no cadastro. O banco exige o documento do favorecido no Pix.";
                        }
                        else
                        {
                            // Only an included Pix item keeps its destination. Preparar reads
                            // Pix_Destino for every Pix item that enters, so Entra and Pix_Destino
                            // are set together.
                            objItem.Pix_Destino = objDestino;
                            objItem.Entra = true;
                        }
                    }
                    else if (objItem.Codigo_Barras.Length == 0)
                    {
                        // A bank slip without a code is flagged as waiting, not as an error, so
                        // Localizar_Titulo_Do_Boleto can match a slip to it. Its document is not
                        // checked until the code is filled in.
                        objItem.Motivo = "Sem código de barras de boleto. Informe na aba Pagamento do título ou nesta tela.";
                        objItem.Aguarda_Codigo = true;
                    }
                    else if (!bDocumento)
                    {
                        objItem.Motivo = "Fornecedor sem CPF ou CNPJ válido no cadastro.";
                    }
                    else
                    {
                        objItem.Entra = true;
                    }

                    listItens.Add(objItem);
                }

                return null;
            }
            finally
            {
                // Closes only a connection opened by this method.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbriu_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// A conta de débito, com o banco, agência, conta e contrato do cadastro.
        /// Só serve a conta ativa, marcada para pagamento por API e com o contrato de pagamento.
        /// </summary>
        /// <param name="sConta_Pkey">Conta bancária escolhida.</param>
        /// <param name="objConta">Saída.</param>
        /// <param name="objConexao">Conexão.</param>
        public static Exception Carregar_Conta(string sConta_Pkey, out Conta_Envio objConta, ConexaoSqlClient objConexao)
        {
            // Stays null on every refusal, so callers must check the returned exception before
            // using it.
            objConta = null;

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Conta");
            objSP.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, sConta_Pkey);
            objConexao.Carregar_Stored_Procedure(objSP);

            // No row also covers an empty or unknown key, which is why the message asks to choose
            // the account.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return new MensagemInformativa_Exception("Escolha a conta de débito.");
            }

            DataRow dtrLinha = objSP.Retorno_DataSet.Tables[0].Rows[0];

            if (!Convert.ToBoolean(dtrLinha["Ativa"]))
            {
                return new MensagemInformativa_Exception("A conta de débito está encerrada.");
            }

            if (!Convert.ToBoolean(dtrLinha["Usa_Pagamento"]))
            {
                return new MensagemInformativa_Exception("A conta não está marcada para pagamento por API. Marque em Parâmetros > Integrações.");
            }

            // A contract made only of spaces counts as missing. The stored value below is trimmed
            // the same way.
            if (dtrLinha["Contrato_Pagamento"].ToString().Trim().Length == 0)
            {
                return new MensagemInformativa_Exception("A conta não tem o contrato de pagamento (convênio). Informe em Parâmetros > Integrações.");
            }

            // Modo_Envio is trimmed because Preparar compares it to "I" exactly. Agencia and Conta
            // are kept as stored.
            objConta = new Conta_Envio
            {
                Pkey = dtrLinha["bacc_pkey"].ToString(),
                ID = Convert.ToInt32(dtrLinha["bacc_id"]),
                Banco = dtrLinha["Banco"].ToString().Trim(),
                Filial_ID = dtrLinha["Filial_ID"].ToString().Trim(),
                Agencia = dtrLinha["Agencia"].ToString(),
                Conta = dtrLinha["Conta"].ToString(),
                Contrato_Pagamento = dtrLinha["Contrato_Pagamento"].ToString().Trim(),
                Modo_Envio = dtrLinha["Modo_Envio"].ToString().Trim(),
            };
            return null;
        }

        /// <summary>Contas do banco que usam integração + pagamento.</summary>
        /// <param name="objConexao">Conexão.</param>
        /// <param name="sBanco">Banco.</param>
        public static DataTable Carregar_Contas_Pagamento(ConexaoSqlClient objConexao, string sBanco)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Banco_API_Contas_Pagamento");
            objSP.Adicionar_Parametro("@banco", SqlDbType.Char, sBanco);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>Envios do borderô.</summary>
        /// <param name="objConexao">Conexão.</param>
        /// <param name="iBordero_ID">Borderô.</param>
        public static DataSet Carregar_Envios_Bordero(ConexaoSqlClient objConexao, int iBordero_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscBanco_API_Envio_Bordero");
            objSP.Adicionar_Parametro("@bord_id", SqlDbType.Int, iBordero_ID);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Acha o item do plano a que pertence um boleto, entre os que aguardam código de barras,
        /// pelo valor e, quando há mais de um, pelo vencimento. Sem um só item, fica o focado.
        /// </summary>
        /// <param name="listPlano">Plano de envio.</param>
        /// <param name="dValor_Boleto">Valor do boleto.</param>
        /// <param name="dVencimento_Boleto">Vencimento do boleto, quando veio.</param>
        /// <param name="objFocado">O item do borderô aberto.</param>
        /// <param name="bPelo_Valor">Saída: o título veio do valor, para avisar.</param>
        public static Item_Plano Localizar_Titulo_Do_Boleto(List<Item_Plano> listPlano, decimal dValor_Boleto, DateTime dVencimento_Boleto, Item_Plano objFocado, out bool bPelo_Valor)
        {
            bPelo_Valor = false;

            // With no plan or no positive value there is nothing to match, so the focused item
            // stays and the flag stays false.
            if (listPlano == null || dValor_Boleto <= 0)
            {
                return objFocado;
            }

            // Only items still waiting for a code can match, and their value must equal the slip's
            // to the cent.
            List<Item_Plano> listIguais = listPlano.Where(x => x.Aguarda_Codigo && x.Valor == dValor_Boleto).ToList();

            // The focused item wins whenever its value matches, even if other items match too. The
            // flag stays false because nothing was picked on the operator's behalf.
            if (objFocado != null && listIguais.Contains(objFocado))
            {
                return objFocado;
            }

            // The due date only breaks a tie, and MinValue means the slip brought no due date.
            // Example: three items of 150.00, one of them due on the slip's date, leave that one.
            if (listIguais.Count > 1 && dVencimento_Boleto != DateTime.MinValue)
            {
                listIguais = listIguais.Where(x => x.Vencimento.Date == dVencimento_Boleto.Date).ToList();
            }

            // A single match is returned and flagged so the screen can warn that the bill was
            // found by value. No match or several matches fall back to the focused item, which may
            // be null.
            if (listIguais.Count == 1)
            {
                bPelo_Valor = true;
                return listIguais[0];
            }

            return objFocado;
        }

        /// <summary>As últimas escolhas gravadas.</summary>
        /// <param name="objConexao">Conexão.</param>
        public static Escolhas Ler_Escolhas(ConexaoSqlClient objConexao)
        {
            return new Escolhas
            {
                Conta_Pkey = Configuracao_API.Ler_Parametro(cntParametro_Conta, objConexao),
                Tipo_Movimento_ID = Configuracao_API.Ler_Parametro(cntParametro_Movimento, objConexao),
                Historico_Bancario_ID = Configuracao_API.Ler_Parametro(cntParametro_Historico, objConexao),
            };
        }

        /// <summary>Grava o que foi escolhido, para a próxima vez abrir já preenchido.</summary>
        /// <param name="objEscolhas">Escolhas.</param>
        /// <param name="objConexao">Conexão.</param>
        public static void Gravar_Escolhas(Escolhas objEscolhas, ConexaoSqlClient objConexao)
        {
            // Each key is the same constant Ler_Escolhas reads. The text passed with it describes
            // the parameter.
            Configuracao_API.Gravar_Parametro(cntParametro_Conta, "Conta de débito do último envio de pagamentos ao banco por API", objEscolhas.Conta_Pkey, objConexao);
            Configuracao_API.Gravar_Parametro(cntParametro_Movimento, "Movimento financeiro da baixa dos pagamentos feitos pelo banco por API", objEscolhas.Tipo_Movimento_ID, objConexao);
            Configuracao_API.Gravar_Parametro(cntParametro_Historico, "Histórico bancário da baixa dos pagamentos feitos pelo banco por API", objEscolhas.Historico_Bancario_ID, objConexao);
        }

        /// <summary>
        /// Prepara os pagamentos: envios separados por forma de pagamento, em lotes até o máximo de itens
        /// da forma, ou um item por envio quando a conta envia por item.
        /// </summary>
        /// <param name="iBordero_ID">Borderô.</param>
        /// <param name="objConta">Conta de débito.</param>
        /// <param name="sAmbiente">Ambiente da integração.</param>
        /// <param name="dicMaximo_Por_Forma">Máximo de itens por lote de cada forma.</param>
        /// <param name="lNumero_Maximo">Maior número, para a reserva do envio.</param>
        /// <param name="sNumeros_Livres">Números livres, para a reserva do envio.</param>
        /// <param name="listEnvios_ID">Envios criados.</param>
        /// <param name="objConexao">Conexão.</param>
        public static Exception Preparar(int iBordero_ID, Conta_Envio objConta, string sAmbiente, Dictionary<string, int> dicMaximo_Por_Forma, long lNumero_Maximo, string sNumeros_Livres, out List<int> listEnvios_ID, ConexaoSqlClient objConexao)
        {
            listEnvios_ID = new List<int>();

            // The plan is rebuilt from the database rather than taken from the screen, so items
            // sent or changed since it was shown are judged again.
            Exception objErro = Montar_Plano(iBordero_ID, out List<Item_Plano> listPlano, objConexao);
            if (objErro != null)
            {
                return objErro;
            }

            // Left-out items are dropped here. Their reasons are shown only through the plan.
            List<Item_Plano> listEnviar = listPlano.Where(x => x.Entra).ToList();
            if (listEnviar.Count == 0)
            {
                return new MensagemInformativa_Exception("Nenhum item do borderô pode ser enviado. Veja o motivo de cada um na lista.");
            }

            //Boleto e Pix não vão misturados no mesmo envio. Dentro de cada forma, lotes até o máximo.
            List<List<Item_Plano>> listPaginas = new List<List<Item_Plano>>();

            // Every form is checked against the maximums and split into pages before any
            // transaction starts. A form the bank does not pay therefore stops the whole call with
            // nothing written, as the message says.
            foreach (IGrouping<string, Item_Plano> objGrupo in listEnviar.GroupBy(x => x.Forma))
            {
                if (!dicMaximo_Por_Forma.TryGetValue(objGrupo.Key, out int iMaximo))
                {
                    return new MensagemInformativa_Exception("O banco da conta não paga " + (objGrupo.Key == cntForma_Pix ? "Pix" : "boleto") + " pela API. Nada foi enviado.");
                }

                List<Item_Plano> listDaForma = objGrupo.ToList();
                // Example: seven bank slips with a maximum of 3 give pages of 3, 3 and 1. On an
                // account that sends per item they give seven pages of 1.
                int iPorPagina = objConta.Modo_Envio == "I" ? 1 : iMaximo;

                for (int iPosicao = 0; iPosicao < listDaForma.Count; iPosicao += iPorPagina)
                {
                    listPaginas.Add(listDaForma.Skip(iPosicao).Take(iPorPagina).ToList());
                }
            }

            // Each page is its own transaction and its own submission. A failure rolls back only
            // the page in progress and rethrows, while pages already committed stay recorded.
            foreach (List<Item_Plano> listPagina in listPaginas)
            {
                bool bAbriu_Transacao = false;

                try
                {
                    objConexao.Transacao_Begin();
                    bAbriu_Transacao = true;

                    // Form, count and total come from the page being inserted below. All items of
                    // a page share one form because pages are cut inside a group.
                    clsBanco_API_Envio objEnvio = new clsBanco_API_Envio(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        Banco = objConta.Banco,
                        Filial_ID = objConta.Filial_ID,
                        Ambiente = sAmbiente,
                        Conta_Pkey = objConta.Pkey,
                        Contrato_Pagamento = objConta.Contrato_Pagamento,
                        Bordero_ID = iBordero_ID,
                        Forma = listPagina[0].Forma,
                        Quantidade = listPagina.Count,
                        Valor = listPagina.Sum(x => x.Valor),
                        Usuario_ID = GlobalUtil.Logon.Usuario_Logado.ID,
                    };
                    // Runs inside the page's transaction and before the items, which are inserted
                    // under objEnvio.ID.
                    objEnvio.Reservar(lNumero_Maximo, sNumeros_Livres);

                    foreach (Item_Plano objItem in listPagina)
                    {
                        if (objItem.Forma == cntForma_Pix)
                        {
                            //No Pix vão o tipo, a chave e o documento do favorecido; banco, agência e conta
                            //só quando o Pix é pelos dados bancários.
                            Chave_Pix.Destino_Pix objDestino = objItem.Pix_Destino;
                            // Bank, branch and account are sent only for the Pix type tested here.
                            // For any other type they go empty.
                            bool bPelos_Dados = objDestino.Tipo == 5;

                            clsBanco_API_Envio.Inserir_Item(objConexao, objEnvio.ID, objItem.Titulo_Pkey, objItem.Bordero_Item_ID,
                                string.Empty, objItem.Valor, objItem.Data_Pagamento,
                                objDestino.Tipo, objDestino.Chave, objDestino.Documento_Favorecido,
                                bPelos_Dados ? objDestino.Banco_COMPE : string.Empty, bPelos_Dados ? objDestino.Agencia : string.Empty,
                                bPelos_Dados ? objDestino.Conta + "-" + objDestino.Digito_Conta : string.Empty);
                        }
                        else
                        {
                            // A bank slip sends its barcode and no Pix data.
                            clsBanco_API_Envio.Inserir_Item(objConexao, objEnvio.ID, objItem.Titulo_Pkey, objItem.Bordero_Item_ID,
                                objItem.Codigo_Barras, objItem.Valor, objItem.Data_Pagamento);
                        }
                    }

                    // The ID is added only after the commit, so the list holds only committed
                    // submissions.
                    objConexao.Transacao_Commit();
                    // Cleared so a failure after the commit does not roll back a finished
                    // transaction.
                    bAbriu_Transacao = false;
                    listEnvios_ID.Add(objEnvio.ID);
                }
                catch
                {
                    // Rolls back only while the connection is open and this page's transaction was
                    // begun.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        if (bAbriu_Transacao)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                    throw;
                }
            }

            return null;
        }

        /// <summary>
        /// Dá a baixa de um pagamento feito pelo banco e grava no item do envio o lote da baixa,
        /// ou o aviso do que a impediu.
        /// </summary>
        /// <param name="iItem_ID">Item do envio.</param>
        /// <param name="iBordero_Item_ID">Item do borderô, a origem da baixa.</param>
        /// <param name="dValor_Pago">O que o banco debitou.</param>
        /// <param name="dData_Pago">Quando foi.</param>
        /// <param name="iConta_ID">Conta de débito do envio, onde sai o lançamento bancário da baixa.</param>
        /// <param name="lNumero_Requisicao">Requisição, para registrar na observação.</param>
        /// <param name="sTipo_Movimento_ID">Movimento da baixa.</param>
        /// <param name="sHistorico_Bancario_ID">Histórico do lançamento.</param>
        /// <param name="objConexao">Conexão.</param>
        public static void Baixar_Item(int iItem_ID, int iBordero_Item_ID, decimal dValor_Pago, DateTime dData_Pago, int iConta_ID,
            long lNumero_Requisicao, string sTipo_Movimento_ID, string sHistorico_Bancario_ID, ConexaoSqlClient objConexao)
        {
            // Every failure in the settlement ends up as the notice on the submission item instead
            // of reaching the caller.
            string sAviso = string.Empty;
            int iLote = 0;

            try
            {
                //A baixa grava o lançamento bancário (não controle): antes de sair baixando, confere que o
                //movimento escolhido gera lançamento bancário. Senão paga o título mas deixa o banco de fora.
                if (string.IsNullOrWhiteSpace(sTipo_Movimento_ID))
                {
                    sAviso = "Escolha o movimento financeiro da baixa e consulte de novo.";
                }
                else
                {
                    // The movement must both load and generate a bank entry. Otherwise the title
                    // would be paid with no bank entry to reconcile.
                    clsTipo_Movimento_Financeiro objMovimento = new clsTipo_Movimento_Financeiro(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objMovimento.ID = sTipo_Movimento_ID;

                    if (!objMovimento.Carregar() || !objMovimento.Movimento_Gera_Banco)
                    {
                        sAviso = "O movimento da baixa tem de gerar lançamento bancário, senão o pagamento fica fora da conciliação.";
                    }
                }

                if (sAviso.Length == 0)
                {
                    Baixa_Titulos_Lote objBaixa = new Baixa_Titulos_Lote(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                    // Only this one batch item is loaded, so Itens holds that item or nothing.
                    Exception objErro = objBaixa.Carregar_Itens_Bordero(new List<int> { iBordero_Item_ID });
                    if (objErro != null)
                    {
                        sAviso = objErro.Message;
                    }
                    else if (objBaixa.Itens.Count == 0)
                    {
                        sAviso = "O item do borderô não foi localizado.";
                    }
                    else
                    {
                        Baixa_Titulos_Lote_Item objIten = objBaixa.Itens[0];

                        // A balance of zero or less means the title was already settled, for
                        // example by hand.
                        if (objIten.Limite_Baixa <= 0)
                        {
                            sAviso = "O título já não tem saldo a baixar. Confira se foi baixado à mão.";
                        }
                        else if (dValor_Pago > objIten.Limite_Baixa)
                        {
                            //Pago acima do saldo do título: fica para baixar à mão com o acréscimo.
                            sAviso = string.Format(
                                "O banco pagou {0:C2} e o saldo do título no borderô é {1:C2}. Baixe à mão com o acréscimo.",
                                dValor_Pago,
                                objIten.Limite_Baixa);
                        }
                        else
                        {
                            //Valor de cada título, com o dia do pagamento e a conta de débito do envio, para o
                            //lançamento bancário nascer na conta que saiu o dinheiro e na data do pagamento.
                            objIten.GridCol_Valor_Baixar = dValor_Pago;
                            // A payment at or below the balance settles what the bank paid: a
                            // balance of 200.00 with 150.00 paid settles 150.00.
                            objBaixa.Tipo_Movimento_Financeiro_ID = sTipo_Movimento_ID;
                            objBaixa.Data_Movimento = dData_Pago;
                            objBaixa.Conta_Bancaria_ID = iConta_ID;
                            objBaixa.Data_Extrato = dData_Pago;
                            // Recorded as cleared, with the statement date equal to the payment
                            // date.
                            objBaixa.Compensado = true;
                            // A null history is sent as empty.
                            objBaixa.Historico_Bancario_ID = sHistorico_Bancario_ID ?? string.Empty;
                            objBaixa.Historico_Tipo = Baixa_Titulos_Lote.eHistorico_Tipo.Descricao_Titulo;
                            objBaixa.Observacoes = $"PAGAMENTO PELO BANCO POR API, REQUISIÇÃO {lNumero_Requisicao}";

                            Exception objErro_Baixa = objBaixa.Baixar();
                            if (objErro_Baixa != null)
                            {
                                sAviso = objErro_Baixa.Message;
                            }
                            else
                            {
                                iLote = objBaixa.Lote;
                            }
                        }
                    }
                }
            }
            catch (Exception objExcessao)
            {
                // Exceptions from loading or settling become the notice instead of propagating.
                sAviso = objExcessao.Message;
            }

            // Only a positive batch number counts as settled, and then the item gets status BX and
            // the batch. Otherwise no status is passed and only the notice is written.
            if (iLote > 0)
            {
                clsBanco_API_Envio.Atualizar_Item(objConexao, iItem_ID, "BX",
                    null, null, null, null, null, null, iLote, string.Empty);
            }
            else
            {
                clsBanco_API_Envio.Atualizar_Item(objConexao, iItem_ID, null, null, null, null, null, null, null, null, sAviso);
            }
        }
    }
}
