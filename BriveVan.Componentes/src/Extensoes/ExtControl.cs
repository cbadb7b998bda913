/*
 * Extension methods for WinForms control trees. A recursive finder yields the descendants of one
 * exact type, and the clear and lock helpers use it to reset values or switch ReadOnly or Enabled
 * across a whole container. Some of them skip controls by name prefix or by Tag. The overlay
 * helpers keep the overlay handle in the control's own Tag. The progress-panel helpers add or
 * remove a panel as a direct child and disable or enable the host control to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtControl
    {
        private static bool myIsWorking = false;

        /// <summary>
        /// Matches by exact runtime type, so subclasses are not returned; for example, searching
        /// for TextEdit skips MemoEdit and DateEdit. A match is not searched further, so controls
        /// nested inside a match are never yielded. Results are produced lazily while the caller
        /// iterates.
        /// </summary>
        public static IEnumerable<TControl> CALTARIX_FindChildControlsOfType<TControl>(this Control control) where TControl : Control
        {
            foreach (Control ctrl in control.Controls.Cast<Control>())
            {
                if (ctrl.GetType() == typeof(TControl))
                {
                    yield return (TControl)ctrl;
                }
                else
                {
                    foreach (TControl _ctrl in CALTARIX_FindChildControlsOfType<TControl>(ctrl))
                    {
                        yield return _ctrl;
                    }
                }
            }
        }

        #region Controles - Limpar
        public static void CALTARIX_Limpar_Controles_TextEdit(this Control Controle)
        {
            foreach (TextEdit textEdit in CALTARIX_FindChildControlsOfType<TextEdit>(Controle))
            {
                // Text edits whose name starts with the textEdit_Persistencia_ prefix keep their
                // text. The 22 passed to CALTARIX_Pegar_Esquerda is the prefix's length.
                if (textEdit.Name.CALTARIX_Pegar_Esquerda(22) != "textEdit_Persistencia_")
                {
                    textEdit.Text = string.Empty;
                }
            }
        }

        public static void CALTARIX_Limpar_Controles_MemoEdit(this Control Controle)
        {
            foreach (MemoEdit memoEdit in CALTARIX_FindChildControlsOfType<MemoEdit>(Controle))
            {
                memoEdit.Text = string.Empty;
            }
        }

        public static void CALTARIX_Limpar_Controles_CheckEdit(this Control Controle)
        {
            foreach (CheckEdit checkEdit in CALTARIX_FindChildControlsOfType<CheckEdit>(Controle))
            {
                checkEdit.Checked = false;
            }
        }

        public static void CALTARIX_Limpar_Controles_ToggleSwitch(this Control Controle)
        {
            foreach (ToggleSwitch toggleSwitch in CALTARIX_FindChildControlsOfType<ToggleSwitch>(Controle))
            {
                toggleSwitch.IsOn = false;
            }
        }

        public static void CALTARIX_Limpar_Controles_SearchLookUpEdit(this Control Controle)
        {
            foreach (SearchLookUpEdit combo in CALTARIX_FindChildControlsOfType<SearchLookUpEdit>(Controle))
            {
                combo.EditValue = null;
            }
        }

        /// <summary>
        /// For combos that don't accept typed text, SelectedIndex is set to iIndex, which defaults
        /// to -1, meaning no selection. For free-text (Standard) combos, the text is cleared
        /// instead.
        /// </summary>
        public static void CALTARIX_Limpar_Controles_ComboBoxEdit(this Control Controle, int iIndex = -1)
        {
            foreach (ComboBoxEdit combo in CALTARIX_FindChildControlsOfType<ComboBoxEdit>(Controle))
            {
                if (combo.Properties.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
                {
                    combo.SelectedIndex = iIndex;
                }
                else
                {
                    combo.Text = string.Empty;
                }
            }
        }
        #endregion

        #region Controles - Bloquear
        /// <summary>
        /// Covers only the persistence-prefixed controls that the other lock helpers skip. Buttons
        /// get Enabled equal to bBloquear, so passing true makes the text edits read-only and
        /// enables the buttons.
        /// </summary>
        public static void CALTARIX_Bloquear_Controles_Persistencia(this Control Controle, bool bBloquear)
        {
            foreach (TextEdit textEdit in CALTARIX_FindChildControlsOfType<TextEdit>(Controle))
            {
                if (textEdit.Name.CALTARIX_Pegar_Esquerda(22) == "textEdit_Persistencia_")
                {
                    textEdit.ReadOnly = bBloquear;
                }
            }

            foreach (SimpleButton simpleButton in CALTARIX_FindChildControlsOfType<SimpleButton>(Controle))
            {
                if (simpleButton.Name.CALTARIX_Pegar_Esquerda(26) == "simpleButton_Persistencia_")
                {
                    simpleButton.Enabled = bBloquear;
                }
            }
        }

        public static void CALTARIX_Bloquear_Controles_RadioGroup(this Control Controle, bool bBloquear)
        {
            foreach (RadioGroup radio in CALTARIX_FindChildControlsOfType<RadioGroup>(Controle))
            {
                radio.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_TextEdit(this Control Controle, bool bBloquear)
        {
            foreach (TextEdit textEdit in CALTARIX_FindChildControlsOfType<TextEdit>(Controle))
            {
                // A null Tag is treated as an empty string, so such a control is locked unless its
                // name carries one of the excluded prefixes.
                string sTag = string.Empty;

                if (textEdit.Tag != null)
                {
                    sTag = textEdit.Tag.ToString();
                }

                // A control is excluded by either name prefix, or by a Tag whose text is exactly
                // #IGNORAR_CALTARIX_Bloquear_Controles.
                if ((textEdit.Name.CALTARIX_Pegar_Esquerda(22) != "textEdit_Persistencia_") &&
                    (textEdit.Name.CALTARIX_Pegar_Esquerda(22) != "caltarixSessaoDetalhe_") &&
                    (sTag != "#IGNORAR_CALTARIX_Bloquear_Controles"))
                {
                    textEdit.ReadOnly = bBloquear;
                }
            }
        }

        public static void CALTARIX_Bloquear_Controles_MemoEdit(this Control Controle, bool bBloquear)
        {
            foreach (MemoEdit memoEdit in CALTARIX_FindChildControlsOfType<MemoEdit>(Controle))
            {
                memoEdit.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_CheckEdit(this Control Controle, bool bBloquear)
        {
            foreach (CheckEdit checkEdit in CALTARIX_FindChildControlsOfType<CheckEdit>(Controle))
            {
                checkEdit.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_ToggleSwitch(this Control Controle, bool bBloquear)
        {
            foreach (ToggleSwitch toggleSwitch in CALTARIX_FindChildControlsOfType<ToggleSwitch>(Controle))
            {
                toggleSwitch.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_SearchLookUpEdit(this Control Controle, bool bBloquear)
        {
            foreach (SearchLookUpEdit combo in CALTARIX_FindChildControlsOfType<SearchLookUpEdit>(Controle))
            {
                combo.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_ComboBoxEdit(this Control Controle, bool bBloquear)
        {
            foreach (ComboBoxEdit combo in CALTARIX_FindChildControlsOfType<ComboBoxEdit>(Controle))
            {
                combo.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_CheckedComboBoxEdit(this Control Controle, bool bBloquear)
        {
            foreach (CheckedComboBoxEdit combo in CALTARIX_FindChildControlsOfType<CheckedComboBoxEdit>(Controle))
            {
                combo.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_SimpleButton(this Control Controle, bool bBloquear)
        {
            foreach (SimpleButton combo in CALTARIX_FindChildControlsOfType<SimpleButton>(Controle))
            {
                if ((combo.Name.CALTARIX_Pegar_Esquerda(26) != "simpleButton_Persistencia_") &&
                    (combo.Name.CALTARIX_Pegar_Esquerda(22) != "caltarixSessaoDetalhe_"))
                {
                    // Locking disables the buttons; persistence and session-detail buttons are
                    // left as they are.
                    combo.Enabled = !bBloquear;
                }
            }
        }

        public static void CALTARIX_Bloquear_Controles_DateEdit(this Control Controle, bool bBloquear)
        {
            foreach (DateEdit dateEdit in CALTARIX_FindChildControlsOfType<DateEdit>(Controle))
            {
                dateEdit.ReadOnly = bBloquear;
            }
        }

        public static void CALTARIX_Bloquear_Controles_TimeSpanEdit(this Control Controle, bool bBloquear)
        {
            foreach (TimeSpanEdit timeSpan in CALTARIX_FindChildControlsOfType<TimeSpanEdit>(Controle))
            {
                timeSpan.ReadOnly = bBloquear;
            }
        }
        #endregion

        #region OverlayFormService
        /// <summary>
        /// Closes any overlay already recorded in Tag before showing a new one. The new handle
        /// overwrites whatever Tag held. Failures to show are swallowed, and DoEvents lets the
        /// overlay paint before the caller's work blocks the UI thread.
        /// </summary>
        public static void CALTARIX_Trabalho_Iniciar(this Control Controle)
        {
            Controle.CALTARIX_Trabalho_Descansar();

            try
            {
                DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle splashHandle = DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(Controle);
                Controle.Tag = splashHandle;
            }
            catch
            {

            }

            Application.DoEvents();
        }

        /// <summary>
        /// Tag is cast to an overlay handle. If it holds anything else, or closing fails, the
        /// exception is swallowed.
        /// </summary>
        public static void CALTARIX_Trabalho_Descansar(this Control Controle)
        {
            try
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm((DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle)Controle.Tag);
            }
            catch
            {

            }
        }
        #endregion

        #region ProgressPanel
        /// <summary>
        /// Each value is the alpha byte of the panel's background color, from 0x00 (fully clear) to
        /// 0xFF (fully opaque).
        /// </summary>
        public enum eTransparencia
        {
            Transparente_0 = 0x00,
            Transparente_25 = 0x40,
            Transparente_50 = 0x80,
            Transparente_75 = 0xC0,
            Transparente_100 = 0xFF
        }

        /// <summary>
        /// Only direct children are checked. If a panel already exists it is returned as it is,
        /// without a second panel and without changing the color. A new panel fills the control
        /// with the control's own back color at the chosen alpha and is brought to the front. The
        /// host control is disabled while the panel is shown.
        /// </summary>
        public static DevExpress.XtraWaitForm.ProgressPanel CALTARIX_Trabalho_Iniciar_ProgressPanel(this Control controle, eTransparencia transparencia = eTransparencia.Transparente_25)
        {
            foreach (Control c in controle.Controls)
            {
                if (c is DevExpress.XtraWaitForm.ProgressPanel pnl)
                {
                    return pnl;
                }
            }

            DevExpress.XtraWaitForm.ProgressPanel oPnl = new DevExpress.XtraWaitForm.ProgressPanel();
            oPnl.Dock = DockStyle.Fill;
            oPnl.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            oPnl.Appearance.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(transparencia), controle.BackColor);

            controle.Enabled = false;

            controle.Controls.Add(oPnl);
            oPnl.BringToFront();

            System.Windows.Forms.Application.DoEvents();

            return oPnl;
        }

        /// <summary>
        /// Stops after the first removal, because changing Controls while enumerating it would
        /// throw on the next step. The control is re-enabled even when no panel was found.
        /// </summary>
        public static void CALTARIX_Trabalho_Descansar_ProgressPanel(this Control controle)
        {
            foreach (Control c in controle.Controls)
            {
                if (c is DevExpress.XtraWaitForm.ProgressPanel pnl)
                {
                    controle.Controls.Remove(pnl);
                    pnl.Dispose();
                    break;
                }
            }

            controle.Enabled = true;
        }

        /// <summary>
        /// Checks only direct children, matching where CALTARIX_Trabalho_Iniciar_ProgressPanel adds
        /// the panel.
        /// </summary>
        public static bool CALTARIX_Trabalhando_ProgressPanel(this Control controle)
        {
            foreach (Control c in controle.Controls)
            {
                if (c is DevExpress.XtraWaitForm.ProgressPanel pnl)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
