using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Bancario.BB.Std.API;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Negocios.Integracao.Bancos;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.BancoBrasil
{
    /// <summary>
    /// Missing from the first commit; written from its callers: Lote_Teste.Tipo_Pagamento_Pix ("O tipo de pagamento Pix lido no
    /// banco de dados"), and the borderô's sending to the bank (035 Financeiro/Bordero/frmBordero_Envio_Banco: Enviar_Bordero,
    /// Enviar, Liberar, Cancelar, Consultar; uscManutencao_Borderos_Envios: Liberar, Consultar). The bridge from a borderô to the
    /// bank's batch payments API (clsPagamentos_Lote), as Lote_Teste drives it for the test lot: Envio_Pagamento.Preparar cuts the
    /// borderô into requisitions (clsBanco_API_Envio, each with its items), each is sent, and what the bank answers (the
    /// requisition's state, each payment's state) is written back on the requisition and its items; a payment the bank reports
    /// paid is settled by Envio_Pagamento.Baixar_Item. The credential is the account's branch's (product PAGAMENTO); in
    /// homologation the payer is the bank's test payer (Parâmetros > Integrações > Banco do Brasil (API) > Lote de teste), as the
    /// statement search uses the test account.
    /// </summary>
    public static class Pagamentos
    {
        /// <summary>
        /// The setting that holds it, named as the other bank API settings (Configuracao_API: BANCO_API_001_...).
        /// </summary>
        public const string cntParam_Tipo_Pagamento_Pix = "BANCO_API_001_PIX_TIPO_PAGAMENTO";

        /// <summary>Origin recorded with every call, in the call log.</summary>
        private const string cntOrigem = "Pagamento de borderô";

        /// <summary>Free requisition numbers asked of the bank before a requisition is numbered.</summary>
        private const int cntNumeros_Livres = 10;

        /// <summary>
        /// The stored type; payments to suppliers (clsPagamentos_Lote.cntTipo_Pagamento_Fornecedores) when none is stored.
        /// </summary>
        public static int Tipo_Pagamento_Pix(ConexaoSqlClient objConexao)
        {
            return Convert.ToInt32(clsParametro.Pegar(objConexao, cntParam_Tipo_Pagamento_Pix, clsPagamentos_Lote.cntTipo_Pagamento_Fornecedores.ToString()).Valor);
        }

        #region Públicos

        /// <summary>
        /// Prepara o borderô em requisições (Envio_Pagamento.Preparar) e envia cada uma ao banco, com débito na conta escolhida.
        /// O resumo traz uma linha por requisição enviada; as que não chegaram ao banco voltam juntas no erro, e ficam
        /// preparadas para um novo envio.
        /// </summary>
        public static Exception Enviar_Bordero(int iBordero_ID, string sConta_Pkey, out string sResumo)
        {
            string sTexto = string.Empty;
            Exception objRetorno = _Executar(objConexao =>
            {
                Exception objErro = _Abrir(sConta_Pkey, "Borderô " + iBordero_ID, objConexao, out Contexto objContexto);
                if (objErro != null) return objErro;

                using (objContexto)
                {
                    objErro = _Numeros_Livres(objContexto, out string sNumeros_Livres);
                    if (objErro != null) return objErro;

                    objErro = Envio_Pagamento.Preparar(iBordero_ID, objContexto.Conta, objContexto.Ambiente,
                        new Dictionary<string, int>
                        {
                            { Envio_Pagamento.cntForma_Boleto, clsPagamentos_Lote.cntLancamentos_Maximo },
                            { Envio_Pagamento.cntForma_Pix, clsPagamentos_Lote.cntTransferencias_Pix_Maximo },
                        },
                        clsPagamentos_Lote.cntNumero_Requisicao_Maximo, sNumeros_Livres, out List<int> listEnvios_ID, objConexao);
                    if (objErro != null) return objErro;

                    List<string> listFeitos = new List<string>();
                    List<string> listFalhas = new List<string>();
                    foreach (int iEnvio_ID in listEnvios_ID)
                    {
                        Exception objErro_Envio = _Enviar(objContexto, iEnvio_ID, out string sLinha);
                        if (objErro_Envio == null) listFeitos.Add(sLinha); else listFalhas.Add(objErro_Envio.Message);
                    }

                    sTexto = string.Join(Environment.NewLine, listFeitos);
                    return listFalhas.Count == 0 ? null : new MensagemInformativa_Exception(string.Join(Environment.NewLine, listFalhas));
                }
            });
            sResumo = sTexto;
            return objRetorno;
        }

        /// <summary>
        /// Envia de novo uma requisição preparada que não chegou ao banco, com um número de requisição novo.
        /// </summary>
        public static Exception Enviar(int iEnvio_ID, ref string sResumo)
        {
            string sTexto = sResumo;
            Exception objRetorno = _Executar(objConexao =>
            {
                DataRow dtrEnvio = _Carregar(objConexao, iEnvio_ID, out DataTable dtItens);
                if (dtrEnvio["baen_situacao"].ToString().Trim() != clsBanco_API_Envio.cntSituacao_Preparado)
                {
                    return new MensagemInformativa_Exception($"A requisição {dtrEnvio["baen_numero_requisicao"]} já chegou ao banco e não se envia de novo.");
                }

                Exception objErro = _Abrir(dtrEnvio["baen_bacc_fkey"].ToString(), "Requisição " + dtrEnvio["baen_numero_requisicao"], objConexao, out Contexto objContexto);
                if (objErro != null) return objErro;

                using (objContexto)
                {
                    objErro = _Numeros_Livres(objContexto, out string sNumeros_Livres);
                    if (objErro != null) return objErro;

                    // The old number may have reached the bank on a call whose answer was lost, so it is not used again.
                    clsBanco_API_Envio.Renumerar(objConexao, iEnvio_ID, clsPagamentos_Lote.cntNumero_Requisicao_Maximo, sNumeros_Livres);

                    return _Enviar(objContexto, iEnvio_ID, out sTexto);
                }
            });
            sResumo = sTexto;
            return objRetorno;
        }

        /// <summary>
        /// Libera a requisição no banco: com a liberação o banco debita a conta e paga cada título na data marcada.
        /// bAceita_Float segue para a API.
        /// </summary>
        public static Exception Liberar(int iEnvio_ID, bool bAceita_Float, out string sResumo)
        {
            string sTexto = string.Empty;
            Exception objRetorno = _Executar(objConexao =>
            {
                DataRow dtrEnvio = _Carregar(objConexao, iEnvio_ID, out DataTable dtItens);
                long lRequisicao = Convert.ToInt64(dtrEnvio["baen_numero_requisicao"]);
                if (dtrEnvio["baen_situacao"].ToString().Trim() == clsBanco_API_Envio.cntSituacao_Preparado)
                {
                    return new MensagemInformativa_Exception($"A requisição {lRequisicao} não chegou ao banco. Envie de novo pela tela do envio.");
                }

                Exception objErro = _Abrir(dtrEnvio["baen_bacc_fkey"].ToString(), "Requisição " + lRequisicao, objConexao, out Contexto objContexto);
                if (objErro != null) return objErro;

                using (objContexto)
                {
                    objErro = objContexto.Pagamentos.Liberar(lRequisicao, bAceita_Float, out clsResposta objResposta);
                    objErro = _Falha("liberar", lRequisicao, objErro, objResposta);
                    if (objErro != null) return objErro;

                    clsBanco_API_Envio.Atualizar(objConexao, iEnvio_ID, clsBanco_API_Envio.cntSituacao_Liberado, "Liberada", false, false, GlobalUtil.Logon.Usuario_Logado.ID);
                    sTexto = $"Requisição {lRequisicao} liberada. O banco paga cada título na data marcada; consulte depois para baixar os pagos.";
                    return null;
                }
            });
            sResumo = sTexto;
            return objRetorno;
        }

        /// <summary>
        /// Cancela itens da requisição. A que não chegou ao banco é cancelada aqui, inteira; da que chegou, o banco cancela o
        /// que ainda não pagou e responde item a item. Um item que o banco recusou na validação não tem o que cancelar no
        /// banco, e sai do envio aqui.
        /// </summary>
        public static Exception Cancelar(int iEnvio_ID, List<int> listItens, ref string sResumo)
        {
            string sTexto = sResumo;
            Exception objRetorno = _Executar(objConexao =>
            {
                DataRow dtrEnvio = _Carregar(objConexao, iEnvio_ID, out DataTable dtItens);
                long lRequisicao = Convert.ToInt64(dtrEnvio["baen_numero_requisicao"]);
                List<DataRow> listLinhas = dtItens.Rows.Cast<DataRow>().Where(x => listItens.Contains(Convert.ToInt32(x["baei_id"]))).ToList();

                if (dtrEnvio["baen_situacao"].ToString().Trim() == clsBanco_API_Envio.cntSituacao_Preparado)
                {
                    foreach (DataRow dtrItem in listLinhas)
                    {
                        clsBanco_API_Envio.Atualizar_Item(objConexao, Convert.ToInt32(dtrItem["baei_id"]), clsBanco_API_Envio.cntItem_Cancelado, null, "Cancelado antes do envio", null, null, null, null, null, null);
                    }
                    clsBanco_API_Envio.Atualizar(objConexao, iEnvio_ID, clsBanco_API_Envio.cntSituacao_Finalizado, "Cancelada antes do envio", false, false, null);
                    sTexto = $"Requisição {lRequisicao} cancelada: {listLinhas.Count} título(s) saem do envio e podem ser enviados de novo.";
                    return null;
                }

                // What the bank never accepted has no identifier there.
                List<DataRow> listNo_Banco = listLinhas.Where(x => x["baei_identificador_banco"].ToString().Trim().Length > 0).ToList();
                foreach (DataRow dtrItem in listLinhas.Except(listNo_Banco))
                {
                    clsBanco_API_Envio.Atualizar_Item(objConexao, Convert.ToInt32(dtrItem["baei_id"]), clsBanco_API_Envio.cntItem_Cancelado, null, "Recusado na validação, cancelado aqui", null, null, null, null, null, null);
                }

                int iCancelados = listLinhas.Count - listNo_Banco.Count;
                List<string> listNao = new List<string>();

                if (listNo_Banco.Count > 0)
                {
                    Exception objErro = _Abrir(dtrEnvio["baen_bacc_fkey"].ToString(), "Requisição " + lRequisicao, objConexao, out Contexto objContexto);
                    if (objErro != null) return objErro;

                    using (objContexto)
                    {
                        clsPagamentos_Lote.Pedido_Cancelamento objPedido = new clsPagamentos_Lote.Pedido_Cancelamento
                        {
                            Codigo_Contrato = objContexto.Contrato,
                            Agencia = objContexto.Agencia,
                            Conta = objContexto.Conta_Numero,
                            Digito_Conta = objContexto.Conta_Digito,
                            Pagamentos = listNo_Banco.Select(x => new clsPagamentos_Lote.Pagamento_Cancelar { Identificador = Convert.ToInt64(x["baei_identificador_banco"]) }).ToList(),
                        };

                        objErro = objContexto.Pagamentos.Cancelar(objPedido, out clsPagamentos_Lote.Resposta_Cancelamento objLida, out clsResposta objResposta);
                        objErro = _Falha("cancelar", lRequisicao, objErro, objResposta);
                        if (objErro != null) return objErro;

                        foreach (clsPagamentos_Lote.Resposta_Pagamento_Cancelado objPagamento in objLida?.Pagamentos ?? new List<clsPagamentos_Lote.Resposta_Pagamento_Cancelado>())
                        {
                            DataRow dtrItem = listNo_Banco.FirstOrDefault(x => x["baei_identificador_banco"].ToString().Trim() == objPagamento.Identificador.ToString());
                            if (dtrItem == null) continue;

                            bool bCancelado = (objPagamento.Indicador_Cancelamento ?? string.Empty).Trim().ToUpperInvariant() == "S";
                            string sEstado = string.IsNullOrWhiteSpace(objPagamento.Estado_Cancelamento) ? objPagamento.Estado_Pagamento : objPagamento.Estado_Cancelamento;
                            clsBanco_API_Envio.Atualizar_Item(objConexao, Convert.ToInt32(dtrItem["baei_id"]), bCancelado ? clsBanco_API_Envio.cntItem_Cancelado : null, null, sEstado, null, null, null, null, null, null);
                            if (bCancelado) iCancelados++; else listNao.Add(objPagamento.Identificador + (string.IsNullOrWhiteSpace(sEstado) ? string.Empty : " (" + sEstado + ")"));
                        }
                    }
                }

                sTexto = $"Requisição {lRequisicao}: {iCancelados} de {listLinhas.Count} título(s) cancelado(s)."
                    + (listNao.Count > 0 ? " O banco não cancelou: " + string.Join(", ", listNao) + "." : string.Empty);
                return null;
            });
            sResumo = sTexto;
            return objRetorno;
        }

        /// <summary>
        /// Consulta a requisição no banco, grava o estado dela e o de cada pagamento, e baixa os pagos com o movimento e o
        /// histórico escolhidos (sem o movimento, o pago fica só como pago, sem baixa).
        /// </summary>
        public static Exception Consultar(int iEnvio_ID, string sTipo_Movimento_ID, string sHistorico_Bancario_ID, out string sResumo)
        {
            string sTexto = string.Empty;
            Exception objRetorno = _Executar(objConexao =>
            {
                DataRow dtrEnvio = _Carregar(objConexao, iEnvio_ID, out DataTable dtItens);
                long lRequisicao = Convert.ToInt64(dtrEnvio["baen_numero_requisicao"]);
                if (dtrEnvio["baen_situacao"].ToString().Trim() == clsBanco_API_Envio.cntSituacao_Preparado)
                {
                    return new MensagemInformativa_Exception($"A requisição {lRequisicao} não chegou ao banco. Envie de novo pela tela do envio.");
                }

                Exception objErro = _Abrir(dtrEnvio["baen_bacc_fkey"].ToString(), "Requisição " + lRequisicao, objConexao, out Contexto objContexto);
                if (objErro != null) return objErro;

                using (objContexto)
                {
                    objErro = objContexto.Pagamentos.Consultar_Requisicao(lRequisicao, out clsPagamentos_Lote.Resposta_Requisicao objLida, out clsResposta objResposta);
                    objErro = _Falha("consultar", lRequisicao, objErro, objResposta);
                    if (objErro != null) return objErro;

                    int iEstado = objLida?.Estado_Requisicao ?? 0;
                    clsBanco_API_Envio.Atualizar(objConexao, iEnvio_ID, _Situacao_Envio(iEstado), _Texto_Estado_Requisicao(iEstado), false, true, null);

                    int iPagos = 0, iRejeitados = 0;
                    foreach (clsPagamentos_Lote.Resposta_Pagamento objPagamento in objLida?.Pagamentos ?? new List<clsPagamentos_Lote.Resposta_Pagamento>())
                    {
                        DataRow dtrItem = dtItens.Rows.Cast<DataRow>().FirstOrDefault(x => x["baei_identificador_banco"].ToString().Trim() == objPagamento.Identificador.ToString());
                        // An item settled before stays as it is.
                        if (dtrItem == null || dtrItem["baei_situacao"].ToString().Trim() == clsBanco_API_Envio.cntItem_Baixado) continue;

                        int iItem_ID = Convert.ToInt32(dtrItem["baei_id"]);
                        string sSituacao = _Situacao_Item(objPagamento.Estado_Pagamento);
                        string sErros = objPagamento.Erros == null || objPagamento.Erros.Count == 0 ? null : string.Join(", ", objPagamento.Erros);

                        if (sSituacao == clsBanco_API_Envio.cntItem_Pago)
                        {
                            iPagos++;
                            DateTime dData_Pago = clsPagamentos_Lote.Data_Do_BB(objPagamento.Data_Pagamento);
                            if (dData_Pago == DateTime.MinValue) dData_Pago = DateTime.Today;

                            clsBanco_API_Envio.Atualizar_Item(objConexao, iItem_ID, sSituacao, null, objPagamento.Estado_Pagamento, sErros, objPagamento.Valor_Pagamento, dData_Pago, null, null, null);
                            if (!string.IsNullOrWhiteSpace(sTipo_Movimento_ID))
                            {
                                Envio_Pagamento.Baixar_Item(iItem_ID, dtrItem["baei_brti_fkey"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dtrItem["baei_brti_fkey"]),
                                    objPagamento.Valor_Pagamento, dData_Pago, objContexto.Conta.ID, lRequisicao, sTipo_Movimento_ID, sHistorico_Bancario_ID, objConexao);
                            }
                        }
                        else
                        {
                            if (sSituacao == clsBanco_API_Envio.cntItem_Rejeitado || sSituacao == clsBanco_API_Envio.cntItem_Devolvido) iRejeitados++;
                            clsBanco_API_Envio.Atualizar_Item(objConexao, iItem_ID, sSituacao, null, objPagamento.Estado_Pagamento, sErros, null, null, null, null, null);
                        }
                    }

                    // Baixar_Item writes the settlement or its notice on the item; the count is read back.
                    _Carregar(objConexao, iEnvio_ID, out DataTable dtDepois);
                    int iBaixados = dtDepois.Rows.Cast<DataRow>().Count(x => x["baei_situacao"].ToString().Trim() == clsBanco_API_Envio.cntItem_Baixado);

                    sTexto = $"Requisição {lRequisicao}: {_Texto_Estado_Requisicao(iEstado).ToLower()}. {iPagos} pago(s) nesta consulta, {iBaixados} baixado(s) no total, {iRejeitados} rejeitado(s) ou devolvido(s)."
                        + (iPagos > 0 && string.IsNullOrWhiteSpace(sTipo_Movimento_ID) ? " Sem o movimento da baixa, os pagos não foram baixados." : string.Empty);
                    return null;
                }
            });
            sResumo = sTexto;
            return objRetorno;
        }

        #endregion

        #region Interno

        /// <summary>
        /// The account, the credential and the bank client of one operation, with the payer the bank is told: the account's
        /// agency, account and contract, or in homologation the test payer.
        /// </summary>
        private class Contexto : IDisposable
        {
            public ConexaoSqlClient Banco_Dados;
            public Envio_Pagamento.Conta_Envio Conta;
            public clsCredencial Credencial;
            public clsConexao Cliente;
            public clsPagamentos_Lote Pagamentos;
            public string Ambiente;
            public int Agencia;
            public long Conta_Numero;
            public string Conta_Digito;
            public long Contrato;

            public void Dispose()
            {
                Cliente?.Dispose();
                Credencial?.Certificado?.Dispose();
            }
        }

        /// <summary>
        /// Opens the database connection for the operation and closes it at the end, whatever happens.
        /// </summary>
        private static Exception _Executar(Func<ConexaoSqlClient, Exception> fOperacao)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                return fOperacao(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// The requisition (table 0 of its load) and its items (table 1).
        /// </summary>
        private static DataRow _Carregar(ConexaoSqlClient objConexao, int iEnvio_ID, out DataTable dtItens)
        {
            DataSet dsEnvio = clsBanco_API_Envio.Carregar(objConexao, iEnvio_ID);
            if (dsEnvio.Tables.Count < 2 || dsEnvio.Tables[0].Rows.Count == 0)
            {
                throw new MensagemInformativa_Exception("A requisição não foi localizada.");
            }
            dtItens = dsEnvio.Tables[1];
            return dsEnvio.Tables[0].Rows[0];
        }

        private static Exception _Abrir(string sConta_Pkey, string sDocumento, ConexaoSqlClient objConexao, out Contexto objContexto)
        {
            objContexto = null;

            Exception objErro = Envio_Pagamento.Carregar_Conta(sConta_Pkey, out Envio_Pagamento.Conta_Envio objConta, objConexao);
            if (objErro != null) return objErro;

            objErro = Conexao.Montar_Credencial(objConta.Filial_ID, "PAGAMENTO", out clsCredencial objCredencial, objConexao);
            if (objErro != null) return objErro;

            Contexto objNovo = new Contexto { Banco_Dados = objConexao, Conta = objConta, Credencial = objCredencial, Ambiente = objCredencial.Ambiente == eAmbiente.Producao ? "P" : "H" };

            string sAgencia = objConta.Agencia, sConta = objConta.Conta, sContrato = objConta.Contrato_Pagamento;
            if (objCredencial.Ambiente != eAmbiente.Producao)
            {
                Configuracao_API.Homologacao objTeste = Configuracao_API.Ler_Homologacao(Conexao.cntBanco, objConexao);
                if (!objTeste.Pagador_Preenchido)
                {
                    objNovo.Dispose();
                    return new MensagemInformativa_Exception("A credencial da filial está em homologação e falta o pagador de teste. Preencha a agência, a conta e o convênio em Parâmetros > Integrações > Banco do Brasil (API) > Lote de teste.");
                }
                sAgencia = objTeste.Agencia; sConta = objTeste.Conta; sContrato = objTeste.Contrato;
            }

            string[] asConta = sConta.Split('-');
            objNovo.Agencia = int.Parse(Conexao.Somente_Numero(sAgencia));
            objNovo.Conta_Numero = long.Parse(Conexao.Somente_Numero(asConta[0]));
            objNovo.Conta_Digito = asConta.Length > 1 ? asConta[1].Trim().ToUpperInvariant() : string.Empty;
            objNovo.Contrato = long.Parse(Conexao.Somente_Numero(sContrato));

            objNovo.Cliente = Conexao.Abrir_Cliente(objCredencial, objConta.Filial_ID, cntOrigem, sDocumento);
            objNovo.Pagamentos = new clsPagamentos_Lote(objNovo.Cliente);
            objContexto = objNovo;
            return null;
        }

        /// <summary>Free requisition numbers from the bank, comma-joined, for the requisition's numbering.</summary>
        private static Exception _Numeros_Livres(Contexto objContexto, out string sNumeros_Livres)
        {
            Exception objErro = objContexto.Pagamentos.Proximos_Numeros(cntNumeros_Livres, out List<long> listNumeros, out clsResposta objResposta);
            sNumeros_Livres = string.Join(",", listNumeros ?? new List<long>());
            return _Falha("numerar", 0, objErro, objResposta);
        }

        /// <summary>
        /// Sends one prepared requisition: its items still prepared go in one lot (boletos or Pix, as the requisition's form),
        /// and each item gets the bank's identifier and whether the bank accepted it. A call that does not reach the bank leaves
        /// the requisition prepared, with the attempt marked.
        /// </summary>
        private static Exception _Enviar(Contexto objContexto, int iEnvio_ID, out string sResumo)
        {
            sResumo = string.Empty;
            ConexaoSqlClient objConexao = objContexto.Banco_Dados;

            DataRow dtrEnvio = _Carregar(objConexao, iEnvio_ID, out DataTable dtItens);
            long lRequisicao = Convert.ToInt64(dtrEnvio["baen_numero_requisicao"]);
            List<DataRow> listItens = dtItens.Rows.Cast<DataRow>().Where(x => x["baei_situacao"].ToString().Trim() == clsBanco_API_Envio.cntItem_Preparado).ToList();
            if (listItens.Count == 0)
            {
                return new MensagemInformativa_Exception($"A requisição {lRequisicao} não tem títulos a enviar.");
            }

            // The payee's document and the title's number come from the borderô's plan, by the borderô item.
            Exception objErro = Envio_Pagamento.Montar_Plano(Convert.ToInt32(dtrEnvio["baen_bord_fkey"]), out List<Envio_Pagamento.Item_Plano> listPlano, objConexao);
            if (objErro != null) return objErro;

            bool bPix = dtrEnvio["baen_forma"].ToString().Trim() == Envio_Pagamento.cntForma_Pix;
            clsResposta objResposta;
            List<KeyValuePair<long, string>> listRetorno = new List<KeyValuePair<long, string>>();
            List<List<int>> listErros = new List<List<int>>();
            int iEstado;

            if (bPix)
            {
                clsPagamentos_Lote.Lote_Pix objLote = _Montar_Lote_Pix(objContexto, lRequisicao, Tipo_Pagamento_Pix(objConexao), listItens, listPlano);
                objErro = objContexto.Pagamentos.Enviar_Pix(objLote, out clsPagamentos_Lote.Resposta_Lote_Pix objLida, out objResposta);
                iEstado = objLida?.Estado_Requisicao ?? 0;
                foreach (var objTransferencia in objLida?.Transferencias ?? new List<clsPagamentos_Lote.Resposta_Transferencia_Pix>())
                {
                    listRetorno.Add(new KeyValuePair<long, string>(objTransferencia.Identificador, objTransferencia.Indicador_Aceite));
                    listErros.Add(objTransferencia.Erros);
                }
            }
            else
            {
                clsPagamentos_Lote.Lote_Boletos objLote = _Montar_Lote_Boletos(objContexto, lRequisicao, listItens, listPlano);
                objErro = objContexto.Pagamentos.Enviar_Boletos(objLote, out clsPagamentos_Lote.Resposta_Lote objLida, out objResposta);
                iEstado = objLida?.Estado_Requisicao ?? 0;
                foreach (var objLancamento in objLida?.Lancamentos ?? new List<clsPagamentos_Lote.Resposta_Lancamento>())
                {
                    listRetorno.Add(new KeyValuePair<long, string>(objLancamento.Identificador, objLancamento.Indicador_Aceite));
                    listErros.Add(objLancamento.Erros);
                }
            }

            Exception objFalha = _Falha("enviar", lRequisicao, objErro, objResposta);
            if (objFalha != null)
            {
                clsBanco_API_Envio.Atualizar(objConexao, iEnvio_ID, null, objFalha.Message, false, false, null, true);
                return new MensagemInformativa_Exception(objFalha.Message + " A requisição fica preparada para enviar de novo.");
            }

            clsBanco_API_Envio.Atualizar(objConexao, iEnvio_ID, _Situacao_Envio(iEstado), _Texto_Estado_Requisicao(iEstado), true, false, null);

            // The bank answers the entries in the order they were sent.
            int iAceitos = 0;
            for (int i = 0; i < listItens.Count; i++)
            {
                bool bAceito = i < listRetorno.Count && (listRetorno[i].Value ?? string.Empty).Trim().ToUpperInvariant() == "S";
                if (bAceito) iAceitos++;
                string sErros = i < listErros.Count && listErros[i] != null && listErros[i].Count > 0 ? "Erros do banco: " + string.Join(", ", listErros[i]) : null;
                clsBanco_API_Envio.Atualizar_Item(objConexao, Convert.ToInt32(listItens[i]["baei_id"]),
                    bAceito ? clsBanco_API_Envio.cntItem_Enviado : clsBanco_API_Envio.cntItem_Inconsistente,
                    i < listRetorno.Count && listRetorno[i].Key > 0 ? listRetorno[i].Key.ToString() : null,
                    bAceito ? "Aceito" : "Recusado na validação", sErros, null, null, null, null, null);
            }

            sResumo = $"Requisição {lRequisicao} ({(bPix ? "Pix" : "boletos")}): {listItens.Count} título(s) enviado(s), {iAceitos} aceito(s)"
                + (iAceitos < listItens.Count ? $", {listItens.Count - iAceitos} recusado(s) na validação" : string.Empty) + ".";
            return null;
        }

        /// <summary>The boletos' lot of a requisition: each item's barcode, payment date and value, with its payee's document.</summary>
        private static clsPagamentos_Lote.Lote_Boletos _Montar_Lote_Boletos(Contexto objContexto, long lRequisicao, List<DataRow> listItens, List<Envio_Pagamento.Item_Plano> listPlano)
        {
            clsPagamentos_Lote.Lote_Boletos objLote = new clsPagamentos_Lote.Lote_Boletos
            {
                Numero_Requisicao = lRequisicao,
                Codigo_Contrato = objContexto.Contrato,
                Agencia = objContexto.Agencia,
                Conta = objContexto.Conta_Numero,
                Digito_Conta = objContexto.Conta_Digito,
            };

            foreach (DataRow dtrItem in listItens)
            {
                Envio_Pagamento.Item_Plano objPlano = _Do_Plano(dtrItem, listPlano);
                string sDocumento = _Digitos(objPlano?.Beneficiario_Documento);
                objLote.Lancamentos.Add(new clsPagamentos_Lote.Lancamento_Boleto
                {
                    Codigo_Barras = _Digitos(dtrItem["baei_codigo_barras"].ToString()),
                    Data_Pagamento = clsPagamentos_Lote.Data_Para_BB(Convert.ToDateTime(dtrItem["baei_data_pagamento"])),
                    Valor_Pagamento = Convert.ToDecimal(dtrItem["baei_valor"]),
                    Descricao = objPlano?.Documento,
                    Seu_Documento = dtrItem["baei_id"].ToString(),
                    // 1 is a person (CPF), 2 a company (CNPJ).
                    Tipo_Beneficiario = sDocumento.Length == 11 ? 1 : 2,
                    Documento_Beneficiario = sDocumento,
                });
            }

            return objLote;
        }

        /// <summary>The Pix lot of a requisition: each item's destination as Envio_Pagamento stored it (type 1 to 5).</summary>
        private static clsPagamentos_Lote.Lote_Pix _Montar_Lote_Pix(Contexto objContexto, long lRequisicao, int iTipo_Pagamento, List<DataRow> listItens, List<Envio_Pagamento.Item_Plano> listPlano)
        {
            clsPagamentos_Lote.Lote_Pix objLote = new clsPagamentos_Lote.Lote_Pix
            {
                Numero_Requisicao = lRequisicao,
                Codigo_Contrato = objContexto.Contrato,
                Agencia = objContexto.Agencia,
                Conta = objContexto.Conta_Numero,
                Digito_Conta = objContexto.Conta_Digito,
                Tipo_Pagamento = iTipo_Pagamento,
            };

            foreach (DataRow dtrItem in listItens)
            {
                int iTipo = Convert.ToInt32(dtrItem["baei_pix_forma"]);
                string sChave = dtrItem["baei_pix_chave"].ToString().Trim();
                string sDocumento = _Digitos(dtrItem["baei_pix_documento"].ToString());

                clsPagamentos_Lote.Transferencia_Pix objTransferencia = new clsPagamentos_Lote.Transferencia_Pix
                {
                    Data = clsPagamentos_Lote.Data_Para_BB(Convert.ToDateTime(dtrItem["baei_data_pagamento"])),
                    Valor = Convert.ToDecimal(dtrItem["baei_valor"]),
                    Descricao = _Do_Plano(dtrItem, listPlano)?.Documento,
                    Forma_Identificacao = iTipo,
                };

                // The payee's document: an 11-digit one as a CPF, another as a CNPJ.
                if (sDocumento.Length == 11) objTransferencia.CPF = long.Parse(sDocumento);
                else if (sDocumento.Length > 0) objTransferencia.CNPJ = sDocumento;

                switch (iTipo)
                {
                    case 1: // Celular: stored with the area code, as Chave_Pix.Validar normalizes it.
                        string sTelefone = _Digitos(sChave);
                        objTransferencia.DDD = int.Parse(sTelefone.Substring(0, 2));
                        objTransferencia.Telefone = long.Parse(sTelefone.Substring(2));
                        break;
                    case 2:
                        objTransferencia.Email = sChave;
                        break;
                    case 3: // The key is the document itself.
                        string sChave_Documento = _Digitos(sChave);
                        objTransferencia.CPF = sChave_Documento.Length == 11 ? long.Parse(sChave_Documento) : (long?)null;
                        objTransferencia.CNPJ = sChave_Documento.Length == 11 ? null : sChave_Documento;
                        break;
                    case 4:
                        objTransferencia.Chave_Aleatoria = sChave;
                        break;
                    case 5: // Bank data: bank, agency and account-digit.
                        string[] asConta = dtrItem["baei_pix_conta"].ToString().Split('-');
                        objTransferencia.Banco_COMPE = dtrItem["baei_pix_banco"].ToString().Trim();
                        objTransferencia.Tipo_Conta = 1;
                        objTransferencia.Agencia = int.Parse(Conexao.Somente_Numero(dtrItem["baei_pix_agencia"].ToString()));
                        objTransferencia.Conta = long.Parse(Conexao.Somente_Numero(asConta[0]));
                        objTransferencia.Digito_Conta = asConta.Length > 1 ? asConta[1].Trim().ToUpperInvariant() : string.Empty;
                        break;
                }

                objLote.Transferencias.Add(objTransferencia);
            }

            return objLote;
        }

        private static Envio_Pagamento.Item_Plano _Do_Plano(DataRow dtrItem, List<Envio_Pagamento.Item_Plano> listPlano)
        {
            return dtrItem["baei_brti_fkey"] == DBNull.Value ? null : listPlano.FirstOrDefault(x => x.Bordero_Item_ID == Convert.ToInt32(dtrItem["baei_brti_fkey"]));
        }

        private static string _Digitos(string sTexto)
        {
            return new string((sTexto ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// The call's failure, in the user's words: one that did not reach the bank, or the bank's refusal; null when the bank
        /// answered with success.
        /// </summary>
        private static Exception _Falha(string sAcao, long lRequisicao, Exception objErro, clsResposta objResposta)
        {
            string sRequisicao = lRequisicao > 0 ? " a requisição " + lRequisicao : " a requisição";
            if (objErro != null)
            {
                return new MensagemInformativa_Exception($"Não foi possível {sAcao}{sRequisicao}: a chamada falhou antes de o banco responder. {Conexao.Descrever_Falha(objErro)}");
            }
            if (objResposta == null || !objResposta.Sucesso)
            {
                return new MensagemInformativa_Exception($"O banco recusou {sAcao}{sRequisicao} (HTTP {objResposta?.Status_HTTP}). {(objResposta == null ? string.Empty : Conexao.Descrever_Resposta(objResposta))}");
            }
            return null;
        }

        /// <summary>
        /// The requisition's situation from the bank's state: 3 (all entries inconsistent, which the bank turns into 7) and 7
        /// are refused; 6 is processed, final; 5, 9 and 10 are released and being paid; 1, 2, 4 and 8 are still waiting on the
        /// bank's validation or on the release.
        /// </summary>
        private static string _Situacao_Envio(int iEstado)
        {
            switch (iEstado)
            {
                case 3:
                case 7: return clsBanco_API_Envio.cntSituacao_Recusado;
                case 6: return clsBanco_API_Envio.cntSituacao_Finalizado;
                case 5:
                case 9:
                case 10: return clsBanco_API_Envio.cntSituacao_Liberado;
                default: return clsBanco_API_Envio.cntSituacao_Enviado;
            }
        }

        private static string _Texto_Estado_Requisicao(int iEstado)
        {
            switch (iEstado)
            {
                case 1: return "Todos os lançamentos consistentes";
                case 2: return "Ao menos um lançamento inconsistente";
                case 3: return "Todos os lançamentos inconsistentes";
                case 4: return "Aguardando liberação";
                case 5: return "Em processamento pelo banco";
                case 6: return "Processada";
                case 7: return "Rejeitada";
                case 8: return "Preparando remessa não liberada";
                case 9: return "Liberada";
                case 10: return "Preparando remessa liberada";
                default: return "Estado " + iEstado + " no banco";
            }
        }

        /// <summary>
        /// The item's situation from the payment's state in the bank; null (the situation stays) for a state it does not know.
        /// Only "Pago" is paid: the consult settles it.
        /// </summary>
        private static string _Situacao_Item(string sEstado_Pagamento)
        {
            switch ((sEstado_Pagamento ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "consistente":
                case "pendente": return clsBanco_API_Envio.cntItem_Enviado;
                case "inconsistente": return clsBanco_API_Envio.cntItem_Inconsistente;
                case "agendado":
                case "aguardando saldo":
                case "debitado": return clsBanco_API_Envio.cntItem_Agendado;
                case "pago": return clsBanco_API_Envio.cntItem_Pago;
                case "rejeitado":
                case "bloqueado":
                case "vencido": return clsBanco_API_Envio.cntItem_Rejeitado;
                case "devolvido": return clsBanco_API_Envio.cntItem_Devolvido;
                case "cancelado": return clsBanco_API_Envio.cntItem_Cancelado;
                default: return null;
            }
        }

        #endregion
    }
}
