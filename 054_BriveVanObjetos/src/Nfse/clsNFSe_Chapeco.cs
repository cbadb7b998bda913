/*
 * Builds the NFS-e request files for one own-issued invoice on the Chapeco schema classes: a
 * submission lot holding a single RPS, a lot status query, a lot query, a lookup by RPS, a
 * date-range query and a cancellation. Each public Monta_ method creates a new clsLoteRps with the
 * folder from Retorna_Path, fills branch, recipient and invoice fields, and ends with the matching
 * Gerar_Xml_ call. The configured path and the issue date are both read through the connection
 * kept by ClasseBase. Submission sums item amounts into the service value inside its loop, then
 * replaces that value with the invoice total, and appends the installment lines from
 * Monta_Descricao_Duplicatas.
 */
using System;
using System.Windows.Forms;
using EVRANO;
using EVRANO.Funcoes;
using EVRANO.NFSe.Schemas;
using EVRANO.NFSe.Schemas.Chapeco;
using EVRANO.Uteis;
using CALTARIXLib.Std;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Declares no fields of its own beyond what ClasseBase holds; every call builds its own
    /// clsLoteRps, so call order does not matter.
    /// </summary>
    public class clsNFSe_Chapeco : ClasseBase
    {
        /// <summary>
        /// Passes a connection string to ClasseBase; the other constructor reuses an existing
        /// ConexaoSqlClient.
        /// </summary>
        public clsNFSe_Chapeco(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNFSe_Chapeco(clsSessao objSessao, ConexaoSqlClient objConexao)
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
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            // The lot number reuses the RPS number, and each lot carries exactly one RPS.
            objLoteRps.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Only the digits of the municipal registration are sent in the submission lot.
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();
            objLoteRps.QuantidadeRps = 1;

            var objRps = new clsListaRps();
            // Every later ListaRps[0] access in this method refers to this entry, so it must be
            // added first.
            objLoteRps.ListaRps.Add(objRps);

            // The issue date is the database server's date, not the local clock.
            objLoteRps.ListaRps[0].DataEmissao = this.myConexao.Pegar_Data_Servidor();
            objLoteRps.ListaRps[0].NaturezaOperacao = eNaturezaOperacao._1_Tributacao_No_Municipio;
            objLoteRps.ListaRps[0].RegimeEspecialTributacao = eRegimeEspecialTributacao._6_ME_Ou_EPP_do_Simples_Nacional;
            objLoteRps.ListaRps[0].IncentivadorCultural = eSimNao._2_Nao;
            objLoteRps.ListaRps[0].Status = eStatusRps._1_Normal;
            // Either Simples Nacional regime, including the one over the revenue limit, marks the
            // provider as opting in; any other regime does not.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional ||
                objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                objLoteRps.ListaRps[0].OptanteSimplesNacional = eSimNao._1_Sim;
            else
                objLoteRps.ListaRps[0].OptanteSimplesNacional = eSimNao._2_Nao;

            objLoteRps.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Converting through an integer drops leading zeros, e.g. "001" becomes "1"; a
            // non-numeric series makes Convert.ToInt32 throw.
            objLoteRps.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            objLoteRps.ListaRps[0].Tipo = eTipoRps._1_RPS;
            objLoteRps.ListaRps[0].RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social.Remover_Acentos();

            // Descricao gathers one fragment per item in the loop, while Discriminacao is
            // assembled separately after the loop.
            var Descricao = string.Empty;
            Descricao = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";
            var objServico = new clsServico();

            // Each pass overwrites list item, CNAE, municipality, rate, net value and deductions,
            // but ValorServicos accumulates, e.g. 2 units at 100 then 1 at 50 give 200 and then
            // 250.
            foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
            {
                objServico.ItemListaServico = item.Produto.Lista_Servico.ID;
                objServico.CodigoCnae = objNota_Fiscal.Filial.CNAE.Pegar_Numeros();
                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                objServico.ValorServicos = objServico.ValorServicos + item.Valor_Unitario * item.Quantidade;
                objServico.IssRetido = eSimNao._2_Nao;
                // BaseCalculo follows the running sum, so after the loop it equals the sum of all
                // item amounts.
                objServico.BaseCalculo = objServico.ValorServicos;
                objServico.Aliquota = item.ISS_Aliquota;
                Descricao = Descricao + item.Descricao + " ";
                Descricao = Descricao + item.Descricao_Tecnica.Remover_Acentos() + " ";
                Descricao = Descricao + objNota_Fiscal.NFSE_Discriminacao_Servicos.Remover_Acentos() + " ";
                Descricao = Descricao + "R$" + (item.Valor_Unitario * item.Quantidade).ToString("n2") + "; ";

                // ISS uses the running sum and the current item's rate, so it ends as the full
                // item sum times the last item's rate, e.g. 250 at 0.02 gives 5; plain Simples
                // Nacional forces zero.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    objServico.ValorIss = objServico.ValorIss = 0;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;
                else
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;

                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                // Deductions carry the invoice's total discount.
                objServico.ValorDeducoes = objNota_Fiscal.Total_Desconto;
            }

            // Replaces the summed value with the invoice total, while BaseCalculo and ValorIss
            // keep the values built from the item sum.
            objServico.ValorServicos = objNota_Fiscal.Total_Nota;
            // Discriminacao is the order reference, a fixed service label, the observations, a
            // semicolon and a line break, followed by the installment lines.
            objServico.Discriminacao = objServico.Discriminacao + "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - Prestação de Serviço - " + objNota_Fiscal.Observacoes + ";\n" + this.Monta_Descricao_Duplicatas(objNota_Fiscal);
            objLoteRps.ListaRps[0].Servico.Add(objServico);

            objLoteRps.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.ListaRps[0].Prestador.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();

            // Recipients whose state code is EX are identified by ID_Estrangeiro; otherwise CNPJ
            // is used, or CPF when CNPJ is empty.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.ID_Estrangeiro;
            }
            else
            {
                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                    objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
                else
                    objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }

            objLoteRps.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            objLoteRps.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLoteRps.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLoteRps.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLoteRps.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLoteRps.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLoteRps.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            // A period is appended to Complemento and to the observations below, so an empty value
            // is sent as ".".
            objLoteRps.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento + ".";

            objLoteRps.ListaRps[0].InformacoesComplementares = objNota_Fiscal.Observacoes + ".";

            objLoteRps.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first entry of the semicolon-separated Email_Nfe value is used, trimmed; a
            // value without semicolons is used whole.
            String[] Email = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objLoteRps.ListaRps[0].Tomador.ContatoEmail = Email[0].ToString().Trim();

            // Called last, after RPS, service, provider and recipient are set.
            objLoteRps.Gerar_Xml_Envio_Lote();
        }
        /// <summary>
        /// For each receivable title appends " Venc.: " with the current due date as dd/MM/yyyy and
        /// " Valor.: R$ " with the issued value in n2, ending in "| " and a line feed, so each
        /// installment takes its own line; no titles give an empty string.
        /// </summary>
        public String Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int contador = 1;
            String Descricao = "";
            foreach (clsTitulo_Receber parc in objNota_Fiscal.Titulos_Receber)
            {
                Descricao = Descricao + " Venc.: " + parc.Vencimento_Atual.ToString("dd/MM/yyyy");
                Descricao = Descricao + " Valor.: R$ " + parc.Valor_Emissao.ToString("n2");
                Descricao = Descricao + "| \n";
                contador++;
            }
            return Descricao;
        }
        /// <summary>
        /// Status query with CNPJ and registration only, no protocol or RPS number.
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
        /// Identifies the lot by the stored receipt number plus the RPS number.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            var objLoteRps = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            objLoteRps.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Puts ten zero characters in front of the whole registration, which is neither
            // reduced to digits nor passed through Pegar_Esquerda.
            objLoteRps.InscricaoMunicipal = "0000000000" + objNota_Fiscal.Filial.IM;
            objLoteRps.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// Looks up the NFS-e by RPS number and by the series exactly as stored, without the
        /// leading-zero removal used when submitting.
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
        /// converted to an integer.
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
        /// Cancellation identifies the note by the invoice's Numero, not by its RPS number.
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
        /// Reads NFE_UNINFE_PATH for the invoice's branch, ensures a trailing backslash and appends
        /// nfse plus the given folder, e.g. D:\base becomes D:\base\nfse\Envio\.
        /// </summary>
        private String Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, String Ultima_Pasta)
        {
            string objUninfe_Diretorio = String.Empty;
            string PathArqUpload = string.Empty;

            objUninfe_Diretorio = clsParametro.Pegar(this.myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;

            // A path already ending in a backslash is kept, so the separator is not doubled.
            if (objUninfe_Diretorio.Pegar_Direita(1) != "\\")
            {
                objUninfe_Diretorio = string.Format("{0}\\", objUninfe_Diretorio);
            }

            return PathArqUpload = string.Format("{0}nfse\\{1}\\", objUninfe_Diretorio, Ultima_Pasta);
        }
    }
}
