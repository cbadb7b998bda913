/*
 * Fills Jundiai NFSe schema objects (clsLoteRps) from a clsNota_Fiscal_Propria and has them write
 * request XML into the Envio folder under the branch's configured path. Each public Monta_ method
 * builds its own fresh clsLoteRps, so no request state is kept between calls. The only thing they
 * share is the base class connection, which supplies the server date and the parameter lookup.
 * Every request carries the branch CNPJ and the same shortened municipal registration, plus
 * whatever its operation needs, before the matching Gerar_Xml_ call.
 */
using System;
using CALTARIXLib;

namespace BriveVan.Objetos.Nfse
{
    public class clsNFSe_Jundiai : ClasseBase
    {
      #region Construtores
        /// <summary>
        /// Construtor padrão da Classe
        /// </summary>  
        /// <param name="objSessao">Objeto pertencente a classe clsSessao</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsNFSe_Jundiai(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor padrão da Classe
        /// </summary>  
        /// <param name="objSessao">Objeto pertencente a classe clsSessao</param>
        /// <param name="objConexao">Objeto pertencente a classe ConexaoSqlClient</param>
        public clsNFSe_Jundiai(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region Propriedades
        private bool Carregado
        {
            get { return myCarregado; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Método para salvar os dados na base de dados.
        /// </summary>
        private void Salvar()
        {

        }

        /// <summary>
        /// Método para carregar os dados da base de dados.
        /// </summary>
        private void Carregar()
        {

        }
        #endregion

        /// <summary>
        /// Método utilizado para montar o arquivo de envio para a geração da NFSe.
        /// </summary>
        /// <param name="objNota_Fiscal">Objeto que contem a classe clsNota_Fiscal, onde pega o parametro o número da nota RPS</param>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The lote covers a single RPS: its number is the RPS number and QuantidadeRps is
            // fixed at 1. Convert.ToInt32 on the next line throws if Numero_RPS can't become an
            // int, before any XML is written.
            EVRANO.NFSe.Schemas.Jundiai.clsLoteRps objLote = new EVRANO.NFSe.Schemas.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.NumeroLote = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            // Pegar_Esquerda is asked for IM.Length - 1 characters, so a 7-character IM is passed
            // with length 6; the same expression recurs in every Monta_ method and the Prestador
            // block, and they must change together.
            objLote.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.QuantidadeRps = 1;
            // The issue date is the database server's date from the base connection, not the local
            // machine clock.
            objLote.DataEmissao = base.myConexao.Pegar_Data_Servidor();
            objLote.NaturezaOperacao = EVRANO.NFSe.Schemas.Jundiai.eTsNaturezaOperacao.Item1;
            objLote.RegimeEspecialTributacao = EVRANO.NFSe.Schemas.Jundiai.eTsRegimeEspecialTributacao.Item6;
            objLote.IncentivadorCultural = EVRANO.NFSe.Schemas.Jundiai.eTsSimNao.Item2;
            objLote.Status = EVRANO.NFSe.Schemas.Jundiai.eTsStatusRps.Item1;

            // Both Simples Nacional variants, including excess revenue, mark the provider as
            // optante (Item1); every other regime gets Item2.
            if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional ||
               objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                objLote.OptanteSimplesNacional = EVRANO.NFSe.Schemas.Jundiai.eTsSimNao.Item1;
            else
                objLote.OptanteSimplesNacional = EVRANO.NFSe.Schemas.Jundiai.eTsSimNao.Item2;

            objLote.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            // The series is parsed as an integer and padded to five digits, so series 1 becomes
            // 00001; a non-numeric series throws here.
            objLote.Serie = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString("00000");
            objLote.Tipo = EVRANO.NFSe.Schemas.Jundiai.eTsTipoRps.Item1;

            objLote.RazaoSocial = EVRANO.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.Destinatario.Razao_Social);

            // This instance is what gets added only when Itens is empty; the loop replaces it with
            // a new clsServico for each item.
            EVRANO.NFSe.Schemas.Jundiai.clsServico Servico = new EVRANO.NFSe.Schemas.Jundiai.clsServico();

            foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
            {
                Servico = new EVRANO.NFSe.Schemas.Jundiai.clsServico();
                Servico.ItemListaServico = item.Produto.Lista_Servico.ID;
                Servico.CodigoTributacaoMunicipio = item.Produto.Lista_Servico.Codigo_Tributacao_Municipio;
                // An invoice-level description with any non-blank text overrides the item's
                // technical description.
                if (string.IsNullOrWhiteSpace(objNota_Fiscal.NFSE_Discriminacao_Servicos))
                    Servico.Discriminacao = EVRANO.Funcoes.Texto.Remover_Acentos(item.Descricao_Tecnica);
                else
                    Servico.Discriminacao = EVRANO.Funcoes.Texto.Remover_Acentos(objNota_Fiscal.NFSE_Discriminacao_Servicos);
                // The municipality code is the branch's city IBGE code, not the customer's.
                Servico.CodigoMunicipio = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                // The one service entry carries the whole invoice total.
                Servico.ValorServicos = objNota_Fiscal.Total_Nota;
                Servico.IssRetido = EVRANO.NFSe.Schemas.Jundiai.eTsSimNao.Item2;
                Servico.BaseCalculo = objNota_Fiscal.Total_Nota;
                Servico.Aliquota = item.ISS_Aliquota;
                // ISS is zero under plain Simples Nacional; in every other regime it is
                // ValorServicos times Aliquota as stored, so ValorServicos 1000 with Aliquota 0.05
                // gives 50.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    Servico.ValorIss = Servico.ValorIss = 0;
                else if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita)
                    Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota;
                else
                    Servico.ValorIss = Servico.ValorServicos * Servico.Aliquota;
                // The net value comes from Total_Servicos, a different total from the Total_Nota
                // used for ValorServicos and BaseCalculo.
                Servico.ValorLiquidoNfse = objNota_Fiscal.Total_Servicos;
            }
            // Added once, after the loop, so the lote carries the clsServico built from the last
            // item in Itens.
            objLote.Servico.Add(Servico);

            #region Dados do Prestador
            objLote.Prestador.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.Prestador.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            #endregion

            #region Dados do Tomador

            // Only an exactly empty CNPJ falls back to the CPF; a null or blank-space CNPJ still
            // takes the first branch.
            if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                objLote.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CNPJ;
            else
                objLote.Tomador.CpfCnpj = objNota_Fiscal.Destinatario.CPF;


            objLote.Tomador.InscricaoMunicipal = objNota_Fiscal.Destinatario.Cliente.IM;
            objLote.Tomador.Endereco = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            objLote.Tomador.Numero = objNota_Fiscal.Destinatario.Endereco.Numero;
            objLote.Tomador.Bairro = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objLote.Tomador.CodigoMunicipio = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
            objLote.Tomador.Uf = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objLote.Tomador.Cep = objNota_Fiscal.Destinatario.Endereco.CEP;
            objLote.Tomador.ContatoTelefone = objNota_Fiscal.Destinatario.Telefone;
            // Email_Nfe may hold several addresses separated by ';'. Only the first is sent,
            // trimmed, so "first; second" gives "first", and an empty string gives an empty
            // contact.
            string[] Email = objNota_Fiscal.Destinatario.Cliente.Email_Nfe.Split(';');
            objLote.Tomador.ContatoEmail = Email[0].ToString().Trim();
            #endregion

            objLote.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// The status query sets only the CNPJ and the shortened IM before generating, so no lote
        /// or RPS number goes into it.
        /// </summary>
        public void Monta_ConsultarSituacaoLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Jundiai.clsLoteRps objLote = new EVRANO.NFSe.Schemas.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.Gerar_Xml_ConsultarSituacaoLoteRpsEnvio();
        }

