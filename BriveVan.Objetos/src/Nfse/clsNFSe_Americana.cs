/*
 * Builds NFS-e request files for one invoice (clsNota_Fiscal_Propria) through the clsLoteRps
 * schema object: a one-RPS batch submission, batch status and batch lookups, lookup by RPS, a
 * date-range query and a cancellation. Each public Monta_ method creates a clsLoteRps from the
 * folder given by Retorna_Path, copies fields from the invoice's branch (Filial),
 * electronic-invoice data and recipient, and then calls one Gerar_Xml_ method as its last step.
 * Monta_Envio_Lote also calls Monta_Descricao_Duplicatas to add the receivables to the service
 * description. The methods keep no state of their own between calls; they share only the
 * ClasseBase connection, which supplies the server date and the path parameter.
 */
using System;

using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Std;
using CALTARIX.NFSe.Schemas.Std.Americana;

namespace BriveVan.Objetos.Nfse
{
    public class clsNFSe_Americana : ClasseBase
    {
        /// <summary>
        /// Takes a connection string; the overload below reuses an existing ConexaoSqlClient. Both
        /// hand their arguments to ClasseBase.
        /// </summary>
        public clsNFSe_Americana(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }

        public clsNFSe_Americana(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }

        private bool Carregado { get { return myCarregado; } }

        private void Salvar()
        {

        }

        private void Carregar()
        {

        }

        /// <summary>
        /// Fills a batch holding exactly one RPS and writes its XML only after every field is set.
        /// </summary>
        public void Monta_Envio_Lote(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsLoteRps objLote = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            // The batch number reuses the RPS number, so each RPS gets its own batch; this matches
            // QuantidadeRps being fixed at 1.
            objLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();
            objLote.QuantidadeRps = 1;

            clsListaRps objRps = new clsListaRps();
            objLote.ListaRps.Add(objRps);

            // The emission date comes from the database server's clock, not the local machine's.
            objLote.ListaRps[0].DataEmissao = myConexao.Pegar_Data_Servidor();
            objLote.ListaRps[0].NaturezaOperacao = eNaturezaOperacao.Nenhuma_Deducao;
            objLote.ListaRps[0].RegimeEspecialTributacao = eRegimeEspecialTributacao.Microempresa_Municipal;
            objLote.ListaRps[0].IncentivadorCultural = eSimNao.Nao;
            objLote.ListaRps[0].Status = eStatusRps.Normal;

            // Both Simples Nacional regimes count as optante here, though the ISS branch below
            // treats them differently.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
            {
                objLote.ListaRps[0].OptanteSimplesNacional = eSimNao.Sim;
            }
            else
            {
                objLote.ListaRps[0].OptanteSimplesNacional = eSimNao.Nao;
            }

            objLote.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Parsing to int and formatting with "0" drops leading zeros, so series "001" is sent
            // as "1".
            objLote.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            objLote.ListaRps[0].Tipo = eTipoRps.RPS;
            

            // Accents are stripped from the RPS name, but Tomador.RazaoSocial below is sent
            // unchanged.
            objLote.ListaRps[0].RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social.Remover_Acentos();

            string sDiscriminacao = string.Empty;

            sDiscriminacao = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";

            // A single clsServico stands for the whole invoice. The loop overwrites its fields for
            // each item, so after the loop they hold the last item's values. For items with rates
            // 0.02 and 0.05, Aliquota ends as 0.05. Only sDiscriminacao gathers text from every
            // item.
            clsServico objServico = new clsServico();
            objServico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;

            // Itens
            foreach (BriveVan.Objetos.clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                objServico.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                // Busca o código da atividade do Cnae
                objServico.CodigoCnae = objNota_Fiscal.Filial.CNAE.Pegar_Numeros();
                objServico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

                objServico.IssRetido = eSimNao.Nao;
                // The base is the whole invoice's service total, not the current item's value.
                objServico.BaseCalculo = objServico.ValorServicos;
                objServico.Aliquota = objItem.ISS_Aliquota;

                // These rates and the NBS code below are fixed constants, applied whatever the
                // item.
                objServico.AliquotaPis = 0.65M;
                objServico.AliquotaCofins = 3.00M;

                objServico.CodigoNbs = "120015000";

                //Preenche Discriminação Serviços
                sDiscriminacao = sDiscriminacao + objItem.Descricao + " ";
                sDiscriminacao = sDiscriminacao + objItem.Descricao_Tecnica.Remover_Acentos() + " ";
                sDiscriminacao = sDiscriminacao + objNota_Fiscal.NFSE_Discriminacao_Servicos.Remover_Acentos() + " ";
                // The item value is unit price times quantity, formatted with "n2" in the current
                // culture. Two units at 150.5 give 301.00 with that culture's separators.
                sDiscriminacao = sDiscriminacao + "R$" + (objItem.Valor_Unitario * objItem.Quantidade).ToString("n2") + "; ";

                // ISS is zero only for plain Simples Nacional. Every other regime computes
                // ValorServicos * Aliquota; for example 1000 * 0.02 gives 20.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    objServico.ValorIss = 0.00M;
                }
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                {
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;
                }
                else
                {
                    objServico.ValorIss = objServico.ValorServicos * objServico.Aliquota;
                }

                // The net value is taken from Total_Servicos, not derived from ValorServicos minus
                // ISS.
                objServico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
            }

