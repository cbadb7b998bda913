/*
 * Builds the XML request files for the Jaguariúna NFS-e service from one of the company's own
 * fiscal notes: sending a lot, checking a lot's status or contents, looking up an NFS-e by RPS or
 * by period, and cancelling one. Each public Monta_ method asks Retorna_Path for the "Envio"
 * folder, fills a fresh Jaguariuna clsLoteRps with the branch CNPJ, the municipal registration
 * passed through Pegar_Numeros and the fields that request needs, and then calls the matching
 * Gerar_Xml_ method, which writes the file. Calls are independent of each other. The only state
 * they share is the session and connection inherited from ClasseBase.
 */
using System;
using Microsoft.Data.SqlClient;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.Nfse
{
    public class clsNFSe_Jaguariuna : ClasseBase
    {


        #region Construtores
        public clsNFSe_Jaguariuna(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {            
        }
        public clsNFSe_Jaguariuna(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Exposes the base class's myCarregado flag. Nothing in this class sets it.
        /// </summary>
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
        /// Sends exactly one RPS per lot. The lot number is the RPS number converted to int, so a
        /// non-numeric Numero_RPS throws a conversion exception before any XML is written.
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps xEnvioLote = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(sPath);
            xEnvioLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            xEnvioLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            xEnvioLote.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // Must agree with the single ListaRps entry added next. Every ListaRps[0] assignment
            // below fills that entry.
            xEnvioLote.QuantidadeRps = 1;
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps xLista = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps();
            xEnvioLote.ListaRps.Add(xLista);
            // The emission date comes from the database server clock through the shared
            // connection, not from the local machine.
            xEnvioLote.ListaRps[0].DataEmissao = this.myConexao.Pegar_Data_Servidor();
            xEnvioLote.ListaRps[0].NaturezaOperacao = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eNaturezaOperacao.Um;
            xEnvioLote.ListaRps[0].RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eRegimeEspecialTributacao.Seis;
            xEnvioLote.ListaRps[0].IncentivadorCultural = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.Dois;
            xEnvioLote.ListaRps[0].Status = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eStatusRps.Normal;

            // Both Simples Nacional regimes, including the one over the revenue limit, mark the
            // provider as a Simples optant. Every other regime sends "Dois".
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional ||
                objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                xEnvioLote.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.Um;
            }
            else
            {
                xEnvioLote.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.Dois;
            }

            xEnvioLote.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Goes through int so that, for example, a series stored as "001" is sent as "1". A
            // non-numeric series throws here.
            xEnvioLote.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            xEnvioLote.ListaRps[0].Tipo = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eTipoRps.Um;
            xEnvioLote.ListaRps[0].RazaoSocial = CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            String sDiscriminacaoServico = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";

            // The first item alone supplies the service code and the ISS rate for the whole note.
            // A note with no items fails on this index.
            clsNota_Fiscal_Propria_Item itemRef = objNota_Fiscal.Itens[0];
            // A missing municipal code becomes an empty string, so it reaches the length check
            // below instead of failing on null.
            String sCodigoServico = Texto.Pegar_Numeros(itemRef.Produto.Lista_Servico.Codigo_Tributacao_Municipio ?? String.Empty);
            // Anything but exactly six digits, empty included, stops the build with a message
            // naming the service list item and the product. No file is written in that case.
            if (sCodigoServico.Length != 6)
            {
                throw new Exception("Item da lista de serviços '" + itemRef.Produto.Lista_Servico.ID +
                    "' (produto '" + itemRef.Produto.Descricao + "') sem o código de tributação municipal de Jaguariúna. " +
                    "Informe em Lista_Servicos.lisv_codigo_tributacao_municipio os 6 dígitos do item na Prefeitura (ex.: 140101). " +
                    "Valor atual: '" + itemRef.Produto.Lista_Servico.Codigo_Tributacao_Municipio + "'.");
            }

            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsServico xServico = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsServico();
            // Turns the six-digit code into the dotted item number. For example, 140101 gives
            // "14.01.01", while the undotted code goes into CodigoTributacaoMunicipio.
            xServico.ItemListaServico = sCodigoServico.Substring(0, 2) + "." + sCodigoServico.Substring(2, 2) + "." + sCodigoServico.Substring(4, 2);
            xServico.CodigoTributacaoMunicipio = sCodigoServico;
            xServico.CodigoCnae = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Filial.CNAE);
            xServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            xServico.IssRetido = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.Dois;
            xServico.ResponsavelRetencao = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eResponsavelRetencao.Um;
            xServico.ExigibilidadeISS = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eExigibilidadeISS.Um;
            // The service value and calculation base come from Total_Produtos_Servicos, while the
            // net amount further down comes from Total_Servicos. The two can differ.
            xServico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            xServico.BaseCalculo = xServico.ValorServicos;
            // The item's own ISS rate wins when it is positive. A zero or negative rate falls back
            // to the branch's Aliquota_ISSQN.
            decimal decAliquota = itemRef.ISS_Aliquota > decimal.Zero ? itemRef.ISS_Aliquota : objNota_Fiscal.Filial.Aliquota_ISSQN;
            xServico.Aliquota = decAliquota;

            // Only plain Simples Nacional sends zero ISS. The over-the-limit Simples regime and
            // every other regime compute the tax.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
            {
                xServico.ValorIss = 0;
            }
            else
            {
                // The rate is a percent. For example, 1000.00 at 2.5 gives 25.00, rounded to two
                // decimals.
                xServico.ValorIss = Math.Round(xServico.ValorServicos * decAliquota / 100, 2);
            }
            xServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
            // Deductions and all federal retentions are sent as zero, whatever the note carries.
            xServico.ValorDeducoes = 0;
            xServico.ValorPis = 0;
            xServico.ValorCofins = 0;
            xServico.ValorInss = 0;
            xServico.ValorIr = 0;
            xServico.ValorCsll = 0;
            xServico.OutrasRetencoes = 0;
            xServico.CST = "00";
            xServico.CodigoNbs = "120029000";
            xServico.CIndOp = "050101";
            xServico.CClassTribReg = "000001";

            // Each item adds its description, its technical description and its amount. The
            // note-level NFSE_Discriminacao_Servicos text is appended once per item, so it repeats
            // on notes with several items. The amount is quantity times unit price with "n2" under
            // the current culture. For example, 2 × 150 shows as "R$300.00" or "R$300,00"
            // depending on the culture.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                sDiscriminacaoServico += objItem.Descricao + " ";
                sDiscriminacaoServico += CALTARIX.Funcoes.Texto.Remover_Acentos(objItem.Descricao_Tecnica) + " ";
                sDiscriminacaoServico += CALTARIX.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos) + " ";
                sDiscriminacaoServico += "R$" + (objItem.Valor_Unitario * objItem.Quantidade).ToString("n2") + "; ";
            }

            // Accents are stripped from the whole text, including the observations and the
            // due-date list. Item descriptions were added without their own stripping, so this is
            // the step that removes their accents.
            xServico.Discriminacao = CALTARIX.Funcoes.Texto.Remover_Acentos(sDiscriminacaoServico + objNota_Fiscal.Observacoes + "; " + Monta_Descricao_Duplicatas(objNota_Fiscal));
            xEnvioLote.ListaRps[0].Servico.Add(xServico);
            xEnvioLote.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            xEnvioLote.ListaRps[0].Prestador.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);

            // Only a CNPJ equal to the empty string switches the taker document to the CPF.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
            {
                xEnvioLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            }
            else
            {
                xEnvioLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }
            xEnvioLote.ListaRps[0].Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            xEnvioLote.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            xEnvioLote.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            xEnvioLote.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            xEnvioLote.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            xEnvioLote.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            xEnvioLote.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            xEnvioLote.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            xEnvioLote.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            xEnvioLote.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            string[] vetEmail = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            xEnvioLote.ListaRps[0].Tomador.ContatoEmail = vetEmail[0].ToString().Trim();
            xEnvioLote.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Lists each receivable as " Venc.: dd/MM/yyyy Valor.: R$ n2| ". With no receivables it
        /// returns an empty string, and the discrimination then ends in "; ".
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            String stbDuplicata = "";

            foreach (clsTitulo_Receber objReceber in objNota_Fiscal.Titulos_Receber)
            {
                stbDuplicata = stbDuplicata + " Venc.: " + objReceber.Vencimento_Atual.ToString("dd/MM/yyyy");
                stbDuplicata = stbDuplicata + " Valor.: R$ " + objReceber.Valor_Emissao.ToString("n2");
                stbDuplicata += "| ";
            }
            return stbDuplicata;
        }

        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps xConsultaSituacaoLoteRps = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(sPath);
            xConsultaSituacaoLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Uses the same Pegar_Numeros form of the registration as the lot it queries.
            xConsultaSituacaoLoteRps.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            xConsultaSituacaoLoteRps.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps xLoteRps = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(sPath);
            xLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Pairs the lot receipt number stored on the note with the RPS number. In this request
            // the RPS number sits on the lot object, not in ListaRps.
            xLoteRps.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            xLoteRps.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            xLoteRps.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            xLoteRps.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps xConsultarNota = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(sPath);
            xConsultarNota.Cnpj = objNota_Fiscal.Filial.CNPJ;
            xConsultarNota.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // Adds the single RPS entry that the ListaRps[0] lines below fill. Number, series and
            // type are what identify the NFS-e in this query.
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps xRps = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps();
            xConsultarNota.ListaRps.Add(xRps);
            xConsultarNota.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Series conversion here matches the lot submission, so both requests carry the same
            // value.
            xConsultarNota.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            xConsultarNota.ListaRps[0].Tipo = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eTipoRps.Um;
            xConsultarNota.Gerar_Xml_ConsultarNfsePorRps();
        }

        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps xConsultarLote = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(sPath);
            xConsultarLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            xConsultarLote.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // The period query sends the RPS number at lot level. The start and end dates are
            // passed straight to the generator.
            xConsultarLote.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            xConsultarLote.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string sPath = this.Retorna_Path(objNota_Fiscal, "Envio");
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps xCancelarNota = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(sPath);
            xCancelarNota.Cnpj = objNota_Fiscal.Filial.CNPJ;
            xCancelarNota.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // As in the RPS query, adds the one entry that ListaRps[0] fills.
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps xRps = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps();
            xCancelarNota.ListaRps.Add(xRps);
            // Cancellation uses the note's own Numero, not its RPS number, converted to int.
            xCancelarNota.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);
            xCancelarNota.Gerar_Xml_CancelarNfseEnvio();
        }
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string str_Path = string.Empty;
            str_Path = clsParametro.Pegar(this.myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (Texto.Pegar_Direita(str_Path, 1) != "\\")
            {
                str_Path = string.Format("{0}\\", str_Path);
            }
                
            return string.Format("{0}nfse\\{1}\\", str_Path, Ultima_Pasta);
        }

        #endregion

    }
}
