/*
 * Builds one NFSe batch XML for Vinhedo from a list of own-issued invoices and reads the service's
 * reply back into the database. While building, it computes federal withholding per note and
 * stores the withheld values in Fiscal_Document_Out. Monta_Envio_Lote takes the folder, sender and
 * batch number from the first note. It fills one clsNFSe per note with recipient data, taxes,
 * service location and a single service line, and writes the XML once all notes are in.
 * Processa_Retorno walks each NotaFiscal header in a reply file and hands its number and
 * authentication code to Update_Nota_XML_Retorno, which runs a stored procedure.
 */
using System;

using System.IO;

using System.Data;


using System.Collections.Generic;

using CALTARIX;

using CALTARIX.Exceptions;

using CALTARIX.Funcoes;

using CALTARIX.ITX;

using CALTARIX.SQLGeneration;

using CALTARIX.NFSe.Schemas.Vinhedo;

using System.Xml;

using System.Xml.Schema;

namespace BriveVan.Objetos.Nfse
{
    public class clsNfse_Vinhedo : ClasseBase
    {

        #region Construtor

        public clsNfse_Vinhedo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)

        {

        }

        public clsNfse_Vinhedo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)

        {

        }

        #endregion



        #region Propriedades Privadas



        private bool Carregado

        {

            get { return myCarregado; }

        }



        private void Salvar()

        {

        }



        private void Carregar()

        {

        }



        #endregion



        #region Funções Públicas

        public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)

        {

            #region Carga e envio de notas

            // Folder, sender CNPJ and batch number all come from the first note, so every note in
            // the list goes out under them. An empty list throws ArgumentOutOfRangeException here.
            clsLote LoteEnvio = new clsLote(objNotas_Fiscais[0].Serie_Fiscal.NFSe_Caminho_Remessa);



            LoteEnvio.CPF_CNPJ_Remetente = Funcoes.Documentos.Limpar_CNPJ_CPF(objNotas_Fiscais[0].Filial.CNPJ);

            LoteEnvio.Numero_Lote = objNotas_Fiscais[0].Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno.ToString();



            clsNFSe objNFSe;

            clsDados_Servico objDados_Servico;

            clsItem_Servico objItem_Servico;

            foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)

            {

                objNFSe = new clsNFSe();



                // Destinatario.Cliente is read here and again for the client code, ISS retention
                // and service address, so each note needs a client loaded.
                objNFSe.Razao_Social_Tomador = objNota_Fiscal.Destinatario.Cliente.Razao_Social;

                // The municipal registration's digits are parsed as an int and written with nine
                // digits: "12.345" gives "12345" and then "000012345". No digits throws
                // FormatException, and too many throw OverflowException.
                objNFSe.Inscricao_Municipal_Prestador = Convert.ToInt32(Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Filial.IM)).ToString("000000000");

                objNFSe.Razao_Social_Prestador = objNota_Fiscal.Filial.Razao_Social;

                objNFSe.Numero_NFSe = Funcoes.Texto.Pegar_Texto_Largura_Fixa(objNota_Fiscal.Numero, 6); // Numero da Nota Fiscal

                objNFSe.Data_Emissao = objNota_Fiscal.Data_Emissao;

                objNFSe.Pais_Tomador = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome;



                // Any CNPJ other than the empty string, null included, marks a legal person "J";
                // only "" gives "F".
                if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)

                    objNFSe.Tipo_Documento = "J";

                else

                    objNFSe.Tipo_Documento = "F";



                objNFSe.Inscricao_Municipal_Tomador = objNota_Fiscal.Destinatario.IM;

                objNFSe.Inscricao_Estadual_Tomador = objNota_Fiscal.Destinatario.IE;

                // CNPJ and CPF are trimmed and joined, so the document sent is whichever of the
                // two is filled: "" and "12345678901" give "12345678901".
                objNFSe.CPF_CNPJ_Tomador = (objNota_Fiscal.Destinatario.CNPJ).Trim() + (objNota_Fiscal.Destinatario.CPF).Trim();

                objNFSe.Razao_Social_Tomador = objNota_Fiscal.Destinatario.Razao_Social;

                objNFSe.Logradouro_Tomador = objNota_Fiscal.Destinatario.Endereco.Logradouro;



                // Only the street-number digits are kept, fixed to width 6 with '0' on the left,
                // so "45" becomes "000045".
                objNFSe.Numero_Endereco_Tomador = Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.Numero), 6, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

                objNFSe.Tipo_Bairro_Tomador = "";

                objNFSe.Bairro_Tomador = objNota_Fiscal.Destinatario.Endereco.Bairro;

                objNFSe.Cidade_Tomador_Descricao = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;

                objNFSe.CEP_Tomador = objNota_Fiscal.Destinatario.Endereco.CEP;

                objNFSe.UF_Tomador = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                objNFSe.Email_Tomador = objNota_Fiscal.Destinatario.Email_NFe;

                objNFSe.Complemento_Tomador = objNota_Fiscal.Destinatario.Endereco.Complemento;



                // Records whether the item loop ran at least once.
                bool SIM = false;
                // The body runs for every item but reads only the item's code. Each pass
                // recomputes every value from the note total, overwrites the same fields and
                // repeats the database update, so the INSS rate left is the one for the last
                // item's code.
                foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
                {

                    // The 2% combined rate feeds only Calc_tax3, which is stored as
                    // fiou_tax3_valu: a total of 1000 gives 20.
                    decimal fPIS_COFINS_CSLL = 2.00m;


                    // Fixed rates are applied to the whole note total. For a total of 1000, PIS
                    // 0.65% gives 6.50, COFINS 3% gives 30, CSLL 1% gives 10 and IR 1.5% gives 15.
                    objNFSe.Aliquota_PIS = 0.65m;
                    objNFSe.Aliquota_COFINS = 3.00m;
                    objNFSe.Aliquota_CSLL = 1.00m;
                    objNFSe.Aliquota_IR = 1.50m;


                    // Item codes are matched with and without the leading zero. Only 0702 sets
                    // INSS to 11%, giving 110 on a total of 1000. Code 1406 also zeroes IR, and
                    // every other code leaves INSS at 0.
                    if (item.Codigo == "0702" || item.Codigo == "702")
                    {
                        objNFSe.Aliquota_INSS = 11.00m;
                    }
                    else if (item.Codigo == "0802" || item.Codigo == "802")
                    {
                        objNFSe.Aliquota_INSS = 0.00m;
                    }
                    else if (item.Codigo == "1406")
                    {
                        objNFSe.Aliquota_IR = 0.00m;
                        objNFSe.Aliquota_INSS = 0.00m;
                    }
                    else if (item.Codigo == "1701" || item.Codigo == "1702")
                    {
                        objNFSe.Aliquota_INSS = 0.00m;
                    }
                    else
                    {
                        objNFSe.Aliquota_INSS = 0.00m;
                    }


                    decimal Calc_tax3 = objNota_Fiscal.Total_Nota * (fPIS_COFINS_CSLL / 100m);

                    objNFSe.Valor_PIS = (objNota_Fiscal.Total_Nota * (objNFSe.Aliquota_PIS / 100m));
                    objNFSe.Valor_COFINS = (objNota_Fiscal.Total_Nota * (objNFSe.Aliquota_COFINS / 100m));
                    objNFSe.Valor_IR = (objNota_Fiscal.Total_Nota * (objNFSe.Aliquota_IR / 100m));
                    objNFSe.Valor_CSLL = (objNota_Fiscal.Total_Nota * (objNFSe.Aliquota_CSLL / 100m));
                    objNFSe.Valor_INSS = (objNota_Fiscal.Total_Nota * (objNFSe.Aliquota_INSS / 100m));


                    // One client code updates only fiou_tax3_valu. Every other client gets the
                    // retained PIS, COFINS, CSLL and IRRF values, the IRRF base as the full total,
                    // and tax3. The key goes into the WHERE clause with single quotes doubled.
                    if (objNota_Fiscal.Destinatario.Cliente.Codigo == "001185")
                    {
                        SQLEdit gridSQL = new SQLEdit();
                        gridSQL.Edit("Fiscal_Document_Out", String.Format("WHERE fiou_pkey = '{0}'", (Convert.ToString(objNota_Fiscal.Pkey) ?? string.Empty).Replace("'", "''")), SQLEdit.eType.Update);
                        gridSQL.Fd("fiou_tax3_valu", Calc_tax3, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.CreateSQL();
                        myConexao.Executar_Sql(gridSQL.SQL);
                    }
                    else
                    {

                        SQLEdit gridSQL = new SQLEdit();
                        gridSQL.Edit("Fiscal_Document_Out", String.Format("WHERE fiou_pkey = '{0}'", (Convert.ToString(objNota_Fiscal.Pkey) ?? string.Empty).Replace("'", "''")), SQLEdit.eType.Update);
                        gridSQL.Fd("fiou_pis_valor_retido_fonte", objNFSe.Valor_PIS, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.Fd("fiou_cofins_valor_retido_fonte", objNFSe.Valor_COFINS, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.Fd("fiou_csll_valor_retido_fonte", objNFSe.Valor_CSLL, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.Fd("fiou_irrf_valor_retido_fonte_bc", objNota_Fiscal.Total_Nota, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.Fd("fiou_irrf_valor_retido_fonte", objNFSe.Valor_IR, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.Fd("fiou_tax3_valu", Calc_tax3, SQLEdit.eSQLEdit_DataType.Decimal);
                        gridSQL.CreateSQL();
                        myConexao.Executar_Sql(gridSQL.SQL);
                    }

                    SIM = true;
                }


                // Without items, the note's own PIS and COFINS values are sent with zero rates,
                // and the INSS, IR and CSLL values are zero.
                if (SIM == false)
                {
                    objNFSe.Valor_PIS = objNota_Fiscal.PIS_Valor;
                    objNFSe.Valor_COFINS = objNota_Fiscal.COFINS_Valor;
                    objNFSe.Valor_INSS = 0.00m;
                    objNFSe.Valor_IR = 0.00m;
                    objNFSe.Valor_CSLL = 0.00m;
                    objNFSe.Aliquota_PIS = 0.00m;
                    objNFSe.Aliquota_COFINS = 0.00m;
                    objNFSe.Aliquota_IR = 0.00m;
                    objNFSe.Aliquota_CSLL = 0.00m;
                }

                // Deductions, discounts and PisPasep are sent as zero, and the NFSe path as empty.
                objNFSe.PisPasep = 0.00m;
                objNFSe.Path = string.Empty;
                objNFSe.Valor_Deducao_Material = 0.00m;
                objNFSe.Desconto_Incondicional = 0.00m;
                objNFSe.Desconto_Condicional = 0.00m;
                objNFSe.Observacao = objNota_Fiscal.Observacoes;



                // A client with ISSQN retained at source gets NoLocal as the collection type;
                // otherwise it gets NoDestino.
                if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte == true)
                    objNFSe.Tipo_Recolhimento = eTipDeRecolhimento.NoLocal;
                else
                    objNFSe.Tipo_Recolhimento = eTipDeRecolhimento.NoDestino;

                // The service location is the client's delivery address, not the recipient address
                // on the note. Its number is fixed to 6 digits as above.
                objDados_Servico = new clsDados_Servico();
                objDados_Servico.Pais = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Cidade.Pais.Nome;
                objDados_Servico.Endereco = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Logradouro;
                objDados_Servico.Numero = Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Numero), 6, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
                objDados_Servico.Complemento = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Complemento;
                objDados_Servico.Bairro = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Bairro;
                objDados_Servico.UF = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Cidade.UF.Sigla;
                objDados_Servico.Municipio = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.Cidade.Nome;
                objDados_Servico.CEP = objNota_Fiscal.Destinatario.Cliente.Endereco_Entrega.CEP;
                objNFSe.Dados_Servico = objDados_Servico;

                // Only the first item becomes a service line, valued at the full note total with
                // its technical description. The break stops the others, and a note without items
                // has no service line.
                foreach (clsNota_Fiscal_Propria_Item itemBoleto in objNota_Fiscal.Itens)
                {
                    objItem_Servico = new clsItem_Servico();
                    objItem_Servico.Codigo = itemBoleto.Produto.Servico_Cod_Atividade;
                    objItem_Servico.Valor_Total = (objNota_Fiscal.Total_Nota);
                    objItem_Servico.Discriminacao_Servico = itemBoleto.Descricao_Tecnica;
                    objNFSe.Servico.Add(objItem_Servico);
                    break;
                }



                LoteEnvio.NFe.Add(objNFSe);

            }



            // The XML is generated once, after every note has been added.
            LoteEnvio.Gerar_Xml_Envio_Lote();

            #endregion
        }


        /// <summary>
        /// Load throws on a missing or malformed file. With no nfe element, Nfe is null and the
        /// loop below throws NullReferenceException.
        /// </summary>
        public void Processa_Retorno(string sCaminho_XML)
        {
            XmlDocument Retorno = new XmlDocument();
            Retorno.Load(sCaminho_XML);

            string NumeroNota = string.Empty;

            string CodigoAutenticacao = string.Empty;

            string DataCancelamento = string.Empty;

            XmlNode Nfe = Retorno.GetElementsByTagName("nfe").Item(0);

            // Only direct NotaFiscal children of the first nfe element are read, and within each
            // only the NfeCabecario children with content supply values.
            foreach (XmlNode itemNfe in Nfe.ChildNodes)
            {
                if (itemNfe.Name == "NotaFiscal")
                {
                    // Values are reset for each note so a missing field does not reuse the
                    // previous note's value.
                    NumeroNota = string.Empty;
                    DataCancelamento = string.Empty;
                    CodigoAutenticacao = string.Empty;

                    XmlNode NotaFiscal = itemNfe;
                    foreach (XmlNode itemNotaFiscal in NotaFiscal.ChildNodes)
                    {
                        if (itemNotaFiscal.Name == "NfeCabecario")
                        {
                            XmlNode NfeCabecario = itemNotaFiscal;
                            foreach (XmlNode childNode in NfeCabecario.ChildNodes)
                            {
                                if (childNode.NodeType == XmlNodeType.Element)
                                {
                                    if (childNode.FirstChild != null)
                                    {
                                        if (childNode.Name == "numeroNota")
                                        {
                                            NumeroNota = childNode.FirstChild.Value;
                                        }

                                        if (childNode.Name == "datacancelamento")
                                        {
                                            DataCancelamento = childNode.FirstChild.Value;
                                        }

                                        if (childNode.Name == "codigoAutenticacao")
                                        {
                                            CodigoAutenticacao = childNode.FirstChild.Value;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // The update runs for every NotaFiscal, also when numeroNota or
                    // codigoAutenticacao was not found; in that case an empty string is passed.
                    Update_Nota_XML_Retorno(NumeroNota, CodigoAutenticacao);
                }
            }
        }

        #endregion

        #region Procedures
        /// <summary>
        /// Stores a note's authentication code through a stored procedure keyed by the note number,
        /// after removing line feeds. Errors are passed through Erros.Traduzir_Erro and rethrown.
        /// </summary>
        private void Update_Nota_XML_Retorno(string sNumero_Nota, string sCodigo_Autenticacao)
        {
            Stored_Procedure objSqlCommand = new Stored_Procedure("sp_clsNfse_Vinhedo_Update_XML_Retorno");

            objSqlCommand.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty), false);
            objSqlCommand.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSqlCommand);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }
        #endregion


        #region Funções Privadas

        /// <summary>
        /// Reads NFE_UNINFE_PATH for the note's branch, adds a trailing backslash when missing and
        /// returns base\nfse\&lt;folder&gt;\.
        /// </summary>
        private string _Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string sPath = string.Empty;
            string sPathRemessa = string.Empty;

            // Procura parametro de caminho por filial
            sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
            if (Texto.Pegar_Direita(sPath, 1) != @"\")
            {
                sPath = sPath + @"\";
            }

            // Pasta de Notas
            return sPathRemessa = sPath + @"nfse\" + Ultima_Pasta + @"\";
        }
        #endregion
    }
}
