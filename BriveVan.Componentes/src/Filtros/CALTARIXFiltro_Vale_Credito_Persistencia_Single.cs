/*
 * Wraps a code and description field for a credit voucher, whose lookup is answered by the host.
 * When Enter is pressed, a CALTARIX_Procurar_Vale subscriber receives the trimmed typed text and
 * supplies the ID, number and description; these reach the inner field only when all three are
 * present. Loading paints the description red and raises CALTARIX_Vale_Carregado. Unloading resets
 * the colour, restores the guidance text and raises CALTARIX_Vale_Descarregado. The text in
 * CALTARIX_Orientacao fills the description slot only while nothing is loaded and no code is
 * typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using CALTARIX.Extensions;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Global;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Credit voucher filter. Finding a voucher is left to the host through CALTARIX_Procurar_Vale,
    /// and the designer turns F3 off.
    /// </summary>
    public class CALTARIXFiltro_Vale_Credito_Persistencia_Single : UserControl
    {
        private IContainer components;
        private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Vale_Credito;

        public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single
        {
            get { return CALTARIXPersistencia_Single_Vale_Credito; }
        }

        [Browsable(false)]
        public bool CALTARIX_Carregado
        {
            get { return CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Carregado; }
        }

        [Browsable(false)]
        public int CALTARIX_Vale_ID
        {
            // Example: a key of "15" gives 15, and an empty or non-numeric key gives 0, so 0 means
            // no voucher.
            get { return int.TryParse(CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Chave_Primaria, out int iVale_ID) ? iVale_ID : 0; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CALTARIX_Permitir_Digitar
        {
            // Toggles Enabled on the code box, not ReadOnly, so a disabled box also takes no
            // focus.
            get { return CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Controle_TextEdit_Codigo.Enabled; }
            set { CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Controle_TextEdit_Codigo.Enabled = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Orientacao
        {
            get { return myOrientacao; }
            set
            {
                // Null is stored as empty, and the text is shown at once if the field is empty.
                myOrientacao = value ?? string.Empty;
                Mostrar_Orientacao();
            }
        }

        public event EventHandler<Procurar_Vale_EventArgs> CALTARIX_Procurar_Vale;
        public event EventHandler CALTARIX_Vale_Carregado;
        public event EventHandler CALTARIX_Vale_Descarregado;

        private string myOrientacao = string.Empty;

        public CALTARIXFiltro_Vale_Credito_Persistencia_Single()
        {
            InitializeComponent();

            CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Procurar += CALTARIXPersistencia_Single_Vale_Credito_CALTARIX_Procurar;

            CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Carregou += (s, e) =>
            {
                Destacar(true);
                CALTARIX_Vale_Carregado?.Invoke(this, EventArgs.Empty);
            };

            // Clearing the code by hand brings the guidance text back; while a code is typed,
            // Mostrar_Orientacao changes nothing.
            CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Controle_TextEdit_Codigo.TextChanged += (s, e) =>
            {
                Mostrar_Orientacao();
            };

            CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Descarregou += (s, e) =>
            {
                Destacar(false);
                Mostrar_Orientacao();
                CALTARIX_Vale_Descarregado?.Invoke(this, EventArgs.Empty);
            };
        }

        private void CALTARIXPersistencia_Single_Vale_Credito_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            // Non-Enter requests are ignored. With no subscriber, e is left unchanged.
            if(e.Origem_Solicitacao != CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER ||
                CALTARIX_Procurar_Vale == null)
            {
                return;
            }

            // Numero_Digitado has an internal setter, so the host can read the typed text but not
            // replace it.
            Procurar_Vale_EventArgs objArgs = new Procurar_Vale_EventArgs { Numero_Digitado = (e.Codigo ?? string.Empty).Trim() };
            CALTARIX_Procurar_Vale(this, objArgs);

            // All three answers are required. Example: Vale_ID 5 with an empty Descricao leaves e
            // unchanged.
            if(objArgs.Vale_ID > 0 && !string.IsNullOrWhiteSpace(objArgs.Numero) && !string.IsNullOrWhiteSpace(objArgs.Descricao))
            {
                e.Codigo = objArgs.Numero;
                e.Descricao = objArgs.Descricao;
                // The key is stored as decimal text, which CALTARIX_Vale_ID parses back.
                e.Chave_Primaria = objArgs.Vale_ID.ToString();
            }
        }

        public void CALTARIX_Carregar(int iVale_ID, string sNumero, string sDescricao)
        {
            // The inner control takes number, description, then key; null strings become empty.
            CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Carregar(sNumero ?? string.Empty,
                                                             sDescricao ?? string.Empty,
                                                             iVale_ID.ToString());
        }

        public void CALTARIX_Atualizar_Descricao(string sDescricao)
        {
            // Only applies while loaded, so it cannot overwrite the guidance text shown in the
            // empty state.
            if (CALTARIX_Carregado)
            {
                CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Descricao = sDescricao ?? string.Empty;
            }
        }

        public void CALTARIX_Limpar()
        {
            // The colour and guidance text are reset here directly, as well as by the Descarregou
            // handler.
            CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Limpar();
            Destacar(false);
            Mostrar_Orientacao();
        }

        private void Mostrar_Orientacao()
        {
            // Both conditions must hold; a partly typed code keeps whatever description is
            // currently shown.
            if(!this.CALTARIX_Carregado && CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Codigo == string.Empty)
            {
                CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Descricao = myOrientacao;
            }
        }

        private void Destacar(bool bCarregado)
        {
            // Changes the read-only appearance of the description box. With UseForeColor false,
            // the Color.Empty value has no effect.
            var objAparencia = CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Controle_TextEdit_Descricao.Properties.AppearanceReadOnly;
            objAparencia.ForeColor = bCarregado ? Color.Red : Color.Empty;
            objAparencia.Options.UseForeColor = bCarregado;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CALTARIXPersistencia_Single_Vale_Credito = new CALTARIXPersistencia_Single();
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Single_Vale_Credito
            // 
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Auto_Tab = true;
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Chave_Primaria = "";
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Codigo = "";
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Codigo_MaxLength = 12;
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Codigo_Size = 8;
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Completar_Zeros = false;
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Descricao = "";
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_Permitir_F3 = false;
            this.CALTARIXPersistencia_Single_Vale_Credito.CALTARIX_ReadOnly = false;
            this.CALTARIXPersistencia_Single_Vale_Credito.Dock = DockStyle.Fill;
            this.CALTARIXPersistencia_Single_Vale_Credito.Location = new Point(0, 0);
            this.CALTARIXPersistencia_Single_Vale_Credito.Name = "CALTARIXPersistencia_Single_Vale_Credito";
            this.CALTARIXPersistencia_Single_Vale_Credito.Size = new Size(558, 20);
            this.CALTARIXPersistencia_Single_Vale_Credito.TabIndex = 0;
            // 
            // CALTARIXFiltro_Vale_Credito_Persistencia_Single
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Single_Vale_Credito);
            this.Name = "CALTARIXFiltro_Vale_Credito_Persistencia_Single";
            this.Size = new Size(558, 20);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Passed to CALTARIX_Procurar_Vale. The host fills Vale_ID, Numero and Descricao; an ID of
        /// 0 or less, or a blank number or description, means not found.
        /// </summary>
        public class Procurar_Vale_EventArgs : EventArgs
        {
            public int Vale_ID { get; set; }
            public string Numero_Digitado { get; internal set; } = string.Empty;
            public string Numero { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
        }
    }
}
