/*
 * Builds the XML request files for the Jaguariuna NFS-e service from a clsNota_Fiscal_Propria, in
 * the same pattern as the Chapeco builder. Each public method creates a Jaguariuna clsLoteRps
 * pointed at the folder from Retorna_Path, sets the issuer's CNPJ and municipal registration plus
 * the fields its request needs, then calls the matching Gerar_Xml method. The batch send fills one
 * RPS with one service whose value and tax base are the note's Total_Produtos_Servicos. It also
 * builds a discrimination text from every item and from Monta_Descricao_Duplicatas, and copies the
 * taker's data. The by-RPS query and the cancellation add their own ListaRps entry before filling
 * index 0.
 */
using System;
using System.Xml.Serialization;
using CALTARIX;
using CALTARIX.NFSe.Schemas.Std;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Std.Jaguariuna;




namespace BriveVan.Objetos.Nfse
{
    /// <summary>
    /// 
	/// Documentação para classe <see cref="clsNFSe_Jaguariuna"/> definida no projeto <see cref="BriveVan_Desenv"/>
	/// Classe : clsNFSe_Classe;
    /// </summary>    
    public class clsNFSe_Jaguariuna : ClasseBase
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
        public clsNFSe_Jaguariuna(clsSessao objSessao, string sString_Conexao)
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
        public clsNFSe_Jaguariuna(clsSessao objSessao, ConexaoSqlClient objConexao)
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
        /// Builds a one-RPS send batch. Unlike the Chapeco version, the service value is fixed from
        /// the note total before the item loop and is never summed from the items, and every item's
        /// text ends up in Discriminacao.
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            // ENVIAR-LOTE-RPS-ENVIO
            NFSE.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // QuantidadeRps is 1 because exactly one clsListaRps is added next, and every RPS
            // field below is written through index 0.
            NFSE.QuantidadeRps = 1;
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps Lista_ListaRps = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsListaRps();
            NFSE.ListaRps.Add(Lista_ListaRps);

            // The emission date is read from the database server through myConexao, not from the
            // local machine clock.
            NFSE.ListaRps[0].DataEmissao = myConexao.Pegar_Data_Servidor();
            NFSE.ListaRps[0].NaturezaOperacao = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eNaturezaOperacao.TributacaoNoMunicipio;
            NFSE.ListaRps[0].RegimeEspecialTributacao = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eRegimeEspecialTributacao.NaoPossui;
            NFSE.ListaRps[0].IncentivadorCultural = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.NAO;
            NFSE.ListaRps[0].Status = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eStatusRps.Normal;
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional || objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                NFSE.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.SIM;
            else
                NFSE.ListaRps[0].OptanteSimplesNacional = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.NAO;
            NFSE.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series goes through Convert.ToInt32 and back, so "001" is sent as "1"; a
            // non-numeric series throws FormatException.
            NFSE.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            NFSE.ListaRps[0].Tipo = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eTipoRps.RPS;
            NFSE.ListaRps[0].RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social.Remover_Acentos();
            string Desc = "PED.CLIENTE: " + objNota_Fiscal.Pedido_Cliente + " - ";
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsServico Servico = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsServico();
            // ValorServicos must be set before the loop, because BaseCalculo and ValorIss inside
            // it read this value; the same total is assigned again after the loop.
            Servico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            foreach (clsNota_Fiscal_Propria_Item Item_Atual in objNota_Fiscal.Itens)
            {
                // The per-item codes and the rate are overwritten on each pass, so the last item's
                // ItemListaServico, CodigoTributacaoMunicipio and Aliquota are the ones sent.
                Servico.ItemListaServico = Item_Atual.Produto.Lista_Servico.ID;
                Servico.CodigoTributacaoMunicipio = Item_Atual.Produto.Lista_Servico.Codigo_Tributacao_Municipio;
                Servico.CodigoCnae = objNota_Fiscal.Filial.CNAE.Pegar_Numeros();
                Servico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                Servico.IssRetido = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eSimNao.NAO; //indica se o tomador do serviço é o responsável pela retenção do imposto
                Servico.ResponsavelRetencao = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eResponsavelRetencao.Tomador;
                Servico.ExigibilidadeISS = CALTARIX.NFSe.Schemas.Std.Jaguariuna.eExigibilidadeISS.Exigivel;
                // Tax base equals the service value set before the loop.
                Servico.BaseCalculo = Servico.ValorServicos;
                Servico.Aliquota = Item_Atual.ISS_Aliquota;
                // ISS is zero for plain Simples Nacional; otherwise it is the note total times the
                // last item's rate. Example: 500.00 × 0.02 = 10.00.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    Servico.ValorIss = 0;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota;
                else
                    Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota;
                Servico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
                // Deductions and all federal withholdings are sent as zero on every note.
                Servico.ValorDeducoes = 0;
                Servico.ValorPis = 0;
                Servico.ValorCofins = 0;
                Servico.ValorInss = 0;
                Servico.ValorIr = 0;
                Servico.ValorCsll = 0;
                Servico.OutrasRetencoes = 0;
                // The CST, the NBS code and the two IBS/CBS operation and class codes are fixed
                // strings, sent the same for every item and every note.
                Servico.CST = "00";
                Servico.CodigoNbs = "120029000";
                Servico.CIndOp = "000001";
                Servico.CClassTribReg = "000001";
                // Each item adds its description, its technical description, the note's
                // NFSE_Discriminacao_Servicos text (repeated once per item) and its own value. An
                // item of 2 × 50.00 ends with "R$100.00; " in a culture that uses a period for
                // decimals.
                Desc = Desc + Item_Atual.Descricao + " ";
                Desc = Desc + Item_Atual.Descricao_Tecnica.Remover_Acentos() + " ";
                Desc = Desc + objNota_Fiscal.NFSE_Discriminacao_Servicos.Remover_Acentos() + " ";
                Desc = Desc + "R$" + (Item_Atual.Valor_Unitario * Item_Atual.Quantidade).ToString("n2") + "; ";

            }
            Servico.ValorServicos = objNota_Fiscal.Total_Produtos_Servicos;
            // Accents are removed from the whole discrimination in one step, covering the order
            // number, the item texts, the observations and the installment text.
            Servico.Discriminacao = (Desc + objNota_Fiscal.Observacoes + "; " + Monta_Descricao_Duplicatas(objNota_Fiscal)).Remover_Acentos();
            NFSE.ListaRps[0].Servico.Add(Servico);
            NFSE.ListaRps[0].Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.ListaRps[0].Prestador.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // The taker is identified by the CNPJ when it is not an empty string, and otherwise by
            // the CPF; there is no separate handling for foreign takers here.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                NFSE.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                NFSE.ListaRps[0].Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;
            // The taker's municipal registration comes from the client record, not from the
            // recipient data.
            NFSE.ListaRps[0].Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            NFSE.ListaRps[0].Tomador.RazaoSocial = objNota_Fiscal.Destinatario.Razao_Social;
            NFSE.ListaRps[0].Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            NFSE.ListaRps[0].Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            NFSE.ListaRps[0].Tomador.Complemento = objNota_Fiscal.Destinatario.Endereco.Complemento;
            NFSE.ListaRps[0].Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            NFSE.ListaRps[0].Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            NFSE.ListaRps[0].Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            NFSE.ListaRps[0].Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            NFSE.ListaRps[0].Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Only the first entry of a semicolon-separated e-mail list is sent, trimmed; an empty
            // Email_Nfe gives an empty contact.
            string[] strEmail = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            NFSE.ListaRps[0].Tomador.ContatoEmail = strEmail[0].ToString().Trim();

