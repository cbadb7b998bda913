namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Transporte_Volumes
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_RNTC = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Placa = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Placa_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Buscar_Veiculo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Calcular_Pesos = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Marca = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Marca_Ja_Usados = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Peso_Bruto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Peso_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Especie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Especie_Ja_Usados = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Numeros = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_RNTC = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_RNTC = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Placa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Placa_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar_Veiculo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Placa = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Calcular_Pesos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Marca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Marca_Ja_Usados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Peso_Bruto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Peso_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Especie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Especie_Ja_Usados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numeros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RNTC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Placa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Placa_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Marca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Bruto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Especie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numeros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_RNTC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_RNTC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Veiculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Placa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Calcular_Pesos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Marca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Marca_Ja_Usados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Peso_Bruto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Peso_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especie_Ja_Usados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_RNTC);
            this.layoutControl1.Controls.Add(this.textEdit_Placa);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Placa_UF);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar_Veiculo);
            this.layoutControl1.Controls.Add(this.simpleButton_Calcular_Pesos);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Marca);
            this.layoutControl1.Controls.Add(this.simpleButton_Marca_Ja_Usados);
            this.layoutControl1.Controls.Add(this.textEdit_Peso_Bruto);
            this.layoutControl1.Controls.Add(this.textEdit_Peso_Liquido);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Especie);
            this.layoutControl1.Controls.Add(this.simpleButton_Especie_Ja_Usados);
            this.layoutControl1.Controls.Add(this.textEdit_Numeros);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(980, 102);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_RNTC
            // 
            this.textEdit_RNTC.Location = new System.Drawing.Point(2, 2);
            this.textEdit_RNTC.Name = "textEdit_RNTC";
            this.textEdit_RNTC.Properties.ReadOnly = true;
            this.textEdit_RNTC.Size = new System.Drawing.Size(326, 20);
            this.textEdit_RNTC.StyleController = this.layoutControl1;
            this.textEdit_RNTC.TabIndex = 4;
            this.textEdit_RNTC.TabStop = false;
            // 
            // textEdit_Placa
            // 
            this.textEdit_Placa.Location = new System.Drawing.Point(2, 26);
            this.textEdit_Placa.Name = "textEdit_Placa";
            this.textEdit_Placa.Properties.ReadOnly = true;
            this.textEdit_Placa.Size = new System.Drawing.Size(226, 22);
            this.textEdit_Placa.StyleController = this.layoutControl1;
            this.textEdit_Placa.TabIndex = 5;
            this.textEdit_Placa.TabStop = false;
            // 
            // comboBoxEdit_Placa_UF
            // 
            this.comboBoxEdit_Placa_UF.Location = new System.Drawing.Point(232, 26);
            this.comboBoxEdit_Placa_UF.Name = "comboBoxEdit_Placa_UF";
            this.comboBoxEdit_Placa_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Placa_UF.Properties.ReadOnly = true;
            this.comboBoxEdit_Placa_UF.Size = new System.Drawing.Size(126, 22);
            this.comboBoxEdit_Placa_UF.StyleController = this.layoutControl1;
            this.comboBoxEdit_Placa_UF.TabIndex = 6;
            this.comboBoxEdit_Placa_UF.TabStop = false;
            // 
            // simpleButton_Buscar_Veiculo
            // 
            this.simpleButton_Buscar_Veiculo.Enabled = false;
            this.simpleButton_Buscar_Veiculo.Location = new System.Drawing.Point(362, 26);
            this.simpleButton_Buscar_Veiculo.Name = "simpleButton_Buscar_Veiculo";
            this.simpleButton_Buscar_Veiculo.Size = new System.Drawing.Size(126, 22);
            this.simpleButton_Buscar_Veiculo.StyleController = this.layoutControl1;
            this.simpleButton_Buscar_Veiculo.TabIndex = 7;
            this.simpleButton_Buscar_Veiculo.Text = "Buscar Veículo";
            // 
            // simpleButton_Calcular_Pesos
            // 
            this.simpleButton_Calcular_Pesos.Enabled = false;
            this.simpleButton_Calcular_Pesos.Location = new System.Drawing.Point(682, 26);
            this.simpleButton_Calcular_Pesos.Name = "simpleButton_Calcular_Pesos";
            this.simpleButton_Calcular_Pesos.Size = new System.Drawing.Size(296, 22);
            this.simpleButton_Calcular_Pesos.StyleController = this.layoutControl1;
            this.simpleButton_Calcular_Pesos.TabIndex = 8;
            this.simpleButton_Calcular_Pesos.Text = "Calcular Pesos pelo Cadastro dos Produtos";
            // 
            // comboBoxEdit_Marca
            // 
            this.comboBoxEdit_Marca.Location = new System.Drawing.Point(2, 52);
            this.comboBoxEdit_Marca.Name = "comboBoxEdit_Marca";
            this.comboBoxEdit_Marca.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Marca.Properties.ReadOnly = true;
            this.comboBoxEdit_Marca.Size = new System.Drawing.Size(356, 22);
            this.comboBoxEdit_Marca.StyleController = this.layoutControl1;
            this.comboBoxEdit_Marca.TabIndex = 9;
            this.comboBoxEdit_Marca.TabStop = false;
            // 
            // simpleButton_Marca_Ja_Usados
            // 
            this.simpleButton_Marca_Ja_Usados.Enabled = false;
            this.simpleButton_Marca_Ja_Usados.Location = new System.Drawing.Point(362, 52);
            this.simpleButton_Marca_Ja_Usados.Name = "simpleButton_Marca_Ja_Usados";
            this.simpleButton_Marca_Ja_Usados.Size = new System.Drawing.Size(126, 22);
            this.simpleButton_Marca_Ja_Usados.StyleController = this.layoutControl1;
            this.simpleButton_Marca_Ja_Usados.TabIndex = 10;
            this.simpleButton_Marca_Ja_Usados.Text = "Carregar os Já Usados";
            // 
            // textEdit_Peso_Bruto
            // 
            this.textEdit_Peso_Bruto.Location = new System.Drawing.Point(492, 52);
            this.textEdit_Peso_Bruto.Name = "textEdit_Peso_Bruto";
            this.textEdit_Peso_Bruto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Peso_Bruto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Peso_Bruto.Properties.ReadOnly = true;
            this.textEdit_Peso_Bruto.Size = new System.Drawing.Size(241, 22);
            this.textEdit_Peso_Bruto.StyleController = this.layoutControl1;
            this.textEdit_Peso_Bruto.TabIndex = 11;
            this.textEdit_Peso_Bruto.TabStop = false;
            // 
            // textEdit_Peso_Liquido
            // 
            this.textEdit_Peso_Liquido.Location = new System.Drawing.Point(737, 52);
            this.textEdit_Peso_Liquido.Name = "textEdit_Peso_Liquido";
            this.textEdit_Peso_Liquido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Peso_Liquido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Peso_Liquido.Properties.ReadOnly = true;
            this.textEdit_Peso_Liquido.Size = new System.Drawing.Size(241, 22);
            this.textEdit_Peso_Liquido.StyleController = this.layoutControl1;
            this.textEdit_Peso_Liquido.TabIndex = 12;
            this.textEdit_Peso_Liquido.TabStop = false;
            // 
            // comboBoxEdit_Especie
            // 
            this.comboBoxEdit_Especie.Location = new System.Drawing.Point(2, 78);
            this.comboBoxEdit_Especie.Name = "comboBoxEdit_Especie";
            this.comboBoxEdit_Especie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Especie.Properties.ReadOnly = true;
            this.comboBoxEdit_Especie.Size = new System.Drawing.Size(356, 22);
            this.comboBoxEdit_Especie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Especie.TabIndex = 13;
            this.comboBoxEdit_Especie.TabStop = false;
            // 
            // simpleButton_Especie_Ja_Usados
            // 
            this.simpleButton_Especie_Ja_Usados.Enabled = false;
            this.simpleButton_Especie_Ja_Usados.Location = new System.Drawing.Point(362, 78);
            this.simpleButton_Especie_Ja_Usados.Name = "simpleButton_Especie_Ja_Usados";
            this.simpleButton_Especie_Ja_Usados.Size = new System.Drawing.Size(126, 22);
            this.simpleButton_Especie_Ja_Usados.StyleController = this.layoutControl1;
            this.simpleButton_Especie_Ja_Usados.TabIndex = 14;
            this.simpleButton_Especie_Ja_Usados.Text = "Carregar os Já Usados";
            // 
            // textEdit_Numeros
            // 
            this.textEdit_Numeros.Location = new System.Drawing.Point(492, 78);
            this.textEdit_Numeros.Name = "textEdit_Numeros";
            this.textEdit_Numeros.Properties.ReadOnly = true;
            this.textEdit_Numeros.Size = new System.Drawing.Size(241, 22);
            this.textEdit_Numeros.StyleController = this.layoutControl1;
            this.textEdit_Numeros.TabIndex = 15;
            this.textEdit_Numeros.TabStop = false;
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(737, 78);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade.Properties.ReadOnly = true;
            this.textEdit_Quantidade.Size = new System.Drawing.Size(241, 22);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 16;
            this.textEdit_Quantidade.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_RNTC,
            this.emptySpaceItem_RNTC,
            this.layoutControlItem_Placa,
            this.layoutControlItem_Placa_UF,
            this.layoutControlItem_Buscar_Veiculo,
            this.emptySpaceItem_Placa,
            this.layoutControlItem_Calcular_Pesos,
            this.layoutControlItem_Marca,
            this.layoutControlItem_Marca_Ja_Usados,
            this.layoutControlItem_Peso_Bruto,
            this.layoutControlItem_Peso_Liquido,
            this.layoutControlItem_Especie,
            this.layoutControlItem_Especie_Ja_Usados,
            this.layoutControlItem_Numeros,
            this.layoutControlItem_Quantidade});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(980, 102);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_RNTC
            // 
            this.layoutControlItem_RNTC.Control = this.textEdit_RNTC;
            this.layoutControlItem_RNTC.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_RNTC.Name = "layoutControlItem_RNTC";
            this.layoutControlItem_RNTC.Size = new System.Drawing.Size(330, 24);
            this.layoutControlItem_RNTC.Text = "RNTC:";
            // 
            // emptySpaceItem_RNTC
            // 
            this.emptySpaceItem_RNTC.Location = new System.Drawing.Point(330, 0);
            this.emptySpaceItem_RNTC.Name = "emptySpaceItem_RNTC";
            this.emptySpaceItem_RNTC.Size = new System.Drawing.Size(650, 24);
            // 
            // layoutControlItem_Placa
            // 
            this.layoutControlItem_Placa.Control = this.textEdit_Placa;
            this.layoutControlItem_Placa.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Placa.Name = "layoutControlItem_Placa";
            this.layoutControlItem_Placa.Size = new System.Drawing.Size(230, 26);
            this.layoutControlItem_Placa.Text = "Placa do Veículo:";
            // 
            // layoutControlItem_Placa_UF
            // 
            this.layoutControlItem_Placa_UF.Control = this.comboBoxEdit_Placa_UF;
            this.layoutControlItem_Placa_UF.Location = new System.Drawing.Point(230, 24);
            this.layoutControlItem_Placa_UF.Name = "layoutControlItem_Placa_UF";
            this.layoutControlItem_Placa_UF.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Placa_UF.Text = "Placa UF:";
            // 
            // layoutControlItem_Buscar_Veiculo
            // 
            this.layoutControlItem_Buscar_Veiculo.Control = this.simpleButton_Buscar_Veiculo;
            this.layoutControlItem_Buscar_Veiculo.Location = new System.Drawing.Point(360, 24);
            this.layoutControlItem_Buscar_Veiculo.MaxSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Buscar_Veiculo.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Buscar_Veiculo.Name = "layoutControlItem_Buscar_Veiculo";
            this.layoutControlItem_Buscar_Veiculo.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Buscar_Veiculo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Buscar_Veiculo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Buscar_Veiculo.TextVisible = false;
            // 
            // emptySpaceItem_Placa
            // 
            this.emptySpaceItem_Placa.Location = new System.Drawing.Point(490, 24);
            this.emptySpaceItem_Placa.Name = "emptySpaceItem_Placa";
            this.emptySpaceItem_Placa.Size = new System.Drawing.Size(190, 26);
            // 
            // layoutControlItem_Calcular_Pesos
            // 
            this.layoutControlItem_Calcular_Pesos.Control = this.simpleButton_Calcular_Pesos;
            this.layoutControlItem_Calcular_Pesos.Location = new System.Drawing.Point(680, 24);
            this.layoutControlItem_Calcular_Pesos.MaxSize = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Calcular_Pesos.MinSize = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Calcular_Pesos.Name = "layoutControlItem_Calcular_Pesos";
            this.layoutControlItem_Calcular_Pesos.Size = new System.Drawing.Size(300, 26);
            this.layoutControlItem_Calcular_Pesos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Calcular_Pesos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Calcular_Pesos.TextVisible = false;
            // 
            // layoutControlItem_Marca
            // 
            this.layoutControlItem_Marca.Control = this.comboBoxEdit_Marca;
            this.layoutControlItem_Marca.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Marca.Name = "layoutControlItem_Marca";
            this.layoutControlItem_Marca.Size = new System.Drawing.Size(360, 26);
            this.layoutControlItem_Marca.Text = "Marca:";
            // 
            // layoutControlItem_Marca_Ja_Usados
            // 
            this.layoutControlItem_Marca_Ja_Usados.Control = this.simpleButton_Marca_Ja_Usados;
            this.layoutControlItem_Marca_Ja_Usados.Location = new System.Drawing.Point(360, 50);
            this.layoutControlItem_Marca_Ja_Usados.MaxSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Marca_Ja_Usados.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Marca_Ja_Usados.Name = "layoutControlItem_Marca_Ja_Usados";
            this.layoutControlItem_Marca_Ja_Usados.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Marca_Ja_Usados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Marca_Ja_Usados.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Marca_Ja_Usados.TextVisible = false;
            // 
            // layoutControlItem_Peso_Bruto
            // 
            this.layoutControlItem_Peso_Bruto.Control = this.textEdit_Peso_Bruto;
            this.layoutControlItem_Peso_Bruto.Location = new System.Drawing.Point(490, 50);
            this.layoutControlItem_Peso_Bruto.Name = "layoutControlItem_Peso_Bruto";
            this.layoutControlItem_Peso_Bruto.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem_Peso_Bruto.Text = "Peso Bruto:";
            // 
            // layoutControlItem_Peso_Liquido
            // 
            this.layoutControlItem_Peso_Liquido.Control = this.textEdit_Peso_Liquido;
            this.layoutControlItem_Peso_Liquido.Location = new System.Drawing.Point(735, 50);
            this.layoutControlItem_Peso_Liquido.Name = "layoutControlItem_Peso_Liquido";
            this.layoutControlItem_Peso_Liquido.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem_Peso_Liquido.Text = "Peso Líquido:";
            // 
            // layoutControlItem_Especie
            // 
            this.layoutControlItem_Especie.Control = this.comboBoxEdit_Especie;
            this.layoutControlItem_Especie.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem_Especie.Name = "layoutControlItem_Especie";
            this.layoutControlItem_Especie.Size = new System.Drawing.Size(360, 26);
            this.layoutControlItem_Especie.Text = "Espécie:";
            // 
            // layoutControlItem_Especie_Ja_Usados
            // 
            this.layoutControlItem_Especie_Ja_Usados.Control = this.simpleButton_Especie_Ja_Usados;
            this.layoutControlItem_Especie_Ja_Usados.Location = new System.Drawing.Point(360, 76);
            this.layoutControlItem_Especie_Ja_Usados.MaxSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Especie_Ja_Usados.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Especie_Ja_Usados.Name = "layoutControlItem_Especie_Ja_Usados";
            this.layoutControlItem_Especie_Ja_Usados.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem_Especie_Ja_Usados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Especie_Ja_Usados.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Especie_Ja_Usados.TextVisible = false;
            // 
            // layoutControlItem_Numeros
            // 
            this.layoutControlItem_Numeros.Control = this.textEdit_Numeros;
            this.layoutControlItem_Numeros.Location = new System.Drawing.Point(490, 76);
            this.layoutControlItem_Numeros.Name = "layoutControlItem_Numeros";
            this.layoutControlItem_Numeros.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem_Numeros.Text = "Números:";
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(735, 76);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(245, 26);
            this.layoutControlItem_Quantidade.Text = "Quantidade:";
            // 
            // uscNota_Fiscal_Propria_Transporte_Volumes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Transporte_Volumes";
            this.Size = new System.Drawing.Size(980, 102);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RNTC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Placa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Placa_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Marca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Bruto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Especie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numeros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_RNTC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_RNTC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar_Veiculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Placa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Calcular_Pesos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Marca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Marca_Ja_Usados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Peso_Bruto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Peso_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Especie_Ja_Usados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numeros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_RNTC;
        private DevExpress.XtraEditors.TextEdit textEdit_Placa;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Placa_UF;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Veiculo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Calcular_Pesos;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Marca;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Marca_Ja_Usados;
        private DevExpress.XtraEditors.TextEdit textEdit_Peso_Bruto;
        private DevExpress.XtraEditors.TextEdit textEdit_Peso_Liquido;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Especie;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Especie_Ja_Usados;
        private DevExpress.XtraEditors.TextEdit textEdit_Numeros;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_RNTC;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_RNTC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Placa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Placa_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar_Veiculo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Placa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Calcular_Pesos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Marca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Marca_Ja_Usados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Peso_Bruto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Peso_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Especie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Especie_Ja_Usados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numeros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
    }
}
