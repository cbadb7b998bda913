/*
 * Builds NFS-e request files for the Campinas version 2.03 schema from a stored own-issue note. On
 * the send path it also works out federal withholdings and writes reduced receivable amounts back
 * to the database. Monta_Envio_Lote fills a lot with one RPS and one service block, runs
 * Calcula_Impostos on that block, and then has the lot object generate the send XML.
 * Calcula_Impostos chooses rates from the upper-cased server database name and the customer's
 * profile, using two stored-procedure threshold checks, and passes the total withheld to
 * Atualiza_Retencao_Valor_Titulo. The query and cancel builders each create a schema object
 * pointed at the folder from Retorna_Path and generate one XML request, and every database call
 * goes through the inherited myConexao.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Campinas;
using CALTARIX.NFSe.Schemas.Std.Campinas;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Both constructors only forward the session and either a connection string or an open
    /// connection to ClasseBase, which supplies the myConexao used by every query and update here.
    /// </summary>
    public class clsNfse_Campinas_V203:ClasseBase
    {
        public clsNfse_Campinas_V203(clsSessao objSessao,string sString_Conexao):base(objSessao,sString_Conexao)
        {}
         public clsNfse_Campinas_V203(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {}

        /// <summary>
        /// Read-only view of the base flag myCarregado; no code in this class assigns it.
        /// </summary>
        private bool Carregado { get { return base.myCarregado; } }
       
        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        /// <summary>
        /// Builds and writes the send-lot XML for one note. The service block is added to the RPS
        /// before Calcula_Impostos runs on it, and Gerar_Xml_Envio_Lote is called last, so the tax
        /// fields and the text Calcula_Impostos appends to Discriminacao are set before the XML is
        /// produced. Through Calcula_Impostos this call can also update receivable titles and the
        /// note's fiscal row in the database.
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The lot writes its XML under the parameter-based folder that ends in nfse\Envio\.
            clsLoteRps_V203 objArquivoLote = new clsLoteRps_V203(Retorna_Path(objNota_Fiscal, "Envio"));

            // The lot number reuses the RPS number, and the lot holds exactly one RPS:
            // QuantidadeRps is 1 and only one list entry is added below.
            objArquivoLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            // The lot-level CNPJ has special characters removed and the IM keeps only digits; the
            // prestador CNPJ set further down is sent as stored.
            objArquivoLote.Cnpj = Texto.Remover_Caracter_Especial(objNota_Fiscal.Filial.CNPJ);
            objArquivoLote.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            objArquivoLote.QuantidadeRps = 1;

            var Item = new clsListaRps_V203();
            objArquivoLote.ListaRps.Add(Item);

            // The RPS ID is the note's primary key as text.
            objArquivoLote.ListaRps[0].ID = objNota_Fiscal.Pkey.ToString();
            objArquivoLote.ListaRps[0].DataEmissao = objNota_Fiscal.Data_Emissao;
            objArquivoLote.ListaRps[0].NaturezaOperacao = LoteRps_V203_Enum.eNaturezaOperacao.TRIBUTACAO_NO_MUNICIPIO;

            // Both Simples Nacional regimes mark the provider as an optant with the
            // MICROEMPRESA_MUNICIPAL special regime; every other regime gets NAO and NENHUM.
            if ((objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional) ||
                (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita))
            {
                objArquivoLote.ListaRps[0].OptanteSimplesNacional = LoteRps_V203_Enum.eSimNao.SIM;
                objArquivoLote.ListaRps[0].RegimeEspecialTributacao = LoteRps_V203_Enum.eRegimeEspecialTributacao.MICROEMPRESA_MUNICIPAL;
            }
            else
            {
                objArquivoLote.ListaRps[0].OptanteSimplesNacional = LoteRps_V203_Enum.eSimNao.NAO;
                objArquivoLote.ListaRps[0].RegimeEspecialTributacao = LoteRps_V203_Enum.eRegimeEspecialTributacao.NENHUM;
            }

            // Incentivador cultural, status and RPS type are fixed for every note sent.
            objArquivoLote.ListaRps[0].IncentivadorCultural = LoteRps_V203_Enum.eSimNao.NAO;
            objArquivoLote.ListaRps[0].Status = LoteRps_V203_Enum.eStatusRps.NORMAL;
            objArquivoLote.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series is the fixed literal "99" for every RPS sent here, while the NfsePorRps
            // query below takes the note's Serie_Fiscal instead.
            objArquivoLote.ListaRps[0].Serie = "99";
            objArquivoLote.ListaRps[0].Tipo = LoteRps_V203_Enum.eTipoRps.RPS;
            objArquivoLote.ListaRps[0].RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social.Remover_Acentos();
            
            string sDescricao = "";
            var sPedidoCli = string.Empty;

            // When a customer order number is filled in, a "PED.CLIENTE: ... - " prefix is kept
            // and placed after the item text in Discriminacao.
            if( objNota_Fiscal.Pedido_Cliente.Trim() != string.Empty)
            {
                sPedidoCli = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";
            }

            
            var Servico = new clsServico_V203();

            // An NFSE-series sale that mixes goods and service items is sent as a single service,
            // and the goods appear only as text in the description.
            if (IsProdutoDisfarcadoDeServico(objNota_Fiscal))
            {
                // First cannot fail here, because IsProdutoDisfarcadoDeServico returns true only
                // when at least one service item exists.
                var itemServico = objNota_Fiscal.Itens.First(item => item.Produto.Eh_Servico);

                Servico.ItemListaServico = itemServico.Produto.Lista_Servico.ID;
                Servico.CodigoCnae = itemServico.Produto.Servico_Cod_Atividade;

                // A non-zero branch ISSQN rate overrides the item's own ISS rate; with the branch
                // rate at 0 the service item's rate is used.
                if (objNota_Fiscal.Filial.Aliquota_ISSQN != 0)
                {
                    Servico.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
                }
                else
                {
                    Servico.Aliquota = itemServico.ISS_Aliquota;
                }

                sDescricao = "PRESTACAO DE SERVICOS CONFORME PEDIDO N. " + objNota_Fiscal.Nosso_Pedido + " ; ";
                sDescricao += "MATERIAIS/PRODUTOS ENVOLVIDOS: ";
                // Only goods items are listed, each with quantity, unit, accent-free description
                // and line total in n2 format; for example, 2 units at 15.50 give a line total of
                // 2 × 15.50 = 31.00.
                foreach (var item in objNota_Fiscal.Itens.Where(item => item.Produto.Eh_Servico == false))
                    sDescricao += item.Quantidade.ToString("n2") + " " + item.Produto.Unidade_Medida_ID + " - " + item.Descricao.Remover_Acentos() + " - R$ " + (item.Valor_Unitario * item.Quantidade).ToString("n2") + " | ";
            }
            else
            {
                // Each item overwrites ItemListaServico, CodigoCnae and Aliquota, so the last
                // item's values are the ones sent. The description grows per item and repeats the
                // note's NFSE_Discriminacao_Servicos text once for each item.
                foreach (clsNota_Fiscal_Propria_Item item_nota_fiscal in objNota_Fiscal.Itens)
                {
                    Servico.ItemListaServico = item_nota_fiscal.Produto.Lista_Servico.ID;
                    Servico.CodigoCnae = item_nota_fiscal.Produto.Servico_Cod_Atividade;
                    sDescricao = sDescricao + item_nota_fiscal.Descricao + " ";
                    sDescricao = sDescricao + item_nota_fiscal.Descricao_Tecnica.Remover_Acentos() + " ";
                    sDescricao = sDescricao + objNota_Fiscal.NFSE_Discriminacao_Servicos.Remover_Acentos() + " ";
                    sDescricao = sDescricao + "QTD: " + item_nota_fiscal.Quantidade.ToString("n2") + " ";
                    sDescricao = sDescricao + "R$" + (item_nota_fiscal.Valor_Unitario * item_nota_fiscal.Quantidade).ToString("n2") + " ";

                    if (objNota_Fiscal.Filial.Aliquota_ISSQN != 0)
                    {
                        Servico.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
                    }
                    else
                    {
                        Servico.Aliquota = item_nota_fiscal.ISS_Aliquota;
                    }
                }
            }

            // The retention responsible is always the tomador, and both the calculation base and
            // the net value equal the note's products-and-services total.
            Servico.ResponsavelRetencao = LoteRps_V203_Enum.eResponsavelRetencao.TOMADOR;
            Servico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            Servico.BaseCalculo = Servico.ValorServicos;
            // ISS comes from the chosen rate taken as a percentage: a total of 1000.00 at rate 5
            // gives 1000.00 × 5 / 100 = 50.00.
            Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota / (decimal)100.00;
            Servico.ValorLiquidoNfse = Servico.ValorServicos;
            // Discriminacao is appended to, not assigned. The parts are the item text, the order
            // prefix, the observations and the due-date list, separated by ";", and
            // Calcula_Impostos may append more.
            Servico.Discriminacao += sDescricao + sPedidoCli + ";" + objNota_Fiscal.Observacoes + ";" + Monta_Descricao_Duplicatas(objNota_Fiscal);
            // The incidence city is always the branch's IBGE code.
            Servico.CodigoMunicipioIncidencia = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            // The null-conditional chain lets a note without delivery data, address or city fall
            // back to the branch city as the place of service.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega?.Endereco?.Cidade?.Codigo_IBGE))
            {
                Servico.CodigoMunicipioServicoPrestado = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
            }
            else
            {
                Servico.CodigoMunicipioServicoPrestado = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            }

            // ISS retention first follows the customer's ISSQN_Retido_Fonte flag.
            if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
            {
                Servico.ISS_Retido = LoteRps_V203_Enum.eSimNao.SIM;
            }
            else
            {
                Servico.ISS_Retido = LoteRps_V203_Enum.eSimNao.NAO;
            }

            // This runs after the customer flag and overrides it. Retention is cleared whenever
            // the place of service differs from the incidence city, which happens only when the
            // delivery city differs from the branch city. The second database branch of
            // Calcula_Impostos reads the resulting flag.
            if(Servico.CodigoMunicipioServicoPrestado != Servico.CodigoMunicipioIncidencia)
            {
                Servico.ISS_Retido = LoteRps_V203_Enum.eSimNao.NAO;
            }

            // The INSS flag copies the customer's INSS_Retido_Fonte setting; Calcula_Impostos does
            // not read it.
            if (objNota_Fiscal.Destinatario.Cliente.INSS_Retido_Fonte)
            {
                Servico.INSS_Retido = LoteRps_V203_Enum.eSimNao.SIM;
            }
            else
            {
                Servico.INSS_Retido = LoteRps_V203_Enum.eSimNao.NAO;
            }

            objArquivoLote.ListaRps[0].Servico.Add(Servico);
            objArquivoLote.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objArquivoLote.ListaRps[0].Prestador.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();

            // The CNPJ is sent when it is not empty; otherwise the CPF is sent.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
            {
                objArquivoLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            }
            else
            {
                objArquivoLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }

            // The tomador name here keeps its accents, unlike the accent-free RazaoSocial set on
            // the RPS itself.
            objArquivoLote.ListaRps[0].Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM.ToString();
            objArquivoLote.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            objArquivoLote.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objArquivoLote.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objArquivoLote.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objArquivoLote.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objArquivoLote.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objArquivoLote.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objArquivoLote.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            objArquivoLote.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Email_Nfe may hold several addresses separated by ";", and only the first, trimmed,
            // is sent. Split always returns at least one element, so index 0 exists even for an
            // empty string.
            var objEmails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objArquivoLote.ListaRps[0].Tomador.ContatoEmail = objEmails[0].ToString().Trim();

            // This must run after Servico is filled, because it reads ISS_Retido, Aliquota and
            // Tipo_Recolhimento from it and appends to its Discriminacao.
            Calcula_Impostos(objNota_Fiscal, Servico);

            objArquivoLote.Gerar_Xml_Envio_Lote();

            string sNomeBancoDados = myConexao.Pegar_Nome_Banco_Dados_Servidor();
            DateTime dData_Servidor = myConexao.Pegar_Data_Servidor();
        }

        /// <summary>
        /// Sets the five federal withholding rates and values on the service block, choosing a
        /// branch by the upper-cased server database name. The first name handles legal-entity
        /// customers by Simples, MEI or the PCC threshold; the second applies 11% INSS only when
        /// ISS is withheld; any other name zeroes everything. In the two named branches, the total
        /// withheld is pushed to the receivables and the title list plus the retention text is
        /// appended to Discriminacao. Federal values use Total_Nota, while the ISS portion uses
        /// Total_Produtos_Servicos.
        /// </summary>
        public void Calcula_Impostos(clsNota_Fiscal_Propria objNota_Fiscal,clsServico_V203 objServico)
        {
            if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
            {
                // Customers who are not legal entities fall to the else branch below, where every
                // rate and value is zero.
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    //VERIFICA SE A EMPRESA É OPTANTE PELO SIMPLES NACIONAL.
                    if (objNota_Fiscal.Destinatario.Cliente.Simples_Nacional)
                    {
                        // A Simples Nacional customer has no PIS, COFINS, INSS or CSLL withheld.
                        // IR is 1.5% only when the IRPF threshold check passes; for example, a
                        // Total_Nota of 1000.00 gives Valor_IR = 1000 × 1.5 / 100 = 15.00.
                        objServico.Aliquota_PIS = 0;
                        objServico.Aliquota_COFINS = 0;
                        objServico.Aliquota_INSS = 0;

                        //VERIFICA SE O VALOR DA NOTA FOI UMA FATURA MINIMA, PARA RECOLHIMENTO DE IMPOSTOS.
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                        {
                            objServico.Aliquota_IR = 1.5m;
                        }
                        else
                        {
                            objServico.Aliquota_IR = 0;
                        }

                        objServico.Aliquota_CSLL = 0;
                        objServico.Valor_PIS = 0;
                        objServico.Valor_COFINS = 0;
                        objServico.Valor_INSS = 0;
                        objServico.Valor_IR = objNota_Fiscal.Total_Nota * objServico.Aliquota_IR / (decimal)100;
                        objServico.Valor_CSLL = 0;
                    }
                    //VERIFICA SE A EMPRESA É MICROEMPREENDEDOR
                    else if (objNota_Fiscal.Destinatario.Cliente.MEI)
                    {
                        // An MEI customer has every rate and value set to zero.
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
                        //VERIFICA SE O VALOR DA NOTA FOI UMA FATURA MINIMA, PARA RECOLHIMENTO DE IMPOSTOS.
                        if (Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(objNota_Fiscal))
                        {
                            // When the PCC threshold is met, PIS is 0.65, COFINS 3.00 and CSLL
                            // 1.00, and IR is 1.5 if the separate IRPF check also passes.
                            objServico.Aliquota_PIS = 0.65m;
                            objServico.Aliquota_COFINS = 3.0m;
                            objServico.Aliquota_INSS = 0;

                            //VERIFICA SE O VALOR DA NOTA FOI UMA FATURA MINIMA, PARA RECOLHIMENTO DE IMPOSTOS.
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                            {
                                objServico.Aliquota_IR = 1.5m;
                            }
                            else
                            {
                                objServico.Aliquota_IR = 0;
                            }
                            objServico.Aliquota_CSLL = 1.00m;
                        }
                        else
                        {
                            // Below the PCC threshold, only IR can still be withheld.
                            objServico.Aliquota_PIS = 0;
                            objServico.Aliquota_COFINS = 0;
                            objServico.Aliquota_INSS = 0;

                            //VERIFICA SE O VALOR DA NOTA FOI UMA FATURA MINIMA, PARA RECOLHIMENTO DE IMPOSTOS.
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                            {
                                objServico.Aliquota_IR = 1.5m;
                            }
                            else
                            {
                                objServico.Aliquota_IR = 0;
                            }

                            objServico.Aliquota_CSLL = 0;
                        }

                        // Every value here is Total_Nota × rate / 100. For example, 1000.00 gives
                        // PIS 6.50, COFINS 30.00, CSLL 10.00 and IR 15.00, for 61.50 in total.
                        objServico.Valor_PIS = objNota_Fiscal.Total_Nota * objServico.Aliquota_PIS / (decimal)100;
                        objServico.Valor_COFINS = objNota_Fiscal.Total_Nota * objServico.Aliquota_COFINS / (decimal)100;
                        objServico.Valor_INSS = 0;
                        objServico.Valor_IR = objNota_Fiscal.Total_Nota * objServico.Aliquota_IR / (decimal)100;
                        objServico.Valor_CSLL = objNota_Fiscal.Total_Nota * objServico.Aliquota_CSLL / (decimal)100;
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

                //CONCATENAR AS INFORMAÇÕES DE RETENÇÃO NA DISCRIMINACAO DOS SERVIÇOS.
                string sMensagem_Retencao = " ";

                // The retention text starts as a single space. The " RETENCOES |" heading is added
                // only when some federal value is positive, followed by one entry per positive
                // value. The labels are fixed literals and do not read the rates actually applied.
                if ((objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL)> 0)
                {
                    sMensagem_Retencao += " RETENCOES |";
                }
                if (objServico.Valor_IR > 0)
                {
                    sMensagem_Retencao += " IRRF 1,5% |";
                }
                if (objServico.Valor_PIS > 0)
                {
                    sMensagem_Retencao += " PIS 0,65% |";
                }
                if (objServico.Valor_COFINS > 0)
                {
                    sMensagem_Retencao += " COFINS 3,00% |";
                }
                if (objServico.Valor_CSLL > 0)
                {
                    sMensagem_Retencao += " CSLL 1,00% |";
                }

                // Valor_Retido starts as the federal sum. ISS, at Aliquota over
                // Total_Produtos_Servicos, is added only for PJDeclaraRetencaoISS collection; for
                // example, 61.50 + 5% of 1000.00 = 111.50.
                decimal Valor_Retido = objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL;

                if (objServico.Tipo_Recolhimento == eTipDeRecolhimento.PJDeclaraRetencaoISS)
                {
                    Valor_Retido += (objServico.Aliquota * objNota_Fiscal.Total_Produtos_Servicos / 100);
                }

                // Title values are reduced only if Valor_Retido is positive and the note has not
                // yet been stamped; see Atualiza_Retencao_Valor_Titulo.
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Retido, objServico);

                // Carregar is called on the note after the update and before its titles are read
                // for the invoice text.
                objNota_Fiscal.Carregar();

                int iParcela_Titulo = 1;
                string sTitulo = "Fatura: |";
                // Each title becomes " Doc: N/parcel Venc.: date Valor.: R$ amount| ". N is found
                // by dropping the last two characters of Documento, keeping its digits and adding
                // 7; for example, "1234/01" becomes "1234/", then "1234", then 1241. Remove needs
                // Documento to have at least two characters.
                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    sTitulo += " Doc: " + (Convert.ToInt32(objTitulo.Documento.Remove(objTitulo.Documento.Length - 2).Pegar_Numeros()) + 7).ToString() +
                        "/" + iParcela_Titulo.ToString();
                    sTitulo += " Venc.: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy");
                    sTitulo += " Valor.: R$ " + objTitulo.Valor_Emissao.ToString("n2");
                    sTitulo += "| ";
                    iParcela_Titulo++;
                }

                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
                {
                    //ADICIONA AS INFORMAÇÕES DE RETENÇÃO NA DISCRIMINACAO DOS SERVIÇOS.
                    objServico.Discriminacao += sTitulo + sMensagem_Retencao;

                    // Accents are stripped from the whole accumulated Discriminacao here,
                    // including the text set in Monta_Envio_Lote.
                    objServico.Discriminacao = objServico.Discriminacao.Remover_Acentos();
                }
            }
            else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RF")
            {
                // Here withholding depends on the ISS_Retido flag set by Monta_Envio_Lote. When it
                // is SIM, only INSS is withheld, at 11% of Total_Nota; for example, 1000.00 gives
                // 110.00.
                if (objServico.ISS_Retido == LoteRps_V203_Enum.eSimNao.SIM)
                {
                    objServico.Aliquota_PIS = 0;
                    objServico.Aliquota_COFINS = 0;
                    objServico.Aliquota_INSS = 11;
                    objServico.Aliquota_IR = 0;
                    objServico.Aliquota_CSLL = 0;
                    objServico.Valor_PIS = 0;
                    objServico.Valor_COFINS = 0;
                    objServico.Valor_INSS = objNota_Fiscal.Total_Nota * objServico.Aliquota_INSS / (decimal)100;
                    objServico.Valor_IR = 0;
                    objServico.Valor_CSLL = 0;

                    // CONCATENAR AS INFORMAÇÕES DE RETENÇÃO NA DISCRIMINACAO DOS SERVIÇOS.
                    var sMensagem_Retencao = " ";

                    var Valor_Retido = objServico.Valor_INSS;

                    if (Valor_Retido > 0)
                    {
                        sMensagem_Retencao += " RETENCOES |";
                        sMensagem_Retencao += " INSS 11% |";
                    }

                    // Unlike the first branch, ISS is always added here: with a 5% rate on
                    // 1000.00, the total becomes 110.00 + 50.00 = 160.00.
                    Valor_Retido += (objServico.Aliquota * objNota_Fiscal.Total_Produtos_Servicos / 100);
                    Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Retido, objServico);

                    objNota_Fiscal.Carregar();

                    var iParcela_Titulo = 1;
                    var sTitulo = "Fatura: |";
                    foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                    {
                        // The document number and parcel text are built the same way as in the
                        // first branch.
                        sTitulo += " Doc: " + (Convert.ToInt32(objTitulo.Documento.Remove(objTitulo.Documento.Length - 2).Pegar_Numeros()) + 7).ToString() +
                            "/" + iParcela_Titulo.ToString();
                        sTitulo += " Venc.: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy");
                        sTitulo += " Valor.: R$ " + objTitulo.Valor_Emissao.ToString("n2");
                        sTitulo += "| ";
                        iParcela_Titulo++;
                    }

                    //ADICIONA AS INFORMAÇÕES DE RETENÇÃO NA DISCRIMINACAO DOS SERVIÇOS.
                    objServico.Discriminacao += sTitulo + sMensagem_Retencao;
                    objServico.Discriminacao = objServico.Discriminacao.Remover_Acentos();
                }
                else
                {
                    // When ISS is not withheld, every federal rate and value is zero, and neither
                    // the receivables nor Discriminacao are changed.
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
                // Any other database gets all rates and values at zero, with Discriminacao left as
                // it was and no database writes.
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

        /// <summary>
        /// Spreads a withheld total over the note's receivable titles in proportion to each title's
        /// share of Total_Nota, and records the split on the fiscal row. Nothing happens for a zero
        /// or negative amount, when the procedure returns no row, or when fiou_nsu_date is already
        /// filled. Because the update sets that date, a second call for the same note leaves the
        /// titles unchanged.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal,decimal Valor_Retencao,clsServico_V203 objServico)
        {
            if(Valor_Retencao > 0)
            {
                DataTable ConsultaSqlServer = new DataTable();
                Stored_Procedure SP_ConsultaSQL = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Valor_Retencao");
                SP_ConsultaSQL.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey, false);

                // The procedure is keyed by the note's primary key, and only the first row of its
                // first table is read.
                myConexao.Carregar_Stored_Procedure(SP_ConsultaSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                ConsultaSqlServer = SP_ConsultaSQL.Retorno_DataSet.Tables[0];

                if(SP_ConsultaSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(ConsultaSqlServer.Rows[0]["fiou_nsu_date"].ToString()))
                    {
                        var sqlTitulo = new StringBuilder();
                        SQLEdit objSqlEdit;

                        foreach(clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                        {
                            decimal Valor_Titulo = 0;

                            // Each title loses its share of the retention. With a Total_Nota of
                            // 1000.00, titles of 600.00 and 400.00 and a retention of 160.00, they
                            // become 600 − 0.6 × 160 = 504.00 and 400 − 0.4 × 160 = 336.00. A
                            // Total_Nota of zero makes this decimal division throw
                            // DivideByZeroException.
                            Valor_Titulo = objTitulo.Valor_Emissao - ((objTitulo.Valor_Emissao / objNota_Fiscal.Total_Nota) * Valor_Retencao);

                            objSqlEdit = new SQLEdit();
                            // The title's net and gross values are both set to the reduced amount.
                            objSqlEdit.Edit("Account_ToReceive", string.Format("WHERE tore_pkey = '{0}'", objTitulo.Pkey), SQLEdit.eType.Update);
                            objSqlEdit.Fd("tore_valu_liqu", Valor_Titulo, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                            objSqlEdit.Fd("tore_valu", Valor_Titulo, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                            objSqlEdit.CreateSQL();
                            myConexao.Executar_Sql(objSqlEdit.SQL);

                            objSqlEdit = new SQLEdit();
                            // The title's movement row, filtered by title key and the fixed code
                            // "010001", receives the same reduced amount.
                            objSqlEdit.Edit("Account_ToReceive_Moviment", string.Format("WHERE remo_tore_fkey = '{0}' and remo_mofi_fkey = '{1}'", objTitulo.Pkey, "010001"), SQLEdit.eType.Update);
                            objSqlEdit.Fd("remo_valu", Valor_Titulo, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                            objSqlEdit.CreateSQL();
                            myConexao.Executar_Sql(objSqlEdit.SQL);
                        }

                        objSqlEdit = new SQLEdit();
                        objSqlEdit.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_pkey = '{0}'", objNota_Fiscal.Pkey), SQLEdit.eType.Update);

                        // The ISS column receives only the ISS part of Valor_Retencao, that is the
                        // amount left after the federal taxes are taken out.
                        decimal Valor_ISS_Retido = Valor_Retencao - (objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL);

                        // In the INSS example, 160.00 − 110.00 leaves 50.00 here. In the first
                        // branch without PJDeclaraRetencaoISS, it comes to zero.
                        objSqlEdit.Fd("fiou_iss_valor_retido_fonte", Valor_ISS_Retido, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);

                        // This timestamp is the guard checked at the top, so the proportional
                        // reduction is applied once per note.
                        objSqlEdit.Fd("fiou_nsu_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.DateTime, 0, false);

                        objSqlEdit.Fd("fiou_pis_valor_retido_fonte", objServico.Valor_PIS, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        objSqlEdit.Fd("fiou_cofins_valor_retido_fonte", objServico.Valor_COFINS, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        objSqlEdit.Fd("fiou_csll_valor_retido_fonte", objServico.Valor_CSLL, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        // Both the IRRF base and the previdência base are the whole Total_Nota.
                        objSqlEdit.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        objSqlEdit.Fd("fiou_irrf_valor_retido_fonte", objServico.Valor_IR, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        objSqlEdit.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        objSqlEdit.Fd("fiou_prev_valor_retido_fonte", objServico.Valor_INSS, SQLEdit.eSQLEdit_DataType.Decimal, 0, false);
                        objSqlEdit.CreateSQL();
                        myConexao.Executar_Sql(objSqlEdit.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when fiou_valu in the first row of the procedure result is at or above
        /// 667.00. The procedure is called for the customer with the note's emission date as both
        /// start and end date, and it returns false when the value is lower or there is no row. For
        /// example, 700.00 gives true and 666.99 gives false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal Valor_Minimo = 667.00m;

            bool bFaturamento = false;

            DataTable ConsultaSqlServer = new DataTable();
            Stored_Procedure SP_ConsultaSQL = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            SP_ConsultaSQL.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            SP_ConsultaSQL.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            SP_ConsultaSQL.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID, false);

            myConexao.Carregar_Stored_Procedure(SP_ConsultaSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            ConsultaSqlServer = SP_ConsultaSQL.Retorno_DataSet.Tables[0];

            if (SP_ConsultaSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                /*  CASO O VALOR FOR MÍNIMO DEVERÁ SER DESTACADO O IMPOSTO,
                 * CASO CONTRÁRIO NÃO É DESTACADO. */

                if (Convert.ToDecimal(ConsultaSqlServer.Rows[0]["fiou_valu"]) < Valor_Minimo)
                {
                    bFaturamento = false;
                }
                else
                {
                    bFaturamento = true;
                }
            }

            return bFaturamento;
        }

        /// <summary>
        /// Runs the same query as the IRPF check, with a threshold of 215.27; 215.27 gives true and
        /// 215.26 gives false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal Valor_Minimo = 215.27m;

            bool bFaturamento = false;

            DataTable ConsultaSqlServer = new DataTable();
            Stored_Procedure SP_ConsultaSQL = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");
            SP_ConsultaSQL.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            SP_ConsultaSQL.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            SP_ConsultaSQL.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID, false);

            myConexao.Carregar_Stored_Procedure(SP_ConsultaSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            ConsultaSqlServer = SP_ConsultaSQL.Retorno_DataSet.Tables[0];

            if (SP_ConsultaSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                /*  CASO O VALOR FOR MÍNIMO DEVERÁ SER DESTACADO O IMPOSTO,
                 * CASO CONTRÁRIO NÃO É DESTACADO. */

                if (Convert.ToDecimal(ConsultaSqlServer.Rows[0]["fiou_valu"]) < Valor_Minimo)
                {
                    bFaturamento = false;
                }
                else
                {
                    bFaturamento = true;
                }
            }

            return bFaturamento;
        }

        /// <summary>
        /// Builds " Venc.: dd/MM/yyyy Valor.: R$ amount| " for each title in list order, and
        /// returns "" for a note with no titles. Unlike the invoice text in Calcula_Impostos, it
        /// carries no document number.
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int iParcela_Titulo = 1;
            string sTitulo = "";
            
            foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
            {
                sTitulo += " Venc.: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy");
                sTitulo += " Valor.: R$ " + objTitulo.Valor_Emissao.ToString("n2");
                sTitulo += "| ";
                iParcela_Titulo++;
            }

            return sTitulo;
        }

        /// <summary>
        /// Builds the lot-situation query using the Americana schema class, not the Campinas V203
        /// one. The IM is passed through Pegar_Esquerda with its length minus one.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var consultar_SituacaoLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            consultar_SituacaoLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            consultar_SituacaoLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);
            
            consultar_SituacaoLoteRps.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();

        }

        /// <summary>
        /// The lot query uses the Campinas V203 class, takes the protocol from Numero_Recibo_Lote,
        /// and sends the full, unchanged IM.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var itemLoteRps = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps_V203(Retorna_Path(objNota_Fiscal, "Envio"));

            itemLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            itemLoteRps.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            itemLoteRps.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            itemLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM;

            itemLoteRps.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// ListaRps[0] is indexed directly without adding an entry, and the series here comes from
        /// Serie_Fiscal rather than the "99" used when sending.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var consultar_NfsePorRpsEnvio = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            consultar_NfsePorRpsEnvio.Cnpj = objNota_Fiscal.Filial.CNPJ;
            consultar_NfsePorRpsEnvio.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            consultar_NfsePorRpsEnvio.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            consultar_NfsePorRpsEnvio.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;

            consultar_NfsePorRpsEnvio.Gerar_Xml_ConsultarNfsePorRps();

        }
    
        /// <summary>
        /// Queries by period: Data_Inicio and Data_Fim go straight to the generator, and the RPS
        /// number is converted to int.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            var consultarNfseEnvio = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            consultarNfseEnvio.Cnpj = objNota_Fiscal.Filial.CNPJ;
            consultarNfseEnvio.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            consultarNfseEnvio.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);

            consultarNfseEnvio.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);

        }

        /// <summary>
        /// Cancellation identifies the note by its own Numero, converted to int, not by the RPS
        /// number.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var cancelarNfseEnvio = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            cancelarNfseEnvio.Cnpj = objNota_Fiscal.Filial.CNPJ;
            cancelarNfseEnvio.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            cancelarNfseEnvio.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            cancelarNfseEnvio.Gerar_Xml_CancelarNfseEnvio();

        }

        /// <summary>
        /// Returns true only for a sale/billing movement on a series whose upper-cased name is
        /// "NFSE" that has at least one goods item and at least one service item. An empty item
        /// list gives false.
        /// </summary>
        private bool IsProdutoDisfarcadoDeServico(clsNota_Fiscal_Propria objNota_Fiscal)
        {
       
            if (!objNota_Fiscal.Tipo_Movimento.Movimento_de_Venda_Faturamento)
                return false;

            if (objNota_Fiscal.Serie_Fiscal.Serie.ToUpper() != "NFSE")
                return false;

            bool contemProduto = objNota_Fiscal.Itens.Any(item => item.Produto.Eh_Servico == false);
            bool contemServico = objNota_Fiscal.Itens.Any(item => item.Produto.Eh_Servico == true);

            return (contemProduto && contemServico);
        }

        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string sPath_Base = string.Empty;
            string sPath_Completo = string.Empty;

            // The base folder comes from the branch's NFE_UNINFE_PATH parameter, with "" passed as
            // the default.
            sPath_Base = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            // A trailing backslash is added when missing, so "C:\UniNFe" becomes "C:\UniNFe\" and
            // the result below is "C:\UniNFe\nfse\Envio\".
            if (sPath_Base.Pegar_Direita(1) != @"\")
            {
                sPath_Base = string.Format(@"{0}\", sPath_Base);
            }

            sPath_Completo = string.Format(@"{0}nfse\{1}\", sPath_Base, Ultima_Pasta);

            return sPath_Completo;
        }
    }
}
