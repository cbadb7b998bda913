using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb
{
    /// <summary>
    /// Lote de NFS-e CBS da Valinhos (SigisWeb): grava na pasta de envio o XML do lote e o da consulta, com
    /// um elemento notafiscal por nota, como o retorno do SigisWeb lê (notafiscal_lote / notafiscal / numero_nf ...).
    /// Cada campo da nota sai com o nome do campo em minúsculas.
    /// </summary>
    public class clsLote_cbs
    {
        private readonly string myPath;

        public string CPF_CNPJ_Remetente { get; set; } = string.Empty;
        public string Numero_Lote { get; set; } = string.Empty;
        public List<clsNFSe_cbs> NFe { get; } = new List<clsNFSe_cbs>();

        /// <summary>
        /// sPath é a pasta de envio, terminada pelo separador, como os outros lotes de NFS-e a recebem.
        /// </summary>
        public clsLote_cbs(string sPath)
        {
            myPath = sPath ?? string.Empty;
        }

        /// <summary>Lote de envio: todas as notas com todos os seus campos.</summary>
        public void Gerar_Xml_Envio_Lote()
        {
            _Gravar(myPath + CPF_CNPJ_Remetente + "_" + Numero_Lote + "-env-lot.xml", "notafiscal_lote", true);
        }

        /// <summary>Consulta das notas pelo número e série.</summary>
        public void Gerar_Xml_ConsultarNFSeEnvio()
        {
            string sNumero = NFe.Count > 0 ? NFe[0].Numero_NF : string.Empty;
            _Gravar(myPath + CPF_CNPJ_Remetente + "_" + sNumero + "-ped-sitnfse.xml", "notafiscal_consulta", false);
        }

        private void _Gravar(string sArquivo, string sRaiz, bool bTodos_Campos)
        {
            XmlWriterSettings oSettings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter A = XmlWriter.Create(sArquivo, oSettings))
            {
                A.WriteStartDocument();
                A.WriteStartElement(sRaiz);
                A.WriteElementString("cpf_cnpj_remetente", CPF_CNPJ_Remetente ?? string.Empty);
                if (bTodos_Campos) A.WriteElementString("numero_lote", Numero_Lote ?? string.Empty);
                foreach (clsNFSe_cbs objNota in NFe)
                {
                    A.WriteStartElement("notafiscal");
                    if (bTodos_Campos)
                    {
                        foreach (PropertyInfo objCampo in typeof(clsNFSe_cbs).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        {
                            if (objCampo.GetIndexParameters().Length == 0 && objCampo.CanRead)
                                A.WriteElementString(objCampo.Name.ToLowerInvariant(), System.Convert.ToString(objCampo.GetValue(objNota), CultureInfo.InvariantCulture) ?? string.Empty);
                        }
                    }
                    else
                    {
                        A.WriteElementString("numero_nf", objNota.Numero_NF ?? string.Empty);
                        A.WriteElementString("serie_nf", objNota.Serie_NF ?? string.Empty);
                    }
                    A.WriteEndElement();
                }
                A.WriteEndElement();
                A.WriteEndDocument();
            }
        }
    }
}
