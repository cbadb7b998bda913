/*
 * Builds the XML request files for the Jundiai NFS-e web service from a stored outgoing invoice
 * (clsNota_Fiscal_Propria), and writes withheld PIS/COFINS/CSLL back to the receivable titles.
 * Each Monta_* method fills a clsLoteRps pointed at the folder from Retorna_Path and then calls
 * one Gerar_Xml_* method on it. Two builders produce a send batch: the 2.04 builder also computes
 * federal withholdings and may call Atualiza_Retencao_Valor_Titulo, while the 2.05 builder sets
 * all withholdings to zero. The query and cancel builders only fill the provider identity and,
 * where needed, the RPS number. All database access goes through the myConexao connection
 * inherited from ClasseBase.
 */
using System;
using System.Data;

namespace BriveVan.Objetos.Nfse
{
    public class clsNFSe_Jundiai : ClasseBase
    {
        /// <summary>
        /// Passes the session and connection string through to ClasseBase, which owns the
        /// connection used by every method here.
        /// </summary>
        public clsNFSe_Jundiai(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Overload that reuses an existing connection object instead of a connection string.
        /// </summary>
        public clsNFSe_Jundiai(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Exposes the myCarregado flag held by the base class.
        /// </summary>
        private bool Carregado
        {
            get { return myCarregado; }
        }

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        /// <summary>
        /// Fills one RPS in a single-item batch and writes the 2.04 send XML. The batch number is
        /// the RPS number, so Numero_RPS must parse as an Int32 or Convert.ToInt32 throws. When the
        /// withholding flag on the added service is set, titles and the invoice row are updated
        /// before the XML is generated.
        /// </summary>
        public void Monta_Envio_Lote_2_04(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Pegar_Esquerda is given IM.Length - 1 as the length, so one character fewer than the
            // stored IM is sent. An empty IM gives a length of -1. The same expression appears in
            // every builder below.
            objLote.InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.QuantidadeRps = 1;
            // The emission date comes from the connection's Pegar_Data_Servidor call, not from
            // DateTime.Now.
            objLote.DataEmissao = myConexao.Pegar_Data_Servidor();
            objLote.NaturezaOperacao = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsNaturezaOperacao.Tributacao_No_Municipio;
            objLote.RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsRegimeEspecialTributacao.Microempresario_Empresa_Pequeno_Porte;
            objLote.IncentivadorCultural = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Nao;
            objLote.Status = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsStatusRps.Normal;

            // Both Simples Nacional variants mark the provider as an optant. ISS below still
            // treats them differently.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional ||
                objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                objLote.OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Sim;
            }
            else
            {
                objLote.OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Nao;
            }

            objLote.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series is parsed as an integer and zero-padded to five digits, e.g. "1" becomes
            // "00001". A non-numeric series throws FormatException.
            objLote.Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("00000");
            objLote.Tipo = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsTipoRps.RPS;
            objLote.RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            // This instance is replaced on every pass of the loop. If Itens is empty, this blank
            // instance is what gets added to the batch.
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();
            string[] sEmails;

            // objLote.Servico receives a single entry after the loop: the one built on the final
            // pass. Earlier items affect only which Descricao_Tecnica and ISS_Aliquota end up in
            // that entry.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();
                objServico.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                objServico.CodigoTributacaoMunicipio = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio;

                // A note-level description, when present, overrides the item's technical
                // description. Accents are removed either way.
                if (string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos))
                {
                    objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(objItem.Descricao_Tecnica);
                }
                else
                {
                    objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos);
                }

                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                // The one service entry carries the whole Total_Nota.
                objServico.ValorServicos = objNota_Fiscal.Total_Nota;
                objServico.IssRetido = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Nao;
                // The calculation base is the full note total, the same value as ValorServicos.
                objServico.BaseCalculo = objNota_Fiscal.Total_Nota;
                objServico.Aliquota = objItem.ISS_Aliquota;

                // Plain Simples Nacional reports zero ISS. The excess-revenue variant and every
                // other regime use the same product, ValorServicos * Aliquota, stored unrounded.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    objServico.ValorIss = 0m;
                }
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                {
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;
                }
                else
                {
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;
                }

