/*
 * Reads and writes named parameter values, each keyed by the Tag text of an editor control. The
 * Alterar methods take a control's value, often after a confirmation dialog, turn it into a string
 * and pass it to Atualizar_Parametro with no filial. Atualizar_Parametro saves only when the value
 * differs from what is stored, and records an audit event in the same transaction. The Carregar
 * methods go the other way: they load a parameter on a connection the caller supplies and fill the
 * control, falling back to an empty state when the parameter is missing or blank.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Painel_Controle.Parametros
{
    public static class UtilParametros
    {
        /// <summary>
        /// One forms helper, created when the class is initialized and shared by every Alterar
        /// method that opens a prompt dialog.
        /// </summary>
        private static BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

        #region "Metodos - Atualizacao"
        /// <summary>
        /// The busy indicator is started and stopped only when bExibirAmpulheta is true, so batch
        /// callers can manage it themselves.
        /// </summary>
        public static void Atualizar_Parametro(BriveVan.Objetos.clsFilial objFilial, string sParametro, string sValor, bool bExibirAmpulheta = true)
        {
            if (bExibirAmpulheta) Util.Trabalho.Iniciar();
            // Starts empty so a parameter not yet stored counts as changed. If sValor is also
            // empty, nothing is saved and no record is created.
            string sValorAntes = string.Empty;
            

            // Opens its own connection from the logon string on each call, rather than using a
            // connection from the caller.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            
            BriveVan.Objetos.clsParametro objParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.Filial = objFilial;
            objParametro.ID = sParametro;

            if (objParametro.Carregar())
            {
                sValorAntes = objParametro.Valor;
            }
            else
            {
                // A parameter that was not found gets type "S" before it is saved for the first
                // time.
                objParametro.Tipo = "S";
            }
            objParametro.Valor = sValor;

            // Ordinal string comparison: saving "1" over a stored "1" skips both the save and the
            // audit event.
            if(sValorAntes != sValor)
            {
                // The save and the event share one transaction, so the commit applies both. The
                // commit is reached only if both calls return normally.
                objConexao.Transacao_Begin();

                objParametro.Salvar();

                BriveVan.Objetos.clsCALTARIX_Evento_Params_Full objEvento_Params = new BriveVan.Objetos.clsCALTARIX_Evento_Params_Full();
                objEvento_Params.Fonte = "BriveVan._Painel_Controle.Parametros.UtilParametros.Atualizar_Parametro()";
                // For example, changing X from 0 to 1 logs "Parâmetro [X] alterado. DE: [0] PARA:
                // [1]".
                objEvento_Params.Info_Observacoes = "Parâmetro [" + sParametro + "] alterado. DE: [" + sValorAntes + "] PARA: [" + sValor + "]";
                objEvento_Params.Documento = sParametro;
                objEvento_Params.Info_Chave = sParametro;
                BriveVan.Objetos.clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, BriveVan.Objetos.Eventos.eEventos.Seguranca_Parametro_Alterado, objEvento_Params);

                objConexao.Transacao_Commit();
            }

            // Matches the Iniciar call at the start and uses the same flag.
            if (bExibirAmpulheta) Util.Trabalho.Descansar();
        }

        #endregion

        #region "Metodos - Alteracao"

        /// <summary>
        /// Configura o atalho para solicitar que o usuario informe o valor a ser atribuido no parametro. Funciona com DevExpress.XtraEditors.TextEdit
        /// </summary>
        public static void Alterar_TextEdit(object control, bool PreenchimentoObrigatorio = false)
        {
            // The control must be a TextEdit, and its Tag must be non-null because it holds the
            // parameter ID.
            DevExpress.XtraEditors.TextEdit item = (DevExpress.XtraEditors.TextEdit) control;
            string sParametro = item.Text;
            // The dialog edits sParametro by reference. A true result means the user confirmed,
            // and only then is the value saved and shown.
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(item.Tag.ToString(), string.Empty, PreenchimentoObrigatorio, ref sParametro))
            {
                Atualizar_Parametro(null, item.Tag.ToString(), sParametro);
                item.Text = sParametro;
            }
        }

        public static void Alterar_TextEdit_Numerico(object control, bool PreenchimentoObrigatorio = false, int iRoundDigits = 2)
        {
            DevExpress.XtraEditors.TextEdit item = (DevExpress.XtraEditors.TextEdit)control;
            // A null EditValue converts to 0.
            decimal sParametro = System.Convert.ToDecimal(item.EditValue);
            if (caltarixFormularios.CALTARIX_Exibir_Janela_Numero(item.Tag.ToString(), ref sParametro, true, false))
            {
                // With two digits, 2.345 becomes 2.35 and -2.345 becomes -2.35, because midpoints
                // round away from zero.
                sParametro = System.Math.Round(sParametro, iRoundDigits, System.MidpointRounding.AwayFromZero);
                // ToString uses the current culture, so the decimal separator in the stored text
                // follows the machine's settings.
                Atualizar_Parametro(null, item.Tag.ToString(), sParametro.ToString());
                item.EditValue = sParametro;
            }
        }

        public static void Alterar_CALTARIXTextEditNumero(object control)
        {
            CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero item = (CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero)control;
            decimal sParametro = item.Valor;
            if (caltarixFormularios.CALTARIX_Exibir_Janela_Numero(item.Tag.ToString(), ref sParametro, true, false))
            {
                // "N0" drops the decimals and adds group separators under the current culture. For
                // example, 1234.6 is stored as "1,235" in en-US, while item.Valor keeps 1234.6.
                Atualizar_Parametro(null, item.Tag.ToString(), sParametro.ToString("N0"));
                item.Valor = sParametro;
            }
        }

        public static void Alterar_CheckEdit(object control)
        {
            DevExpress.XtraEditors.CheckEdit item = (DevExpress.XtraEditors.CheckEdit)control;
            // Saves at once with no dialog, storing "1" for checked and "0" for unchecked.
            if(item.Checked)
                Atualizar_Parametro(null, item.Tag.ToString(), "1");
            else
                Atualizar_Parametro(null, item.Tag.ToString(), "0");
        }

        public static void Alterar_ComboBoxEdit(object control)
        {
            DevExpress.XtraEditors.ComboBoxEdit item = (DevExpress.XtraEditors.ComboBoxEdit)control;
            // When nothing is selected (index -1), nothing is written.
            if (item.SelectedIndex >= 0)
            {
                // Stores the item's key rather than its display text, and Carregar_ComboBoxEdit
                // positions the control by that same key.
                Atualizar_Parametro(null, item.Tag.ToString(), item.CALTARIX_Pegar_Item().Chave);
            }
        }

        public static void Alterar_CALTARIXFiltro_Email_Template(BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit item)
        {
            // A cleared template is stored as an empty string. Because of the check on
            // sValorAntes, a parameter that was never stored stays uncreated.
            if (item.Email_Template != null)
                Atualizar_Parametro(null, item.Tag.ToString(), item.Email_Template.ID);
            else
                Atualizar_Parametro(null, item.Tag.ToString(), string.Empty);
        }

        public static void Alterar_PictureEdit(DevExpress.XtraEditors.PictureEdit item)
        {
            if(item.Image != null)
            {
                // The image is encoded as PNG in Base64, which Carregar_PictureEdit_Base64 decodes
                // back.
                string sValor = CALTARIX.Funcoes.Imagens.Converter_Image_Para_Base64(item.Image, System.Drawing.Imaging.ImageFormat.Png);
                UtilParametros.Atualizar_Parametro(null, item.Tag.ToString(), sValor);
            }
            else
            {
                UtilParametros.Atualizar_Parametro(null, item.Tag.ToString(), string.Empty);
            }
        }

        #endregion

        #region "Metodos - Carregamento"

        /// <summary>
        /// With the default iIndexVazio of -1, the control is left with no selection when the
        /// parameter is missing or blank.
        /// </summary>
        public static void Carregar_ComboBoxEdit(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit control, int iIndexVazio = -1)
        {
            BriveVan.Objetos.clsParametro objParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.ID = control.Tag.ToString();
            if(objParametro.Carregar())
            {
                if(! objParametro.Valor.IsNullOrWhiteSpace())
                {
                    // Positions the control by the key that Alterar_ComboBoxEdit stored.
                    control.CALTARIX_Posicionar_Item(objParametro.Valor);
                }
                else
                {
                    control.SelectedIndex = iIndexVazio;
                }
            }
            else
            {
                control.SelectedIndex = iIndexVazio;
            }
        }

        /// <summary>
        /// There are three fallbacks, and each one sets Email_Template to null: the parameter is
        /// missing, its value is blank, or no template has that ID.
        /// </summary>
        public static void Carregar_Email_Template(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit item)
        {
            BriveVan.Objetos.clsParametro objParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.ID = item.Tag.ToString();
            if(objParametro.Carregar())
            {
                if(! objParametro.Valor.IsNullOrWhiteSpace())
                {
                    BriveVan.Objetos.clsEmail_Template objEmail_Template = new BriveVan.Objetos.clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao);
                    objEmail_Template.ID = objParametro.Valor;
                    if(objEmail_Template.Carregar())
                    {
                        item.Email_Template = objEmail_Template;
                    }
                    else
                    {
                        item.Email_Template = null;
                    }
                }
                else
                {
                    item.Email_Template = null;
                }
            }
            else
            {
                item.Email_Template = null;
            }
        }

        /// <summary>
        /// Follows the same pattern as Carregar_Email_Template, but resolves an email account by
        /// the stored ID.
        /// </summary>
        public static void Carregar_Email_Conta(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit item)
        {
            BriveVan.Objetos.clsParametro objParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            objParametro.ID = item.Tag.ToString();
            if (objParametro.Carregar())
            {
                if (!objParametro.Valor.IsNullOrWhiteSpace())
                {
                    BriveVan.Objetos.clsEmail_Conta objEmail_Conta = new BriveVan.Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                    objEmail_Conta.ID = objParametro.Valor;
                    if (objEmail_Conta.Carregar())
                        item.Email_Conta = objEmail_Conta;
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
            // Reads the value through the static Pegar, and only a non-blank value is decoded.
            string sValor = BriveVan.Objetos.clsParametro.Pegar(objConexao, item.Tag.ToString(), "").Valor;
            if(! sValor.IsNullOrWhiteSpace())
            {
                // A decoding failure is swallowed and the previous image stays in place. A blank
                // value also leaves the image untouched rather than clearing it.
                try
                {
                    System.Drawing.Image img = CALTARIX.Funcoes.Imagens.Converter_Base64_Para_Image(sValor);
                    item.Image = img;
                }
                catch
                {

                }
            }
        }

        #endregion
    }
}
