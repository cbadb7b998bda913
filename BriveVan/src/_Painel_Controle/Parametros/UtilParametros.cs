/*
 * Saves parameter values edited through form controls and loads them back, using each control's
 * Tag as the parameter ID. Atualizar_Parametro is the single write path. It loads the stored value
 * and, only when it differs, saves it and records an audit event inside one transaction. The
 * Alterar_ methods read the control's value, some through an input dialog from the shared
 * caltarixFormularios instance, and pass it with a null filial. The Carregar_ methods read the
 * parameter on a connection the caller owns and set the control, clearing it when the value is
 * missing or blank.
 */
using System;
using System.Windows.Forms;
using System.Data;

using CALTARIX.Extensions;

using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Funcoes;
using BriveVan.Componentes.Filtros;

namespace BriveVan._Painel_Controle.Parametros
{
    public static class UtilParametros
    {
        /// <summary>
        /// Shared by every dialog-based Alterar_ method because the class is static, so all of them
        /// use the same dialog helper instance.
        /// </summary>
        static BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

        /// <summary>
        /// Atualizar o parâmetro da filial somente se houver diferença do que está contido no DB
        /// </summary>
        public static void Atualizar_Parametro(clsFilial objFilial, string sParametro, string sValor, bool bExibirAmpulheta = true)
        {
            if (bExibirAmpulheta)
                Util.Trabalho.Iniciar(true);

            // Stays empty when the parameter does not exist yet. If sValor is also empty, the
            // comparison below finds no change and nothing is created.
            string sValorAtual = string.Empty;  //Atribuir mas ignorar o warning

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsParametro objParametro = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
                objParametro.Filial = objFilial;
                objParametro.ID = sParametro;
                // A missing parameter is given type "S" so that Salvar can create it with the new
                // value.
                if (objParametro.Carregar())
                    sValorAtual = objParametro.Valor;
                else
                    objParametro.Tipo = "S";

                objParametro.Valor = sValor;
                // This check makes unchanged values cost no write and no audit event. For example,
                // ticking and unticking a CheckEdit back to its stored "1" saves nothing.
                if (sValorAtual != sValor)
                {
                    // The save and the event log share this transaction, so a failure in either
                    // one leaves neither stored.
                    objConexao.Transacao_Begin();

                    objParametro.Salvar();

                    clsCALTARIX_Evento_Params_Full objEventoParams = new clsCALTARIX_Evento_Params_Full();
                    objEventoParams.Fonte = "BriveVan._Painel_Controle.Parametros.UtilParametros.Atualizar_Parametro()";
                    // The audit text names the filial only for filial-specific parameters. Every
                    // Alterar_ method passes null, so they always log the shorter form.
                    if (objFilial != null)
                        objEventoParams.Info_Observacoes = "Parâmetro [" + sParametro + "] da filial [" + objFilial.ID + "] alterado. DE: [" + sValorAtual + "] PARA: [" + sValor + "]";
                    else
                        objEventoParams.Info_Observacoes = "Parâmetro [" + sParametro + "] alterado. DE: [" + sValorAtual + "] PARA: [" + sValor + "]";
                    objEventoParams.Documento = sParametro;
                    objEventoParams.Info_Chave = sParametro;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, eEventos.Seguranca_Parametro_Alterado, objEventoParams);

                    objConexao.Transacao_Commit(false);
                }