                // The net amount comes from Total_Servicos, not from ValorServicos minus
                // withholdings.
                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                objServico.ValorDeducoes = 0m;
                objServico.ValorPis = 0m;
                objServico.ValorCofins = 0m;
                objServico.ValorInss = 0m;
                objServico.ValorIr = 0m;
                objServico.ValorCsll = 0m;
                objServico.OutrasRetencoes = 0m;
                // PIS and COFINS are always computed at 0.65% and 3% with banker's rounding to
                // cents, e.g. ValorServicos 1000.00 gives 6.50 and 30.00. They are only treated as
                // withheld when the branch below sets RetemPisCofins.
                objServico.ValorPis = Math.Round(objServico.ValorServicos * 0.0065m, 2, MidpointRounding.ToEven);
                objServico.ValorCofins = Math.Round(objServico.ValorServicos * 0.0300m, 2, MidpointRounding.ToEven);
                objServico.RetemPisCofins = false;

                // Only a recipient whose CNPJ equals this fixed value turns on withholding and
                // gets CSLL at 1%, e.g. 10.00 on 1000.00. Every other recipient keeps CSLL at
                // zero.
                if (objNota_Fiscal.Destinatario.CNPJ == "11111111000111")
                {
                    objServico.RetemPisCofins = true;
                    objServico.ValorCsll = Math.Round(objServico.ValorServicos * 0.0100m, 2, MidpointRounding.ToEven);
                }

