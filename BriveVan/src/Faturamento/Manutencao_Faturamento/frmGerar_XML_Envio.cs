using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Negocios.DFe;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Runs one DFe job for the chosen notes through Negocios DFe_XML and shows what it reports: send (generate the
    /// XML and transmit, with the numbers chosen in Numeros_Escolhidos reused), status queries (NF-e, RPS/DPS, key)
    /// and correction letter (the text given). The job starts when the form is shown.
    /// </summary>
    public class frmGerar_XML_Envio : DevExpress.XtraEditors.XtraForm
    {
        public enum eTipoXML
        {
            XML_Envio_DFe,
            XML_Consulta_Situacao_NFe,
            XML_Consulta_RPS,
            XML_Consulta_DPS,
            XML_Consulta_Chave,
            XML_CCe_NFe
        }

        private readonly List<int> myNotas;
        private readonly eTipoXML myTipo;
        private readonly string myTexto;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Log = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Log" };

        /// <summary>Number to reuse per note ID (send job); zero or absent: the series' next number.</summary>
        public Dictionary<int, int> Numeros_Escolhidos { get; } = new Dictionary<int, int>();

        /// <summary>
        /// Whether the caller asked for the generated XML to be reviewed before it goes out, and its code argument:
        /// kept as given; no part names how DFe_XML takes them.
        /// </summary>
        private readonly bool myRevisar;
        private readonly int myCodigo;

        public frmGerar_XML_Envio(List<int> listNotas, eTipoXML eTipo, string sTexto, bool bRevisar, int iCodigo)
        {
            myNotas = listNotas;
            myTipo = eTipo;
            myTexto = sTexto ?? string.Empty;
            myRevisar = bRevisar;
            myCodigo = iCodigo;
            Text = "DFe - " + eTipo.ToString().Replace('_', ' ');
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            memoEdit_Log.Properties.ReadOnly = true;
            Controls.Add(memoEdit_Log);
            Shown += (s, e) => Executar();
        }

        private void Registrar(string sTexto)
        {
            memoEdit_Log.Text += sTexto + Environment.NewLine;
            Application.DoEvents();
        }

        private void Executar()
        {
            Util.Trabalho.Iniciar(true);
            try
            {
                DFe_XML objDFe = new DFe_XML(Util.Sessao.Sessao_Atual.ID.ToString(), Util.Logon.String_Conexao);
                foreach (KeyValuePair<int, int> objNumero in Numeros_Escolhidos)
                    objDFe.Numeros_Escolhidos[objNumero.Key] = objNumero.Value;
                objDFe.CALTARIX_Gerou_Warning += (s, e) => Registrar(e.Mensagem);
                objDFe.CALTARIX_Atualizou_Informativo += (s, e) => { foreach (var objItem in e.Informativos) Registrar(objItem.GridCol_Doc_Numero + ": " + objItem.GridCol_Informacao); };
                Exception ex;
                switch (myTipo)
                {
                    case eTipoXML.XML_Envio_DFe: ex = objDFe.Gerar_XML_Envio_DFe(myNotas); break;
                    case eTipoXML.XML_Consulta_Situacao_NFe: ex = objDFe.Gerar_XML_Consultar_Situacao_NFe(myNotas); break;
                    case eTipoXML.XML_Consulta_RPS:
                    case eTipoXML.XML_Consulta_DPS: ex = objDFe.Gerar_XML_Consultar_RPS_DPS(myNotas); break;
                    case eTipoXML.XML_Consulta_Chave: ex = objDFe.Gerar_XML_Consultar_Chave_NFSe(myNotas); break;
                    default: ex = objDFe.Gerar_XML_CCe_NFe(myNotas, myTexto); break;
                }
                Registrar(ex == null ? "Concluído." : ex.Message);
            }
            catch (Exception ex)
            {
                Registrar(ex.Message);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
    }
}
