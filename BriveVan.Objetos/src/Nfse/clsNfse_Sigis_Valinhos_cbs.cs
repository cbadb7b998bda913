/*
 * Builds the XML files for a SigisWeb NFS-e lote in Valinhos from one own invoice, and writes the
 * authority's reply back to the database. Monta_Envio_Lote maps the issuer, recipient, values,
 * description, withheld taxes and a copied CBS/IBS recipient block into a single NFSe inside a
 * lote. Monta_ConsultarNFSeEnvio builds a query lote for one note number. Both write under the
 * folder returned by Retorna_Path. Processa_Retorno reads a reply file, throws on a SigisWeb error
 * text, and calls Update_Nota_XML_Retorno for each returned note that has a number. Database work
 * runs as stored procedures on the connection inherited from ClasseBase, and errors are translated
 * before they are rethrown.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Xml;

namespace BriveVan.Objetos.Nfse
{
    public class clsNfse_Sigis_Valinhos_cbs
        : ClasseBase
    {
            /// <summary>
            /// Both constructors only pass the session and the connection, either as a connection
            /// string or as an open connection object, to ClasseBase. The base class supplies the
            /// myConexao used by every database call in this class.
            /// </summary>
            public clsNfse_Sigis_Valinhos_cbs(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNfse_Sigis_Valinhos_cbs(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }



        // Aliquotas vigentes a partir de 2026 técnico / iniciando em 2027 efetivamente
        // 2026 -> (0.9% CBS) + (0.1% + 0% IBS Estadual) + (0% IBS Municipal)
        private static readonly Decimal ALIQ_CBS = 0.9m;
        private static readonly Decimal ALIQ_IBS_EST = 0.1m;
        private static readonly Decimal ALIQ_IBS_MUN = 0.0m;

        public void Teste()
        {
        }

        /// <summary>
        /// Reads the myCarregado flag inherited from ClasseBase.
        /// </summary>
        private Boolean Carregado
        {
            get
            {
                return this.myCarregado;
            }
        }

        private void Salvar()
        {
        }

        private void Carregar()
        {
        }

        /// <summary>
        /// Fills one clsNFSe_cbs from the invoice, its recipient, items and receivable titles, and
        /// adds it to a new lote. The lote then generates the send XML. Recipient, address, items
        /// and series must be loaded, because the mapping dereferences them without null checks.
        /// </summary>
        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsLote_cbs objLote;
            CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsNFSe_cbs objNfse;
            String Descricao_Servicos, Descricao_Parcelas;

            // The lote is built with the nfse\Envio\ folder derived from the filial's
            // NFE_UNINFE_PATH parameter.
            String Path = Retorna_Path(objNota_Fiscal, "Envio");

            objLote = new CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsLote_cbs(Path);
            objLote.CPF_CNPJ_Remetente =  CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal.Filial.CNPJ);
            // The lote number equals the RPS number of the single note added below.
            objLote.Numero_Lote = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString();

            objNfse = new CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsNFSe_cbs();
            objNfse.CNPJ_CPF_Prestador = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal.Filial.CNPJ);

            // A recipient with a valid CNPJ is sent as a legal person ("J") with the cleaned CNPJ.
            // Any other recipient is sent as a natural person ("F") with only the digits of its
            // CPF, so a malformed CNPJ falls back to the CPF field.
            if (CALTARIX.Extensions.ExtString.CALTARIX_Eh_CNPJ_Valido(objNota_Fiscal.Destinatario.CNPJ))
            {
                objNfse.Pessoa_Destinatario = "J";
                objNfse.CNPJ_CPF_Destinatario = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Fiscal.Destinatario.CNPJ);
            }
            else
            {
                objNfse.Pessoa_Destinatario = "F";
                objNfse.CNPJ_CPF_Destinatario = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.CPF);
            }

            objNfse.Exterior_Dest = "0";
            // Blank state and municipal registrations are sent as the literal "isento".
            objNfse.IE_Destinatario = string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IE) ?  "isento" : objNota_Fiscal.Destinatario.IE;
            objNfse.IM_Destinatario = string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IM) ? "isento" : objNota_Fiscal.Destinatario.IM;
            objNfse.Razao_Social_Destinatario = objNota_Fiscal.Destinatario.Razao_Social;
            objNfse.Endereco_Destinatario = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            // Keeps only the digits of the street number and fits them to 10 characters with '0'
            // fill on the left. For example, "12A" becomes "0000000012".
            objNfse.Numero_Ende_Destinatario = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.Numero), 10, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // A blank complement is sent as "N/A".
            objNfse.Complemento_Ende_Destinatario = string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.Endereco.Complemento) ? "N/A" : objNota_Fiscal.Destinatario.Endereco.Complemento;
            objNfse.Bairro_Destinatario = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objNfse.CEP_Destinatario = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.CEP);
            objNfse.Cidade_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
            objNfse.UF_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objNfse.Pais_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome;

            objNfse.Fone_Destinatario = objNota_Fiscal.Destinatario.Telefone;
            objNfse.Email_Destinatario = objNota_Fiscal.Destinatario.Email_NFe;


            // The whole note total is used both as the NF value and as the service value, and the
            // deduction is zero.
            objNfse.Valor_NF = objNota_Fiscal.Total_Nota;
            
            objNfse.Deducao = 0;
            objNfse.Valor_Servico = objNota_Fiscal.Total_Nota;
            objNfse.Data_Emissao = objNota_Fiscal.Data_Emissao;
            objNfse.Cancelada = "N";
            objNfse.ISS_Retido = "N";
            objNfse.RPS = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString();
            // The series text passes through an integer conversion before it is turned back into a
            // string.
            objNfse.Serie_RPS = CALTARIX.Extensions.ExtString.CALTARIX_ToInt32(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            objNfse.Sistema_Gerador = "BriveVan";


            // The default is "BOLETO". Only the first receivable title is inspected, and its
            // payment type name replaces the default when that type is set. With no titles the
            // default stays.
            var Forma_De_Pagamento = "BOLETO";

            foreach (var item in objNota_Fiscal.Titulos_Receber)
            {
                if (item.Tipo_Pagamento != null)
                    Forma_De_Pagamento = item.Tipo_Pagamento.Nome;
                break;
            }

            objNfse.Forma_De_Pagamento = Forma_De_Pagamento;

            Descricao_Servicos = "";

            // Service codes and the ISS rate come from the first item only, because the loop
            // breaks after one pass. Codigo_Tributacao_Municipio must hold at least four
            // '|'-separated parts: service id, NBS, cClassTrib and operation indicator. With fewer
            // parts, the indexing throws IndexOutOfRangeException.
            foreach (var item in objNota_Fiscal.Itens)
            {
                String[] DadosTributos = item.Produto.Lista_Servico.Codigo_Tributacao_Municipio.Split('|');
                string ID_CServ = DadosTributos[0];
                string NBS      = DadosTributos[1];
                string C_ClassTrib = DadosTributos[2];
                string Ind_Op = DadosTributos[3];
                
                objNfse.ID_Codigo_Servico = ID_CServ;
                objNfse.Codigo_NBS = NBS;
                objNfse.C_ClassTrib = C_ClassTrib;
                objNfse.Ind_Op = Ind_Op;

                objNfse.ID_Codigo_Servico = item.Produto.Lista_Servico.Codigo_Tributacao_Municipio.Split('|')[0].ToString();
                objNfse.Codigo_NBS = item.Produto.Lista_Servico.Codigo_Tributacao_Municipio.Split('|')[1].ToString();
                // The service text starts with "|" followed by the item description.
                Descricao_Servicos = Descricao_Servicos + "|" + item.Descricao;
                objNfse.Aliq_ISS = item.ISS_Aliquota;
                break;
            }

            Descricao_Parcelas = "";
            foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
            {
                // Each title appends "|Parcela: <due date dd/MM/yyyy> - <net value, n2>". The
                // final description therefore reads "|<service>|Parcela: ...|Parcela:
                // ...|Observações: <notes>".
                Descricao_Parcelas = Descricao_Parcelas + "|" + "Parcela: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy") + " - " + objTitulo.Valor_Liquido.ToString("n2");
            }
            objNfse.Descricao = Descricao_Servicos + Descricao_Parcelas + "|Observações: " + objNota_Fiscal.Observacoes;
            // ISS is the note total times the first item's rate taken as a percent. A total of
            // 1000.00 at a rate of 2 gives 20.00. With no items, Aliq_ISS keeps whatever value the
            // schema object starts with.
            objNfse.Valor_ISS = objNota_Fiscal.Total_Nota * objNfse.Aliq_ISS / 100;
            objNfse.Pais_Local_Prest = objNota_Fiscal.Filial.Endereco.Cidade.Pais.Nome;
            objNfse.Cidade_Local_Prest = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
            objNfse.UF_Local_Prest = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            objNfse.Exterior_Prestacao_Servico = "0";

            // PIS and COFINS carry the note's own amounts with zero base and rate. CSLL, INSS and
            // IRRF start at zero, and only IRRF can be filled below.
            objNfse.BC_PIS = 0;
            objNfse.Aliq_PIS = 0;
            objNfse.Valor_PIS = objNota_Fiscal.PIS_Valor;

            objNfse.BC_COFINS = 0;
            objNfse.Aliq_COFINS = 0;
            objNfse.Valor_COFINS = objNota_Fiscal.COFINS_Valor;

            objNfse.BC_CSLL = 0;
            objNfse.Aliq_CSLL = 0;
            objNfse.Valor_CSLL = 0;

            objNfse.BC_INSS = 0;
            objNfse.Aliq_INSS = 0;
            objNfse.Valor_INSS = 0;

            objNfse.BC_IRRF = 0;
            objNfse.Aliq_IRRF = 0;
            objNfse.Valor_IRRF = 0;

            // Runs at most once, and only when the note has at least one item. IRRF at 1.5%
            // applies only to a legal-person recipient whose client has ISSQN_Retido_Fonte set.
            foreach (var item in objNota_Fiscal.Itens)
            {
                if (objNota_Fiscal.Destinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica && objNota_Fiscal.Destinatario.Cliente != null && objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
                {
                    Decimal ALIQ_IRRF = 1.5m;
                    // Withholding happens only when IRRF plus CSLL, COFINS and PIS exceeds 9.999.
                    // For example, a total of 500.00 with PIS 3.25 and COFINS 15.00 gives 7.50 +
                    // 18.25 = 25.75, so BC_IRRF becomes 500.00 and Valor_IRRF 7.50. A total of
                    // 400.00 with no PIS or COFINS gives 6.00, so IRRF stays zero.
                    if ((objNota_Fiscal.Total_Nota * ALIQ_IRRF / 100m) + objNfse.Valor_CSLL + objNfse.Valor_COFINS + objNfse.Valor_PIS > 9.999m)
                    {
                        objNfse.BC_IRRF = objNota_Fiscal.Total_Nota;
                        objNfse.Aliq_IRRF = ALIQ_IRRF;
                        objNfse.Valor_IRRF = objNota_Fiscal.Total_Nota * ALIQ_IRRF / 100;
                    }
                    break;
                }
                break;
            }

            // The place of operation is the filial's own city and state, marked as not abroad.
            objNfse.Exterior_Op	= "0";
            objNfse.UF_Local_Op = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            objNfse.Cidade_Local_Op = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
            objNfse.Consumo_Pessoal = "0";
            objNfse.N_Retencao_PisCofins = "0";

            // Reforma Preview
        

            objNfse.Pessoa_Destinatario_CBSIBS = objNfse.Pessoa_Destinatario;
            // The CBS/IBS recipient block repeats the recipient values already set above. Changes
            // to those recipient fields carry over only because these copies run after them.
            objNfse.CNPJ_CPF_Destinatario_CBSIBS = objNfse.CNPJ_CPF_Destinatario;
            objNfse.IE_Destinatario_CBSIBS = objNfse.IE_Destinatario;
            objNfse.IM_Destinatario_CBSIBS = objNfse.IM_Destinatario;
            objNfse.Razao_Social_Destinatario_CBSIBS = objNfse.Razao_Social_Destinatario;
            objNfse.Endereco_Destinatario_CBSIBS = objNfse.Endereco_Destinatario;
            objNfse.Numero_Ende_Destinatario_CBSIBS = objNfse.Numero_Ende_Destinatario;
            objNfse.Complemento_Ende_Destinatario_CBSIBS = objNfse.Complemento_Ende_Destinatario;
            objNfse.Bairro_Destinatario_CBSIBS = objNfse.Bairro_Destinatario;
            objNfse.CEP_Destinatario_CBSIBS = objNfse.CEP_Destinatario;
            objNfse.Cidade_Destinatario_CBSIBS = objNfse.Cidade_Destinatario;
            objNfse.UF_Destinatario_CBSIBS = objNfse.UF_Destinatario;
            objNfse.Pais_Destinatario_CBSIBS = objNfse.Pais_Destinatario;
            objNfse.Email_Destinatario_CBSIBS = objNfse.Email_Destinatario;


            // The lote holds exactly this one NFSe when its send XML is generated.
            objLote.NFe.Add(objNfse);

            objLote.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Builds a query lote for one already-issued note, identified only by its number with the
        /// series fixed at "1". The query file is also written to the nfse\Envio\ folder.
        /// </summary>
        public void Monta_ConsultarNFSeEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsLote_cbs objLote;
            CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsNFSe_cbs objNfse;

            String Path = Retorna_Path(objNota_Fiscal, "Envio");

            objLote = new CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsLote_cbs(Path);
            // Here the sender CNPJ is stripped with CALTARIX_Pegar_CNPJ_Sem_Formatacao, not with
            // the Limpar_CNPJ_CPF used in the send lote.
            objLote.CPF_CNPJ_Remetente = CALTARIX.Extensions.ExtString.CALTARIX_Pegar_CNPJ_Sem_Formatacao(objNota_Fiscal.Filial.CNPJ);

            objNfse = new CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsNFSe_cbs();
            objNfse.Numero_NF = objNota_Fiscal.Numero.ToString();
            objNfse.Serie_NF = "1";


            objLote.NFe.Add(objNfse);

            objLote.Gerar_Xml_ConsultarNFSeEnvio();
        }

        /// <summary>
        /// Loads the reply XML from disk and stores, for each returned note, its number, RPS,
        /// verification code and issue date. An error text rejects the whole reply before any note
        /// is stored.
        /// </summary>
        public void Processa_Retorno(String sCaminho_XML)
        {
            XmlDocument objXML;
            String
                sNumero_NFe = string.Empty,
                sCodigo_Verificacao = string.Empty;

            String
                sProtocolo = string.Empty;

            String DataEmissao;

            // carregando o arquivo
            objXML = new XmlDocument();
            objXML.Load(sCaminho_XML);

            // Padrão antigo
            XmlNodeList objNotas_Fiscais;
            // When a notafiscal_lote wrapper exists, notes are its direct notafiscal children.
            // Otherwise, every notafiscal element anywhere in the document is used.
            XmlNode notafiscal_lote = objXML.GetElementsByTagName("notafiscal_lote").Item(0);
            if (notafiscal_lote != null)
            {
                objNotas_Fiscais = notafiscal_lote.SelectNodes("notafiscal");
            }
            else
            {
                objNotas_Fiscais = objXML.GetElementsByTagName("notafiscal");
            }

            // Validar se tem erro do SigisWeb
            XmlNode errosAntigos = objXML.GetElementsByTagName("string").Item(0);

            // Any text in the first "string" element rejects the whole batch with an exception,
            // before any note is saved, also in a reply that holds no notafiscal element.
            if (errosAntigos != null && errosAntigos.FirstChild != null)
            {
                var erro1 = errosAntigos.FirstChild.Value;

                throw new System.Exception($"SIGISS Valinhos rejeitou o lote: {erro1}");
            }

            // A reply without any notafiscal element and without an error returns here.
            if (objNotas_Fiscais == null || objNotas_Fiscais.Count == 0)
            {
                return;
            }

            // numerando as notas do lote
            foreach (XmlNode objItem in objNotas_Fiscais)
            {


                // Values are reset for each note so that a field missing in one note never carries
                // over from the previous one.
                sNumero_NFe = string.Empty;
                sCodigo_Verificacao = string.Empty;
                sProtocolo = string.Empty;
                DataEmissao = string.Empty;

                // resgatando as informações..
                foreach (XmlNode objNode in objItem.ChildNodes)
                {
                    // Non-element nodes and empty elements are skipped, so FirstChild.Value below
                    // reads an element's text.
                    if (objNode.NodeType != System.Xml.XmlNodeType.Element)
                        continue;

                    if (objNode.FirstChild == null)
                        continue;

                    // The "rps" value is stored as the RPS number, and the "codigo" verification
                    // code is stored as the protocol.
                    switch (objNode.Name)
                    {
                        case "numero_nf":
                            sNumero_NFe = objNode.FirstChild.Value;
                            break;
                        case "codigo":
                            sCodigo_Verificacao = objNode.FirstChild.Value;
                            break;
                        case "rps":
                            sProtocolo = objNode.FirstChild.Value;
                            break;
                        case "data_emissao":
                            DataEmissao = objNode.FirstChild.Value;
                            break;
                    } //switch
                } //for

                // Notes without numero_nf are ignored. A note that has a number but no
                // data_emissao still reaches the update, where converting the empty date throws
                // FormatException.
                if (!string.IsNullOrEmpty(sNumero_NFe))
                {
                    // Atualizando a nota ***
                    Update_Nota_XML_Retorno(sNumero_NFe, sProtocolo, sCodigo_Verificacao, DataEmissao);
                } //if
            } //for
        }

        /// <summary>
        /// Runs sp_clsNfse_Valinhos_Atribuir_Numero_RPS for the invoice key, passed as Char. Any
        /// database error is passed through Traduzir_Erro and the translated exception is thrown.
        /// </summary>
        public void Update_Atribuir_Numero_RPS(String sFiou_Pkey)
        {
            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsNfse_Valinhos_Atribuir_Numero_RPS");
            objStoredProcedure.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey);



            try
            {
                this.myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (System.Exception objException)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }
        }

        /// <summary>
        /// Line feeds are removed from the text values. The date text is parsed with the current
        /// culture by Convert.ToDateTime, so an empty or unparsable string throws before the
        /// procedure runs. Database errors are translated by Traduzir_Erro and rethrown.
        /// </summary>
        public void Update_Nota_XML_Retorno(String sNumero_Nota, String sNumero_RPS, String sCodigo_Autenticacao, String sData_Emissao)
        {
            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsNfse_Valinhos_Update_XML_Retorno");
            objStoredProcedure.Adicionar_Parametro("@fiou_docu_numb", System.Data.SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty));
            objStoredProcedure.Adicionar_Parametro("@fiex_nfse_numero_rps", System.Data.SqlDbType.VarChar, sNumero_RPS.Replace("\n", string.Empty));
            objStoredProcedure.Adicionar_Parametro("@fiou_nfe_protocolo", System.Data.SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty));
            objStoredProcedure.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", System.Data.SqlDbType.DateTime, Convert.ToDateTime(sData_Emissao));


            try
            {
                this.myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (System.Exception objException)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }


        }

        private String Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, String Ultima_Pasta)
        {
            String Path = clsParametro.Pegar(this.myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (CALTARIX.Funcoes.Texto.Pegar_Direita(Path, 1) != "\\")
                Path = string.Format("{0}\\", Path);

            return string.Format(@"{0}nfse\" + Ultima_Pasta + @"\", Path);
        }
    }
}