                if (bExibirAmpulheta)
                    Util.Trabalho.Descansar();
            }
            finally
            {
                // The connection is still open here only if the code did not reach a normal
                // finish, for example after an exception between Transacao_Begin and the commit.
                // Those uncommitted changes are rolled back here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();
            }
        }

        public static void Alterar_TextEdit(object control, bool PreenchimentoObrigatorio = false)
        {
            DevExpress.XtraEditors.TextEdit item = (DevExpress.XtraEditors.TextEdit)control;

            string Valor = item.Text;
            // The dialog edits Valor by reference, and nothing is saved when it returns false. The
            // final true argument and PreenchimentoObrigatorio are passed through unchanged.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(item.Tag.ToString(), string.Empty, PreenchimentoObrigatorio, ref Valor, true))
            {
                Atualizar_Parametro(null, item.Tag.ToString(), Valor);
                item.Text = Valor;
            }
        }

        public static void Alterar_TextEdit_Numerico(object control, bool PreenchimentoObrigatorio = false, int iRoundDigits = 2)
        {
            DevExpress.XtraEditors.TextEdit item = (DevExpress.XtraEditors.TextEdit)control;
            // Convert.ToDecimal turns a null EditValue into 0, so the dialog then opens at zero.
            decimal Valor = Convert.ToDecimal(item.EditValue);

            if (caltarixFormularios.CALTARIX_Exibir_Janela_Numero(item.Tag.ToString(), ref Valor, true, false))
            {
                // AwayFromZero rounds halves upward in size. For example, 2.345 with 2 digits
                // becomes 2.35, not the 2.34 that banker's rounding gives.
                Valor = Math.Round(Valor, iRoundDigits, MidpointRounding.AwayFromZero);

                // The rounded value is written with decimal.ToString(), which follows the current
                // culture's decimal separator.
                Atualizar_Parametro(null, item.Tag.ToString(), Valor.ToString());
                item.EditValue = Valor;
            }
        }

        public static void Alterar_CALTARIXTextEditNumero(object control)
        {
            CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero item = (CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero)control;
            decimal Valor = item.Valor;

            if (caltarixFormularios.CALTARIX_Exibir_Janela_Numero(item.Tag.ToString(), ref Valor, true, false))
            {
                // "N0" stores the number with no decimals and with group separators, e.g. 1234.6
                // becomes "1,235" in an en-US culture. The control itself keeps the unrounded
                // Valor.
                Atualizar_Parametro(null, item.Tag.ToString(), Valor.ToString("N0"));
                item.Valor = Valor;
            }
        }

        public static void Alterar_CheckEdit(object control)
        {
            DevExpress.XtraEditors.CheckEdit item = (DevExpress.XtraEditors.CheckEdit)control;
            // Booleans are stored as "1" and "0".
            if (item.Checked)
                Atualizar_Parametro(null, item.Tag.ToString(), "1");
            else
                Atualizar_Parametro(null, item.Tag.ToString(), "0");
        }

        public static void Alterar_ComboBoxEdit(object control)
        {
            DevExpress.XtraEditors.ComboBoxEdit item = (DevExpress.XtraEditors.ComboBoxEdit)control;
            // With no item selected (index -1), nothing is written and the stored value stays as
            // it was.
            if (item.SelectedIndex >= 0)
                Atualizar_Parametro(null, item.Tag.ToString(),
                    BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(item).Chave);
        }

        public static void Alterar_CALTARIXFiltro_Email_Template(CALTARIXFiltro_Email_Template_searchLookUpEdit item)
        {
            // Clearing the lookup stores an empty string rather than deleting the parameter.
            if (item.Email_Template != null)
                Atualizar_Parametro(null, item.Tag.ToString(), item.Email_Template.ID);
            else
                Atualizar_Parametro(null, item.Tag.ToString(), string.Empty);
        }

        public static void Alterar_PictureEdit(DevExpress.XtraEditors.PictureEdit item)
        {
            if (item.Image != null)
            {
                // The image is stored as PNG in Base64 text, which Carregar_PictureEdit_Base64
                // decodes back.
                string Valor = CALTARIX.Funcoes.Imagens.Converter_Image_Para_Base64(item.Image,
                    System.Drawing.Imaging.ImageFormat.Png);
                Atualizar_Parametro(null, item.Tag.ToString(), Valor);
            }
            else
                Atualizar_Parametro(null, item.Tag.ToString(), string.Empty);
        }

        public static void Carregar_ComboBoxEdit(CALTARIX.ConexaoSqlClient objConexao,
            DevExpress.XtraEditors.ComboBoxEdit control,
            int iIndexVazio = -1)
        {
            clsParametro objParametro = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.ID = control.Tag.ToString();
            // When the parameter is missing or blank, iIndexVazio is selected; the default of -1
            // leaves no selection.
            if (objParametro.Carregar())
            {
                if (!objParametro.Valor.IsNullOrWhiteSpace())
                    BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(control,
                        objParametro.Valor, -1);
                else
                    control.SelectedIndex = iIndexVazio;
            }
            else
                control.SelectedIndex = iIndexVazio;
        }

        public static void Carregar_Email_Template(CALTARIX.ConexaoSqlClient objConexao, CALTARIXFiltro_Email_Template_searchLookUpEdit item)
        {
            clsParametro objParametro = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.ID = item.Tag.ToString();
            // Whether the parameter is missing, blank, or names a template that no longer loads,
            // the lookup is set to null in each case.
            if (objParametro.Carregar())
            {
                if (!objParametro.Valor.IsNullOrWhiteSpace())
                {
                    clsEmail_Template objTemplate = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                    objTemplate.ID = objParametro.Valor;

                    if (objTemplate.Carregar())
                        item.Email_Template = objTemplate;
                    else
                        item.Email_Template = null;
                }
                else
                    item.Email_Template = null;
            }
            else
                item.Email_Template = null;
        }

        public static void Carregar_Email_Conta(CALTARIX.ConexaoSqlClient objConexao, CALTARIXFiltro_Email_Conta_searchLookUpEdit item)
        {
            clsParametro objParametro = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.ID = item.Tag.ToString();
            // Follows the same three-way fallback to null as Carregar_Email_Template, but for
            // e-mail accounts.
            if (objParametro.Carregar())
            {
                if (!objParametro.Valor.IsNullOrWhiteSpace())
                {
                    clsEmail_Conta objConta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                    objConta.ID = objParametro.Valor;

                    if (objConta.Carregar())
                        item.Email_Conta = objConta;
                    else
                        item.Email_Conta = null;
                }
                else
                    item.Email_Conta = null;
            }
            else
                item.Email_Conta = null;
        }

        public static void Carregar_PictureEdit_Base64(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.PictureEdit item)
        {
            string sValor = clsParametro.Pegar(objConexao, item.Tag.ToString(), "").Valor;
            // Unlike the other loaders, a blank value leaves the current image in place instead of
            // clearing it.
            if (!sValor.IsNullOrWhiteSpace())
            {
                // Any error while decoding the Base64 text is swallowed, so invalid stored data
                // simply leaves the existing image unchanged.
                try
                {
                    System.Drawing.Image objImage = CALTARIX.Funcoes.Imagens.Converter_Base64_Para_Image(sValor);
                    item.Image = objImage;
                }
                catch
                {
                }
            }
        }
    }
}
