/*
 * Edits the parameters of the online quotation process: an offline switch, the portal base URL,
 * the sending email account, a default closing period in days, four confirmation messages, a page
 * logo and seven email template choices. Every editor's Tag holds a parameter key.
 * Inicializar_Componentes assigns these keys, fills the lookup lists and then calls Carregar,
 * which reads each stored value by its key over one shared connection. The handlers wired in the
 * constructor write user changes back through UtilParametros helpers. The myCarregando flag,
 * raised for the whole load, keeps those handlers from saving values that are only being read. A
 * second tab shows a fixed, read-only list of placeholders for each template, built in memory with
 * a description worked out per row.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
#endregion

namespace BriveVan._Painel_Controle.Parametros.Compras
{
    /// <summary>
    /// Usercontrol que implementa a manutenção do processo de cotações online.
    /// </summary>
    public class uscCompras_Cotacoes_Online : XtraUserControl
    {
        #region Private fields

        private DevExpress.XtraLayout.LayoutControl layoutControl_Princioal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Lookup for the template of the first message to the supplier. Its Tag key is
        /// ERP_CPRS_CTLINE_EMAIL_INICIO, which matches the INÍCIO label in the layout and the
        /// INÍCIO rows in the placeholder table.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Envio;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Declinio;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Read-only at run time. Its value is changed only through the double-click handler, keyed
        /// by ERP_CPRS_CTLINE_URL_BASE.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CPRS_CTLINE_URL_BASE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Holds the account whose ID is stored under ERP_CPRS_CTLINE_EMAIL_CONTA. Carregar sets
        /// its Email_Conta to a loaded account object or to null.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit caltarixFiltro_Email_Conta_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO;
        private DevExpress.XtraEditors.TextEdit textEdit_ERP_CPRS_CTLINE_MSG_NAOENC;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Numeric wrapper with the mask "##0" set in the designer, so it shows whole days of up to
        /// three digits. Its inner Controle_TextEdit receives the double-click.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        /// <summary>
        /// Logo editor. Double-click opens the file dialog, and ImageChanged saves the new image
        /// under ERP_CPRS_CTLINE_LOGO.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit pictureEdit_ERP_CPRS_CTLINE_LOGO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Reused for every logo pick. Its Filter and Title are set again on each double-click.
        /// </summary>
        private OpenFileDialog openFileDialog;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// Bound to the list from Pegar_Tabela_Formulas. Its view groups and sorts by the Template
        /// column.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Formulas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Formulas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Resposta;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        /// <summary>
        /// Stored as an integer text under ERP_CPRS_CTLINE_OFFLINE, where 0 means unchecked.
        /// </summary>
        private CheckEdit checkEdit_ERP_CPRS_CTLINE_OFFLINE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        /// <summary>
        /// Shared state between Inicializar_Componentes and the change handlers. It is true only
        /// while the control is filling itself from the database.
        /// </summary>
        private bool myCarregando = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor

        /// <summary>
        /// Constructing the control reads every parameter from the database.
        /// Inicializar_Componentes runs at the end of the constructor and opens a connection from
        /// Util.Logon.String_Conexao, so that string must already be valid.
        /// </summary>
        public uscCompras_Cotacoes_Online()
        {
            // Must come first. Every field used below is created here, so subscribing to an event
            // before this call would dereference a null field.
            InitializeComponent();

            //Relacionando os eventos ao controles criados.
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.CheckedChanged += (s, e) =>
            {
                // The sender is the check box itself, so the helper receives the control that
                // carries the ERP_CPRS_CTLINE_OFFLINE Tag.
                UtilParametros.Alterar_CheckEdit(s);
            };
            textEdit_ERP_CPRS_CTLINE_URL_BASE.DoubleClick += (s, e) =>
            {
                // Double-click is the only way to edit these read-only text fields. Each handler
                // hands the clicked editor to the same helper, always with false as the second
                // argument.
                UtilParametros.Alterar_TextEdit(s, false);
            };
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit(s, false);
            };
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit(s, false);
            };
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit(s, false);
            };
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.DoubleClick += (s, e) =>
            {
                UtilParametros.Alterar_TextEdit(s, false);
            };
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Controle_TextEdit.DoubleClick += (s, e) =>
            {
                // The event comes from the inner text box, but the wrapper is what gets passed on.
                // The Tag was set on the wrapper in Inicializar_Componentes, not on
                // Controle_TextEdit.
                UtilParametros.Alterar_CALTARIXTextEditNumero(caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR);
            };
            // Picking the file and saving it are split between two handlers. This one only loads
            // the file into the editor.
            pictureEdit_ERP_CPRS_CTLINE_LOGO.DoubleClick += PictureEdit_ERP_CPRS_CTLINE_LOGO_DoubleClick;
            // Fires for any image assignment, both the one made from the file dialog and the one
            // made while loading.
            pictureEdit_ERP_CPRS_CTLINE_LOGO.ImageChanged += PictureEdit_ERP_CPRS_CTLINE_LOGO_ImageChanged;
            caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Skips the write while the panel is filling itself from the database. Otherwise
                // setting Email_Conta in Carregar would save it straight back.
                if (myCarregando == true)
                    return;

                // A cleared lookup is stored as an empty string, not left unchanged. Carregar
                // treats that blank value as no account.
                if (caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta != null)
                    UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Email_Conta_searchLookUpEdit.Tag.ToString(), caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta.ID, true);
                else
                    UtilParametros.Atualizar_Parametro(null, caltarixFiltro_Email_Conta_searchLookUpEdit.Tag.ToString(), String.Empty, true);
            };

            // Each template lookup ignores changes while loading and otherwise saves its own
            // selection under the key in its Tag.
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true)
                    return;

                // The whole wrapper is passed on, so the helper receives both the Tag key and the
                // selected Email_Template from one object. The same pattern repeats for the other
                // template lookups below.
                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento);
            };

            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true)
                    return;

                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao);
            };

            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true)
                    return;

                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit_Declinio);
            };

            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true)
                    return;

                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao);
            };

            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true)
                    return;

                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta);
            };

            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando == true)
                    return;

                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(caltarixFiltro_Email_Template_searchLookUpEdit_Resposta);
            };

            // Runs after all handlers are attached. This is why the loading flag, not the order of
            // steps, is what keeps the initial fill from being saved.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Fired both by the file dialog and by any other change to the image. The flag keeps the
        /// initial load through Carregar_PictureEdit_Base64 from being saved again.
        /// </summary>
        private void PictureEdit_ERP_CPRS_CTLINE_LOGO_ImageChanged(object sender, EventArgs e)
        {
            if (myCarregando == true)
                return;

            // Receives the editor itself. The parameter key travels in its Tag, which is
            // ERP_CPRS_CTLINE_LOGO.
            UtilParametros.Alterar_PictureEdit(pictureEdit_ERP_CPRS_CTLINE_LOGO);
        }

        /// <summary>
        /// Loading the chosen file into the editor raises ImageChanged, and that handler does the
        /// saving. This method only picks the file. If the dialog is cancelled, nothing changes.
        /// </summary>
        private void PictureEdit_ERP_CPRS_CTLINE_LOGO_DoubleClick(object sender, EventArgs e)
        {
            // Limits the dialog to bmp, png, jpg and tif files. The same filter is set again on
            // every open.
            openFileDialog.Filter = "Arquivos de Imagem|*.bmp;*.png;*.jpg;*.tif";
            // The Tag holds the parameter key, so the dialog title shows which parameter is being
            // set.
            openFileDialog.Title = "Selecione uma Imagem (" + pictureEdit_ERP_CPRS_CTLINE_LOGO.Tag.ToString() + ")";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //Carregando a imagem no componente.
                pictureEdit_ERP_CPRS_CTLINE_LOGO.Image = Image.FromStream(openFileDialog.OpenFile());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Método que implementa a inicialização dos componentes.
        /// </summary>
        public void Inicializar_Componentes()
        {
            // Fills whichever parent panel hosts this control, overriding the fixed 724 by 687
            // size set by the designer.
            this.Dock = DockStyle.Fill;
            // Raised for the whole load so the EditValueChanged and ImageChanged handlers, which
            // check this flag, do not write back to the database the values being read from it. It
            // is cleared only at the end of this method, so an exception before that point would
            // leave those handlers silenced.
            myCarregando = true;

            //Aplicando parâmetros visuais a tabela de fórmulas.
            Componentes.Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            // The grid is read-only and shows no filter row, footer or group panel. It serves only
            // as a reference list of the placeholders.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Formulas, objGridView_Atributos);

            // Binding matches the designer columns by FieldName to the properties Template,
            // Formula and Descricao. Renaming any of those properties would leave its column
            // empty.
            gridControl_Formulas.DataSource = Pegar_Tabela_Formulas();
            // The view groups by the Template column (GroupCount is 1 in the designer). Without
            // this call each template would show collapsed, hiding its placeholders.
            gridView_Formulas.ExpandAllGroups();

            //Preenchendo os controles conforme informações do banco.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            //Configurando os controles.
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.Tag = "ERP_CPRS_CTLINE_OFFLINE";
            // Each Tag is the parameter key used both to read the value in Carregar and to write
            // it back through UtilParametros. Renaming a key here changes which stored parameter
            // the control is bound to.
            textEdit_ERP_CPRS_CTLINE_URL_BASE.Tag = "ERP_CPRS_CTLINE_URL_BASE";
            // The text fields are read-only, so a value is changed through the double-click
            // handlers wired in the constructor, not by typing.
            textEdit_ERP_CPRS_CTLINE_URL_BASE.ReadOnly = true;
            // The same pairing follows for each confirmation message: a key matching the editor's
            // name, and read-only so that double-click is the only edit path.
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Tag = "ERP_CPRS_CTLINE_MSG_CONCLUSAO";
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.ReadOnly = true;
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Tag = "ERP_CPRS_CTLINE_MSG_DECLINOU";
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.ReadOnly = true;
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Tag = "ERP_CPRS_CTLINE_MSG_ENCERRADO";
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.ReadOnly = true;
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Tag = "ERP_CPRS_CTLINE_MSG_NAOENC";
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.ReadOnly = true;
            // ReadOnly is set on the wrapper. The double-click handler attached to its inner text
            // box still fires.
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Tag = "ERP_CPRS_CTLINE_DIAS_ENCERR";
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.ReadOnly = true;
            // The logo gets a key but no ReadOnly flag. Its edits come from the file dialog.
            pictureEdit_ERP_CPRS_CTLINE_LOGO.Tag = "ERP_CPRS_CTLINE_LOGO";
            // Key under which the selected account's ID text is stored and later read back in
            // Carregar.
            caltarixFiltro_Email_Conta_searchLookUpEdit.Tag = "ERP_CPRS_CTLINE_EMAIL_CONTA";
            // Hides the "all" entry, since each of these parameters names exactly one account or
            // template.
            caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            // Fills the account list over the shared connection. The list must be in place before
            // Carregar assigns Email_Conta, or there would be nothing to select.
            caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.Tag = "ERP_CPRS_CTLINE_EMAIL_CANC";
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.Tag = "ERP_CPRS_CTLINE_EMAIL_CONCL";
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.Tag = "ERP_CPRS_CTLINE_EMAIL_DECLN";
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.CALTARIX_Carregar(objConexao);
            // The Envio lookup is stored under the INICIO key, not under a key named after Envio.
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.Tag = "ERP_CPRS_CTLINE_EMAIL_INICIO";
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.Tag = "ERP_CPRS_CTLINE_EMAIL_PRORRG";
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.Tag = "ERP_CPRS_CTLINE_EMAIL_PERGUNTA";
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.CALTARIX_Carregar(objConexao);
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.Tag = "ERP_CPRS_CTLINE_EMAIL_RESPOSTA";
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.CALTARIX_Carregar(objConexao);

            // Must come after the Tag assignments above, because Carregar reads every parameter
            // key from the controls' Tag. It must also come after each CALTARIX_Carregar, so the
            // saved selection is applied to a lookup that already holds its list.
            Carregar(objConexao);

            // The same connection serves the lookup lists and Carregar, so it is closed only once
            // both are done.
            objConexao.Fechar();

            // Lowered only after the connection is closed. From here on, EditValueChanged and
            // ImageChanged save what the user selects.
            myCarregando = false;
        }

        /// <summary>
        /// Reads each parameter by the key in its control's Tag. The third argument of
        /// clsParametro.Pegar is the value used when the key is missing. Everything runs on the
        /// caller's open connection, which this method does not close.
        /// </summary>
        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Stored as an integer text. With the default "0", a missing parameter reads as
            // unchecked, and any nonzero number reads as checked. Text that is not a number throws
            // here, because this conversion is not inside the try below. Setting Checked also
            // raises CheckedChanged, and that handler does not check the loading flag.
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, checkEdit_ERP_CPRS_CTLINE_OFFLINE.Tag.ToString(), "0").Valor));            
            // With the "" default, a URL or message that was never stored shows as an empty field
            // rather than failing.
            textEdit_ERP_CPRS_CTLINE_URL_BASE.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_ERP_CPRS_CTLINE_URL_BASE.Tag.ToString(), "").Valor;
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Tag.ToString(), "").Valor;
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Tag.ToString(), "").Valor;
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Tag.ToString(), "").Valor;
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Text = BriveVan.Objetos.clsParametro.Pegar(objConexao, textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Tag.ToString(), "").Valor;

            // The default here is "", and Convert.ToDecimal("") throws. So a missing or
            // non-numeric value ends in the catch and shows 0 days, while a stored "15" shows 15.
            try
            {
                // Example: a stored "30" becomes 30m. Anything Convert.ToDecimal cannot parse,
                // including the "" default, drops to the catch below.
                caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Valor = Convert.ToDecimal(BriveVan.Objetos.clsParametro.Pegar(objConexao, caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Tag.ToString(), "").Valor);
            }
            catch
            {
                // Zero is both the designer's starting Valor and the fallback here, so a failed
                // read looks the same as a stored 0.
                caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Valor = 0;
            }

            // Loads the logo for the key in the editor's Tag, over the same connection as the
            // other reads.
            UtilParametros.Carregar_PictureEdit_Base64(objConexao, pictureEdit_ERP_CPRS_CTLINE_LOGO);

            // The account is looked up in two steps: first the parameter that holds its ID, then
            // the account record itself.
            BriveVan.Objetos.clsParametro objParametro = new BriveVan.Objetos.clsParametro(Util.Sessao.Sessao_Atual, objConexao);
            // The key for this lookup is the account lookup's Tag, ERP_CPRS_CTLINE_EMAIL_CONTA.
            objParametro.ID = caltarixFiltro_Email_Conta_searchLookUpEdit.Tag.ToString();

            // Every path that cannot produce an account sets Email_Conta to null: a missing
            // parameter, a blank value, or an ID with no matching account. That way nothing from a
            // previous load is left selected.
            if (objParametro.Carregar())
            {
                // IsNullOrWhiteSpace comes from the CALTARIX.Extensions using directive. A blank
                // value lands in the else branch, and the account handler writes exactly such a
                // blank when the lookup is cleared.
                if (objParametro.Valor.IsNullOrWhiteSpace() == false)
                {
                    BriveVan.Objetos.clsEmail_Conta objEmail_Conta = new BriveVan.Objetos.clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                    // The parameter text is used as the account ID. This mirrors the account
                    // handler, which stores Email_Conta.ID under the same key.
                    objEmail_Conta.ID = objParametro.Valor;

                    // Carregar on the account object reports whether a record with that ID was
                    // found. An ID with no matching account leaves the lookup empty.
                    if (objEmail_Conta.Carregar())
                        caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = objEmail_Conta;
                    else
                        caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
                }
                else
                    caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
            }
            else
                caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;

            // Runs after the account lookup and after each list was filled in
            // Inicializar_Componentes. Each call resolves one template from that lookup's own Tag
            // key.
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento);
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao);
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Declinio);
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Envio);
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao);
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta);
            UtilParametros.Carregar_Email_Template(objConexao, caltarixFiltro_Email_Template_searchLookUpEdit_Resposta);
        }

        /// <summary>
        /// Builds a fresh in-memory list of 32 rows on every call, with no database access. The
        /// grid sorts by Template in ascending order, so the groups appear alphabetically, not in
        /// the order they are added here.
        /// </summary>
        private List<clsFormulas> Pegar_Tabela_Formulas()
        {
            // Each row pairs a template name with one placeholder. The same placeholder, such as
            // @NUMERO, repeats under every template that offers it.
            List<clsFormulas> objLista = new List<clsFormulas>();
            objLista.Add(new clsFormulas { Template = "INÍCIO", Formula = "@NUMERO" });
            objLista.Add(new clsFormulas { Template = "INÍCIO", Formula = "@DATA_CONCLUSAO" });
            objLista.Add(new clsFormulas { Template = "INÍCIO", Formula = "@EMITENTE_NOME" });
            objLista.Add(new clsFormulas { Template = "INÍCIO", Formula = "@EMITENTE_RAMAL" });
            // The link row is matched by this literal text, not by an @ name. Descricao compares
            // against the same string.
            objLista.Add(new clsFormulas { Template = "INÍCIO", Formula = "http://www.link.com.br" });
            // The template text must stay exactly "CONCLUSÃO", with the tilde, because Descricao
            // compares against it. With any other spelling, the @DATA_CONCLUSAO row would show the
            // closing-date description.
            objLista.Add(new clsFormulas { Template = "CONCLUSÃO", Formula = "@NUMERO" });
            objLista.Add(new clsFormulas { Template = "CONCLUSÃO", Formula = "@DATA_CONCLUSAO" });
            objLista.Add(new clsFormulas { Template = "CONCLUSÃO", Formula = "@RAZAO_SOCIAL" });
            objLista.Add(new clsFormulas { Template = "CONCLUSÃO", Formula = "@CNPJ" });
            // PRORROGAÇÃO offers the same five placeholders as INÍCIO, including the link row.
            objLista.Add(new clsFormulas { Template = "PRORROGAÇÃO", Formula = "@NUMERO" });
            objLista.Add(new clsFormulas { Template = "PRORROGAÇÃO", Formula = "@DATA_CONCLUSAO" });
            objLista.Add(new clsFormulas { Template = "PRORROGAÇÃO", Formula = "@EMITENTE_NOME" });
            objLista.Add(new clsFormulas { Template = "PRORROGAÇÃO", Formula = "@EMITENTE_RAMAL" });
            objLista.Add(new clsFormulas { Template = "PRORROGAÇÃO", Formula = "http://www.link.com.br" });
            objLista.Add(new clsFormulas { Template = "DECLÍNIO", Formula = "@NUMERO" });
            // @DATA_DECLINIO has its own description branch. @OBSERVACOES, added just below,
            // appears only under DECLÍNIO.
            objLista.Add(new clsFormulas { Template = "DECLÍNIO", Formula = "@DATA_DECLINIO" });
            objLista.Add(new clsFormulas { Template = "DECLÍNIO", Formula = "@RAZAO_SOCIAL" });
            objLista.Add(new clsFormulas { Template = "DECLÍNIO", Formula = "@CNPJ" });
            objLista.Add(new clsFormulas { Template = "DECLÍNIO", Formula = "@OBSERVACOES" });
            objLista.Add(new clsFormulas { Template = "CANCELAMENTO", Formula = "@NUMERO" });
            objLista.Add(new clsFormulas { Template = "CANCELAMENTO", Formula = "@DATA_CANCELAMENTO" });
            objLista.Add(new clsFormulas { Template = "CANCELAMENTO", Formula = "@EMITENTE_NOME" });
            objLista.Add(new clsFormulas { Template = "CANCELAMENTO", Formula = "@EMITENTE_RAMAL" });
            // @PERGUNTA is listed under both PERGUNTA and RESPOSTA, and gets the same description
            // in both groups.
            objLista.Add(new clsFormulas { Template = "PERGUNTA", Formula = "@NUMERO" });
            objLista.Add(new clsFormulas { Template = "PERGUNTA", Formula = "@DATA_PERGUNTA" });
            objLista.Add(new clsFormulas { Template = "PERGUNTA", Formula = "@RAZAO_SOCIAL" });
            objLista.Add(new clsFormulas { Template = "PERGUNTA", Formula = "@PERGUNTA" });
            objLista.Add(new clsFormulas { Template = "RESPOSTA", Formula = "@NUMERO" });
            objLista.Add(new clsFormulas { Template = "RESPOSTA", Formula = "@DATA_RESPOSTA" });
            objLista.Add(new clsFormulas { Template = "RESPOSTA", Formula = "@PERGUNTA" });
            objLista.Add(new clsFormulas { Template = "RESPOSTA", Formula = "@RESPOSTA" });
            objLista.Add(new clsFormulas { Template = "RESPOSTA", Formula = "http://www.link.com.br" });

            // The caller binds this list directly as the grid's DataSource.
            return objLista;
        }

        /// <summary>
        /// A grid row object. Template and Formula are set by the table builder, and Descricao is
        /// worked out from them.
        /// </summary>
        private class clsFormulas
        {
            /// <summary>
            /// A parameterless constructor lets the object initializers in Pegar_Tabela_Formulas
            /// create the rows.
            /// </summary>
            public clsFormulas() { }

            /// <summary>
            /// Defaults to an empty string so that the equality tests in Descricao never see null.
            /// An empty Template fails only the CONCLUSÃO-specific test.
            /// </summary>
            public string Template { get; set; } = String.Empty;

            public string Formula { get; set; } = String.Empty;

            public string Descricao
            {
                get
                {
                    // The tests run in order. The @DATA_CONCLUSAO check that also tests Template
                    // must stay above the plain @DATA_CONCLUSAO check, or the CONCLUSÃO row would
                    // get the closing-date text. Any placeholder not listed here shows
                    // "Desconhecido".
                    if (Formula == "@NUMERO")
                        return "Número do Processo de Cotação Online";
                    else if (Formula == "@EMITENTE_NOME")
                        return "Nome do colaborador que emitiu a Cotação Online";
                    else if (Formula == "@EMITENTE_RAMAL")
                        return "Ramal do colaborador que emitiu a Cotação Online";
                    else if (Formula == "@DATA_CONCLUSAO" && Template == "CONCLUSÃO")
                        return "Data e hora em que o fornecedor informou ter concluído o preenchimento";
                    else if (Formula == "@DATA_CONCLUSAO")
                        return "Data em que o processo de Cotação Online se encerra";
                    else if (Formula == "@RAZAO_SOCIAL")
                        return "Razão Social do fornecedor participante do processo de Cotação Online";
                    else if (Formula == "@CNPJ")
                        return "CNPJ do fornecedor participante do processo de Cotação Online";
                    else if (Formula == "@DATA_DECLINIO")
                        return "Data e hora em que o fornecedor informou ter declinado do processo de Cotação Online";
                    else if (Formula == "@OBSERVACOES")
                        return "Observações a respeito do motivo da desistência de participação informado pelo fornecedor";
                    else if (Formula == "@DATA_CANCELAMENTO")
                        return "Data e hora em que houve cancelamento do processo de Cotação Online pelo Emitente";
                    else if (Formula == "http://www.link.com.br")
                        return "Link para acesso ao portal pelo fornecedor participante";
                    else if (Formula == "@DATA_PERGUNTA")
                        return "Data e hora em que o fornecedor participante postou uma pergunta no portal";
                    else if (Formula == "@PERGUNTA")
                        return "Pergunta que foi postada no portal pelo fornecedor participante";
                    else if (Formula == "@RESPOSTA")
                        return "Resposta postada pelo emitente referente a uma pergunta que foi enviada via portal";
                    else if (Formula == "@DATA_RESPOSTA")
                        return "Data e hora em que o emitente da cotação postou uma resposta no portal";
                    else
                        return "Desconhecido";
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when one was assigned. Child controls,
            // such as the layout control added to Controls, are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A main LayoutControl holds all editors, and its layout items, rather
        /// than the controls' own Location values, place each one. At the top sit the offline check
        /// box, URL, account and days fields with a "Dias" label. Below them, a tabbed group holds
        /// a Parâmetros tab with the seven template lookups and a Tabela de Fórmulas tab with an
        /// info panel above the grid. At the bottom, a message group sits beside the logo group.
        /// The grid view has GroupCount 1 and sorts ascending on the Template column. BeginInit and
        /// SuspendLayout at the start are paired with EndInit and ResumeLayout at the end, so keep
        /// those pairs matched when adding items.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl_Princioal = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            gridControl_Formulas = new DevExpress.XtraGrid.GridControl();
            gridView_Formulas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            caltarixPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            pictureEdit_ERP_CPRS_CTLINE_LOGO = new DevExpress.XtraEditors.PictureEdit();
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO = new DevExpress.XtraEditors.TextEdit();
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU = new DevExpress.XtraEditors.TextEdit();
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO = new DevExpress.XtraEditors.TextEdit();
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Email_Conta_searchLookUpEdit = new Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit();
            textEdit_ERP_CPRS_CTLINE_URL_BASE = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio = new Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            openFileDialog = new OpenFileDialog();
            checkEdit_ERP_CPRS_CTLINE_OFFLINE = new CheckEdit();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Princioal).BeginInit();
            layoutControl_Princioal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Formulas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Formulas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit_ERP_CPRS_CTLINE_LOGO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_URL_BASE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ERP_CPRS_CTLINE_OFFLINE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Princioal
            // 
            layoutControl_Princioal.Controls.Add(checkEdit_ERP_CPRS_CTLINE_OFFLINE);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Resposta);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta);
            layoutControl_Princioal.Controls.Add(gridControl_Formulas);
            layoutControl_Princioal.Controls.Add(caltarixPainelInfo1);
            layoutControl_Princioal.Controls.Add(pictureEdit_ERP_CPRS_CTLINE_LOGO);
            layoutControl_Princioal.Controls.Add(caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR);
            layoutControl_Princioal.Controls.Add(textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO);
            layoutControl_Princioal.Controls.Add(textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU);
            layoutControl_Princioal.Controls.Add(textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO);
            layoutControl_Princioal.Controls.Add(textEdit_ERP_CPRS_CTLINE_MSG_NAOENC);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Conta_searchLookUpEdit);
            layoutControl_Princioal.Controls.Add(textEdit_ERP_CPRS_CTLINE_URL_BASE);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Declinio);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao);
            layoutControl_Princioal.Controls.Add(caltarixFiltro_Email_Template_searchLookUpEdit_Envio);
            layoutControl_Princioal.Dock = DockStyle.Fill;
            layoutControl_Princioal.Location = new Point(0, 0);
            layoutControl_Princioal.Name = "layoutControl_Princioal";
            layoutControl_Princioal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(697, 347, 799, 557);
            layoutControl_Princioal.Root = Root;
            layoutControl_Princioal.Size = new Size(724, 687);
            layoutControl_Princioal.TabIndex = 0;
            layoutControl_Princioal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Resposta
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.Location = new Point(14, 424);
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Resposta";
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Resposta.TabIndex = 20;
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.Location = new Point(14, 382);
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta";
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta.TabIndex = 19;
            // 
            // gridControl_Formulas
            // 
            gridControl_Formulas.Location = new Point(14, 217);
            gridControl_Formulas.MainView = gridView_Formulas;
            gridControl_Formulas.Name = "gridControl_Formulas";
            gridControl_Formulas.Size = new Size(696, 227);
            gridControl_Formulas.TabIndex = 18;
            gridControl_Formulas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Formulas });
            // 
            // gridView_Formulas
            // 
            gridView_Formulas.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView_Formulas.GridControl = gridControl_Formulas;
            gridView_Formulas.GroupCount = 1;
            gridView_Formulas.Name = "gridView_Formulas";
            gridView_Formulas.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Template";
            gridColumn1.FieldName = "Template";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 160;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Fórmula";
            gridColumn2.FieldName = "Formula";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 160;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Descrição";
            gridColumn3.FieldName = "Descricao";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 511;
            // 
            // caltarixPainelInfo1
            // 
            caltarixPainelInfo1.BackColor = SystemColors.Info;
            caltarixPainelInfo1.CALTARIX_Mensagem = "A tabela abaixo exibe as fórmulas diponíveis em cada um dos templates. Elas serão substituídas pela informação correspondente quando as mensagens de e-mail forem geradas";
            caltarixPainelInfo1.Location = new Point(14, 154);
            caltarixPainelInfo1.Margin = new Padding(2);
            caltarixPainelInfo1.Name = "caltarixPainelInfo1";
            caltarixPainelInfo1.Size = new Size(696, 59);
            caltarixPainelInfo1.TabIndex = 17;
            // 
            // pictureEdit_ERP_CPRS_CTLINE_LOGO
            // 
            pictureEdit_ERP_CPRS_CTLINE_LOGO.Location = new Point(506, 484);
            pictureEdit_ERP_CPRS_CTLINE_LOGO.Name = "pictureEdit_ERP_CPRS_CTLINE_LOGO";
            pictureEdit_ERP_CPRS_CTLINE_LOGO.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit_ERP_CPRS_CTLINE_LOGO.Size = new Size(209, 164);
            pictureEdit_ERP_CPRS_CTLINE_LOGO.StyleController = layoutControl_Princioal;
            pictureEdit_ERP_CPRS_CTLINE_LOGO.TabIndex = 16;
            // 
            // caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR
            // 
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Location = new Point(222, 76);
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Margin = new Padding(2);
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Mascara = "##0";
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Name = "caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR";
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Size = new Size(111, 20);
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.TabIndex = 15;
            caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR.Valor = 0m;
            // 
            // textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO
            // 
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Location = new Point(9, 628);
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Name = "textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO";
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Size = new Size(483, 20);
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.StyleController = layoutControl_Princioal;
            textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.TabIndex = 14;
            // 
            // textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU
            // 
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Location = new Point(9, 586);
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Name = "textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU";
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Size = new Size(483, 20);
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.StyleController = layoutControl_Princioal;
            textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.TabIndex = 13;
            // 
            // textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO
            // 
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Location = new Point(9, 544);
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Name = "textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO";
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Size = new Size(483, 20);
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.StyleController = layoutControl_Princioal;
            textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.TabIndex = 12;
            // 
            // textEdit_ERP_CPRS_CTLINE_MSG_NAOENC
            // 
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Location = new Point(9, 502);
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Name = "textEdit_ERP_CPRS_CTLINE_MSG_NAOENC";
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Size = new Size(483, 20);
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.StyleController = layoutControl_Princioal;
            textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.TabIndex = 11;
            // 
            // caltarixFiltro_Email_Conta_searchLookUpEdit
            // 
            caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
            caltarixFiltro_Email_Conta_searchLookUpEdit.Location = new Point(222, 52);
            caltarixFiltro_Email_Conta_searchLookUpEdit.Margin = new Padding(2);
            caltarixFiltro_Email_Conta_searchLookUpEdit.Name = "caltarixFiltro_Email_Conta_searchLookUpEdit";
            caltarixFiltro_Email_Conta_searchLookUpEdit.Size = new Size(498, 20);
            caltarixFiltro_Email_Conta_searchLookUpEdit.TabIndex = 10;
            // 
            // textEdit_ERP_CPRS_CTLINE_URL_BASE
            // 
            textEdit_ERP_CPRS_CTLINE_URL_BASE.Location = new Point(222, 28);
            textEdit_ERP_CPRS_CTLINE_URL_BASE.Name = "textEdit_ERP_CPRS_CTLINE_URL_BASE";
            textEdit_ERP_CPRS_CTLINE_URL_BASE.Size = new Size(498, 20);
            textEdit_ERP_CPRS_CTLINE_URL_BASE.StyleController = layoutControl_Princioal;
            textEdit_ERP_CPRS_CTLINE_URL_BASE.TabIndex = 9;
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.Location = new Point(14, 340);
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento";
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento.TabIndex = 8;
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Declinio
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.Location = new Point(14, 298);
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Declinio";
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Declinio.TabIndex = 7;
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.Location = new Point(14, 256);
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao";
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao.TabIndex = 6;
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.Location = new Point(14, 214);
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao";
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao.TabIndex = 5;
            // 
            // caltarixFiltro_Email_Template_searchLookUpEdit_Envio
            // 
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.Email_Template = null;
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.Location = new Point(14, 172);
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.Margin = new Padding(2);
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.Name = "caltarixFiltro_Email_Template_searchLookUpEdit_Envio";
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.Size = new Size(696, 20);
            caltarixFiltro_Email_Template_searchLookUpEdit_Envio.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlItem6, layoutControlItem7, layoutControlGroup2, layoutControlItem12, emptySpaceItem1, simpleLabelItem1, emptySpaceItem3, layoutControlGroup3, layoutControlItem18 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(724, 687);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1 });
            layoutControlGroup1.Location = new Point(0, 96);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new Size(720, 358);
            layoutControlGroup1.Text = "Templates de Email";
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new Point(0, 0);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup4;
            tabbedControlGroup1.Size = new Size(710, 327);
            tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup4, layoutControlGroup5 });
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem16, layoutControlItem17 });
            layoutControlGroup4.Location = new Point(0, 0);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup4.Size = new Size(700, 294);
            layoutControlGroup4.Text = "Parâmetros";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Envio;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(0, 42);
            layoutControlItem1.MinSize = new Size(371, 42);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(700, 42);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "INÍCIO: Envio da Solicitação para o fornecedor | Sentido Interno >> Externo";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new Size(370, 13);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Conclusao;
            layoutControlItem2.Location = new Point(0, 42);
            layoutControlItem2.MaxSize = new Size(0, 42);
            layoutControlItem2.MinSize = new Size(392, 42);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(700, 42);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "CONCLUSÃO: Aviso de Conclusão pelo Fornecedor | Sentido Externo >> Interno";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new Size(388, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Prorrogacao;
            layoutControlItem3.Location = new Point(0, 84);
            layoutControlItem3.MaxSize = new Size(0, 42);
            layoutControlItem3.MinSize = new Size(359, 42);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(700, 42);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "PRORROGAÇÃO: Aviso sobre Prorrogação de Prazo | Interno >> Externo";
            layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new Size(355, 13);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Declinio;
            layoutControlItem4.Location = new Point(0, 126);
            layoutControlItem4.MaxSize = new Size(0, 42);
            layoutControlItem4.MinSize = new Size(304, 42);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(700, 42);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "DECLÍNIO: Aviso sobre Não Participação | Externo >> Interno";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new Size(300, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Cancelamento;
            layoutControlItem5.Location = new Point(0, 168);
            layoutControlItem5.MaxSize = new Size(0, 42);
            layoutControlItem5.MinSize = new Size(364, 42);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(700, 42);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "CANCELAMENTO: Aviso sobre Cancelamento | Sentido Interno >> Externo";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new Size(360, 13);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Pergunta;
            layoutControlItem16.Location = new Point(0, 210);
            layoutControlItem16.MaxSize = new Size(0, 42);
            layoutControlItem16.MinSize = new Size(400, 42);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new Size(700, 42);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.Text = "PERGUNTA: Aviso sobre Postagem de uma Pergunta | Sentido Externo >> Interno";
            layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem16.TextSize = new Size(396, 13);
            layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = caltarixFiltro_Email_Template_searchLookUpEdit_Resposta;
            layoutControlItem17.Location = new Point(0, 252);
            layoutControlItem17.MaxSize = new Size(0, 42);
            layoutControlItem17.MinSize = new Size(400, 42);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new Size(700, 42);
            layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem17.Text = "RESPOSTA: Aviso sobre Postagem de uma Resposta | Sentido Interno >> Externo";
            layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem17.TextSize = new Size(396, 13);
            layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem14, layoutControlItem15 });
            layoutControlGroup5.Location = new Point(0, 0);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new Size(700, 294);
            layoutControlGroup5.Text = "Tabela de Fórmulas";
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = caltarixPainelInfo1;
            layoutControlItem14.Location = new Point(0, 0);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new Size(700, 63);
            layoutControlItem14.TextSize = new Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = gridControl_Formulas;
            layoutControlItem15.Location = new Point(0, 63);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(700, 231);
            layoutControlItem15.TextSize = new Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit_ERP_CPRS_CTLINE_URL_BASE;
            layoutControlItem6.Location = new Point(0, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(720, 24);
            layoutControlItem6.Text = "URL base do Portal de Cotações Online:";
            layoutControlItem6.TextSize = new Size(206, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = caltarixFiltro_Email_Conta_searchLookUpEdit;
            layoutControlItem7.Location = new Point(0, 48);
            layoutControlItem7.MaxSize = new Size(0, 24);
            layoutControlItem7.MinSize = new Size(313, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(720, 24);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Text = "Conta de Email para envio das mensagens:";
            layoutControlItem7.TextSize = new Size(206, 13);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8, layoutControlItem9, layoutControlItem10, layoutControlItem11 });
            layoutControlGroup2.Location = new Point(0, 454);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new Size(497, 199);
            layoutControlGroup2.Text = "Mensagens de Confirmação";
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEdit_ERP_CPRS_CTLINE_MSG_NAOENC;
            layoutControlItem8.Location = new Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(487, 42);
            layoutControlItem8.Text = "Aviso de cotação não encontrada:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem8.TextSize = new Size(165, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO;
            layoutControlItem9.Location = new Point(0, 42);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(487, 42);
            layoutControlItem9.Text = "Aviso de cotação já encerrada:";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new Size(150, 13);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU;
            layoutControlItem10.Location = new Point(0, 84);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(487, 42);
            layoutControlItem10.Text = "Confirmação de não participação pelo fornecedor:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem10.TextSize = new Size(240, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO;
            layoutControlItem11.Location = new Point(0, 126);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(487, 42);
            layoutControlItem11.Text = "Confirmação de conclusão de preenchimento pelo fornecedor:";
            layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem11.TextSize = new Size(297, 13);
            layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = caltarixTextEditNumero_ERP_CPRS_CTLINE_DIAS_ENCERR;
            layoutControlItem12.Location = new Point(0, 72);
            layoutControlItem12.MaxSize = new Size(333, 0);
            layoutControlItem12.MinSize = new Size(333, 24);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(333, 24);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.Text = "Prazo de Encerramento Padrão:";
            layoutControlItem12.TextSize = new Size(206, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(653, 72);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(67, 24);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.Location = new Point(333, 72);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new Size(320, 24);
            simpleLabelItem1.Text = "Dias";
            simpleLabelItem1.TextSize = new Size(206, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(0, 653);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(720, 30);
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem13 });
            layoutControlGroup3.Location = new Point(497, 454);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup3.Size = new Size(223, 199);
            layoutControlGroup3.Text = "Logotipo da Página";
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = pictureEdit_ERP_CPRS_CTLINE_LOGO;
            layoutControlItem13.Location = new Point(0, 0);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new Size(213, 168);
            layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // openFileDialog
            // 
            openFileDialog.FileName = "openFileDialog1";
            // 
            // checkEdit_ERP_CPRS_CTLINE_OFFLINE
            // 
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.Location = new Point(4, 4);
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.Name = "checkEdit_ERP_CPRS_CTLINE_OFFLINE";
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.Properties.Caption = "Habilitar processo de cotação offline (manual, sem uso do portal e fluxo online)";
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.Size = new Size(716, 20);
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.StyleController = layoutControl_Princioal;
            checkEdit_ERP_CPRS_CTLINE_OFFLINE.TabIndex = 21;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = checkEdit_ERP_CPRS_CTLINE_OFFLINE;
            layoutControlItem18.Location = new Point(0, 0);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new Size(720, 24);
            layoutControlItem18.TextSize = new Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // uscCompras_Cotacoes_Online
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Princioal);
            Name = "uscCompras_Cotacoes_Online";
            Size = new Size(724, 687);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Princioal).EndInit();
            layoutControl_Princioal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Formulas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Formulas).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit_ERP_CPRS_CTLINE_LOGO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_CONCLUSAO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_DECLINOU.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_ENCERRADO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_MSG_NAOENC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ERP_CPRS_CTLINE_URL_BASE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem16).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ERP_CPRS_CTLINE_OFFLINE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
