using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extension helpers that clear, lock and show busy state on the child editors of a form or
    /// container.
    /// </summary>
    public static class ExtControl
    {
        /// <summary>
        /// This flag is not read or written by any method in this class.
        /// </summary>
        private static bool myIsWorking;

        /// <summary>
        /// Walks the whole control tree below the given control, depth first, lazily as the caller
        /// enumerates.
        /// </summary>
        public static IEnumerable<TControl> CALTARIX_FindChildControlsOfType<TControl>(this Control control) where TControl : Control
        {
            foreach (Control childControl in control.Controls.Cast<Control>())
            {
                // The match is on the exact runtime type, so subclasses are not returned. For
                // example, searching for TextEdit does not yield a MemoEdit.
                if (childControl.GetType() == typeof(TControl))
                {
                    yield return (TControl)childControl;
                }
                else
                {
                    // The search only descends into children that did not match, so controls
                    // nested inside a matching control are never returned.
                    foreach (TControl childResult in childControl.CALTARIX_FindChildControlsOfType<TControl>())
                    {
                        yield return childResult;
                    }
                }
            }
        }

        /// <summary>
        /// Alpha values for the progress panel background. Each step is a quarter of 255, so 64 is
        /// about 25% opaque and 255 is fully opaque.
        /// </summary>
        public enum eTransparencia
        {
            Transparente_0 = 0,
            Transparente_25 = 64,
            Transparente_50 = 128,
            Transparente_75 = 192,
            Transparente_100 = 255
        }

        /// <summary>
        /// Limpa os controles TextEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Limpar_Controles_TextEdit(this Control Controle)
        {
            // Every TextEdit is cleared except those whose name starts with the persistence
            // prefix, which keep their values.
            IEnumerable<TextEdit> control = Controle.CALTARIX_FindChildControlsOfType<TextEdit>();
            foreach (TextEdit ctrl in control)
            {
                if (ctrl.Name.CALTARIX_Pegar_Esquerda(22) != "textEdit_Persistencia_")
                    ctrl.Text = string.Empty;
            }
        }
        /// <summary>
        /// Limpa os controles MemoEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Limpar_Controles_MemoEdit(this Control Controle)
        {
            IEnumerable<MemoEdit> control = Controle.CALTARIX_FindChildControlsOfType<MemoEdit>();
            foreach (MemoEdit ctrl in control)
            {
                ctrl.Text = string.Empty;
            }
        }
        /// <summary>
        /// Limpa os controles CheckEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Limpar_Controles_CheckEdit(this Control Controle)
        {
            IEnumerable<CheckEdit> control = Controle.CALTARIX_FindChildControlsOfType<CheckEdit>();
            foreach (CheckEdit ctrl in control)
            {
                ctrl.Checked = false;
            }
        }
        /// <summary>
        /// Limpa os controles ToggleSwitch que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Limpar_Controles_ToggleSwitch(this Control Controle)
        {
            IEnumerable<ToggleSwitch> control = Controle.CALTARIX_FindChildControlsOfType<ToggleSwitch>();
            foreach (ToggleSwitch ctrl in control)
            {
                ctrl.IsOn = false;
            }
        }
        /// <summary>
        /// Limpa os controles SearchLookUpEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Limpar_Controles_SearchLookUpEdit(this Control Controle)
        {
            IEnumerable<SearchLookUpEdit> control = Controle.CALTARIX_FindChildControlsOfType<SearchLookUpEdit>();
            foreach (SearchLookUpEdit ctrl in control)
            {
                ctrl.EditValue = null;
            }
        }
        /// <summary>
        /// Limpa os controles ComboBoxEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Limpar_Controles_ComboBoxEdit(this Control Controle, int iIndex = -1)
        {
            IEnumerable<ComboBoxEdit> control = Controle.CALTARIX_FindChildControlsOfType<ComboBoxEdit>();
            foreach (ComboBoxEdit ctrl in control)
            {
                // Editable combos (Standard style) are cleared through Text, because free typed
                // text is not an item. Other styles reset SelectedIndex, which defaults to -1 for
                // no selection.
                if (ctrl.Properties.TextEditStyle != TextEditStyles.Standard)
                    ctrl.SelectedIndex = iIndex;
                else
                    ctrl.Text = string.Empty;
            }
        }
        /// <summary>
        /// Bloqueia os controles de persistencia
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_Persistencia(this Control Controle, bool bBloquear)
        {
            //Textedit
            IEnumerable<TextEdit> control1 = Controle.CALTARIX_FindChildControlsOfType<TextEdit>();
            // Only persistence-prefixed text editors are affected here. The general TextEdit
            // locker skips these, so the two methods touch disjoint sets.
            foreach (TextEdit ctrl in control1)
            {
                if (ctrl.Name.CALTARIX_Pegar_Esquerda(22) == "textEdit_Persistencia_")
                    ctrl.ReadOnly = bBloquear;
            }

            //SimpleButton
            IEnumerable<SimpleButton> control2 = Controle.CALTARIX_FindChildControlsOfType<SimpleButton>();
            foreach (SimpleButton ctrl in control2)
            {
                // Persistence buttons receive bBloquear directly, while the general SimpleButton
                // locker receives its negation.
                if (ctrl.Name.CALTARIX_Pegar_Esquerda(26) == "simpleButton_Persistencia_")
                    ctrl.Enabled = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles RadioGroup que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_RadioGroup(this Control Controle, bool bBloquear)
        {
            IEnumerable<RadioGroup> control = Controle.CALTARIX_FindChildControlsOfType<RadioGroup>();
            foreach (RadioGroup ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles TextEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_TextEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<TextEdit> control = Controle.CALTARIX_FindChildControlsOfType<TextEdit>();
            foreach (TextEdit ctrl in control)
            {
                // A null Tag counts as an empty tag, so the ignore marker comparison never throws.
                string sTag = string.Empty;
                if (ctrl.Tag != null)
                    sTag = ctrl.Tag.ToString();

                // A control is left untouched if it matches the persistence prefix, the
                // detail-session prefix or the ignore tag.
                if (ctrl.Name.CALTARIX_Pegar_Esquerda(22) != "textEdit_Persistencia_" &&
                    ctrl.Name.CALTARIX_Pegar_Esquerda(22) != "caltarixSessaoDetalhe_" &&
                    sTag != "#IGNORAR_CALTARIX_Bloquear_Controles")
                    ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles MemoEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_MemoEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<MemoEdit> control = Controle.CALTARIX_FindChildControlsOfType<MemoEdit>();
            foreach (MemoEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles CheckEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_CheckEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<CheckEdit> control = Controle.CALTARIX_FindChildControlsOfType<CheckEdit>();
            foreach (CheckEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles ToggleSwitch que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_ToggleSwitch(this Control Controle, bool bBloquear)
        {
            IEnumerable<ToggleSwitch> control = Controle.CALTARIX_FindChildControlsOfType<ToggleSwitch>();
            foreach (ToggleSwitch ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles SearchLookUpEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_SearchLookUpEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<SearchLookUpEdit> control = Controle.CALTARIX_FindChildControlsOfType<SearchLookUpEdit>();
            foreach (SearchLookUpEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles ComboBoxEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_ComboBoxEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<ComboBoxEdit> control = Controle.CALTARIX_FindChildControlsOfType<ComboBoxEdit>();
            foreach (ComboBoxEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles CheckedComboBoxEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_CheckedComboBoxEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<CheckedComboBoxEdit> control = Controle.CALTARIX_FindChildControlsOfType<CheckedComboBoxEdit>();
            foreach (CheckedComboBoxEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles SimpleButton que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_SimpleButton(this Control Controle, bool bBloquear)
        {
            IEnumerable<SimpleButton> control = Controle.CALTARIX_FindChildControlsOfType<SimpleButton>();
            foreach (SimpleButton ctrl in control)
            {
                // Locking a button means disabling it, so Enabled takes the inverse of bBloquear.
                if (ctrl.Name.CALTARIX_Pegar_Esquerda(26) != "simpleButton_Persistencia_" && ctrl.Name.CALTARIX_Pegar_Esquerda(22) != "caltarixSessaoDetalhe_")
                    ctrl.Enabled = !bBloquear;
            }
        }
        /// <summary>
        /// Bloqueia os controles DateEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_DateEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<DateEdit> control = Controle.CALTARIX_FindChildControlsOfType<DateEdit>();
            foreach (DateEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }

        /// <summary>
        /// Bloqueia os controles TimeSpanEdit que estiverem no controle desejado
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        /// <param name="bBloquear">Bloquear ou liberar todos os controles</param>
        public static void CALTARIX_Bloquear_Controles_TimeSpanEdit(this Control Controle, bool bBloquear)
        {
            IEnumerable<TimeSpanEdit> control = Controle.CALTARIX_FindChildControlsOfType<TimeSpanEdit>();
            foreach (TimeSpanEdit ctrl in control)
            {
                ctrl.ReadOnly = bBloquear;
            }
        }

        /// <summary>
        /// Inicia uma SplashScreen e bloqueia toda o controle com efeito Transparente para exibir enquanto estiver trabalhando
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Trabalho_Iniciar(this Control Controle)
        {
            // Any overlay already stored in Tag is closed first, so repeated calls do not stack
            // overlays.
            CALTARIX_Trabalho_Descansar(Controle);

            try
            {
                // The overlay handle is kept in the control's Tag, which overwrites whatever Tag
                // held before. Code that stores its own data in Tag on the same control will lose
                // it.
                IOverlaySplashScreenHandle overlaySplashScreenHandle = SplashScreenManager.ShowOverlayForm(Controle);
                Controle.Tag = overlaySplashScreenHandle;
            }
            catch
            {

            }
            // Pumps pending messages so the overlay paints before the caller starts blocking work
            // on the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Fecha a SplashScreen e libera todo o controle.
        /// </summary>
        /// <param name="Controle">Controle ou Form pai</param>
        public static void CALTARIX_Trabalho_Descansar(this Control Controle)
        {
            try
            {
                // If Tag does not hold an overlay handle, the cast or close throws, and the
                // exception is swallowed, so calling this when nothing is shown is harmless.
                SplashScreenManager.CloseOverlayForm((IOverlaySplashScreenHandle)Controle.Tag);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the existing panel if one is already a direct child, so at most one panel is
        /// added per control. Disabling the control also blocks input to its children.
        /// </summary>
        public static ProgressPanel CALTARIX_Trabalho_Iniciar_ProgressPanel(this Control controle, eTransparencia transparencia = eTransparencia.Transparente_25)
        {
            ProgressPanel progressPanel;

            foreach (Control item in controle.Controls)
            {
                if (item is ProgressPanel)
                    return (ProgressPanel)item;
            }

            progressPanel = new ProgressPanel() { Dock = DockStyle.Fill, ContentAlignment = ContentAlignment.MiddleCenter };
            // The panel uses the parent's color with the chosen alpha. With the default
            // Transparente_25, alpha is 64 of 255.
            progressPanel.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(transparencia), controle.BackColor);

            controle.Enabled = false;

            controle.Controls.Add(progressPanel);
            progressPanel.BringToFront();

            Application.DoEvents();
            return progressPanel;
        }

        public static void CALTARIX_Trabalho_Descansar_ProgressPanel(this Control controle)
        {
            foreach (Control item in controle.Controls)
            {
                if (item is ProgressPanel)
                {
                    // Only the first panel found is removed and disposed. The loop breaks right
                    // away because the collection was just modified.
                    controle.Controls.Remove(item);
                    item.Dispose();
                    break;
                }
            }

            // The control is re-enabled even when no panel was found.
            controle.Enabled = true;
        }

        /// <summary>
        /// Checks only direct children, matching where CALTARIX_Trabalho_Iniciar_ProgressPanel adds
        /// the panel.
        /// </summary>
        public static bool CALTARIX_Trabalhando_ProgressPanel(this Control controle)
        {
            foreach (Control item in controle.Controls)
            {
                if (item is ProgressPanel)
                    return true;
            }
            return false;
        }        
        

    }

}
