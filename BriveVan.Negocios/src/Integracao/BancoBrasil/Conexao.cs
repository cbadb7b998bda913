using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Net.Http;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Bancario.BB.Std.API;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Global;

namespace BriveVan.Negocios.Integracao.BancoBrasil
{
    /*
       Ligação do aplicativo com a API do banco.

       A classe CALTARIX.Bancario.BB.Std.API.clsConexao recebe uma credencial e fala com o banco.

       Aqui fica o que é do aplicativo:
       - a leitura da aplicação de API Bancária cadastrada para a filial,
       - o certificado digital da filial,
       - o registro de tudo o que passou pelo banco,
       - a descrição das respostas do banco para quem chama.
    */
    public static class Conexao
    {
        #region Constantes

        /// <summary>
        /// Key used for this bank in the configuration lookups and in the call log.
        /// </summary>
        public const string cntBanco = "001";

        /// <summary>
        /// Shown in user messages as the screen where the setting is corrected.
        /// </summary>
        private const string cntOnde_Corrigir = "Parâmetros > Integrações > Banco do Brasil (API)";
        /// <summary>
        /// Recorded as the origin of every call made by the connection test.
        /// </summary>
        private const string cntOrigem_Testar = "Testar conexão";

        // Escopo pedido no token para a consulta de Pagamentos em Lote.
        private const string cntEscopo_Pagamento_Consulta = "pagamentos-lote.lotes-info";

        // Em homologação o teste do DDA olha o período do exemplo do banco; em produção olha de 30 dias
        // atrás até 60 dias à frente.
        private static readonly DateTime cntDDA_Homologacao_Inicio = new DateTime(2025, 2, 25);
        private static readonly DateTime cntDDA_Homologacao_Fim = new DateTime(2025, 3, 25);
        private const int cntDDA_Teste_Dias_Antes = 30;
        private const int cntDDA_Teste_Dias_Depois = 60;

        #endregion

        #region Criação

        /// <summary>
        /// Cliente ligado ao gravador de Registro de Chamadas do Atmos.
        /// </summary>
        public static clsConexao Abrir_Cliente(clsCredencial objCredencial, string sFilial_ID, string sOrigem, string sDocumento)
        {
            // The caller owns the returned client and must dispose it, as Testar_Aplicacao does
            // with using.
            clsConexao objCliente = new clsConexao(objCredencial);

            // A filial, a origem, o documento e o usuário do registro de cada chamada são do aplicativo;
            // o cliente entrega ao gravador só o que passou pela rede.
            string usuario_ID = GlobalUtil.Logon.Usuario_Logado.ID;
            // This mirrors the mapping in Montar_Credencial. Production is stored as "P" and
            // anything else as "H".
            string ambiente = objCredencial.Ambiente == eAmbiente.Producao ? "P" : "H";

            // Runs once for each call the client makes. The branch, origin, document and user come
            // from this method's arguments, not from the call.
            objCliente.Chamada_Registrada += delegate (clsRegistro_Chamada objRegistro)
            {
                Configuracao_API.Registrar_Chamada(new Configuracao_API.Chamada
                {
                    Momento = objRegistro.Momento,
                    Metodo = objRegistro.Metodo,
                    Url = objRegistro.Url,
                    Escopos = objRegistro.Escopos,
                    Status_HTTP = objRegistro.Status_HTTP,
                    Duracao_ms = objRegistro.Duracao_ms,
                    Corpo_Enviado = objRegistro.Corpo_Enviado,
                    Corpo_Recebido = objRegistro.Corpo_Recebido,
                    Mensagem_Erro = objRegistro.Mensagem_Erro,
                    Ocorrencia = objRegistro.Ocorrencia,
                    Falha = objRegistro.Falha
                }, sFilial_ID, cntBanco, ambiente, sOrigem, sDocumento, usuario_ID);
            };

            return objCliente;
        }

        /// <summary>
        /// Monta a credencial a partir da aplicação cadastrada para a filial e do certificado da filial.
        /// objConexao nulo abre e fecha uma própria.
        /// </summary>
        public static Exception Montar_Credencial(string sFilial_ID, string sProduto, out clsCredencial objCredencial, ConexaoSqlClient objConexao = null)
        {
            return Montar_Credencial(sFilial_ID, sProduto, out objCredencial, out Configuracao_API.Credencial_Aberta objAberta, objConexao);
        }

