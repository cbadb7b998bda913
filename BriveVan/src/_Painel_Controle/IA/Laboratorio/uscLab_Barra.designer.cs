using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    partial class uscLab_Barra
    {
        #region Vars. públicas
        public event EventHandler Ocupado_Mudou;

        public bool Ocupado
        {
            get { return myOcupado; }
        }
        #endregion

        #region Vars. privadas
        private bool myOcupado = false;

        private int myChamadas = 0;

        private long myTokens_Entrada = 0;

        private long myTokens_Saida = 0;

        private decimal myCusto = 0;

        private int myChamadas_Sem_Preco = 0;

        private Dictionary<string, decimal[]> myPrecos = new Dictionary<string, decimal[]>(StringComparer.OrdinalIgnoreCase);

        private string myModelo_Precos = string.Empty;

        private string myUltima = string.Empty;
        #endregion

        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer
        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Campos = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Credencial = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit_Credencial = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl_Modelo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Modelos = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Max_Tokens = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Max_Tokens = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Preco_Entrada = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Preco_Entrada = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Preco_Saida = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Preco_Saida = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_Zerar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Esforco = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Esforco = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Medicao = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Campos)).BeginInit();
            this.panelControl_Campos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Credencial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Max_Tokens.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Preco_Entrada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Preco_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Esforco.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Campos
            // 
            this.panelControl_Campos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Campos.Controls.Add(this.labelControl_Credencial);
            this.panelControl_Campos.Controls.Add(this.lookUpEdit_Credencial);
            this.panelControl_Campos.Controls.Add(this.labelControl_Modelo);
            this.panelControl_Campos.Controls.Add(this.comboBoxEdit_Modelo);
            this.panelControl_Campos.Controls.Add(this.simpleButton_Modelos);
            this.panelControl_Campos.Controls.Add(this.labelControl_Max_Tokens);
            this.panelControl_Campos.Controls.Add(this.spinEdit_Max_Tokens);
            this.panelControl_Campos.Controls.Add(this.labelControl_Preco_Entrada);
            this.panelControl_Campos.Controls.Add(this.spinEdit_Preco_Entrada);
            this.panelControl_Campos.Controls.Add(this.labelControl_Preco_Saida);
            this.panelControl_Campos.Controls.Add(this.spinEdit_Preco_Saida);
            this.panelControl_Campos.Controls.Add(this.simpleButton_Zerar);
            this.panelControl_Campos.Controls.Add(this.labelControl_Esforco);
            this.panelControl_Campos.Controls.Add(this.comboBoxEdit_Esforco);
            this.panelControl_Campos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Campos.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Campos.Name = "panelControl_Campos";
            this.panelControl_Campos.Size = new System.Drawing.Size(980, 64);
            this.panelControl_Campos.TabIndex = 0;
            // 
            // labelControl_Credencial
            // 
            this.labelControl_Credencial.Location = new System.Drawing.Point(8, 11);
            this.labelControl_Credencial.Name = "labelControl_Credencial";
            this.labelControl_Credencial.Size = new System.Drawing.Size(51, 13);
            this.labelControl_Credencial.TabIndex = 0;
            this.labelControl_Credencial.Text = "Credencial";
            // 
            // lookUpEdit_Credencial
            // 
            this.lookUpEdit_Credencial.Location = new System.Drawing.Point(72, 8);
            this.lookUpEdit_Credencial.Name = "lookUpEdit_Credencial";
            this.lookUpEdit_Credencial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Credencial.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("iacrd_nome", "Credencial"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("iacrd_modelo", "Modelo padrão")});
            this.lookUpEdit_Credencial.Properties.DisplayMember = "iacrd_nome";
            this.lookUpEdit_Credencial.Properties.NullText = "";
            this.lookUpEdit_Credencial.Properties.ValueMember = "iacrd_id";
            this.lookUpEdit_Credencial.Size = new System.Drawing.Size(220, 20);
            this.lookUpEdit_Credencial.TabIndex = 1;
            // 
            // labelControl_Modelo
            // 
            this.labelControl_Modelo.Location = new System.Drawing.Point(306, 11);
            this.labelControl_Modelo.Name = "labelControl_Modelo";
            this.labelControl_Modelo.Size = new System.Drawing.Size(34, 13);
            this.labelControl_Modelo.TabIndex = 2;
            this.labelControl_Modelo.Text = "Modelo";
            // 
            // comboBoxEdit_Modelo
            // 
            this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(350, 8);
            this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
            this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(240, 20);
            this.comboBoxEdit_Modelo.TabIndex = 3;
            // 
            // simpleButton_Modelos
            // 
            this.simpleButton_Modelos.Location = new System.Drawing.Point(596, 7);
            this.simpleButton_Modelos.Name = "simpleButton_Modelos";
            this.simpleButton_Modelos.Size = new System.Drawing.Size(110, 22);
            this.simpleButton_Modelos.TabIndex = 4;
            this.simpleButton_Modelos.Text = "Listar modelos";
            // 
            // labelControl_Max_Tokens
            // 
            this.labelControl_Max_Tokens.Location = new System.Drawing.Point(722, 11);
            this.labelControl_Max_Tokens.Name = "labelControl_Max_Tokens";
            this.labelControl_Max_Tokens.Size = new System.Drawing.Size(126, 13);
            this.labelControl_Max_Tokens.TabIndex = 5;
            this.labelControl_Max_Tokens.Text = "Máximo de tokens na resposta";
            // 
            // spinEdit_Max_Tokens
            // 
            this.spinEdit_Max_Tokens.EditValue = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.spinEdit_Max_Tokens.Location = new System.Drawing.Point(870, 8);
            this.spinEdit_Max_Tokens.Name = "spinEdit_Max_Tokens";
            this.spinEdit_Max_Tokens.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Max_Tokens.Properties.Increment = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.spinEdit_Max_Tokens.Properties.IsFloatValue = false;
            this.spinEdit_Max_Tokens.Properties.MaxValue = new decimal(new int[] {
            64000,
            0,
            0,
            0});
            this.spinEdit_Max_Tokens.Properties.MinValue = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.spinEdit_Max_Tokens.Size = new System.Drawing.Size(100, 20);
            this.spinEdit_Max_Tokens.TabIndex = 6;
            // 
            // labelControl_Preco_Entrada
            // 
            this.labelControl_Preco_Entrada.Location = new System.Drawing.Point(8, 39);
            this.labelControl_Preco_Entrada.Name = "labelControl_Preco_Entrada";
            this.labelControl_Preco_Entrada.Size = new System.Drawing.Size(212, 13);
            this.labelControl_Preco_Entrada.TabIndex = 7;
            this.labelControl_Preco_Entrada.Text = "Preço em US$ por milhão de tokens: entrada";
            // 
            // spinEdit_Preco_Entrada
            // 
            this.spinEdit_Preco_Entrada.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Preco_Entrada.Location = new System.Drawing.Point(232, 36);
            this.spinEdit_Preco_Entrada.Name = "spinEdit_Preco_Entrada";
            this.spinEdit_Preco_Entrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Preco_Entrada.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_Preco_Entrada.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEdit_Preco_Entrada.Size = new System.Drawing.Size(80, 20);
            this.spinEdit_Preco_Entrada.TabIndex = 8;
            // 
            // labelControl_Preco_Saida
            // 
            this.labelControl_Preco_Saida.Location = new System.Drawing.Point(322, 39);
            this.labelControl_Preco_Saida.Name = "labelControl_Preco_Saida";
            this.labelControl_Preco_Saida.Size = new System.Drawing.Size(24, 13);
            this.labelControl_Preco_Saida.TabIndex = 9;
            this.labelControl_Preco_Saida.Text = "saída";
            // 
            // spinEdit_Preco_Saida
            // 
            this.spinEdit_Preco_Saida.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Preco_Saida.Location = new System.Drawing.Point(352, 36);
            this.spinEdit_Preco_Saida.Name = "spinEdit_Preco_Saida";
            this.spinEdit_Preco_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Preco_Saida.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_Preco_Saida.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEdit_Preco_Saida.Size = new System.Drawing.Size(80, 20);
            this.spinEdit_Preco_Saida.TabIndex = 10;
            // 
            // simpleButton_Zerar
            // 
            this.simpleButton_Zerar.Location = new System.Drawing.Point(596, 35);
            this.simpleButton_Zerar.Name = "simpleButton_Zerar";
            this.simpleButton_Zerar.Size = new System.Drawing.Size(110, 22);
            this.simpleButton_Zerar.TabIndex = 11;
            this.simpleButton_Zerar.Text = "Zerar sessão";
            // 
            // labelControl_Esforco
            // 
            this.labelControl_Esforco.Location = new System.Drawing.Point(722, 39);
            this.labelControl_Esforco.Name = "labelControl_Esforco";
            this.labelControl_Esforco.Size = new System.Drawing.Size(37, 13);
            this.labelControl_Esforco.TabIndex = 12;
            this.labelControl_Esforco.Text = "Esforço";
            // 
            // comboBoxEdit_Esforco
            // 
            this.comboBoxEdit_Esforco.Location = new System.Drawing.Point(870, 36);
            this.comboBoxEdit_Esforco.Name = "comboBoxEdit_Esforco";
            this.comboBoxEdit_Esforco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Esforco.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Esforco.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Esforco.TabIndex = 13;
            // 
            // labelControl_Medicao
            // 
            this.labelControl_Medicao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Medicao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Medicao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Medicao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Medicao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Medicao.Location = new System.Drawing.Point(0, 64);
            this.labelControl_Medicao.Name = "labelControl_Medicao";
            this.labelControl_Medicao.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            this.labelControl_Medicao.Size = new System.Drawing.Size(980, 36);
            this.labelControl_Medicao.TabIndex = 1;
            // 
            // uscLab_Barra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl_Medicao);
            this.Controls.Add(this.panelControl_Campos);
            this.Name = "uscLab_Barra";
            this.Size = new System.Drawing.Size(980, 100);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Campos)).EndInit();
            this.panelControl_Campos.ResumeLayout(false);
            this.panelControl_Campos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Credencial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Max_Tokens.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Preco_Entrada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Preco_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Esforco.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //campos
        private PanelControl panelControl_Campos;
        private DevExpress.XtraEditors.LabelControl labelControl_Credencial;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Credencial;
        private DevExpress.XtraEditors.LabelControl labelControl_Modelo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Modelos;
        private DevExpress.XtraEditors.LabelControl labelControl_Max_Tokens;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Max_Tokens;
        private DevExpress.XtraEditors.LabelControl labelControl_Preco_Entrada;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Preco_Entrada;
        private DevExpress.XtraEditors.LabelControl labelControl_Preco_Saida;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Preco_Saida;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Zerar;
        private DevExpress.XtraEditors.LabelControl labelControl_Esforco;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Esforco;
        private DevExpress.XtraEditors.LabelControl labelControl_Medicao;
    }
}
