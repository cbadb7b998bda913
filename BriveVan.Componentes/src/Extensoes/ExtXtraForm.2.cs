/*
 * Extension methods that set up an XtraForm as a dialog with a bottom bar holding a cancel-type
 * button and, optionally, a confirm button. Every public CALTARIX_Ajustar_Tela_Alreraa_Botao_*
 * overload only picks the button size, captions and click actions, then calls
 * _Ajustar_UI_Tela_Alreraa. That method grows the form, calls _Ajustar_Formulario for the icon,
 * title-bar box and centring, and adds a named panel holding named buttons. Those names are what
 * CALTARIX_Pegar_Panel_Botoes and the two CALTARIX_Pegar_Botao_* lookups search for later to find
 * the controls again.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtXtraForm
    {
        #region "ENUMS"
        #region "eTP_Conf"
        /// <summary>
        /// Selects the confirm button's caption and image in _Ajustar_UI_Tela_Alreraa. Selecionar
        /// has its own caption but reuses the Ok image.
        /// </summary>
        public enum eTP_Conf
        {
            Ok,
            Salvar,
            Selecionar,
            Processar
        }
        #endregion
        #region "eTP_Des"
        /// <summary>
        /// Selects only the caption of the cancel-type button. Its image is the close icon for
        /// every value.
        /// </summary>
        public enum eTP_Des
        {
            Cancelar,
            Fechar,
            Ignorar
        }
        #endregion
        #region "eTamanho_Imagem_Botao"
        /// <summary>
        /// Any value other than Imagem_16 is treated as the 32 size, because every size check in
        /// this class tests only for Imagem_16.
        /// </summary>
        public enum eTamanho_Imagem_Botao
        {
            Imagem_16 = 0,
            Imagem_32 = 1
        }
        #endregion
        #endregion
        #region "CONSTANTES"
        /// <summary>
        /// Layout values in pixels for the bottom bar. The panel name is also the key that
        /// CALTARIX_Pegar_Panel_Botoes searches for.
        /// </summary>
        public const int cntEspacamento_Padrao = 4;
        public const int cntLargura_Botao_16 = 95;
        public const int cntLargura_Botao_32 = 110;
        /// <summary>
        /// The button heights plus twice cntEspacamento_Padrao match the bar heights used below: 30
        /// + 2*4 = 38 and 45 + 2*4 = 53.
        /// </summary>
        public const int cntAltura_Botao_16 = 30;
        public const int cntAltura_Botao_32 = 45;
        /// <summary>
        /// CALTARIX_Pegar_Panel_Botoes compares against this name after upper-casing both sides, so
        /// letter case does not matter in the lookup.
        /// </summary>
        public const string cntNome_Panel_Botoes = "panelControl_Container_";
        #endregion
        #region "METODOS"
        #region "CALTARIX_Ajustar_Icone"
        /// <summary>
        /// Este método ajusta o ícone do Formulário, com a imagem do parâmetro.
        /// </summary>
        public static void CALTARIX_Ajustar_Icone(this XtraForm objForm, Bitmap Icone)
        {
            // Converts the bitmap to a native icon handle and sets it as the form icon. The bitmap
            // is used at its current size, with no resizing here.
            objForm.Icon = System.Drawing.Icon.FromHandle(Icone.GetHicon());
        }

        /// <summary>
        /// Este método ajusta o ícone do Formulário, com oa imagem SVG do parâmetro.
        /// </summary>
        public static void CALTARIX_Ajustar_Icone(this XtraForm objForm, SvgImage svgImage)
        {
            //Ícone
            SvgImageCollection svgImageCollection = new SvgImageCollection();
            // The SVG is added to a one-item collection, rendered from index 0 as a 64 x 64
            // bitmap, and then passed to the bitmap overload.
            svgImageCollection.Add(svgImage);
            CALTARIX_Ajustar_Icone(objForm, new Bitmap(svgImageCollection.GetImage(0, new System.Drawing.Size(64, 64))));
        }
        #endregion
        #region "CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao"
        /// <summary>
        /// Applies only the form settings from _Ajustar_Formulario. No bar or buttons are added and
        /// the form height is unchanged.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(this XtraForm objForm, bool bPermitir_Maximizar = false)
        {
            _Ajustar_Formulario(objForm, bPermitir_Maximizar);
        }
        #endregion
        #region "CALTARIX_Ajustar_Tela_Alreraa_Botao_X_Imagem_XX"
        #region "1 Botão"
        /// <summary>
        /// One-button overloads pass a null confirm action, so only the cancel-type button is
        /// created. This overload and the next show it with the Fechar caption. Clicking it sets
        /// DialogResult to Cancel and closes the form, so a caller of ShowDialog receives Cancel.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this XtraForm objForm, bool bPermitir_Maximizar = false)
        {

            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_16, eTP_Conf.Ok, eTP_Des.Fechar, null
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_32(this XtraForm objForm, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_32, eTP_Conf.Ok, eTP_Des.Fechar, null
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        /// <summary>
        /// Keeps the same default close-with-Cancel action, but the caller chooses the caption, for
        /// example Ignorar.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_16, eTP_Conf.Ok, Tipo_Acao_Desistencia, null
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_32(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_32, eTP_Conf.Ok, Tipo_Acao_Desistencia, null
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }

        /// <summary>
        /// The caller's action fully replaces the default one. The form stays open and DialogResult
        /// is unchanged unless actionDesistencia does those things itself. A null action leaves a
        /// button that does nothing when clicked.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia
                                                                        , Action actionDesistencia, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_16, eTP_Conf.Ok, Tipo_Acao_Desistencia, null
                                        , actionDesistencia, bPermitir_Maximizar);
        }
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_32(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia
                                                                            , Action actionDesistencia, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_32, eTP_Conf.Ok, Tipo_Acao_Desistencia, null
                                        , actionDesistencia, bPermitir_Maximizar);
        }
        #endregion
        #region "2 Botões"
        /// <summary>
        /// The confirm button is created only when actionConfirmacao is not null; with null, these
        /// overloads produce a single button. Clicking the confirm button runs only that action, so
        /// the action must close the form if it should. The other button keeps the default
        /// close-with-Cancel action.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this XtraForm objForm, eTP_Conf Tipo_Acao_Confirmacao, Action actionConfirmacao, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_16, Tipo_Acao_Confirmacao, eTP_Des.Fechar, actionConfirmacao
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(this XtraForm objForm, eTP_Conf Tipo_Acao_Confirmacao, Action actionConfirmacao, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_32, Tipo_Acao_Confirmacao, eTP_Des.Fechar, actionConfirmacao
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        /// <summary>
        /// In this signature the cancel-type caption comes before the confirm type.
        /// _Ajustar_UI_Tela_Alreraa takes them the other way round.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia, eTP_Conf Tipo_Acao_Confirmacao, Action actionConfirmacao, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_16, Tipo_Acao_Confirmacao, Tipo_Acao_Desistencia, actionConfirmacao
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia, eTP_Conf Tipo_Acao_Confirmacao, Action actionConfirmacao, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_32, Tipo_Acao_Confirmacao, Tipo_Acao_Desistencia, actionConfirmacao
                                        , () =>
                                        {
                                            objForm.DialogResult = DialogResult.Cancel;
                                            objForm.Close();
                                        }, bPermitir_Maximizar);
        }
        /// <summary>
        /// Both actions come from the caller, and neither button closes the form on its own.
        /// Whichever action should end the dialog must set DialogResult or call Close.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia, Action actionDesistencia, eTP_Conf Tipo_Acao_Confirmacao, Action actionConfirmacao, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_16, Tipo_Acao_Confirmacao, Tipo_Acao_Desistencia, actionConfirmacao
                                        , actionDesistencia, bPermitir_Maximizar);
        }
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(this XtraForm objForm, eTP_Des Tipo_Acao_Desistencia, Action actionDesistencia, eTP_Conf Tipo_Acao_Confirmacao, Action actionConfirmacao, bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, ExtXtraForm.eTamanho_Imagem_Botao.Imagem_32, Tipo_Acao_Confirmacao, Tipo_Acao_Desistencia, actionConfirmacao
                                        , actionDesistencia, bPermitir_Maximizar);
        }
        #endregion
        #endregion
        #region "CALTARIX_Pegar_Botao_Desistencia"
        /// <summary>
        /// Returns null when no button named simpleButton_Desistir is found, for example on a form
        /// set up only with CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao.
        /// </summary>
        public static SimpleButton CALTARIX_Pegar_Botao_Desistencia(this XtraForm objForm)
        {
            return _CALTARIX_Pegar_Botao(objForm, "simpleButton_Desistir");
        }
        #endregion
        #region "CALTARIX_Pegar_Botao_Confirmacao"
        /// <summary>
        /// Returns null on one-button forms, because the confirm button is created only when a
        /// confirm action is given.
        /// </summary>
        public static SimpleButton CALTARIX_Pegar_Botao_Confirmacao(this XtraForm objForm)
        {
            return _CALTARIX_Pegar_Botao(objForm, "simpleButton_Confirmar");
        }
        #endregion
        #region "CALTARIX_Pegar_Panel_Botoes"
        public static PanelControl CALTARIX_Pegar_Panel_Botoes(this XtraForm objForm)
        {
            // Returns the first panel, in the order CALTARIX_FindChildControlsOfType yields them,
            // whose upper-cased name equals the upper-cased cntNome_Panel_Botoes. Returns null if
            // none matches.
            foreach (PanelControl objPanel in objForm.CALTARIX_FindChildControlsOfType<PanelControl>())
            {
                if (objPanel.Name.ToUpper() == cntNome_Panel_Botoes.ToUpper()) return objPanel;
            }
            return null;
        }
        #endregion
        #region "_CALTARIX_Pegar_Botao"
        /// <summary>
        /// Linear search over the SimpleButton controls yielded by
        /// CALTARIX_FindChildControlsOfType, comparing upper-cased names and stopping at the first
        /// match.
        /// </summary>
        private static SimpleButton _CALTARIX_Pegar_Botao(XtraForm objForm, string sSimpleButton_Nome)
        {
            SimpleButton objBotao = null;
            IEnumerable<SimpleButton> Lista = objForm.CALTARIX_FindChildControlsOfType<SimpleButton>();
            foreach (SimpleButton objBotao_Loop in Lista)
            {
                // The names "simpleButton_Desistir" and "simpleButton_Confirmar" must match the
                // names set in _Ajustar_UI_Tela_Alreraa. If a name changes there, these lookups
                // return null.
                if (objBotao_Loop.Name.ToUpper() == sSimpleButton_Nome.ToUpper())
                {
                    objBotao = objBotao_Loop;
                    break;
                }
            }
            return objBotao;
        }
        #endregion
        #region "_Ajustar_Formulario"
        private static void _Ajustar_Formulario(XtraForm objForm, bool bPermitir_Maximizar)
        {
            // This always replaces the icon with the default one. A custom icon must be set after
            // calling any CALTARIX_Ajustar_Tela_* method.
            objForm.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_16.Atmos_1.GetHicon());
            // With maximizing off, the whole title-bar box is hidden, including its close button,
            // so only code such as the bar buttons can close the form. With maximizing on, the box
            // is shown and minimize is disabled; MaximizeBox is left as the form already has it.
            if(bPermitir_Maximizar == false)
            {
                objForm.ControlBox = false;
            }
            else
            {
                objForm.ControlBox = true;
                objForm.MinimizeBox = false;
            }                
            // StartPosition only takes effect if it is set before the form is shown, so call these
            // setup methods before Show or ShowDialog.
            objForm.StartPosition = FormStartPosition.CenterScreen;
        }
        #endregion
        #region "_Ajustar_UI_Tela_Alreraa"
        /// <summary>
        /// Este método ajusta os botões na parte inferior da tela.
        /// </summary>
        private static void _Ajustar_UI_Tela_Alreraa(XtraForm objForm, eTamanho_Imagem_Botao Tamanho_Imagem_Botao, eTP_Conf Tipo_Acao_Confirmacao, eTP_Des Tipo_Acao_Desistencia
                                                        , Action actionConfirmacao, Action actionDesistencia, bool bPermitir_Maximizar)
        {
            //Ajustar o formulário
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objForm.Height += 38;
            else objForm.Height += 53;
            // The form has just been made taller by the bar height, 38 for 16-px images and 53 for
            // 32-px images, so the area above the bottom-docked bar keeps its original height.
            // Each call adds more height and another bar, so calling it twice on one form gives
            // two bars.
            _Ajustar_Formulario(objForm, bPermitir_Maximizar);
            //Adicionar o Panel
            PanelControl objPanelControl = new PanelControl();
            objPanelControl.BorderStyle = BorderStyles.NoBorder;
            objPanelControl.Dock = DockStyle.Bottom;
            objPanelControl.Location = new System.Drawing.Point(0, 0);
            // The name is how CALTARIX_Pegar_Panel_Botoes finds this panel later. Changing it
            // breaks that lookup.
            objPanelControl.Name = cntNome_Panel_Botoes;
            // This height must match the amount added to the form height above.
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objPanelControl.Size = new System.Drawing.Size(objForm.Width, 38);
            else objPanelControl.Size = new System.Drawing.Size(objForm.Width, 53);
            objPanelControl.TabIndex = 0;
            objPanelControl.TabStop = false;
            // The panel is added to the form before the buttons are placed, so their X positions
            // are computed from the panel's width at this point.
            objForm.Controls.Add(objPanelControl);
            SimpleButton objSimpleButton_Desistencia = new SimpleButton();
            // Anchored Bottom | Right so the button keeps its distance from the right edge when
            // the panel's width changes, whether through docking or through resizing the form.
            objSimpleButton_Desistencia.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            // Right-aligned with a 4-px margin. On a 500-px panel with 16-px images, X = 500 - 95
            // - 4 = 401. Y = 4 leaves 4 px above and below the 30-px button in the 38-px bar.
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objSimpleButton_Desistencia.Location = new System.Drawing.Point(objPanelControl.Width - cntLargura_Botao_16 - cntEspacamento_Padrao, cntEspacamento_Padrao);
            else objSimpleButton_Desistencia.Location = new System.Drawing.Point(objPanelControl.Width - cntLargura_Botao_32 - cntEspacamento_Padrao, cntEspacamento_Padrao);
            // This name is what CALTARIX_Pegar_Botao_Desistencia looks for.
            objSimpleButton_Desistencia.Name = "simpleButton_Desistir";
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
            {
                objSimpleButton_Desistencia.Image = CALTARIX.Resources.Icones_16.Fechar;
                objSimpleButton_Desistencia.Size = new System.Drawing.Size(cntLargura_Botao_16, cntAltura_Botao_16);
            }
            else
            {
                objSimpleButton_Desistencia.Image = CALTARIX.Resources.Icones_32.Fechar;
                objSimpleButton_Desistencia.Size = new System.Drawing.Size(cntLargura_Botao_32, cntAltura_Botao_32);
            }
            objSimpleButton_Desistencia.ImageLocation = ImageLocation.MiddleLeft;
            objSimpleButton_Desistencia.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            objSimpleButton_Desistencia.TabIndex = 0;
            // Any value outside the three named ones gets the same caption as Fechar.
            if (Tipo_Acao_Desistencia == eTP_Des.Cancelar) objSimpleButton_Desistencia.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00011;
            else if (Tipo_Acao_Desistencia == eTP_Des.Fechar) objSimpleButton_Desistencia.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            else if (Tipo_Acao_Desistencia == eTP_Des.Ignorar) objSimpleButton_Desistencia.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00063;
            else objSimpleButton_Desistencia.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            // The handler only runs actionDesistencia. A null action makes the button do nothing
            // instead of throwing.
            objSimpleButton_Desistencia.Click += (sender, e) =>
            {
                if (actionDesistencia != null)
                {
                    actionDesistencia();
                }
            };
            objPanelControl.Controls.Add(objSimpleButton_Desistencia);
            // This check is what separates the one-button overloads, which pass null, from the
            // two-button overloads.
            if (actionConfirmacao != null)
            {
                SimpleButton objSimpleButton_Confirmacao = new SimpleButton();
                objSimpleButton_Confirmacao.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
                // Placed one button width plus a margin to the left of the cancel-type button.
                // With that button at X = 401 and 16-px images, 401 - 95 - 4 = 302, which leaves 4
                // px between them.
                if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objSimpleButton_Confirmacao.Location = new System.Drawing
                                                                                                                            .Point(objSimpleButton_Desistencia.Location.X - cntLargura_Botao_16 - cntEspacamento_Padrao, cntEspacamento_Padrao);
                else objSimpleButton_Confirmacao.Location = new System.Drawing.Point(objSimpleButton_Desistencia.Location.X - cntLargura_Botao_32 - cntEspacamento_Padrao, cntEspacamento_Padrao);
                // This name is what CALTARIX_Pegar_Botao_Confirmacao looks for.
                objSimpleButton_Confirmacao.Name = "simpleButton_Confirmar";
                if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                {
                    objSimpleButton_Confirmacao.Size = new System.Drawing.Size(cntLargura_Botao_16, cntAltura_Botao_16);
                }
                else
                {
                    objSimpleButton_Confirmacao.Size = new System.Drawing.Size(cntLargura_Botao_32, cntAltura_Botao_32);
                }
                objSimpleButton_Confirmacao.ImageLocation = ImageLocation.MiddleLeft;
                objSimpleButton_Confirmacao.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                objSimpleButton_Confirmacao.TabIndex = 0;
                // A Tipo_Acao_Confirmacao outside these four values leaves the button with no
                // caption and no image.
                if (Tipo_Acao_Confirmacao == eTP_Conf.Ok)
                {
                    objSimpleButton_Confirmacao.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00007;
                    if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_16.Ok;
                    else objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_32.Ok;
                }
                else if (Tipo_Acao_Confirmacao == eTP_Conf.Salvar)
                {
                    objSimpleButton_Confirmacao.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00009;
                    if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_16.Salvar;
                    else objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_32.Salvar;
                }
                else if (Tipo_Acao_Confirmacao == eTP_Conf.Selecionar)
                {
                    objSimpleButton_Confirmacao.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00010;
                    if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_16.Ok;
                    else objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_32.Ok;
                }
                else if (Tipo_Acao_Confirmacao == eTP_Conf.Processar)
                {
                    objSimpleButton_Confirmacao.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00008;
                    if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16) objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_16.Processar;
                    else objSimpleButton_Confirmacao.Image = CALTARIX.Resources.Icones_32.Processar;
                }
                // The new font copies the button's current font and only adds bold, which sets it
                // apart from the cancel-type button.
                objSimpleButton_Confirmacao.Font = new System.Drawing.Font(objSimpleButton_Confirmacao.Font, System.Drawing.FontStyle.Bold);
                // Clicking only runs actionConfirmacao. Closing the form or setting DialogResult
                // is left to that action.
                objSimpleButton_Confirmacao.Click += (sender, e) =>
                {
                    actionConfirmacao();
                };
                objPanelControl.Controls.Add(objSimpleButton_Confirmacao);
            }
        }
        #endregion
        #endregion
    }
}
