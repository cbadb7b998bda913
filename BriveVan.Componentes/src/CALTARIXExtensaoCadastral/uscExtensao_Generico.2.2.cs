using System;
using System.Linq;
using System.Text;
using CALTARIX.Extensions;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
	/// <summary>
	/// Componente genérico para extensões de cadastro
	/// Onde são campos de texto, numérico, data e booleano.
	/// </summary>
    public partial class uscExtensao_Generico : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Captura todas as informações na Extensão e gera o where do SQL
        /// </summary>
        /// <returns></returns>
        public string CALTARIX_Pegar_SQL_Where()
        {
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            for (int i = 1; i <= iMaxControls; ++i)
            {
                // There is no try here: every index up to iMaxControls must have all four
                // controls, or Find(...)[0] throws.
                var t = Controls.Find("textEdit_" + i.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.TextEdit;
                if (t.Text.IsNullOrWhiteSpace() == false)
                {
                    // Tag holds the column name. Single quotes are doubled so the typed text stays
                    // inside the literal, e.g. d'agua becomes d''agua. The text matches anywhere
                    // in the column.
                    sBuilder.Append(string.Format("({0} LIKE '%{1}%') AND ", t.Tag, t.Text.Trim().Replace("'", "''")));
                }

                var n = Controls.Find("caltarixTextEditNumero_" + i.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero;
                // Zero counts as an empty field, so no filter is added for it.
                if (System.Convert.ToDouble(n.Controle_TextEdit.EditValue) != 0)
                {
                    // Invariant culture with two decimals keeps a dot as separator whatever the
                    // Windows locale, e.g. 12.5 becomes 12.50.
                    sBuilder.Append(string.Format("({0} = {1}) AND ", n.Tag, Convert.ToDouble(n.Controle_TextEdit.EditValue).ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture)));
                }

                var d = Controls.Find("dateEdit_" + i.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.DateEdit;
                if (d.EditValue != null)
                {
                    // CAST to DATE compares only the day, ignoring any time in the column. The
                    // literal is written as yyyy-MM-dd.
                    sBuilder.Append(string.Format("(CAST({0} AS DATE) = '{1}') AND ", d.Tag, d.DateTime.ToString("yyyy-MM-dd")));
                }

                var c = Controls.Find("checkEdit_" + i.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.CheckEdit;
                // The grayed state means "do not filter". Checked gives 1 and unchecked gives 0.
                if (c.CheckState != System.Windows.Forms.CheckState.Indeterminate)
                {
                    sBuilder.Append(string.Format("({0} = {1}) AND ", c.Tag, c.CheckState == System.Windows.Forms.CheckState.Checked ? '1' : '0'));
                }
            }

            // Every clause ends with " AND ", so the last one is cut off. With no field filled the
            // result is an empty string.
            string sTextoProcurar = " AND ";

            if (sBuilder.Length > sTextoProcurar.Length)
            {
                if (sBuilder.ToString().EndsWith(sTextoProcurar))
                {
                    sBuilder.Length -= sTextoProcurar.Length;
                }
            }

            // The text has no WHERE keyword; the caller adds it and must handle the empty case.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Capturar o valor de texto da extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <returns>Valor do controle</returns>
        public string CALTARIX_Pegar_Valor_Texto(int Index)
        {
            // The getters return a default value when the control cannot be found or read: empty
            // text, 0, MinValue or false.
            try
            {
                return (layoutControl_Principal.Controls.Find("textEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.TextEdit).Text;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Capturar o valor numerico da extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <returns>Valor do controle</returns>
        public decimal CALTARIX_Pegar_Valor_Numero(int Index)
        {
            try
            {
                // Indexing Controls looks only at direct children of the layout control. A missing
                // control gives null, and the catch returns 0.
                return (layoutControl_Principal.Controls["caltarixTextEditNumero_" + Index.ToString().CALTARIX_Preencher_Zeros(2)] as CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero).Valor;
            }
            catch
            {
                return 0m;
            }
        }

        /// <summary>
        /// Capturar o valor de data da extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <returns>Valor do controle</returns>
        public DateTime CALTARIX_Pegar_Valor_Data(int Index)
        {
            try
            {
				DevExpress.XtraEditors.DateEdit c = layoutControl_Principal.Controls["dateEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2)] as DevExpress.XtraEditors.DateEdit;
				// An empty editor is reported as DateTime.MinValue. CALTARIX_Setar_Valor_Data
				// turns MinValue back into an empty editor, so load and save round-trip.
				if (c.EditValue != null)
					return c.DateTime;
				else
					return DateTime.MinValue;
			}
			catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Capturar o valor booleano da extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <returns>Valor do controle</returns>
        public bool CALTARIX_Pegar_Valor_Booleano(int Index)
        {
            try
            {
                return (layoutControl_Principal.Controls.Find("checkEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.CheckEdit).Checked;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Setar o valor de texto na extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <param name="sValor">Valor a preencher</param>
        public void CALTARIX_Setar_Valor_Texto(int Index, string sValor)
        {
            // The setters ignore any failure, so a missing control leaves the others untouched.
            try
            {
                (layoutControl_Principal.Controls.Find("textEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.TextEdit).Text = sValor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setar o valor numerico na extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <param name="dValor">Valor a preencher</param>
        public void CALTARIX_Setar_Valor_Numero(int Index, decimal dValor)
        {
            try
            {
                (layoutControl_Principal.Controls["caltarixTextEditNumero_" + Index.ToString().CALTARIX_Preencher_Zeros(2)] as CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero).Valor = dValor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setar o valor de data na extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <param name="dData">Valor a preencher</param>
        public void CALTARIX_Setar_Valor_Data(int Index, DateTime dData)
        {
            try
            {
                // DateTime.MinValue is the "no date" marker and clears the editor.
                if (dData != DateTime.MinValue)
				    (layoutControl_Principal.Controls["dateEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2)] as DevExpress.XtraEditors.DateEdit).DateTime = dData;
                else 
                    (layoutControl_Principal.Controls["dateEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2)] as DevExpress.XtraEditors.DateEdit).EditValue = null;
			}
			catch
            {
            }
        }

        /// <summary>
        /// Setar o valor booleano na extensão
        /// </summary>
        /// <param name="Index">Indice do controle da extensão</param>
        /// <param name="bValor">Valor a preencher</param>
        public void CALTARIX_Setar_Valor_Booleano(int Index, bool bValor)
        {
            try
            {
                (layoutControl_Principal.Controls.Find("checkEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.CheckEdit).Checked = bValor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overload that can set the grayed state, which the search filter reads as no filter.
        /// </summary>
        public void CALTARIX_Setar_Valor_Booleano(int Index, System.Windows.Forms.CheckState Valor)
        {
            try
            {
                var _checkEdit = layoutControl_Principal.Controls.Find("checkEdit_" + Index.ToString().CALTARIX_Preencher_Zeros(2), true)[0] as DevExpress.XtraEditors.CheckEdit;
                // AllowGrayed is enabled before the assignment so the editor can hold the grayed
                // state. It stays enabled afterwards.
                if (Valor == System.Windows.Forms.CheckState.Indeterminate)
                    _checkEdit.Properties.AllowGrayed = true;

                _checkEdit.CheckState = Valor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Carregar os campos da extensão
        /// </summary>
        /// <param name="extensao">Informações a suas</param>
        public void CALTARIX_Carregar(BriveVan.Objetos.clsExtensao_Cadastral extensao)
        {
            // Every index from 1 to iMaxControls gets all four kinds of value. extensao must not
            // be null.
            for (int i = 1; i <= iMaxControls; ++i)
            {
                CALTARIX_Setar_Valor_Texto(i, extensao.CALTARIX_Pegar_Valor_Texto(i));
                CALTARIX_Setar_Valor_Numero(i, extensao.CALTARIX_Pegar_Valor_Numerico(i));
                CALTARIX_Setar_Valor_Data(i, extensao.CALTARIX_Pegar_Valor_DateTime(i));
                CALTARIX_Setar_Valor_Booleano(i, extensao.CALTARIX_Pegar_Valor_Booleano(i));
            }
        }

        /// <summary>
        /// Salvar as informações dos campos na extensão
        /// </summary>
        /// <param name="extensao">Objeto da extensão que deseja preencher</param>
        public void CALTARIX_Salvar(BriveVan.Objetos.clsExtensao_Cadastral extensao)
        {
            // Empty fields are written too, as the getters' defaults, so earlier values in the
            // extension are overwritten.
            for (int i = 1; i <= iMaxControls; ++i)
            {
                extensao.CALTARIX_Setar_Valor_Texto(i, CALTARIX_Pegar_Valor_Texto(i));
                extensao.CALTARIX_Setar_Valor_Numerico(i, CALTARIX_Pegar_Valor_Numero(i));
                extensao.CALTARIX_Setar_Valor_DateTime(i, CALTARIX_Pegar_Valor_Data(i));
                extensao.CALTARIX_Setar_Valor_Booleano(i, CALTARIX_Pegar_Valor_Booleano(i));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