        /// <summary>
        /// Lê a aplicação cadastrada pelo produto, abre o certificado da filial e monta a credencial.
        /// </summary>
        private static Exception Montar_Credencial(string sFilial_ID, string sProduto, out clsCredencial objCredencial, out Configuracao_API.Credencial_Aberta objAberta, ConexaoSqlClient objConexao)
        {
            // Set to null first so that every early error return leaves the out values null.
            objCredencial = null;
            objAberta = null;

            ConexaoSqlClient banco = objConexao;
            bool bProprio = false;

            try
            {
                if (banco == null)
                {
                    banco = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bProprio = true;
                }

                Exception erro = Configuracao_API.Abrir_Credencial(sFilial_ID, cntBanco, sProduto, out objAberta, banco);
                if (erro != null)
                {
                    return erro;
                }

                Exception erro_Certificado = Negocios.Geral.Certificado_Digital.Abrir_Da_Filial(sFilial_ID, out System.Security.Cryptography.X509Certificates.X509Certificate2 certificado, banco);
                if (erro_Certificado != null)
                {
                    return erro_Certificado;
                }

                // Only "P" selects production. Any other stored value, including null, falls back
                // to homologation.
                objCredencial = new clsCredencial
                {
                    Ambiente = objAberta.Ambiente == "P" ? eAmbiente.Producao : eAmbiente.Homologacao,
                    Client_ID = objAberta.Client_ID,
                    Client_Secret = objAberta.Client_Secret,
                    App_Key = objAberta.Chave_Aplicativo,
                    Certificado = certificado
                };

                return null;
            }
            finally
            {
                // A connection passed in by the caller is never closed here. Only one opened by
                // this method is closed, and only if it is still open.
                if (banco != null)
                {
                    if (banco.Estado_Conexao == ConnectionState.Open)
                    {
                        if (bProprio == true)
                        {
                            banco.Fechar();
                        }
                    }
                }
            }
        }

        #endregion

        #region Teste

