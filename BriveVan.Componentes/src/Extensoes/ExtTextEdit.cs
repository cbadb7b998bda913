using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Ext text edit.
    /// </summary>
    public static class ExtTextEdit
    {
        #region Métodos relacionados ao acertos dos dados para escrever

        /// <summary>
        /// Coloca mascara de CNPJ
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_CNPJ(this TextEdit textEdit)
        {
            // Typed letters are turned to capitals, matching the A-Z classes of the CNPJ pattern
            // below.
            textEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // Twelve letter-or-digit positions, then two digits, e.g. "AB.123.CD4/0001-12".
            textEdit.Properties.Mask.EditMask = @"[A-Z0-9]{2}\.[A-Z0-9]{3}\.[A-Z0-9]{3}\/[A-Z0-9]{4}\-\d{2}";
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Coloca mascara de CPF
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_CPF(this TextEdit textEdit)
        {
            // CPF as eleven digits with separators, e.g. "123.456.789-09".
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.EditMask = @"\d{3}\.\d{3}\.\d{3}\-\d{2}";
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Coloca mascara de CEP
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_CEP(this TextEdit textEdit)
        {
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // CEP as eight digits, e.g. "01310-100".
            textEdit.Properties.Mask.EditMask = @"\d{5}-\d{3}";
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Coloca mascara de NCM
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Mascarar_NCM(this TextEdit textEdit)
        {
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            // NCM as eight digits grouped 4.2.2, e.g. "8471.30.12".
            textEdit.Properties.Mask.EditMask = @"\d{4}\.\d{2}\.\d{2}";
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Remove a mascara do campo
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        public static void CALTARIX_Limpar_Mascara(this TextEdit textEdit)
        {
            // EditMask and character casing are left as they were. Only the mask type and display
            // format are reset.
            textEdit.Properties.Mask.MaskType = MaskType.None;
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = false;
        }

        /// <summary>
        /// Coloca mascara de campo numerico com casas decimais
        /// </summary>
        /// <param name="textEdit">Campo de edição</param>
        /// <param name="bSelectAllOnFocus">Indica se deseja que ao getar foco selecione todo o conteúdo deste campo</param>
        /// <param name="sEditMask">Mascara de campo que deseja "#,###,###,##0.00"</param>
        public static void CALTARIX_Ajustar_Campo_Numerico(this TextEdit textEdit,
                                                      bool bSelectAllOnFocus = true,
                                                      string sEditMask = @"#,###,###,##0.00")
        {
            // Numbers are right-aligned. With the default mask, 1234.5 shows as 1,234.50, with
            // separators from the culture in use.
            textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit.Properties.Mask.MaskType = MaskType.Numeric;
            textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            textEdit.Properties.Mask.EditMask = sEditMask;
            // The field starts at zero as a double, so CALTARIX_ToDecimal reads 0 instead of
            // valor_padrao unless EditValue is later set to null.
            textEdit.EditValue = 0d;

            // These handlers are added on every call and never removed, so setting up the same
            // field twice stacks them.
            if (bSelectAllOnFocus)
            {
                // Ao receber foco seleciona todo o conteúdo
                textEdit.GotFocus += (s, e) =>
                {
                    textEdit.SelectAll();
                };
                // Ao clicar seleciona todo o conteúdo
                textEdit.Click += (s, e) =>
                {
                    // A click selects everything again, because the click that gives focus can
                    // move the caret and undo the selection made on GotFocus.
                    textEdit.SelectAll();
                };
            }

            //Elimina evento de spin
            textEdit.Spin += (s, e) =>
            {
                // Every spin is marked as handled, so the mouse wheel or arrow keys never change
                // the value. Each call adds one more handler.
                e.Handled = true;
            };
        }

        /// <summary>
        /// Transforma o texto para número decimal
        /// </summary>
        /// <param name="textEdit">O <see cref="DevExpress.XtraEditors.TextEdit"/>.</param>
        /// <param name="valor_padrao"> O chamado Valor Padrão.</param>
        /// <param name="cultureInfo"> A informação da cultura.</param>
        /// <returns>O valor da informação</returns>
        public static decimal CALTARIX_ToDecimal(this TextEdit textEdit,
                                            decimal valor_padrao = 0,
                                            string cultureInfo = "")
        {
            // Only a null EditValue returns valor_padrao. Any other value, including the 0d set
            // during setup, is turned into text and parsed with cultureInfo.
            if (textEdit.EditValue == null)
                return valor_padrao;
            else
                return textEdit.EditValue.ToString().CALTARIX_ToDecimal(valor_padrao, cultureInfo);
        }

        /// <summary>
        /// Transforma o texto para número inteiro
        /// </summary>
        /// <param name="textEdit">O <see cref="DevExpress.XtraEditors.TextEdit"/>.</param>
        /// <param name="valor_padrao">O valor padrão (0).</param>
        /// <param name="cultureInfo">A informação da cultura ("").</param>
        /// <returns>Retorna um número inteiro refente ao texto</returns>
        public static int CALTARIX_ToInt32(this TextEdit textEdit,
                                      int valor_padrao = 0,
                                      string cultureInfo = "")
        {
            // Same rule as CALTARIX_ToDecimal: only a null value returns valor_padrao, and
            // anything else is parsed from its text form.
            if (textEdit.EditValue == null)
                return valor_padrao;
            else
                return textEdit.EditValue.ToString().CALTARIX_ToInt32(valor_padrao, cultureInfo);
        }
        #endregion
    }
}