                // The tax percentages and the IBS/CBS classification fields are fixed literals
                // written on every service entry, whatever the item or regime.
                objServico.TribPTotTribFed = "13.45";
                objServico.TribPTotTribEst = "0.00";
                objServico.TribPTotTribMun = "3.90";
                objServico.IbsFinNFSe = 0;
                objServico.IbsIndFinal = 0;
                objServico.IbsCIndOp = "050102";
                objServico.IbsIndDest = 0;
                objServico.IbsCST = "000";
                objServico.IbsCClassTrib = "000001";
                objServico.IbsCLocalidadeIncid = "";
                objServico.IbsPRedutor = "0";
                objServico.CodigoNbs = "1.2002.90.00";
            }
            // Added once, after the loop, so the batch holds one service entry even when the note
            // has several items.
            objLote.Servico.Add(objServico);

            objLote.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.Prestador.InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            // Only an exactly empty CNPJ falls back to the CPF. A null or whitespace CNPJ is sent
            // as it is.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
            {
                objLote.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            }
            else
            {
                objLote.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }

            objLote.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            objLote.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLote.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLote.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLote.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLote.Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLote.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLote.Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;

            sEmails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(new char[] { ';' });
            objLote.Tomador.ContatoEmail = sEmails[0].Trim();

            // Checks the last service entry built. For 1000.00 the retention passed on is 6.50 +
            // 30.00 + 10.00 = 46.50.
            if (objServico.RetemPisCofins)
            {
                decimal dValor_Retencao = objServico.ValorPis + objServico.ValorCofins + objServico.ValorCsll;
                Atualiza_Retencao_Valor_Titulo(objNota_Fiscal, dValor_Retencao, objServico);
                // Runs after the title and invoice updates so the note is reloaded after those
                // rows change. It runs before the XML is written.
                objNota_Fiscal.Carregar();
            }

            objLote.Gerar_Xml_Envio_Lote_v2_04();
        }

        /// <summary>
        /// Same batch layout as the 2.04 builder, but every federal withholding and the IBS/CBS
        /// values are fixed at zero. RetemPisCofins is never set, and no titles are adjusted. It
        /// also calls the v2_04 XML generator.
        /// </summary>
        public void Monta_Envio_Lote_2_05(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.QuantidadeRps = 1;
            objLote.DataEmissao = myConexao.Pegar_Data_Servidor();
            objLote.NaturezaOperacao = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsNaturezaOperacao.Tributacao_No_Municipio;
            objLote.RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsRegimeEspecialTributacao.Microempresario_Empresa_Pequeno_Porte;
            objLote.IncentivadorCultural = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Nao;
            objLote.Status = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsStatusRps.Normal;

            // True for both Simples Nacional variants. Only OptanteSimplesNacional uses it; the
            // ISS rule below checks plain Simples Nacional alone.
            bool bSimples_Nacional = objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional ||
                                     objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita;
            objLote.OptanteSimplesNacional = bSimples_Nacional
                ? CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Sim
                : CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Nao;

            objLote.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objLote.Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("00000");
            objLote.Tipo = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsTipoRps.RPS;
            objLote.RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();
            // As in the 2.04 builder, only the service built on the final pass is added after the
            // loop. An empty Itens adds the blank instance created just above.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                objServico = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico();
                objServico.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                objServico.CodigoTributacaoMunicipio = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio;

                string sDiscriminacao = string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos)
                    ? objItem.Descricao_Tecnica
                    : objNota_Fiscal.NFSE_Discriminacao_Servicos;
                objServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(sDiscriminacao);

                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                objServico.ValorServicos = objNota_Fiscal.Total_Nota;
                objServico.IssRetido = CALTARIX.NFSe.Schemas.Std.Jundiai.eTsSimNao.Nao;
                objServico.BaseCalculo = objNota_Fiscal.Total_Nota;
                objServico.Aliquota = objItem.ISS_Aliquota;

                // Zero ISS for plain Simples Nacional. Otherwise the unrounded product of value
                // and rate, so the excess-revenue variant is taxed here.
                objServico.ValorIss = objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional
                    ? 0m
                    : objServico.ValorServicos * objServico.Aliquota;

                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                objServico.ValorDeducoes = 0m;
                objServico.ValorPis = 0m;
                objServico.ValorCofins = 0m;
                objServico.ValorInss = 0m;
                objServico.ValorIr = 0m;
                objServico.ValorCsll = 0m;
                objServico.OutrasRetencoes = 0m;
                objServico.ValorIbs = 0m;
                objServico.ValorCbs = 0m;
            }
            objLote.Servico.Add(objServico);

            objLote.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.Prestador.InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            // Falls back to the CPF only when the CNPJ is exactly the empty string.
            objLote.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ != string.Empty
                ? objNota_Fiscal.Destinatario.CNPJ
                : objNota_Fiscal.Destinatario.CPF;

            objLote.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            objLote.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLote.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLote.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLote.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLote.Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLote.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLote.Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;

            string[] sEmails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(new char[] { ';' });
            objLote.Tomador.ContatoEmail = sEmails[0].Trim();

            objLote.Gerar_Xml_Envio_Lote_v2_04();
        }

        /// <summary>
        /// Query requests need only the provider CNPJ and trimmed IM; the XML generator writes into
        /// the same Envio folder as the send batch.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1)
            };
            objLote.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1)
            };
            objLote.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// Unlike the send builders, the series is passed as stored, without numeric parsing or
        /// five-digit padding.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1),
                Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS,
                Serie = objNota_Fiscal.Serie_Fiscal.Serie
            };
            objLote.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// The date range goes straight to the generator. The RPS number is converted to Int32, so
        /// a non-numeric value throws here.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1),
                Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS)
            };
            objLote.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        /// <summary>
        /// The number sent for cancellation is the note's own Numero, not Numero_RPS, converted to
        /// Int32.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps objLote = new CALTARIX.NFSe.Schemas.Std.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"))
            {
                Cnpj = objNota_Fiscal.Filial.CNPJ,
                InscricaoMunicipal = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1),
                Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero)
            };
            objLote.Gerar_Xml_CancelarNfseEnvio();
        }

        /// <summary>
        /// Spreads a withholding total across the note's receivable titles in proportion to their
        /// amounts, then records the withheld taxes on the Fiscal_Document_Out row. A zero or
        /// negative retention writes nothing. The stored procedure result guards against applying
        /// the reduction twice.
        /// </summary>
        public void Atualiza_Retencao_Valor_Titulo(clsNota_Fiscal_Propria objNota_Fiscal, decimal Valor_Retencao, CALTARIX.NFSe.Schemas.Std.Jundiai.clsServico objServico)
        {
            if (Valor_Retencao <= 0m)
            {
                return;
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsNfse_Jundiai_Verifica_Valor_Retencao");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Fiscal.Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            DataTable dtRetorno = objSP.Retorno_DataSet.Tables[0];

            // No row means nothing to update. A non-blank fiou_nsu_date means the update below
            // already ran for this note, because that step stamps it with DateTime.Now. This keeps
            // titles from being reduced a second time.
            if (dtRetorno.Rows.Count == 0 || !string.IsNullOrWhiteSpace(dtRetorno.Rows[0]["fiou_nsu_date"].ToString()))
            {
                return;
            }

            CALTARIX.SQLEdit objSQL;

            foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
            {
                // Each title loses its share of the retention, e.g. a 600.00 title on a 1000.00
                // note with 46.50 retained becomes 600 - 0.6 * 46.50 = 572.10. A Total_Nota of
                // zero throws DivideByZeroException.
                decimal dValor_Liquido = objTitulo.Valor_Emissao - objTitulo.Valor_Emissao / objNota_Fiscal.Total_Nota * Valor_Retencao;

                objSQL = new CALTARIX.SQLEdit();
                // Both the net and the gross value of the title are overwritten with the reduced
                // amount.
                objSQL.Edit("Account_ToReceive", string.Format("WHERE tore_pkey = '{0}'", Escapar_Sql(objTitulo.ID)), CALTARIX.SQLEdit.eType.Update);
                objSQL.Fd("tore_valu_liqu", dValor_Liquido, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
                objSQL.Fd("tore_valu", dValor_Liquido, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
                objSQL.CreateSQL();
                myConexao.Executar_Sql(objSQL.SQL);

                objSQL = new CALTARIX.SQLEdit();
                // The matching movement row is found by title key plus this fixed movement code,
                // and set to the same reduced value.
                objSQL.Edit("Account_ToReceive_Moviment", string.Format("WHERE remo_tore_fkey = '{0}' and remo_mofi_fkey = '{1}'", Escapar_Sql(objTitulo.ID), "010001"), CALTARIX.SQLEdit.eType.Update);
                objSQL.Fd("remo_valu", dValor_Liquido, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
                objSQL.CreateSQL();
                myConexao.Executar_Sql(objSQL.SQL);
            }

            objSQL = new CALTARIX.SQLEdit();
            objSQL.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_pkey = '{0}'", Escapar_Sql(objNota_Fiscal.Pkey)), CALTARIX.SQLEdit.eType.Update);
            // ISS is never withheld here (IssRetido is Nao), so the withheld ISS is zero.
            objSQL.Fd("fiou_iss_valor_retido_fonte", 0m, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            // Setting this date is what later makes the stored-procedure check return early.
            objSQL.Fd("fiou_nsu_date", DateTime.Now, CALTARIX.SQLEdit.eSQLEdit_DataType.DateTime, 0, false);
            // The PIS, COFINS, CSLL, IR and INSS amounts come from the service entry passed in. IR
            // and INSS are zero from both builders. Both withholding bases are the full note
            // total.
            objSQL.Fd("fiou_pis_valor_retido_fonte", objServico.ValorPis, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.Fd("fiou_cofins_valor_retido_fonte", objServico.ValorCofins, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.Fd("fiou_csll_valor_retido_fonte", objServico.ValorCsll, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.Fd("fiou_irrf_valor_retido_fonte", objServico.ValorIr, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.Fd("fiou_prev_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.Fd("fiou_prev_valor_retido_fonte", objServico.ValorInss, CALTARIX.SQLEdit.eSQLEdit_DataType.Numeric, 0, false);
            objSQL.CreateSQL();
            myConexao.Executar_Sql(objSQL.SQL);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string Escapar_Sql(object objValor)
        {
            return Convert.ToString(objValor).Replace("'", "''");
        }

        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (CALTARIX.Funcoes.Texto.Pegar_Direita(sPath, 1) != "\\")
            {
                sPath = string.Format("{0}\\", sPath);
            }

            return string.Format("{0}nfse\\{1}\\", sPath, Ultima_Pasta);
        }
    }
}
