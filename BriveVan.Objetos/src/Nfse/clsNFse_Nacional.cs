/*
 * Builds the national NFS-e request files for an outgoing invoice (clsNota_Fiscal_Propria): issue
 * (DPS), lookup by DPS Id or by access key, PDF lookup and cancellation. Each public Monta_ method
 * fills a clsNFSeNacional object and asks it to write the XML into the folder given by
 * Retorna_Path. Issuing is the one that changes data. It works out federal and ISS withholdings,
 * rescales the receivable titles and records the withholdings in one guarded SQL batch, writes the
 * service description with the per-city format, and records the DPS Id before the XML is
 * generated. These steps share the same clsRetencoes instance and the database connection
 * myConexao, which comes from ClasseBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Std;
using CALTARIX.NFSe.Schemas.Std.Nacional;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Carries no state of its own beyond what ClasseBase provides, so each Monta_ call is
    /// independent and can be repeated for the same invoice.
    /// </summary>
    public class clsNFse_Nacional : ClasseBase
    {
        private const string IBGE_CAMPINAS = "3509502";

        private const string IBGE_CHAPECO = "4204202";

        private const string IBGE_VALINHOS = "3556206";

        /// <summary>
        /// Valores das retenções (federais e ISS) calculadas para a nota.
        /// </summary>
        private class clsRetencoes
        {
            public decimal PIS;

            public decimal COFINS;

            public decimal CSLL;

            public decimal IRRF;

            public decimal INSS;

            public decimal ISS;

            /// <summary>
            /// Federal total only, without ISS. Texto_Descricao uses it to decide whether any
            /// withholding text is written.
            /// </summary>
            public decimal Total_Federal => PIS + COFINS + CSLL + IRRF + INSS;

            /// <summary>
            /// Federal plus ISS. Atualizar_Titulos_Retencao uses this sum as the amount to take off
            /// the receivable titles.
            /// </summary>
            public decimal Total => Total_Federal + ISS;

            /// <summary>
            /// Tipo de retenção de PIS/COFINS/CSLL conforme os tributos efetivamente retidos.
            /// </summary>
            public int Tipo_Retencao_PisCofins()
            {
                // Only amounts above zero count, and Calcular_Retencoes leaves all three at zero
                // when their sum does not exceed the dispensation value. The three-way case is
                // checked first so that it is not caught by a pair test. Examples: PIS and CSLL
                // only gives 9; COFINS alone gives 6; none gives 0.
                bool bPis = PIS > 0m;
                bool bCofins = COFINS > 0m;
                bool bCsll = CSLL > 0m;
                if (bPis && bCofins && bCsll)
                {
                    return 3;
                }
                if (bPis && bCofins)
                {
                    return 4;
                }
                if (bPis && bCsll)
                {
                    return 9;
                }
                if (bCofins && bCsll)
                {
                    return 7;
                }
                if (bPis)
                {
                    return 5;
                }
                if (bCofins)
                {
                    return 6;
                }
                if (bCsll)
                {
                    return 8;
                }
                return 0;
            }

            /// <summary>
            /// Texto das retenções federais na descrição dos serviços, para o tomador
            /// conferir os valores retidos.
            /// </summary>
            public string Texto_Descricao()
            {
                // With only ISS withheld this returns empty, so no withholding text is added to
                // the description.
                if (Total_Federal <= 0m)
                {
                    return string.Empty;
                }
                // pt-BR formatting uses a comma as decimal separator. With IRRF and PIS withheld
                // the result is "RETENCOES | IRRF 1,5% | PIS 0,65% |". The printed rates are
                // literals that match the ALIQUOTA_RETENCAO_ constants.
                CultureInfo culturaInfo = CultureInfo.GetCultureInfo("pt-BR");
                string sTexto = "RETENCOES |";
                if (IRRF > 0m)
                {
                    sTexto = sTexto + " IRRF " + 1.50m.ToString("0.0", culturaInfo) + "% |";
                }
                if (PIS > 0m)
                {
                    sTexto = sTexto + " PIS " + 0.65m.ToString("0.00", culturaInfo) + "% |";
                }
                if (COFINS > 0m)
                {
                    sTexto = sTexto + " COFINS " + 3.00m.ToString("0.00", culturaInfo) + "% |";
                }
                if (CSLL > 0m)
                {
                    sTexto = sTexto + " CSLL " + 1.00m.ToString("0.00", culturaInfo) + "% |";
                }
                if (INSS > 0m)
                {
                    // Format "0" prints the INSS rate without decimals, giving " INSS 11% |".
                    sTexto = sTexto + " INSS " + 11.00m.ToString("0", culturaInfo) + "% |";
                }
                return sTexto;
            }
        }

        /// <summary>
        /// Rates are percentages; Calcular_Valor divides by 100, so 0.65 on 1000.00 gives 6.50.
        /// </summary>
        private static readonly decimal ALIQUOTA_RETENCAO_PIS = 0.65m;

        private static readonly decimal ALIQUOTA_RETENCAO_COFINS = 3.00m;

        private static readonly decimal ALIQUOTA_RETENCAO_CSLL = 1.00m;

        private static readonly decimal ALIQUOTA_RETENCAO_IRRF = 1.50m;

        private static readonly decimal ALIQUOTA_RETENCAO_INSS = 11.00m;

        /// <summary>
        /// Values must be strictly greater than this to be withheld. Exactly 10.00 is treated as
        /// dispensed in both Valor_Retido and Calcular_Retencoes.
        /// </summary>
        private static readonly decimal VALOR_DISPENSA_RETENCAO = 10.00m;

        /// <summary>
        /// Invoices with an issue date earlier than this value still withhold PIS and COFINS. From
        /// this date on, both are zero, while CSLL, IRRF and INSS are unaffected.
        /// </summary>
        private static readonly DateTime INICIO_SEM_RETENCAO_PIS_COFINS = new DateTime(2027, 1, 1);

        public clsNFse_Nacional(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNFse_Nacional(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        private bool Carregado => myCarregado;

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        /// <summary>
        /// Fills the DPS from the invoice, branch and recipient, then records withholdings, the
        /// description and the DPS Id, and writes the send XML. It throws on missing registration
        /// data (foreign country code, province or postal code, service configuration, Campinas
        /// activity code) and when service and rental items are mixed.
        /// </summary>
        public void Monta_Envio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The XML is written under the "Envio" subfolder of the configured base path.
            clsNFSeNacional objNFSe = new clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"));
            objNFSe.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.InscricaoMunicipal = objNota_Fiscal.Filial.IM;
            objNFSe.Ambiente = 1;
            objNFSe.VersaoAplicativo = "20220719";
            objNFSe.Serie = Serie_DPS(objNota_Fiscal);
            // Numero_RPS must be a numeric string that fits in an int, or Convert.ToInt32 throws.
            objNFSe.NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNFSe.DataCompetencia = objNota_Fiscal.Data_Emissao;
            objNFSe.TipoEmissao = 1;
            objNFSe.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();
            objNFSe.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.Prestador.InscricaoMunicipal = string.Empty;
            objNFSe.Prestador.Telefone = string.Empty;
            objNFSe.Prestador.Email = string.Empty;
            // Only the plain Simples_Nacional regime is flagged as opting in here.
            // Simples_Nacional_Excesso_Receita falls to the else branch, unlike the bSimples test
            // further down.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
            {
                objNFSe.Prestador.OptanteSimplesNacional = 3;
                objNFSe.Prestador.RegimeApuracaoSN = 1;
            }
            else
            {
                objNFSe.Prestador.OptanteSimplesNacional = 1;
                objNFSe.Prestador.RegimeApuracaoSN = 0;
            }
            objNFSe.Prestador.RegimeEspecialTributacao = 0;
            // A recipient is foreign when its city's state abbreviation, trimmed and upper-cased,
            // is "EX". This flag drives the foreign-recipient block, ISS withholding and the
            // foreign-trade group.
            bool bExterior = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.Trim().ToUpper() == "EX";
            // A non-empty CNPJ wins; otherwise the CPF is sent.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
            {
                objNFSe.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            }
            else
            {
                objNFSe.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }
            objNFSe.Tomador.RazaoSocial = Texto.Remover_Caracter_Especial(objNota_Fiscal.Destinatario.Razao_Social);
            // The municipal registration is sent only for a domestic recipient in the same city as
            // the branch, compared by upper-cased name. A recipient without a Cliente record gets
            // an empty value.
            if (!bExterior && objNota_Fiscal.Destinatario.Endereco.Cidade.Nome.ToUpper() == objNota_Fiscal.Filial.Endereco.Cidade.Nome.ToUpper())
            {
                objNFSe.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente?.IM ?? string.Empty;
            }
            else
            {
                objNFSe.Tomador.InscricaoMunicipal = string.Empty;
            }
            objNFSe.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objNFSe.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.Endereco.Complemento))
            {
                objNFSe.Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            }
            objNFSe.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objNFSe.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE.ToString();
            objNFSe.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objNFSe.Tomador.Email = objNota_Fiscal.Destinatario.Email_NFe;
            // Only phone values of 6 to 20 characters after Texto.Pegar_Numeros are sent. Anything
            // else leaves the phone unset rather than failing.
            string sTelefone = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Telefone ?? string.Empty);
            if (sTelefone.Length >= 6 && sTelefone.Length <= 20)
            {
                objNFSe.Tomador.Telefone = sTelefone;
            }
            // Foreign recipient: NIF comes from the client's foreign document, the country from
            // the ISO alpha-2 code, and the province from the commercial address.
            if (bExterior)
            {
                objNFSe.Tomador.NIF = Extrair_NIF(objNota_Fiscal.Destinatario.Cliente?.Documento_Exterior);
                objNFSe.Tomador.CodigoNaoNIF = "0";
                objNFSe.Tomador.CodigoPaisISO = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.ISO_3166_Alpha_2.Trim().ToUpper();
                objNFSe.Tomador.CidadeExterior = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                // The foreign postal code is read from the address's Bairro field.
                objNFSe.Tomador.CodigoPostalExterior = objNota_Fiscal.Destinatario.Endereco.Bairro;
                objNFSe.Tomador.EstadoProvinciaRegiao = objNota_Fiscal.Destinatario.Cliente?.Endereco_Comercial?.UF_Mascara_EX ?? string.Empty;
                // Validation runs after assignment, so the exception names the missing
                // registration field. The NIF is not validated and may be empty.
                if (string.IsNullOrWhiteSpace(objNFSe.Tomador.CodigoPaisISO))
                {
                    throw new Exception("País '" + objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome + "' sem o código ISO de 2 letras cadastrado (coluna coun_ISO_3166_Alpha_2). Preencha para emitir NFS-e com tomador do exterior.");
                }
                if (string.IsNullOrWhiteSpace(objNFSe.Tomador.EstadoProvinciaRegiao))
                {
                    throw new Exception("Cliente '" + objNota_Fiscal.Destinatario.Razao_Social + "' sem o estado/província do exterior no cadastro (campo ao lado da UF). Preencha para emitir NFS-e com tomador do exterior.");
                }
                if (string.IsNullOrWhiteSpace(objNFSe.Tomador.CodigoPostalExterior))
                {
                    throw new Exception("Cliente '" + objNota_Fiscal.Destinatario.Razao_Social + "' sem o código postal do exterior (gravado no bairro). Preencha para emitir NFS-e com tomador do exterior.");
                }
            }
            clsNota_Fiscal_Propria_Item objItem = objNota_Fiscal.Itens[0];
            string sCodigoTributacaoNacional = string.Empty;
            string sCodigoNBS = string.Empty;
            string sClassTrib = string.Empty;
            string sIndicadorOperacao = string.Empty;
            string sCodTribMun = string.Empty;
            decimal[] aAliquotasTributos = null;
            bool bLocacao = false;
            // The place of service is the delivery address's city code when present. A null
            // anywhere in the chain, an empty value or "0" falls back to the branch's city.
            string sMunicipioPrestacao = objNota_Fiscal.Entrega?.Endereco?.Cidade?.Codigo_IBGE.ToString();
            if (string.IsNullOrWhiteSpace(sMunicipioPrestacao) || sMunicipioPrestacao == "0")
            {
                sMunicipioPrestacao = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();
            }
            objNFSe.Servico.CodigoMunicipioPrestacao = sMunicipioPrestacao;
            if (objNota_Fiscal.Itens.Count > 0)
            {
                string sConfiguracao = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio;
                // The service list field must hold at least four '|'-separated parts: national tax
                // code, NBS, class code and operation indicator. Fewer parts, or an empty field,
                // stops the issue with a message naming the expected format.
                if (string.IsNullOrEmpty(sConfiguracao) || sConfiguracao.Split('|').Length < 4)
                {
                    throw new Exception("Serviço '" + objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio + "' sem cadastro para NFSe Nacional. Configure o campo lisv_codigo_tributacao_municipio no formato: cTribNac|cNBS|cClassTrib|cIndOp");
                }
                string[] aPartes = sConfiguracao.Split('|');
                // Dots are removed, so "01.07.01" is sent as "010701"; NBS is handled the same
                // way.
                sCodigoTributacaoNacional = aPartes[0].Replace(".", "");
                sCodigoNBS = aPartes[1].Replace(".", "");
                sClassTrib = aPartes[2];
                sIndicadorOperacao = aPartes[3];
                // Seven or more parts add federal, state and municipal rates, parsed with
                // invariant culture. For example, "a|b|c|d|13.45|0|2.00" yields 13.45, 0 and 2.00,
                // used later for the tax totals.
                if (aPartes.Length >= 7)
                {
                    aAliquotasTributos = new decimal[3]
                    {
                        decimal.Parse(aPartes[4], CultureInfo.InvariantCulture),
                        decimal.Parse(aPartes[5], CultureInfo.InvariantCulture),
                        decimal.Parse(aPartes[6], CultureInfo.InvariantCulture)
                    };
                }
                // Rental is identified by a national code starting with "99" after dot removal.
                bLocacao = sCodigoTributacaoNacional.StartsWith("99");
                // Every item's configuration must agree with the first item on the "99" prefix.
                // Items with no configuration count as non-rental.
                foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
                {
                    if ((item.Produto?.Lista_Servico?.Codigo_Tributacao_Municipio ?? string.Empty).Replace(".", "").StartsWith("99") != bLocacao)
                    {
                        throw new Exception("A nota mistura locação (código 99 da lista de serviços) com prestação de serviço. Emita notas separadas. Item: '" + item.Produto?.Descricao + "'.");
                    }
                }
                objNFSe.Servico.CodigoTributacaoNacional = sCodigoTributacaoNacional;
                objNFSe.Servico.CodigoNBS = sCodigoNBS;
            }
            // Only for a branch in Campinas is the municipal tax code taken from the first
            // product's activity code, and it must resolve to three digits.
            if (objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE == "3509502")
            {
                sCodTribMun = Extrair_CodTribMun(objNota_Fiscal.Itens[0].Produto.Servico_Cod_Atividade);
                if (sCodTribMun == string.Empty)
                {
                    throw new Exception("Produto '" + objNota_Fiscal.Itens[0].Produto.Descricao + "' sem o código da atividade para a NFS-e de Campinas. Informe no cadastro do produto, campo 'Código da Atividade', os 3 dígitos do código complementar municipal (ex: 008). Valor atual: '" + objNota_Fiscal.Itens[0].Produto.Servico_Cod_Atividade + "'.");
                }
                objNFSe.Servico.CodigoTributacaoMunicipal = sCodTribMun;
            }
            else
            {
                objNFSe.Servico.CodigoTributacaoMunicipal = string.Empty;
            }
            objNFSe.Servico.CodigoInterno = string.Empty;
            objNFSe.Servico.CodigoPaisResultado = string.Empty;
            // The service value is the whole invoice total, not a sum of the service items.
            objNFSe.Valores.ValorServicos = objNota_Fiscal.Total_Nota;
            if (bLocacao)
            {
                objNFSe.Valores.TributacaoISSQN = 4;
                objNFSe.Valores.Aliquota = 0m;
                objNFSe.Valores.TipoRetencaoISSQN = 1;
            }
            else
            {
                objNFSe.Valores.TributacaoISSQN = 1;
                // An item ISS rate above zero wins over the branch default.
                if (objItem.ISS_Aliquota > 0m)
                {
                    objNFSe.Valores.Aliquota = objItem.ISS_Aliquota;
                }
                else
                {
                    objNFSe.Valores.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
                }
                // ISS is withheld only when the client is flagged for it and is domestic in the
                // branch's own city, compared by IBGE code.
                bool bMesmoMunicipio = !bExterior && objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE.ToString() == objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();
                if ((objNota_Fiscal.Destinatario.Cliente?.ISSQN_Retido_Fonte == true) & bMesmoMunicipio)
                {
                    objNFSe.Valores.TipoRetencaoISSQN = 2;
                }
                else
                {
                    objNFSe.Valores.TipoRetencaoISSQN = 1;
                }
            }
            // Rental invoices get an empty clsRetencoes, so all federal values are zero and no
            // titles are changed for them.
            clsRetencoes objRetencoes = ((!bLocacao) ? Calcular_Retencoes(objNota_Fiscal, bExterior) : new clsRetencoes());
            // The ISS amount exists only when withheld. For example, a total of 1000.00 at 5%
            // gives 50.00. It is computed before the Simples rate is zeroed on the next line,
            // though the zeroing only happens when ISS is not withheld.
            objRetencoes.ISS = ((objNFSe.Valores.TipoRetencaoISSQN == 2) ? Math.Round(objNota_Fiscal.Total_Nota * objNFSe.Valores.Aliquota / 100m, 2) : 0m);
            if (objNFSe.Prestador.OptanteSimplesNacional == 3 && objNFSe.Valores.TipoRetencaoISSQN != 2)
            {
                objNFSe.Valores.Aliquota = 0m;
            }
            // PIS, COFINS and CSLL are added into the single ValorRetencaoCSLL field. INSS and
            // IRRF have their own fields.
            objNFSe.Valores.ValorRetencaoCP = objRetencoes.INSS;
            objNFSe.Valores.ValorRetencaoIRRF = objRetencoes.IRRF;
            objNFSe.Valores.ValorRetencaoCSLL = objRetencoes.PIS + objRetencoes.COFINS + objRetencoes.CSLL;
            objNFSe.Valores.DescontoIncondicionado = 0m;
            objNFSe.Valores.DescontoCondicionado = 0m;
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
            {
                objNFSe.Valores.InformarTotalTributos = true;
                objNFSe.Valores.PercentualSimplesNacional = objNota_Fiscal.Filial.Aliquota_Simples_Nacional;
                // A branch parameter equal to "1" forces the configured rates to be used even when
                // the branch has a transparency-law rate.
                bool bUsarIBPT = clsParametro.Pegar(myConexao, "NFSE_PTOTTRIBSN_USAR_IBPT_LISTA", objNota_Fiscal.Filial, "0").Valor.Trim() == "1";
                // When the transparency rate is used, it replaces the Simples percentage and the
                // three totals are sent as zero.
                if (objNota_Fiscal.Filial.Aliquota_Lei_Transparencia > 0m && !bUsarIBPT)
                {
                    objNFSe.Valores.PercentualSimplesNacional = objNota_Fiscal.Filial.Aliquota_Lei_Transparencia;
                    objNFSe.Valores.TotalTributosFederais = 0m;
                    objNFSe.Valores.TotalTributosEstaduais = 0m;
                    objNFSe.Valores.TotalTributosMunicipais = 0m;
                }
                else if (aAliquotasTributos != null)
                {
                    objNFSe.Valores.TotalTributosFederais = Calcular_Valor(objNota_Fiscal.Total_Nota, aAliquotasTributos[0]);
                    objNFSe.Valores.TotalTributosEstaduais = Calcular_Valor(objNota_Fiscal.Total_Nota, aAliquotasTributos[1]);
                    objNFSe.Valores.TotalTributosMunicipais = Calcular_Valor(objNota_Fiscal.Total_Nota, aAliquotasTributos[2]);
                }
                else
                {
                    objNFSe.Valores.TotalTributosFederais = 0m;
                    objNFSe.Valores.TotalTributosEstaduais = 0m;
                    objNFSe.Valores.TotalTributosMunicipais = 0m;
                }
            }
            else if (aAliquotasTributos != null)
            {
                // Outside Simples, totals are reported only when the service configuration carries
                // the three rates. Each is rounded by Calcular_Valor, so a total of 1000.00 at
                // 13.45 gives 134.50.
                objNFSe.Valores.InformarTotalTributos = true;
                objNFSe.Valores.TotalTributosFederais = Calcular_Valor(objNota_Fiscal.Total_Nota, aAliquotasTributos[0]);
                objNFSe.Valores.TotalTributosEstaduais = Calcular_Valor(objNota_Fiscal.Total_Nota, aAliquotasTributos[1]);
                objNFSe.Valores.TotalTributosMunicipais = Calcular_Valor(objNota_Fiscal.Total_Nota, aAliquotasTributos[2]);
            }
            else
            {
                objNFSe.Valores.InformarTotalTributos = false;
            }
            bool bRetencaoFederal = objRetencoes.PIS + objRetencoes.COFINS + objRetencoes.CSLL > 0m;
            // This includes the Excesso_Receita regime, unlike the OptanteSimplesNacional test
            // above. For either Simples regime, item PIS and COFINS are ignored.
            bool bSimples = objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita;
            decimal dValorPis = (bSimples ? 0m : objNota_Fiscal.Itens.Sum((clsNota_Fiscal_Propria_Item i) => i.PIS_Valor));
            decimal dValorCofins = (bSimples ? 0m : objNota_Fiscal.Itens.Sum((clsNota_Fiscal_Propria_Item i) => i.COFINS_Valor));
            bool bPisCofinsItens = dValorPis + dValorCofins > 0m;
            // The PIS/COFINS group is sent for a non-Simples Campinas branch, when federal
            // contributions are withheld, or when items carry PIS/COFINS values.
            if ((objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE == "3509502" && !bSimples) || bRetencaoFederal || bPisCofinsItens)
            {
                objNFSe.Valores.TemPisCofins = true;
                if (bPisCofinsItens)
                {
                    // CST and rates come from the first item with PIS or COFINS value. A CST that
                    // is empty, non-numeric or zero becomes 1.
                    clsNota_Fiscal_Propria_Item objItemPisCofins = objNota_Fiscal.Itens.First((clsNota_Fiscal_Propria_Item i) => i.PIS_Valor + i.COFINS_Valor > 0m);
                    if (!int.TryParse(objItemPisCofins.CST_PIS_ID, out var iCST) || iCST <= 0)
                    {
                        iCST = 1;
                    }
                    objNFSe.Valores.CST_PisCofins = iCST;
                    // The base is summed only over items whose PIS value is above zero.
                    objNFSe.Valores.BaseCalculoPisCofins = objNota_Fiscal.Itens.Where((clsNota_Fiscal_Propria_Item i) => i.PIS_Valor > 0m).Sum((clsNota_Fiscal_Propria_Item i) => i.PIS_BC_Valor);
                    objNFSe.Valores.AliquotaPis = objItemPisCofins.PIS_Aliquota;
                    objNFSe.Valores.AliquotaCofins = objItemPisCofins.COFINS_Aliquota;
                    objNFSe.Valores.ValorPis = Math.Round(dValorPis, 2);
                    objNFSe.Valores.ValorCofins = Math.Round(dValorCofins, 2);
                }
                else
                {
                    // Without item values, CST 1 is used when PIS or COFINS is withheld outside
                    // Simples, and 7 otherwise, with zero PIS and COFINS values.
                    if (!bSimples && objRetencoes.PIS + objRetencoes.COFINS > 0m)
                    {
                        objNFSe.Valores.CST_PisCofins = 1;
                    }
                    else
                    {
                        objNFSe.Valores.CST_PisCofins = 7;
                    }
                    objNFSe.Valores.ValorPis = 0m;
                    objNFSe.Valores.ValorCofins = 0m;
                }
                // The withholding type comes from Tipo_Retencao_PisCofins on the same withholding
                // values sent above.
                objNFSe.Valores.TipoRetencaoPisCofins = objRetencoes.Tipo_Retencao_PisCofins();
            }
            else
            {
                objNFSe.Valores.TemPisCofins = false;
            }
            objNFSe.Valores.TemExigibilidadeSuspensa = false;
            objNFSe.Valores.NumeroBeneficioMunicipal = string.Empty;
            // This must run before the description is built: when the update applies, it rewrites
            // the in-memory title values that Monta_Descricao_Duplicatas prints.
            Atualizar_Titulos_Retencao(objNota_Fiscal, objRetencoes);
            // The description format is chosen by the branch's city code.
            objNFSe.Servico.Discriminacao = Montar_Discriminacao(objNota_Fiscal, objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString(), objRetencoes);
            if (bExterior)
            {
                // Foreign recipients get a foreign-trade group with fixed codes. The value in
                // currency equals the invoice total.
                objNFSe.ComercioExterior = new clsComercioExteriorNacional();
                objNFSe.ComercioExterior.ModoPrestacao = "1";
                objNFSe.ComercioExterior.VinculoPrestacao = "0";
                objNFSe.ComercioExterior.TipoMoeda = "790";
                objNFSe.ComercioExterior.ValorServicoMoeda = objNota_Fiscal.Total_Nota;
                objNFSe.ComercioExterior.MecanismoApoioPrestador = "01";
                objNFSe.ComercioExterior.MecanismoApoioTomador = "01";
                objNFSe.ComercioExterior.MovimentacaoTemporariaBens = "1";
                objNFSe.ComercioExterior.EnviarMDIC = "0";
            }
            objNFSe.HabilitarIBSCBS = true;
            if (objNFSe.HabilitarIBSCBS)
            {
                objNFSe.IBSCBS = new clsIBSCBSNacional();
                objNFSe.IBSCBS.FinNFSe = 0;
                objNFSe.IBSCBS.IndFinal = 0;
                // The indicator and class code from the configuration must be numeric, or
                // Convert.ToInt32 throws here.
                objNFSe.IBSCBS.CodigoIndicadorOperacao = Convert.ToInt32(sIndicadorOperacao);
                objNFSe.IBSCBS.TipoOperacao = 0;
                objNFSe.IBSCBS.TipoEnteGov = 0;
                objNFSe.IBSCBS.IndicadorDestinatario = 0;
                objNFSe.IBSCBS.CST_IBSCBS = 0;
                objNFSe.IBSCBS.CodigoClassTrib = Convert.ToInt32(sClassTrib);
                objNFSe.IBSCBS.CodigoCreditoPres = 0;
                objNFSe.IBSCBS.CST_Reg = 0;
                objNFSe.IBSCBS.CodigoClassTribReg = 0;
                objNFSe.IBSCBS.PercentualDifUF = 0m;
                objNFSe.IBSCBS.PercentualDifMun = 0m;
                objNFSe.IBSCBS.PercentualDifCBS = 0m;
            }
            // A candidate Id is generated and then replaced by whatever Gravar_IdDPS returns. Once
            // the invoice has an authorization protocol, the stored Id is kept, so a resend reuses
            // it.
            objNFSe.IdDPS = objNFSe.GerarIdDPS();
            objNFSe.IdDPS = Gravar_IdDPS(objNota_Fiscal, objNFSe.IdDPS);
            // XML generation comes last, after every field and the stored Id are set.
            objNFSe.Gerar_Xml_EnviarDPS();
        }

        /// <summary>
        /// Calcula as retenções federais (PIS/COFINS, IRRF, CSLL, INSS) sobre o valor dos
        /// serviços, conforme o regime da filial e a configuração do cliente.
        /// </summary>
        private clsRetencoes Calcular_Retencoes(clsNota_Fiscal_Propria objNota_Fiscal, bool bTomador_Exterior)
        {
            // Returns amounts only. Each one is zero unless the client is flagged for that tax and
            // the amount passes the dispensation threshold.
            var objRetencoes = new clsRetencoes();
            var objCliente = objNota_Fiscal.Destinatario.Cliente;
            // No client record, a foreign recipient or a blank CNPJ returns all zeros.
            if (objCliente == null || bTomador_Exterior || string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.CNPJ))
            {
                // Tomador sem cadastro, do exterior ou pessoa física (sem CNPJ): sem retenções.
                return objRetencoes;
            }
            decimal dTotal_Servicos = objNota_Fiscal.Total_Nota;
            // INSS is checked before the Simples exit, so Simples branches can still have INSS
            // withheld.
            if (objCliente.INSS_Retido_Fonte)
            {
                objRetencoes.INSS = Valor_Retido(dTotal_Servicos, ALIQUOTA_RETENCAO_INSS);
            }
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                // Simples Nacional: sem retenção de PIS/COFINS/CSLL/IRRF.
                return objRetencoes;
            }
            if (objCliente.IRRF_Retido_Fonte)
            {
                objRetencoes.IRRF = Valor_Retido(dTotal_Servicos, ALIQUOTA_RETENCAO_IRRF);
            }
            // PIS and COFINS depend on the issue date as well as the client flag; CSLL depends
            // only on the flag.
            bool bRetemPisCofins = objNota_Fiscal.Data_Emissao < INICIO_SEM_RETENCAO_PIS_COFINS;
            decimal dPis = ((objCliente.PIS_Retido_Fonte && bRetemPisCofins) ? Calcular_Valor(dTotal_Servicos, ALIQUOTA_RETENCAO_PIS) : 0m);
            decimal dCofins = ((objCliente.COFINS_Retido_Fonte && bRetemPisCofins) ? Calcular_Valor(dTotal_Servicos, ALIQUOTA_RETENCAO_COFINS) : 0m);
            decimal dCsll = (objCliente.CSLL_Retido_Fonte ? Calcular_Valor(dTotal_Servicos, ALIQUOTA_RETENCAO_CSLL) : 0m);
            decimal dTotal_Contribuicoes = dPis + dCofins + dCsll;
            // The three contributions are dispensed together on their sum. A total of 1000.00
            // gives 6.50 + 30.00 + 10.00 = 46.50, so all three are kept. A total of 200.00 gives
            // 1.30 + 6.00 + 2.00 = 9.30, so all three drop to zero.
            if (dTotal_Contribuicoes > VALOR_DISPENSA_RETENCAO)
            {
                objRetencoes.PIS = dPis;
                objRetencoes.COFINS = dCofins;
                objRetencoes.CSLL = dCsll;
            }
            return objRetencoes;
        }

        /// <summary>
        /// Rounds to cents with midpoints away from zero: 1.50% of 333.00 is 4.995, which becomes
        /// 5.00.
        /// </summary>
        private decimal Calcular_Valor(decimal dBase, decimal dAliquota)
        {
            return Math.Round(dBase * dAliquota / 100m, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Used for INSS and IRRF, each tested on its own. IRRF on 500.00 is 7.50, which is not
        /// above 10.00, so 0 is returned.
        /// </summary>
        private decimal Valor_Retido(decimal dBase, decimal dAliquota)
        {
            decimal dValor = Calcular_Valor(dBase, dAliquota);
            return (!(dValor > VALOR_DISPENSA_RETENCAO)) ? 0m : dValor;
        }

        /// <summary>
        /// Reprorata o valor das duplicatas a receber para descontar as retenções,
        /// e grava as retenções na nota, na mesma transação (só executa se as retenções
        /// ainda não foram aplicadas à nota).
        /// </summary>
        private void Atualizar_Titulos_Retencao(clsNota_Fiscal_Propria objNota_Fiscal, clsRetencoes objRetencoes)
        {
            // Nothing happens when there is no withholding or the invoice total is not positive.
            if (objRetencoes.Total <= 0m || objNota_Fiscal.Total_Nota <= 0m)
            {
                return;
            }
            try
            {
                CultureInfo culturaInfo = CultureInfo.InvariantCulture;
                // Single quotes are doubled so the keys stay well-formed inside the T-SQL literals
                // built below.
                string sPkey_Nota = objNota_Fiscal.Pkey.Replace("'", "''");
                List<clsTitulo_Receber> titulos_Receber = objNota_Fiscal.Titulos_Receber;
                decimal dTotal_Titulos = titulos_Receber.Sum((clsTitulo_Receber t) => t.Valor_Emissao);
                // Part of the invoice total not covered by titles absorbs withholdings first. With
                // a total of 1000.00, titles of 900.00 and withholdings of 61.50, the gap is
                // 100.00, so the discount is zero.
                decimal dDiferenca = Math.Max(0m, objNota_Fiscal.Total_Nota - dTotal_Titulos);
                decimal dDesconto = Math.Max(0m, objRetencoes.Total - dDiferenca);
                // Titles of 500.00 + 500.00 with withholdings of 61.50 give a net of 938.50 and a
                // factor of 0.9385. With no titles the factor is 1.
                decimal dTotal_Liquido = Math.Round(dTotal_Titulos - dDesconto, 2, MidpointRounding.AwayFromZero);
                decimal dFator = ((dTotal_Titulos > 0m) ? (dTotal_Liquido / dTotal_Titulos) : 1m);
                List<decimal> lVals = new List<decimal>();
                dTotal_Titulos = default(decimal);
                for (int i = 0; i < titulos_Receber.Count; i++)
                {
                    // All titles but the last are scaled and rounded. The last gets net minus the
                    // running sum, so the new values add up exactly to the net: 469.25 and 938.50
                    // - 469.25 = 469.25.
                    decimal dValor = ((i == titulos_Receber.Count - 1) ? (dTotal_Liquido - dTotal_Titulos) : Math.Round(titulos_Receber[i].Valor_Emissao * dFator, 2, MidpointRounding.AwayFromZero));
                    lVals.Add(dValor);
                    dTotal_Titulos += dValor;
                }
                StringBuilder stringBuilder = new StringBuilder();
                // With XACT_ABORT on, a runtime error in any UPDATE rolls back the whole
                // transaction, so titles and invoice are never left half-updated.
                stringBuilder.AppendLine("SET XACT_ABORT ON;");
                stringBuilder.AppendLine("DECLARE @aplicar BIT = 0;");
                // The batch applies only while fiou_nsu_date is null. The final UPDATE sets it, so
                // a second issue attempt leaves titles and withholdings as they are.
                stringBuilder.AppendLine("IF EXISTS (SELECT 1 FROM Fiscal_Document_Out WHERE fiou_pkey = '" + sPkey_Nota + "' AND fiou_nsu_date IS NULL) SET @aplicar = 1;");
                stringBuilder.AppendLine("IF @aplicar = 1");
                stringBuilder.AppendLine("BEGIN");
                stringBuilder.AppendLine("    BEGIN TRANSACTION;");
                for (int i = 0; i < titulos_Receber.Count; i++)
                {
                    string sPkey_Titulo = titulos_Receber[i].Pkey.Replace("'", "''");
                    string sValor = lVals[i].ToString("0.00", culturaInfo);
                    stringBuilder.AppendLine("    UPDATE Account_ToReceive SET tore_valu = " + sValor + ", tore_valu_liqu = " + sValor + " WHERE tore_pkey = '" + sPkey_Titulo + "';");
                    // The matching movement row is updated with the same value, restricted to the
                    // movement code '010001'.
                    stringBuilder.AppendLine("    UPDATE Account_ToReceive_Moviment SET remo_valu = " + sValor + " WHERE remo_tore_fkey = '" + sPkey_Titulo + "' AND remo_mofi_fkey = '010001';");
                }
                stringBuilder.AppendLine("    UPDATE Fiscal_Document_Out SET");
                stringBuilder.AppendLine("           fiou_pis_valor_retido_fonte = " + objRetencoes.PIS.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_cofins_valor_retido_fonte = " + objRetencoes.COFINS.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_csll_valor_retido_fonte = " + objRetencoes.CSLL.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_irrf_valor_retido_fonte_bc = " + objNota_Fiscal.Total_Nota.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_irrf_valor_retido_fonte = " + objRetencoes.IRRF.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_prev_valor_retido_fonte_bc = " + objNota_Fiscal.Total_Nota.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_prev_valor_retido_fonte = " + objRetencoes.INSS.ToString("0.00", culturaInfo) + ",");
                stringBuilder.AppendLine("           fiou_iss_valor_retido_fonte = " + objRetencoes.ISS.ToString("0.00", culturaInfo) + ",");
                // Setting this date is what marks the withholdings as applied for the guard above.
                stringBuilder.AppendLine("           fiou_nsu_date = GETDATE()");
                stringBuilder.AppendLine("     WHERE fiou_pkey = '" + sPkey_Nota + "';");
                stringBuilder.AppendLine("    COMMIT TRANSACTION;");
                stringBuilder.AppendLine("END");
                stringBuilder.AppendLine("SELECT @aplicar AS aplicado;");
                DataSet dataSet = myConexao.Carregar_DataSet(stringBuilder.ToString());
                // Titles in memory are updated only when the batch reports it applied, keeping
                // them in line with the database.
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 && Convert.ToBoolean(dataSet.Tables[0].Rows[0]["aplicado"]))
                {
                    for (int i = 0; i < titulos_Receber.Count; i++)
                    {
                        titulos_Receber[i].Valor_Emissao = lVals[i];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including SQL errors, is passed through Erros.Traduzir_Erro before
                // being rethrown.
                throw Erros.Traduzir_Erro(ex);
            }
        }

        private string Montar_Discriminacao(clsNota_Fiscal_Propria objNota_Fiscal, string sCodigoIBGE, clsRetencoes objRetencoes)
        {
            // Campinas and Valinhos share one format, Chapecó has its own, and any other city code
            // gets the plain item list.
            switch (sCodigoIBGE)
            {
                default:
                    return Montar_Discriminacao_Itens(objNota_Fiscal);
                case "3509502":
                case "3556206":
                    return Montar_Discriminacao_Campinas(objNota_Fiscal, objRetencoes);
                case "4204202":
                    return Montar_Discriminacao_Chapeco(objNota_Fiscal);
            }
        }

        /// <summary>
        /// Discriminacao dos servicos em uma unica linha: itens de servico separados por ' | ' e
        /// demais informacoes (pedido do cliente, descricao complementar, observacoes, duplicatas
        /// e retencoes) separadas por '; ', limitado a 2000 caracteres.
        /// </summary>
        private string Montar_Discriminacao_Campinas(clsNota_Fiscal_Propria objNota_Fiscal, clsRetencoes objRetencoes)
        {
            // With the single-item series flag and a filled free-text description, that text alone
            // is used, with whitespace collapsed and withholdings appended after "; ".
            if (objNota_Fiscal.Serie_Fiscal.NFSe_Item_Unico && !string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos))
            {
                string sTexto = Regex.Replace(objNota_Fiscal.NFSE_Discriminacao_Servicos, "\\s+", " ").Trim();
                string sRetencoes = ((objRetencoes == null) ? string.Empty : objRetencoes.Texto_Descricao());
                if (sRetencoes != string.Empty)
                {
                    sTexto = sTexto + "; " + sRetencoes;
                }
                // The 2000-character limit is applied by plain truncation here.
                return (sTexto.Length > 2000) ? sTexto.Substring(0, 2000) : sTexto;
            }
            // Only items whose product is marked as a service are listed, unless none are, in
            // which case all items are used.
            List<clsNota_Fiscal_Propria_Item> lItens = objNota_Fiscal.Itens.Where((clsNota_Fiscal_Propria_Item item) => item.Produto.Eh_Servico).ToList();
            if (lItens.Count == 0)
            {
                // Sem item marcado como servico: usa todos os itens.
                lItens = objNota_Fiscal.Itens.ToList();
            }
            List<string> lDescricoes_Itens = new List<string>();
            foreach (clsNota_Fiscal_Propria_Item objItem in lItens)
            {
                string sItem = (objItem.Descricao ?? string.Empty).Trim();
                string sDescricao_Tecnica = (objItem.Descricao_Tecnica ?? string.Empty).Trim();
                if (sDescricao_Tecnica != string.Empty)
                {
                    sItem = sItem + " " + sDescricao_Tecnica;
                }
                // Each item is written like "SERVICE TECH DESC QTD: 2,00 R$150,00" using
                // current-culture "n2" formatting. The value is unit price times quantity, then
                // accents and extra spaces are removed.
                sItem = sItem + " QTD: " + objItem.Quantidade.ToString("n2") + " R$" + (objItem.Valor_Unitario * objItem.Quantidade).ToString("n2");
                lDescricoes_Itens.Add(Normalizar_Descricao(sItem));
            }
            List<string> lDetalhes = new List<string>();
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                lDetalhes.Add("PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente.Trim());
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos))
            {
                lDetalhes.Add(Normalizar_Descricao(objNota_Fiscal.NFSE_Discriminacao_Servicos));
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                lDetalhes.Add(Normalizar_Descricao(objNota_Fiscal.Observacoes));
            }
            string sDuplicatas = Monta_Descricao_Duplicatas(objNota_Fiscal);
            if (!string.IsNullOrWhiteSpace(sDuplicatas))
            {
                lDetalhes.Add(Normalizar_Descricao(sDuplicatas));
            }
            string sRetencoes_Texto = ((objRetencoes == null) ? string.Empty : objRetencoes.Texto_Descricao());
            if (sRetencoes_Texto != string.Empty)
            {
                lDetalhes.Add(sRetencoes_Texto);
            }
            string sItens = string.Join(" | ", lDescricoes_Itens);
            string sDetalhes = string.Join("; ", lDetalhes);
            // The "; " separator is used only when both the item part and the detail part are
            // non-empty.
            string sSeparador = ((sItens != string.Empty && sDetalhes != string.Empty) ? "; " : string.Empty);
            // Items are shortened so the total is exactly 2000. With 1500 detail characters, a
            // 2-character separator and 700 item characters, items are cut to 495 plus "...",
            // giving 498 + 2 + 1500.
            if (sItens.Length + sSeparador.Length + sDetalhes.Length > 2000)
            {
                // Limite de 2000 caracteres: corta os itens, preservando o detalhamento.
                int iTamanho_Itens = 2000 - sSeparador.Length - sDetalhes.Length - 3;
                if (iTamanho_Itens > 0)
                {
                    sItens = sItens.Substring(0, Math.Min(sItens.Length, iTamanho_Itens)) + "...";
                }
                else
                {
                    // Detalhamento sozinho já estoura o limite: corta do fim.
                    return (sItens + sSeparador + sDetalhes).Substring(0, 2000);
                }
            }
            return sItens + sSeparador + sDetalhes;
        }

        /// <summary>
        /// One line per item, using the technical description when the item description is blank,
        /// followed by the observations without accents.
        /// </summary>
        private string Montar_Discriminacao_Itens(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
            {
                if (item.Descricao.Trim() == string.Empty)
                {
                    stringBuilder.AppendLine(Texto.Remover_Acentos(item.Descricao_Tecnica));
                }
                else
                {
                    stringBuilder.AppendLine(Texto.Remover_Acentos(item.Descricao));
                }
            }
            if (!string.IsNullOrEmpty(objNota_Fiscal.Observacoes))
            {
                stringBuilder.AppendLine(Texto.Remover_Acentos(objNota_Fiscal.Observacoes));
            }
            // The trailing line break is removed by Trim.
            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Formato para Chapecó: pedido do cliente, serviço e observações na primeira linha,
        /// duplicatas na seguinte.
        /// </summary>
        private string Montar_Discriminacao_Chapeco(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // Produces "PED.CLIENTE: X - Prestação de Serviço - notes;", then the duplicates on a
            // new line, with the whole text cut at 2000 characters.
            string sTexto = string.Empty;
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                sTexto = sTexto + "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente.Trim() + " - ";
            }
            sTexto += "Prestação de Serviço";
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                sTexto = sTexto + " - " + Normalizar_Descricao(objNota_Fiscal.Observacoes);
            }
            sTexto += ";";
            string sDuplicatas = Monta_Descricao_Duplicatas(objNota_Fiscal);
            if (!string.IsNullOrWhiteSpace(sDuplicatas))
            {
                sTexto = sTexto + "\n" + sDuplicatas.Trim();
            }
            if (sTexto.Length > 2000)
            {
                sTexto = sTexto.Substring(0, 2000);
            }
            return sTexto;
        }

        /// <summary>
        /// Remove acentos, troca quebras de linha e tabulações por espaço e reduz espaços repetidos.
        /// </summary>
        private string Normalizar_Descricao(string sTexto)
        {
            // Accents are removed and line breaks and tabs turned into spaces. The loop then folds
            // repeated spaces until none remain, so "a   b" becomes "a b".
            string sResultado = Texto.Remover_Acentos(sTexto ?? string.Empty).Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
            while (sResultado.Contains("  "))
            {
                sResultado = sResultado.Replace("  ", " ");
            }
            return sResultado.Trim();
        }

        /// <summary>
        /// Vencimento e valor das duplicatas da nota, exceto as geradas por renegociação.
        /// </summary>
        private string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // Titles created by renegotiation are left out of the description.
            HashSet<string> hashSet = Pegar_Titulos_Gerados_Renegociacao(objNota_Fiscal);
            string sTexto = string.Empty;
            foreach (clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
            {
                if (!hashSet.Contains(item.Pkey.Trim()))
                {
                    // Each title adds " Venc.: dd/MM/yyyy Valor.: R$ 1.234,56| ", with the value
                    // formatted by the current culture.
                    sTexto += " Venc.: " + item.Vencimento_Atual.ToString("dd/MM/yyyy");
                    sTexto = sTexto + " Valor.: R$ " + item.Valor_Emissao.ToString("n2");
                    sTexto += "| ";
                }
            }
            return sTexto;
        }

        /// <summary>
        /// Identificadores (tore_pkey) dos títulos desta nota gerados por renegociação.
        /// </summary>
        private HashSet<string> Pegar_Titulos_Gerados_Renegociacao(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            HashSet<string> hashSet = new HashSet<string>();
            // An invoice without titles returns an empty set without running the query.
            if (objNota_Fiscal.Titulos_Receber.Count == 0)
            {
                return hashSet;
            }
            string sPkey = objNota_Fiscal.Pkey.Replace("'", "''");
            // Finds titles of this invoice that appear as the new title of a renegotiation. Keys
            // are trimmed so they match the trimmed Pkey test in the caller.
            string sSql = "\r\n            SELECT DISTINCT r.rere_new__tore_fkey\r\n              FROM Account_ToReceive_Renegotiation r\r\n              JOIN Account_ToReceive t ON t.tore_pkey = r.rere_new__tore_fkey\r\n             WHERE t.tore_fiou_fkey = '" + sPkey + "'";
            foreach (DataRow row in myConexao.Carregar_DataSet(sSql).Tables[0].Rows)
            {
                hashSet.Add(row["rere_new__tore_fkey"].ToString().Trim());
            }
            return hashSet;
        }

        /// <summary>
        /// Extrai o código complementar municipal (Campinas) do código da atividade do produto:
        /// com 3 ou 5 dígitos, usa os últimos 3; demais formatos retornam vazio.
        /// </summary>
        private string Extrair_CodTribMun(string sCodigoAtividade)
        {
            // Only digits are kept. "01.008" gives "01008", whose last three digits "008" are
            // returned; "8" or "1234" give empty, which makes Monta_Envio throw for Campinas.
            string sDigitos = new string((sCodigoAtividade ?? string.Empty).Where(char.IsDigit).ToArray());
            if (sDigitos.Length == 3 || sDigitos.Length == 5)
            {
                return sDigitos.Substring(sDigitos.Length - 3);
            }
            return string.Empty;
        }

        private string Serie_DPS(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The series is taken through Texto.Pegar_Numeros. A result that does not parse, or is
            // zero or negative, becomes "1".
            string sSerie = Texto.Pegar_Numeros(objNota_Fiscal.Serie_Fiscal.Serie ?? string.Empty);
            int result = 0;
            int.TryParse(sSerie, out result);
            if (result <= 0)
            {
                return "1";
            }
            return result.ToString();
        }

        /// <summary>
        /// Extrai o NIF do documento do exterior (ex: 'NIF: 12345' -> '12345'), removendo o
        /// prefixo do tipo de documento e limitando a 40 caracteres.
        /// </summary>
        private string Extrair_NIF(string sDocumento)
        {
            // A missing document gives an empty NIF, which is still sent without error.
            if (string.IsNullOrWhiteSpace(sDocumento))
            {
                return string.Empty;
            }
            string sNIF = sDocumento.Trim();
            // Text after the first colon is used: "NIF: 12345" becomes "12345".
            if (sNIF.IndexOf(':') >= 0)
            {
                sNIF = sNIF.Substring(sNIF.IndexOf(':') + 1);
            }
            else if (Regex.IsMatch(sNIF, "^[A-Za-z]{2,10}\\s+\\S"))
            {
                // Without a colon, a leading word of 2 to 10 letters followed by a space is
                // dropped: "TIN 987" becomes "987".
                sNIF = sNIF.Substring(sNIF.IndexOf(' ') + 1);
            }
            sNIF = sNIF.Trim();
            // A result with no letter or digit, such as "---", becomes empty.
            if (!Regex.IsMatch(sNIF, "[A-Za-z0-9]"))
            {
                return string.Empty;
            }
            if (sNIF.Length > 40)
            {
                sNIF = sNIF.Substring(0, 40);
            }
            return sNIF;
        }

        private int BuscarCodigoIndicador(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            return 10101;
        }

        private int BuscarClassificacaoTributaria(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            return 123456;
        }

        /// <summary>
        /// Monta a consulta de NFS-e pelo Id da DPS (não exige a chave de acesso da NFS-e).
        /// </summary>
        public void Monta_ConsultarNFSePorDPS(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The lookup needs only CNPJ, DPS number, city and series, which rebuild the same DPS
            // Id as at issue, so it works before an access key exists.
            clsNFSeNacional objNFSe = new clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS),
                CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString(),
                Serie = Serie_DPS(objNota_Fiscal)
            };
            objNFSe.IdDPS = objNFSe.GerarIdDPS();
            objNFSe.Gerar_Xml_ConsultarNFSePorDPS();
        }

        /// <summary>
        /// Monta a consulta de NFS-e por chave de acesso (50 dígitos, gravada em
        /// Fiscal_Document_Out.fiou_nfe_protocolo).
        /// </summary>
        public void Monta_ConsultarNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The access key must be stored, or Chave_Acesso_NFSe throws with the hint to use the
            // DPS lookup.
            clsNFSeNacional objNFSe = new clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS),
                CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString(),
                IdNFSe = "NFS" + Chave_Acesso_NFSe(objNota_Fiscal, "Para nota sem chave, use a consulta pelo DPS.")
            };
            objNFSe.Gerar_Xml_ConsultarNFSe();
        }

        /// <summary>
        /// Monta a consulta do PDF (DANFSE) da NFS-e. O Id é o protocolo de autorização precedido
        /// de "NFS"; sem protocolo gravado, é montado com município, CNPJ e número da DPS.
        /// </summary>
        public void Monta_ConsultarPdfNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsNFSeNacional objNFSe = new clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS),
                CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString()
            };
            // A stored protocol is used as is, with "NFS" added when missing. Unlike
            // Chave_Acesso_NFSe, it is not checked for 50 digits.
            if (!string.IsNullOrEmpty(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
            {
                string sIdNFSe = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao;
                if (!sIdNFSe.StartsWith("NFS"))
                {
                    sIdNFSe = "NFS" + sIdNFSe;
                }
                objNFSe.IdNFSe = sIdNFSe;
            }
            else
            {
                // Without a protocol, the Id is "NFS" + city code + CNPJ + DPS number left-padded
                // with zeros to 15 digits, so DPS 123 becomes "000000000000123".
                string sMunicipio = objNFSe.CodigoMunicipio;
                string sCnpj = objNFSe.Cnpj;
                string sNumero = objNFSe.NumeroDPS.ToString().PadLeft(15, '0');
                objNFSe.IdNFSe = "NFS" + sMunicipio + sCnpj + sNumero;
            }
            objNFSe.Gerar_Xml_ConsultarPdfNFSe();
        }

        /// <summary>
        /// Monta o cancelamento de NFS-e, com a chave de acesso (50 dígitos) da NFS-e
        /// a cancelar e o código/descrição do motivo do cancelamento.
        /// </summary>
        public void Monta_CancelamentoNFSe(clsNota_Fiscal_Propria objNota_Fiscal, int iCodigo_Motivo, string sJustificativa)
        {
            // Only motive codes 1, 2 and 9 are accepted.
            if (iCodigo_Motivo != 1 && iCodigo_Motivo != 2 && iCodigo_Motivo != 9)
            {
                throw new Exception(string.Format("Motivo de cancelamento inválido ({0}). Use 1 - Erro na Emissão, 2 - Serviço não Prestado ou 9 - Outros.", iCodigo_Motivo));
            }
            // Length rules apply after normalization, so a text padded with spaces to 15
            // characters still fails.
            string sMotivo = Normalizar_Justificativa_Cancelamento(sJustificativa);
            if (sMotivo.Length < 15)
            {
                throw new Exception("A justificativa do cancelamento precisa ter pelo menos 15 caracteres.");
            }
            // Text longer than 255 characters is cut to 255 and trailing spaces are removed.
            if (sMotivo.Length > 255)
            {
                sMotivo = sMotivo.Substring(0, 255).TrimEnd();
            }
            // The key is checked before the request object is built, so an unauthorized invoice
            // never reaches XML generation.
            string sChave = Chave_Acesso_NFSe(objNota_Fiscal, "Só nota autorizada pode ser cancelada.");
            clsNFSeNacional objNFSe = new clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS),
                CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString(),
                Ambiente = 1,
                VersaoAplicativo = "20220719",
                ChaveNFSe = sChave,
                CodigoMotivoCancelamento = iCodigo_Motivo,
                DescricaoMotivoCancelamento = sMotivo
            };
            objNFSe.Gerar_Xml_CancelarNFSe();
        }

        /// <summary>
        /// Chave de acesso (50 dígitos) da NFS-e gravada no protocolo de autorização.
        /// </summary>
        private static string Chave_Acesso_NFSe(clsNota_Fiscal_Propria objNota_Fiscal, string sOrientacao)
        {
            // Non-digits are dropped, so "NFS" followed by 50 digits is accepted. Any other digit
            // count throws, naming the stored value and the caller's hint.
            string sProtocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao ?? string.Empty;
            string sChave = new string(sProtocolo.Where(char.IsDigit).ToArray());
            if (sChave.Length != 50)
            {
                throw new Exception("A NFS-e não tem a chave de acesso gravada (fiou_nfe_protocolo = '" + sProtocolo + "'). " + sOrientacao);
            }
            return sChave;
        }

        /// <summary>
        /// Troca aspas e travessões tipográficos pelos equivalentes simples, e espaços,
        /// caracteres de controle e caracteres acima de 255 por espaço, sem espaços repetidos.
        /// </summary>
        private static string Normalizar_Justificativa_Cancelamento(string sTexto)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string sOriginal = sTexto ?? string.Empty;
            for (int i = 0; i < sOriginal.Length; i++)
            {
                char cOriginal = sOriginal[i];
                char cNovo;
                if (cOriginal == '\u2018' || cOriginal == '\u2019')
                {
                    cNovo = '\'';
                }
                else if (cOriginal == '\u201c' || cOriginal == '\u201d')
                {
                    cNovo = '"';
                }
                else if (cOriginal == '\u2013' || cOriginal == '\u2014')
                {
                    cNovo = '-';
                }
                else if (char.IsWhiteSpace(cOriginal) || cOriginal < ' ' || cOriginal > 'ÿ')
                {
                    // Any whitespace, control character or character above U+00FF is treated as a
                    // space, then folded by the test below.
                    cNovo = ' ';
                }
                else
                {
                    cNovo = cOriginal;
                }
                if (cNovo != ' ' || (stringBuilder.Length != 0 && stringBuilder[stringBuilder.Length - 1] != ' '))
                {
                    stringBuilder.Append(cNovo);
                }
            }
            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Grava o Id da DPS na nota enquanto ela não tem NFS-e autorizada e retorna o Id gravado.
        /// </summary>
        public string Gravar_IdDPS(clsNota_Fiscal_Propria objNota_Fiscal, string sIdDPS)
        {
            // The candidate must be exactly 45 characters.
            if (string.IsNullOrWhiteSpace(sIdDPS))
            {
                throw new Exception("Id da DPS candidato não informado.");
            }
            if (sIdDPS.Length != 45)
            {
                throw new Exception(string.Format("Id da DPS com tamanho inválido ({0}); esperado 45.", sIdDPS.Length));
            }
            string sPkey = objNota_Fiscal.Pkey.Replace("'", "''");
            string sId = sIdDPS.Replace("'", "''");
            // The Id is updated only when it differs and the invoice has no authorization
            // protocol. The stored value is then read back, so after authorization the earlier Id
            // is returned instead of the candidate.
            string sSql = "\r\n                UPDATE fiscal_document_out_ex\r\n                   SET fiex_nfse_IdDPS = '" + sId + "'\r\n                 WHERE fiex_fiou_fkey = '" + sPkey + "'\r\n                   AND ISNULL(LTRIM(RTRIM(fiex_nfse_IdDPS)), '') <> '" + sId + "'\r\n                   AND EXISTS (SELECT 1\r\n                                 FROM Fiscal_Document_Out\r\n                                WHERE fiou_pkey = '" + sPkey + "'\r\n                                  AND ISNULL(LTRIM(RTRIM(fiou_nfe_protocolo)), '') = '');\r\n\r\n            SELECT fiex_nfse_IdDPS FROM fiscal_document_out_ex WHERE fiex_fiou_fkey = '" + sPkey + "';";
            DataSet dataSet = myConexao.Carregar_DataSet(sSql);
            // A missing extension row or a null Id throws. Nothing is created here; the
            // fiscal_document_out_ex row must already exist.
            if (dataSet.Tables[0].Rows.Count == 0 || dataSet.Tables[0].Rows[0]["fiex_nfse_IdDPS"] == DBNull.Value)
            {
                throw new Exception("Não foi possível localizar/gravar o Id da DPS para a nota (Pkey=" + objNota_Fiscal.Pkey + ").");
            }
            return dataSet.Tables[0].Rows[0]["fiex_nfse_IdDPS"].ToString().Trim();
        }

        /// <summary>
        /// Reads the base folder from the NFE_UNINFE_PATH branch parameter and makes sure it ends
        /// with a backslash. "C:\base" gives "C:\base\nfse\Envio\"; an empty parameter gives
        /// "\nfse\Envio\".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string sPath = string.Empty;
            clsParametro objParametro = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "");
            sPath = objParametro.Valor;
            if (Texto.Pegar_Direita(sPath, 1) != "\\")
            {
                sPath = string.Format("{0}\\", sPath);
            }
            return string.Format("{0}nfse\\{1}\\", sPath, Ultima_Pasta);
        }
    }
}
