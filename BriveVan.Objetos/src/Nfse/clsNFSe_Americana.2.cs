/*
 * Turns an own-issued invoice into NFS-e request files for the Americana schema classes. Each
 * Monta_ method except Monta_Descricao_Duplicatas builds a fresh clsLoteRps pointed at the folder
 * from Retorna_Path and ends by calling one Gerar_Xml_ method to write the request.
 * Monta_Envio_Lote fills a single RPS with provider, service, tax and recipient data, using
 * Monta_Descricao_Duplicatas for the receivable text. The query and cancel methods set only the
 * identifiers their request needs. The methods share no state beyond the connection inherited from
 * ClasseBase.
 */
using System;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Std.Americana;

namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// Both constructors only forward the session and either a connection string or an open
    /// connection to ClasseBase, which provides myConexao for the server date and parameter
    /// lookups.
    /// </summary>
    public class clsNFSe_Americana : ClasseBase
    {
        public clsNFSe_Americana(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsNFSe_Americana(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        bool Carregado
        {
            get { return myCarregado; }
        }

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }


        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            // The lot number is the RPS number converted with Convert.ToInt32, so an RPS number
            // that does not convert throws before any XML is written.
            objLoteRps.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // Exactly one RPS is sent per lot, which is why every later line addresses
            // ListaRps[0].
            objLoteRps.QuantidadeRps = 1;

            clsListaRps obListaRps = new clsListaRps();
            objLoteRps.ListaRps.Add(obListaRps);

            /// Tag: InfDeclaracaoPrestacaoServico
            objLoteRps.ListaRps[0].DataEmissao = myConexao.Pegar_Data_Servidor();
            objLoteRps.ListaRps[0].NaturezaOperacao = eNaturezaOperacao.TributaacaoNoMunicipio;
            objLoteRps.ListaRps[0].RegimeEspecialTributacao = eRegimeEspecialTributacao.SimplesNacional;
            objLoteRps.ListaRps[0].IncentivadorCultural = eSimNao.Nao;
            objLoteRps.ListaRps[0].Status = eStatusRps.Normal;

            // Both Simples Nacional regimes mark the provider as an opting company; every other
            // regime sends Nao.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                objLoteRps.ListaRps[0].OptanteSimplesNacional = eSimNao.Sim;
            else
                objLoteRps.ListaRps[0].OptanteSimplesNacional = eSimNao.Nao;

            /// Tag: IdentificacaoRps
            objLoteRps.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series is normalized through an integer, so a series stored as "001" is sent as
            // "1".
            objLoteRps.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            objLoteRps.ListaRps[0].Tipo = eTipoRps.RPS;
            objLoteRps.ListaRps[0].RazaoSocial = Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);
            
            string obsNota = string.Empty;
            // Starts the service description with the customer order, e.g. "PED.CLIENTE: 4512 - ",
            // before the item texts are appended.
            obsNota = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";

            clsServico objServicoRps = new clsServico();
            /// Tag: Valores
            objServicoRps.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;

            // All items share one clsServico, so fields assigned inside the loop keep the last
            // item's values while the description text accumulates across items. With no items the
            // loop never runs, those fields stay unset and the description holds only the order
            // prefix.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                objServicoRps.ItemListaServico = objItem.Produto.Lista_Servico.ID;
                objServicoRps.CodigoCnae = Texto.Pegar_Numeros(objNota_Fiscal.Filial.CNAE);
                objServicoRps.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                objServicoRps.IssRetido = eSimNao.Nao;
                // The calculation base is the whole invoice value, not the current item's value.
                objServicoRps.BaseCalculo = objServicoRps.ValorServicos;
                objServicoRps.Aliquota = objItem.ISS_Aliquota;
                // PIS, COFINS and the NBS code are fixed values sent for every item regardless of
                // the product.
                objServicoRps.AliquotaPis = 0.65m;
                objServicoRps.AliquotaCofins = 3.00m;
                objServicoRps.CodigoNbs = "120015000";

                obsNota += objItem.Descricao + " ";
                obsNota += (Texto.Remover_Acentos(objItem.Descricao_Tecnica) + " ");
                // The invoice-level service discrimination is appended once per item, so it
                // repeats when there are several items.
                obsNota += (Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos) + " ");
                // Adds the item's line total formatted with "n2" in the current culture, e.g.
                // quantity 2 at 150.00 gives "R$300.00; ".
                obsNota += ("R$" + (objItem.Valor_Unitario * objItem.Quantidade).ToString("n2") + "; ");

                // Simples_Nacional sends zero ISS. Every other regime multiplies the value by the
                // aliquota with no division by 100, so 1000.00 with an aliquota of 0.05 gives
                // 50.00.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    objServicoRps.ValorIss = 0.00m;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    objServicoRps.ValorIss = (objServicoRps.ValorServicos * objServicoRps.Aliquota);
                else
                    objServicoRps.ValorIss = (objServicoRps.ValorServicos * objServicoRps.Aliquota);

                // The net value uses Total_Servicos, while the service value and base use
                // Total_Produtos_Servicos.
                objServicoRps.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
            }

            // Appends with += to whatever Discriminacao already holds, followed by the invoice
            // observations and the receivables text.
            objServicoRps.Discriminacao += obsNota + objNota_Fiscal.Observacoes + "; " + Monta_Descricao_Duplicatas(objNota_Fiscal); 

            // The IBS/CBS block is filled with fixed operation, situation and classification codes
            // for every invoice.
            objServicoRps.IBSCBS = new clsIBSCBS();
            objServicoRps.IBSCBS.OperacaoUsoConsumoPessoal = eOperacaoUsoConsumoPessoal.Nao;
            objServicoRps.IBSCBS.Operacao = "01";
            objServicoRps.IBSCBS.ValoresTributos = new clsValoresTributos();
            objServicoRps.IBSCBS.ValoresTributos.SituacaoTributaria = "001";
            objServicoRps.IBSCBS.ValoresTributos.ClassificacaoTributaria = "001300";


            // The service is added only after all its fields and the description are complete.
            objLoteRps.ListaRps[0].Servico.Add(objServicoRps);

            /// Tag: Prestador
            objLoteRps.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // The provider's municipal registration is reduced to digits here, whereas the query
            // and cancel methods shorten it or send it unchanged.
            objLoteRps.ListaRps[0].Prestador.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);

            /// Tag: Tomador
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objLoteRps.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;

            // The recipient name is sent with accents here, although RazaoSocial on the RPS itself
            // had them removed.
            objLoteRps.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            objLoteRps.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLoteRps.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLoteRps.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLoteRps.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLoteRps.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLoteRps.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLoteRps.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            objLoteRps.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;

            System.String[] emails = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objLoteRps.ListaRps[0].Tomador.ContatoEmail = emails[0].ToString().Trim();

            objLoteRps.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Builds one segment per receivable title, e.g. " Venc.: &lt;due date&gt; Valor.: R$
        /// 1,500.00| ", with the date as dd/MM/yyyy and the amount as "n2". Returns an empty string
        /// when the invoice has no titles.
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int seq = 1;
            string descDup = "";
            foreach (clsTitulo_Receber ObjTIT in objNota_Fiscal.Titulos_Receber)
            {
                descDup += " Venc.: " + ObjTIT.Vencimento_Atual.ToString("dd/MM/yyyy");
                descDup += " Valor.: R$ " + ObjTIT.Valor_Emissao.ToString("n2");
                descDup += "| ";
                seq++;
            }
            return descDup;
       }

        /// <summary>
        /// Queries a lot's status with only the provider's CNPJ and municipal registration.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            /// Tag: Prestador
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Passes Pegar_Esquerda a length one less than IM's length; the same form is used by
            // the per-RPS, period and cancel requests.
            objLoteRps.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1); 
            objLoteRps.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// Queries a lot by the receipt protocol stored on the electronic invoice, sending the
        /// municipal registration unchanged.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            /// Tag: Prestador
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            objLoteRps.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objLoteRps.InscricaoMunicipal = objNota_Fiscal.Filial.IM;
            objLoteRps.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            /// Tag: Prestador
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            objLoteRps.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series goes unchanged here, unlike the integer-normalized series sent in
            // Monta_Envio_Lote.
            objLoteRps.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;
            objLoteRps.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// Data_Inicio and Data_Fim are passed straight to the generator, which receives the period
        /// for the query.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            /// Tag: Prestador
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            objLoteRps.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLoteRps.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps objLoteRps = new CALTARIX.NFSe.Schemas.Std.Americana.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            /// Tag: Prestador
            objLoteRps.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLoteRps.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);

            // Cancellation identifies the note by the invoice's own Numero, converted to an
            // integer, not by the RPS number used elsewhere.
            objLoteRps.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);
            objLoteRps.Gerar_Xml_CancelarNfseEnvio();
        }

        /// <summary>
        /// Reads the NFE_UNINFE_PATH parameter for the invoice's branch, with an empty default. It
        /// ensures a trailing backslash before appending "nfse\&lt;Ultima_Pasta&gt;\", so
        /// "C:\Fiscal" and "C:\Fiscal\" both become "C:\Fiscal\nfse\Envio\".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Caminho = string.Empty;
            string Caminho_Completo = string.Empty;
            Caminho = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (Texto.Pegar_Direita(Caminho, 1) != "\\")
            {
                Caminho = string.Format("{0}\\", Caminho);
            }

            Caminho_Completo = string.Format("{0}nfse\\{1}\\", Caminho, Ultima_Pasta);
            return Caminho_Completo;
        }
    }
}
