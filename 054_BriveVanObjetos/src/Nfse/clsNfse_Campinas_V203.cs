/*
 * Builds NFS-e request XML files for one outgoing invoice (clsNota_Fiscal_Propria) and writes
 * withheld-tax amounts back to the invoice's receivable titles. Monta_Envio_Lote fills a one-RPS
 * lot and a single service record from the invoice. It then calls Calcula_Impostos, which picks
 * withholding rates by connected database name and customer type. When retentions exist,
 * Calcula_Impostos calls Atualiza_Retencao_Valor_Titulo to reduce the titles and stamp the invoice
 * row, then appends the payment and retention text to the service description. The query and
 * cancel builders each fill a lot object and generate XML under the folder that Retorna_Path
 * builds.
 */
using EVRANO.NFSe.Schemas.Campinas;
using System;
using System.Data;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Every XML builder writes its file under the "Envio" folder returned by Retorna_Path. The
    /// database work runs through the inherited myConexao connection.
    /// </summary>
    public class clsNfse_Campinas_V203 : ClasseBase
    {
        /// <summary>
        /// Both constructors only pass the session and the connection, or its connection string, to
        /// ClasseBase.
        /// </summary>
        public clsNfse_Campinas_V203(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNfse_Campinas_V203(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        bool Carregado
        {
            get
            {
                return this.myCarregado;
            }
        }

        void Salvar()
        {

        }

        void Carregar()
        {

        }

        /// <summary>
        /// The lot always holds exactly one RPS, at ListaRps[0]. The RPS number is used both as the
        /// lot number and as the RPS number. Convert.ToInt32 throws if Numero_RPS does not convert
        /// to an int.
        /// </summary>
        public void Monta_Envio_Lote(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Campinas.clsLoteRps_V203 Pedido = new EVRANO.NFSe.Schemas.Campinas.clsLoteRps_V203(Retorna_Path(objNota_Fiscal, "Envio"));

            Pedido.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            // The CNPJ has special characters removed and the municipal registration keeps only
            // its digits. The Prestador block set further down uses the raw CNPJ instead.
            Pedido.Cnpj = EVRANO.Funcoes.Texto.Remover_Caracter_Especial(objNota_Fiscal.Filial.CNPJ.ToString());
            Pedido.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM.ToString());
            Pedido.QuantidadeRps = 1;

            // The entry is added before any field is set, because every later assignment addresses
            // it as ListaRps[0].
            var Lote = new EVRANO.NFSe.Schemas.Campinas.clsListaRps_V203();
            Pedido.ListaRps.Add(Lote);

            Pedido.ListaRps[0].ID = objNota_Fiscal.Pkey.ToString();
            Pedido.ListaRps[0].DataEmissao = objNota_Fiscal.Data_Emissao;
            Pedido.ListaRps[0].NaturezaOperacao = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eNaturezaOperacao.Tributacao_Campinas;
            // Both Simples Nacional regimes mark the provider as a Simples optant with the
            // MEI/Simples special regime. Any other regime gets Nao and Nenhum.
            if (objNota_Fiscal.Filial.Regime_Tributario == BriveVan.Objetos.clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == BriveVan.Objetos.clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                Pedido.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Sim;
                Pedido.ListaRps[0].RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eRegimeEspecialTributacao.MEI_Simples_Nacional;
            }
            else
            {
                Pedido.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Nao;
                Pedido.ListaRps[0].RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eRegimeEspecialTributacao.Nenhum;
            }
            Pedido.ListaRps[0].IncentivadorCultural = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Nao;
            Pedido.ListaRps[0].Status = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eStatusRps.Normal;
            Pedido.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            Pedido.ListaRps[0].Serie = "99";
            Pedido.ListaRps[0].Tipo = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eTipoRps.RPS;
            Pedido.ListaRps[0].RazaoSocial = EVRANO.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);


            // Item_Lista accumulates the description text of all items. Dados_Pedido stays empty
            // unless the customer order field has non-blank text.
            string Item_Lista = "";
            string Dados_Pedido = string.Empty;

            if (objNota_Fiscal.Pedido_Cliente.Trim() != string.Empty)
                Dados_Pedido = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";


            // One service record covers all items. The fields set inside the loop are overwritten
            // on each pass, so after the loop they hold the values from the last item.
            var Serv = new EVRANO.NFSe.Schemas.Campinas.clsServico_V203();
            foreach (BriveVan.Objetos.clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
            {
                Serv.ItemListaServico = item.Produto.Lista_Servico.ID;
                Serv.CodigoCnae = item.Produto.Servico_Cod_Atividade;
                Item_Lista = Item_Lista + item.Descricao + " ";
                Item_Lista = Item_Lista + EVRANO.Funcoes.Texto.Remover_Acentos(item.Descricao_Tecnica) + " ";
                // NFSE_Discriminacao_Servicos belongs to the invoice, not the item. Because it is
                // appended inside the loop, its text appears once per item.
                Item_Lista = Item_Lista + EVRANO.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos) + " ";
                Item_Lista = Item_Lista + "QTD: " + item.Quantidade.ToString("n2") + " ";
                // The line total is unit price times quantity, formatted with "n2" in the current
                // culture. For example, quantity 2 at 50 produces "QTD: 2.00 R$100.00 " in an
                // invariant-style culture.
                Item_Lista = Item_Lista + "R$" + (item.Valor_Unitario * item.Quantidade).ToString("n2") + " ";

                // A nonzero branch ISSQN rate takes precedence over the item's ISS rate. With
                // several items, the rate that remains is the one chosen on the last pass.
                if (objNota_Fiscal.Filial.Aliquota_ISSQN != 0)
                    Serv.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
                else
                    Serv.Aliquota = item.ISS_Aliquota;
            }

            Serv.ResponsavelRetencao = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eResponsavelRetencao.Tomador;
            // The service value, the calculation base and the net value all take
            // Total_Produtos_Servicos. The ISS amount is based on Total_Servicos instead. For
            // example, Total_Servicos 1000 at rate 2 gives ValorIss 20.
            Serv.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            Serv.BaseCalculo = Serv.ValorServicos;
            Serv.ValorIss = objNota_Fiscal.Total_Servicos * Serv.Aliquota / 100;
            Serv.ValorLiquidoNfse = Serv.ValorServicos;
            // The description is assembled as the item text, then the optional order prefix, then
            // ";" and the observations, then ";" and the due-date/value list from
            // Monta_Descricao_Duplicatas. Calcula_Impostos may append more text later.
            Serv.Discriminacao = Serv.Discriminacao + Item_Lista + Dados_Pedido + ";" + objNota_Fiscal.Observacoes+ ";" + Monta_Descricao_Duplicatas(objNota_Fiscal);
            Serv.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // ISS_Retido has to be set here, before Calcula_Impostos runs, because the second
            // database branch there chooses its rates from this value.
            if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
                Serv.ISS_Retido = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Sim;
            else
                Serv.ISS_Retido = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Nao;

            if (objNota_Fiscal.Destinatario.Cliente.INSS_Retido_Fonte)
                Serv.INSS_Retido = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Sim;
            else
                Serv.INSS_Retido = CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Nao;

            Pedido.ListaRps[0].Servico.Add(Serv);
            Pedido.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            Pedido.ListaRps[0].Prestador.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);



            // The taker's document is the CNPJ when that field is not empty, and the CPF
            // otherwise.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                Pedido.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else

                Pedido.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            Pedido.ListaRps[0].Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.IM;
            Pedido.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            Pedido.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            Pedido.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            Pedido.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            Pedido.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            Pedido.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            Pedido.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            Pedido.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            Pedido.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first entry of the semicolon-separated e-mail list is sent, with
            // surrounding spaces trimmed.
            var Emails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            Pedido.ListaRps[0].Tomador.ContatoEmail = Emails[0].ToString().Trim();

            // Atribuindo Aliquotas

            Calcula_Impostos(objNota_Fiscal, Serv);

            // Calcula_Impostos runs before this call, so its rates, values and description text
            // are set on Serv before the XML is generated.
            Pedido.Gerar_Xml_Envio_Lote();

            string Banco = this.myConexao.Pegar_Nome_Banco_Dados_Servidor();
            DateTime Now = myConexao.Pegar_Data_Servidor();

        }






        /// <summary>
        /// Fills the PIS, COFINS, INSS, IR and CSLL rates and amounts on objServico, choosing a
        /// branch by the connected database name. The name is upper-cased before the comparison, so
        /// letter case does not matter. Any other database name leaves every rate and amount at
        /// zero, with no title update and no description change. objServico.Aliquota and ISS_Retido
        /// must already be set by the caller.
        /// </summary>
        public void Calcula_Impostos(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal, EVRANO.NFSe.Schemas.Campinas.clsServico_V203 objServico)
        {

            // Retenções
            if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
            {
                // Retentions apply only to legal-entity customers. Other customer types reach the
                // else branch below, where everything is zeroed.
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // For a Simples Nacional customer, only IR can be nonzero. IR is 1.5% when the
                    // IRPF threshold check passes, and the amount is computed on Total_Nota.
                    if (objNota_Fiscal.Destinatario.Cliente.Simples_Nacional)
                    {
                        objServico.Aliquota_PIS = 0;
                        objServico.Aliquota_COFINS = 0;
                        objServico.Aliquota_INSS = 0;
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                            objServico.Aliquota_IR = 1.5;
                        else
                            objServico.Aliquota_IR = 0;
                        objServico.Aliquota_CSLL = 0;

                        objServico.Valor_PIS = 0;
                        objServico.Valor_COFINS = 0;
                        objServico.Valor_INSS = 0;
                        objServico.Valor_IR = objNota_Fiscal.Total_Nota * objServico.Aliquota_IR / 100;
                        objServico.Valor_CSLL = 0;
                    }
                    else
                    {
                        // MEI customers have every rate and amount set to zero.
                        if (objNota_Fiscal.Destinatario.Cliente.MEI)
                        {
                            objServico.Aliquota_PIS = 0;
                            objServico.Aliquota_COFINS = 0;
                            objServico.Aliquota_INSS = 0;
                            objServico.Aliquota_IR = 0;
                            objServico.Aliquota_CSLL = 0;
                            objServico.Valor_PIS = 0;
                            objServico.Valor_COFINS = 0;
                            objServico.Valor_INSS = 0;
                            objServico.Valor_IR = 0;
                            objServico.Valor_CSLL = 0;
                        }
                        else
                        {
                            // PIS 0.65%, COFINS 3% and CSLL 1% apply together only when the PCC
                            // threshold check passes. IR depends separately on the IRPF check. For
                            // example, with Total_Nota 1000 and both checks passing, PIS is 6.50,
                            // COFINS 30, IR 15 and CSLL 10.
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(objNota_Fiscal))
                            {
                                objServico.Aliquota_PIS = 0.65;
                                objServico.Aliquota_COFINS = 3;
                                objServico.Aliquota_INSS = 0;
                                if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                    objServico.Aliquota_IR = 1.5;
                                else
                                    objServico.Aliquota_IR = 0;
                                objServico.Aliquota_CSLL = 1;
                            }
                            else
                            {
                                objServico.Aliquota_PIS = 0;
                                objServico.Aliquota_COFINS = 0;
                                objServico.Aliquota_INSS = 0;
                                if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                    objServico.Aliquota_IR = 1.5;
                                else
                                    objServico.Aliquota_IR = 0;
                                objServico.Aliquota_CSLL = 0;
                            }
                            objServico.Valor_PIS = objNota_Fiscal.Total_Nota * objServico.Aliquota_PIS / 100;
                            objServico.Valor_COFINS = objNota_Fiscal.Total_Nota * objServico.Aliquota_COFINS / 100;
                            objServico.Valor_INSS = 0;
                            objServico.Valor_IR = objNota_Fiscal.Total_Nota * objServico.Aliquota_IR / 100;
                            objServico.Valor_CSLL = objNota_Fiscal.Total_Nota * objServico.Aliquota_CSLL / 100;
                        }
                    }
                }
                else
                {
                    objServico.Aliquota_PIS = 0;
                    objServico.Aliquota_COFINS = 0;
                    objServico.Aliquota_INSS = 0;
                    objServico.Aliquota_IR = 0;
                    objServico.Aliquota_CSLL = 0;
                    objServico.Valor_PIS = 0;
                    objServico.Valor_COFINS = 0;
                    objServico.Valor_INSS = 0;
                    objServico.Valor_IR = 0;
                    objServico.Valor_CSLL = 0;
                }

                // Each label is added only when its amount is positive. The percentages in the
                // text are fixed literals and are not read from the rates.
                string Retencoes = " ";

                //Buscar Retenções
                double Total = objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL;

                if (Total > 0)
                    Retencoes = Retencoes + " RETENCOES |";
                if (objServico.Valor_IR > 0)
                    Retencoes = Retencoes + " IRRF 1,5% |";
                if (objServico.Valor_PIS > 0)
                    Retencoes = Retencoes + " PIS 0,65% |";
                if (objServico.Valor_COFINS > 0)
                    Retencoes = Retencoes + " COFINS 3,00% |";
                if (objServico.Valor_CSLL > 0)
                    Retencoes = Retencoes + " CSLL 1,00% |";

                //calcula valor liquido
                double Valor_Liquido = objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL;
                if (objServico.Tipo_Recolhimento == eTipDeRecolhimento.Retido)
                {
                    Valor_Liquido += (objServico.Aliquota * objNota_Fiscal.Total_Produtos_Servicos) / 100;
                }





                // The titles are updated first, and objNota_Fiscal.Carregar() is called before
                // Titulos_Receber is listed below, so the Fatura text is built after the update.
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Liquido, objServico);
                objNota_Fiscal.Carregar();


                int Parcela = 1;
                string Pagamento = "Fatura: |";
                foreach (BriveVan.Objetos.clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                {
                    // The document number loses its last two characters, keeps only digits, and
                    // has 7 added. For example, "1234AB" becomes 1234, giving "Doc: 1241/1" for
                    // the first installment. Documento must have at least two characters, or
                    // Remove throws.
                    Pagamento = Pagamento + " Doc: " + (Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(item.Documento.Remove(item.Documento.Length - 2))) + 7).ToString() + "/" + Parcela.ToString();
                    Pagamento = Pagamento + " Venc.: " + item.Vencimento_Atual.ToString("dd/MM/yyyy");
                    Pagamento = Pagamento + " Valor.: R$ " + item.Valor_Emissao.ToString("n2");
                    Pagamento = Pagamento + "| ";
                    Parcela += 1;
                }
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
                {
                    objServico.Discriminacao = objServico.Discriminacao + Pagamento + Retencoes;
                    objServico.Discriminacao = EVRANO.Funcoes.Texto.Remover_Acentos(objServico.Discriminacao);
                }
            }//fim JALRELIX IF
            else
            {//IF RF
                // In the second database, only ISS withheld at source triggers a retention: INSS
                // at 11% of Total_Nota. Otherwise, all rates and amounts are zero and nothing
                // further happens.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RF")
                {
                    if (objServico.ISS_Retido == CALTARIX.NFSe.Schemas.Campinas.LoteRps_V203_Enum.eSimNao.Sim)
                    {
                        objServico.Aliquota_PIS = 0;
                        objServico.Aliquota_COFINS = 0;
                        objServico.Aliquota_INSS = 11;
                        objServico.Aliquota_IR = 0;
                        objServico.Aliquota_CSLL = 0;

                        objServico.Valor_PIS = 0;
                        objServico.Valor_COFINS = 0;
                        // For example, Total_Nota 1000 gives Valor_INSS 110.
                        objServico.Valor_INSS = objNota_Fiscal.Total_Nota * objServico.Aliquota_INSS / 100;
                        objServico.Valor_IR = 0;
                        objServico.Valor_CSLL = 0;
                        string Retencoes = " ";

                        //Buscar Retenções
                        double Total = objServico.Valor_INSS;
                        if (Total > 0)
                        {
                            Retencoes = Retencoes + " RETENCOES |";
                            Retencoes = Retencoes + " INSS 11% |";
                        }

                        //calcula valor liquido
                        double Valor_Liquido = Total;



                        // Here the ISS part is added without checking Tipo_Recolhimento. With rate
                        // 2 on 1000, Valor_Liquido is 110 + 20 = 130.
                        Valor_Liquido += (objServico.Aliquota * objNota_Fiscal.Total_Produtos_Servicos) / 100;


                        Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Liquido, objServico);
                        objNota_Fiscal.Carregar();


                        int Parcela = 1;
                        string Pagamento = "Fatura: |";
                        foreach (BriveVan.Objetos.clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                        {
                            Pagamento = Pagamento + " Doc: " + (Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(item.Documento.Remove(item.Documento.Length - 2))) + 7).ToString() + "/" + Parcela.ToString();
                            Pagamento = Pagamento + " Venc.: " + item.Vencimento_Atual.ToString("dd/MM/yyyy");
                            Pagamento = Pagamento + " Valor.: R$ " + item.Valor_Emissao.ToString("n2");
                            Pagamento = Pagamento + "| ";
                            Parcela += 1;
                        }
                        // Unlike the first branch, this appends unconditionally inside the
                        // ISS-withheld case, then strips accents from the whole description.
                        objServico.Discriminacao = objServico.Discriminacao + Pagamento + Retencoes;
                        objServico.Discriminacao = EVRANO.Funcoes.Texto.Remover_Acentos(objServico.Discriminacao);
                    }
                    else
                    {
                        objServico.Aliquota_PIS = 0;
                        objServico.Aliquota_COFINS = 0;
                        objServico.Aliquota_INSS = 0;
                        objServico.Aliquota_IR = 0;
                        objServico.Aliquota_CSLL = 0;

                        objServico.Valor_PIS = 0;
                        objServico.Valor_COFINS = 0;
                        objServico.Valor_INSS = 0;
                        objServico.Valor_IR = 0;
                        objServico.Valor_CSLL = 0;

                    }

                }
                else
                {
                    objServico.Aliquota_PIS = 0;
                    objServico.Aliquota_COFINS = 0;
                    objServico.Aliquota_INSS = 0;
                    objServico.Aliquota_IR = 0;
                    objServico.Aliquota_CSLL = 0;

                    objServico.Valor_PIS = 0;
                    objServico.Valor_COFINS = 0;
                    objServico.Valor_INSS = 0;
                    objServico.Valor_IR = 0;
                    objServico.Valor_CSLL = 0;
                }
            }


        }





        /// <summary>
        /// Spreads Valor_Retencao over the invoice's receivable titles and records the per-tax
        /// retained amounts on the invoice row. A zero or negative retention returns at once.
        /// Nothing is written when the procedure returns no rows.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal, double Valor_Retencao, EVRANO.NFSe.Schemas.Campinas.clsServico_V203 objServico)
        {


            if (Valor_Retencao <= 0)
                return;

            DataTable myDT_Campos = new DataTable();
            EVRANO.Stored_Procedure mySP2 = new EVRANO.Stored_Procedure("sp_clsNfse_DSF_Verifica_Valor_Retencao");
            mySP2.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Pkey, false);
            myConexao.Carregar_Stored_Procedure(mySP2, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            myDT_Campos = mySP2.Retorno_DataSet.Tables[0];
            if ((mySP2.Retorno_DataSet.Tables[0].Rows.Count > 0))
            {
                // The update runs only while fiou_nsu_date is blank. Because this method stamps
                // that column itself, a second call for the same invoice finds it filled and
                // changes nothing.
                if (string.IsNullOrWhiteSpace(myDT_Campos.Rows[0]["fiou_nsu_date"].ToString()))
                {
                    EVRANO.SQLEdit mySQLEdit;
                    System.Text.StringBuilder mySQL = new System.Text.StringBuilder();
                    foreach (BriveVan.Objetos.clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                    {
                        double Valor = 0;
                        // Each title absorbs retention in proportion to its share of Total_Nota.
                        // For example, titles of 600 and 400 on a 1000 note with retention 50
                        // become 570 and 380.
                        Valor = item.Valor_Emissao - (item.Valor_Emissao / objNota_Fiscal.Total_Nota) * Valor_Retencao;

                        mySQLEdit = new EVRANO.SQLEdit();
                        // Texto_Sql doubles quotes in the key, because the key is embedded inside
                        // the quoted WHERE text.
                        mySQLEdit.Edit("Account_ToReceive", (string.Format("WHERE tore_pkey = '{0}'", Texto_Sql(item.ID))), EVRANO.SQLEdit.eType.Alterar);
                        mySQLEdit.Fd("tore_valu_liqu", Valor, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                        mySQLEdit.Fd("tore_valu", Valor, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);

                        mySQLEdit.CreateSQL();
                        myConexao.Executar_Sql(mySQLEdit.SQL);

                        mySQLEdit = new EVRANO.SQLEdit();
                        // The matching movement row for the title, filtered by the fixed code
                        // "010001", receives the same reduced value as the title.
                        mySQLEdit.Edit("Account_ToReceive_Moviment", (string.Format("WHERE remo_tore_fkey = '{0}' and remo_mofi_fkey = '{1}'", Texto_Sql(item.ID), "010001")), EVRANO.SQLEdit.eType.Alterar);
                        mySQLEdit.Fd("remo_valu", Valor, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);

                        mySQLEdit.CreateSQL();
                        myConexao.Executar_Sql(mySQLEdit.SQL);



                    }





                    mySQLEdit = new EVRANO.SQLEdit();
                    mySQLEdit.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_pkey = '{0}'", Texto_Sql(objNota_Fiscal.Pkey)), EVRANO.SQLEdit.eType.Alterar);

                    // The ISS withheld-at-source column receives Valor_Retencao less PIS, COFINS,
                    // INSS, IR and CSLL, which leaves the ISS part.
                    mySQLEdit.Fd("fiou_iss_valor_retido_fonte", Valor_Retencao - (objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL), EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);

                    // Stamping fiou_nsu_date with the current local time is what blocks any later
                    // repeat of this update.
                    mySQLEdit.Fd("fiou_nsu_date", DateTime.Now, EVRANO.SQLEdit.eSQLEdit_DataType.Data, 0, false);

                    mySQLEdit.Fd("fiou_pis_valor_retido_fonte", objServico.Valor_PIS, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                    mySQLEdit.Fd("fiou_cofins_valor_retido_fonte", objServico.Valor_COFINS, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                    mySQLEdit.Fd("fiou_csll_valor_retido_fonte", objServico.Valor_CSLL, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                    // The IRRF and previdência bases are both recorded as Total_Nota, the same
                    // base that Calcula_Impostos used for those amounts.
                    mySQLEdit.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                    mySQLEdit.Fd("fiou_irrf_valor_retido_fonte", objServico.Valor_IR, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                    mySQLEdit.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);
                    mySQLEdit.Fd("fiou_prev_valor_retido_fonte", objServico.Valor_INSS, EVRANO.SQLEdit.eSQLEdit_DataType.Monetario, 0, false);

                    mySQLEdit.CreateSQL();
                    myConexao.Executar_Sql(mySQLEdit.SQL);
                }

            }
        }

        /// <summary>
        /// Converts the value to a string and doubles every single quote so it can sit inside a
        /// quoted SQL literal; for example, O'Neil becomes O''Neil.
        /// </summary>
        static string Texto_Sql(object Valor)
        {
            return Convert.ToString(Valor).Replace("'", "''");
        }

        /// <summary>
        /// Runs the billing-check procedure for the customer, with both the start and end date set
        /// to the invoice's emission date. It returns true when fiou_valu in the first row is at
        /// least 667, so 700 gives true and 500 gives false. When no row comes back, it returns
        /// false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            double Faturamento_Minimo = 667;

            double aliq = Faturamento_Minimo;
            Boolean Retorno = false;

            DataTable myDT_Campos = new DataTable();
            EVRANO.Stored_Procedure mySP2 = new EVRANO.Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            mySP2.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            mySP2.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            mySP2.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID, false);
            myConexao.Carregar_Stored_Procedure(mySP2, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            myDT_Campos = mySP2.Retorno_DataSet.Tables[0];
            if ((mySP2.Retorno_DataSet.Tables[0].Rows.Count > 0))
            {
                if (Convert.ToDouble(myDT_Campos.Rows[0]["fiou_valu"]) < aliq)
                {
                    Retorno = false;
                }
                else
                {
                    Retorno = true;
                }
            }


            return Retorno;
        }
        /// <summary>
        /// Same query and rules as the IRPF check, but with a threshold of 215.27. A value of
        /// exactly 215.27 returns true.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            double Faturamento_Minimo = (215.27);

            double aliq = Faturamento_Minimo;
            Boolean Retorno = false;

            DataTable myDT_Campos = new DataTable();
            EVRANO.Stored_Procedure mySP2 = new EVRANO.Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            mySP2.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            mySP2.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            mySP2.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID, false);
            myConexao.Carregar_Stored_Procedure(mySP2, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            myDT_Campos = mySP2.Retorno_DataSet.Tables[0];
            if ((mySP2.Retorno_DataSet.Tables[0].Rows.Count > 0))
            {
                if (Convert.ToDouble(myDT_Campos.Rows[0]["fiou_valu"]) < aliq)
                {
                    Retorno = false;
                }
                else
                {
                    Retorno = true;
                }
            }


            return Retorno;
        }

        /// <summary>
        /// Lists each receivable title as " Venc.: dd/MM/yyyy Valor.: R$ n2| ". An invoice with no
        /// titles yields an empty string.
        /// </summary>
        public string Monta_Descricao_Duplicatas(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int Parcela = 1;
            string Pagamento = "";
            foreach (BriveVan.Objetos.clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
            {
                Pagamento = Pagamento + " Venc.: " + item.Vencimento_Atual.ToString("dd/MM/yyyy");
                Pagamento = Pagamento + " Valor.: R$ " + item.Valor_Emissao.ToString("n2");
                Pagamento = Pagamento + "| ";
                Parcela += 1;
            }

            return Pagamento;
        }

        /// <summary>
        /// Builds the lot-status query. It uses the clsLoteRps type from the Americana schema
        /// namespace, and passes the municipal registration's length minus one to Pegar_Esquerda.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Americana.clsLoteRps Pedido = new EVRANO.NFSe.Schemas.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            Pedido.Cnpj = objNota_Fiscal.Filial.CNPJ;
            Pedido.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            Pedido.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// The lot query sends the stored lot receipt number as the protocol, along with the RPS
        /// number and the unmodified municipal registration.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Campinas.clsLoteRps_V203 Pedido = new EVRANO.NFSe.Schemas.Campinas.clsLoteRps_V203(Retorna_Path(objNota_Fiscal, "Envio"));

            Pedido.Cnpj = objNota_Fiscal.Filial.CNPJ;
            Pedido.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            Pedido.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            Pedido.InscricaoMunicipal = objNota_Fiscal.Filial.IM;

            Pedido.Gerar_Xml_ConsultarLoteRpsEnvio();
        }
        /// <summary>
        /// The lookup by RPS writes the RPS number and series into ListaRps[0] of the newly created
        /// lot object.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Americana.clsLoteRps Pedido = new EVRANO.NFSe.Schemas.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            Pedido.Cnpj = objNota_Fiscal.Filial.CNPJ;
            Pedido.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            Pedido.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            Pedido.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;

            Pedido.Gerar_Xml_ConsultarNfsePorRps();
        }
        /// <summary>
        /// Queries issued NFS-e between Data_Inicio and Data_Fim. The RPS number goes through
        /// Convert.ToInt32, which throws if it does not convert.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            EVRANO.NFSe.Schemas.Americana.clsLoteRps Pedido = new EVRANO.NFSe.Schemas.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            Pedido.Cnpj = objNota_Fiscal.Filial.CNPJ;
            Pedido.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            Pedido.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);

            Pedido.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }
        /// <summary>
        /// The cancel request uses the invoice's own Numero, not its RPS number, as the number to
        /// cancel.
        /// </summary>
        public void Monta_CancelarNfseEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Americana.clsLoteRps Pedido = new EVRANO.NFSe.Schemas.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            Pedido.Cnpj = objNota_Fiscal.Filial.CNPJ;
            Pedido.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            Pedido.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            Pedido.Gerar_Xml_CancelarNfseEnvio();
        }
        /// <summary>
        /// Reads the NFE_UNINFE_PATH parameter for the invoice's branch, makes sure it ends in a
        /// backslash, and appends "nfse\" plus the last folder. For example, "D:\NFe" becomes
        /// "D:\NFe\nfse\Envio\".
        /// </summary>
        string Retorna_Path(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal, String Ultima_Pasta)
        {
            string Path = string.Empty;
            string Path_Final = string.Empty;
            BriveVan.Objetos.clsParametro myParametro = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "");
            Path = myParametro.Valor;
            if (EVRANO.Funcoes.Texto.Pegar_Direita(Path, 1) != @"\")
            {
                Path = String.Format(@"{0}\", Path);
            }
            return Path_Final = String.Format(@"{0}nfse\{1}\", Path, Ultima_Pasta);
        }
    }
}
