/*
 * Maps the numbered editor slots of this user control (a text, number, date and check editor per
 * index from 1 to iMaxControls, each found by a name prefix plus the index run through
 * CALTARIX_Preencher_Zeros with 2) to and from values. CALTARIX_Pegar_SQL_Where turns the filled
 * slots into one SQL WHERE fragment. The single-slot Pegar and Setar methods read or write one
 * editor by index and swallow any lookup or cast failure. CALTARIX_Carregar and CALTARIX_Salvar
 * run those accessors over every index to copy values between the control and a
 * clsExtensao_Cadastral object, with an empty date carried as DateTime.MinValue both ways.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using CALTARIX.Extensions;

using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    public partial class uscExtensao_Generico : UserControl
    {
        #region Métodos

        /// <summary>
        /// Every filled slot adds one condition ending in " AND ", with the editor's Tag used as
        /// the column expression. Editors are looked up with [0] and no try block, so a missing
        /// editor throws here instead of being skipped.
        /// </summary>
        public string CALTARIX_Pegar_SQL_Where()
        {
            StringBuilder CPDSQLWhere = new StringBuilder();

            for (int i = 1; i <= iMaxControls; i++)
            {
                TextEdit text = (TextEdit)this.Controls.Find("textEdit_" + ((string)i.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                if (!text.Text.IsNullOrWhiteSpace())
                {
                    // Contains match. Single quotes are doubled so the value stays inside the
                    // literal, e.g. d'agua becomes '%d''agua%'.
                    CPDSQLWhere.Append($"({text.Tag} LIKE '%{text.Text.Trim().Replace("'", "''")}%') AND ");
                }

                CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero textNumero = (CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero)this.Controls.Find("caltarixTextEditNumero_" + ((string)i.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                // Zero means no number filter, so an exact match on 0 cannot be asked for. A null
                // EditValue also converts to 0.
                if (Convert.ToDouble(textNumero.Controle_TextEdit.EditValue) != 0)
                {
                    // Invariant culture with two decimals keeps a dot separator on any locale,
                    // e.g. 12.5 is written as 12.50.
                    CPDSQLWhere.Append($"({textNumero.Tag} = {Convert.ToDouble(textNumero.Controle_TextEdit.EditValue).ToString("#0.00", System.Globalization.CultureInfo.InvariantCulture)}) AND ");
                }

                DateEdit dateEdit = (DateEdit)this.Controls.Find("dateEdit_" + ((string)i.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                if (dateEdit.EditValue != null)
                {
                    // Casting the column to DATE compares the day only, so any time part on either
                    // side is ignored.
                    CPDSQLWhere.Append($"(CAST({dateEdit.Tag} AS DATE) = '{dateEdit.DateTime.ToString("yyyy-MM-dd")}') AND ");
                }

                CheckEdit check = (CheckEdit)this.Controls.Find("checkEdit_" + ((string)i.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                // The grayed state means the check is not filtered. Otherwise Checked is written
                // as 1 and Unchecked as 0.
                if (check.CheckState != CheckState.Indeterminate)
                {
                    CPDSQLWhere.Append($"({check.Tag} = {((check.CheckState == CheckState.Checked) ? '1' : '0')}) AND ");
                }
            }

            // Drops the trailing separator, e.g. "(A LIKE '%x%') AND " becomes "(A LIKE '%x%')".
            // When no slot is filled the result is an empty string.
            string sonda = " AND ";
            if ((CPDSQLWhere.Length > sonda.Length) && (CPDSQLWhere.ToString().EndsWith(sonda)))
            {
                CPDSQLWhere.Length -= sonda.Length;
            }

            return CPDSQLWhere.ToString();
        }

        public string CALTARIX_Pegar_Valor_Texto(int Index)
        {
            try
            {
                // Find searches layoutControl_Principal recursively. No match throws on [0], and a
                // wrong type fails the cast; either way the catch returns an empty string.
                TextEdit text = (TextEdit)this.layoutControl_Principal.Controls.Find("textEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                return text.Text;
            }
            catch
            {
                return string.Empty;
            }
        }

        public decimal CALTARIX_Pegar_Valor_Numero(int Index)
        {
            try
            {
                // The string indexer looks only at direct children and yields null when the key is
                // missing. Reading Valor on it throws, and the catch returns 0.
                CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero textNumero = (CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero)this.layoutControl_Principal.Controls["caltarixTextEditNumero_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2)];
                return textNumero.Valor;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for an empty date. CALTARIX_Setar_Valor_Data turns it back into
        /// a null EditValue.
        /// </summary>
        public DateTime CALTARIX_Pegar_Valor_Data(int Index)
        {
            try
            {
                DateEdit dateEdit = (DateEdit)this.layoutControl_Principal.Controls["dateEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2)];
                if (dateEdit.EditValue != null)
                {
                    return dateEdit.DateTime;
                }
                else
                {
                    // No date chosen is reported as DateTime.MinValue, the same value
                    // CALTARIX_Setar_Valor_Data treats as empty.
                    return DateTime.MinValue;
                }
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public bool CALTARIX_Pegar_Valor_Booleano(int Index)
        {
            try
            {
                CheckEdit check = (CheckEdit)this.layoutControl_Principal.Controls.Find("checkEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                return check.Checked;
            }
            catch
            {
                return false;
            }
        }

        public void CALTARIX_Setar_Valor_Texto(int Index, string sValor)
        {
            try
            {
                TextEdit text = (TextEdit)this.layoutControl_Principal.Controls.Find("textEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                // Any failure to find or cast the editor leaves the control unchanged with no
                // error raised, as in the other Setar methods.
                text.Text = sValor;
            }
            catch
            {
            }
        }

        public void CALTARIX_Setar_Valor_Numero(int Index, decimal dValor)
        {
            try
            {
                CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero textNumero = (CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero)this.layoutControl_Principal.Controls["caltarixTextEditNumero_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2)];
                textNumero.Valor = dValor;
            }
            catch
            {
            }
        }

        public void CALTARIX_Setar_Valor_Data(int Index, DateTime dData)
        {
            try
            {
                DateEdit dateEdit = (DateEdit)this.layoutControl_Principal.Controls["dateEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2)];
                // MinValue clears the editor instead of showing that date, so a date read as empty
                // is written back as empty.
                if (dData != DateTime.MinValue)
                {
                    dateEdit.DateTime = dData;
                }
                else
                {
                    dateEdit.EditValue = null;
                }
            }
            catch
            {
            }
        }

        public void CALTARIX_Setar_Valor_Booleano(int Index, bool bValor)
        {
            try
            {
                CheckEdit check = (CheckEdit)this.layoutControl_Principal.Controls.Find("checkEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                check.Checked = bValor;
            }
            catch
            {
            }
        }

        public void CALTARIX_Setar_Valor_Booleano(int Index, CheckState Valor)
        {
            try
            {
                CheckEdit check = (CheckEdit)this.layoutControl_Principal.Controls.Find("checkEdit_" + ((string)Index.ToString()).CALTARIX_Preencher_Zeros(2), true)[0];
                if (Valor == CheckState.Indeterminate)
                {
                    // Turns on the third state before assigning it so the grayed value can be
                    // shown. Nothing here turns AllowGrayed back off.
                    check.Properties.AllowGrayed = true;
                }
                check.CheckState = Valor;
            }
            catch
            {
            }
        }

        #region Procedimentos com objetos

        /// <summary>
        /// For each index, the object's stored text, number, date and boolean are copied into the
        /// matching editors. Slots whose editor is missing are skipped silently by the Setar
        /// methods.
        /// </summary>
        public void CALTARIX_Carregar(clsExtensao_Cadastral extensao)
        {
            for (int ID = 1; ID <= iMaxControls; ID++)
            {
                this.CALTARIX_Setar_Valor_Texto(ID, extensao.CALTARIX_Pegar_Valor_Texto(ID));
                this.CALTARIX_Setar_Valor_Numero(ID, extensao.CALTARIX_Pegar_Valor_Numerico(ID));
                this.CALTARIX_Setar_Valor_Data(ID, extensao.CALTARIX_Pegar_Valor_DateTime(ID));
                this.CALTARIX_Setar_Valor_Booleano(ID, extensao.CALTARIX_Pegar_Valor_Booleano(ID));
            }
        }

        /// <summary>
        /// The reverse of CALTARIX_Carregar. An empty date is stored as DateTime.MinValue. An
        /// editor that cannot be read stores the accessor's fallback: an empty string, 0, MinValue
        /// or false.
        /// </summary>
        public void CALTARIX_Salvar(clsExtensao_Cadastral extensao)
        {
            for (int ID = 1; ID <= iMaxControls; ID++)
            {
                extensao.CALTARIX_Setar_Valor_Texto(ID, this.CALTARIX_Pegar_Valor_Texto(ID));
                extensao.CALTARIX_Setar_Valor_Numerico(ID, this.CALTARIX_Pegar_Valor_Numero(ID));
                extensao.CALTARIX_Setar_Valor_DateTime(ID, this.CALTARIX_Pegar_Valor_Data(ID));
                extensao.CALTARIX_Setar_Valor_Booleano(ID, this.CALTARIX_Pegar_Valor_Booleano(ID));
            }
        }

        #endregion

        #endregion
    }
}
