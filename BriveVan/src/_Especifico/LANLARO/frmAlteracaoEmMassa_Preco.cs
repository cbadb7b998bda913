/*
 * A modal dialog that lets the user tick any of eleven pricing fields, type a value for each, and
 * send those values for the products listed in ListaProdutos to a stored procedure, one call per
 * ticked field. The caller fills ListaProdutos before showing the form, and OnLoad closes it with
 * Cancel if the list is empty. The constructor pairs each checkbox and textbox with a column name
 * and a percentage flag, and ticking a box enables its textbox. BtnAplicar_Click checks every
 * ticked value, asks for confirmation, then runs the updates and reports the outcome through
 * AlteracaoAplicada and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.LANLARO
{
    public class frmAlteracaoEmMassa_Preco : XtraForm
    {
        private sealed class Campo_Percentual
        {
            public CheckEdit Check;
            public TextEdit Texto;
            public string Campo;
            public string Nome;
            public bool Percentual = true;
        }

        /// <summary>
        /// The list order decides which invalid field is reported first during validation.
        /// </summary>
        private readonly List<Campo_Percentual> myCampos;

        private IContainer components;
        private PanelControl panelControl1;
        private LabelControl lblQuantidadeProdutos;
        private GroupControl groupControl_Custos;
        private GroupControl groupControl_Despesas;
        private GroupControl groupControl_Margem;
        private GroupControl groupControl_Acrescimos;
        private CheckEdit chkMODireta;
        private TextEdit txtMODireta;
        private CheckEdit chkUsinagem;
        private TextEdit txtUsinagem;
        private CheckEdit chkFrete;
        private TextEdit txtFrete;
        private CheckEdit chkDAS;
        private TextEdit txtDAS;
        private CheckEdit chkComissao;
        private TextEdit txtComissao;
        private CheckEdit chkFactoring;
        private TextEdit txtFactoring;
        private CheckEdit chkGGF;
        private TextEdit txtGGF;
        private CheckEdit chkMarketing;
        private TextEdit txtMarketing;
        private CheckEdit chkMargem;
        private TextEdit txtMargem;
        private CheckEdit chkAcrescimoRevenda;
        private TextEdit txtAcrescimoRevenda;
        private CheckEdit chkAcrescimoLoja;
        private TextEdit txtAcrescimoLoja;
        private SimpleButton btnAplicar;
        private SimpleButton btnCancelar;

        public List<string> ListaProdutos { get; set; }
        /// <summary>
        /// Becomes true after the first stored procedure call returns without an exception, so the
        /// caller can tell that some data was written even when a later call failed.
        /// </summary>
        public bool AlteracaoAplicada { get; private set; }

        public frmAlteracaoEmMassa_Preco()
        {
            InitializeComponent();

            ListaProdutos = new List<string>();
            AlteracaoAplicada = false;

            myCampos = new List<Campo_Percentual>
            {
                new Campo_Percentual { Check = chkMODireta, Texto = txtMODireta, Campo = "prext_numeric_10", Nome = "MO Direta R$", Percentual = false },
                new Campo_Percentual { Check = chkUsinagem, Texto = txtUsinagem, Campo = "prext_numeric_11", Nome = "Usinagem R$", Percentual = false },
                new Campo_Percentual { Check = chkFrete, Texto = txtFrete, Campo = "prext_numeric_01", Nome = "Frete %" },
                new Campo_Percentual { Check = chkDAS, Texto = txtDAS, Campo = "prext_numeric_02", Nome = "DAS %" },
                new Campo_Percentual { Check = chkComissao, Texto = txtComissao, Campo = "prext_numeric_03", Nome = "Comissão %" },
                new Campo_Percentual { Check = chkFactoring, Texto = txtFactoring, Campo = "prext_numeric_04", Nome = "Factoring %" },
                new Campo_Percentual { Check = chkGGF, Texto = txtGGF, Campo = "prext_numeric_05", Nome = "GGF %" },
                new Campo_Percentual { Check = chkMarketing, Texto = txtMarketing, Campo = "prext_numeric_06", Nome = "Marketing %" },
                new Campo_Percentual { Check = chkMargem, Texto = txtMargem, Campo = "prext_numeric_07", Nome = "Margem %" },
                new Campo_Percentual { Check = chkAcrescimoRevenda, Texto = txtAcrescimoRevenda, Campo = "prext_numeric_08", Nome = "Acréscimo Revenda %" },
                new Campo_Percentual { Check = chkAcrescimoLoja, Texto = txtAcrescimoLoja, Campo = "prext_numeric_09", Nome = "Acréscimo Loja %" }
            };

            foreach (Campo_Percentual aItem in myCampos)
            {
                // Each textbox starts disabled, so only fields whose box is ticked can be edited.
                aItem.Texto.Enabled = false;
                aItem.Check.CheckedChanged += ChkCampo_CheckedChanged;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting DialogResult before Close makes ShowDialog return Cancel, so the caller can
            // treat an empty selection the same as a user cancel.
            if (ListaProdutos == null || ListaProdutos.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Nenhum produto selecionado.");
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            lblQuantidadeProdutos.Text = string.Format("Aplicar alterações em {0} produto(s) marcado(s)", ListaProdutos.Count);
        }

        private void ChkCampo_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is matched by reference against the registered checkboxes, so this one
            // handler serves all eleven pairs.
            Campo_Percentual aItem = myCampos.FirstOrDefault(x => x.Check == sender);

            if (aItem == null)
            {
                return;
            }

            aItem.Texto.Enabled = aItem.Check.Checked;

            if (aItem.Check.Checked)
            {
                aItem.Texto.Focus();
            }
        }

        private void BtnAplicar_Click(object sender, EventArgs e)
        {
            List<Campo_Percentual> aSelecionados = myCampos.Where(x => x.Check.Checked).ToList();

            if (aSelecionados.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque ao menos um campo para alterar.");
                return;
            }

            // Valida os valores informados
            Dictionary<Campo_Percentual, decimal> aValores = new Dictionary<Campo_Percentual, decimal>();

            foreach (Campo_Percentual aItem in aSelecionados)
            {
                decimal aValor;

                // Both checks must pass: the visible text must not be blank, and the masked
                // EditValue must convert to a decimal.
                if (string.IsNullOrWhiteSpace(aItem.Texto.Text) || !decimal.TryParse(aItem.Texto.EditValue?.ToString(), out aValor))
                {
                    Util.Mensagem.Exibir_Aviso("Preencha um valor válido em " + aItem.Nome + ".");
                    aItem.Texto.Focus();
                    // Returns on the first bad field, before anything is written, and leaves focus
                    // there for correction.
                    return;
                }

                aValores.Add(aItem, aValor);
            }

            // Nothing has been written yet, so answering anything other than Yes leaves the data
            // unchanged.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao
                    (string.Format("Deseja alterar {0} campo(s) em {1} produto(s)?\n\nOs preços de venda NÃO são gravados aqui: confira a simulação no grid e use \"Atualizar Preço\".",
                        aSelecionados.Count, ListaProdutos.Count)) != DialogResult.Yes)
            {
                return;
            }

            ConexaoSqlClient aConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                aConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                aConexao.CommandTimeout = 240;

                // All keys go in one VarChar parameter, for example "10,11,12", so each field
                // costs a single call no matter how many products are selected.
                string aPkeys = string.Join(",", ListaProdutos);

                foreach (KeyValuePair<Campo_Percentual, decimal> aPar in aValores)
                {
                    Stored_Procedure aComando = new Stored_Procedure("sp_Lanlaro_Manutencao_Preco_Atualizar_Campo");
                    aComando.Adicionar_Parametro("@prod_pkeys", SqlDbType.VarChar, aPkeys);
                    aComando.Adicionar_Parametro("@campo", SqlDbType.VarChar, aPar.Key.Campo);
                    // Percent fields are sent as fractions: Frete typed as 12.5 becomes 0.125. MO
                    // Direta typed as 3.75 is sent as 3.75.
                    aComando.Adicionar_Parametro("@valor", SqlDbType.Decimal, aPar.Key.Percentual ? aPar.Value / 100m : aPar.Value);

                    aConexao.Executar_Stored_Procedure(aComando);

                    // This is set after each call, so it is already true if any earlier field was
                    // saved before a failure.
                    AlteracaoAplicada = true;
                }

                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Alterações gravadas com sucesso!");

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception aErro)
            {
                // The busy state is cleared before the error is shown, so the message is not
                // displayed while the form still looks busy.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(aErro);

                // Se alguma alteração já foi gravada antes da falha, fecha com OK
                if (AlteracaoAplicada)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            finally
            {
                // The connection is closed here on success, on validation-free failure and on a
                // mid-loop exception alike, but only when it reports Open.
                if (aConexao != null && aConexao.Estado_Conexao == ConnectionState.Open)
                {
                    aConexao.Fechar();
                }
            }
        }

        #region Designer regenerado
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// R$ fields use an n4 numeric mask and percent fields use n2. btnCancelar carries
        /// DialogResult.Cancel and is also the form's CancelButton, so the Esc key closes the
        /// dialog with Cancel without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            lblQuantidadeProdutos = new DevExpress.XtraEditors.LabelControl();
            groupControl_Custos = new DevExpress.XtraEditors.GroupControl();
            groupControl_Despesas = new DevExpress.XtraEditors.GroupControl();
            groupControl_Margem = new DevExpress.XtraEditors.GroupControl();
            groupControl_Acrescimos = new DevExpress.XtraEditors.GroupControl();
            chkMODireta = new DevExpress.XtraEditors.CheckEdit();
            txtMODireta = new DevExpress.XtraEditors.TextEdit();
            chkUsinagem = new DevExpress.XtraEditors.CheckEdit();
            txtUsinagem = new DevExpress.XtraEditors.TextEdit();
            chkFrete = new DevExpress.XtraEditors.CheckEdit();
            txtFrete = new DevExpress.XtraEditors.TextEdit();
            chkDAS = new DevExpress.XtraEditors.CheckEdit();
            txtDAS = new DevExpress.XtraEditors.TextEdit();
            chkComissao = new DevExpress.XtraEditors.CheckEdit();
            txtComissao = new DevExpress.XtraEditors.TextEdit();
            chkFactoring = new DevExpress.XtraEditors.CheckEdit();
            txtFactoring = new DevExpress.XtraEditors.TextEdit();
            chkGGF = new DevExpress.XtraEditors.CheckEdit();
            txtGGF = new DevExpress.XtraEditors.TextEdit();
            chkMarketing = new DevExpress.XtraEditors.CheckEdit();
            txtMarketing = new DevExpress.XtraEditors.TextEdit();
            chkMargem = new DevExpress.XtraEditors.CheckEdit();
            txtMargem = new DevExpress.XtraEditors.TextEdit();
            chkAcrescimoRevenda = new DevExpress.XtraEditors.CheckEdit();
            txtAcrescimoRevenda = new DevExpress.XtraEditors.TextEdit();
            chkAcrescimoLoja = new DevExpress.XtraEditors.CheckEdit();
            txtAcrescimoLoja = new DevExpress.XtraEditors.TextEdit();
            btnAplicar = new DevExpress.XtraEditors.SimpleButton();
            btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl_Custos)).BeginInit();
            groupControl_Custos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl_Despesas)).BeginInit();
            groupControl_Despesas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl_Margem)).BeginInit();
            groupControl_Margem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl_Acrescimos)).BeginInit();
            groupControl_Acrescimos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkMODireta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtMODireta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkUsinagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtUsinagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkFrete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtFrete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkDAS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDAS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkComissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtComissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkFactoring.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtFactoring.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkGGF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtGGF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkMarketing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtMarketing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkMargem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtMargem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkAcrescimoRevenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtAcrescimoRevenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkAcrescimoLoja.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtAcrescimoLoja.Properties)).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(btnCancelar);
            panelControl1.Controls.Add(btnAplicar);
            panelControl1.Controls.Add(groupControl_Custos);
            panelControl1.Controls.Add(groupControl_Despesas);
            panelControl1.Controls.Add(groupControl_Margem);
            panelControl1.Controls.Add(groupControl_Acrescimos);
            panelControl1.Controls.Add(lblQuantidadeProdutos);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(484, 579);
            panelControl1.TabIndex = 0;
            // 
            // lblQuantidadeProdutos
            // 
            lblQuantidadeProdutos.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblQuantidadeProdutos.Appearance.Options.UseFont = true;
            lblQuantidadeProdutos.Location = new Point(14, 14);
            lblQuantidadeProdutos.Name = "lblQuantidadeProdutos";
            lblQuantidadeProdutos.Size = new Size(147, 14);
            lblQuantidadeProdutos.TabIndex = 0;
            lblQuantidadeProdutos.Text = "0 produtos selecionados";
            // 
            // groupControl_Custos
            // 
            groupControl_Custos.Controls.Add(txtMODireta);
            groupControl_Custos.Controls.Add(chkMODireta);
            groupControl_Custos.Controls.Add(txtUsinagem);
            groupControl_Custos.Controls.Add(chkUsinagem);
            groupControl_Custos.Location = new Point(14, 40);
            groupControl_Custos.Name = "groupControl_Custos";
            groupControl_Custos.Size = new Size(456, 90);
            groupControl_Custos.TabIndex = 1;
            groupControl_Custos.Text = "Custos de fabricação (R$ por unidade)";
            // 
            // chkMODireta
            // 
            chkMODireta.Location = new Point(20, 24);
            chkMODireta.Name = "chkMODireta";
            chkMODireta.Properties.Caption = "MO Direta R$";
            chkMODireta.Size = new Size(170, 19);
            chkMODireta.TabIndex = 0;
            // 
            // txtMODireta
            // 
            txtMODireta.Enabled = false;
            txtMODireta.Location = new Point(200, 25);
            txtMODireta.Name = "txtMODireta";
            txtMODireta.Properties.Mask.EditMask = "n4";
            txtMODireta.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtMODireta.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtMODireta.Size = new Size(100, 20);
            txtMODireta.TabIndex = 1;
            // 
            // chkUsinagem
            // 
            chkUsinagem.Location = new Point(20, 54);
            chkUsinagem.Name = "chkUsinagem";
            chkUsinagem.Properties.Caption = "Usinagem R$";
            chkUsinagem.Size = new Size(170, 19);
            chkUsinagem.TabIndex = 2;
            // 
            // txtUsinagem
            // 
            txtUsinagem.Enabled = false;
            txtUsinagem.Location = new Point(200, 55);
            txtUsinagem.Name = "txtUsinagem";
            txtUsinagem.Properties.Mask.EditMask = "n4";
            txtUsinagem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtUsinagem.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtUsinagem.Size = new Size(100, 20);
            txtUsinagem.TabIndex = 3;
            // 
            // groupControl_Despesas
            // 
            groupControl_Despesas.Controls.Add(txtFrete);
            groupControl_Despesas.Controls.Add(chkFrete);
            groupControl_Despesas.Controls.Add(txtDAS);
            groupControl_Despesas.Controls.Add(chkDAS);
            groupControl_Despesas.Controls.Add(txtComissao);
            groupControl_Despesas.Controls.Add(chkComissao);
            groupControl_Despesas.Controls.Add(txtFactoring);
            groupControl_Despesas.Controls.Add(chkFactoring);
            groupControl_Despesas.Controls.Add(txtGGF);
            groupControl_Despesas.Controls.Add(chkGGF);
            groupControl_Despesas.Controls.Add(txtMarketing);
            groupControl_Despesas.Controls.Add(chkMarketing);
            groupControl_Despesas.Location = new Point(14, 140);
            groupControl_Despesas.Name = "groupControl_Despesas";
            groupControl_Despesas.Size = new Size(456, 210);
            groupControl_Despesas.TabIndex = 2;
            groupControl_Despesas.Text = "Despesas sobre o preço de venda";
            // 
            // chkFrete
            // 
            chkFrete.Location = new Point(20, 24);
            chkFrete.Name = "chkFrete";
            chkFrete.Properties.Caption = "Frete %";
            chkFrete.Size = new Size(170, 19);
            chkFrete.TabIndex = 0;
            // 
            // txtFrete
            // 
            txtFrete.Enabled = false;
            txtFrete.Location = new Point(200, 25);
            txtFrete.Name = "txtFrete";
            txtFrete.Properties.Mask.EditMask = "n2";
            txtFrete.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtFrete.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtFrete.Size = new Size(100, 20);
            txtFrete.TabIndex = 1;
            // 
            // chkDAS
            // 
            chkDAS.Location = new Point(20, 54);
            chkDAS.Name = "chkDAS";
            chkDAS.Properties.Caption = "DAS %";
            chkDAS.Size = new Size(170, 19);
            chkDAS.TabIndex = 2;
            // 
            // txtDAS
            // 
            txtDAS.Enabled = false;
            txtDAS.Location = new Point(200, 55);
            txtDAS.Name = "txtDAS";
            txtDAS.Properties.Mask.EditMask = "n2";
            txtDAS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtDAS.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtDAS.Size = new Size(100, 20);
            txtDAS.TabIndex = 3;
            // 
            // chkComissao
            // 
            chkComissao.Location = new Point(20, 84);
            chkComissao.Name = "chkComissao";
            chkComissao.Properties.Caption = "Comissão %";
            chkComissao.Size = new Size(170, 19);
            chkComissao.TabIndex = 4;
            // 
            // txtComissao
            // 
            txtComissao.Enabled = false;
            txtComissao.Location = new Point(200, 85);
            txtComissao.Name = "txtComissao";
            txtComissao.Properties.Mask.EditMask = "n2";
            txtComissao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtComissao.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtComissao.Size = new Size(100, 20);
            txtComissao.TabIndex = 5;
            // 
            // chkFactoring
            // 
            chkFactoring.Location = new Point(20, 114);
            chkFactoring.Name = "chkFactoring";
            chkFactoring.Properties.Caption = "Factoring %";
            chkFactoring.Size = new Size(170, 19);
            chkFactoring.TabIndex = 6;
            // 
            // txtFactoring
            // 
            txtFactoring.Enabled = false;
            txtFactoring.Location = new Point(200, 115);
            txtFactoring.Name = "txtFactoring";
            txtFactoring.Properties.Mask.EditMask = "n2";
            txtFactoring.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtFactoring.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtFactoring.Size = new Size(100, 20);
            txtFactoring.TabIndex = 7;
            // 
            // chkGGF
            // 
            chkGGF.Location = new Point(20, 144);
            chkGGF.Name = "chkGGF";
            chkGGF.Properties.Caption = "GGF %";
            chkGGF.Size = new Size(170, 19);
            chkGGF.TabIndex = 8;
            // 
            // txtGGF
            // 
            txtGGF.Enabled = false;
            txtGGF.Location = new Point(200, 145);
            txtGGF.Name = "txtGGF";
            txtGGF.Properties.Mask.EditMask = "n2";
            txtGGF.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtGGF.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtGGF.Size = new Size(100, 20);
            txtGGF.TabIndex = 9;
            // 
            // chkMarketing
            // 
            chkMarketing.Location = new Point(20, 174);
            chkMarketing.Name = "chkMarketing";
            chkMarketing.Properties.Caption = "Marketing %";
            chkMarketing.Size = new Size(170, 19);
            chkMarketing.TabIndex = 10;
            // 
            // txtMarketing
            // 
            txtMarketing.Enabled = false;
            txtMarketing.Location = new Point(200, 175);
            txtMarketing.Name = "txtMarketing";
            txtMarketing.Properties.Mask.EditMask = "n2";
            txtMarketing.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtMarketing.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtMarketing.Size = new Size(100, 20);
            txtMarketing.TabIndex = 11;
            // 
            // groupControl_Margem
            // 
            groupControl_Margem.Controls.Add(txtMargem);
            groupControl_Margem.Controls.Add(chkMargem);
            groupControl_Margem.Location = new Point(14, 360);
            groupControl_Margem.Name = "groupControl_Margem";
            groupControl_Margem.Size = new Size(456, 60);
            groupControl_Margem.TabIndex = 3;
            groupControl_Margem.Text = "Margem";
            // 
            // chkMargem
            // 
            chkMargem.Location = new Point(20, 24);
            chkMargem.Name = "chkMargem";
            chkMargem.Properties.Caption = "Margem %";
            chkMargem.Size = new Size(170, 19);
            chkMargem.TabIndex = 0;
            // 
            // txtMargem
            // 
            txtMargem.Enabled = false;
            txtMargem.Location = new Point(200, 25);
            txtMargem.Name = "txtMargem";
            txtMargem.Properties.Mask.EditMask = "n2";
            txtMargem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtMargem.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtMargem.Size = new Size(100, 20);
            txtMargem.TabIndex = 1;
            // 
            // groupControl_Acrescimos
            // 
            groupControl_Acrescimos.Controls.Add(txtAcrescimoRevenda);
            groupControl_Acrescimos.Controls.Add(chkAcrescimoRevenda);
            groupControl_Acrescimos.Controls.Add(txtAcrescimoLoja);
            groupControl_Acrescimos.Controls.Add(chkAcrescimoLoja);
            groupControl_Acrescimos.Location = new Point(14, 430);
            groupControl_Acrescimos.Name = "groupControl_Acrescimos";
            groupControl_Acrescimos.Size = new Size(456, 90);
            groupControl_Acrescimos.TabIndex = 4;
            groupControl_Acrescimos.Text = "Acréscimos sobre o preço Distribuidor";
            // 
            // chkAcrescimoRevenda
            // 
            chkAcrescimoRevenda.Location = new Point(20, 24);
            chkAcrescimoRevenda.Name = "chkAcrescimoRevenda";
            chkAcrescimoRevenda.Properties.Caption = "Acréscimo Revenda %";
            chkAcrescimoRevenda.Size = new Size(170, 19);
            chkAcrescimoRevenda.TabIndex = 0;
            // 
            // txtAcrescimoRevenda
            // 
            txtAcrescimoRevenda.Enabled = false;
            txtAcrescimoRevenda.Location = new Point(200, 25);
            txtAcrescimoRevenda.Name = "txtAcrescimoRevenda";
            txtAcrescimoRevenda.Properties.Mask.EditMask = "n2";
            txtAcrescimoRevenda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtAcrescimoRevenda.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtAcrescimoRevenda.Size = new Size(100, 20);
            txtAcrescimoRevenda.TabIndex = 1;
            // 
            // chkAcrescimoLoja
            // 
            chkAcrescimoLoja.Location = new Point(20, 54);
            chkAcrescimoLoja.Name = "chkAcrescimoLoja";
            chkAcrescimoLoja.Properties.Caption = "Acréscimo Loja %";
            chkAcrescimoLoja.Size = new Size(170, 19);
            chkAcrescimoLoja.TabIndex = 2;
            // 
            // txtAcrescimoLoja
            // 
            txtAcrescimoLoja.Enabled = false;
            txtAcrescimoLoja.Location = new Point(200, 55);
            txtAcrescimoLoja.Name = "txtAcrescimoLoja";
            txtAcrescimoLoja.Properties.Mask.EditMask = "n2";
            txtAcrescimoLoja.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtAcrescimoLoja.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtAcrescimoLoja.Size = new Size(100, 20);
            txtAcrescimoLoja.TabIndex = 3;
            // 
            // btnAplicar
            // 
            btnAplicar.Location = new Point(280, 535);
            btnAplicar.Name = "btnAplicar";
            btnAplicar.Size = new Size(90, 30);
            btnAplicar.TabIndex = 5;
            btnAplicar.Text = "Aplicar";
            btnAplicar.Click += BtnAplicar_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.Location = new Point(376, 535);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(90, 30);
            btnCancelar.TabIndex = 6;
            btnCancelar.Text = "Cancelar";
            // 
            // frmAlteracaoEmMassa_Preco
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancelar;
            ClientSize = new Size(484, 579);
            Controls.Add(panelControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAlteracaoEmMassa_Preco";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Alteração em Massa - Formação de Preço";
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl_Custos)).EndInit();
            groupControl_Custos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl_Despesas)).EndInit();
            groupControl_Despesas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl_Margem)).EndInit();
            groupControl_Margem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControl_Acrescimos)).EndInit();
            groupControl_Acrescimos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chkMODireta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtMODireta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkUsinagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtUsinagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkFrete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtFrete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkDAS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDAS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkComissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtComissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkFactoring.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtFactoring.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkGGF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtGGF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkMarketing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtMarketing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkMargem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtMargem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkAcrescimoRevenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtAcrescimoRevenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkAcrescimoLoja.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtAcrescimoLoja.Properties)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