            NFSE.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Returns one segment per receivable title: the due date as dd/MM/yyyy and the value with
        /// two decimals, each segment ending in "| " with no newline. A note with no titles gives
        /// an empty string.
        /// </summary>
        public string Monta_Descricao_Duplicatas(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            string retorno = "";
            foreach (clsTitulo_Receber Item_Atual in objNota_Fiscal.Titulos_Receber)
            {
                retorno = retorno + " Venc.: " + Item_Atual.Vencimento_Atual.ToString("dd/MM/yyyy");
                retorno = retorno + " Valor.: R$ " + Item_Atual.Valor_Emissao.ToString("n2");
                retorno = retorno + "| ";
            }
            return retorno;
        }
        /// <summary>
        /// Builds the batch-status query from the issuer's CNPJ and municipal registration only.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            NFSE.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        /// <summary>
        /// Builds the batch query from the stored protocol number and the RPS number as int;
        /// Convert.ToInt32 throws FormatException on a non-numeric string.
        /// </summary>
        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.Protocolo = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Recibo_Lote;
            NFSE.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            NFSE.Gerar_Xml_ConsultarLoteRpsEnvio();
        }

        /// <summary>
        /// Queries a note by RPS number, series and type; the new entry is added first so that
        /// index 0 exists for these fields.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            // Essa linha tinha que ser adicionada
            NFSE.ListaRps.Add(new clsListaRps());
            NFSE.ListaRps[0].Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // Series is the note's series without leading zeros, as sent in the batch.
            NFSE.ListaRps[0].Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("0");
            NFSE.ListaRps[0].Tipo = eTipoRps.RPS;
            NFSE.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// Queries notes in a period; Data_Inicio and Data_Fim go unchanged to the XML generator,
        /// and the RPS number is set on the batch object itself, not on a ListaRps entry.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            NFSE.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);

            NFSE.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        /// <summary>
        /// Cancellation adds its own RPS entry and identifies the note by objNota_Fiscal.Numero,
        /// the note's own number, rather than the RPS number.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps NFSE = new CALTARIX.NFSe.Schemas.Std.Jaguariuna.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));

            NFSE.Cnpj = objNota_Fiscal.Filial.CNPJ;
            NFSE.InscricaoMunicipal = Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM);
            NFSE.ListaRps.Add(new clsListaRps());
            NFSE.ListaRps[0].Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);

            NFSE.Gerar_Xml_CancelarNfseEnvio();
        }
        /// <summary>
        /// Builds the output folder from the branch's NFE_UNINFE_PATH parameter. A backslash is
        /// added when the value does not end with one, then "nfse" and the subfolder follow, so
        /// "C:\Integra" with "Envio" becomes "C:\Integra\nfse\Envio\".
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string Arquivo = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;

            if (Arquivo.Pegar_Direita(1) != @"\")
            {
                Arquivo = Arquivo + @"\";
            }

            return string.Format(@"{0}nfse\" + Ultima_Pasta + @"\", Arquivo);

        }
        #endregion
    }
}
