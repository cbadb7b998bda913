/*
 * Turns a list of own invoices into a Valinhos NFSe remessa built on clsNFSe (record 0, record 1,
 * one record 2 per invoice, and record 9) and writes it to the first invoice's series folder. It
 * also reads the municipality's return XML back into the database. Header values (CNPJ, lote
 * number, dates and folder) come only from the first invoice in the list, so those fields on later
 * invoices are ignored. Processa_Retorno works independently of the lote builder: it walks each
 * NOTA_FISCAL element and passes its number, code and RPS to Update_Nota_XML_Retorno, which runs a
 * stored procedure on the base connection.
 */
using EVRANO;
using System;
using System.Collections.Generic;
using CALTARIXLib;
using CALTARIX.Exceptions;
using CALTARIX.NFSe.Schemas.Valinhos;
using EVRANO.Funcoes;
using System.Data;
using CALTARIX.Std.Funcoes;
using System.Xml;



namespace BriveVan.Objetos.Nfse
{
    public class clsNfse_Valinhos :ClasseBase
    {
        #region    Construtores
        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao">Objeto pertencente a classe clsSessao</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsNfse_Valinhos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        /// <param name="objSessao">Objeto pertencente a classe clsSessao</param>
        /// <param name="objConexao">Objeto pertencente a classe ConexaoSqlClient</param>
        public clsNfse_Valinhos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion

        #region    Métodos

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

        public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
        {
            // objNotas_Fiscais[0] throws ArgumentOutOfRangeException for an empty list, before
            // anything is built.
            clsNFSe NFSe = new clsNFSe(objNotas_Fiscais[0].Serie_Fiscal.NFSe_Caminho_Remessa);

            NFSe.CPF_CNPJ_Emitente = Texto.Pegar_Numeros(objNotas_Fiscais[0].Filial.CNPJ);
            NFSe.Numero_Lote = objNotas_Fiscais[0].Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno.ToString();
            #region    REGISTRO 0
            NFSe.Registro_0.Data_Geracao_TXT = objNotas_Fiscais[0].Data_Emissao;
            NFSe.Registro_0.Mes_Ano_Notas = objNotas_Fiscais[0].Data_Emissao;
            #endregion

            #region    REGISTRO 1
            NFSe.Registro_1.CPF_CNPJ_Emitente = Texto.Pegar_Numeros(objNotas_Fiscais[0].Filial.CNPJ);
            #endregion

            #region    REGISTRO 2
            foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)
            {

                clsRegistro_2 objRegistro_2 = new clsRegistro_2();
                objRegistro_2.Razao_Social_Destinatario = objNota_Fiscal.Destinatario.Cliente.Razao_Social;
                // Every RPS is sent with the fixed series NFS, whatever the invoice's Serie_Fiscal
                // is.
                objRegistro_2.Serie_RPS = "NFS";
                objRegistro_2.Numero_RPS = Textos.Pegar_Texto_Largura_Fixa(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString(), 10);
                objRegistro_2.Data_Emissao = objNota_Fiscal.Data_Emissao;
                // The foreign flag and UF_Destinatario both come from the client's commercial
                // address, while the other address fields use Destinatario.Endereco; UF EX marks a
                // foreign customer.
                if (objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.UF.Sigla == "EX")
                {
                    objRegistro_2.Destinatario_Estrangeiro = "S";
                }
                else
                {
                    objRegistro_2.Destinatario_Estrangeiro = "N";
                }
                // Only an exactly empty CNPJ makes the customer a natural person (F) with the
                // trimmed CPF; otherwise it is J with the trimmed CNPJ.
                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
                {
                    objRegistro_2.Tipo_Pessoa = "J";
                    objRegistro_2.CPF_CNPJ_Destinatario = objNota_Fiscal.Destinatario.CNPJ.Trim();
                }
                else
                {
                    objRegistro_2.Tipo_Pessoa = "F";
                    objRegistro_2.CPF_CNPJ_Destinatario = objNota_Fiscal.Destinatario.CPF.Trim();
                }
                // This overwrites the client Razao_Social set at the top of the loop, so the
                // Destinatario name is what is sent.
                objRegistro_2.Razao_Social_Destinatario = objNota_Fiscal.Destinatario.Razao_Social;
                objRegistro_2.IM_Destinatario = objNota_Fiscal.Destinatario.IM;
                objRegistro_2.IE_Destinatario = objNota_Fiscal.Destinatario.IE;
                objRegistro_2.Endereco_Destinatario = objNota_Fiscal.Destinatario.Endereco.Logradouro;
                // Only the digits of the address number are kept, fitted to six characters with
                // '0' on the left and parsed, so leading zeros vanish in the int; int.Parse throws
                // FormatException if the result isn't purely numeric.
                objRegistro_2.Numero_Destinatario = int.Parse(Textos.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.Numero), 6, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda));
                objRegistro_2.Complemento_Destinatario = objNota_Fiscal.Destinatario.Endereco.Complemento;
                // The CEP must be digits only: int.Parse throws on a hyphen, a blank or an empty
                // CEP.
                objRegistro_2.CEP_Destinatario = int.Parse(objNota_Fiscal.Destinatario.Endereco.CEP);
                objRegistro_2.Bairro_Destinatario = objNota_Fiscal.Destinatario.Endereco.Bairro;
                objRegistro_2.Cidade_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
                objRegistro_2.UF_Destinatario = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.UF.Sigla;
                objRegistro_2.Pais_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome;
                objRegistro_2.Telefone_Destinatario = objNota_Fiscal.Destinatario.Telefone;
                objRegistro_2.Email_Destinatario = objNota_Fiscal.Destinatario.Email_NFe;
                // Deduction, ISS, CSLL and every tax base and rate below are sent as zero; PIS and
                // COFINS carry only the invoice's computed values.
                objRegistro_2.Valor_Deducao = 0;