        public void Monta_ConsultarLoteRpsEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Jundiai.clsLoteRps objLote = new EVRANO.NFSe.Schemas.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.Gerar_Xml_ConsultarLoteRpsEnvio();

        }

        /// <summary>
        /// Looks up an NFSe by RPS number and series; here the series goes in exactly as stored,
        /// without the five-digit padding that Monta_Envio_Lote applies.
        /// </summary>
        public void Monta_ConsultarNfsePorRps(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Jundiai.clsLoteRps objLote = new EVRANO.NFSe.Schemas.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.Numero_Rps = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS;
            objLote.Serie = objNota_Fiscal.Serie_Fiscal.Serie;
            objLote.Gerar_Xml_ConsultarNfsePorRps();
        }

        /// <summary>
        /// Data_Inicio and Data_Fim go straight to the generator; the RPS number is converted to
        /// int and throws if it can't be.
        /// </summary>
        public void Monta_ConsultarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal, DateTime Data_Inicio, DateTime Data_Fim)
        {
            EVRANO.NFSe.Schemas.Jundiai.clsLoteRps objLote = new EVRANO.NFSe.Schemas.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS);
            objLote.Gerar_Xml_ConsultarNfseEnvio(Data_Inicio, Data_Fim);
        }

        /// <summary>
        /// Cancellation puts the invoice's own Numero, converted to int, into Numero_Rps, not the
        /// Nota_Fiscal_Eletronica RPS number the other methods use.
        /// </summary>
        public void Monta_CancelarNfseEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            EVRANO.NFSe.Schemas.Jundiai.clsLoteRps objLote = new EVRANO.NFSe.Schemas.Jundiai.clsLoteRps(Retorna_Path(objNota_Fiscal, "Envio"));
            objLote.Cnpj = objNota_Fiscal.Filial.CNPJ;
            objLote.InscricaoMunicipal = EVRANO.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Filial.IM, objNota_Fiscal.Filial.IM.Length - 1);
            objLote.Numero_Rps = Convert.ToInt32(objNota_Fiscal.Numero);
            objLote.Gerar_Xml_CancelarNfseEnvio();
        }

        /// <summary>
        /// Reads the NFE_UNINFE_PATH parameter for the invoice's branch and returns
        /// base\nfse\Ultima_Pasta\; every caller here passes Envio.
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string sPath = string.Empty;
            string sPath_Final = string.Empty;

            sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
            // A backslash is appended when Pegar_Direita(sPath, 1) isn't one, so C:\base and
            // C:\base\ both lead to C:\base\nfse\Envio\.
            if (EVRANO.Funcoes.Texto.Pegar_Direita(sPath, 1) != "\\")
            {
                sPath = string.Format("{0}\\", sPath);
            }
            sPath_Final = string.Format("{0}nfse\\{1}\\", sPath, Ultima_Pasta);

            return sPath_Final;
        }
    }
}
