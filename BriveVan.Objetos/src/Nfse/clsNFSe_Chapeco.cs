using System;
using Microsoft.Data.SqlClient;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Builds the request XML files for the Chapeco NFS-e portal. Each Monta_ method writes one
    /// file into the folder returned by Retorna_Path.
    /// </summary>
    public class clsNFSe_Chapeco : ClasseBase
    {


        #region Construtores
        public clsNFSe_Chapeco(clsSessao objSessao, string sString_Conexao): base (objSessao,sString_Conexao)
        {            
        }
        public clsNFSe_Chapeco(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao,objConexao)
        {
        }
        #endregion
        #region Propriedades
        bool Carregado
        {
            get
            {
                return this.myCarregado;
            }
        }
        #endregion
        #region Métodos
        private void Salvar()
        {
        }
        private void Carregar()
        {
        }

        /// <summary>
        /// Cria o xml de envio do lote da NFSe
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //Compoe o path da pasta onde será gravado o xml de integração
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            //Cria o objeto com os dados da requisição
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps xEnvioLote = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(sPath);
            // The lot number is the RPS number itself, so each lot carries exactly one RPS and
            // QuantidadeRps stays 1.
            xEnvioLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            //Para CPF utilizar o CPF, caso utilize CNPJ prencher com 14 dígitos
            //Em caso de dúvida : http://ecnpj.receita.fazenda.gov.br/WI_SERVNET/FormularioCNPJ.asp#Prrnmero
            xEnvioLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            //O Campo InscriçãoMunicipal não deve conter zeros à esquerda. 
            //XML Inválido :00010000
            //Exemplo de Número válido: 0001000
            xEnvioLote.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            //Número de RPS´s que serão enviados no lote
            xEnvioLote.QuantidadeRps = 1;
            //Se não criar a lista de RPS´s, após gerar o xml de envio o Prestador ficará à zero
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsListaRps xLista = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsListaRps();
            // Every ListaRps[0] access below depends on this Add happening first. On an empty list
            // the index throws.
            xEnvioLote.ListaRps.Add(xLista);
            //Converte a data/hora do banco para a data/hora do sistema.
            xEnvioLote.ListaRps[0].DataEmissao = this.myConexao.Pegar_Data_Servidor();
            //1 - tributação no município
            xEnvioLote.ListaRps[0].NaturezaOperacao = CALTARIX.NFSe.Schemas.Std.Chapeco.eNaturezaOperacao.Um;
            //6 - Microempresa Municipal
            xEnvioLote.ListaRps[0].RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Std.Chapeco.eRegimeEspecialTributacao.Seis;
            //Enumerador que indica se o serviço prestado é 
            //Cultural (1 – Sim ; 2 – Não)
            xEnvioLote.ListaRps[0].IncentivadorCultural = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.Dois;
            //Enumerador que indica o Status = 1 
            xEnvioLote.ListaRps[0].Status = CALTARIX.NFSe.Schemas.Std.Chapeco.eStatusRps.Normal;
            //Enumerador que indica se a empresa é optante pelo simples nacional
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                xEnvioLote.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.Um;
            }
            else
            {
                xEnvioLote.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.Dois;
            }
            xEnvioLote.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Parsing and then formatting with "0" drops leading zeros, so series "001" becomes
            // "1". A non-numeric series throws FormatException.
            xEnvioLote.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0"); ;
            //Enumerador que indica o tipo da NF = 1 
            xEnvioLote.ListaRps[0].Tipo = CALTARIX.NFSe.Schemas.Std.Chapeco.eTipoRps.RPS;
            // Only the RPS-level name has its accents stripped. The Tomador name set further down
            // keeps them.
            xEnvioLote.ListaRps[0].RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);
            //Cria o serviço com os produtos da Nota Fiscal
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsServico xServico = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsServico();

            // Per-item fields are overwritten on every pass, so the last item decides
            // ItemListaServico and Aliquota. Only ValorServicos accumulates. With no items, the
            // Servico keeps its defaults except for what is set after the loop.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                xServico.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                xServico.CodigoCnae = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Filial.CNAE);
                xServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                // Running sum of unit price times quantity, e.g. 2 × 50.00 plus 1 × 30.00 gives
                // 130.00.
                xServico.ValorServicos = xServico.ValorServicos + (objItem.Valor_Unitario * objItem.Quantidade);
                xServico.IssRetido = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.Dois;
                // BaseCalculo follows the running sum, so after the last pass it equals the total
                // of all items.
                xServico.BaseCalculo = xServico.ValorServicos;

                xServico.Aliquota = objItem.ISS_Aliquota;

                // Only plain Simples Nacional sends zero ISS. The excess-revenue regime computes
                // ISS like the normal regime, although both are flagged as Simples optants above.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    xServico.ValorIss = 0;
                    xServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                    xServico.ValorDeducoes = objNota_Fiscal.Total_Desconto;
                }
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                {
                    // Aliquota holds the item's rate as a percent (the lot writes it so), hence
                    // the division by 100.
                    xServico.ValorIss = xServico.ValorServicos * xServico.Aliquota / 100;
                    xServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                    xServico.ValorDeducoes = objNota_Fiscal.Total_Desconto;
                }
                else
                {
                    xServico.ValorIss = xServico.ValorServicos * xServico.Aliquota / 100;
                    xServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                    xServico.ValorDeducoes = objNota_Fiscal.Total_Desconto;
                }
            }
			
            // Replaces the item sum with the note total. BaseCalculo and ValorIss keep the values
            // computed from the item sum.
            xServico.ValorServicos = objNota_Fiscal.Total_Nota;
			
            // The installment list goes after the observations. Discriminacao starts from whatever
            // the new Servico already holds.
            xServico.Discriminacao = xServico.Discriminacao + "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - Prestação de Serviço - " + objNota_Fiscal.Observacoes + ";\n" + Monta_Descricao_Duplicatas(objNota_Fiscal);


			// Obtendo códigos com base em tabela da FECAM
			String sCodigoNBS = "120015000";
            if (String.IsNullOrEmpty(sCodigoNBS) || sCodigoNBS == "000000000")
            {
                sCodigoNBS = "120015000";
            }

            xEnvioLote.ListaRps[0].Servico.Add(xServico);
			xEnvioLote.ListaRps[0].CodigoNBS = sCodigoNBS;

			//Preenche o XML com os dados do prestador do serviço
			xEnvioLote.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
			// Provider data repeats the lot-level CNPJ and digit-only IM.
			xEnvioLote.ListaRps[0].Prestador.InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            //Preenche o XML com os dados do tomador do serviço
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                //Informar o documento do tomador estrangeiro para NFSE exportação.
                xEnvioLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.ID_Estrangeiro;
                // For foreign recipients, the country is looked up by the name stored on the
                // recipient's address.
                clsPais pais = new clsPais(mySessao, myConexao);
                pais.Nome = objNota_Fiscal.Destinatario.Endereco.Pais_Nome;
                pais.Carregar();
                // When the lookup yields no ISO code, a fixed country code is sent instead.
                xEnvioLote.ListaRps[0].Tomador.CodigoPaisISO = string.IsNullOrEmpty(pais.ISO_3166_Alpha_2) ? "NL" : pais.ISO_3166_Alpha_2;
                xEnvioLote.ListaRps[0].Tomador.CodigoPaisBacen = pais.Codigo_BACEN;
                xEnvioLote.ListaRps[0].Tomador.CidadeExterior = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                // Only a null UF falls back to the district. An empty UF is sent as is.
                xEnvioLote.ListaRps[0].Tomador.EstadoExterior = objNota_Fiscal.Destinatario.Endereco.UF ?? objNota_Fiscal.Destinatario.Endereco.Bairro;
            }
            else if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
            {
                // A null CNPJ also differs from string.Empty, so only an exactly empty CNPJ falls
                // back to the CPF.
                xEnvioLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            }                
            else
            {
                xEnvioLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }                
            
            // The Tomador fields below are set for domestic and foreign recipients alike, after
            // the branch above.
            xEnvioLote.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            xEnvioLote.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            xEnvioLote.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            xEnvioLote.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            xEnvioLote.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            xEnvioLote.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            xEnvioLote.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            // Appending "." means a null or empty complement, and null observations on the next
            // line, still produce ".".
            xEnvioLote.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento + ".";
            xEnvioLote.ListaRps[0].InformacoesComplementares = objNota_Fiscal.Observacoes + ".";
            xEnvioLote.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            string[] vetEmail;
            // Only the first address of a semicolon-separated list is sent. An empty Email_Nfe
            // gives an empty contact email, and a null one throws.
            vetEmail = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            xEnvioLote.ListaRps[0].Tomador.ContatoEmail = vetEmail[0].ToString().Trim();


			// The IBS/CBS base is the note total less discounts, e.g. 1000.00 − 100.00 = 900.00.
			decimal decTotalDosProdutosDecimal = objNota_Fiscal.Total_Nota - objNota_Fiscal.Total_Desconto;
            // All three rates are zero, so every IBS and CBS amount below is zero and VTotNF
            // equals Total_Nota.
            decimal decPIBSUF = 0;
            decimal decPIBSMun = 0;
            decimal decPCBS = 0;
            decimal decVIBS = decTotalDosProdutosDecimal * decPIBSUF;
            decimal decVIBSMun = decTotalDosProdutosDecimal * decPIBSMun;
            decimal decVCBS = decTotalDosProdutosDecimal * decPCBS;
			//IBSCBS
			xEnvioLote.ListaRps[0].IBSCBS.CLocalidadeIncid = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // The place of incidence is the provider's city, not the recipient's.
            xEnvioLote.ListaRps[0].IBSCBS.XLocalidadeIncid = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
            //Valores
            xEnvioLote.ListaRps[0].IBSCBS.Valores.VBC = decTotalDosProdutosDecimal;
            // Nominal and effective rates are sent with the same value at each level.
            xEnvioLote.ListaRps[0].IBSCBS.Valores.Uf.PIBSUF = decPIBSUF;
            xEnvioLote.ListaRps[0].IBSCBS.Valores.Uf.PAliqEfetUF = decPIBSUF;
            xEnvioLote.ListaRps[0].IBSCBS.Valores.Mun.PIBSMun = decPIBSMun;
            xEnvioLote.ListaRps[0].IBSCBS.Valores.Mun.PAliqEfetMun = decPIBSMun;
            xEnvioLote.ListaRps[0].IBSCBS.Valores.Fed.PCBS = decPCBS;
            xEnvioLote.ListaRps[0].IBSCBS.Valores.Fed.PAliqEfetCBS = decPCBS;
            //Total CIBS
            xEnvioLote.ListaRps[0].IBSCBS.TotCIBS.VTotNF = objNota_Fiscal.Total_Nota + decVCBS + decVIBS + decVIBSMun;
            // The IBS total is the state part plus the municipal part. CBS is reported on its own.
            xEnvioLote.ListaRps[0].IBSCBS.TotCIBS.GIBS.VIBSTot = decVIBS + decVIBSMun;
            xEnvioLote.ListaRps[0].IBSCBS.TotCIBS.GIBS.GIBSUFTot.VIBSUF = decVIBS;
            xEnvioLote.ListaRps[0].IBSCBS.TotCIBS.GIBS.GIBSMunTot.VIBSMun = decVIBSMun;
            xEnvioLote.ListaRps[0].IBSCBS.TotCIBS.GCBS.VCBS = decVCBS;

            //Gera o XML de envio do lote
            xEnvioLote.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Builds one " Venc.: ... Valor.: R$ ...| " segment per receivable, each followed by a
        /// line break. No receivables gives an empty string.
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int intContador = 1;
            String stbDuplicata = "";
            
            foreach (clsTitulo_Receber objReceber in objNota_Fiscal.Titulos_Receber)
            {
                // "/" in a custom date format is the current culture's date separator, so the text
                // depends on the thread culture.
                stbDuplicata = stbDuplicata + " Venc.: " + objReceber.Vencimento_Atual.ToString("dd/MM/yyyy");
                // "n2" also follows the current culture for its thousands and decimal separators.
                stbDuplicata = stbDuplicata + " Valor.: R$ " + objReceber.Valor_Emissao.ToString("n2");
                stbDuplicata += "| \n";

                intContador++;
            }

            return stbDuplicata;
        }

        /// <summary>
        /// Builds the batch status query. Only the provider CNPJ and IM are set.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //Compoe o path da pasta onde será gravado o xml de integração
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            //Cria o objeto com os dados da requisição
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps xConsultaSituacaoLoteRps = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(sPath);
            //Para CPF utilizar o CPF, caso utilize CNPJ prencher com 14 dígitos
            //Em caso de dúvida : http://ecnpj.receita.fazenda.gov.br/WI_SERVNET/FormularioCNPJ.asp#Prrnmero
            xConsultaSituacaoLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            //O Campo InscriçãoMunicipal não deve conter zeros à esquerda. 
            //Exemplo 000001000 (É necessário retirar os 0 à esquerda e o dígito verificador)
            xConsultaSituacaoLoteRps.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, (objNota_Fiscal.Filial.IM.Length - 1));

            ////Gera o XML de envio do lote
            xConsultaSituacaoLoteRps.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }
        /// <summary>
        /// Cria o xml para a consulta do lote do rps
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //Compoe o path da pasta onde será gravado o xml de integração
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            //Cria o objeto com os dados da requisição
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps xLoteRps = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(sPath);
            //Para CPF utilizar o CPF, caso utilize CNPJ prencher com 14 dígitos
            //Em caso de dúvida : http://ecnpj.receita.fazenda.gov.br/WI_SERVNET/FormularioCNPJ.asp#Prrnmero
            xLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            //Número do protocolo gerado na consulta de "TesteEnvioLoteRps"
            xLoteRps.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            xLoteRps.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            xLoteRps.InscricaoMunicipal = "0000000000" + objNota_Fiscal.Filial.IM;
            //Gera o xml de envio do lote
            xLoteRps.Gerar_Xml_ConsultarLoteRpsEnvio();
        }
        /// <summary>
        /// Cria o xml para a consulta da NFSe a partir do RPS
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //Compoe o path da pasta onde será gravado o xml de integração
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            //Cria o objeto com os dados da requisição
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps xConsultarNota = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(sPath);
            //Para CPF utilizar o CPF, caso utilize CNPJ prencher com 14 dígitos
            //Em caso de dúvida : http://ecnpj.receita.fazenda.gov.br/WI_SERVNET/FormularioCNPJ.asp#Prrnmero
            xConsultarNota.Cnpj = objNota_Fiscal.Filial.CNPJ;
            //O Campo InscriçãoMunicipal não deve conter zeros à esquerda. 
            //Exemplo 000001000 (É necessário retirar os 0 à esquerda e o dígito verificador)
            xConsultarNota.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, (objNota_Fiscal.Filial.IM.Length - 1));

            //RPS
            xConsultarNota.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            xConsultarNota.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;


            //Gera o xml de envio do lote
            xConsultarNota.Gerar_Xml_ConsultarNfsePorRps();
        }
        /// <summary>
        /// Monta o xml de solicitação de consulta da NFSe a partir do RPS
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            //Compoe o path da pasta onde será gravado o xml de integração
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            //Cria o objeto com os dados da requisição
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps xConsultarLote = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(sPath);
            //Para CPF utilizar o CPF, caso utilize CNPJ prencher com 14 dígitos
            //Em caso de dúvida : http://ecnpj.receita.fazenda.gov.br/WI_SERVNET/FormularioCNPJ.asp#Prrnmero
            xConsultarLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            //O Campo InscriçãoMunicipal não deve conter zeros à esquerda. 
            //Exemplo 000001000 (É necessário retirar os 0 à esquerda e o dígito verificador)
            xConsultarLote.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, (objNota_Fiscal.Filial.IM.Length - 1));
            xConsultarLote.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            //Gera o xml de envio do lote
            xConsultarLote.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }
        /// <summary>
        /// Monta o xml de solicitação para cancelamento da NFSe
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            //Compoe o path da pasta onde será gravado o xml de integração
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            //Cria o objeto com os dados da requisição
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps xCancelarNota = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(sPath);
            //Para CPF utilizar o CPF, caso utilize CNPJ prencher com 14 dígitos
            //Em caso de dúvida : http://ecnpj.receita.fazenda.gov.br/WI_SERVNET/FormularioCNPJ.asp#Prrnmero
            xCancelarNota.Cnpj = objNota_Fiscal.Filial.CNPJ;
            xCancelarNota.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, (objNota_Fiscal.Filial.IM.Length - 1));
            // Cancellation identifies the note by objNota_Fiscal.Numero, not by the RPS number.
            xCancelarNota.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);
            //Gera o xml de envio do lote
            xCancelarNota.Gerar_Xml_CancelarNfseEnvio();
        }
        /// <summary>
        /// Builds "&lt;exchange folder&gt;\nfse\&lt;Ultima_Pasta&gt;\" from the per-branch
        /// NFE_UNINFE_PATH parameter. Every caller here passes "Envio".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string str_Path = string.Empty;
            string str_UF = string.Empty;
            str_Path = clsParametro.Pegar(this.myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            // Adds a missing trailing backslash so the join below turns "D:\Troca" into
            // "D:\Troca\nfse\Envio\".
            if (Texto.Pegar_Direita(str_Path, 1) != "\\")
            {
                str_Path = string.Format("{0}\\", str_Path);
            }
                
            return string.Format("{0}nfse\\{1}\\", str_Path, Ultima_Pasta);
        }

        #endregion

    }
}
