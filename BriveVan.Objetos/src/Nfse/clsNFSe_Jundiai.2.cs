/*
 * Builds the XML requests for Jundiai service invoices from a clsNota_Fiscal_Propria: sending a
 * one-RPS lot, asking for lot status, lot contents, an invoice by RPS or by period, and
 * cancelling. Each public Monta_ method creates its own clsLoteRps that writes to the nfse\Envio
 * folder under the NFE_UNINFE_PATH parameter. It copies the provider, recipient and service data
 * into that object and ends with one of its Gerar_Xml_ calls, so nothing is kept between calls.
 * The 2.04 send path also computes PIS and COFINS, and CSLL for one recipient CNPJ. It then calls
 * Atualiza_Retencao_Valor_Titulo, which lowers the receivable titles by the withheld total and
 * stamps the fiscal document so the reduction runs once.
 */
using System;
using CALTARIX;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas.Std.v400;
using CALTARIX.NFSe.Schemas.Std.Jundiai;
using CALTARIX.Funcoes;
using System.Data;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// ClasseBase supplies myConexao, the connection used here for the server date, the path
    /// parameter, the stored procedure and the updates.
    /// </summary>
    public class clsNFSe_Jundiai : ClasseBase
    {

        /// <summary>
        /// Both constructors only forward the session and either a connection string or an existing
        /// connection to ClasseBase.
        /// </summary>
        public clsNFSe_Jundiai(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsNFSe_Jundiai(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }


        #region Métodos

        private bool Carregado
        {
            get { return myCarregado; }
        }

        private void Salvar()
        { }

        private void Carregar()
        { }


        /// <summary>
        /// Fills a one-RPS lot for the 2.04 layout and writes its XML through
        /// Gerar_Xml_Envio_Lote_v2_04. When withholding applies, the database titles are changed
        /// before the XML is generated, so an exception in Atualiza_Retencao_Valor_Titulo means no
        /// XML is written.
        /// </summary>
        public void Monta_Envio_Lote_2_04(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The constructor receives the output folder from Retorna_Path; for example, a
            // parameter of D:\x gives D:\x\nfse\Envio\.
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            // The lot number reuses the RPS number, so Numero_RPS must convert to Int32; the same
            // value also goes to Numero_Rps below.
            objNfse.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Passes the branch's IM and its length minus one to Texto.Pegar_Esquerda. The
            // provider block and every request method repeat the same call, so a change to this
            // trimming must be made in all of them.
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objNfse.QuantidadeRps = 1; // Obs: Conforme Manual de Intergracao 2.04 a tag QuantidadeRps deve sempre ser igual a 1
            // The emission date is read through myConexao rather than from the local clock.
            objNfse.DataEmissao = this.myConexao.Pegar_Data_Servidor();
            objNfse.NaturezaOperacao = eTsNaturezaOperacao.Codigo1; // Análise do Informe técnico V2.0a de 28/12/2015: sempre informar o código "1".
            objNfse.RegimeEspecialTributacao = eTsRegimeEspecialTributacao.Opção_6; // Análise do Informe técnico V2.0a de 28/12/2015: sempre informar o código "6" para prestadores optantes do Simples Nacional (OptanteSimplesNacional=1) e "0" (zero) para os demais contribuintes (OptanteSimplesNacional=2).
            objNfse.IncentivadorCultural = eTsSimNao.Nao;
            objNfse.Status = eTsStatusRps.Codigo1; // Análise do Informe técnico V2.0a de 28/12/2015: sempre informar o código "1".

            // Both Simples Nacional regimes, including the one over the revenue limit, are
            // reported as optants, and every other regime as not.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                objNfse.OptanteSimplesNacional = eTsSimNao.Sim; // Análise do Informe técnico V2.0a de 28/12/2015: Siga a definição na emissão do RPS.
            else
                objNfse.OptanteSimplesNacional = eTsSimNao.Nao;

            objNfse.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;

            // Pads the series to five digits after an integer round trip: a series of "1" becomes
            // "00001", and a non-numeric series throws.
            objNfse.Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("00000");
            objNfse.Tipo = eTsTipoRps.Codigo1;
            objNfse.RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();

                objServico.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                objServico.CodigoTributacaoMunicipio = (objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio);

                // A non-blank note-level description replaces every item's technical description;
                // accents are removed in either case.
                if (string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos))
                    objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(objItem.Descricao_Tecnica);
                else
                    objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos);

                // The service municipality is the issuing branch's city, not the recipient's.
                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

                // The one service entry carries the whole invoice total as its service value and
                // calculation base.
                objServico.ValorServicos = objNota_Fiscal.Total_Nota;
                objServico.IssRetido = eTsSimNao.Nao;
                objServico.BaseCalculo = objNota_Fiscal.Total_Nota;
                objServico.Aliquota = objItem.ISS_Aliquota;
                // ValorIss is zero for a Simples Nacional branch. For the over-limit Simples
                // regime and every other regime it is the unrounded product of value and rate,
                // e.g. 1000.00 with an Aliquota of 0.05 gives 50.00.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    objServico.ValorIss = 0.0000m;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    objServico.ValorIss = (objServico.ValorServicos * objServico.Aliquota);
                else
                    objServico.ValorIss = (objServico.ValorServicos * objServico.Aliquota);
                // The net value comes from Total_Servicos, a different note total from the
                // Total_Nota used for ValorServicos and BaseCalculo.
                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                
                // Every deduction and retention field is set to zero first, so any field not
                // computed below is sent as zero.
                objServico.ValorDeducoes = 0.0m;
                objServico.ValorPis = 0.0m;
                objServico.ValorCofins = 0.0m;
                objServico.ValorInss = 0.0m;
                objServico.ValorIr = 0.0m;
                objServico.ValorCsll = 0.0m;
                objServico.OutrasRetencoes = 0.0m;

                // PIS and COFINS are computed for every note at 0.65% and 3% of the service value,
                // rounded to cents with banker's rounding. On 1000.00 they are 6.50 and 30.00; on
                // 1234.50, PIS is 8.02425, rounded to 8.02.
                objServico.ValorPis = Math.Round(objServico.ValorServicos * 0.0065m, 2, MidpointRounding.ToEven);
                objServico.ValorCofins = Math.Round(objServico.ValorServicos * 0.0300m, 2, MidpointRounding.ToEven);

                // Withholding is switched on only when the recipient's CNPJ equals this literal
                // exactly. CSLL is then added at 1%, e.g. 10.00 on 1000.00, and the retention
                // block after the loop runs.
                objServico.RetemPisCofins = false;
                if (objNota_Fiscal.Destinatario.CNPJ == "11222333000181")
                {
                    objServico.RetemPisCofins = true;
                    objServico.ValorCsll = Math.Round(objServico.ValorServicos * 0.01m, 2, MidpointRounding.ToEven);
                }

                // Fixed percentage strings, sent unchanged for every note.
                objServico.TribPTotTribFed = "13.45";
                objServico.TribPTotTribEst = "0.00";
                objServico.TribPTotTribMun = "3.90";

                // Itens referentes à Reforma Tributária 2026
                objServico.IbsFinNFSe = 0;
                // These reform fields get the same fixed values on every entry; none of them
                // depends on the note.
                objServico.IbsIndFinal = 0;
                objServico.IbsCIndOp = "050102";
                objServico.IbsIndDest = 0;
                objServico.IbsCST = "000";
                objServico.IbsCClassTrib = "000001";
                objServico.IbsCLocalidadeIncid = "";
                objServico.IbsPRedutor = "0";

                // The NBS code is the same literal for every item.
                objServico.CodigoNbs = "1.2002.90.00";
            }
            objNfse.Servico.Add(objServico);

            objNfse.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.Prestador.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            // Only an exactly empty CNPJ falls back to the CPF; a null CNPJ is copied as it is.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objNfse.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objNfse.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;

            objNfse.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            objNfse.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objNfse.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objNfse.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objNfse.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objNfse.Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objNfse.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objNfse.Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first semicolon-separated entry of Email_Nfe is sent, trimmed, so "first;
            // second" yields "first". An empty string yields an empty contact, and a null one
            // throws.
            string[] Emails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objNfse.Tomador.ContatoEmail = Emails[0].ToString().Trim();

            // Faz a atuliazação dos valores retidos na fonte
            if (objServico.RetemPisCofins)
            {
                // The amount to withhold is PIS plus COFINS plus CSLL of the entry, e.g. 6.50 +
                // 30.00 + 10.00 = 46.50 on 1000.00.
                decimal valor_total_retencao = objServico.ValorPis + objServico.ValorCofins + objServico.ValorCsll;
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, valor_total_retencao, objServico);
                // Carregar is called on the note after the database edits and before the XML is
                // generated.
                objNota_Fiscal.Carregar();
            }

            objNfse.Gerar_Xml_Envio_Lote_v2_04();
        }

        /// <summary>
        /// Builds the same one-RPS lot as Monta_Envio_Lote_2_04, but the service block differs.
        /// PIS, COFINS and CSLL stay zero, and ValorIbs and ValorCbs are set to zero in place of
        /// the Ibs code fields. No NBS code is set and no retention update runs.
        /// </summary>
        public void Monta_Envio_Lote_2_05(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objNfse.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objNfse.QuantidadeRps = 1; // Obs: Conforme Manual de Intergracao 2.04 a tag QuantidadeRps deve sempre ser igual a 1
            objNfse.DataEmissao = this.myConexao.Pegar_Data_Servidor();
            objNfse.NaturezaOperacao = eTsNaturezaOperacao.Codigo1; // Análise do Informe técnico V2.0a de 28/12/2015: sempre informar o código "1".
            objNfse.RegimeEspecialTributacao = eTsRegimeEspecialTributacao.Opção_6; // Análise do Informe técnico V2.0a de 28/12/2015: sempre informar o código "6" para prestadores optantes do Simples Nacional (OptanteSimplesNacional=1) e "0" (zero) para os demais contribuintes (OptanteSimplesNacional=2).
            objNfse.IncentivadorCultural = eTsSimNao.Nao;
            objNfse.Status = eTsStatusRps.Codigo1; // Análise do Informe técnico V2.0a de 28/12/2015: sempre informar o código "1".

            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                objNfse.OptanteSimplesNacional = eTsSimNao.Sim; // Análise do Informe técnico V2.0a de 28/12/2015: Siga a definição na emissão do RPS.
            else
                objNfse.OptanteSimplesNacional = eTsSimNao.Nao;

            objNfse.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Same five-digit padding as the 2.04 method: "7" becomes "00007".
            objNfse.Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("00000");
            objNfse.Tipo = eTsTipoRps.Codigo1;
            objNfse.RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();

                objServico.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                objServico.CodigoTributacaoMunicipio = (objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio);

                if (string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos))
                    objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(objItem.Descricao_Tecnica);
                else
                    objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos);

                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

                objServico.ValorServicos = objNota_Fiscal.Total_Nota;
                objServico.IssRetido = eTsSimNao.Nao;
                objServico.BaseCalculo = objNota_Fiscal.Total_Nota;
                objServico.Aliquota = objItem.ISS_Aliquota;
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    objServico.ValorIss = 0.0000m;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    objServico.ValorIss = (objServico.ValorServicos * objServico.Aliquota);
                else
                    objServico.ValorIss = (objServico.ValorServicos * objServico.Aliquota);
                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                objServico.ValorDeducoes = 0.0m;
                objServico.ValorPis = 0.0m;
                objServico.ValorCofins = 0.0m;
                objServico.ValorInss = 0.0m;
                objServico.ValorIr = 0.0m;
                objServico.ValorCsll = 0.0m;
                objServico.OutrasRetencoes = 0.0m;
                //Reforma tributária.
                objServico.ValorIbs = 0.0m;
                objServico.ValorCbs = 0.0m;
            }
            objNfse.Servico.Add(objServico);

            objNfse.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.Prestador.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objNfse.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objNfse.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;

            objNfse.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            objNfse.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objNfse.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objNfse.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objNfse.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objNfse.Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objNfse.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objNfse.Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            string[] Emails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objNfse.Tomador.ContatoEmail = Emails[0].ToString().Trim();

            // Uses the same generator as Monta_Envio_Lote_2_04, so both send methods produce their
            // lot XML through one call.
            objNfse.Gerar_Xml_Envio_Lote_v2_04();
        }

        /// <summary>
        /// Writes a lot-status request that carries only the provider CNPJ and the trimmed IM; no
        /// lot number is set here.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            objNfse.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// Sets the same two provider fields as Monta_ConsultarSituacaoLoteRpsEnvio; only the
        /// generator it calls differs.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            objNfse.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// Identifies the invoice by RPS number and series. Unlike the send methods, the series is
        /// passed as stored without five-digit padding, so "1" stays "1".
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objNfse.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objNfse.Serie = objNota_Fiscal.Serie_Fiscal.Serie;

            objNfse.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// Adds the RPS number, converted to Int32, and passes the period bounds straight to the
        /// generator; nothing checks that Data_Inicio comes before Data_Fim.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objNfse.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);

            objNfse.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        /// <summary>
        /// Cancellation identifies the document by the note's Numero, converted to Int32, where the
        /// send and query methods use Numero_RPS.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objNfse = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objNfse.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objNfse.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objNfse.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            objNfse.Gerar_Xml_CancelarNfseEnvio();
        }

        /// <summary>
        /// Lowers each receivable title of the note in proportion to its share of Total_Nota and
        /// records the withheld amounts on the fiscal document. A non-positive Valor_Retencao
        /// returns at once. If the procedure returns no rows, nothing happens, and a non-blank
        /// fiou_nsu_date in the first row skips the edits. Because the final update writes
        /// fiou_nsu_date, a second call for the same note finds it set and leaves the titles alone.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal, decimal Valor_Retencao, CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico objServico)
        {
            if (Valor_Retencao <= 0.00m) return;

            DataTable dt = new DataTable();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNfse_Jundiai_Verifica_Valor_Retencao");

            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
            // Loads the result as a DataSet; only Tables[0] and its first row are read.
            this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            dt = objSP.Retorno_DataSet.Tables[0];
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                if (string.IsNullOrWhiteSpace(dt.Rows[0]["fiou_nsu_date"].ToString()))
                {
                    SQLEdit objEdit;
                    foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                    {
                        decimal novo_valor = 0.00m;
                        // Each title keeps its share of the net value. With a Total_Nota of
                        // 1000.00, titles of 600.00 and 400.00 and a retention of 46.50, they
                        // become 572.10 and 381.40, which add up to 953.50. A zero Total_Nota
                        // throws DivideByZeroException.
                        novo_valor = objTitulo_Receber.Valor_Emissao - (objTitulo_Receber.Valor_Emissao / objNota_Fiscal.Total_Nota) * Valor_Retencao;

                        objEdit = new SQLEdit();
                        // Both the liquid value and the full value of the title get the reduced
                        // amount; Texto_Sql escapes quotes in the ID before it goes into the WHERE
                        // clause.
                        objEdit.Edit("Account_ToReceive", "WHERE tore_pkey = '" + Texto_Sql(objTitulo_Receber.ID) + "'", SQLEdit.eType.Edit);
                        objEdit.Fd("tore_valu_liqu", novo_valor);
                        objEdit.Fd("tore_valu", novo_valor);
                        objEdit.CreateSQL();
                        this.myConexao.Executar_Sql(objEdit.SQL);

                        objEdit = new SQLEdit();
                        // The movement row is matched by the title key and the fixed
                        // remo_mofi_fkey literal; only rows with that key get the new value.
                        objEdit.Edit("Account_ToReceive_Moviment", "WHERE remo_tore_fkey = '" + Texto_Sql(objTitulo_Receber.ID) + "' and remo_mofi_fkey = '010001'", SQLEdit.eType.Edit);
                        objEdit.Fd("remo_valu", novo_valor);
                        objEdit.CreateSQL();
                        this.myConexao.Executar_Sql(objEdit.SQL);
                    }

                    objEdit = new SQLEdit();
                    objEdit.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Texto_Sql(objNota_Fiscal.Pkey) + "'", SQLEdit.eType.Edit);
                    // ISS is never withheld here (IssRetido is Nao), so the withheld ISS is zero.
                    objEdit.Fd("fiou_iss_valor_retido_fonte", 0m);
                    // The blank check above reads this date, so these updates run only once per
                    // note.
                    objEdit.Fd("fiou_nsu_date", DateTime.Now);
                    objEdit.Fd("fiou_pis_valor_retido_fonte", objServico.ValorPis);
                    objEdit.Fd("fiou_cofins_valor_retido_fonte", objServico.ValorCofins);
                    objEdit.Fd("fiou_csll_valor_retido_fonte", objServico.ValorCsll);
                    // The IRRF and social security bases get the full note total, while their
                    // amounts come from objServico, where Monta_Envio_Lote_2_04 leaves ValorIr and
                    // ValorInss at zero.
                    objEdit.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota);
                    objEdit.Fd("fiou_irrf_valor_retido_fonte", objServico.ValorIr);
                    objEdit.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota);
                    objEdit.Fd("fiou_prev_valor_retido_fonte", objServico.ValorInss);

                    objEdit.CreateSQL();
                    this.myConexao.Executar_Sql(objEdit.SQL);
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string Texto_Sql(object Valor)
        {
            return Convert.ToString(Valor)?.Replace("'", "''");
        }

        /// <summary>
        /// Builds the folder for a request from the branch's NFE_UNINFE_PATH parameter and adds a
        /// trailing backslash when it is missing. With Ultima_Pasta "Envio", "D:\x" and "D:\x\"
        /// both give "D:\x\nfse\Envio\". Every public method here passes "Envio".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Path = string.Empty;
            string Caminho = string.Empty;

            Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;
            if (Texto.Pegar_Direita(Path, 1) != "\\")
            {
                Path = Path + @"\";
            }

            Caminho = Path + string.Format(@"nfse\{0}\", Ultima_Pasta);
            return Caminho;
        }

        #endregion
    }
}