        /// <summary>
        /// Pede o token e chama um serviço de consulta de cada produto marcado na filial, uma aplicação de
        /// API Bancária por vez, e descreve num texto o que já funciona e o que não funciona ainda.
        ///
        /// Os produtos podem estar em aplicações de API Bancária diferentes: cada aplicação tem uma
        /// credencial só dela. Por isso o teste monta uma credencial por aplicação usada e relata por
        /// aplicação.
        /// </summary>
        public static Exception Testar(string sFilial_ID, out bool bSucesso, out string sRelatorio, ConexaoSqlClient objConexao = null)
        {
            bSucesso = false;
            sRelatorio = String.Empty;

            ConexaoSqlClient banco = objConexao;
            bool bProprio = false;

            // Declared outside the try so the finally block can dispose whatever certificates were
            // opened before a failure.
            List<clsCredencial> abertas = new List<clsCredencial>();

            try
            {
                if (banco == null)
                {
                    banco = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bProprio = true;
                }

                DataTable tabela_Contas = Configuracao_API.Carregar_Contas(banco, sFilial_ID, cntBanco);
                // Only the first account marked for statements is tested. Payments are tested once
                // if any account is marked.
                DataRow drExtrato = tabela_Contas.Rows.Cast<DataRow>().FirstOrDefault(dr => Convert.ToBoolean(dr["Usa_Extrato"]));
                bool bPagamentos = tabela_Contas.Rows.Cast<DataRow>().Any(dr => Convert.ToBoolean(dr["Usa_Pagamento"]));
                bool bDDA = Configuracao_API.Tem_Aplicacao(banco, sFilial_ID, cntBanco, "DDA");

                List<string> produtos_Testaveis = new List<string>();
                // This order decides which product's credential a shared application keeps,
                // because the first one wins below. It also sets the order of the application
                // blocks in the report.
                if (bPagamentos == true) produtos_Testaveis.Add("PAGAMENTO");
                if (drExtrato != null) produtos_Testaveis.Add("EXTRATO");
                if (bDDA == true) produtos_Testaveis.Add("DDA");

                // Sem nenhum produto marcado na filial não há o que testar.
                if (produtos_Testaveis.Count == 0)
                {
                    // Returned, not thrown. bSucesso stays false and the report stays empty.
                    return new MensagemInformativa_Exception("A filial " + sFilial_ID + " não tem o que testar. Marque o pagamento ou o extrato por API numa conta do Banco do Brasil da filial (" + cntOnde_Corrigir + ") ou cadastre a aplicação do DDA (Parâmetros > Integrações > Aplicações de API Bancária).");
                }

                StringBuilder sb = new StringBuilder();
                bool bTudo = true;

                List<KeyValuePair<string, string>> produtos_Banco = Configuracao_API.Produtos_Do_Banco(cntBanco);
                List<Teste_Aplicacao> testes = new List<Teste_Aplicacao>();

                foreach (string sProduto in produtos_Testaveis)
                {
                    // Falls back to the product code when the bank's product list has no name for
                    // it.
                    string sNome_Produto = produtos_Banco.Where(x => x.Key == sProduto).Select(x => x.Value).FirstOrDefault() ?? sProduto;

                    // One product failing to build a credential is recorded in the report, and the
                    // remaining products are still tested.
                    Exception erro = Montar_Credencial(sFilial_ID, sProduto, out clsCredencial objCredencial, out Configuracao_API.Credencial_Aberta objAberta, banco);

                    if (erro != null)
                    {
                        sb.AppendLine(sNome_Produto + ": não testado. " + erro.Message);
                        sb.AppendLine();
                        bTudo = false;
                        continue;
                    }

                    // Products are grouped by Aplicacao_ID, so two products on the same
                    // application share one token request and one report block.
                    Teste_Aplicacao objTeste = testes.FirstOrDefault(x => x.Aplicacao_ID == objAberta.Aplicacao_ID);

                    if (objTeste == null)
                    {
                        // Primeira credencial desta aplicação: o certificado dela se fecha no fim do teste.
                        abertas.Add(objCredencial);
                        objTeste = new Teste_Aplicacao { Aplicacao_ID = objAberta.Aplicacao_ID, Aplicacao_Nome = objAberta.Aplicacao_Nome, Credencial = objCredencial };
                        testes.Add(objTeste);
                    }
                    else
                    {
                        // A credencial repetida foi devolvida pelo Montar_Credencial com o certificado já
                        // aberto da filial, e ninguém mais vai pedir o token dela.
                        objCredencial.Certificado?.Dispose();
                    }

                    objTeste.Produtos.Add(sProduto);
                }

                foreach (Teste_Aplicacao objTeste in testes)
                {
                    // The &= operator always evaluates its right side, so every application is
                    // still tested and reported after an earlier one fails.
                    bTudo &= Testar_Aplicacao(sb, sFilial_ID, objTeste, drExtrato, banco);
                }

                bSucesso = bTudo;
                // TrimEnd removes the blank line that closes the last block.
                sRelatorio = sb.ToString().TrimEnd();

                return null;
            }
            finally
            {
                // Os certificados abertos se fecham mesmo quando algo falha.
                foreach (clsCredencial objAberta in abertas)
                {
                    objAberta.Certificado?.Dispose();
                }

                if (banco != null)
                {
                    if (banco.Estado_Conexao == ConnectionState.Open)
                    {
                        if (bProprio == true)
                        {
                            banco.Fechar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uma aplicação de API Bancária distinta e os produtos marcados na filial que ela atende.
        /// </summary>
        private class Teste_Aplicacao
        {
            public int Aplicacao_ID;
            public string Aplicacao_Nome;
            public clsCredencial Credencial;
            /// <summary>Códigos dos produtos, EXTRATO entre eles quando é o caso.</summary>
            public List<string> Produtos = new List<string>();
        }

        /// <summary>
        /// Pede o token numa aplicação de API Bancária e testa o que essa aplicação atende: o extrato na
        /// conta do produto EXTRATO, os próximos números do lote e a permissão de cada operação de
        /// pagamento no produto PAGAMENTO, a consulta à lista de boletos do produto DDA.
        /// </summary>
        private static bool Testar_Aplicacao(StringBuilder sb, string sFilial_ID, Teste_Aplicacao objTeste, DataRow drExtrato, ConexaoSqlClient objConexao)
        {
            clsCredencial objCredencial = objTeste.Credencial;
            bool bTeste_Extrato = objTeste.Produtos.Contains("EXTRATO");
            bool bTeste_Pagamentos = objTeste.Produtos.Contains("PAGAMENTO");
            bool bTeste_DDA = objTeste.Produtos.Contains("DDA");
            // All products of the application go into one token request as space-separated scopes,
            // for example "extrato-info dda-info".
            List<string> escopos_Token = new List<string>();
            if (bTeste_Extrato == true) escopos_Token.Add("extrato-info");
            if (bTeste_Pagamentos == true) escopos_Token.Add(cntEscopo_Pagamento_Consulta);
            if (bTeste_DDA == true) escopos_Token.Add("dda-info");

            sb.AppendLine("Aplicação \"" + objTeste.Aplicacao_Nome + "\"");
            sb.AppendLine("Ambiente: " + (objCredencial.Ambiente == eAmbiente.Producao ? "Produção" : "Homologação"));
            sb.AppendLine("Certificado: " + objCredencial.Certificado.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false) + ", válido até " + objCredencial.Certificado.NotAfter.ToString("dd/MM/yyyy"));

            bool bTudo = true;

            using (clsConexao objCliente = Abrir_Cliente(objCredencial, sFilial_ID, cntOrigem_Testar, String.Empty))
            {
                // A token failure ends this application's block early. None of its products are
                // called, and the block writes its own blank line before returning.
                Exception erro_Token = objCliente.Obter_Token(String.Join(" ", escopos_Token), out string sToken, out clsResposta objResposta_Token);

                if (erro_Token != null)
                {
                    sb.AppendLine("Token: falhou antes de o banco responder. " + Descrever_Falha(erro_Token));
                    sb.AppendLine();
                    return false;
                }

                // No exception but an empty token means the bank answered and refused. The refusal
                // details are in objResposta_Token.
                if (String.IsNullOrEmpty(sToken))
                {
                    sb.AppendLine("Token: recusado pelo banco (HTTP " + objResposta_Token.Status_HTTP + "). " + Descrever_Resposta(objResposta_Token));
                    sb.AppendLine("Confira o Client ID e o Client Secret da aplicação, e se ela tem no portal os produtos marcados no cadastro.");
                    sb.AppendLine();
                    return false;
                }

                sb.AppendLine("Token: obtido.");

                if (bTeste_Extrato == true)
                {
                    string agencia = Somente_Numero(drExtrato["Agencia"].ToString());
                    string conta = Somente_Numero(drExtrato["Conta"].ToString());
                    string conta_Exibicao = drExtrato["Agencia"].ToString() + " / " + drExtrato["Conta"].ToString();
                    string sMoeda = null;

                    // Em homologação a agência, a conta e a moeda vêm do cadastro de homologação do banco.
                    if (objCredencial.Ambiente != eAmbiente.Producao && Configuracao_API.Ler_Homologacao(cntBanco, objConexao).Interpretar_Extrato(out string sMoeda_Teste, out string agencia_Teste, out string conta_Teste) == true)
                    {
                        sMoeda = sMoeda_Teste;
                        agencia = agencia_Teste;
                        conta = conta_Teste;
                        conta_Exibicao = "de teste do banco " + agencia + " / " + conta;
                    }

                    // Asks for the last 30 days up to today, first page, 50 records per page.
                    Dictionary<string, string> dicParametros_Extrato = new Dictionary<string, string>
                    {
                        { "dataInicioSolicitacao", clsPagamentos_Lote.Data_Para_BB(DateTime.Today.AddDays(-30)).ToString() },
                        { "dataFimSolicitacao", clsPagamentos_Lote.Data_Para_BB(DateTime.Today).ToString() },
                        { "numeroPaginaSolicitacao", "1" },
                        { "quantidadeRegistroPaginaSolicitacao", "50" }
                    };

                    // objResposta_Token is passed by ref and overwritten with the statement
                    // response. Registrar_Etapa below reads the statement call, not the token
                    // call.
                    Exception erro = objCliente.Chamar(HttpMethod.Get, clsEnderecos.Extratos(objCredencial.Ambiente), "conta-corrente/agencia/" + agencia + "/conta/" + conta, dicParametros_Extrato, null, "extrato-info", ref objResposta_Token, sMoeda);
                    bTudo &= Registrar_Etapa(sb, "Extrato da conta " + conta_Exibicao, erro, objResposta_Token);
                }

                if (bTeste_Pagamentos == true)
                {
                    // Consulta só de leitura: pede o próximo número de requisição do lote.
                    Dictionary<string, string> dicParametros_Lote = new Dictionary<string, string> { { "quantidadeProximosNumeros", "1" } };
                    Exception erro = objCliente.Chamar(HttpMethod.Get, clsEnderecos.Pagamentos_Lote(objCredencial.Ambiente), "proximos-numeros-requisicao", dicParametros_Lote, null, cntEscopo_Pagamento_Consulta, ref objResposta_Token, null);
                    bTudo &= Registrar_Etapa(sb, "Pagamentos em Lote (consulta de próximos números)", erro, objResposta_Token);

                    // Every payment operation scope is checked and reported, even after one is
                    // missing.
                    foreach (KeyValuePair<string, string> operacao in clsPagamentos_Lote.Escopos_Operacoes)
                    {
                        bTudo &= Conferir_Permissao(sb, objCliente, operacao.Key, operacao.Value);
                    }
                }

                if (bTeste_DDA == true)
                {
                    bTudo &= Testar_DDA(sb, objCliente, objCredencial.Ambiente);
                }
            }

            // Reached only when the token was obtained. The early returns above write their own
            // blank line.
            sb.AppendLine();

            return bTudo;
        }

        /// <summary>
        /// Consulta a lista de boletos a pagar no período de teste e escreve um resumo.
        /// </summary>
        private static bool Testar_DDA(StringBuilder sb, clsConexao objCliente, eAmbiente Ambiente)
        {
            bool bHomologacao = Ambiente != eAmbiente.Producao;
            // In production the window is 30 days back plus 60 ahead, a 90-day span around today.
            DateTime Inicio = bHomologacao ? cntDDA_Homologacao_Inicio : DateTime.Today.AddDays(-cntDDA_Teste_Dias_Antes);
            DateTime Fim = bHomologacao ? cntDDA_Homologacao_Fim : DateTime.Today.AddDays(cntDDA_Teste_Dias_Depois);
            string sEtapa = "DDA (boletos a pagar com vencimento de " + Inicio.ToString("dd/MM/yyyy") + " a " + Fim.ToString("dd/MM/yyyy") + (bHomologacao ? ", período do exemplo de homologação do banco" : String.Empty) + ")";

            clsDDA.Pagina objPagina = default(clsDDA.Pagina);
            clsResposta objResposta = null;
            clsDDA objDDA = new clsDDA(objCliente);
            Exception erro = objDDA.Consultar_Pagina(Inicio, Fim, 1, 1, ref objPagina, ref objResposta);

            // O banco respondeu com sucesso, mas a resposta não pôde ser lida.
            if (erro != null && objResposta != null && objResposta.Sucesso == true)
            {
                sb.AppendLine(sEtapa + ": o banco respondeu (HTTP " + objResposta.Status_HTTP + "), mas a resposta não foi lida. " + Descrever_Falha(erro) + " O corpo está no Registro de Chamadas.");
                return false;
            }

            if (Registrar_Etapa(sb, sEtapa, erro, objResposta) == false)
            {
                return false;
            }

            sb.AppendLine("   Pagador: " + (String.IsNullOrEmpty(objPagina.Pagador) ? "não informado" : objPagina.Pagador) + ". Boletos nesta página: " + objPagina.Titulos.Count + (objPagina.Continua == true ? ", há mais páginas" : String.Empty) + ".");

            // Only the first three titles that carry a boleto are listed. The rest are counted
            // only in the line above.
            foreach (clsDDA.Titulo objTitulo in objPagina.Titulos.Where(x => x.Boleto != null).Take(3))
            {
                clsDDA.Boleto objBoleto = objTitulo.Boleto;
                // Only the barcode length goes into the report. A null barcode counts as 0
                // positions.
                sb.AppendLine("   " + objBoleto.Vencimento_Texto + "  " + objBoleto.Valor.ToString("N2") + "  " + objBoleto.Nome_Beneficiario + " (" + objBoleto.Beneficiario + ")  código de barras com " + (objBoleto.Codigo_Barras ?? String.Empty).Trim().Length + " posições");
            }

            return true;
        }

        /// <summary>
        /// Confere se o banco liberou para a aplicação o escopo de uma operação de pagamento.
        /// </summary>
        private static bool Conferir_Permissao(StringBuilder sb, clsConexao objCliente, string sEscopo, string sOperacao)
        {
            Exception erro = objCliente.Conferir_Escopo(sEscopo, out bool? bTraduzido, out clsResposta objResposta);

            if (erro != null)
            {
                sb.AppendLine("Permissão no aplicativo do BB para " + sOperacao + " (" + sEscopo + "): falhou antes de o banco responder. " + Descrever_Falha(erro));
                return false;
            }

            // bTraduzido has three states. False means the scope is missing and fails the step.
            // True means the scope was granted. Null means the bank did not list scopes, and that
            // still counts as passing.
            if (bTraduzido == false)
            {
                sb.AppendLine("Permissão no aplicativo do BB para " + sOperacao + " (" + sEscopo + "): FALTA NO APLICATIVO. Inclua este escopo no Portal Developers BB. " + Descrever_Resposta(objResposta));
                return false;
            }

            sb.AppendLine(bTraduzido == true ? "Permissão no aplicativo do BB para " + sOperacao + " (" + sEscopo + "): liberada." : "Permissão no aplicativo do BB para " + sOperacao + " (" + sEscopo + "): token obtido, o banco não informou os escopos. Só se confirma na operação.");
            return true;
        }

        /// <summary>
        /// Uma linha por etapa do teste. Falha de rede e resposta recusada saem na mesma forma.
        /// </summary>
        private static bool Registrar_Etapa(StringBuilder sb, string sEtapa, Exception erro, clsResposta objResposta)
        {
            if (erro != null)
            {
                sb.AppendLine(sEtapa + ": falhou antes de o banco responder. " + Descrever_Falha(erro));
                return false;
            }

            // Requires objResposta to be non-null whenever erro is null.
            if (objResposta.Sucesso == true)
            {
                sb.AppendLine(sEtapa + ": o banco respondeu (HTTP " + objResposta.Status_HTTP + ").");
                return true;
            }

            sb.AppendLine(sEtapa + ": o banco recusou (HTTP " + objResposta.Status_HTTP + "). " + Descrever_Resposta(objResposta));

            // 401 and 403 get an extra hint line. Other refusal codes get only the bank's message.
            if (objResposta.Status_HTTP == 401 || objResposta.Status_HTTP == 403)
            {
                sb.AppendLine("   Recusa de acesso: confira se o certificado está vinculado ao aplicativo no Portal Developers BB e se o produto está liberado para ele.");
            }

            return false;
        }

        #endregion

        #region Suporte

        /// <summary>
        /// A mensagem de erro da resposta, ou o corpo cortado quando não há mensagem, com a ocorrência do
        /// BB quando houver.
        /// </summary>
        internal static string Descrever_Resposta(clsResposta objResposta)
        {
            // Falls back to the body cut to 300 characters. For example, a 500-character body
            // becomes its first 300 characters plus "...".
            string sTexto = String.IsNullOrWhiteSpace(objResposta.Mensagem_Erro) ? Cortar(objResposta.Corpo, 300) : objResposta.Mensagem_Erro;
            if (String.IsNullOrWhiteSpace(objResposta.Ocorrencia) == false) sTexto += " Ocorrência no BB: " + objResposta.Ocorrencia + ".";
            return sTexto;
        }

        internal static string Descrever_Falha(Exception ex)
        {
            List<string> pedacos = new List<string>();

            // Walks the whole InnerException chain and skips repeated messages. For example,
            // messages A, B, A give "A > B".
            for (Exception expressao = ex; expressao != null; expressao = expressao.InnerException)
            {
                if (pedacos.Contains(expressao.Message) == false) pedacos.Add(expressao.Message);
            }

            return String.Join(" > ", pedacos);
        }

        internal static string Somente_Numero(string sTexto)
        {
            // Drops everything from the first '-', then keeps digits and strips leading zeros. For
            // example, "0001-9" gives "1" and "12.345-X" gives "12345". Null, empty or all-zero
            // input gives "0".
            string sNumero = (sTexto ?? String.Empty).Split('-')[0];
            sNumero = new String(sNumero.Where(char.IsDigit).ToArray()).TrimStart('0');
            return sNumero == String.Empty ? "0" : sNumero;
        }

        private static string Cortar(string sTexto, int iTamanho)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;
            return sTexto.Length > iTamanho ? (sTexto.Substring(0, iTamanho) + "...") : sTexto;
        }

        #endregion
    }
}
