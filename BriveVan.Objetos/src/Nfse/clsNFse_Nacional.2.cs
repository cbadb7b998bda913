using System;
using System.Text;
using System.IO;
using PortalBriveVan.Objetos.Sessao;
using System.Xml.Serialization;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security;
using System.Net.Http;
using System.Text.RegularExpressions;
using CALTARIX.NFSe.Schemas.Std.Nacional;

namespace BriveVan.Objetos.Nfse
{
    public class clsNFse_Nacional : ClasseBase
    {
        public clsNFse_Nacional(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsNFse_Nacional(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades

        private bool Carregado
        {
            get { return myCarregado; }
        }
        #endregion

        #region Rotinas



        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        #endregion


        #region Nfse Nacional

        public void Monta_Envio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional objNFSe = new CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"));

            objNFSe.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.InscricaoMunicipal = objNota_Fiscal.Filial.IM; 
            objNFSe.Ambiente = 1; 
            objNFSe.VersaoAplicativo = "20220719"; 
            objNFSe.Serie = "1"; 
            // The RPS number must parse as an Int32. The query, PDF and cancellation builders
            // convert the same number to rebuild the identifiers, so all of them must see the same
            // value.
            objNFSe.NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNFSe.DataCompetencia = objNota_Fiscal.Data_Emissao;
            objNFSe.TipoEmissao = 1; 
            objNFSe.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();

            objNFSe.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.Prestador.InscricaoMunicipal = string.Empty; 
            objNFSe.Prestador.Telefone = string.Empty; 
            objNFSe.Prestador.Email = string.Empty; 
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

            // A customer whose state abbreviation is "EX" is treated as foreign. That switches on
            // the NIF block, blanks the municipal registration and adds the foreign-trade group
            // further down.
            Boolean bEstrangeiro = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.Trim().ToUpper() == "EX");

            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objNFSe.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objNFSe.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            objNFSe.Tomador.RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota_Fiscal.Destinatario.Razao_Social);
            // The customer's municipal registration is sent only for a domestic customer whose
            // city name matches the branch's city, compared case-insensitively. Otherwise it is
            // sent empty.
            if (!bEstrangeiro && (objNota_Fiscal.Destinatario.Endereco.Cidade.Nome.ToUpper() == objNota_Fiscal.Filial.Endereco.Cidade.Nome.ToUpper()))
                objNFSe.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente?.IM ?? string.Empty;
            else
                objNFSe.Tomador.InscricaoMunicipal = string.Empty; 
            objNFSe.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objNFSe.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.Endereco.Complemento)) objNFSe.Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            objNFSe.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objNFSe.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE.ToString();
            objNFSe.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objNFSe.Tomador.Email = objNota_Fiscal.Destinatario.Email_NFe;

            // Tomador estrangeiro: usar NIF + CodigoNaoNIF + CodigoPaisISO em vez de CNPJ/CPF
            if (bEstrangeiro)
            {
                objNFSe.Tomador.NIF = Extrair_NIF(objNota_Fiscal.Destinatario.Cliente?.Documento_Exterior);
                objNFSe.Tomador.CodigoNaoNIF = "0"; // 0 = Possui NIF; 1 = Exterior; 2 = Atividade econômica não exercida no exterior
                objNFSe.Tomador.CodigoPaisISO = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.ISO_3166_Alpha_2.Trim().ToUpper();
                objNFSe.Tomador.CidadeExterior = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                // For foreign customers, the postal code is kept in the Bairro field of the
                // address. The check below reports it in those terms.
                objNFSe.Tomador.CodigoPostalExterior = objNota_Fiscal.Destinatario.Endereco.Bairro;
                objNFSe.Tomador.EstadoProvinciaRegiao = objNota_Fiscal.Destinatario.Cliente?.Endereco_Comercial?.UF_Mascara_EX ?? string.Empty;
                // Campos obrigatórios na resolução 183 para tomador do exterior:
                if (string.IsNullOrWhiteSpace(objNFSe.Tomador.CodigoPaisISO))
                    throw new Exception("País '" + objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome + "' sem o código ISO de 2 letras cadastrado (coluna coun_ISO_3166_Alpha_2). Preencha para emitir NFS-e com tomador do exterior.");
                if (string.IsNullOrWhiteSpace(objNFSe.Tomador.EstadoProvinciaRegiao))
                    throw new Exception("Cliente '" + objNota_Fiscal.Destinatario.Razao_Social + "' sem o estado/província do exterior no cadastro (campo ao lado da UF). Preencha para emitir NFS-e com tomador do exterior.");
                if (string.IsNullOrWhiteSpace(objNFSe.Tomador.CodigoPostalExterior))
                    throw new Exception("Cliente '" + objNota_Fiscal.Destinatario.Razao_Social + "' sem o código postal do exterior (gravado no bairro). Preencha para emitir NFS-e com tomador do exterior.");
            }

            //Pega o primeiro item da nota, para recuperar o item de serviço
            clsNota_Fiscal_Propria_Item objItem = objNota_Fiscal.Itens[0];

            string sCodigoTributacaoNacional = string.Empty;
            string sCodigoNBS = string.Empty;
            string sCst_Pis = string.Empty;
            string sIndOp = string.Empty;

            //Busca o cidade da entrega, se não houver entrega, usa a cidade da filial
            string sCidadeEntrega = objNota_Fiscal.Entrega?.Endereco?.Cidade?.Codigo_IBGE.ToString();
            if (string.IsNullOrWhiteSpace(sCidadeEntrega) || sCidadeEntrega == "0")
                sCidadeEntrega = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();

            // Cálculo de cabeçalhos da nota.
            objNFSe.Servico.CodigoMunicipioPrestacao = sCidadeEntrega;

            //Pega o primeiro item da nota, para recuperar o item de serviço
            if (objNota_Fiscal.Itens.Count > 0)
            {
                // Códigos CTribNac/CNBS/cClassTrib são definidos por serviço (Item 10.1.3).
                // Ficam armazenados no campo listservico.lisv_codigo_tributacao_municipio do serviço
                // no formato "cTribNac|cNBS|cClassTrib|cIndOp".
                string sDados = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio;
                // At least four '|' separated parts are required, and any extra parts are ignored.
                // For example, "01.07.01|1.1502.10.00|000001|100301" gives cTribNac "010701", NBS
                // "115021000", cClassTrib "000001" and cIndOp "100301".
                if (string.IsNullOrEmpty(sDados) || sDados.Split('|').Length < 4)
                    throw new Exception("Serviço '" + objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio + "' sem cadastro para NFSe Nacional. Configure o campo lisv_codigo_tributacao_municipio no formato: cTribNac|cNBS|cClassTrib|cIndOp");

                string[] sPartes = sDados.Split('|');
                // Only dots are stripped. Spaces or other separators in the stored text pass
                // through unchanged.
                sCodigoTributacaoNacional = sPartes[0].Replace(".", "");
                sCodigoNBS = sPartes[1].Replace(".", ""); 
                sCst_Pis = sPartes[2]; 
                sIndOp = sPartes[3];

                objNFSe.Servico.CodigoTributacaoNacional = sCodigoTributacaoNacional;
                objNFSe.Servico.CodigoNBS = sCodigoNBS;

                StringBuilder sDescricaoCompleta = new StringBuilder();
                foreach (clsNota_Fiscal_Propria_Item objItemNota in objNota_Fiscal.Itens)
                {
                    // When an item has an empty description, its technical description is used
                    // instead. Each item goes on its own line, the observations go on the last
                    // line, and the final Trim removes the trailing newline.
                    if (objItemNota.Descricao.Trim() == string.Empty)
                        sDescricaoCompleta.AppendLine(CALTARIX.Funcoes.Texto.Remover_Acentos(objItemNota.Descricao_Tecnica));
                    else
                        sDescricaoCompleta.AppendLine(CALTARIX.Funcoes.Texto.Remover_Acentos(objItemNota.Descricao));
                }
                // Adiciona observações da nota ao discriminação do serviço
                if (!string.IsNullOrEmpty(objNota_Fiscal.Observacoes))
                {
                    sDescricaoCompleta.AppendLine(CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Observacoes));
                }
                objNFSe.Servico.Discriminacao = sDescricaoCompleta.ToString().Trim();
            }

            // Se o código IBGE da filial for 3509502, usar código de tributação municipal 001, para nacional.
            if (objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE == "3509502")
                objNFSe.Servico.CodigoTributacaoMunicipal = "001";
            else
                objNFSe.Servico.CodigoTributacaoMunicipal = string.Empty;
            objNFSe.Servico.CodigoInterno = string.Empty;
            objNFSe.Servico.CodigoPaisResultado = string.Empty;



            // Valores
            objNFSe.Valores.ValorServicos = objNota_Fiscal.Total_Nota;
            objNFSe.Valores.TributacaoISSQN = 1; // "1 - Operação tributável"
            // The item's ISS rate takes precedence when it is positive. A zero or negative rate
            // falls back to the branch rate. Only the first item's rate is used for the whole
            // invoice.
            if (objItem.ISS_Aliquota > 0)
                objNFSe.Valores.Aliquota = objItem.ISS_Aliquota;
            else
                objNFSe.Valores.Aliquota = objNota_Fiscal.Filial.Aliquota_ISSQN;
            if (objNota_Fiscal.Destinatario.Cliente?.ISSQN_Retido_Fonte == true)
                objNFSe.Valores.TipoRetencaoISSQN = 2; // "2 - Retido pelo Tomador"
            else
                objNFSe.Valores.TipoRetencaoISSQN = 1; // "1 - Não Retido"
            objNFSe.Valores.ValorRetencaoCP = 0.0m; // "Inpedimento - Será habilitado em versão futura"
            objNFSe.Valores.ValorRetencaoIRRF = 0.0m; // "Inpedimento - Será habilitado em versão futura"
            objNFSe.Valores.ValorRetencaoCSLL = 0.0m; // "Inpedimento - Será habilitado em versão futura"
            objNFSe.Valores.DescontoIncondicionado = 0.0m;
            objNFSe.Valores.DescontoCondicionado = 0.0m;

            // Simples Nacional branches report only the percentage. The federal, state and
            // municipal totals are sent as zero.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
            {
                objNFSe.Valores.InformarTotalTributos = true;
                objNFSe.Valores.PercentualSimplesNacional = objNota_Fiscal.Filial.Aliquota_Simples_Nacional; // "Usar configuração da filial"
                objNFSe.Valores.TotalTributosFederais = 0.0m;
                objNFSe.Valores.TotalTributosEstaduais = 0.0m;
                objNFSe.Valores.TotalTributosMunicipais = 0.0m;
            }
            else
            {
                objNFSe.Valores.InformarTotalTributos = false;
            }

            if (objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE == "3509502")
            {
                objNFSe.Valores.TemPisCofins = true;
                objNFSe.Valores.CST_PisCofins = 7; // "Operação Suspensa", apenas para o município 3509502
                objNFSe.Valores.ValorPis = 0.0m;
                objNFSe.Valores.ValorCofins = 0.0m;
                objNFSe.Valores.TipoRetencaoPisCofins = 0; // "0 - Não retido"
            }
            else
            {
                objNFSe.Valores.TemPisCofins = false;
            }
            objNFSe.Valores.TemExigibilidadeSuspensa = false;
            objNFSe.Valores.NumeroBeneficioMunicipal = string.Empty; // "Inpedimento - Será habilitado em versão futura"

            // Campos de comércio exterior (tomador estrangeiro)
            if (bEstrangeiro)
            {
                objNFSe.ComercioExterior = new CALTARIX.NFSe.Schemas.Std.Nacional.clsComercioExteriorNacional();
                objNFSe.ComercioExterior.ModoPrestacao           = "1";   // 1 = O prestador em território brasileiro e o tomador no exterior
                objNFSe.ComercioExterior.VinculoPrestacao         = "0";   // 0 = não vinculado
                objNFSe.ComercioExterior.TipoMoeda               = "790";
                // The foreign-currency amount is the invoice total as-is, with no conversion
                // applied here.
                objNFSe.ComercioExterior.ValorServicoMoeda       = objNota_Fiscal.Total_Nota;
                objNFSe.ComercioExterior.MecanismoApoioPrestador = "01";  // 01 = Sem mecanismo de apoio ao exterior
                objNFSe.ComercioExterior.MecanismoApoioTomador   = "01";  // 01 = Sem mecanismo de apoio ao exterior
                objNFSe.ComercioExterior.MovimentacaoTemporariaBens = "1"; // 1 = Não
                objNFSe.ComercioExterior.EnviarMDIC              = "0";   // 0 = Não
            }

            // IBS CBS - Reforma Tributária
            objNFSe.HabilitarIBSCBS = true;
            if (objNFSe.HabilitarIBSCBS)
            {
                objNFSe.IBSCBS = new CALTARIX.NFSe.Schemas.Std.Nacional.clsIBSCBSNacional();
                objNFSe.IBSCBS.FinNFSe = 0;
                objNFSe.IBSCBS.IndFinal = 0;
                // Convert.ToInt32 throws if the fourth part (cIndOp) is not numeric. If the
                // invoice has no items, sIndOp is still empty here and the conversion fails.
                objNFSe.IBSCBS.CodigoIndicadorOperacao = System.Convert.ToInt32(sIndOp);
                objNFSe.IBSCBS.TipoOperacao = 0; //Alíquota de IBS e CBS de operação entre empresas (B2B)
                //Indica se há operação com entes governamentais
                //  0 - Não é uma operação com o ente governamental
                //  1 - Governo Federal
                //  2 - Governo Estadual
                //  3 - Governo Distrital
                //  4 - Governo Municipal
                objNFSe.IBSCBS.TipoEnteGov = 0;
                objNFSe.IBSCBS.IndicadorDestinatario = 0;
                objNFSe.IBSCBS.CST_IBSCBS = 0;                                                                    //CST tributação IBS/CBS Código de Situação Tributária da Tributação de IBS/CBS
                // The third part of the service code must be numeric for this conversion. Leading
                // zeros are lost, so "000001" becomes 1.
                objNFSe.IBSCBS.CodigoClassTrib = System.Convert.ToInt32(sCst_Pis); //CodigoClassTrib   Código de Classificação Tributária da tributação de IBS/CBS.
                objNFSe.IBSCBS.CodigoCreditoPres = 0;//Código indicador da operação de prestação - identificação da operação quando baseada em preço fixado por ente governamental de igual compra e venda
                objNFSe.IBSCBS.CST_Reg = 0;
                objNFSe.IBSCBS.CodigoClassTribReg = 0;
                objNFSe.IBSCBS.PercentualDifUF = 0.0m;                                                                  //PercentualDifUF   Percentual de redução do IBS UF no regime diferenciado (escala 2 - centésimos de percentual)
                objNFSe.IBSCBS.PercentualDifMun = 0.0m;                                                                  //PercentualDifMun  Percentual de redução do IBS municipal no regime diferenciado (escala 2 - centésimos de percentual)
                objNFSe.IBSCBS.PercentualDifCBS = 0.0m;
            }

            objNFSe.IdDPS = objNFSe.GerarIdDPS();
            // Gravar_IdDPS stores the candidate only when the invoice has no Id yet, and returns
            // whatever is stored. On a retry the earlier Id wins over the newly generated one, so
            // the same DPS Id is always sent for the same invoice. This must run before
            // Gerar_Xml_EnviarDPS so the XML carries the stored value, not the fresh candidate.
            objNFSe.IdDPS = Gravar_IdDPS(objNota_Fiscal, objNFSe.IdDPS); //Grava o Id da DPS no banco de dados, para poder recuperar a nota em caso de erro
            objNFSe.Gerar_Xml_EnviarDPS();
        }
        /// <summary>
        /// Extrair_NIF strips a leading document-type label and returns an identifier of at most 40
        /// characters, or an empty string. For example, "PASSPORT: AB123" gives "AB123", "NIF
        /// 998877" gives "998877", "998877" stays unchanged, and " - " gives an empty string.
        /// </summary>
        private string Extrair_NIF(string sDocumento)
        {
            if (string.IsNullOrWhiteSpace(sDocumento)) return string.Empty;

            string sValor = sDocumento.Trim();

            // Descarta o prefixo que descreve o tipo de documento
            // Aceita formatos: "TIPO:VALOR" ou "SIGLA VALOR"
            if (sValor.IndexOf(':') >= 0)
                sValor = sValor.Substring(sValor.IndexOf(':') + 1);
            else if (System.Text.RegularExpressions.Regex.IsMatch(sValor, @"^[A-Za-z]{2,10}\s+\S"))
                sValor = sValor.Substring(sValor.IndexOf(' ') + 1);

            sValor = sValor.Trim();

            // Se ficou sem nenhum dígito ou letra, descarta
            if (!System.Text.RegularExpressions.Regex.IsMatch(sValor, @"[A-Za-z0-9]"))
                return string.Empty;

            // Trunca para o tamanho máximo permitido pelo schema (40 chars)
            if (sValor.Length > 40)
                sValor = sValor.Substring(0, 40);

            return sValor;
        }

        private int BuscarCodigoIndicador(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int iCodigoIndicador = 10101;
            return iCodigoIndicador;
        }

        private int BuscarClassificacaoTributaria(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int iClassificacaoTributaria = 123456;
            return iClassificacaoTributaria;
        }

        //Metodos de consulta de notas pela DPS - metodo para recuperação do Id da nota emitida

        public void Monta_ConsultarNFSePorDPS(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The query by DPS regenerates the DPS Id from CNPJ, municipality, series and number
            // instead of reading the stored one, so these inputs must equal those used at
            // emission.
            CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional objNFSe = new CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"));
            objNFSe.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNFSe.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();
            objNFSe.Serie = "1";
            objNFSe.IdDPS = objNFSe.GerarIdDPS();

            objNFSe.Gerar_Xml_ConsultarNFSePorDPS();
        }

        public void Monta_ConsultarNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional objNFSe = new CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"));
            objNFSe.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNFSe.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();

            if (!string.IsNullOrEmpty(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
            {
                string sIdNFSe = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao;
                // The "NFS" prefix is added only once, whether or not the stored protocol already
                // has it.
                if (!sIdNFSe.StartsWith("NFS"))
                    sIdNFSe = "NFS" + sIdNFSe;
                objNFSe.IdNFSe = sIdNFSe;
            }
            else
            {
                // Without a stored protocol, the id is rebuilt as "NFS" + municipality code + CNPJ
                // + DPS number padded to 15 digits. For example, DPS 42 becomes "000000000000042".
                // This matches only if emission used the same branch data and number.
                objNFSe.IdNFSe = "NFS" + objNFSe.CodigoMunicipio + objNFSe.Cnpj +
                                 objNFSe.NumeroDPS.ToString().PadLeft(15, '0');
            }

            objNFSe.Gerar_Xml_ConsultarNFSe();
        }

        public void Monta_ConsultarPdfNFSe(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional objNFSe = new CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"));
            objNFSe.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNFSe.NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNFSe.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();

            if (!string.IsNullOrEmpty(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
            {
                string sIdNFSe = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao;
                if (!sIdNFSe.StartsWith("NFS"))
                    sIdNFSe = "NFS" + sIdNFSe;
                objNFSe.IdNFSe = sIdNFSe;
            }
            else
            {
                // Same id rule as in Monta_ConsultarNFSe. Keep the two in sync.
                objNFSe.IdNFSe = "NFS" + objNFSe.CodigoMunicipio + objNFSe.Cnpj +
                                 objNFSe.NumeroDPS.ToString().PadLeft(15, '0');
            }

            objNFSe.Gerar_Xml_ConsultarPdfNFSe();
        }

        /// <summary>
        /// Monta o XML do pedCanNFSe para cancelamento de NFe NACIONAL.
        /// </summary>
        /// <param name="objNota_Fiscal">Objeto da nota fiscal com os dados da NFe e da filial</param>
        /// <param name="motivoCancelamento">Descrição do motivo de cancelamento (15 a 1024 caracteres)</param>
        public void Monta_CancelamentoNFSe(clsNota_Fiscal_Propria objNota_Fiscal, string motivoCancelamento = "Cancelamento solicitado pelo contribuinte")
        {
            // Cria o objeto de geração de XML da NFe Nacional, informando o caminho onde o XML será salvo
            CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional objNFSe = new CALTARIX.NFSe.Schemas.Std.Nacional.clsNFSeNacional(Retorna_Path(objNota_Fiscal, "Envio"));
            // Preenche o CNPJ do prestador (quem emitiu a NFe)
            objNFSe.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Preenche o número da DPS (o mesmo número que foi usado na emissão)
            objNFSe.NumeroDPS = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            // Preenche o código IBGE do município da filial
            objNFSe.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE.ToString();
            // Ambiente 1 = Produção (o mesmo usado na emissão)
            objNFSe.Ambiente = 1;
            // Versão do aplicativo emissor
            objNFSe.VersaoAplicativo = "20220719";
            // Preenche a chave da NFe retornada na emissão; sem ela, monta a partir do município, CNPJ e número da DPS
            if (!string.IsNullOrEmpty(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
                objNFSe.ChaveNFSe = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao;
            else
                objNFSe.ChaveNFSe = objNFSe.CodigoMunicipio + objNFSe.Cnpj + objNFSe.NumeroDPS.ToString().PadLeft(15, '0');
            // Motivo do cancelamento: 1 = Erro na emissão
            objNFSe.CodigoMotivoCancelamento = 1;
            // Preenche a descrição do motivo do cancelamento (mínimo 15, máximo 1024 caracteres)
            objNFSe.DescricaoMotivoCancelamento = motivoCancelamento;

            // Gera o XML do evento Cancelamento NFSe e salva na pasta correta
            objNFSe.Gerar_Xml_CancelarNFSe();
        }


        public string Gravar_IdDPS(clsNota_Fiscal_Propria objNota_Fiscal, string sIdDPS)
        {
            // Grava o Id da DPS em fiex_nfse_IdDPS da nota (fiscal_document_out_ex), para a nota poder ser recuperada
            // pela DPS (ex.: download/consulta com ID:NFS...) caso a notificação da NFS-e falhe mais tarde.
            // O candidato vem do clsNFSeNacional.GerarIdDPS(); grava-se SÓ se ainda estiver vazio (o "gravar-uma-vez" é feito
            // pelo próprio UPDATE) e devolve o valor efetivamente salvo.

            if (string.IsNullOrWhiteSpace(sIdDPS))
                throw new Exception("Id da DPS candidato não informado.");
            // These checks run before any database access. An empty or wrong-length candidate is
            // rejected without touching the stored value.
            if (sIdDPS.Length != 45)
                throw new Exception(string.Format("Id da DPS com tamanho inválido ({0}); esperado 45.", sIdDPS.Length));

            string sPkeyNota = objNota_Fiscal.Pkey;
            // Single quotes are doubled because both values are concatenated into the SQL text.
            string sIdDPSSql = sIdDPS.Replace("'", "''");
            string sPkeyNotaSql = (sPkeyNota ?? string.Empty).Replace("'", "''");

            // The UPDATE and the SELECT run as one batch. The SELECT returns the stored Id whether
            // or not the UPDATE changed the row. A blank or whitespace-only value counts as empty,
            // so it gets overwritten.
            string strSQL = @"
                UPDATE fiscal_document_out_ex
                   SET fiex_nfse_IdDPS = '" + sIdDPSSql + @"'
                 WHERE fiex_fiou_fkey = '" + sPkeyNotaSql + @"'
                   AND (fiex_nfse_IdDPS IS NULL OR LTRIM(RTRIM(fiex_nfse_IdDPS)) = '');

            SELECT fiex_nfse_IdDPS FROM fiscal_document_out_ex WHERE fiex_fiou_fkey = '" + sPkeyNotaSql + "';";
            DataSet dsRetorno = myConexao.Carregar_DataSet(strSQL);
            // There is no row for this Pkey, or the column is still NULL after the UPDATE. Either
            // way the Id was neither found nor written, so emission stops here.
            if (dsRetorno.Tables[0].Rows.Count == 0 || dsRetorno.Tables[0].Rows[0]["fiex_nfse_IdDPS"] == DBNull.Value)
                throw new Exception("Não foi possível localizar/gravar o Id da DPS para a nota (Pkey=" + sPkeyNota + ").");
            return dsRetorno.Tables[0].Rows[0]["fiex_nfse_IdDPS"].ToString().Trim();
        }

        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            // Define as Variáveis
            String Path = string.Empty;
            String Path_Completo = string.Empty;

            // Pega o Path base
            Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            // Se não terminar em \, acrescenta
            if (CALTARIX.Funcoes.Texto.Pegar_Direita(Path, 1) != @"\")
            {
                Path = String.Format(@"{0}\", Path);
            }

            // Retorna o Path Completo
            return Path_Completo = String.Format(@"{0}nfse\{1}\", Path, Ultima_Pasta);
        }

        #endregion







    }
}
