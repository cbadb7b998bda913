/*
 * Builds the NFS-e request files for one own-issued invoice: a submission lot holding a single
 * RPS, a lot status query, a lot query, a lookup by RPS, a date-range query and a cancellation.
 * Each public Monta_ method creates a new clsLoteRps with the folder from Retorna_Path, copies
 * branch, recipient and invoice fields into it, and calls the matching Gerar_Xml_ method as its
 * last step. Retorna_Path and the server date in Monta_Envio_Lote both go through the connection
 * held by ClasseBase. Monta_Envio_Lote appends the installment text from
 * Monta_Descricao_Duplicatas to the service description.
 */
using System;
using System.Windows.Forms;
using EVRANO;
using EVRANO.Funcoes;
using EVRANO.NFSe.Schemas;
using EVRANO.NFSe.Schemas.Americana;
using EVRANO.Uteis;
using CALTARIXLib.Std;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Declares no fields of its own beyond what ClasseBase holds, and each call starts a fresh
    /// clsLoteRps, so the public methods can be called in any order.
    /// </summary>
    public class clsNFSe_Americana : ClasseBase
    {
        /// <summary>
        /// Passes a connection string to ClasseBase; the other constructor reuses an existing
        /// ConexaoSqlClient instead.
        /// </summary>
        public clsNFSe_Americana(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNFSe_Americana(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #region Private

        private Boolean Carregado
        {
            get { return this.myCarregado; }
        }

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        #endregion

        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The lot object gets the Envio folder under the configured path, the same folder that
            // every request builder in this class uses.
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            // The lot number reuses the RPS number, and the lot holds exactly one RPS, so each
            // invoice goes out in its own lot.
            objLoteRps.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Only the digits of the municipal registration are sent here, while the lot query
            // sends Filial.IM unchanged and the other queries pass it through Pegar_Esquerda.
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();
            objLoteRps.QuantidadeRps = 1;

            // Every later ListaRps[0] access in this method refers to this entry, so it must be
            // added before those assignments.
            var objRps = new clsListaRps();
            objLoteRps.ListaRps.Add(objRps);

            // The issue date comes from the database server through the base connection, not from
            // the local clock.
            objLoteRps.ListaRps[0].DataEmissao = this.myConexao.Pegar_Data_Servidor();
            // Nature of operation, special regime, cultural incentive and status are the same
            // fixed values whatever regime the branch uses.
            objLoteRps.ListaRps[0].NaturezaOperacao = eNaturezaOperacao._1_Tributacao_No_Municipio;
            objLoteRps.ListaRps[0].RegimeEspecialTributacao = eRegimeEspecialTributacao._6_ME_Ou_EPP_do_Simples_Nacional;
            objLoteRps.ListaRps[0].IncentivadorCultural = eSimNao._2_Nao;
            objLoteRps.ListaRps[0].Status = eStatusRps._1_Normal;
            // Both Simples Nacional regimes, including the one over the revenue limit, mark the
            // provider as opting in; any other regime is sent as not opting.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional ||
                objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                objLoteRps.ListaRps[0].OptanteSimplesNacional = eSimNao._1_Sim;
            else
                objLoteRps.ListaRps[0].OptanteSimplesNacional = eSimNao._2_Nao;

            objLoteRps.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Converting the series to an integer and back drops leading zeros, e.g. "001" becomes
            // "1"; a non-numeric series makes Convert.ToInt32 throw.
            objLoteRps.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            objLoteRps.ListaRps[0].Tipo = eTipoRps._1_RPS;
            objLoteRps.ListaRps[0].RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social.Remover_Acentos();

            // Starts with the customer order reference; one fragment per item is added in the
            // loop, and the whole text goes into Discriminacao afterwards.
            var Descricao = string.Empty;
            Descricao = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";
            var objServico = new clsServico();
            // Service value and, through the loop, calculation base use the invoice's
            // products-and-services total rather than a sum of item amounts.
            objServico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;

            // Only one clsServico is sent: each pass overwrites its list item, CNAE, municipality,
            // withholding flag and rate, so after the loop they hold the last item's values, while
            // the description grows by one fragment per item.
            foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
            {
                objServico.ItemListaServico = item.Produto.Lista_Servico.ID;
                objServico.CodigoCnae = objNota_Fiscal.Filial.CNAE.Pegar_Numeros();
                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                objServico.IssRetido = eSimNao._2_Nao;
                objServico.BaseCalculo = objServico.ValorServicos;
                objServico.Aliquota = item.ISS_Aliquota;
                Descricao = Descricao + item.Descricao + " ";
                Descricao = Descricao + item.Descricao_Tecnica.Remover_Acentos() + " ";
                // The invoice-level discrimination text is appended once per item, so with three
                // items it appears three times.
                Descricao = Descricao + objNota_Fiscal.NFSE_Discriminacao_Servicos.Remover_Acentos() + " ";
                // Item amount is unit value times quantity in n2 format, e.g. 3 units at 10 give
                // 30 with two decimals and the current culture's separator.
                Descricao = Descricao + "R$" + (item.Valor_Unitario * item.Quantidade).ToString("n2") + "; ";

                // ISS is zero for plain Simples Nacional; for every other regime it is the whole
                // service value times the current item's rate, e.g. 1000 at a rate of 0.05 gives
                // 50.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    objServico.ValorIss = objServico.ValorIss = 0;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;
                else
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;

                // Net value is Total_Servicos, which need not match ValorServicos, the
                // products-and-services total.
                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
            }

            // The service value is the products-and-services total of the invoice.
            objServico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            // Final text is any existing Discriminacao, the item text, the invoice observations, a
            // semicolon and the installment list.
            objServico.Discriminacao = objServico.Discriminacao + Descricao + objNota_Fiscal.Observacoes + "; " + this.Monta_Descricao_Duplicatas(objNota_Fiscal);
            objLoteRps.ListaRps[0].Servico.Add(objServico);

            // Provider identity repeats the lot's CNPJ and digits-only registration.
            objLoteRps.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.ListaRps[0].Prestador.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();

            // A recipient with an empty CNPJ is identified by CPF instead.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;

            // Unlike the RPS-level RazaoSocial set above, the recipient name here keeps its
            // accents.
            objLoteRps.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            objLoteRps.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLoteRps.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLoteRps.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLoteRps.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLoteRps.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLoteRps.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLoteRps.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            objLoteRps.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first entry of the semicolon-separated Email_Nfe value is used, trimmed; a
            // value without semicolons is used whole.
            String[] Email = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objLoteRps.ListaRps[0].Tomador.ContatoEmail = Email[0].ToString().Trim();

            // Called last, once RPS, service, provider and recipient are filled in.
            objLoteRps.Gerar_Xml_Envio_Lote();
        }
        /// <summary>
        /// For each receivable title appends " Venc.: " with the current due date as dd/MM/yyyy, "
        /// Valor.: R$ " with the issued value in n2, then "| "; an invoice with no titles yields an
        /// empty string.
        /// </summary>
        public String Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int contador = 1;
            String Descricao = "";
            foreach (clsTitulo_Receber parc in objNota_Fiscal.Titulos_Receber)
            {
                Descricao = Descricao + " Venc.: " + parc.Vencimento_Atual.ToString("dd/MM/yyyy");
                Descricao = Descricao + " Valor.: R$ " + parc.Valor_Emissao.ToString("n2");
                Descricao = Descricao + "| ";
                contador++;
            }
            return Descricao;
        }
        /// <summary>
        /// Sets only CNPJ and registration; this status query carries no protocol or RPS number.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Passes the registration length minus one to Pegar_Esquerda, e.g. 8 for a
            // nine-character IM.
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            objLoteRps.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// Identifies the lot by the receipt number stored on the electronic invoice plus the RPS
        /// number.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            objLoteRps.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM;
            objLoteRps.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// Looks up the NFS-e by RPS number and by the series exactly as stored, without the
        /// leading-zero removal done when submitting.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);
            objLoteRps.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objLoteRps.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;

            objLoteRps.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// Date-range query: both dates go straight to the generator, and the RPS number is
        /// converted to an integer first.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);
            objLoteRps.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLoteRps.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        /// <summary>
        /// Cancellation identifies the note by the invoice's own Numero, not by the RPS number used
        /// in the other requests.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);
            objLoteRps.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);
            objLoteRps.Gerar_Xml_CancelarNfseEnvio();
        }

        /// <summary>
        /// Reads NFE_UNINFE_PATH for the invoice's branch, adds a trailing backslash if missing and
        /// appends nfse plus the given folder, e.g. D:\base becomes D:\base\nfse\Envio\.
        /// </summary>
        private String Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, String Ultima_Pasta)
        {
            string objUninfe_Diretorio = String.Empty;
            string PathArqUpload = string.Empty;

            objUninfe_Diretorio = clsParametro.Pegar(this.myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;

            // A path that already ends in a backslash is left as is, so the separator is never
            // doubled.
            if (objUninfe_Diretorio.Pegar_Direita(1) != "\\")
            {
                objUninfe_Diretorio = string.Format("{0}\\", objUninfe_Diretorio);
            }

            return PathArqUpload = string.Format("{0}nfse\\{1}\\", objUninfe_Diretorio, Ultima_Pasta);
        }
    }
}
