/*
 * A DevExpress user control where the user enters an OP, looks up its pending picking lists and
 * picks one, along with a movement date and time. Configurar must run first: it stores the id and
 * info object that Buscar, Data_Movimento and Conferir pass on to the UtilNota_Fiscal_Propria
 * helpers. Buscar fills the product box and the picking-list combo from the DataSet the helper
 * returns. The host then reads Prom_Pkey, Romaneio_Texto and Data_Movimento, and calls Conferir to
 * get a validation message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Romaneios;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Informação do romaneio do Outros > Romaneio de Saída.
    /// A busca da OP lista os romaneios pendentes de baixa.
    /// </summary>
    public class uscNota_Fiscal_Propria_Outros_Romaneio_Saida : XtraUserControl
    {
        /// <summary>
        /// Null until Configurar runs. Data_Movimento and Conferir pass it on unchanged, so
        /// Configurar must come first.
        /// </summary>
        private Vinculo_Info myInfo;
        /// <summary>
        /// Stays int.MinValue until Configurar sets it, and Buscar passes it on as is.
        /// </summary>
        private int myFiou_ID = int.MinValue;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_OP;
        private SimpleButton simpleButton_Buscar;
        private TextEdit textEdit_Produto;
        private ComboBoxEdit comboBoxEdit_Romaneio;
        private DateEdit dateEdit_Data;
        private TimeEdit timeEdit_Hora;
        private MemoEdit memoEdit_Aviso;
        private LayoutControlItem layoutControlItem_OP;
        private LayoutControlItem layoutControlItem_Buscar;
        private LayoutControlItem layoutControlItem_Produto;
        private LayoutControlItem layoutControlItem_Romaneio;
        private LayoutControlItem layoutControlItem_Data;
        private LayoutControlItem layoutControlItem_Hora;
        private LayoutControlItem layoutControlItem_Aviso;

        /// <summary>
        /// The key stored with the selected combo item, read back by the helper. Conferir treats an
        /// empty key as no picking list chosen.
        /// </summary>
        public string Prom_Pkey
        {
            get { return UtilNota_Fiscal_Propria.Chave_Lista(comboBoxEdit_Romaneio); }
        }

        /// <summary>
        /// The shown text of the selection, for example "3 (12 componente(s))".
        /// </summary>
        public string Romaneio_Texto
        {
            get { return comboBoxEdit_Romaneio.Text; }
        }

        /// <summary>
        /// Combines the separate date and time editors into one value through the helper, which
        /// also receives the info object stored by Configurar.
        /// </summary>
        public DateTime? Data_Movimento
        {
            get { return UtilNota_Fiscal_Propria.Data_Hora_Romaneio(myInfo, dateEdit_Data, timeEdit_Hora); }
        }

        public uscNota_Fiscal_Propria_Outros_Romaneio_Saida()
        {
            InitializeComponent();

            // The button and the Enter key in the OP box both run the same lookup, so any change
            // to Buscar affects both.
            simpleButton_Buscar.Click += (s, e) => { Buscar(); };

            // Pressing Enter in the OP box runs the same lookup as the button.
            textEdit_OP.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    Buscar();
                }
            };
        }

        /// <summary>
        /// Stores the values that later lookups and checks use, and has the helper set up the date,
        /// the time and the fixed note.
        /// </summary>
        public void Configurar(int iFiou_ID, Vinculo_Info objInfo)
        {
            myFiou_ID = iFiou_ID;
            myInfo = objInfo;

            UtilNota_Fiscal_Propria.Configurar_Data_Romaneio(objInfo, dateEdit_Data, timeEdit_Hora, memoEdit_Aviso,
                "Os componentes do romaneio saem do almoxarifado de matéria-prima da OP, pelo tipo de saída dela, ao custo médio na data. A OP fica com o romaneio concluído.");
        }

        private void Buscar()
        {
            // Clear everything first so a failed or empty lookup keeps no picking list or product
            // from the previous OP.
            comboBoxEdit_Romaneio.Properties.Items.Clear();
            comboBoxEdit_Romaneio.EditValue = null;
            textEdit_Produto.Text = string.Empty;

            DataSet objProdutos;

            // The helper gets the stored id and both text boxes. When it returns false, the
            // control stops here with an empty combo and an empty product box. When it returns
            // true, the DataSet must hold at least two tables, because table 1 is read below.
            if (!UtilNota_Fiscal_Propria.Buscar_OP_Romaneio(myFiou_ID, textEdit_OP, textEdit_Produto, out objProdutos))
            {
                return;
            }

            // Table 1 holds the pending picking lists. Each item is keyed by Prom_Pkey and shows,
            // for example, "3 (12 componente(s))" for sequence 3 with 12 components.
            foreach (DataRow objRow in objProdutos.Tables[1].Rows)
            {
                comboBoxEdit_Romaneio.CALTARIX_Adicionar_Item(objRow["Prom_Pkey"].ToString(),
                    string.Format("{0} ({1} componente(s))", objRow["Sequencia"], objRow["Componentes"]));
            }

            // No items means the OP was found but table 1 had no rows. The combo stays without a
            // selection, so Conferir will later return its first message.
            if (comboBoxEdit_Romaneio.Properties.Items.Count == 0)
            {
                Mensagem.Exibir_Aviso("A OP não tem romaneio pendente de baixa.");
                return;
            }

            // Preselect the first pending list, so the user only has to choose when there are
            // several.
            comboBoxEdit_Romaneio.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the message for the first check that fails. When a picking list is chosen, the
        /// result is whatever the date helper returns for the date editor.
        /// </summary>
        public string Conferir()
        {
            // This is checked first, so the date is only checked once a picking list is chosen.
            if (Prom_Pkey == string.Empty)
            {
                return "Busque a OP e escolha o romaneio pendente de baixa.";
            }

            return UtilNota_Fiscal_Propria.Conferir_Data_Romaneio(myInfo, dateEdit_Data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two 26-pixel rows: the OP, button and product in one row, and the picking list,
        /// date and time in the next, with the notice below them. The product and notice boxes are
        /// read-only and skipped by Tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.textEdit_OP = new TextEdit();
            this.simpleButton_Buscar = new SimpleButton();
            this.textEdit_Produto = new TextEdit();
            this.comboBoxEdit_Romaneio = new ComboBoxEdit();
            this.dateEdit_Data = new DateEdit();
            this.timeEdit_Hora = new TimeEdit();
            this.memoEdit_Aviso = new MemoEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_OP = new LayoutControlItem();
            this.layoutControlItem_Buscar = new LayoutControlItem();
            this.layoutControlItem_Produto = new LayoutControlItem();
            this.layoutControlItem_Romaneio = new LayoutControlItem();
            this.layoutControlItem_Data = new LayoutControlItem();
            this.layoutControlItem_Hora = new LayoutControlItem();
            this.layoutControlItem_Aviso = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_OP.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_Produto.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_Romaneio.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((ISupportInitialize)(this.timeEdit_Hora.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEdit_Aviso.Properties)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_OP)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Buscar)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Romaneio)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Hora)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_OP);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl1.Controls.Add(this.textEdit_Produto);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Romaneio);
            this.layoutControl1.Controls.Add(this.dateEdit_Data);
            this.layoutControl1.Controls.Add(this.timeEdit_Hora);
            this.layoutControl1.Controls.Add(this.memoEdit_Aviso);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(620, 124);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_OP
            // 
            this.textEdit_OP.Location = new Point(2, 2);
            this.textEdit_OP.Name = "textEdit_OP";
            this.textEdit_OP.Size = new Size(196, 22);
            this.textEdit_OP.StyleController = this.layoutControl1;
            this.textEdit_OP.TabIndex = 4;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Location = new Point(202, 2);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new Size(106, 22);
            this.simpleButton_Buscar.StyleController = this.layoutControl1;
            this.simpleButton_Buscar.TabIndex = 5;
            this.simpleButton_Buscar.Text = "Buscar OP";
            // 
            // textEdit_Produto
            // 
            this.textEdit_Produto.Location = new Point(312, 2);
            this.textEdit_Produto.Name = "textEdit_Produto";
            this.textEdit_Produto.Properties.ReadOnly = true;
            this.textEdit_Produto.Size = new Size(306, 22);
            this.textEdit_Produto.StyleController = this.layoutControl1;
            this.textEdit_Produto.TabIndex = 6;
            this.textEdit_Produto.TabStop = false;
            // 
            // comboBoxEdit_Romaneio
            // 
            this.comboBoxEdit_Romaneio.Location = new Point(2, 28);
            this.comboBoxEdit_Romaneio.Name = "comboBoxEdit_Romaneio";
            this.comboBoxEdit_Romaneio.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Romaneio.Size = new Size(296, 22);
            this.comboBoxEdit_Romaneio.StyleController = this.layoutControl1;
            this.comboBoxEdit_Romaneio.TabIndex = 7;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new Point(302, 28);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new Size(166, 22);
            this.dateEdit_Data.StyleController = this.layoutControl1;
            this.dateEdit_Data.TabIndex = 8;
            // 
            // timeEdit_Hora
            // 
            this.timeEdit_Hora.EditValue = null;
            this.timeEdit_Hora.Location = new Point(472, 28);
            this.timeEdit_Hora.Name = "timeEdit_Hora";
            this.timeEdit_Hora.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.timeEdit_Hora.Size = new Size(146, 22);
            this.timeEdit_Hora.StyleController = this.layoutControl1;
            this.timeEdit_Hora.TabIndex = 9;
            // 
            // memoEdit_Aviso
            // 
            this.memoEdit_Aviso.Location = new Point(2, 54);
            this.memoEdit_Aviso.Name = "memoEdit_Aviso";
            this.memoEdit_Aviso.Properties.ReadOnly = true;
            this.memoEdit_Aviso.Size = new Size(616, 68);
            this.memoEdit_Aviso.StyleController = this.layoutControl1;
            this.memoEdit_Aviso.TabIndex = 10;
            this.memoEdit_Aviso.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem_OP,
                this.layoutControlItem_Buscar,
                this.layoutControlItem_Produto,
                this.layoutControlItem_Romaneio,
                this.layoutControlItem_Data,
                this.layoutControlItem_Hora,
                this.layoutControlItem_Aviso});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(620, 124);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_OP
            // 
            this.layoutControlItem_OP.Control = this.textEdit_OP;
            this.layoutControlItem_OP.Location = new Point(0, 0);
            this.layoutControlItem_OP.Name = "layoutControlItem_OP";
            this.layoutControlItem_OP.Size = new Size(200, 26);
            this.layoutControlItem_OP.Text = "OP:";
            this.layoutControlItem_OP.TextAlignMode = TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Buscar
            // 
            this.layoutControlItem_Buscar.Control = this.simpleButton_Buscar;
            this.layoutControlItem_Buscar.Location = new Point(200, 0);
            this.layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
            this.layoutControlItem_Buscar.Size = new Size(110, 26);
            this.layoutControlItem_Buscar.TextSize = new Size(0, 0);
            this.layoutControlItem_Buscar.TextVisible = false;
            // 
            // layoutControlItem_Produto
            // 
            this.layoutControlItem_Produto.Control = this.textEdit_Produto;
            this.layoutControlItem_Produto.Location = new Point(310, 0);
            this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
            this.layoutControlItem_Produto.Size = new Size(310, 26);
            this.layoutControlItem_Produto.Text = "Produto:";
            this.layoutControlItem_Produto.TextAlignMode = TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Romaneio
            // 
            this.layoutControlItem_Romaneio.Control = this.comboBoxEdit_Romaneio;
            this.layoutControlItem_Romaneio.Location = new Point(0, 26);
            this.layoutControlItem_Romaneio.Name = "layoutControlItem_Romaneio";
            this.layoutControlItem_Romaneio.Size = new Size(300, 26);
            this.layoutControlItem_Romaneio.Text = "Romaneio:";
            this.layoutControlItem_Romaneio.TextAlignMode = TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new Point(300, 26);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new Size(170, 26);
            this.layoutControlItem_Data.Text = "Data:";
            this.layoutControlItem_Data.TextAlignMode = TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Hora
            // 
            this.layoutControlItem_Hora.Control = this.timeEdit_Hora;
            this.layoutControlItem_Hora.Location = new Point(470, 26);
            this.layoutControlItem_Hora.Name = "layoutControlItem_Hora";
            this.layoutControlItem_Hora.Size = new Size(150, 26);
            this.layoutControlItem_Hora.Text = "Hora:";
            this.layoutControlItem_Hora.TextAlignMode = TextAlignModeItem.AutoSize;
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.memoEdit_Aviso;
            this.layoutControlItem_Aviso.Location = new Point(0, 52);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new Size(620, 72);
            this.layoutControlItem_Aviso.TextSize = new Size(0, 0);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Outros_Romaneio_Saida
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Outros_Romaneio_Saida";
            this.Size = new Size(620, 124);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit_OP.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_Produto.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_Romaneio.Properties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((ISupportInitialize)(this.timeEdit_Hora.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEdit_Aviso.Properties)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_OP)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Buscar)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Romaneio)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Hora)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
