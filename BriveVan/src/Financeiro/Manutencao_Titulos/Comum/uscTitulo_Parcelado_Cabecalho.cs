// Written from its callers (frmTitulo_Parcelado, frmRenegociar_Titulos, frmLancar_Titulo_Baixar,
// Modelos/frmModelo_Titulo): the header of a title (emission, value, document, description), with
// the formula legends of Formula_Titulo, read into and loaded from Titulo_Parcelado, clsTitulo_Pagar,
// clsTitulo_Receber and clsTitulo_Modelo.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Titulo_Modelo;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum {

    /// <summary>
    /// <para>Cabeçalho de um título parcelado (também do título avulso e do modelo de título).</para>
    /// <para>Emissão, valor total, documento e descrição (aceitam fórmulas), e as legendas das fórmulas.</para>
    /// </summary>
    public class uscTitulo_Parcelado_Cabecalho : XtraUserControl {

        #region Campos / Propriedades

        private eNatureza_Titulo myNatureza = eNatureza_Titulo.Pagar;
        private bool myTitulo_Unico;
        private bool myModelo;
        private bool myCarregando;
        private clsFornecedor myFornecedor;
        private clsCliente myCliente;
        private int myTotal_Parcelas_Legendas;
        private DateTime myData_Referencia_Legendas = DateTime.Today;

        /// <summary>Quantidade de parcelas usada no exemplo das legendas (@P/@T).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Total_Parcelas_Legendas {
            get { return myTotal_Parcelas_Legendas; }
            set { myTotal_Parcelas_Legendas = value; Mostrar_Legendas(); }
        }

        /// <summary>Data com que as legendas resolvem as fórmulas.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Data_Referencia_Legendas {
            get { return myData_Referencia_Legendas; }
            set { myData_Referencia_Legendas = value; Mostrar_Legendas(); }
        }

        /// <summary>O documento ou a descrição ainda têm a fórmula antiga (@MM-1 com @ANO sem -1).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Tem_Formula_Legado => Modelo_Titulo.Tem_Ano_Legado(textEdit_Documento.Text) || Modelo_Titulo.Tem_Ano_Legado(textEdit_Descricao.Text);

        #endregion

        #region Eventos

        /// <summary>Algum campo do cabeçalho foi alterado pelo usuário.</summary>
        public event EventHandler Cabecalho_Alterado;

        #endregion

        #region Construtores

        public uscTitulo_Parcelado_Cabecalho() {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes() {
            EventHandler alterado = (s, e) => {
                Mostrar_Legendas();
                if (!myCarregando) Cabecalho_Alterado?.Invoke(this, EventArgs.Empty);
            };
            dateEdit_Emissao.EditValueChanged += alterado;
            textEdit_Valor.EditValueChanged += alterado;
            textEdit_Documento.EditValueChanged += alterado;
            textEdit_Descricao.EditValueChanged += alterado;
        }

        /// <summary>
        /// Prepara o cabeçalho para a natureza. bTitulo_Unico: um título só (sem legendas de parcela);
        /// bModelo: modelo de título (a emissão sai das regras do modelo, não deste campo).
        /// </summary>
        public Exception Configurar(eNatureza_Titulo Natureza, bool bTitulo_Unico, bool bModelo = false) {
            try {
                myNatureza = Natureza;
                myTitulo_Unico = bTitulo_Unico;
                myModelo = bModelo;
                labelControl_Participante.Text = string.Empty;
                labelControl_Emissao.Visible = dateEdit_Emissao.Visible = !bModelo;
                Mostrar_Legendas();
                return null;
            }
            catch (Exception ex) {
                return ex;
            }
        }

        /// <summary>Cabeçalho em branco, com a emissão informada.</summary>
        public void Novo(DateTime dEmissao) {
            Carregar(dEmissao, 0m, string.Empty, string.Empty);
            myFornecedor = null;
            myCliente = null;
            labelControl_Participante.Text = string.Empty;
        }

        /// <summary>Mostra o título modelo da renegociação (participante, emissão, valor e textos).</summary>
        public void Carregar_Renegociacao(Titulo_Parcelado objParcelado) {
            // O participante já está no título modelo da renegociação: Ler não o troca.
            myFornecedor = null;
            myCliente = null;
            Carregar(objParcelado.Emissao, objParcelado.Valor_Total, objParcelado.Modelo_Documento, objParcelado.Modelo_Descricao);
            Mostrar_Participante(objParcelado.Participante_ID);
        }

        /// <summary>Mostra um modelo de título gravado, com o seu fornecedor ou cliente.</summary>
        public void Carregar_Modelo(clsTitulo_Modelo objModelo, clsFornecedor objFornecedor, clsCliente objCliente) {
            myFornecedor = objFornecedor;
            myCliente = objCliente;
            Carregar(DateTime.Today, objModelo.Valor, objModelo.Documento, objModelo.Descricao);
            Mostrar_Participante(myNatureza == eNatureza_Titulo.Receber ? objModelo.Cliente_ID : objModelo.Fornecedor_ID);
        }

        /// <summary>Copia o cabeçalho para o título modelo do parcelamento.</summary>
        public void Ler(Titulo_Parcelado objParcelado) {
            if (objParcelado.Natureza == eNatureza_Titulo.Receber) {
                Ler(objParcelado.Modelo_Receber);
            }
            else {
                Ler(objParcelado.Modelo_Pagar);
            }
        }

        /// <summary>Copia o cabeçalho para um título a pagar.</summary>
        public void Ler(clsTitulo_Pagar objTitulo) {
            if (objTitulo == null) return;
            if (myFornecedor != null) objTitulo.Fornecedor = myFornecedor;
            objTitulo.Data_Emissao = Emissao();
            objTitulo.Valor_Emissao = Valor();
            objTitulo.Documento = textEdit_Documento.Text.Trim();
            objTitulo.Descricao = textEdit_Descricao.Text.Trim();
        }

        /// <summary>Copia o cabeçalho para um título a receber.</summary>
        public void Ler(clsTitulo_Receber objTitulo) {
            if (objTitulo == null) return;
            if (myCliente != null) objTitulo.Cliente = myCliente;
            objTitulo.Data_Emissao = Emissao();
            objTitulo.Valor_Emissao = Valor();
            objTitulo.Documento = textEdit_Documento.Text.Trim();
            objTitulo.Descricao = textEdit_Descricao.Text.Trim();
        }

        /// <summary>Copia o cabeçalho para o modelo de título (a emissão fica com as regras do modelo).</summary>
        public void Ler_Modelo(clsTitulo_Modelo objModelo) {
            if (objModelo == null) return;
            objModelo.Valor = Valor();
            objModelo.Documento = textEdit_Documento.Text.Trim();
            objModelo.Descricao = textEdit_Descricao.Text.Trim();
            if (myFornecedor != null) objModelo.Fornecedor_ID = myFornecedor.ID;
            if (myCliente != null) objModelo.Cliente_ID = myCliente.ID;
        }

        /// <summary>Troca na hora a fórmula antiga do documento e da descrição pela que vira o ano certo.</summary>
        public void Corrigir_Formulas() {
            textEdit_Documento.Text = Modelo_Titulo.Corrigir_Formula(textEdit_Documento.Text);
            textEdit_Descricao.Text = Modelo_Titulo.Corrigir_Formula(textEdit_Descricao.Text);
        }

        /// <summary>Põe o foco no primeiro campo que o usuário preenche.</summary>
        public void Focar() {
            if (dateEdit_Emissao.Visible) dateEdit_Emissao.Focus();
            else textEdit_Valor.Focus();
        }

        private void Carregar(DateTime dEmissao, decimal dValor, string sDocumento, string sDescricao) {
            myCarregando = true;
            try {
                dateEdit_Emissao.EditValue = dEmissao == DateTime.MinValue ? (object)null : dEmissao;
                textEdit_Valor.EditValue = dValor;
                textEdit_Documento.Text = sDocumento ?? string.Empty;
                textEdit_Descricao.Text = sDescricao ?? string.Empty;
            }
            finally {
                myCarregando = false;
            }
            Mostrar_Legendas();
        }

        private void Mostrar_Participante(string sID) {
            string sNome = myNatureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor";
            labelControl_Participante.Text = string.IsNullOrWhiteSpace(sID) ? string.Empty : sNome + ": " + sID;
        }

        private DateTime Emissao() {
            return dateEdit_Emissao.EditValue == null ? DateTime.MinValue : dateEdit_Emissao.DateTime;
        }

        private decimal Valor() {
            decimal dValor;
            return decimal.TryParse(Convert.ToString(textEdit_Valor.EditValue), out dValor) ? dValor : 0m;
        }

        /// <summary>Legendas das fórmulas, resolvidas com a data de referência (e o total de parcelas, no parcelado).</summary>
        private void Mostrar_Legendas() {
            if (labelControl_Legendas == null) return;
            var lstLegendas = myTitulo_Unico
                ? Formula_Titulo.Listar_Legendas(myData_Referencia_Legendas)
                : Formula_Titulo.Listar_Legendas_Parcela(myData_Referencia_Legendas, myTotal_Parcelas_Legendas);
            labelControl_Legendas.Text = string.Join(Environment.NewLine, lstLegendas.Select(x => x.Formula + " = " + x.Exemplo + " (" + x.Significado + ")"));
        }

        #endregion

        #region Componentes

        private LabelControl labelControl_Participante;
        private LabelControl labelControl_Emissao;
        private DateEdit dateEdit_Emissao;
        private LabelControl labelControl_Valor;
        private TextEdit textEdit_Valor;
        private LabelControl labelControl_Documento;
        private TextEdit textEdit_Documento;
        private LabelControl labelControl_Descricao;
        private TextEdit textEdit_Descricao;
        private LabelControl labelControl_Legendas;

        private void InitializeComponent() {
            var tabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 6 };
            labelControl_Participante = new LabelControl();
            labelControl_Emissao = new LabelControl { Text = "Emissão" };
            dateEdit_Emissao = new DateEdit();
            labelControl_Valor = new LabelControl { Text = "Valor total" };
            textEdit_Valor = new TextEdit();
            labelControl_Documento = new LabelControl { Text = "Documento" };
            textEdit_Documento = new TextEdit();
            labelControl_Descricao = new LabelControl { Text = "Descrição" };
            textEdit_Descricao = new TextEdit();
            labelControl_Legendas = new LabelControl();

            tabela.Controls.Add(labelControl_Participante, 0, 0);
            tabela.SetColumnSpan(labelControl_Participante, 2);
            tabela.Controls.Add(labelControl_Emissao, 0, 1);
            tabela.Controls.Add(dateEdit_Emissao, 1, 1);
            tabela.Controls.Add(labelControl_Valor, 0, 2);
            tabela.Controls.Add(textEdit_Valor, 1, 2);
            tabela.Controls.Add(labelControl_Documento, 0, 3);
            tabela.Controls.Add(textEdit_Documento, 1, 3);
            tabela.Controls.Add(labelControl_Descricao, 0, 4);
            tabela.Controls.Add(textEdit_Descricao, 1, 4);
            tabela.Controls.Add(labelControl_Legendas, 0, 5);
            tabela.SetColumnSpan(labelControl_Legendas, 2);
            textEdit_Documento.Dock = textEdit_Descricao.Dock = DockStyle.Fill;

            Controls.Add(tabela);
            Name = "uscTitulo_Parcelado_Cabecalho";
        }

        #endregion
    }
}
