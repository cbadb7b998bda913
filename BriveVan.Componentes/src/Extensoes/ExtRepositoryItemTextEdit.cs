using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Ext repository item text edit.
    /// </summary>
    public static class ExtRepositoryItemTextEdit
    {
        #region Métodos relacionados ao acertos dos dados para escrever

        /// <summary>
        /// Coloca mascara de CNPJ
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_CNPJ(this RepositoryItemTextEdit textEdit)
        {
            // The first twelve positions take digits or capital letters and the last two take only
            // digits, e.g. "AB.123.CD4/0001-12".
            textEdit.Mask.MaskType = MaskType.RegEx;
            textEdit.Mask.EditMask = @"[A-Z0-9]{2}\.[A-Z0-9]{3}\.[A-Z0-9]{3}\/[A-Z0-9]{4}\-\d{2}";
            // The masked form is also used to display the value when the cell is not being edited.
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Coloca mascara de CPF
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_CPF(this RepositoryItemTextEdit textEdit)
        {
            // CPF as eleven digits with separators, e.g. "123.456.789-09".
            textEdit.Mask.MaskType = MaskType.RegEx;
            textEdit.Mask.EditMask = @"\d{3}\.\d{3}\.\d{3}\-\d{2}";
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Coloca mascara de CEP
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_CEP(this RepositoryItemTextEdit textEdit)
        {
            // CEP as five digits, a hyphen and three digits, e.g. "01310-100".
            textEdit.Mask.MaskType = MaskType.RegEx;
            textEdit.Mask.EditMask = @"\d{5}-\d{3}";
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Coloca mascara de NCM
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_NCM(this RepositoryItemTextEdit textEdit)
        {
            // NCM as eight digits grouped 4.2.2, e.g. "8471.30.12".
            textEdit.Mask.MaskType = MaskType.RegEx;
            textEdit.Mask.EditMask = @"\d{4}\.\d{2}\.\d{2}";
            textEdit.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Remove a mascara do campo
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Limpar_Mascara(this RepositoryItemTextEdit textEdit)
        {
            // The old EditMask is left in place, but it has no effect while MaskType is None.
            textEdit.Mask.MaskType = MaskType.None;
            textEdit.Mask.UseMaskAsDisplayFormat = false;
        }

        /// <summary>
        /// Coloca mascara de campo numerico com casas decimais
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        /// <param name="sEditMask">Mascara de campo que deseja "#,###,###,##0.00"</param>
        public static void CALTARIX_Ajustar_Campo_Numerico(this RepositoryItemTextEdit textEdit, string sEditMask = @"#,###,###,##0.00")
        {
            textEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // With the default mask, 1234.5 shows as 1,234.50, always with two decimals. The
            // separators follow the culture in use.
            textEdit.Mask.MaskType = MaskType.Numeric;
            textEdit.Mask.UseMaskAsDisplayFormat = true;
            textEdit.Mask.EditMask = sEditMask;

            //Elimina evento de spin
            textEdit.Spin += (s, e) =>
            {
                // Every spin is marked as handled, so the mouse wheel or arrow keys never change
                // the value. Each call adds one more handler.
                e.Handled = true;
            };
        }
        #endregion
    }
}
