/*
 * Extension methods that give an XtraForm a standard dialog layout: fixed icon, limited title bar
 * buttons, centered start and, optionally, a bottom bar with a dismiss button and a confirm
 * button. Each CALTARIX_Ajustar_Tela_Alreraa_Botao_* overload only fixes image size, button kinds
 * and click actions, then hands off to _Ajustar_UI_Tela_Alreraa, which grows the form, calls
 * _Ajustar_Formulario and builds the bar. The created controls get fixed names, which the
 * CALTARIX_Pegar_* lookups use to find them again. Setup is meant to run once per form, as each
 * run adds height and another bar.
 */
using CALTARIX.Resources.Idiomas;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;
using CALTARIX.Resources;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtXtraForm
    {
        /// <summary>
        /// Picks the button set: Imagem_16 gives 95x30 buttons in a 38-pixel bar, Imagem_32 gives
        /// 110x45 buttons in a 53-pixel bar.
        /// </summary>
        public enum eTamanho_Imagem_Botao
        {
            Imagem_16,
            Imagem_32
        }

        /// <summary>
        /// Confirm button kinds; each picks a label and an icon in _Ajustar_UI_Tela_Alreraa, with
        /// Selecionar reusing the Ok icon.
        /// </summary>
        public enum eTP_Conf
        {
            Ok,
            Salvar,
            Selecionar,
            Processar
        }

        /// <summary>
        /// Dismiss button kinds; only the label changes, the icon is always the close icon of the
        /// chosen size.
        /// </summary>
        public enum eTP_Des
        {
            Cancelar,
            Fechar,
            Ignorar,
        }

        #region Propriedades

        /// <summary>
        /// Gap in pixels between the bar's right edge and the dismiss button, between the two
        /// buttons, and above the buttons.
        /// </summary>
        public const int cntEspacamento_Padrao = 4;
        public const int cntLargura_Botao_16 = 95;
        public const int cntLargura_Botao_32 = 110;
        /// <summary>
        /// The bar heights used in _Ajustar_UI_Tela_Alreraa are these button heights plus twice the
        /// spacing: 30 + 8 = 38 and 45 + 8 = 53.
        /// </summary>
        public const int cntAltura_Botao_16 = 30;
        public const int cntAltura_Botao_32 = 45;
        /// <summary>
        /// Name given to the bottom bar panel. CALTARIX_Pegar_Panel_Botoes finds it by this name,
        /// ignoring case.
        /// </summary>
        public const string cntNome_Panel_Botoes = "panelControl_Container_";

        #endregion

        #region Métodos

        /// <summary>
        /// The Bitmap becomes an icon through a GDI icon handle taken from it.
        /// </summary>
        public static void CALTARIX_Ajustar_Icone(this XtraForm objForm, Bitmap Icone)
        {
            objForm.Icon = Icon.FromHandle(Icone.GetHicon());
        }

        /// <summary>
        /// Renders the SVG at 64x64 through a one-item SvgImageCollection and passes the resulting
        /// bitmap to the Bitmap overload.
        /// </summary>
        public static void CALTARIX_Ajustar_Icone(this XtraForm objForm, SvgImage svgImage)
        {
            SvgImageCollection oImagens = new SvgImageCollection();
            oImagens.Add(svgImage);
            objForm.CALTARIX_Ajustar_Icone(new Bitmap(oImagens.GetImage(0, new Size(64, 64))));
        }

        /// <summary>
        /// Applies only the window settings of _Ajustar_Formulario; no bar is added and the height
        /// is left as it is.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(this XtraForm objForm,
                                                               bool bPermitir_Maximizar = false)
        {
            _Ajustar_Formulario(objForm, bPermitir_Maximizar);
        }

        /// <summary>
        /// The one-button overloads pass a null confirm action, so only the dismiss button is built
        /// and the Ok kind passed along has no effect. Without a caller action, the dismiss button
        /// sets DialogResult.Cancel and closes the form.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this XtraForm objForm,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_16, eTP_Conf.Ok, eTP_Des.Fechar, null,
                () =>
                {
                    // Setting DialogResult ends a form shown with ShowDialog; the Close call also
                    // covers a form shown modelessly.
                    objForm.DialogResult = DialogResult.Cancel;
                    objForm.Close();
                }, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_32(this XtraForm objForm,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_32, eTP_Conf.Ok, eTP_Des.Fechar, null,
                () =>
                {
                    objForm.DialogResult = DialogResult.Cancel;
                    objForm.Close();
                }, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_16, eTP_Conf.Ok,
                                      Tipo_Acao_Desistencia, null,
                                      () =>
                                      {
                                          objForm.DialogResult = DialogResult.Cancel;
                                          objForm.Close();
                                      }, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_32(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_32, eTP_Conf.Ok,
                                      Tipo_Acao_Desistencia, null,
                                      () =>
                                      {
                                          objForm.DialogResult = DialogResult.Cancel;
                                          objForm.Close();
                                      }, bPermitir_Maximizar);
        }

        /// <summary>
        /// A caller-supplied dismiss action replaces the default cancel-and-close; the form stays
        /// open unless the action closes it, and a null action makes the button do nothing.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       Action actionDesistencia,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_16, eTP_Conf.Ok,
                                      Tipo_Acao_Desistencia, null, actionDesistencia, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_32(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       Action actionDesistencia,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_32, eTP_Conf.Ok,
                                      Tipo_Acao_Desistencia, null, actionDesistencia, bPermitir_Maximizar);
        }

        /// <summary>
        /// Two-button overloads: actionConfirmacao runs on confirm and must set DialogResult or
        /// close the form itself, as the confirm button does neither. A null action here builds
        /// only the dismiss button.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this XtraForm objForm,
                                                                       eTP_Conf Tipo_Acao_Confirmacao,
                                                                       Action actionConfirmacao,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_16, Tipo_Acao_Confirmacao,
                                      eTP_Des.Fechar,
                                      actionConfirmacao,
                                      () =>
                                      {
                                          objForm.DialogResult = DialogResult.Cancel;
                                          objForm.Close();
                                      }, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(this XtraForm objForm,
                                                                       eTP_Conf Tipo_Acao_Confirmacao,
                                                                       Action actionConfirmacao,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_32, Tipo_Acao_Confirmacao,
                                      eTP_Des.Fechar,
                                      actionConfirmacao,
                                      () =>
                                      {
                                          objForm.DialogResult = DialogResult.Cancel;
                                          objForm.Close();
                                      }, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       eTP_Conf Tipo_Acao_Confirmacao,
                                                                       Action actionConfirmacao,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_16, Tipo_Acao_Confirmacao,
                                      Tipo_Acao_Desistencia,
                                      actionConfirmacao,
                                      () =>
                                      {
                                          objForm.DialogResult = DialogResult.Cancel;
                                          objForm.Close();
                                      }, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       eTP_Conf Tipo_Acao_Confirmacao,
                                                                       Action actionConfirmacao,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_32, Tipo_Acao_Confirmacao,
                                      Tipo_Acao_Desistencia,
                                      actionConfirmacao,
                                      () =>
                                      {
                                          objForm.DialogResult = DialogResult.Cancel;
                                          objForm.Close();
                                      }, bPermitir_Maximizar);
        }

        /// <summary>
        /// Only the overloads taking both actions let the caller replace the default
        /// cancel-and-close of the dismiss button.
        /// </summary>
        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       Action actionDesistencia,
                                                                       eTP_Conf Tipo_Acao_Confirmacao,
                                                                       Action actionConfirmacao,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_16, Tipo_Acao_Confirmacao,
                                      Tipo_Acao_Desistencia,
                                      actionConfirmacao, actionDesistencia, bPermitir_Maximizar);
        }

        public static void CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(this XtraForm objForm,
                                                                       eTP_Des Tipo_Acao_Desistencia,
                                                                       Action actionDesistencia,
                                                                       eTP_Conf Tipo_Acao_Confirmacao,
                                                                       Action actionConfirmacao,
                                                                       bool bPermitir_Maximizar = false)
        {
            _Ajustar_UI_Tela_Alreraa(objForm, eTamanho_Imagem_Botao.Imagem_32, Tipo_Acao_Confirmacao,
                                      Tipo_Acao_Desistencia,
                                      actionConfirmacao, actionDesistencia, bPermitir_Maximizar);
        }

        /// <summary>
        /// Returns null if the form has no button named simpleButton_Desistir, as before setup or
        /// after the Sem_Botao variant.
        /// </summary>
        public static SimpleButton CALTARIX_Pegar_Botao_Desistencia(this XtraForm objForm)
        {
            return _CALTARIX_Pegar_Botao(objForm, "simpleButton_Desistir");
        }

        /// <summary>
        /// Returns null on one-button screens, since the confirm button is created only when a
        /// confirm action was given.
        /// </summary>
        public static SimpleButton CALTARIX_Pegar_Botao_Confirmacao(this XtraForm objForm)
        {
            return _CALTARIX_Pegar_Botao(objForm, "simpleButton_Confirmar");
        }

        /// <summary>
        /// Scans the panels returned by CALTARIX_FindChildControlsOfType and returns the first
        /// whose name matches cntNome_Panel_Botoes ignoring case, or null if none does.
        /// </summary>
        public static PanelControl CALTARIX_Pegar_Panel_Botoes(this XtraForm objForm)
        {
            foreach (PanelControl oPanel in
                     objForm.CALTARIX_FindChildControlsOfType<PanelControl>())
            {
                if (oPanel.Name.ToUpper() == ExtXtraForm.cntNome_Panel_Botoes.ToUpper())
                {
                    return oPanel;
                }
            }

            return null;
        }

        #endregion

        #region Privados

        /// <summary>
        /// Names are compared ignoring case by upper-casing both sides; the first match wins and
        /// null means none was found.
        /// </summary>
        private static SimpleButton _CALTARIX_Pegar_Botao(XtraForm objForm, string sSimpleButton_Nome)
        {
            SimpleButton objBotao = null;

            foreach (SimpleButton oSimpleButton in
                     objForm.CALTARIX_FindChildControlsOfType<SimpleButton>())
            {
                if (oSimpleButton.Name.ToUpper() == sSimpleButton_Nome.ToUpper())
                {
                    objBotao = oSimpleButton;
                    break;
                }
            }

            return objBotao;
        }

        private static void _Ajustar_Formulario(XtraForm objForm, bool bPermitir_Maximizar)
        {
            // This fixed icon always replaces any icon set before. A custom icon from
            // CALTARIX_Ajustar_Icone must therefore be applied after the screen setup.
            objForm.Icon = System.Drawing.Icon.FromHandle(Icones_16.Atmos_1.GetHicon());
            // Without maximize the whole control box is removed, so the title bar shows no
            // minimize, maximize or close button; with maximize allowed the box returns but
            // minimize stays hidden.
            if (!bPermitir_Maximizar)
            {
                objForm.ControlBox = false;
            }
            else
            {
                objForm.ControlBox = true;
                objForm.MinimizeBox = false;
            }

            objForm.StartPosition = FormStartPosition.CenterScreen;
        }

        private static void _Ajustar_UI_Tela_Alreraa(XtraForm objForm,
                                                      eTamanho_Imagem_Botao Tamanho_Imagem_Botao,
                                                      eTP_Conf Tipo_Acao_Confirmacao,
                                                      eTP_Des Tipo_Acao_Desistencia,
                                                      Action actionConfirmacao,
                                                      Action actionDesistencia,
                                                      bool bPermitir_Maximizar)
        {

            // The form grows by exactly the bar height before the bar is docked, so the area above
            // the bar keeps its former size instead of being covered.
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
            {
                objForm.Height += 38;
            }
            else
            {
                objForm.Height += 53;
            }

            // Runs after the height change; it also replaces the icon and centers the form.
            _Ajustar_Formulario(objForm, bPermitir_Maximizar);

            //Add Panel
            PanelControl oPanel = new PanelControl();
            oPanel.BorderStyle = BorderStyles.NoBorder;
            // Docked to the bottom, so the Location set next is overridden by the dock layout.
            oPanel.Dock = DockStyle.Bottom;
            oPanel.Location = new Point(0, 0);
            // This fixed name is what CALTARIX_Pegar_Panel_Botoes looks for.
            oPanel.Name = ExtXtraForm.cntNome_Panel_Botoes;
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
            {
                oPanel.Size = new Size(objForm.Width, 38);
            }
            else
            {
                oPanel.Size = new Size(objForm.Width, 53);
            }

            oPanel.TabIndex = 0;
            oPanel.TabStop = false;
            objForm.Controls.Add(oPanel);

            //Add Botão Desistir
            SimpleButton oSimpleButton1 = new SimpleButton();
            // Bottom and right anchors keep the buttons pinned to the bar's right edge when the
            // form is resized.
            oSimpleButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
            {
                // Right-aligned with a 4-pixel gap: on a 400-pixel-wide bar the 16 button starts
                // at 400 - 95 - 4 = 301, the 32 button at 400 - 110 - 4 = 286.
                oSimpleButton1.Location = new Point(oPanel.Width - cntLargura_Botao_16 - cntEspacamento_Padrao, cntEspacamento_Padrao);
            }
            else
            {
                oSimpleButton1.Location = new Point(oPanel.Width - cntLargura_Botao_32 - cntEspacamento_Padrao, cntEspacamento_Padrao);
            }
            // Name used by CALTARIX_Pegar_Botao_Desistencia.
            oSimpleButton1.Name = "simpleButton_Desistir";
            if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
            {
                oSimpleButton1.Image = Icones_16.Fechar;
                oSimpleButton1.Size = new Size(cntLargura_Botao_16, cntAltura_Botao_16);
            }
            else
            {
                oSimpleButton1.Image = Icones_32.Fechar;
                oSimpleButton1.Size = new Size(cntLargura_Botao_32, cntAltura_Botao_32);
            }

            oSimpleButton1.ImageLocation = ImageLocation.MiddleLeft;
            oSimpleButton1.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            oSimpleButton1.TabIndex = 0;

            // Values outside the enum get the same label as Fechar.
            switch (Tipo_Acao_Desistencia)
            {
                case eTP_Des.Cancelar:
                    oSimpleButton1.Text = Compartilhado.RES_LBL_00011;
                    break;
                case eTP_Des.Fechar:
                    oSimpleButton1.Text = Compartilhado.RES_LBL_00012;
                    break;
                case eTP_Des.Ignorar:
                    oSimpleButton1.Text = Compartilhado.RES_LBL_00063;
                    break;
                default:
                    oSimpleButton1.Text = Compartilhado.RES_LBL_00012;
                    break;
            }

            // A null dismiss action leaves the button clickable but without effect.
            oSimpleButton1.Click += (sender, e) =>
            {
                actionDesistencia?.Invoke();
            };

            oPanel.Controls.Add(oSimpleButton1);

            //Add Botão Confirmar
            if (actionConfirmacao != null)
            {
                SimpleButton oSimpleButton_Confirmar = new SimpleButton();
                oSimpleButton_Confirmar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                {
                    // Placed one button width plus the gap left of the dismiss button: continuing
                    // the 400-pixel example, 301 - 95 - 4 = 202 for 16 and 286 - 110 - 4 = 172 for
                    // 32.
                    oSimpleButton_Confirmar.Location = new Point(oSimpleButton1.Location.X - cntLargura_Botao_16 - cntEspacamento_Padrao, cntEspacamento_Padrao);
                }
                else
                {
                    oSimpleButton_Confirmar.Location = new Point(oSimpleButton1.Location.X - cntLargura_Botao_32 - cntEspacamento_Padrao, cntEspacamento_Padrao);
                }
                // Name used by CALTARIX_Pegar_Botao_Confirmacao.
                oSimpleButton_Confirmar.Name = "simpleButton_Confirmar";
                if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                {
                    oSimpleButton_Confirmar.Size = new Size(cntLargura_Botao_16, cntAltura_Botao_16);
                }
                else
                {
                    oSimpleButton_Confirmar.Size = new Size(cntLargura_Botao_32, cntAltura_Botao_32);
                }

                oSimpleButton_Confirmar.ImageLocation = ImageLocation.MiddleLeft;
                oSimpleButton_Confirmar.ImageToTextAlignment = ImageAlignToText.LeftCenter;
                oSimpleButton_Confirmar.TabIndex = 0;

                // There is no default branch, so a value outside eTP_Conf leaves the button
                // without text or image.
                switch (Tipo_Acao_Confirmacao)
                {
                    case eTP_Conf.Ok:
                        oSimpleButton_Confirmar.Text = Compartilhado.RES_LBL_00007;
                        if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                        {
                            oSimpleButton_Confirmar.Image = Icones_16.Ok;
                        }
                        else
                        {
                            oSimpleButton_Confirmar.Image = Icones_32.Ok;
                        }
                        break;
                    case eTP_Conf.Salvar:
                        oSimpleButton_Confirmar.Text = Compartilhado.RES_LBL_00009;
                        if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                        {
                            oSimpleButton_Confirmar.Image = Icones_16.Salvar;
                        }
                        else
                        {
                            oSimpleButton_Confirmar.Image = Icones_32.Salvar;
                        }
                        break;
                    case eTP_Conf.Selecionar:
                        oSimpleButton_Confirmar.Text = Compartilhado.RES_LBL_00010;
                        if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                        {
                            oSimpleButton_Confirmar.Image = Icones_16.Ok;
                        }
                        else
                        {
                            oSimpleButton_Confirmar.Image = Icones_32.Ok;
                        }
                        break;
                    case eTP_Conf.Processar:
                        oSimpleButton_Confirmar.Text = Compartilhado.RES_LBL_00008;
                        if (Tamanho_Imagem_Botao == eTamanho_Imagem_Botao.Imagem_16)
                        {
                            oSimpleButton_Confirmar.Image = Icones_16.Processar;
                        }
                        else
                        {
                            oSimpleButton_Confirmar.Image = Icones_32.Processar;
                        }
                        break;
                }

                // Bold marks the confirm button as the main action; the new Font keeps the
                // button's current family and size.
                oSimpleButton_Confirmar.Font = new Font(oSimpleButton_Confirmar.Font, FontStyle.Bold);

                // The handler only runs the action; closing the form or setting DialogResult is
                // left to it.
                oSimpleButton_Confirmar.Click += (sender, e) =>
                {
                    actionConfirmacao.Invoke();
                };

                oPanel.Controls.Add(oSimpleButton_Confirmar);
            }
        }
    }
    #endregion

}
