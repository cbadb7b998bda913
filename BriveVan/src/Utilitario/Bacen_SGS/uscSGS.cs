// Written from its caller (uscSGS_Menu.cs, ObjItem_Click): the viewer of one series of the Central Bank's time-series
// system (SGS). The menu creates it for the clicked series (the Bacen_SGS row its SGS_Elemento holds) and caches it only when
// Carregar returns no error. Carregar reads the series' values from the SGS public service by the series' number and lists
// them (date, value). The number is read from the row's bcsgs_codigo column: the menu's query reads the whole row and names
// only bcsgs_fonte, bcsgs_nome and bcsgs_favorito, so the number's column is named by the table's convention.
using System;
using System.Data;
using System.Globalization;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace BriveVan.Utilitario.Bacen_SGS
{
    public class uscSGS : XtraUserControl
    {
        private const string cntEndereco = "https://api.bcb.gov.br/dados/serie/bcdata.sgs.{0}/dados?formato=json";
        private static readonly HttpClient myCliente = new HttpClient();

        private LabelControl labelControl_Titulo;
        private DevExpress.XtraGrid.GridControl gridControl_Valores;

        public uscSGS()
        {
            labelControl_Titulo = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6) };
            gridControl_Valores = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            Controls.Add(gridControl_Valores);
            Controls.Add(labelControl_Titulo);
        }

        /// <summary>Loads the series; returns the error instead of throwing, as the menu expects.</summary>
        public Exception Carregar(SGS_Elemento objSGS, string sColecao)
        {
            try
            {
                string sCodigo = objSGS.dataRow["bcsgs_codigo"].ToString().Trim();
                string sJson = myCliente.GetStringAsync(string.Format(cntEndereco, Uri.EscapeDataString(sCodigo))).GetAwaiter().GetResult();

                DataTable dtValores = new DataTable();
                dtValores.Columns.Add("Data", typeof(DateTime));
                dtValores.Columns.Add("Valor", typeof(decimal));
                foreach (JToken objPonto in JArray.Parse(sJson))
                    dtValores.Rows.Add(DateTime.ParseExact(objPonto["data"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture),
                                       decimal.Parse(objPonto["valor"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture));

                labelControl_Titulo.Text = sColecao + " (SGS " + sCodigo + ")";
                gridControl_Valores.DataSource = dtValores;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
