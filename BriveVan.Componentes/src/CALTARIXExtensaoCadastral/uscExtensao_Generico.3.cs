/*
 * Builds an entity's extension form from a field dictionary stored in the database, using a fixed
 * grid of twenty text, twenty numeric, twenty date and twenty check-box editors. A caller runs one
 * of the CALTARIX_Inicializar_Extensao methods, and each of them passes a dictionary table name
 * and that table's column prefix to one shared routine. That routine resets every label to the "#"
 * marker and reads the dictionary rows. For each row it picks an editor from the type marker and
 * the two-digit suffix in the field name, then shows, labels, tags and counts that editor. Layout
 * items still marked "#" afterwards are hidden. CALTARIX_Limpar and
 * CALTARIX_Setar_CheckEdit_Indeterminado later reach every slot by number, so they depend on the
 * editors' naming pattern as much as the loader does.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    [ToolboxItem(false)]
    public partial class uscExtensao_Generico : UserControl
    {
        /// <summary>
        /// Number of slots for each field type. The loops in CALTARIX_Limpar and
        /// CALTARIX_Setar_CheckEdit_Indeterminado, and the two-digit name suffixes, all rely on
        /// this value.
        /// </summary>
        private const int iMaxControls = 20;

        /// <summary>
        /// Each editor is found at run time by its name: a type prefix plus a two-digit slot
        /// number, such as textEdit_07, caltarixTextEditNumero_07, dateEdit_07 or checkEdit_07.
        /// Each editor sits in its own layout item. Renaming an editor, or dropping the zero
        /// padding, puts that slot out of the loader's reach, and for the date editors it also
        /// makes CALTARIX_Limpar throw. The order of these declarations has no effect.
        /// </summary>
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private AccordionControl accordionControl_Menu;
        private AccordionControlElement accordionControlElement_Todos;
        private AccordionControlElement accordionControlElement_Texto;
        private AccordionControlElement accordionControlElement_Numerico;
        private AccordionControlElement accordionControlElement_Data;
        private TextEdit textEdit_10;
        private TextEdit textEdit_09;
        private TextEdit textEdit_08;
        private TextEdit textEdit_07;
        private TextEdit textEdit_06;
        private DateEdit dateEdit_06;
        private CALTARIXTextEditNumero caltarixTextEditNumero_06;
        private DateEdit dateEdit_05;
        private DateEdit dateEdit_04;
        private DateEdit dateEdit_03;
        private DateEdit dateEdit_02;
        private DateEdit dateEdit_01;
        private CALTARIXTextEditNumero caltarixTextEditNumero_05;
        private CALTARIXTextEditNumero caltarixTextEditNumero_04;
        private CALTARIXTextEditNumero caltarixTextEditNumero_03;
        private CALTARIXTextEditNumero caltarixTextEditNumero_02;
        private CALTARIXTextEditNumero caltarixTextEditNumero_01;
        private TextEdit textEdit_05;
        private TextEdit textEdit_04;
        private TextEdit textEdit_03;
        private TextEdit textEdit_02;
        private TextEdit textEdit_01;
        private LayoutControlItem layoutControlItem_Texto_01;
        private LayoutControlItem layoutControlItem_Texto_02;
        private LayoutControlItem layoutControlItem_Texto_03;
        private LayoutControlItem layoutControlItem_Texto_04;
        private LayoutControlItem layoutControlItem_Texto_05;
        private LayoutControlItem layoutControlItem_Numero_01;
        private LayoutControlItem layoutControlItem_Numero_03;
        private LayoutControlItem layoutControlItem_Numero_05;
        private LayoutControlItem layoutControlItem_Data_01;
        private LayoutControlItem layoutControlItem_Data_03;
        private LayoutControlItem layoutControlItem_Data_05;
        private LayoutControlItem layoutControlItem_Numero_02;
        private LayoutControlItem layoutControlItem_Numero_04;
        private LayoutControlItem layoutControlItem_Numero_06;
        private LayoutControlItem layoutControlItem_Data_02;
        private LayoutControlItem layoutControlItem_Data_04;
        private LayoutControlItem layoutControlItem_Data_06;
        private LayoutControlItem layoutControlItem_Texto_06;
        private LayoutControlItem layoutControlItem_Texto_07;
        private LayoutControlItem layoutControlItem_Texto_08;
        private LayoutControlItem layoutControlItem_Texto_09;
        private LayoutControlItem layoutControlItem_Texto_10;
        private CALTARIXTextEditNumero caltarixTextEditNumero_16;
        private CALTARIXTextEditNumero caltarixTextEditNumero_15;
        private CALTARIXTextEditNumero caltarixTextEditNumero_14;
        private CALTARIXTextEditNumero caltarixTextEditNumero_13;
        private CALTARIXTextEditNumero caltarixTextEditNumero_12;
        private CALTARIXTextEditNumero caltarixTextEditNumero_11;
        private CALTARIXTextEditNumero caltarixTextEditNumero_10;
        private CALTARIXTextEditNumero caltarixTextEditNumero_09;
        private CALTARIXTextEditNumero caltarixTextEditNumero_08;
        private CALTARIXTextEditNumero caltarixTextEditNumero_07;
        private EmptySpaceItem emptySpaceItem_Lateral;
        private LayoutControlItem layoutControlItem_Numero_07;
        private LayoutControlItem layoutControlItem_Numero_08;
        private LayoutControlItem layoutControlItem_Numero_09;
        private LayoutControlItem layoutControlItem_Numero_10;
        private LayoutControlItem layoutControlItem_Numero_11;
        private LayoutControlItem layoutControlItem_Numero_12;
        private LayoutControlItem layoutControlItem_Numero_13;
        private LayoutControlItem layoutControlItem_Numero_14;
        private LayoutControlItem layoutControlItem_Numero_15;
        private LayoutControlItem layoutControlItem_Numero_16;
        private TextEdit textEdit_16;
        private TextEdit textEdit_15;
        private TextEdit textEdit_14;
        private TextEdit textEdit_13;
        private TextEdit textEdit_12;
        private TextEdit textEdit_11;
        private DateEdit dateEdit_16;
        private DateEdit dateEdit_15;
        private DateEdit dateEdit_14;
        private DateEdit dateEdit_13;
        private DateEdit dateEdit_12;
        private DateEdit dateEdit_11;
        private DateEdit dateEdit_10;
        private DateEdit dateEdit_09;
        private DateEdit dateEdit_08;
        private DateEdit dateEdit_07;
        private LayoutControlItem layoutControlItem_Data_07;
        private LayoutControlItem layoutControlItem_Data_08;
        private LayoutControlItem layoutControlItem_Data_09;
        private LayoutControlItem layoutControlItem_Data_10;
        private LayoutControlItem layoutControlItem_Data_11;
        private LayoutControlItem layoutControlItem_Data_12;
        private LayoutControlItem layoutControlItem_Data_13;
        private LayoutControlItem layoutControlItem_Data_14;
        private LayoutControlItem layoutControlItem_Data_15;
        private LayoutControlItem layoutControlItem_Data_16;
        private LayoutControlItem layoutControlItem_Texto_11;
        private LayoutControlItem layoutControlItem_Texto_12;
        private LayoutControlItem layoutControlItem_Texto_13;
        private LayoutControlItem layoutControlItem_Texto_14;
        private LayoutControlItem layoutControlItem_Texto_15;
        private LayoutControlItem layoutControlItem_Texto_16;
        private CheckEdit checkEdit_02;
        private CheckEdit checkEdit_01;
        private LayoutControlItem layoutControlItem_Check_02;
        private LayoutControlItem layoutControlItem_Check_01;
        private CheckEdit checkEdit_16;
        private CheckEdit checkEdit_15;
        private CheckEdit checkEdit_14;
        private CheckEdit checkEdit_13;
        private CheckEdit checkEdit_12;
        private CheckEdit checkEdit_11;
        private CheckEdit checkEdit_10;
        private CheckEdit checkEdit_09;
        private CheckEdit checkEdit_08;
        private CheckEdit checkEdit_07;
        private CheckEdit checkEdit_06;
        private CheckEdit checkEdit_05;
        private CheckEdit checkEdit_04;
        private CheckEdit checkEdit_03;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem_Check_03;
        private LayoutControlItem layoutControlItem_Check_04;
        private LayoutControlItem layoutControlItem_Check_05;
        private LayoutControlItem layoutControlItem_Check_06;
        private LayoutControlItem layoutControlItem_Check_07;
        private LayoutControlItem layoutControlItem_Check_08;
        private LayoutControlItem layoutControlItem_Check_09;
        private LayoutControlItem layoutControlItem_Check_10;
        private LayoutControlItem layoutControlItem_Check_11;
        private LayoutControlItem layoutControlItem_Check_12;
        private LayoutControlItem layoutControlItem_Check_13;
        private LayoutControlItem layoutControlItem_Check_14;
        private LayoutControlItem layoutControlItem_Check_15;
        private LayoutControlItem layoutControlItem_Check_16;
        private TextEdit textEdit_20;
        private TextEdit textEdit_19;
        private TextEdit textEdit_18;
        private TextEdit textEdit_17;
        private LayoutControlItem layoutControlItem_Texto_17;
        private LayoutControlItem layoutControlItem_Texto_18;
        private LayoutControlItem layoutControlItem_Texto_19;
        private LayoutControlItem layoutControlItem_Texto_20;
        private CALTARIXTextEditNumero caltarixTextEditNumero_20;
        private CALTARIXTextEditNumero caltarixTextEditNumero_19;
        private CALTARIXTextEditNumero caltarixTextEditNumero_18;
        private CALTARIXTextEditNumero caltarixTextEditNumero_17;
        private LayoutControlItem layoutControlItem_Numero_17;
        private LayoutControlItem layoutControlItem_Numero_18;
        private LayoutControlItem layoutControlItem_Numero_19;
        private LayoutControlItem layoutControlItem_Numero_20;
        private DateEdit dateEdit_20;
        private DateEdit dateEdit_19;
        private DateEdit dateEdit_18;
        private DateEdit dateEdit_17;
        private LayoutControlItem layoutControlItem_Data_17;
        private LayoutControlItem layoutControlItem_Data_18;
        private LayoutControlItem layoutControlItem_Data_19;
        private LayoutControlItem layoutControlItem_Data_20;
        private CheckEdit checkEdit_20;
        private CheckEdit checkEdit_19;
        private CheckEdit checkEdit_18;
        private CheckEdit checkEdit_17;
        private LayoutControlItem layoutControlItem_Check_17;
        private LayoutControlItem layoutControlItem_Check_18;
        private LayoutControlItem layoutControlItem_Check_19;
        private LayoutControlItem layoutControlItem_Check_20;
        private LabelControl labelControl2;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Number of dictionary rows that matched an editor in the latest initialization.
        /// Inicializar_Campos sets it back to zero, and each matched row adds one, so two rows
        /// naming the same slot count twice.
        /// </summary>
        public int CALTARIX_Count { get; private set; } = 0;

        private IContainer components = null;

        /// <summary>
        /// The field dictionary is not read here. The "#" placeholders and the hiding of unused
        /// slots come only from a later call to one of the CALTARIX_Inicializar_Extensao methods.
        /// </summary>
        public uscExtensao_Generico()
        {
            InitializeComponent();
            Inicializar_Componentes();

            accordionControlElement_Todos.Click += (s, e) =>
            {
            };
        }

        private void Inicializar_Componentes()
        {

        }

        /// <summary>
        /// Resets all eighty field labels, twenty per editor type, to the "#" marker and sets the
        /// counter back to zero, so a second initialization starts from the same labels as the
        /// first. The marker is what Esconder_Campos_Nao_Utilizados looks for to decide which slots
        /// went unused.
        /// </summary>
        private void Inicializar_Campos()
        {
            CALTARIX_Count = 0;
            // BeginUpdate and the EndUpdate at the end bracket the eighty label changes, so the
            // layout recalculates once instead of after every change.
            this.layoutControl_Principal.BeginUpdate();

            layoutControlItem_Texto_01.Text = "#";
            layoutControlItem_Texto_02.Text = "#";
            layoutControlItem_Texto_03.Text = "#";
            layoutControlItem_Texto_04.Text = "#";
            layoutControlItem_Texto_05.Text = "#";
            layoutControlItem_Texto_06.Text = "#";
            layoutControlItem_Texto_07.Text = "#";
            layoutControlItem_Texto_08.Text = "#";
            layoutControlItem_Texto_09.Text = "#";
            layoutControlItem_Texto_10.Text = "#";
            layoutControlItem_Texto_11.Text = "#";
            layoutControlItem_Texto_12.Text = "#";
            layoutControlItem_Texto_13.Text = "#";
            layoutControlItem_Texto_14.Text = "#";
            layoutControlItem_Texto_15.Text = "#";
            layoutControlItem_Texto_16.Text = "#";
            layoutControlItem_Texto_17.Text = "#";
            layoutControlItem_Texto_18.Text = "#";
            layoutControlItem_Texto_19.Text = "#";
            layoutControlItem_Texto_20.Text = "#";

            layoutControlItem_Numero_01.Text = "#";
            layoutControlItem_Numero_02.Text = "#";
            layoutControlItem_Numero_03.Text = "#";
            layoutControlItem_Numero_04.Text = "#";
            layoutControlItem_Numero_05.Text = "#";
            layoutControlItem_Numero_06.Text = "#";
            layoutControlItem_Numero_07.Text = "#";
            layoutControlItem_Numero_08.Text = "#";
            layoutControlItem_Numero_09.Text = "#";
            layoutControlItem_Numero_10.Text = "#";
            layoutControlItem_Numero_11.Text = "#";
            layoutControlItem_Numero_12.Text = "#";
            layoutControlItem_Numero_13.Text = "#";
            layoutControlItem_Numero_14.Text = "#";
            layoutControlItem_Numero_15.Text = "#";
            layoutControlItem_Numero_16.Text = "#";
            layoutControlItem_Numero_17.Text = "#";
            layoutControlItem_Numero_18.Text = "#";
            layoutControlItem_Numero_19.Text = "#";
            layoutControlItem_Numero_20.Text = "#";

            layoutControlItem_Data_01.Text = "#";
            layoutControlItem_Data_02.Text = "#";
            layoutControlItem_Data_03.Text = "#";
            layoutControlItem_Data_04.Text = "#";
            layoutControlItem_Data_05.Text = "#";
            layoutControlItem_Data_06.Text = "#";
            layoutControlItem_Data_07.Text = "#";
            layoutControlItem_Data_08.Text = "#";
            layoutControlItem_Data_09.Text = "#";
            layoutControlItem_Data_10.Text = "#";
            layoutControlItem_Data_11.Text = "#";
            layoutControlItem_Data_12.Text = "#";
            layoutControlItem_Data_13.Text = "#";
            layoutControlItem_Data_14.Text = "#";
            layoutControlItem_Data_15.Text = "#";
            layoutControlItem_Data_16.Text = "#";
            layoutControlItem_Data_17.Text = "#";
            layoutControlItem_Data_18.Text = "#";
            layoutControlItem_Data_19.Text = "#";
            layoutControlItem_Data_20.Text = "#";

            layoutControlItem_Check_01.Text = "#";
            layoutControlItem_Check_02.Text = "#";
            layoutControlItem_Check_03.Text = "#";
            layoutControlItem_Check_04.Text = "#";
            layoutControlItem_Check_05.Text = "#";
            layoutControlItem_Check_06.Text = "#";
            layoutControlItem_Check_07.Text = "#";
            layoutControlItem_Check_08.Text = "#";
            layoutControlItem_Check_09.Text = "#";
            layoutControlItem_Check_10.Text = "#";
            layoutControlItem_Check_11.Text = "#";
            layoutControlItem_Check_12.Text = "#";
            layoutControlItem_Check_13.Text = "#";
            layoutControlItem_Check_14.Text = "#";
            layoutControlItem_Check_15.Text = "#";
            layoutControlItem_Check_16.Text = "#";
            layoutControlItem_Check_17.Text = "#";
            layoutControlItem_Check_18.Text = "#";
            layoutControlItem_Check_19.Text = "#";
            layoutControlItem_Check_20.Text = "#";

            this.layoutControl_Principal.EndUpdate();
        }

        /// <summary>
        /// Each public initializer only names a dictionary table and that table's column prefix.
        /// The shared routine reads the columns prefix_campo and prefix_campo_nome, so this one
        /// reads prexd_campo and prexd_campo_nome.
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Produto(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Product_Extensao_Dicionario", "prexd");

        public void CALTARIX_Inicializar_Extensao_Fornecedor(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Distributor_Extensao_Dicionario", "dsexd");

        public void CALTARIX_Inicializar_Extensao_Cliente(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Customer_Extensao_Dicionario", "cusxd");

        public void CALTARIX_Inicializar_Extensao_Ferramenta(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Ferramentas_Extensao_Dicionario", "fexdc");

        public void CALTARIX_Inicializar_Extensao_Filial(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Site_Extensao_Dicionario", "siexd");

        public void CALTARIX_Inicializar_Extensao_Ordem_Servico(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "OS_Extensao_Dicionario", "osexd");

        public void CALTARIX_Inicializar_Extensao_Lista_Preco(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Produto_Lista_Preco_Extensao_Dicionario", "lpexd");

        public void CALTARIX_Inicializar_Extensao_Evento_FollowUp(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "CRM_Follow_Up_Extensao_Dicionario", "crmxd");

        public void CALTARIX_Inicializar_Extensao_Funcionario(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Employee_Extensao_Dicionario", "empxd");

        public void CALTARIX_Inicializar_Extensao_Projeto(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Projetos_Extensao_Dicionario", "prjxd");

        public void CALTARIX_Inicializar_Extensao_Pre_Despesa(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Pre_Account_ToPay_Extensao_Dicionario", "patxd");

        public void CALTARIX_Inicializar_Extensao_Condicao_Pagamento(ConexaoSqlClient objConexao) =>
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Installmenting_Extensao_Dicionario", "talxd");

        /// <summary>
        /// Loads one entity's field dictionary into the editors. Calling it again on the same
        /// control first resets the labels and the counter, then relabels and shows the slots that
        /// the new dictionary names.
        /// </summary>
        private void _CALTARIX_Inicializar_Extensao_Generico(ConexaoSqlClient objConexao, string sTabela, string sApelido)
        {
            this.Inicializar_Campos();

            // One flag per editor type. A flag is set whenever a row's name carries that type
            // marker, even if no editor with the matching number exists, and the flags are used
            // only to decide on the side spacer.
            bool bTexto = false;
            bool bData = false;
            bool bNumero = false;
            bool bBoolean = false;

            // Both the table and the prefix come from the fixed strings in the public
            // initializers. Ordering by field name sets the processing order, which matters only
            // when two rows resolve to the same slot: the later row's label and Tag overwrite the
            // earlier row's.
            string sSqlQry = "SELECT * FROM " + sTabela + " ORDER BY " + sApelido + "_campo";
            // Only the first table of the result is read. An empty dictionary leaves every label
            // at "#", so the scan at the end hides each placeholder item it reaches and
            // CALTARIX_Count stays zero.
            DataSet objDataSet = objConexao.Carregar_DataSet(sSqlQry);

            foreach (DataRow row in objDataSet.Tables[0].Rows)
            {
                // The slot number is the two-character tail of the field name, so a field named
                // like abc_varchar_07 goes to slot 07. The tail must be zero-padded to match the
                // editor names; a tail that names no editor leaves the row to be skipped by the
                // null check below.
                string sControlCount = row[sApelido + "_campo"].ToString().CALTARIX_Pegar_Direita(2);

                Control objControlAtual = null;
                // The type marker in the name picks the editor family. Markers are tested in the
                // order varchar, numeric, datetime, bit, so the first one present wins. A name
                // with none of them matches no editor and sets no flag.
                if (row[sApelido + "_campo"].ToString().IndexOf("_varchar_") >= 0)
                {
                    objControlAtual = this.layoutControl_Principal.GetControlByName("textEdit_" + sControlCount);
                    bTexto = true;
                }
                else if (row[sApelido + "_campo"].ToString().IndexOf("_numeric_") >= 0)
                {
                    objControlAtual = this.layoutControl_Principal.GetControlByName("caltarixTextEditNumero_" + sControlCount);
                    bNumero = true;
                }
                else if (row[sApelido + "_campo"].ToString().IndexOf("_datetime_") >= 0)
                {
                    objControlAtual = this.layoutControl_Principal.GetControlByName("dateEdit_" + sControlCount);
                    bData = true;
                }
                else if (row[sApelido + "_campo"].ToString().IndexOf("_bit_") >= 0)
                {
                    // Check boxes also get the display name as their own caption, in addition to
                    // the layout item label set below.
                    objControlAtual = this.layoutControl_Principal.GetControlByName("checkEdit_" + sControlCount);
                    if (objControlAtual != null)
                        objControlAtual.Text = row[sApelido + "_campo_nome"].ToString();

                    bBoolean = true;
                }

                // Rows whose slot has no editor are skipped here without error and are not
                // counted.
                if (objControlAtual != null)
                {
                    // Making the item always visible, and replacing its "#" label with the display
                    // name, is what keeps Esconder_Campos_Nao_Utilizados from hiding it.
                    LayoutControlItem objLayout = this.layoutControl_Principal.GetItemByControl(objControlAtual);
                    objLayout.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    objLayout.Text = row[sApelido + "_campo_nome"].ToString();
                    // The dictionary field name is stored on the editor, so each shown editor
                    // carries the name of the field it was built for.
                    objControlAtual.Tag = row[sApelido + "_campo"].ToString();
                    this.CALTARIX_Count++;
                }
            }

            // The side spacer is hidden when the dictionary has only bit fields. For example, rows
            // ending in _bit_01 and _bit_02 set only bBoolean, so the spacer is hidden; one added
            // _varchar_ row keeps it shown.
            if (bBoolean && !bTexto && !bData && !bNumero)
            {
                emptySpaceItem_Lateral.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // Runs after every row has been processed, so only the slots still carrying the "#"
            // marker are hidden.
            this.Esconder_Campos_Nao_Utilizados();
        }

        /// <summary>
        /// Hides the layout items still labeled "#"; after an initialization these are the slots
        /// that no dictionary row claimed.
        /// </summary>
        private void Esconder_Campos_Nao_Utilizados()
        {
            // Matching items are gathered first and hidden in a second pass, so hiding does not
            // change Root.Items while the index loop is walking it.
            List<LayoutControlItem> lstLayout = new List<LayoutControlItem>();

            // Only the direct items of Root are examined, and items nested in a group under Root
            // are not reached. The as cast drops anything that is not a LayoutControlItem, such as
            // groups.
            for (int i = 0; i < this.layoutControl_Principal.Root.Items.Count; i++)
            {
                LayoutControlItem layoutControlItemAuxiliar = this.layoutControl_Principal.Root.Items[i] as LayoutControlItem;
                if (layoutControlItemAuxiliar != null)
                {
                    // The comparison is exact, so a field whose display name in the dictionary is
                    // "#" is hidden as well.
                    if (layoutControlItemAuxiliar.Text == "#")
                    {
                        lstLayout.Add(layoutControlItemAuxiliar);
                    }
                }
            }

            this.layoutControl_Principal.BeginUpdate();

            foreach (LayoutControlItem var in lstLayout)
            {
                // HideToCustomization takes the item out of the visible layout. Turning off
                // ShowInCustomizationForm then keeps it off the customization form's list, so a
                // user cannot drag it back.
                var.HideToCustomization();
                var.ShowInCustomizationForm = false;
            }

            this.layoutControl_Principal.EndUpdate();
        }

        /// <summary>
        /// Clears the values of all twenty slots of each type, shown or hidden. It works by slot
        /// number rather than by Tag, so it does not depend on which dictionary was loaded.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Date editors are looked up by their padded name in a recursive search of child
            // controls, and the first match is taken; for i = 3 the name is dateEdit_03. Each of
            // dateEdit_01 to dateEdit_20 must therefore exist, or indexing the empty result
            // throws. Setting EditValue to null leaves the date empty.
            for (int i = 1; i <= iMaxControls; i++)
            {
                // Text and number slots are reset through the per-slot setters, with an empty
                // string and zero.
                CALTARIX_Setar_Valor_Texto(i, string.Empty);
                CALTARIX_Setar_Valor_Numero(i, 0);
                // Check boxes are reset to unchecked here. CALTARIX_Setar_CheckEdit_Indeterminado
                // is the one that sets them to undecided.
                CALTARIX_Setar_Valor_Booleano(i, false);
                (this.Controls.Find($@"dateEdit_{i.ToString().CALTARIX_Preencher_Zeros(2)}", true)[0] as DateEdit).EditValue = null;
            }
        }

        /// <summary>
        /// Sets all twenty check boxes to the third, undecided state, as opposed to the unchecked
        /// state that CALTARIX_Limpar uses.
        /// </summary>
        public void CALTARIX_Setar_CheckEdit_Indeterminado()
        {
            // Covers the same 1 to iMaxControls range as CALTARIX_Limpar, including hidden slots.
            for (int i = 1; i <= iMaxControls; i++)
            {
                // Passes a CheckState rather than a bool, unlike the call in CALTARIX_Limpar.
                CALTARIX_Setar_Valor_Booleano(i, CheckState.Indeterminate);
            }
        }
    }
}
