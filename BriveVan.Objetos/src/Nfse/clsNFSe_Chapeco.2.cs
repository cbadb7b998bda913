/*
 * Builds the XML request files for the Chapeco NFS-e service from a clsNota_Fiscal_Propria:
 * sending a one-RPS batch, querying batch status, querying the batch, querying a note by RPS,
 * querying notes in a date range, and cancelling a note. Each public method creates a Chapeco
 * clsLoteRps pointed at the folder from Retorna_Path. It sets the issuer's CNPJ and municipal
 * registration plus the fields that request needs, then calls the matching Gerar_Xml method. The
 * batch send also fills the service totals, the taker's data, an installment text from
 * Monta_Descricao_Duplicatas and an IBS/CBS group whose rates are set to zero.
 */
using System;
using System.Xml.Serialization;
using CALTARIX;
using CALTARIX.NFSe.Schemas.Std;
using CALTARIX.Funcoes;

using CALTARIX.NFSe.Schemas.Std.Chapeco;



namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// 
	/// Documentação para classe <see cref="clsNFSe_Chapeco"/> definida no projeto <see cref="BriveVan_Desenv"/>
	/// Classe : clsNFSe_Classe;
    /// </summary>    
    public class clsNFSe_Chapeco : ClasseBase
    {
        #region ← Construtores e Destrutor →
        /// <summary>
        /// 
        /// Cria um novo objeto da classe Classe
        /// Classe : clsNFSe_Classe;
        /// </summary>
        /// <param name="objSessao"> Sessão de trabalho que está autenticada para o objeto</param>
        /// <param name="Conexao">Um objeto contendo a conexão à base de dados que a classe de regra irá utilizar.</param>
        /// <date>
        /// Criação    : 09/09/2015 16:05:44
        /// Alteração  : 09/09/2015 16:05:44
        /// </date>
        public clsNFSe_Chapeco(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// 
        /// Cria um novo objeto da classe
        /// Classe : clsNFSe_Classe;
        /// </summary>
        /// <param name="objSessao"> Sessão de trabalho que está autenticada para o objeto</param>
        /// <param name="Conexao">Um objeto contendo a conexão à base de dados que a classe de regra irá utilizar.</param>
        /// <date>
        /// Criação    : 09/09/2015 16:05:44
        /// Alteração  : 09/09/2015 16:05:44
        /// </date>
        public clsNFSe_Chapeco(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }


        #endregion


        #region ← Propriedades →
        #endregion

        private bool Carregado
        {
            get { return myCarregado; }
        }

        #region ← Metodos privados →
        private void Salvar()
        {
        }

        private void Carregar()
        {
        }
        #endregion

        #region ← Metodos Publicos →

        /// <summary>
        /// Builds a one-RPS send batch. The batch number is the RPS number and the emission date
        /// comes from the database server. The service value is summed from the items and then
        /// replaced by the note total. The IBS/CBS group is filled before the batch XML is
        /// generated as the last step.
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // Every request in this class starts this way: the clsLoteRps is created with the
            // output folder from Retorna_Path, here the Envio subfolder.
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            // ENVIAR-LOTE-RPS-ENVIO
            NFSE.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // QuantidadeRps is 1 because exactly one clsListaRps is added next, and every later
            // RPS field is written through index 0.
            NFSE.QuantidadeRps = 1;
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsListaRps Lista_ListaRps = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsListaRps();
            NFSE.ListaRps.Add(Lista_ListaRps);

            // The emission date is read from the database server through myConexao, not from the
            // local machine clock.
            NFSE.ListaRps[0].DataEmissao = myConexao.Pegar_Data_Servidor();
            NFSE.ListaRps[0].NaturezaOperacao = CALTARIX.NFSe.Schemas.Std.Chapeco.eNaturezaOperacao.TributacaoNoMunicipio;
            NFSE.ListaRps[0].RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Std.Chapeco.eRegimeEspecialTributacao.NaoPossui;
            NFSE.ListaRps[0].IncentivadorCultural = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.NAO;
            NFSE.ListaRps[0].Status = CALTARIX.NFSe.Schemas.Std.Chapeco.eStatusRps.Normal;
            // Both Simples Nacional regimes mark the provider as optant (SIM); every other regime
            // sends NAO.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                NFSE.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.SIM;
            else
                NFSE.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.NAO;
            NFSE.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series goes through Convert.ToInt32 and back to text, so a series stored as
            // "001" is sent as "1"; a non-numeric series throws FormatException.
            NFSE.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            NFSE.ListaRps[0].Tipo = CALTARIX.NFSe.Schemas.Std.Chapeco.eTipoRps.RPS;
            NFSE.ListaRps[0].RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social.Remover_Acentos();
            string Desc = String.Empty;
            Desc = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";
            // One clsServico collects all items. Each loop pass overwrites the list code, CNAE,
            // municipality and rate, so the last item's ItemListaServico and Aliquota are the ones
            // sent.
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsServico Servico = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsServico();
            foreach (clsNota_Fiscal_Propria_Item Item_Atual in objNota_Fiscal.Itens)
            {
                Servico.ItemListaServico = Item_Atual.Produto.Lista_Servico.ID;
                Servico.CodigoCnae = objNota_Fiscal.Filial.CNAE.Pegar_Numeros();
                Servico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                // ValorServicos grows by unit price times quantity on each pass; this running sum
                // feeds ValorIss below and is replaced by Total_Nota after the loop.
                Servico.ValorServicos = Servico.ValorServicos + (Item_Atual.Valor_Unitario * Item_Atual.Quantidade);
                Servico.IssRetido= CALTARIX.NFSe.Schemas.Std.Chapeco.eSimNao.NAO; 
                // Adds each item's value on every pass, so with two
                // items of 100.00 the base ends at 100 + 100 = 200.00.
                Servico.BaseCalculo = Servico.BaseCalculo + (Item_Atual.Valor_Unitario * Item_Atual.Quantidade);
                Servico.Aliquota = Item_Atual.ISS_Aliquota;
                Desc = Desc + Item_Atual.Descricao + " ";
                Desc = Desc + Item_Atual.Descricao_Tecnica.Remover_Acentos() + " ";
                Desc = Desc + objNota_Fiscal.NFSE_Discriminacao_Servicos.Remover_Acentos() + " ";
                Desc = Desc + "R$" + (Item_Atual.Valor_Unitario * Item_Atual.Quantidade).ToString("n2") + "; ";
                // ISS is zero for plain Simples Nacional. The excess-revenue case and all other
                // regimes multiply the running ValorServicos by the rate, and only the last pass's
                // result is kept. Example: items of 100.00 and 100.00 at rate 0.05 end with 200.00
                // × 0.05 = 10.00.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    Servico.ValorIss = Servico.ValorIss = 0;
                }
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                {
                    Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota;

                }
                else
                    Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota;
                // Net value and deductions come straight from the note totals, so every pass
                // writes the same values.
                Servico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                Servico.ValorDeducoes = objNota_Fiscal.Total_Desconto;

            }

            // The summed item value is replaced with the note total; ValorIss keeps the value
            // computed inside the loop from the running sum.
            Servico.ValorServicos = objNota_Fiscal.Total_Nota;
            // Appends the customer order number, the note observations and one segment per
            // receivable title from Monta_Descricao_Duplicatas to whatever the new clsServico
            // already holds in Discriminacao.
            Servico.Discriminacao = Servico.Discriminacao + "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - Prestação de Serviço - " + objNota_Fiscal.Observacoes + ";\n" + Monta_Descricao_Duplicatas(objNota_Fiscal);

            // The NBS code is a fixed value; the check below replaces it only when it is empty or
            // all zeros, and then with the same value.
            string CodigoNbs = "120015000";
            //Caso vázio passar NFSE por padrão conforme manual
            if (string.IsNullOrEmpty(CodigoNbs) || CodigoNbs == "000000000")
                CodigoNbs = "120015000";

            // The service is attached to the RPS only after its totals are final.
            NFSE.ListaRps[0].Servico.Add(Servico);
            NFSE.ListaRps[0].CodigoNBS = CodigoNbs;
            NFSE.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.ListaRps[0].Prestador.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // A taker whose state code is "EX" is treated as foreign and gets a fixed identifier
            // instead of a CNPJ or CPF.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                NFSE.ListaRps[0].Tomador.CpfCnpj = "NL000000000B01";
            }
            else
            {
                // A domestic taker is identified by the CNPJ when it is not an empty string, and
                // otherwise by the CPF.
                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                    NFSE.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
                else
                    NFSE.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            }

            // For a foreign taker, the country is loaded by name through clsPais to fill the ISO
            // and BACEN codes. An empty ISO code falls back to "NL", and the foreign state falls
            // back to the neighborhood when Endereco.UF is null.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                clsPais Pais = new clsPais(mySessao, myConexao);
                Pais.Nome = objNota_Fiscal.Destinatario.Endereco.Pais_Nome;
                Pais.Carregar();
                NFSE.ListaRps[0].Tomador.CodigoPaisISO = string.IsNullOrEmpty(Pais.ISO_3166_Alpha_2) ? "NL" : Pais.ISO_3166_Alpha_2;
                NFSE.ListaRps[0].Tomador.CodigoPaisBacen = Pais.Codigo_BACEN;
                NFSE.ListaRps[0].Tomador.CidadeExterior = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                NFSE.ListaRps[0].Tomador.EstadoExterior = objNota_Fiscal.Destinatario.Endereco.UF ?? objNota_Fiscal.Destinatario.Endereco.Bairro;
            }
            NFSE.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            NFSE.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            NFSE.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            NFSE.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            NFSE.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            NFSE.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            NFSE.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            // The appended period means an empty complement, or empty observations on the next
            // line, is still sent as ".".
            NFSE.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento + ".";
            NFSE.ListaRps[0].InformacoesComplementares = objNota_Fiscal.Observacoes + ".";
            NFSE.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first entry of a semicolon-separated e-mail list is sent, trimmed. An empty
            // Email_Nfe yields an empty contact, because Split on an empty string returns one
            // empty element.
            string[] strEmail = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            NFSE.ListaRps[0].Tomador.ContatoEmail = strEmail[0].ToString().Trim();

            // *************** Reforma Tributaria *****************
            decimal ValorBase = (objNota_Fiscal.Total_Nota - objNota_Fiscal.Total_Desconto);
            // The state IBS, municipal IBS and CBS rates are all zero, so every tax amount below
            // is zero and the totals equal the note values. Example: Total_Nota 1000.00 and
            // Total_Desconto 100.00 give VBC 900.00, each amount 900.00 × 0 = 0, and VTotNF
            // 1000.00.
            decimal PercIBSUF = 0.00m;
            decimal PercIBSMun = 0.00m;
            decimal PercCBS = 0.00m;
            // These three hold base times rate, which are money amounts rather than percentages;
            // they feed the totals in groups 6 to 10.
            decimal PercAliquotaEfetivaUf = ValorBase * PercIBSUF;
            decimal PercAliquotaEfetivaMun = ValorBase * PercIBSMun;
            decimal PercAliquotaEfetivaCBS = ValorBase * PercCBS;
            // 1. Localidade de incidência é a cidade da filial
            // 1.1 - Código IBGE da cidade
            NFSE.ListaRps[0].IBSCBS.CLocalidadeIncid = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // 1.2 Nome da cidade
            NFSE.ListaRps[0].IBSCBS.XLocalidadeIncid = objNota_Fiscal.Filial.Endereco.Cidade.Nome;

            // 2. Grupo de valores Sobre a Nota Fiscal Sem impostos ;
            // 2.1 - Valor Base é o total da nota menos o desconto
            NFSE.ListaRps[0].IBSCBS.Valores.VBC = ValorBase;
            // 3. Grupo de valores para calculos do Estado - UF
            // 3.1 Percentual aliquota estado.
            NFSE.ListaRps[0].IBSCBS.Valores.Uf.PIBSUF = PercIBSUF;
            // 3.2 Percentual de Aliquota efetiva do estado
            NFSE.ListaRps[0].IBSCBS.Valores.Uf.PAliqEfetUF = PercIBSUF;

            // 4. Grupo de valores para calculos do Municipio
            // 4.1 Percentual IBS municipio
            NFSE.ListaRps[0].IBSCBS.Valores.Mun.PIBSMun = PercIBSMun;
            // 4.2 Percentual de Aliquota efetiva do municipio
            NFSE.ListaRps[0].IBSCBS.Valores.Mun.PAliqEfetMun = PercIBSMun;

            // 5. Grupo de valores para calculos do Federal
            // 5.1 Percental Aliquota CBS
            NFSE.ListaRps[0].IBSCBS.Valores.Fed.PCBS = PercCBS;
            // 5.2 Percentual de Aliquota efetiva da CBS
            NFSE.ListaRps[0].IBSCBS.Valores.Fed.PAliqEfetCBS = PercCBS;

            // 6. Grupo de Totalizadores dos impostos IBS e CBS;
            // 6.1 Valor Total da Nota com Impostos, 
            NFSE.ListaRps[0].IBSCBS.TotCIBS.VTotNF = objNota_Fiscal.Total_Nota + PercAliquotaEfetivaCBS +
                                                     PercAliquotaEfetivaUf + PercAliquotaEfetivaMun;

            // 7. Grupo de Totalizadores do GIBS - Grupo de Imposto Bens e Serviços
            NFSE.ListaRps[0].IBSCBS.TotCIBS.GIBS.VIBSTot = PercAliquotaEfetivaUf + PercAliquotaEfetivaMun;

            // 8. Grupo de Totalizadores do UF - Estado
            NFSE.ListaRps[0].IBSCBS.TotCIBS.GIBS.GIBSUFTot.VIBSUF = PercAliquotaEfetivaUf;

            // 9. Grupo de Totalizadores do Municipio
            NFSE.ListaRps[0].IBSCBS.TotCIBS.GIBS.GIBSMunTot.VIBSMun = PercAliquotaEfetivaMun;

            // 10. Grupo Total da CBS - Federal
            NFSE.ListaRps[0].IBSCBS.TotCIBS.GCBS.VCBS = PercAliquotaEfetivaCBS;

            // ******** Reforma Tributaria Fim ***********//

            NFSE.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Returns one segment per receivable title: the due date as dd/MM/yyyy, then the issued
        /// value with two decimals in the current culture's number format, then "| " and a newline.
        /// A note with no titles gives an empty string.
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            int Parcela = 1;
            string retorno = "";
            foreach (clsTitulo_Receber Item_Atual in objNota_Fiscal.Titulos_Receber)
            {
                retorno = retorno + " Venc.: " + Item_Atual.Vencimento_Atual.ToString("dd/MM/yyyy");
                retorno = retorno + " Valor.: R$ " + Item_Atual.Valor_Emissao.ToString("n2");
                retorno = retorno + "| \n";
                Parcela++;
            }
            return retorno;
        }

        /// <summary>
        /// Builds the batch-status query, which carries only the issuer's CNPJ and municipal
        /// registration.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // The registration here comes from Texto.Pegar_Esquerda, given the IM and its length
            // minus one, rather than from Pegar_Numeros as in the batch send.
            NFSE.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            NFSE.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// Builds the batch query from the protocol number stored as Numero_Recibo_Lote, together
        /// with the RPS number.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            //campo adicionado para busca certa
            NFSE.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;

            // Ten zeros are prefixed to the IM as text, so IM "4567" is sent as "00000000004567".
            NFSE.InscricaoMunicipal = "0000000000" + objNota_Fiscal.Filial.IM;

            NFSE.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// Queries a note by its RPS number and series; here the series is sent as stored, not
        /// converted through Convert.ToInt32 as in the send.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            // Essa linha tinha que ser adicionada
            NFSE.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            NFSE.ListaRps[0].Serie = objNota_Fiscal.Serie_Fiscal.Serie;
            NFSE.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// Queries notes in a period; Data_Inicio and Data_Fim go unchanged to the XML generator,
        /// and the RPS number is converted to int first.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            NFSE.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);

            NFSE.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        /// <summary>
        /// Cancellation identifies the note by objNota_Fiscal.Numero, the note's own number, rather
        /// than the RPS number used by the other requests.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Chapeco.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            NFSE.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            NFSE.Gerar_Xml_CancelarNfseEnvio();
        }
        /// <summary>
        /// Builds the output folder from the branch's NFE_UNINFE_PATH parameter. A backslash is
        /// added when the value does not end with one, then "nfse" and the given subfolder follow,
        /// so "C:\Integra" with "Envio" becomes "C:\Integra\nfse\Envio\".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Arquivo = string.Empty;
            string vMaquina = string.Empty;

            Arquivo = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;

            if (Arquivo.Pegar_Direita(1) != @"\")
            {
                Arquivo = Arquivo + @"\";
            }

            return vMaquina = string.Format(@"{0}nfse\" + Ultima_Pasta + @"\", Arquivo);

        }
        #endregion
    }
}