                objRegistro_2.Aliquota_ISS = 0;
                objRegistro_2.Valor_ISS = 0;

                objRegistro_2.Base_Calculo_PIS = 0;
                objRegistro_2.Aliquota_PIS = 0;
                objRegistro_2.Valor_PIS = objNota_Fiscal.PIS_Valor;

                objRegistro_2.Base_Calculo_COFINS = 0;
                objRegistro_2.Aliquota_COFINS = 0;
                objRegistro_2.Valor_COFINS = objNota_Fiscal.COFINS_Valor;

                objRegistro_2.Base_Calculo_CSLL = 0;
                objRegistro_2.Aliquota_CSLL = 0;
                objRegistro_2.Valor_CSLL = 0;

                #region    IRRF Cliente

                // IRRF is withheld only for a legal-entity client whose ISSQN_Retido_Fonte flag is
                // true; every other case sends base, rate and value as zero.
                if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                {
                    if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte == true)
                    {
                        objRegistro_2.Aliquota_IRRF = 1.5;

                        // The test value adds 1.5% of Total_Nota to CSLL (0 here), COFINS and PIS:
                        // Total_Nota 500 with PIS 3.25 and COFINS 15 gives 7.5 + 0 + 15 + 3.25 =
                        // 25.75.
                        double Valor_Sexta_Em_Diante = (objNota_Fiscal.Total_Nota * objRegistro_2.Aliquota_IRRF / 100) + (objRegistro_2.Valor_CSLL) + (objRegistro_2.Valor_COFINS) + (objRegistro_2.Valor_PIS);

                        // Above 9.999 the full IRRF is sent, so the example above sends 7.5 on a
                        // base of 500. With PIS and COFINS at zero the same invoice totals only
                        // 7.5, and all three IRRF fields are zeroed.
                        if (Valor_Sexta_Em_Diante > 9.999)
                        {
                            objRegistro_2.Base_Calculo_IRRF = objNota_Fiscal.Total_Nota;
                            objRegistro_2.Aliquota_IRRF = 1.5;
                            objRegistro_2.Valor_IRRF = (objNota_Fiscal.Total_Nota * objRegistro_2.Aliquota_IRRF / 100);
                        }
                        else
                        {
                            objRegistro_2.Base_Calculo_IRRF = 0;
                            objRegistro_2.Aliquota_IRRF = 0;
                            objRegistro_2.Valor_IRRF = 0;
                        }
                    }
                    else
                    {
                        objRegistro_2.Base_Calculo_IRRF = 0;
                        objRegistro_2.Aliquota_IRRF = 0;
                        objRegistro_2.Valor_IRRF = 0;
                    }
                }
                else
                {
                    objRegistro_2.Base_Calculo_IRRF = 0;
                    objRegistro_2.Aliquota_IRRF = 0;
                    objRegistro_2.Valor_IRRF = 0;
                }
                #endregion

                objRegistro_2.Base_Calculo_INSS = 0;
                objRegistro_2.Aliquota_INSS = 0;
                objRegistro_2.Valor_INSS = 0;

                //Regime: S (Simples Nacional) ou V (Lucro Presumido, Sociedades)

                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // Only plain Simples Nacional sends S; the excess-revenue variant falls into V
                    // along with every other regime.
                    objRegistro_2.Regime = "S";
                }
                else
                {
                    objRegistro_2.Regime = "V";
                }

                objRegistro_2.Retencao_ISS = "N";
                objRegistro_2.NF_Cancelada = "N";

                // BOLETO is the default. Because of the break, only the first receivable is looked
                // at, and its payment type name replaces the default when it has one.
                string FormaPagamento = "BOLETO";
                string Parcelas = string.Empty;

                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    if (objTitulo.Tipo_Pagamento != null)
                        FormaPagamento = objTitulo.Tipo_Pagamento.Nome;
                    break;
                }
                objRegistro_2.Forma_Pagamento = FormaPagamento;

                // Each item overwrites Classificacao_Servico, so the last item's service code is
                // sent. Each item also appends |Descricao to the description and adds its total to
                // Valor_Servico.
                foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
                {
                    objRegistro_2.Classificacao_Servico = item.Produto.Lista_Servico.ID;
                    objRegistro_2.Descricao_Servico += "|" + item.Descricao;
                    objRegistro_2.Valor_Servico += item.Total_Produto_Servico;
                }

                // For items A and B with one installment the description ends as |A|B||Parcela:
                // date - value|Observações: text; with no receivables it becomes
                // |A|B||Observações: text.
                objRegistro_2.Descricao_Servico += "|";

                foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Dates use dd/MM/yyyy, and values use n2 with the current culture's
                    // separators.
                    Parcelas += "|Parcela: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy") + " - " + objTitulo.Valor_Liquido.ToString("n2");
                }
                objRegistro_2.Descricao_Servico += Parcelas;
                objRegistro_2.Descricao_Servico += "|";
                objRegistro_2.Descricao_Servico += "Observações: " + objNota_Fiscal.Observacoes;

                // The NFSe total is the invoice total, which can differ from the Valor_Servico
                // summed from the items.
                objRegistro_2.Valor_Total_NFSe = objNota_Fiscal.Total_Nota;
                NFSe.Registro_2.Add(objRegistro_2);
            }

            #endregion

            #region    REGISTRO 9
            NFSe.Registro_9.Qtde_NFSe_Cancelemento = 0;
            #endregion

            //Gera arquivo txt no caminho especificado
            NFSe.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Each update runs as soon as its NOTA_FISCAL element is read, so a failure stops the loop
        /// with the earlier notes already saved.
        /// </summary>
        public void Processa_Retorno(string sCaminho_XML)
        {
            XmlDocument Doc = new XmlDocument();
            // With no resolver, Load fetches no external DTDs or entities referenced by the file.
            Doc.XmlResolver = null;
            Doc.Load(sCaminho_XML);

            string Numero_Nota = string.Empty;
            string Codigo_Autenticacao = string.Empty;
            string Numero_RPS = string.Empty;

            // If the file has no NFES element, Item(0) returns null and the ChildNodes access
            // below throws NullReferenceException.
            XmlNode RetornoLote = Doc.GetElementsByTagName("NFES").Item(0);

            foreach (XmlNode Nfes in RetornoLote.ChildNodes)
            {
                if (Nfes.Name == "NOTA_FISCAL")
                {
                    // The number, code and RPS are reset for each note.
                    Numero_Nota = string.Empty;
                    Codigo_Autenticacao = string.Empty;
                    Numero_RPS = string.Empty;
                    XmlNode xNota_Fiscal = Nfes;

                    foreach (XmlNode xNota_Fiscal_Child in xNota_Fiscal.ChildNodes)
                    {
                        // Only element children with content are read; a missing or empty
                        // numero_nf, codigo or rps stays empty for that note.
                        if (xNota_Fiscal_Child.NodeType == XmlNodeType.Element)
                        {
                            if (xNota_Fiscal_Child.FirstChild != null)
                            {
                                if (xNota_Fiscal_Child.Name == "numero_nf")
                                { Numero_Nota = xNota_Fiscal_Child.FirstChild.Value; }

                                if (xNota_Fiscal_Child.Name == "codigo")
                                { Codigo_Autenticacao = xNota_Fiscal_Child.FirstChild.Value; }

                                if (xNota_Fiscal_Child.Name == "rps")
                                { Numero_RPS = xNota_Fiscal_Child.FirstChild.Value; }
                            }
                        }
                    }
                    // Called even when a field is empty; an empty RPS then fails the int
                    // conversion in Update_Nota_XML_Retorno.
                    this.Update_Nota_XML_Retorno(Numero_Nota, Numero_RPS, Codigo_Autenticacao);
                }
            }
        }

        /// <summary>
        /// Strips line feeds from the three values, converts the RPS to int and runs the update
        /// procedure on the base connection.
        /// </summary>
        private void Update_Nota_XML_Retorno(string sNumero_Nota, string sNumero_RPS, string sCodigo_Autenticacao)
        {
            Stored_Procedure Stored = new Stored_Procedure("sp_clsNfse_Valinhos_Update_XML_Retorno");
            Stored.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty), false);
            // Convert.ToInt32 runs here, outside the try, so a non-numeric RPS throws a
            // FormatException that Erros.Traduzir_Erro never translates.
            Stored.Adicionar_Parametro("@fiex_nfse_numero_rps", SqlDbType.Int, Convert.ToInt32(sNumero_RPS.Replace("\n", string.Empty)), false);
            Stored.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty), false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(Stored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }


}
