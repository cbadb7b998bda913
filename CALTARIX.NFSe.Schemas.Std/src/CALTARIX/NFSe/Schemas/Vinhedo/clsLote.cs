/*
 * Writes a lot of service notes as one XML file. clsLote holds the output folder, sender document,
 * lot number and list of notes, and Gerar_Xml_Envio_Lote writes one notafiscal element per note
 * under a single nfe root. Each note gets provider, taker and service-location blocks, plus one
 * detalheservico block per service item. For addresses with UF "EX" the method overwrites some of
 * the note's own fields with placeholder values before writing them, so the call changes the notes
 * passed in. The constructor prepares the writer settings once, and every call reuses them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Globalization;

namespace CALTARIX.NFSe.Schemas.Vinhedo
{
    public class clsLote
    {
        private string myPath = string.Empty;
        private string myCPF_CNPJ_Remetente = string.Empty;
        private string myNumero_Lote = string.Empty;
        /// <summary>
        /// Starts empty and non-null; assigning null through NFe makes generation throw at the
        /// foreach.
        /// </summary>
        private List<clsNFSe> myNFSe = new List<clsNFSe>();

        private XmlWriterSettings oSettings;
        private UTF8Encoding c;
        private CultureInfo US;
        
        
        public string CPF_CNPJ_Remetente
        {
            get { return myCPF_CNPJ_Remetente; }
            set { myCPF_CNPJ_Remetente = value; }
        }
        public List<clsNFSe> NFe
        {
            get { return myNFSe; }
            set { myNFSe = value; }
        }
        public string Numero_Lote
        {
            get { return myNumero_Lote; }
            set { myNumero_Lote = value; }
        }

        /// <summary>
        /// Path becomes a raw prefix of the file name, so it should end with a directory separator.
        /// The settings use UTF-8, write the XML declaration, and set Indent with empty
        /// IndentChars, which puts each element on its own line with no leading spaces.
        /// </summary>
        public clsLote(string Path)
        {
            US = new CultureInfo("en-US");
            myPath = Path;
            oSettings = new  XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            oSettings.Encoding = Encoding.UTF8;
        }
        /// <summary>
        /// Builds the name as Path + sender + "_" + lot + "-env-loteNfe.xml"; sender "123" and lot
        /// "7" give "123_7-env-loteNfe.xml". XmlWriter.Create overwrites an existing file. An empty
        /// note list still produces a file with the declaration and an empty nfe element.
        /// </summary>
        public void Gerar_Xml_Envio_Lote()
        {
            string Arquivo = myPath + this.myCPF_CNPJ_Remetente + "_" + this.myNumero_Lote + "-env-loteNfe.xml";
            using (XmlWriter Xml = XmlWriter.Create(Arquivo, oSettings))
            {
                Xml.WriteStartDocument();
                
                //NFe
                Xml.WriteStartElement("nfe");

                //Notas

                foreach (CALTARIX.NFSe.Schemas.Vinhedo.clsNFSe myItem in myNFSe)
                {
                    // The test upper-cases the value first, so "ex" also matches, and a null
                    // UF_Tomador throws here. The replacements are stored in the note itself, so
                    // they remain after this call and on any later call.
                    if (myItem.UF_Tomador.ToUpper() == "EX")
                    {
                        myItem.Inscricao_Estadual_Tomador = "";
                        myItem.CPF_CNPJ_Tomador = "99999999999999";
                        myItem.CEP_Tomador = "99999999";
                    }
                    
                    
                    
                    Xml.WriteStartElement("notafiscal");
                        Xml.WriteStartElement("dadosprestador");
                            Xml.WriteElementString("im", myItem.Inscricao_Municipal_Prestador);
                            Xml.WriteElementString("numeronota", myItem.Numero_NFSe.ToString());
                            // No culture is passed, so the slash in dd/MM/yyyy is replaced by the
                            // current culture's date separator.
                            Xml.WriteElementString("dataemissao", myItem.Data_Emissao.ToString("dd/MM/yyyy"));
                        Xml.WriteEndElement();
                        Xml.WriteStartElement("dadostomador");
                            Xml.WriteElementString("tipodoc", myItem.Tipo_Documento);
                            Xml.WriteElementString("documento", myItem.CPF_CNPJ_Tomador);
                            Xml.WriteElementString("ie", myItem.Inscricao_Estadual_Tomador);
                            Xml.WriteElementString("nometomador", myItem.Razao_Social_Tomador);
                            Xml.WriteElementString("pais", myItem.Pais_Tomador);
                            Xml.WriteElementString("logradouro", myItem.Logradouro_Tomador);
                            Xml.WriteElementString("numero", myItem.Numero_Endereco_Tomador);
                            Xml.WriteElementString("complemento", myItem.Complemento_Tomador);
                            Xml.WriteElementString("bairro", myItem.Bairro_Tomador);
                            Xml.WriteElementString("uf", myItem.UF_Tomador);
                            Xml.WriteElementString("cidade", myItem.Cidade_Tomador_Descricao);
                            Xml.WriteElementString("cep", myItem.CEP_Tomador);
                            Xml.WriteElementString("email", myItem.Email_Tomador);
                        Xml.WriteEndElement();
                        Xml.WriteStartElement("dadosservico");
                            Xml.WriteElementString("pais", myItem.Dados_Servico.Pais);
                            Xml.WriteElementString("logradouro", myItem.Dados_Servico.Endereco);
                            Xml.WriteElementString("numero", myItem.Dados_Servico.Numero);
                            Xml.WriteElementString("complemento", myItem.Dados_Servico.Complemento);
                            Xml.WriteElementString("bairro", myItem.Dados_Servico.Bairro);
                            Xml.WriteElementString("uf", myItem.Dados_Servico.UF);
                            Xml.WriteElementString("cidade", myItem.Dados_Servico.Municipio);
                            // Uses the same "EX" test on the service location. The CEP is replaced
                            // after the city is written and just before cep, and it also stays
                            // changed on the note.
                            if (myItem.Dados_Servico.UF.ToUpper() == "EX") myItem.Dados_Servico.CEP = "99999999";
                            Xml.WriteElementString("cep", myItem.Dados_Servico.CEP);
                        Xml.WriteEndElement();
                        
                        // Writes one detalheservico per service item, so a note with an empty
                        // Servico list gets none. The note-level discounts, taxes, issretido and
                        // obs go inside every detalheservico, so a note with three items repeats
                        // them three times.
                        foreach (clsItem_Servico myItem_Servico in myItem.Servico)
                        {
                            Xml.WriteStartElement("detalheservico");
                                Xml.WriteStartElement("item");
                                    Xml.WriteElementString("descricao", myItem_Servico.Discriminacao_Servico);
                                    // "f2" with en-US gives two decimals, a dot separator and no
                                    // grouping: 1234.5 becomes "1234.50" and 10.126 becomes
                                    // "10.13".
                                    Xml.WriteElementString("valor", myItem_Servico.Valor_Total.ToString("f2", US));
                                    Xml.WriteElementString("codigo", myItem_Servico.Codigo);
                                Xml.WriteEndElement();


                                Xml.WriteElementString("descontoIncondicional", myItem.Desconto_Incondicional.ToString("f2", US));
                                Xml.WriteElementString("inss", myItem.Valor_INSS.ToString("f2", US));
                                Xml.WriteElementString("ir", myItem.Valor_IR.ToString("f2", US));
                                Xml.WriteElementString("csll", myItem.Valor_CSLL.ToString("f2", US));
                                Xml.WriteElementString("cofins", myItem.Valor_COFINS.ToString("f2", US));
                                Xml.WriteElementString("pispasep", myItem.Valor_PIS.ToString("f2", US));
                                Xml.WriteElementString("deducaoMaterial", myItem.Valor_Deducao_Material.ToString("f2", US));
                                Xml.WriteElementString("descontoCondicional", myItem.Desconto_Condicional.ToString("f2", US));

                                // Only A_Receber maps to "0"; every other Tipo_Recolhimento value
                                // writes "1".
                                if (myItem.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
                                    Xml.WriteElementString("issretido", "0");
                                else
                                    Xml.WriteElementString("issretido", "1");

                                Xml.WriteElementString("obs", myItem.Observacao);
                            Xml.WriteEndElement();
                        
                        }
                 
                    Xml.WriteEndElement();
                    
                }


                // Closes the nfe root; WriteEndDocument then closes anything still open.
                Xml.WriteEndElement();
                Xml.WriteEndDocument();
                Xml.Flush();
                Xml.Close();
            }

        }
    }
}