            objServico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;

            // Discriminação
            objServico.Discriminacao += sDiscriminacao + objNota_Fiscal.Observacoes + "; " + Monta_Descricao_Duplicatas(objNota_Fiscal);

            // Novo IBS/CBS.
            objServico.IBSCBS = new clsIBSCBS();
            // The IBS/CBS operation, situation and classification codes are fixed strings sent for
            // every invoice.
            objServico.IBSCBS.OperacaoUsoConsumoPessoal = eOperacaoUsoConsumoPessoal.Credito;
            objServico.IBSCBS.Operacao = "01";

          
            objServico.IBSCBS.ValoresTributos = new clsValoresTributos();
            objServico.IBSCBS.ValoresTributos.SituacaoTributaria = "001";
            objServico.IBSCBS.ValoresTributos.ClassificacaoTributaria = "001300";

            // The service is added even if Itens is empty. In that case its per-item fields stay
            // unset, and the description holds only the order prefix, the observations and the
            // duplicates.
            objLote.ListaRps[0].Servico.Add(objServico);

            objLote.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.ListaRps[0].Prestador.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Numeros();

            // Tomador
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
            {
                // CNPJ wins whenever it differs from string.Empty; otherwise the CPF is sent.
                objLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            }
            else
            {
                objLote.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }

            objLote.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            objLote.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLote.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLote.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLote.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLote.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLote.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLote.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            objLote.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;

            var xEmails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');

            objLote.ListaRps[0].Tomador.ContatoEmail = xEmails[0].ToString().Trim();

            objLote.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Builds one segment per receivable, with the due date as dd/MM/yyyy and the issue value
        /// in "n2", each ending with "| ". With no receivables it returns an empty string.
        /// </summary>
        public string Monta_Descricao_Duplicatas(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string sDup = "";
            foreach (BriveVan.Objetos.clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
            {
                sDup = sDup + " Venc.: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy");
                sDup = sDup + " Valor.: R$ " + objTitulo.Valor_Emissao.ToString("n2");
                sDup = sDup + "| ";
            }

            return sDup;
        }

        public void Monta_ConsultarSituacaoLoteRpsEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsLoteRps objLote = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Here the IM goes through Pegar_Esquerda with Length - 1. Monta_Envio_Lote sends only
            // its digits, and Monta_ConsultarLoteRpsEnvio sends it unchanged.
            objLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            objLote.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        public void Monta_ConsultarLoteRpsEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsLoteRps objLote = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // The protocol is the batch receipt number stored on the electronic-invoice record.
            objLote.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            objLote.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM;

            objLote.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        public void Monta_ConsultarNfsePorRps(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsLoteRps objLote = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            objLote.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series is passed raw here, while Monta_Envio_Lote sends it without leading
            // zeros.
            objLote.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;

            objLote.Gerar_Xml_ConsultarNfsePorRps();
        }

        public void Monta_ConsultarNfseEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            clsLoteRps objLote = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            objLote.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);

            objLote.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        public void Monta_CancelarNfseEnvio(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal)
        {
            clsLoteRps objLote = new clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = objNota_Fiscal.Filial.IM.Pegar_Esquerda(objNota_Fiscal.Filial.IM.Length - 1);

            // Cancellation identifies the document by the invoice's own Numero, not by the RPS
            // number used in the other requests.
            objLote.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            objLote.Gerar_Xml_CancelarNfseEnvio();
        }

        private string Retorna_Path(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Path = string.Empty;

            // The base folder is the per-branch parameter NFE_UNINFE_PATH, with "" as the default.
            Path = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (Path.Pegar_Direita(1) != "\\")
            {
                Path = string.Format(@"{0}\", Path);
            }

            return string.Format(@"{0}nfse\{1}\", Path, Ultima_Pasta);
        }
    }
}
