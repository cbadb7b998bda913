/*
 * Edit form for one vehicle brand: Carregar copies a Veiculos_Marcas.Marca into the controls and
 * the ID property, and Salvar builds a new Marca from those controls and hands it to
 * Veiculos_Marcas.Salvar. Salvar is passed to CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16
 * during setup together with eTP_Conf.Salvar. ID is the shared state: Carregar sets it, Salvar
 * sends it with the item and reads it back after a successful save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Veiculo;

namespace BriveVan.Cadastros.Veiculos.Tabelas
{
    /// <summary>
    /// Edit window for one vehicle brand; ID holds its code once saved.
    /// </summary>
    public class frmVeiculo_Marca : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Zero or less marks a brand not yet saved, as Carregar treats it; only Carregar and a
        /// successful Salvar change it.
        /// </summary>
        public int ID { get; private set; }

        public frmVeiculo_Marca()
        {
            // Must run first, because Inicializar_Componentes uses textEdit_Nome and
            // caltarixValidacao, which stay null until this creates them.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            textEdit_Nome.Properties.MaxLength = 60;

            // Nome is the control registered with the validator here; Salvar later calls the same
            // validator and stops when it returns false.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// item must not be null, since its members are read directly; call after construction so
        /// the controls exist.
        /// </summary>
        public void Carregar(Veiculos_Marcas.Marca item)
        {
            this.ID = item.ID;
            // An ID of zero or less means a record not yet saved, so the code stays null and the
            // "(gerado ao gravar)" placeholder shows.
            this.textEdit_Codigo.EditValue = item.ID <= 0 ? null : item.ID.ToString();
            this.textEdit_Nome.Text = item.Nome;
            this.checkEdit_Inativo.Checked = item.Inativo;
            this.checkEdit_Carro.Checked = item.Carro;
            this.checkEdit_Caminhao.Checked = item.Caminhao;
            this.checkEdit_Moto.Checked = item.Moto;

            // Validation runs again so its state matches the values just loaded.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // The read-only Codigo box is not read; the code travels only through the ID field.
            var item = new Veiculos_Marcas.Marca
            {
                ID = this.ID,
                Nome = this.textEdit_Nome.Text,
                Carro = this.checkEdit_Carro.Checked,
                Caminhao = this.checkEdit_Caminhao.Checked,
                Moto = this.checkEdit_Moto.Checked,
                Inativo = this.checkEdit_Inativo.Checked
            };

            // A returned error and a thrown exception both end up in err, so both are reported the
            // same way.
            Exception err = null;
            // Paired with CALTARIX_Trabalho_Descansar in the finally block below.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                err = Veiculos_Marcas.Salvar(item);
            }
            catch (Exception ex)
            {
                err = ex;
            }
            finally
            {
                // Runs even when Salvar throws, so the busy state always ends.
                this.CALTARIX_Trabalho_Descansar();
            }

            if (err != null)
            {
                Util.Erros.Processar_Erro(err);
                // The form stays open with DialogResult unset, so the user can correct the data
                // and try again.
                return;
            }

            // ID is read back from item after the save, so any code assigned during
            // Veiculos_Marcas.Salvar reaches the caller through ID.
            this.ID = item.ID;
            // OK is set only after a save with no error.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Código gerado pelo Designer

        /// <summary>
        /// Owns caltarixValidacao, which is given this container in InitializeComponent, so Dispose
        /// releases it too.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Carro;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Caminhao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Moto;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Carro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Caminhao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Moto;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Categorias;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        protected override void Dispose(bool disposing)
        {
            // components can be null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are 24 pixels tall at y 0, 24 and 48, plus a 20-pixel footer at 72, giving 92;
        /// adding the root padding of 2 at top and bottom gives the 96-pixel client height, and 553
        /// plus 2 on each side gives the width of 557. Nome has TabIndex 0 and Codigo is read-only
        /// with TabStop off, so Nome is first in the tab order and Codigo is never reached by
        /// tabbing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Carro = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Caminhao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Moto = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Carro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Caminhao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Moto = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Categorias = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Carro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Caminhao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Moto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Caminhao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Moto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Categorias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Carro);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Caminhao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Moto);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(557, 96);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(76, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.NullText = "(gerado ao gravar)";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(94, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 5;
            this.textEdit_Codigo.TabStop = false;
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(467, 4);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Inativo.Properties.Caption = "Inativa";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(86, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Inativo.TabIndex = 4;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(76, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(477, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 0;
            // 
            // checkEdit_Carro
            // 
            this.checkEdit_Carro.Location = new System.Drawing.Point(76, 52);
            this.checkEdit_Carro.Name = "checkEdit_Carro";
            this.checkEdit_Carro.Properties.Caption = "Carro";
            this.checkEdit_Carro.Size = new System.Drawing.Size(124, 20);
            this.checkEdit_Carro.StyleController = this.layoutControl_Principal;
            this.checkEdit_Carro.TabIndex = 1;
            // 
            // checkEdit_Caminhao
            // 
            this.checkEdit_Caminhao.Location = new System.Drawing.Point(204, 52);
            this.checkEdit_Caminhao.Name = "checkEdit_Caminhao";
            this.checkEdit_Caminhao.Properties.Caption = "Caminhão";
            this.checkEdit_Caminhao.Size = new System.Drawing.Size(106, 20);
            this.checkEdit_Caminhao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Caminhao.TabIndex = 2;
            // 
            // checkEdit_Moto
            // 
            this.checkEdit_Moto.Location = new System.Drawing.Point(314, 52);
            this.checkEdit_Moto.Name = "checkEdit_Moto";
            this.checkEdit_Moto.Properties.Caption = "Moto";
            this.checkEdit_Moto.Size = new System.Drawing.Size(106, 20);
            this.checkEdit_Moto.StyleController = this.layoutControl_Principal;
            this.checkEdit_Moto.TabIndex = 3;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Codigo,
            this.layoutControlItem_Inativo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Carro,
            this.layoutControlItem_Caminhao,
            this.layoutControlItem_Moto,
            this.emptySpaceItem_Categorias,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(557, 96);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(170, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(293, 24);
            // 
            // layoutControlItem_Inativo
            // 
            this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
            this.layoutControlItem_Inativo.Location = new System.Drawing.Point(463, 0);
            this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            this.layoutControlItem_Inativo.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem_Inativo.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Carro
            // 
            this.layoutControlItem_Carro.Control = this.checkEdit_Carro;
            this.layoutControlItem_Carro.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Carro.Name = "layoutControlItem_Carro";
            this.layoutControlItem_Carro.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Carro.Text = "Categorias:";
            this.layoutControlItem_Carro.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem_Caminhao
            // 
            this.layoutControlItem_Caminhao.Control = this.checkEdit_Caminhao;
            this.layoutControlItem_Caminhao.Location = new System.Drawing.Point(200, 48);
            this.layoutControlItem_Caminhao.Name = "layoutControlItem_Caminhao";
            this.layoutControlItem_Caminhao.Size = new System.Drawing.Size(110, 24);
            this.layoutControlItem_Caminhao.TextVisible = false;
            // 
            // layoutControlItem_Moto
            // 
            this.layoutControlItem_Moto.Control = this.checkEdit_Moto;
            this.layoutControlItem_Moto.Location = new System.Drawing.Point(310, 48);
            this.layoutControlItem_Moto.Name = "layoutControlItem_Moto";
            this.layoutControlItem_Moto.Size = new System.Drawing.Size(110, 24);
            this.layoutControlItem_Moto.TextVisible = false;
            // 
            // emptySpaceItem_Categorias
            // 
            this.emptySpaceItem_Categorias.Location = new System.Drawing.Point(420, 48);
            this.emptySpaceItem_Categorias.Name = "emptySpaceItem_Categorias";
            this.emptySpaceItem_Categorias.Size = new System.Drawing.Size(133, 24);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(553, 20);
            // 
            // frmVeiculo_Marca
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 96);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmVeiculo_Marca";
            this.Text = "Marca de Veículo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Carro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Caminhao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Moto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Carro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Caminhao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Moto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Categorias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
