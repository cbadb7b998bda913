/*
 * Builds a Vinhedo NFS-e lote XML from a list of own invoices and stores the reply data back.
 * Monta_Envio_Lote takes the lote path, sender and number from the first note. It then maps each
 * note's recipient, withheld-tax rates and values, service address and first service item into one
 * NFSe. Along the way it writes the computed tax values straight into Fiscal_Document_Out with SQL
 * built by SQLEdit. Processa_Retorno walks the NotaFiscal elements of a reply and calls
 * Update_Nota_XML_Retorno for each one, which runs a stored procedure on the inherited connection.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Xml;
using System.Collections.Generic;

namespace BriveVan.Objetos.Nfse
{
    
    public class clsNfse_Vinhedo
        : ClasseBase
    {
        /// <summary>
        /// Both constructors only hand the session and the connection to ClasseBase, which provides
        /// the myConexao used for every SQL statement and procedure here.
        /// </summary>
        public clsNfse_Vinhedo(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNfse_Vinhedo(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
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
        /// Turns the value into text, with null giving an empty string, and doubles each single
        /// quote so it can sit inside a quoted SQL literal. For example, a'b becomes a''b.
        /// </summary>
        private static String Escapar_Sql(Object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// An empty list throws ArgumentOutOfRangeException at the first index. Every note needs a
        /// recipient with a Cliente that has Endereco_Entrega, because those are dereferenced
        /// without checks.
        /// </summary>
        public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
        {
            CALTARIX.NFSe.Schemas.Vinhedo.clsLote objLote;
            CALTARIX.NFSe.Schemas.Vinhedo.clsNFSe objNfse;
            CALTARIX.NFSe.Schemas.Vinhedo.clsDados_Servico objDadosServico;
            CALTARIX.NFSe.Schemas.Vinhedo.clsItem_Servico objItem;

            // The remessa path, sender CNPJ and lote number come only from the first note, so
            // every note in the list is placed under that note's series path and filial.
            objLote = new CALTARIX.NFSe.Schemas.Vinhedo.clsLote(objNotas_Fiscais[0].Serie_Fiscal.NFSe_Caminho_Remessa);
            objLote.CPF_CNPJ_Remetente = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotas_Fiscais[0].Filial.CNPJ);
            objLote.Numero_Lote = objNotas_Fiscais[0].Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno.ToString();
            
            foreach (var item in objNotas_Fiscais)
            {
                objNfse = new CALTARIX.NFSe.Schemas.Vinhedo.clsNFSe();
                objNfse.Razao_Social_Tomador = item.Destinatario.Cliente.Razao_Social;
                // Keeps the digits of the filial's municipal registration, parses them as an int
                // and pads them to nine digits. For example, "12.345" becomes "000012345".
                // Non-numeric or empty input makes Convert.ToInt32 throw.
                objNfse.Inscricao_Municipal_Prestador = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Filial.IM)).ToString("000000000");
                objNfse.Razao_Social_Prestador = item.Filial.Razao_Social;
                // The note number is fitted to a fixed width of 6 characters.
                objNfse.Numero_NFSe = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(item.Numero, 6);
                objNfse.Data_Emissao = item.Data_Emissao;
                objNfse.Pais_Tomador = item.Destinatario.Endereco.Cidade.Pais.Nome;
                

                // Any CNPJ other than an empty string marks the recipient as a legal person ("J").
                // Otherwise the recipient is a natural person ("F").
                if (item.Destinatario.CNPJ != string.Empty)
                {
                    objNfse.Tipo_Documento = "J";
                }
                else
                {
                    objNfse.Tipo_Documento = "F";
                }

                objNfse.Inscricao_Municipal_Tomador = item.Destinatario.IM;
                objNfse.Inscricao_Estadual_Tomador = item.Destinatario.IE;
                // CNPJ and CPF are trimmed and joined, so the field holds whichever one is filled.
                objNfse.CPF_CNPJ_Tomador = item.Destinatario.CNPJ.Trim() + item.Destinatario.CPF.Trim();
                
                // This replaces the name set earlier from Cliente, so the lote carries the
                // Destinatario's name.
                objNfse.Razao_Social_Tomador = item.Destinatario.Razao_Social;
                objNfse.Logradouro_Tomador = item.Destinatario.Endereco.Logradouro;
                // Keeps the digits of the street number and fits them to 6 characters with '0'
                // fill on the left.
                objNfse.Numero_Endereco_Tomador = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Destinatario.Endereco.Numero), 6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                objNfse.Tipo_Bairro_Tomador = "";
                objNfse.Bairro_Tomador = item.Destinatario.Endereco.Bairro;
                objNfse.Cidade_Tomador_Descricao = item.Destinatario.Endereco.Cidade.Nome;
                objNfse.CEP_Tomador = item.Destinatario.Endereco.CEP;
                objNfse.UF_Tomador = item.Destinatario.Endereco.Cidade.UF.Sigla;
                objNfse.Email_Tomador = item.Destinatario.Email_NFe;
                objNfse.Complemento_Tomador = item.Destinatario.Endereco.Complemento;
                Boolean bTributosEncontrado = false;
                // Each item repeats the same rate setup and the same database update, so the last
                // item's code decides the INSS and IR rates that stay on the NFSe.
                foreach (clsNota_Fiscal_Propria_Item objItemNota in item.Itens)
                {
                    // The 2% combined PIS/COFINS value is stored in fiou_tax3_valu, separate from
                    // the individual PIS and COFINS rates.
                    var Aliquota_PIS_COFINS = 2.00m;

                    objNfse.Aliquota_PIS = 0.65m;
                    objNfse.Aliquota_COFINS = 3.00m;
                    objNfse.Aliquota_CSLL = 1.00m;
                    objNfse.Aliquota_IR = 1.50m;



                    // Service code 0702/702 withholds INSS at 11%. Code 1406 also drops IR to
                    // zero. Every other code has zero INSS.
                    if (objItemNota.Codigo == "0702" || objItemNota.Codigo == "702")
                    {
                        objNfse.Aliquota_INSS = 11.00m;
                    }
                    else if(objItemNota.Codigo == "0802" || objItemNota.Codigo == "802")
                    {
                        objNfse.Aliquota_INSS = 0.00m;
                    }
                    else if (objItemNota.Codigo == "1406")
                    {
                        objNfse.Aliquota_IR = 0.00m;
                        objNfse.Aliquota_INSS = 0.00m;
                    }
                    else if (objItemNota.Codigo == "1701" || objItemNota.Codigo == "1702")
                    {
                        objNfse.Aliquota_INSS = 0.00m;
                    }
                    else
                    {
                        objNfse.Aliquota_INSS = 0.00m;
                    }
                    // Every value is taken on the whole note total, not on the item. For a total
                    // of 1000.00 this gives PIS 6.50, COFINS 30.00, IR 15.00, CSLL 10.00 and
                    // combined 20.00, plus INSS 110.00 for code 0702.
                    var Valor_PIS_COFINS = item.Total_Nota * (Aliquota_PIS_COFINS / 100);
                    objNfse.Valor_PIS = item.Total_Nota * (objNfse.Aliquota_PIS / 100);
                    objNfse.Valor_COFINS = item.Total_Nota * (objNfse.Aliquota_COFINS / 100);
                    objNfse.Valor_IR = item.Total_Nota * (objNfse.Aliquota_IR / 100);
                    objNfse.Valor_CSLL = item.Total_Nota * (objNfse.Aliquota_CSLL / 100);
                    objNfse.Valor_INSS = item.Total_Nota * (objNfse.Aliquota_INSS / 100);

                    // For client code "001185", only the combined PIS/COFINS value is written.
                    // Other clients also get the withheld PIS, COFINS, CSLL, IRRF base and IRRF
                    // value.
                    if (item.Destinatario.Cliente.Codigo == "001185")
                    {
                        CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                        // The key is placed in the WHERE text through Escapar_Sql, and the
                        // statement runs at once on the connection, before the XML is generated.
                        objSQLEdit.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Escapar_Sql(item.Pkey) + "'", CALTARIX.SQLEdit.eType.Fiscal_Document_Out);
                        objSQLEdit.Fd("fiou_tax3_valu", Valor_PIS_COFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.CreateSQL();
                        this.myConexao.Executar_Sql(objSQLEdit.SQL);

                    }
                    else
                    {
                        CALTARIX.SQLEdit objSQLEdit = new CALTARIX.SQLEdit();
                        objSQLEdit.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + Escapar_Sql(item.Pkey) + "'", CALTARIX.SQLEdit.eType.Fiscal_Document_Out);
                        objSQLEdit.Fd("fiou_pis_valor_retido_fonte", objNfse.Valor_PIS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.Fd("fiou_cofins_valor_retido_fonte", objNfse.Valor_COFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.Fd("fiou_csll_valor_retido_fonte", objNfse.Valor_CSLL, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.Fd("fiou_irrf_valor_retido_fonte_bc", item.Total_Nota, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.Fd("fiou_irrf_valor_retido_fonte", objNfse.Valor_IR, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.Fd("fiou_tax3_valu", Valor_PIS_COFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal_4);
                        objSQLEdit.CreateSQL();
                        this.myConexao.Executar_Sql(objSQLEdit.SQL);
                    }


                    // Set by any item, so it stays false only when the note has no items.
                    bTributosEncontrado = true;
                }

                // Without items, the note's own PIS and COFINS amounts are used, and the other
                // withheld values and rates are zeroed.
                if (!bTributosEncontrado)
                {
                    objNfse.Valor_PIS = item.PIS_Valor;
                    objNfse.Valor_COFINS = item.COFINS_Valor;
                    objNfse.Valor_INSS = 0;
                    objNfse.Valor_IR = 0;
                    objNfse.Valor_CSLL = 0;
                    objNfse.Aliquota_PIS = 0;
                    objNfse.Aliquota_COFINS = 0;
                    objNfse.Aliquota_IR = 0;
                    objNfse.Aliquota_CSLL = 0;
                }

                objNfse.PisPasep = 0;
                objNfse.Path = string.Empty;
                objNfse.Valor_Deducao_Material = 0;
                objNfse.Desconto_Incondicional = 0;
                objNfse.Desconto_Condicional = 0;
                objNfse.Observacao = item.Observacoes;
                
                // The ISS collection type is Retido when the client has ISSQN_Retido_Fonte set,
                // and Normal otherwise.
                if (item.Destinatario.Cliente.ISSQN_Retido_Fonte)
                {
                    objNfse.Tipo_Recolhimento = CALTARIX.NFSe.Schemas.Vinhedo.eTipDeRecolhimento.Retido;
                }
                else
                {
                    objNfse.Tipo_Recolhimento = CALTARIX.NFSe.Schemas.Vinhedo.eTipDeRecolhimento.Normal;
                }
                
                //Dados de Execução / Serviço
                objDadosServico = new CALTARIX.NFSe.Schemas.Vinhedo.clsDados_Servico();
                // The place of service is the client's delivery address. Its number is padded like
                // the recipient's street number.
                objDadosServico.Pais = item.Destinatario.Cliente.Endereco_Entrega.Cidade.Pais.Nome;
                objDadosServico.Endereco = item.Destinatario.Cliente.Endereco_Entrega.Logradouro;
                objDadosServico.Numero = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(item.Destinatario.Cliente.Endereco_Entrega.Numero), 6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                objDadosServico.Complemento = item.Destinatario.Cliente.Endereco_Entrega.Complemento;
                objDadosServico.Bairro = item.Destinatario.Cliente.Endereco_Entrega.Bairro;
                objDadosServico.UF = item.Destinatario.Cliente.Endereco_Entrega.Cidade.UF.Sigla;
                objDadosServico.Municipio = item.Destinatario.Cliente.Endereco_Entrega.Cidade.Nome;
                objDadosServico.CEP = item.Destinatario.Cliente.Endereco_Entrega.CEP;

                objNfse.Dados_Servico = objDadosServico;

                // Only the first item becomes a service line, carrying the whole note total
                // together with that item's activity code and technical description.
                foreach (clsNota_Fiscal_Propria_Item objItemServico in item.Itens)
                {
                    objItem = new CALTARIX.NFSe.Schemas.Vinhedo.clsItem_Servico();
                    objItem.Codigo = objItemServico.Produto.Servico_Cod_Atividade;
                    objItem.Valor_Total = item.Total_Nota;
                    objItem.Discriminacao_Servico = objItemServico.Descricao_Tecnica;
                    objNfse.Servico.Add(objItem);
                    break;
                }

                objLote.NFe.Add(objNfse);
            }

            // The send XML is generated once, after every note of the list is in the lote.
            objLote.Gerar_Xml_Envio_Lote();
        }

        /// <summary>
        /// Reads the reply's first "nfe" element. If the reply has none, Item(0) is null and the
        /// loop throws NullReferenceException. For each NotaFiscal child, numeroNota and
        /// codigoAutenticacao are taken from its NfeCabecario header.
        /// </summary>
        public void Processa_Retorno(String sCaminho_XML)
        {
            XmlDocument objXML;

            String
                sNumero_NotaFiscal = string.Empty,
                sCodigo_Autenticacao = string.Empty;

            // carregando o arquivo
            objXML = new XmlDocument();
            objXML.Load(sCaminho_XML);

            // numerando as notas do lote
            foreach (XmlNode objItem in objXML.GetElementsByTagName("nfe").Item(0).ChildNodes)
            {
                // resgatando as informações..
                if (objItem.Name == "NotaFiscal")
                {
                    // The values are reset for each note so that one note never inherits another's
                    // number or code.
                    sNumero_NotaFiscal = string.Empty;
                    sCodigo_Autenticacao = string.Empty;

                    foreach (XmlNode objNode in objItem.ChildNodes)
                    {
                        if (objNode.Name == "NfeCabecario")
                        {
                            foreach (XmlNode objNodes in objNode.ChildNodes)
                            {
                                // Only element nodes with content are read, so FirstChild.Value is
                                // their text.
                                if (objNodes.NodeType == System.Xml.XmlNodeType.Element && objNodes.FirstChild != null)
                                {
                                    if (objNodes.Name == "numeroNota")
                                    {
                                        sNumero_NotaFiscal = objNodes.FirstChild.Value;
                                    }

                                    if (objNodes.Name == "codigoAutenticacao")
                                    {
                                        sCodigo_Autenticacao = objNodes.FirstChild.Value;
                                    }
                                }
                            }
                        }
                    }

                    // The update runs for every NotaFiscal, even when the number or the code was
                    // not found and is still empty.
                    Update_Nota_XML_Retorno(sNumero_NotaFiscal, sCodigo_Autenticacao);
                }
            }
        }

     
        /// <summary>
        /// Runs sp_clsNfse_Vinhedo_Update_XML_Retorno with line feeds removed from both values.
        /// Database errors are translated by Traduzir_Erro and rethrown.
        /// </summary>
        private void Update_Nota_XML_Retorno(String sNumero_Nota, String sCodigo_Autenticacao)
        {
            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsNfse_Vinhedo_Update_XML_Retorno");
            objStoredProcedure.Adicionar_Parametro("@fiou_docu_numb", System.Data.SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty));
            objStoredProcedure.Adicionar_Parametro("@fiou_nfe_protocolo", System.Data.SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty));
          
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
        /// Builds &lt;NFE_UNINFE_PATH&gt;\nfse\&lt;folder&gt;\ for the note's filial, adding the
        /// backslash after the parameter only when it is missing.
        /// </summary>
        private string _Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, String Ultima_Pasta)
        {

            String Path = string.Empty;

            Path = clsParametro.Pegar(this.myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

            if (CALTARIX.Funcoes.Texto.Pegar_Direita(Path, 1) != "\\")
                Path = string.Format("{0}\\", Path);

            return string.Format(@"{0}nfse\" + Ultima_Pasta + @"\", Path);
        }
    
    }
}
