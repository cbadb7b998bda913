/*
 * Styles a DevExpress LabelControl as an informational box whose colours come from the current
 * skin. The public method turns on word wrap, vertical auto-size and a simple border. It then
 * either sets a skin foreground colour for the chosen severity, or blends a background colour. For
 * the background style it subscribes to the global skin-change event, so the blend is recomputed
 * after every skin change, and unsubscribes when the label is disposed. The background is the
 * skin's control colour moved 15% toward the severity fill colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Colors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtLabelControl
    {
        /// <summary>
        /// Fraction of the way from the skin's control colour toward the severity colour that
        /// _Misturar moves. 0 keeps the control colour and 1 uses the severity colour as is.
        /// </summary>
        private const double cntPeso_Destaque = 0.15;

        public enum eTipo_Informativo
        {
            Informacao,
            Alerta,
            Critico
        }

        public enum eEstilo_Informativo
        {
            Fundo_Destacado,
            Texto_Destacado
        }

        public static void CALTARIX_Estilo_Informativo(this LabelControl objLabel, eTipo_Informativo Tipo = eTipo_Informativo.Informacao, eEstilo_Informativo Estilo = eEstilo_Informativo.Fundo_Destacado)
        {
            if (objLabel == null) return;

            objLabel.Appearance.Options.UseTextOptions = true;
            objLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            // With wrapping on, vertical auto-size lets the height grow to fit the text while the
            // width stays as laid out.
            objLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            objLabel.BorderStyle = BorderStyles.Simple;

            if (Estilo == eEstilo_Informativo.Texto_Destacado)
            {
                // Clears any background colour so the skin's own background shows behind the
                // coloured text.
                objLabel.Appearance.BackColor = Color.Empty;
                objLabel.Appearance.Options.UseBackColor = false;

                objLabel.Appearance.ForeColor = _Cor_Texto(Tipo);
                objLabel.Appearance.Options.UseForeColor = true;

                // Returns before the skin handler below, so in this style no handler is attached
                // to the global look and feel.
                return;
            }

            // Fundo destacado: reaplica sempre que o skin mudar
            Action Aplicar = () => _Aplicar_Fundo_Destacado(objLabel, Tipo);
            EventHandler Skin_Trocado = (s, e) => Aplicar();

            // The event is on the static default look and feel. Removing the handler on Disposed
            // keeps that static event from holding the label after it is gone. Each call on the
            // same label adds one more handler pair.
            UserLookAndFeel.Default.StyleChanged += Skin_Trocado;
            objLabel.Disposed += (s, e) => UserLookAndFeel.Default.StyleChanged -= Skin_Trocado;

            // Applies once now, because the handler only runs on later skin changes.
            Aplicar();
        }

        private static void _Aplicar_Fundo_Destacado(LabelControl objLabel, eTipo_Informativo Tipo)
        {
            // A skin change can still reach the handler for a label that is already disposed; this
            // skips it.
            if (objLabel.IsDisposed) return;

            UserLookAndFeel luf = objLabel.LookAndFeel;

            Color objBase = LookAndFeelHelper.GetSystemColor(luf, SystemColors.Control);
            Color objTexto = LookAndFeelHelper.GetSystemColor(luf, SystemColors.ControlText);
            // Resolves the severity colour to its actual value in the label's current skin before
            // blending.
            Color objCor = DXSkinColorHelper.GetDXSkinColor(_Cor_Fundo(Tipo), luf);

            objLabel.Appearance.BackColor = _Misturar(objBase, objCor, cntPeso_Destaque);
            objLabel.Appearance.Options.UseBackColor = true;

            objLabel.Appearance.ForeColor = objTexto;
            objLabel.Appearance.Options.UseForeColor = true;
        }

        private static Color _Misturar(Color objBase, Color objCor, double dPeso)
        {
            // Linear blend per channel, rounded. Example: base 240, colour 0, weight 0.15 gives
            // 240 + (0 - 240) * 0.15 = 204. The three-argument FromArgb yields an opaque colour,
            // so alpha is not blended.
            Func<int, int, int> Mistura = (iBase, iCor) => (int)Math.Round(iBase + (iCor - iBase) * dPeso);
            return Color.FromArgb(Mistura(objBase.R, objCor.R), Mistura(objBase.G, objCor.G), Mistura(objBase.B, objCor.B));
        }

        private static Color _Cor_Fundo(eTipo_Informativo Tipo)
        {
            // Any value other than Alerta and Critico, including Informacao, falls to the Question
            // fill colour.
            switch (Tipo)
            {
                case eTipo_Informativo.Alerta:
                    return DXSkinColors.FillColors.Warning;
                case eTipo_Informativo.Critico:
                    return DXSkinColors.FillColors.Danger;
                default:
                    return DXSkinColors.FillColors.Question;
            }
        }

        private static Color _Cor_Texto(eTipo_Informativo Tipo)
        {
            switch (Tipo)
            {
                case eTipo_Informativo.Alerta:
                    return DXSkinColors.ForeColors.Warning;
                case eTipo_Informativo.Critico:
                    return DXSkinColors.ForeColors.Critical;
                default:
                    return DXSkinColors.ForeColors.Information;
            }
        }
    }
}
