/*
 * One account row: a label, a decimal value editor, a "+" button and a cheques button, whose user
 * actions surface as the Valor_Alterado, Mais_Clicado and Cheques_Clicado events. The host writes
 * Valor from code without raising Valor_Alterado, because the myEscrevendo flag suppresses the
 * editor's change notification during that write. The configuration methods switch the row between
 * free value entry, a cheque-driven mode with the value locked, and optional cheques.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Baixa
{
    public partial class uscBaixa_Avancada_Conta : XtraUserControl
    {
        public event EventHandler Valor_Alterado;
        public event EventHandler Mais_Clicado;
        public event EventHandler Cheques_Clicado;

        /// <summary>
        /// True only while the Valor setter writes the editor, so changes made from code are not
        /// reported as user edits.
        /// </summary>
        private bool myEscrevendo = false;

        public uscBaixa_Avancada_Conta()
        {
            InitializeComponent();

            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Valor.EditValue = 0.00m;

            textEdit_Valor.EditValueChanged += (s, e) =>
            {
                if (!myEscrevendo)
                    Valor_Alterado?.Invoke(this, EventArgs.Empty);
            };

            simpleButton_Mais.Click += (s, e) =>
            {
                Mais_Clicado?.Invoke(this, EventArgs.Empty);
            };

            simpleButton_Extra.Click += (s, e) =>
            {
                Cheques_Clicado?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Locks the value and disables "+", leaving the cheques button as the row's only active
        /// input; it resets the button caption to zero but does not change Valor.
        /// </summary>
        public void Configurar_Cheques()
        {
            textEdit_Valor.Properties.ReadOnly = true;
            textEdit_Valor.TabStop = false;
            simpleButton_Mais.Enabled = false;

            simpleButton_Extra.Enabled = true;
            simpleButton_Extra.TabStop = true;

            Atualizar_Cheques(0);
        }

        /// <summary>
        /// Unlike Configurar_Cheques, the value editor and "+" stay as they are.
        /// </summary>
        public void Configurar_Cheques_Opcionais()
        {
            simpleButton_Extra.Enabled = true;
            simpleButton_Extra.TabStop = true;

            Atualizar_Cheques(0);
        }

        /// <summary>
        /// Travar_Valor(false) re-enables "+" even after Configurar_Cheques disabled it.
        /// </summary>
        public void Travar_Valor(bool bTravar)
        {
            textEdit_Valor.Properties.ReadOnly = bTravar;
            textEdit_Valor.TabStop = !bTravar;
            simpleButton_Mais.Enabled = !bTravar;
        }

        public void Atualizar_Cheques(int iQuantidade)
        {
            simpleButton_Extra.Text = $"Cheques ({iQuantidade})";
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Rotulo
        {
            get { return labelControl_Conta.Text; }
            set { labelControl_Conta.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal Valor
        {
            get { return textEdit_Valor.CALTARIX_ToDecimal(0.00m, ""); }
            set
            {
                // The finally block clears the flag even if the assignment throws; otherwise every
                // later user edit would go unreported.
                myEscrevendo = true;
                try
                {
                    textEdit_Valor.EditValue = value;
                }
                finally
                {
                    myEscrevendo = false;
                }
            }
        }

        public void Habilitar(bool bHabilitada, string sMotivo)
        {
            textEdit_Valor.Enabled = bHabilitada;
            simpleButton_Mais.Enabled = bHabilitada;

            textEdit_Valor.ToolTip = bHabilitada ? string.Empty : sMotivo;
            labelControl_Conta.ToolTip = bHabilitada ? string.Empty : sMotivo;

            // Zeroing through the Valor setter means Valor_Alterado is not raised for this reset.
            if (!bHabilitada)
                Valor = 0.00m;
        }

        public void Destacar(Color corDestaque)
        {
            labelControl_Conta.Appearance.ForeColor = corDestaque;
            textEdit_Valor.Properties.Appearance.ForeColor = corDestaque;
        }

        public void Exibir_Extra(bool bExibir)
        {
            simpleButton_Extra.Visible = bExibir;
        }

        public Control Campo_Valor
        {
            get { return textEdit_Valor; }
        }
    }
}
