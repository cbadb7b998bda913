/*
 * Turns an own-issued invoice into the XML request files of a municipal NFS-e web service: one
 * send-lot request, plus status, lot, by-RPS, period and cancel queries. Monta_Envio_Lote maps the
 * invoice into one lot holding one RPS with one service, then calls Calcula_Impostos before the
 * XML is written. Depending on the connected database name, Calcula_Impostos fills federal
 * withholding. It may also rewrite receivable and invoice amounts through
 * Atualiza_Retencao_Valor_Titulo and append instalment and tax text to the service description.
 * The two threshold checks run the same stored procedure and differ only in the limit. Every file
 * lands in a folder built by Retorna_Path from a per-branch parameter.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Campinas;
using CALTARIX.NFSe.Schemas.Std.Campinas;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Holds no data of its own beyond the base class, so each public method can run alone for a
    /// given invoice. Every database read and write goes through the inherited myConexao.
    /// </summary>
    public class clsNfse_Campinas_V203 : ClasseBase
    {
        #region Construtor
        /// <summary>
        /// Both constructors only forward the session and either a connection string or an existing
        /// connection to ClasseBase.
        /// </summary>
        public clsNfse_Campinas_V203(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsNfse_Campinas_V203(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // Nothing to do... Chamada ao construtor base...
        }
        #endregion

        #region Propriedades
        private bool Carregado
        {
            get { return myCarregado; }
        }
        #endregion

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        /// <summary>
        /// Monta o Envio do Lote de Rps
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The lot writes its XML under the branch's "nfse\Envio\" folder built by
            // Retorna_Path.
            clsLoteRps_V203 objLoteRps = new clsLoteRps_V203(Retorna_Path(objNota_Fiscal, "Envio"));

            // The RPS number doubles as the lot number. Convert.ToInt32 throws if Numero_RPS is
            // not a plain integer.
            objLoteRps.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            // Special characters are stripped here for the lot header, while Prestador.Cnpj
            // further down receives the branch CNPJ as stored.
            objLoteRps.Cnpj = Texto.Remover_Caracter_Especial(objNota_Fiscal.Filial.CNPJ);
            objLoteRps.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // The count is fixed at one because exactly one list entry is added just below and
            // every later access uses index 0.
            objLoteRps.QuantidadeRps = 1;

            clsListaRps_V203 Listas = new clsListaRps_V203();
            // The entry must be added before any ListaRps[0] access below, or those accesses would
            // fail.
            objLoteRps.ListaRps.Add(Listas);

            // The RPS ID is the invoice primary key as text.
            objLoteRps.ListaRps[0].ID = objNota_Fiscal.Pkey.ToString();
            objLoteRps.ListaRps[0].DataEmissao = objNota_Fiscal.Data_Emissao;
            objLoteRps.ListaRps[0].NaturezaOperacao = LoteRps_V203_Enum.eNaturezaOperacao.Tributacao_No_Municipio;
            // Both Simples Nacional regimes of the branch mark the RPS as Simples optant with the
            // Sociedade_de_Profissionais special regime. Any other regime gets Nao and Nenhum.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                objLoteRps.ListaRps[0].OptanteSimplesNacional = LoteRps_V203_Enum.eSimNao.Sim;
                objLoteRps.ListaRps[0].RegimeEspecialTributacao = LoteRps_V203_Enum.eRegimeEspecialTributacao.Sociedade_de_Profissionais;
            }
            else
            {
                objLoteRps.ListaRps[0].OptanteSimplesNacional = LoteRps_V203_Enum.eSimNao.Nao;
                objLoteRps.ListaRps[0].RegimeEspecialTributacao = LoteRps_V203_Enum.eRegimeEspecialTributacao.Nenhum;
            }
            objLoteRps.ListaRps[0].IncentivadorCultural = LoteRps_V203_Enum.eSimNao.Nao;
            objLoteRps.ListaRps[0].Status = LoteRps_V203_Enum.eStatusRps.Normal;
            objLoteRps.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series is fixed text here, whereas Monta_ConsultarNfsePorRps sends the invoice's
            // own fiscal series.
            objLoteRps.ListaRps[0].Serie = "99";
            objLoteRps.ListaRps[0].Tipo = LoteRps_V203_Enum.eTipoRps.Recibo_Provisorio_de_Servicos;
            objLoteRps.ListaRps[0].RazaoSocial = Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            string sDiscriminacao_Itens = "";

            string Descricao_Pedido = string.Empty;
            // Trim is only used for the emptiness test. The order number itself is placed in the
            // text untrimmed.
            if (objNota_Fiscal.Pedido_Cliente.Trim() != string.Empty)
                Descricao_Pedido = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";

            clsServico_V203 objServico = new clsServico_V203();

            // Mixed invoices (service and goods items on an NFSE-series sale) are described as one
            // service with the goods listed as materials.
            if (IsProdutoDisfarcadoDeServico(objNota_Fiscal))
            {
                // First cannot fail here, because IsProdutoDisfarcadoDeServico only returns true
                // when at least one service item exists. Only that first service item supplies the
                // list code, activity code and fallback rate.
                var itemServico = objNota_Fiscal.Itens.First(item => item.Produto.Eh_Servico);
                objServico.ItemListaServico = itemServico.Produto.Lista_Servico.ID;
                objServico.CodigoCnae = itemServico.Produto.Servico_Cod_Atividade;
                // A non-zero ISSQN rate on the branch overrides the item's own ISS rate.
                if (objNota_Fiscal.Filial.Aliquota_ISSQN != 0)
                    objServico.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
                else
                    objServico.Aliquota = itemServico.ISS_Aliquota;

                sDiscriminacao_Itens = $"PRESTACAO DE SERVICOS CONFORME PEDIDO N. {objNota_Fiscal.Nosso_Pedido} ; ";
                sDiscriminacao_Itens += "MATERIAIS/PRODUTOS ENVOLVIDOS: ";
                // Each goods item adds quantity, unit, description and line total, e.g. quantity 2
                // at 10.50 gives "2.00 UN - ... - R$ 21.00 | ". The n2 separators follow the
                // current culture.
                foreach (var item_produto in objNota_Fiscal.Itens.Where(item => !item.Produto.Eh_Servico))
                {
                    sDiscriminacao_Itens += $"{item_produto.Quantidade:n2} {item_produto.Produto.Unidade_Medida_ID} - " +
                        $"{Texto.Remover_Acentos(item_produto.Descricao)} - R$ {(item_produto.Valor_Unitario * item_produto.Quantidade):n2} | ";
                }
            }
            else
            {
                // Every item overwrites ItemListaServico, CodigoCnae and Aliquota, so the last
                // item's values are the ones sent. The text accumulates per item, and
                // NFSE_Discriminacao_Servicos is repeated once for each item.
                foreach (clsNota_Fiscal_Propria_Item itemNota_Fiscal in objNota_Fiscal.Itens)
                {
                    objServico.ItemListaServico = itemNota_Fiscal.Produto.Lista_Servico.ID;
                    objServico.CodigoCnae = itemNota_Fiscal.Produto.Servico_Cod_Atividade;
                    sDiscriminacao_Itens += $"{itemNota_Fiscal.Descricao} ";
                    sDiscriminacao_Itens += $"{Texto.Remover_Acentos(itemNota_Fiscal.Descricao_Tecnica)} ";
                    sDiscriminacao_Itens += $"{Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos)} ";
                    sDiscriminacao_Itens += $"QTD: {itemNota_Fiscal.Quantidade:n2} ";
                    sDiscriminacao_Itens += $"R${(itemNota_Fiscal.Valor_Unitario * itemNota_Fiscal.Quantidade):n2} ";
                    if (objNota_Fiscal.Filial.Aliquota_ISSQN != 0)
                        objServico.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
                    else
                        objServico.Aliquota = itemNota_Fiscal.ISS_Aliquota;
                }
            }

            // Retention responsibility is always Tomador, whatever the ISS_Retido flag set below.
            objServico.ResponsavelRetencao = LoteRps_V203_Enum.eResponsavelRetencao.Tomador;
            // Base equals the full products-and-services total, and ISS is derived from it. For
            // example, 1000.00 at rate 5 gives ValorIss 50.00. The net value is left equal to the
            // gross value.
            objServico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            objServico.BaseCalculo = objServico.ValorServicos;
            objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota / 100.0m;
            objServico.ValorLiquidoNfse = objServico.ValorServicos;
            // The description is assembled as item text, order prefix, ";", observations, ";" and
            // the instalment list. Calcula_Impostos may later append more to the same
            // Discriminacao.
            objServico.Discriminacao += sDiscriminacao_Itens + Descricao_Pedido + ";" + objNota_Fiscal.Observacoes + ";" + Monta_Descricao_Duplicatas(objNota_Fiscal);

            // Incidence is always the branch's city. The place of service prefers the delivery
            // address city and falls back to the branch city when any link in that chain is null
            // or blank.
            objServico.CodigoMunicipioIncidencia = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega?.Endereco?.Cidade?.Codigo_IBGE))
                objServico.CodigoMunicipioServicoPrestado = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
            else
                objServico.CodigoMunicipioServicoPrestado = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // The customer flag sets ISS retention first, and the check right after forces Nao
            // whenever the service city differs from the incidence city. The order matters:
            // swapping them would let the customer flag win.
            if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte == true)
                objServico.ISS_Retido = LoteRps_V203_Enum.eSimNao.Sim;
            else
                objServico.ISS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
            if (objServico.CodigoMunicipioServicoPrestado != objServico.CodigoMunicipioIncidencia)
                objServico.ISS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
            if (objNota_Fiscal.Destinatario.Cliente.INSS_Retido_Fonte == true)
                objServico.INSS_Retido = LoteRps_V203_Enum.eSimNao.Sim;
            else
                objServico.INSS_Retido = LoteRps_V203_Enum.eSimNao.Nao;
            // The service joins the RPS here, but Calcula_Impostos still sets its withholding
            // fields and description on objServico before the XML is generated.
            objLoteRps.ListaRps[0].Servico.Add(objServico);

            objLoteRps.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.ListaRps[0].Prestador.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);

            // An empty CNPJ string selects the CPF. A null CNPJ is not equal to string.Empty and
            // would be sent as is.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;

            objLoteRps.ListaRps[0].Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM.ToString();
            objLoteRps.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            objLoteRps.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLoteRps.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLoteRps.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLoteRps.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLoteRps.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLoteRps.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLoteRps.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            objLoteRps.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first entry of the semicolon-separated NFe e-mail list is sent, trimmed. A
            // list with no semicolon is sent whole.
            objLoteRps.ListaRps[0].Tomador.ContatoEmail = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(new[] { ';' }).First().Trim();

            // Tax calculation must follow the service setup because it reads ISS_Retido, Aliquota
            // and Total_Produtos_Servicos. It must precede Gerar_Xml_Envio_Lote so its values and
            // appended text reach the file.
            Calcula_Impostos(objNota_Fiscal, objServico);
            objLoteRps.Gerar_Xml_Envio_Lote();

            myConexao.Pegar_Nome_Banco_Dados_Servidor();
            myConexao.Pegar_Data_Servidor();
        }

        /// <summary>
        /// Fills the federal withholding rates and amounts for the service. Only the JALRELIX and
        /// RF databases get non-zero values. Every other database has all of them set to zero. Both
        /// non-zero paths also revise the receivables in the database and append the instalment and
        /// tax text.
        /// </summary>
        public void Calcula_Impostos(clsNota_Fiscal_Propria objNota_Fiscal, clsServico_V203 objServico)
        {

            // The comparison is on the upper-cased server database name. Each of the two named
            // databases has its own branch, and the final else zeroes everything.
            if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
            {
                // Only legal-entity customers can have withholding in this branch. Any other
                // person type falls to the all-zero block.
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // For Simples Nacional customers only IR can be non-zero, and only when the IR
                    // threshold check passes.
                    if (objNota_Fiscal.Destinatario.Cliente.Simples_Nacional)//OS 52320 - Simples Nacional não sofre retenção
                    {
                        objServico.Aliquota_PIS = 0;
                        objServico.Aliquota_COFINS = 0;
                        objServico.Aliquota_INSS = 0;
                        //Cálculo do IR realizado com base no fato gerador Acumulado, caso estado acumulado é marcado para recolhimento no XML
                        // percentual só será marcado conforme esta verificação por tanto caso contrário deve-se informar valor só de 15% do IR na Guia DARF.
                        // if para atender o faturamento mínimo no padrão de cálculo impostos pois estes valores variam de mês a mês, é consultado a cada emissão o acumulado até este momento
                        if (this.Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                            objServico.Aliquota_IR = ((decimal)1.5);
                        else
                            objServico.Aliquota_IR = 0;
                        objServico.Aliquota_CSLL = 0;
                        objServico.Valor_PIS = 0;
                        objServico.Valor_COFINS = 0;
                        objServico.Valor_INSS = 0;
                        // Amounts use Total_Nota, not the services total used for ISS. For
                        // example, Total_Nota 1000.00 at IR 1.5 gives Valor_IR 15.00.
                        objServico.Valor_IR = (objNota_Fiscal.Total_Nota * objServico.Aliquota_IR) / 100;
                        objServico.Valor_CSLL = 0;
                    }
                    else
                    {
                        // MEI customers get every rate and amount set to zero.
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
                            //Cálculo do PCC realizado com base no fato gerador Acumulado, caso estado acumulado é marcado para recolhimento no XML
                            // percentual só será marcado conforme esta verificação por tanto caso contrário deve-se informar valor da Guia DARF.
                            // if para atender o faturamento mínimo no padrão de cálculo impostos pois estes valores variam de mês a mês, é consultado a cada emissão o acumulado até este momento
                            if (Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(objNota_Fiscal))
                            {
                                // When the PCC threshold is met, PIS 0.65, COFINS 3 and CSLL 1
                                // apply. IR still depends on its own, separate threshold.
                                objServico.Aliquota_PIS = ((decimal)0.65);
                                objServico.Aliquota_COFINS = ((decimal)3);
                                objServico.Aliquota_INSS = 0;
                                //Cálculo do IR realizado com base no fato gerador Acumulado, caso estado acumulado é marcado para recolhimento no XML
                                // percentual só será marcado conforme esta verificação por tanto caso contrário deve-se informar valor só de 15% do IR na Guia DARF.
                                // if para atender o faturamento mínimo no padrão de cálculo impostos pois estes valores variam de mês a mês, é consultado a cada emissão o acumulado até este momento
                                if (this.Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                    objServico.Aliquota_IR = ((decimal)1.5);
                                else
                                    objServico.Aliquota_IR = 0;
                                objServico.Aliquota_CSLL = 1;
                            }
                            else
                            {
                                objServico.Aliquota_PIS = 0;
                                objServico.Aliquota_COFINS = 0;
                                objServico.Aliquota_INSS = 0;
                                //Cálculo do IR realizado com base no fato gerador Acumulado, caso estado acumulado é marcado para recolhimento no XML
                                // percentual só será marcado conforme esta verificação por tanto caso contrário deve-se informar valor só de 15% do IR na Guia DARF.
                                // if para atender o faturamento mínimo no padrão de cálculo impostos pois estes valores variam de mês a mês, é consultado a cada emissão o acumulado até este momento
                                if (this.Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(objNota_Fiscal))
                                    objServico.Aliquota_IR = ((decimal)1.5);
                                else
                                    objServico.Aliquota_IR = 0;
                                objServico.Aliquota_CSLL = 0;
                            }

                            // For example, Total_Nota 1000.00 with every rate applied gives PIS
                            // 6.50, COFINS 30.00, IR 15.00 and CSLL 10.00, for 61.50 in all.
                            objServico.Valor_PIS = (objNota_Fiscal.Total_Nota * objServico.Aliquota_PIS) / 100;
                            objServico.Valor_COFINS = (objNota_Fiscal.Total_Nota * objServico.Aliquota_COFINS) / 100;
                            objServico.Valor_INSS = 0;
                            objServico.Valor_IR = (objNota_Fiscal.Total_Nota * objServico.Aliquota_IR) / 100;
                            objServico.Valor_CSLL = (objNota_Fiscal.Total_Nota * objServico.Aliquota_CSLL) / 100;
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

                // The percentages in these labels are literal text. A label is added whenever its
                // amount is positive, independent of the rate fields.
                String Tributacoes = " ";
                decimal RetencoesTotais = objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL;
                if (RetencoesTotais > 0) Tributacoes += " RETENCOES |";

                if (objServico.Valor_IR > 0) Tributacoes += " IRRF 1,5% |";
                if (objServico.Valor_PIS > 0) Tributacoes += " PIS 0,65% |";
                if (objServico.Valor_COFINS > 0) Tributacoes += " COFINS 3,00% |";
                if (objServico.Valor_CSLL > 0) Tributacoes += " CSLL 1,00% |";
                // Valor_Retencao starts as the same federal sum as RetencoesTotais and may then
                // have ISS added.
                decimal Valor_Retencao = objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL;
                // ISS is added to the retention only for the A_RECOLHER collection type. For
                // example, 61.50 federal plus 5% of 1000.00 services gives 111.50.
                if (objServico.Tipo_Recolhimento == eTipDeRecolhimento.A_RECOLHER)
                {
                    Valor_Retencao += ((objServico.Aliquota * objNota_Fiscal.Total_Produtos_Servicos) / 100);
                }
                // Receivables and the invoice record are only rewritten when this total is
                // positive and the invoice has not yet been stamped, as checked inside the callee.
                this.Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Retencao, objServico);
                // Carregar runs after the receivables may have been rewritten and before
                // Titulos_Receber is read to build the instalment text.
                objNota_Fiscal.Carregar();
                int parcela = 1;
                String Duplicatas = "Fatura: |";
                foreach (clsTitulo_Receber itemDuplicata in objNota_Fiscal.Titulos_Receber)
                {
                    // The document number drops its last two characters, keeps only digits and
                    // adds 7. For example, "NF123401" becomes "NF1234", then 1234, then "1241/1"
                    // for the first instalment. Documents shorter than two characters or without
                    // digits make this line throw.
                    Duplicatas += " Doc: " + ((Convert.ToInt32(Texto.Pegar_Numeros(itemDuplicata.Documento.Remove(itemDuplicata.Documento.Length - 2))) + 7).ToString()) + "/" + parcela.ToString();
                    Duplicatas += " Venc.: " + itemDuplicata.Vencimento_Atual.ToString("dd/MM/yyyy");
                    Duplicatas += " Valor.: R$ " + itemDuplicata.Valor_Emissao.ToString("n2");
                    Duplicatas += "| ";
                    parcela += 1;
                }
                // This repeats the database-name test that already admitted this branch. The
                // appended instalment and tax text is followed by accent removal over the whole
                // description.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "JALRELIX")
                {
                    objServico.Discriminacao += Duplicatas + Tributacoes;
                    objServico.Discriminacao = Texto.Remover_Acentos(objServico.Discriminacao);
                }

            }
            else
            {
                // In this database the INSS withholding applies only when ISS is retained.
                // Otherwise every rate and amount is zero.
                if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RF")
                {
                    if (objServico.ISS_Retido == LoteRps_V203_Enum.eSimNao.Sim)
                    {
                        objServico.Aliquota_PIS = 0;
                        objServico.Aliquota_COFINS = 0;
                        objServico.Aliquota_INSS = 11;
                        objServico.Aliquota_IR = 0;
                        objServico.Aliquota_CSLL = 0;
                        objServico.Valor_PIS = 0;
                        objServico.Valor_COFINS = 0;
                        // For example, Total_Nota 1000.00 at 11 gives Valor_INSS 110.00.
                        objServico.Valor_INSS = (objNota_Fiscal.Total_Nota * objServico.Aliquota_INSS) / 100;
                        objServico.Valor_IR = 0;
                        objServico.Valor_CSLL = 0;

                        String Tributacoes = " ";
                        decimal RetencoesTotais = objServico.Valor_INSS;
                        if (RetencoesTotais > 0)
                        {
                            Tributacoes += " RETENCOES |";
                            Tributacoes += " INSS 11% |";
                        }
                        decimal Valor_Retencao = objServico.Valor_INSS;
                        // Unlike the other branch, ISS is added here with no collection-type
                        // check. For example, 110.00 plus 5% of 1000.00 gives 160.00.
                        Valor_Retencao += ((objServico.Aliquota * objNota_Fiscal.Total_Produtos_Servicos) / 100);
                        this.Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, Valor_Retencao, objServico);
                        objNota_Fiscal.Carregar();
                        int parcela = 1;
                        String Duplicatas = "Fatura: |";
                        foreach (clsTitulo_Receber itemDuplicata in objNota_Fiscal.Titulos_Receber)
                        {
                            Duplicatas += " Doc: " + ((Convert.ToInt32(Texto.Pegar_Numeros(itemDuplicata.Documento.Remove(itemDuplicata.Documento.Length - 2))) + 7).ToString()) + "/" + parcela.ToString();
                            Duplicatas += " Venc.: " + itemDuplicata.Vencimento_Atual.ToString("dd/MM/yyyy");
                            Duplicatas += " Valor.: R$ " + itemDuplicata.Valor_Emissao.ToString("n2");
                            Duplicatas += "| ";
                            parcela += 1;
                        }

                        // The same instalment and tax text is appended as in the other database
                        // branch, with the same document-number rule.
                        objServico.Discriminacao += Duplicatas + Tributacoes;
                        objServico.Discriminacao = Texto.Remover_Acentos(objServico.Discriminacao);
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

        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal, decimal Valor_Retencao, clsServico_V203 objServico)
        {
            // Zero or negative retention leaves every receivable and the invoice record unchanged.
            if (Valor_Retencao <= 0)
                return;
            //Realiza verificação se o valor da retenção irá alterar os Valores de Títulos e Nota Fiscal
            //Eles serão mexidos somente quando o valor de retenção for diferente do registrado em: 
            // Fiscal_Document_Out.fiou_pis_valor_retido_fonte
            // Fiscal_Document_Out.fiou_cofins_valor_retido_fonte
            // Fiscal_Document_Out.fiou_csll_valor_retido_fonte
            // Fiscal_Document_Out.fiou_irrf_valor_retido_fonte
            // Fiscal_Document_Out.fiou_prev_valor_retido_fonte
            // Ou estiverem zeradas.

            DataTable dt = new DataTable();

            // The procedure receives only the invoice key. Its first row decides whether the
            // rewrite below may run.
            Stored_Procedure spVerifica_Valor_Retencao = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Valor_Retencao");

            spVerifica_Valor_Retencao.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey, false);

            myConexao.Carregar_Stored_Procedure(spVerifica_Valor_Retencao, ConexaoSqlClient.eTipo_Retorno_SP.Data_Table);
            dt = spVerifica_Valor_Retencao.Retorno_DataSet.Tables[0];

            // No row returned means nothing is written.
            if (spVerifica_Valor_Retencao.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (string.IsNullOrWhiteSpace(dt.Rows[0]["fiou_nsu_date"].ToString()))// Esta coluna que determina se este registro já foi usado na geração de DSF(NFES) para mais detalhes veja sp_clsNfse_DSF_Verifica_Valor_Retencao
                {
                    SQLEdit sqlTore;
                    StringBuilder strIDs360 = new StringBuilder();
                    foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                    {
                        decimal Valor_Revisado;
                        Valor_Revisado = 0;

                        // Each receivable loses a share of the retention in proportion to its part
                        // of the invoice total. For example, 400.00 of 1000.00 with retention
                        // 111.50 becomes 400.00 − 0.4 × 111.50 = 355.40.
                        Valor_Revisado = objTitulo.Valor_Emissao - ((objTitulo.Valor_Emissao / objNota_Fiscal.Total_Nota) * Valor_Retencao);

                        //Account_ToReceive
                        sqlTore = new SQLEdit();
                        // Both the net and gross amounts of the receivable are set to the revised
                        // value. The key is quote-escaped for the literal WHERE clause.
                        sqlTore.Edit("Account_ToReceive", "WHERE tore_pkey = '" + Escapar_Sql(objTitulo.Pkey) + "'", SQLEdit.eType.Update);
                        sqlTore.Fd("tore_valu_liqu", Valor_Revisado, SQLEdit.eSQLEdit_DataType.decimal_);
                        sqlTore.Fd("tore_valu", Valor_Revisado, SQLEdit.eSQLEdit_DataType.decimal_);
                        sqlTore.CreateSQL();
                        myConexao.Executar_Sql(sqlTore.SQL);

                        //Account_ToReceive_Moviment
                        sqlTore = new SQLEdit();
                        // Only the movement row with this fixed movement code for the receivable
                        // is updated, to the same revised value.
                        sqlTore.Edit("Account_ToReceive_Moviment", "WHERE remo_tore_fkey = '" + Escapar_Sql(objTitulo.Pkey) + "' and remo_mofi_fkey = '010001'", SQLEdit.eType.Update);
                        sqlTore.Fd("remo_valu", Valor_Revisado, SQLEdit.eSQLEdit_DataType.decimal_);
                        sqlTore.CreateSQL();
                        myConexao.Executar_Sql(sqlTore.SQL);
                    }
                    // Fiscal_Document_Out

                    sqlTore = new SQLEdit();
                    sqlTore.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Escapar_Sql(objNota_Fiscal.Pkey) + "'", SQLEdit.eType.Update);
                    // The ISS retained field receives the retention less the federal taxes, that
                    // is the ISS part taken off the receivables.
                    sqlTore.Fd("fiou_iss_valor_retido_fonte", Valor_Retencao - (objServico.Valor_PIS + objServico.Valor_COFINS + objServico.Valor_INSS + objServico.Valor_IR + objServico.Valor_CSLL), SQLEdit.eSQLEdit_DataType.decimal_);
                    // Stamping fiou_nsu_date makes the emptiness check above fail on any later
                    // call, so the receivables are revised only once per invoice.
                    sqlTore.Fd("fiou_nsu_date", DateTime.Now, SQLEdit.eSQLEdit_DataType.data);
                    sqlTore.Fd("fiou_pis_valor_retido_fonte", objServico.Valor_PIS, SQLEdit.eSQLEdit_DataType.decimal_);
                    sqlTore.Fd("fiou_cofins_valor_retido_fonte", objServico.Valor_COFINS, SQLEdit.eSQLEdit_DataType.decimal_);
                    sqlTore.Fd("fiou_csll_valor_retido_fonte", objServico.Valor_CSLL, SQLEdit.eSQLEdit_DataType.decimal_);
                    // Total_Nota is stored as the calculation base for both the IR and the social
                    // security withholding.
                    sqlTore.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.decimal_);
                    sqlTore.Fd("fiou_irrf_valor_retido_fonte", objServico.Valor_IR, SQLEdit.eSQLEdit_DataType.decimal_);
                    sqlTore.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.decimal_);
                    sqlTore.Fd("fiou_prev_valor_retido_fonte", objServico.Valor_INSS, SQLEdit.eSQLEdit_DataType.decimal_);
                    sqlTore.CreateSQL();
                    myConexao.Executar_Sql(sqlTore.SQL);
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. AB'C
        /// becomes AB''C. A null value converts to an empty string.
        /// </summary>
        private static string Escapar_Sql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Runs the billing procedure for the customer with start and end both set to the emission
        /// date. It returns true only when the first row's fiou_valu is at least 667.00, e.g.
        /// 700.00 gives true and 600.00 gives false. An empty result gives false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_IRPF(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal Faturamento_Minimo = ((decimal)667.00);
            decimal Faturamento_Minimo1 = Faturamento_Minimo;
            bool Destacar_Imposto = false;

            DataTable dt = new DataTable();

            Stored_Procedure spVerifica_Faturamento_Servicos = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");

            spVerifica_Faturamento_Servicos.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            spVerifica_Faturamento_Servicos.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            spVerifica_Faturamento_Servicos.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID, false);

            myConexao.Carregar_Stored_Procedure(spVerifica_Faturamento_Servicos, ConexaoSqlClient.eTipo_Retorno_SP.Data_Table);
            dt = spVerifica_Faturamento_Servicos.Retorno_DataSet.Tables[0];

            if (spVerifica_Faturamento_Servicos.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDecimal(dt.Rows[0]["fiou_valu"]) < Faturamento_Minimo1)
                {
                    Destacar_Imposto = false;
                }
                else
                {
                    Destacar_Imposto = true;
                }
            }
            return Destacar_Imposto;
        }

        /// <summary>
        /// Same query as the IR check, compared with 215.27 instead. A total of exactly 215.27 is
        /// not below the limit and returns true. An empty result returns false.
        /// </summary>
        public bool Destaca_Impostos_Faturamento_Minimo_Servicos_PCC(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            decimal Faturamento_Minimo = ((decimal)215.27);
            decimal Faturamento_Minimo1 = Faturamento_Minimo;
            bool Destacar_Imposto = false;

            DataTable dt = new DataTable();

            Stored_Procedure spVerifica_Faturamento_Servicos = new Stored_Procedure("sp_clsNfse_DSF_Verifica_Faturamento_Servicos");

            spVerifica_Faturamento_Servicos.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            spVerifica_Faturamento_Servicos.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objNota_Fiscal.Data_Emissao, false);
            spVerifica_Faturamento_Servicos.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.VarChar, objNota_Fiscal.Destinatario.Cliente.ID, false);

            myConexao.Carregar_Stored_Procedure(spVerifica_Faturamento_Servicos, ConexaoSqlClient.eTipo_Retorno_SP.Data_Table);
            dt = spVerifica_Faturamento_Servicos.Retorno_DataSet.Tables[0];

            if (spVerifica_Faturamento_Servicos.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToDecimal(dt.Rows[0]["fiou_valu"]) < Faturamento_Minimo1)
                {
                    Destacar_Imposto = false;
                }
                else
                {
                    Destacar_Imposto = true;
                }
            }
            return Destacar_Imposto;
        }//OS 50564

        /// <summary>
        /// Lists each receivable as due date and issue amount, e.g. " Venc.: 10/05/2024 Valor.: R$
        /// 500.00| ". No receivables yield an empty string.
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int parcelaPrestacao = 1;
            string duplicatas = "";
            foreach (clsTitulo_Receber itemDuplicata in objNota_Fiscal.Titulos_Receber)
            {
                duplicatas += " Venc.: " + itemDuplicata.Vencimento_Atual.ToString("dd/MM/yyyy");
                duplicatas += " Valor.: R$ " + itemDuplicata.Valor_Emissao.ToString("n2");
                duplicatas += "| ";
                parcelaPrestacao += 1;
            }
            return duplicatas;
        }

        /// <summary>
        /// This query uses the schema class from the Americana namespace. It sends the municipal
        /// registration without its last character, e.g. "1234567" becomes "123456".
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objConsultarSituacao = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objConsultarSituacao.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objConsultarSituacao.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objConsultarSituacao.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// Unlike the other queries, this one uses the Campinas class and the full registration. It
        /// also sends the lot protocol returned for the earlier send.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps_V203 objConsultarLote = new CALTARIX.NFSe.Schemas.Std.Campinas.clsLoteRps_V203(Retorna_Path(objNota_Fiscal, "Envio"));

            objConsultarLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objConsultarLote.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            objConsultarLote.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objConsultarLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM;
            objConsultarLote.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// It writes into the first list entry of the new object, using the invoice's fiscal series
        /// rather than the fixed series of the send lot.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objConsultarNota = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objConsultarNota.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objConsultarNota.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objConsultarNota.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objConsultarNota.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;
            objConsultarNota.Gerar_Xml_ConsultarNfsePorRps();
        }

        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objcNfseEnvio = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objcNfseEnvio.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objcNfseEnvio.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            // Convert.ToInt32 throws when the RPS number is not a plain integer.
            objcNfseEnvio.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objcNfseEnvio.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objcCancelarNfseEnvio = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objcCancelarNfseEnvio.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objcCancelarNfseEnvio.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            // Cancellation identifies the note by the invoice number, not by the RPS number used
            // in the other requests.
            objcCancelarNfseEnvio.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            objcCancelarNfseEnvio.Gerar_Xml_CancelarNfseEnvio();
        }

        /// <summary>
        /// True only for sale/billing movements on a series named NFSE (any letter case) whose
        /// items include both service and non-service products. No items at all give false.
        /// </summary>
        private bool IsProdutoDisfarcadoDeServico(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            if(!objNota_Fiscal.Tipo_Movimento.Movimento_de_Venda_Faturamento)
                return false;
            else if(objNota_Fiscal.Serie_Fiscal.Serie.ToUpper() != "NFSE")
                return false;
            
            bool baseCalculoNaoServico = objNota_Fiscal.Itens.Any(item => !item.Produto.Eh_Servico);
            bool baseCalculoMaterialServico = objNota_Fiscal.Itens.Any(item => item.Produto.Eh_Servico);
            return baseCalculoNaoServico && baseCalculoMaterialServico;
        }



        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string pathUNINFE = string.Empty;
            string NFSePath = string.Empty;

            pathUNINFE = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;
            if (Texto.Pegar_Direita(pathUNINFE, 1) != @"\")
            {
                pathUNINFE = $@"{pathUNINFE}\";
            }

            NFSePath = $@"{pathUNINFE}nfse\{Ultima_Pasta}\";

            return NFSePath;
        }
    }
}
