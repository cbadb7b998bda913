/*
 * Shows and edits the company's Chat parameters: one on/off check box and seven whole-number
 * settings. On construction it gives each numeric field its parameter name in Tag and its default,
 * range and dialog title in myFaixas. It then reads every value from the database with
 * myCarregando raised. Checking the box saves at once through UtilParametros. A double click on a
 * numeric field opens a number dialog and saves only after rejecting fractions, out-of-range
 * values and bad interval combinations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Componentes.CALTARIXFormularios;

namespace BriveVan._Painel_Controle.Parametros.Geral
{
    /// <summary>
    /// Parâmetros do Chat da empresa. Os campos numéricos são `TextEdit` somente leitura,
    /// alterados com duplo clique.
    /// Marcar ou desmarcar o Chat vale a partir do próximo login de cada usuário; os demais
    /// parâmetros valem em até 10 minutos, sem sair do sistema.
    /// </summary>
    public class uscGeral_Chat : XtraUserControl
    {
        #region " Classe Interna "
        /// <summary>
        /// Default, bounds and dialog title of one numeric parameter, kept in myFaixas under the
        /// parameter name.
        /// </summary>
        private sealed class Faixa
        {
            public int Padrao;
            public int Minimo;
            public int Maximo;
            public string Titulo;
        }
        #endregion " Classe Interna "

        #region " Atributos "
        /// <summary>
        /// Raised while Inicializar_Componentes loads values; the CheckedChanged handler ignores
        /// changes while it is set.
        /// </summary>
        bool myCarregando;
        /// <summary>
        /// Keyed by the same text stored in each field's Tag. Every field yielded by
        /// Campos_Numericos needs an entry, or the lookups in Carregar and Alterar_Numero throw
        /// KeyNotFoundException.
        /// </summary>
        readonly Dictionary<string, Faixa> myFaixas = new Dictionary<string, Faixa>();
        #endregion " Atributos "

        #region " Construtor "
        public uscGeral_Chat()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets Tags and loads values into the
            // controls the designer creates.
            Inicializar_Componentes();

            checkEdit_ERP_CHAT_ATIVO.CheckedChanged += (s, e) =>
            {
                if (myCarregando) return;
                // Each change of the box is written as it happens; there is no separate save step
                // on this control.
                UtilParametros.Alterar_CheckEdit(s);
            };
            foreach (TextEdit textEdit in Campos_Numericos())
            {
                // The cast relies on the sender being the TextEdit whose DoubleClick fired.
                textEdit.DoubleClick += (s, e) => Alterar_Numero((TextEdit)s);
            }
        }
        #endregion " Construtor "

        #region " Configuração "
        /// <summary>
        /// Fixed list of the seven numeric fields, shared by the constructor, which hooks double
        /// clicks, and by Carregar, which fills them. A new field must be yielded here and also
        /// passed to Configurar_Numero.
        /// </summary>
        IEnumerable<TextEdit> Campos_Numericos()
        {
            yield return textEdit_ERP_CHAT_INTERVALO_ATIVO;
            yield return textEdit_ERP_CHAT_INTERVALO_OCIOSO;
            yield return textEdit_ERP_CHAT_INTERVALO_PRESENCA;
            yield return textEdit_ERP_CHAT_ONLINE_SEGUNDOS;
            yield return textEdit_ERP_CHAT_TEXTO_LIMITE;
            yield return textEdit_ERP_CHAT_EDICAO_MINUTOS;
            yield return textEdit_ERP_CHAT_EVENTO_DIAS;
        }

        void Inicializar_Componentes()
        {
            Dock = DockStyle.Fill;
            // Raised before any value is loaded and lowered only after the connection is closed.
            myCarregando = true;

            checkEdit_ERP_CHAT_ATIVO.Tag = "ERP_CHAT_ATIVO";
            // Arguments are parameter name, default, minimum, maximum and dialog title; for
            // example, the active interval defaults to 3 and accepts 1 to 60.
            Configurar_Numero(textEdit_ERP_CHAT_INTERVALO_ATIVO, "ERP_CHAT_INTERVALO_ATIVO", 3, 1, 60, "Intervalo com o Chat em uso (segundos)");
            Configurar_Numero(textEdit_ERP_CHAT_INTERVALO_OCIOSO, "ERP_CHAT_INTERVALO_OCIOSO", 15, 5, 300, "Intervalo com o sistema ocioso (segundos)");
            Configurar_Numero(textEdit_ERP_CHAT_INTERVALO_PRESENCA, "ERP_CHAT_INTERVALO_PRESENCA", 60, 30, 600, "Intervalo do sinal de presença (segundos)");
            Configurar_Numero(textEdit_ERP_CHAT_ONLINE_SEGUNDOS, "ERP_CHAT_ONLINE_SEGUNDOS", 180, 60, 3600, "Tempo sem sinal para ficar offline (segundos)");
            Configurar_Numero(textEdit_ERP_CHAT_TEXTO_LIMITE, "ERP_CHAT_TEXTO_LIMITE", 4000, 100, 20000, "Limite de caracteres por mensagem");
            Configurar_Numero(textEdit_ERP_CHAT_EDICAO_MINUTOS, "ERP_CHAT_EDICAO_MINUTOS", 15, 0, 1440, "Prazo para editar e apagar (minutos)");
            Configurar_Numero(textEdit_ERP_CHAT_EVENTO_DIAS, "ERP_CHAT_EVENTO_DIAS", 7, 1, 90, "Dias de guarda dos avisos de entrega");

            CALTARIX.ConexaoSqlClient objSQL = null;
            try
            {
                objSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(objSQL);
            }
            finally
            {
                // Runs even when Carregar throws, so the connection is closed on failure too.
                if (objSQL != null) objSQL.Fechar();
            }

            myCarregando = false;
        }

        /// <summary>
        /// The Tag becomes the dictionary key and the parameter name used to read and save.
        /// ReadOnly leaves the double-click dialog as the only way to change the value.
        /// </summary>
        void Configurar_Numero(TextEdit textEdit, string sParametro, int iPadrao, int iMinimo, int iMaximo, string sTitulo)
        {
            textEdit.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0");
            textEdit.Tag = sParametro;
            textEdit.ReadOnly = true;
            // The indexer replaces any earlier entry with the same name instead of throwing.
            myFaixas[sParametro] = new Faixa {Padrao = iPadrao, Minimo = iMinimo, Maximo = iMaximo, Titulo = sTitulo};
        }
        #endregion " Configuração "

        #region " Carga "
        void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Only the text "1", after trimming, checks the box; any other stored text leaves it
            // unchecked.
            checkEdit_ERP_CHAT_ATIVO.Checked = clsParametro.Pegar(objConexao, checkEdit_ERP_CHAT_ATIVO.Tag.ToString(), "0").Valor.Trim() == "1";

            foreach (TextEdit textEdit in Campos_Numericos())
            {
                Faixa faixa = myFaixas[textEdit.Tag.ToString()];
                // Whatever text is stored goes through Valor_Inteiro, so unreadable values show
                // the range's default instead.
                string sValor = clsParametro.Pegar(objConexao, textEdit.Tag.ToString(), string.Empty).Valor;
                textEdit.EditValue = Valor_Inteiro(sValor, faixa.Padrao);
            }
        }

        /// <summary>
        /// Accepts 1 to 9 digits only, so the largest value, 999,999,999, fits in an int. For
        /// example, " 45 " gives 45, while "", "-5" and "1.5" give iPadrao. A digit string outside
        /// the Faixa range is not clamped here.
        /// </summary>
        static int Valor_Inteiro(string sValor, int iPadrao)
        {
            sValor = (sValor ?? string.Empty).Trim();
            if (sValor.Length == 0 || sValor.Length > 9 || !sValor.All(char.IsDigit))
            {
                return iPadrao;
            }
            return Convert.ToInt32(sValor);
        }
        #endregion " Carga "

        #region " Alteração "
        /// <summary>
        /// Fields hold ints placed by Carregar or Alterar_Numero, so the conversion reads back
        /// those values.
        /// </summary>
        static int Valor_Campo(TextEdit textEdit)
        {
            return Convert.ToInt32(textEdit.EditValue);
        }

        void Alterar_Numero(TextEdit textEdit)
        {
            string sParametro = textEdit.Tag.ToString();
            Faixa faixa = myFaixas[sParametro];
            // Held as decimal because the dialog edits a decimal by reference.
            decimal dValor = Valor_Campo(textEdit);

            // The dialog edits dValor in place. On false the field and the stored value are left
            // as they were. The last argument is true only for a minimum of 0, which here is
            // ERP_CHAT_EDICAO_MINUTOS alone.
            bool bAlterouNumero = new CALTARIXFormularios().CALTARIX_Exibir_Janela_Numero(faixa.Titulo, ref dValor, false, faixa.Minimo == 0);
            if (!bAlterouNumero) return;

            // A value of 2.5 is rejected here, while 3.0 passes and converts to 3.
            if (dValor != Math.Truncate(dValor))
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Informe um número inteiro.");
                return;
            }
            int iNumero = Convert.ToInt32(dValor);
            // For example, 20 for the presence interval fails with "Informe um valor entre 30 e
            // 600.".
            if (iNumero < faixa.Minimo || iNumero > faixa.Maximo)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(string.Format("Informe um valor entre {0:N0} e {1:N0}.", faixa.Minimo, faixa.Maximo));
                return;
            }

            // Runs after the range check, so the combination rules only see in-range numbers.
            string sErro = Conferir_Combinacao(textEdit, iNumero);
            if (sErro.Length > 0)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(sErro);
                return;
            }

            // Saved first; the field shows the new number only after the save call returns.
            UtilParametros.Atualizar_Parametro(null, sParametro, iNumero.ToString(), true);
            textEdit.EditValue = iNumero;
        }

        /// <summary>
        /// O ajuste é feito de um campo por vez. Por isso cada combinação é conferida antes de gravar,
        /// usando o valor novo do campo alterado e os valores atuais dos demais.
        /// </summary>
        string Conferir_Combinacao(TextEdit textEdit, int iNumero)
        {
            // Each of the four values is the new number for the field being edited and the field's
            // current value otherwise. With active 3 and idle 15, setting active to 20 makes idle
            // 15 < 20 and returns an error.
            int iAtivo = ReferenceEquals(textEdit, textEdit_ERP_CHAT_INTERVALO_ATIVO) ? iNumero : Valor_Campo(textEdit_ERP_CHAT_INTERVALO_ATIVO);
            int iOcioso = ReferenceEquals(textEdit, textEdit_ERP_CHAT_INTERVALO_OCIOSO) ? iNumero : Valor_Campo(textEdit_ERP_CHAT_INTERVALO_OCIOSO);
            int iPresenca = ReferenceEquals(textEdit, textEdit_ERP_CHAT_INTERVALO_PRESENCA) ? iNumero : Valor_Campo(textEdit_ERP_CHAT_INTERVALO_PRESENCA);
            int iSegundos = ReferenceEquals(textEdit, textEdit_ERP_CHAT_ONLINE_SEGUNDOS) ? iNumero : Valor_Campo(textEdit_ERP_CHAT_ONLINE_SEGUNDOS);

            if (iOcioso < iAtivo)
            {
                return string.Format("O intervalo com o sistema ocioso ({0} s) não pode ser menor que o intervalo com o Chat em uso ({1} s).", iOcioso, iAtivo);
            }
            // With presence 60, an offline time of 180 passes, since 180 ≥ 120. Raising presence
            // to 100 fails, because 180 < 200.
            if (iSegundos < iPresenca * 2)
            {
                return string.Format("O tempo para considerar o usuário offline ({0} s) precisa ser pelo menos o dobro do intervalo do sinal de presença ({1} s).", iSegundos, iPresenca);
            }
            // An empty string means the combination is valid; Alterar_Numero tests only its
            // Length.
            return string.Empty;
        }
        #endregion " Alteração "

        #region " Código gerado pelo DevExpress "
        /// <summary>
        /// Disposes the components container when disposing, then lets the base class release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Chat = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_CHAT_ATIVO = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Ativo_Observacao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ERP_CHAT_INTERVALO_ATIVO = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_CHAT_INTERVALO_OCIOSO = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_CHAT_INTERVALO_PRESENCA = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_CHAT_TEXTO_LIMITE = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_CHAT_EDICAO_MINUTOS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ERP_CHAT_EVENTO_DIAS = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Liberacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Entrega = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Presenca = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Mensagens = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ERP_CHAT_ATIVO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativo_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Chat)).BeginInit();
            this.layoutControl_Chat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CHAT_ATIVO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_INTERVALO_ATIVO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_TEXTO_LIMITE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_EDICAO_MINUTOS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_EVENTO_DIAS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Liberacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Presenca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Mensagens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_ATIVO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_EVENTO_DIAS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Chat
            // 
            this.layoutControl_Chat.Controls.Add(this.checkEdit_ERP_CHAT_ATIVO);
            this.layoutControl_Chat.Controls.Add(this.labelControl_Ativo_Observacao);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_INTERVALO_ATIVO);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_INTERVALO_OCIOSO);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_INTERVALO_PRESENCA);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_TEXTO_LIMITE);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_EDICAO_MINUTOS);
            this.layoutControl_Chat.Controls.Add(this.textEdit_ERP_CHAT_EVENTO_DIAS);
            this.layoutControl_Chat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Chat.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Chat.Name = "layoutControl_Chat";
            this.layoutControl_Chat.Root = this.Root;
            this.layoutControl_Chat.Size = new System.Drawing.Size(716, 451);
            this.layoutControl_Chat.TabIndex = 0;
            this.layoutControl_Chat.Text = "layoutControl1";
            // 
            // checkEdit_ERP_CHAT_ATIVO
            // 
            this.checkEdit_ERP_CHAT_ATIVO.Name = "checkEdit_ERP_CHAT_ATIVO";
            this.checkEdit_ERP_CHAT_ATIVO.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_ERP_CHAT_ATIVO.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_ERP_CHAT_ATIVO.Properties.Caption = "Chat ligado nesta empresa";
            this.checkEdit_ERP_CHAT_ATIVO.Size = new System.Drawing.Size(698, 20);
            this.checkEdit_ERP_CHAT_ATIVO.StyleController = this.layoutControl_Chat;
            this.checkEdit_ERP_CHAT_ATIVO.TabIndex = 0;
            // 
            // labelControl_Ativo_Observacao
            // 
            this.labelControl_Ativo_Observacao.Name = "labelControl_Ativo_Observacao";
            this.labelControl_Ativo_Observacao.Size = new System.Drawing.Size(698, 13);
            this.labelControl_Ativo_Observacao.StyleController = this.layoutControl_Chat;
            this.labelControl_Ativo_Observacao.TabIndex = 1;
            this.labelControl_Ativo_Observacao.Text = "Ligar ou desligar vale a partir do próximo acesso de cada usuário. As demais opçõ" +
    "es valem em até 10 minutos, sem sair do sistema.";
            // 
            // textEdit_ERP_CHAT_INTERVALO_ATIVO
            // 
            this.textEdit_ERP_CHAT_INTERVALO_ATIVO.Name = "textEdit_ERP_CHAT_INTERVALO_ATIVO";
            this.textEdit_ERP_CHAT_INTERVALO_ATIVO.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_INTERVALO_ATIVO.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_INTERVALO_ATIVO.TabIndex = 2;
            this.textEdit_ERP_CHAT_INTERVALO_ATIVO.ToolTip = "Duplo clique para alterar. De quanto em quanto tempo o sistema procura mensagens " +
    "novas com o Chat aberto e em uso. Entre 1 e 60. Padrão 3.";
            // 
            // textEdit_ERP_CHAT_INTERVALO_OCIOSO
            // 
            this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.Name = "textEdit_ERP_CHAT_INTERVALO_OCIOSO";
            this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.TabIndex = 3;
            this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.ToolTip = "Duplo clique para alterar. Intervalo da procura com o Chat fechado, o sistema min" +
    "imizado ou sem uso. Entre 5 e 300, e não menor que o intervalo em uso. Padrão 15.";
            // 
            // textEdit_ERP_CHAT_INTERVALO_PRESENCA
            // 
            this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.Name = "textEdit_ERP_CHAT_INTERVALO_PRESENCA";
            this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.TabIndex = 4;
            this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.ToolTip = "Duplo clique para alterar. De quanto em quanto tempo cada usuário avisa que conti" +
    "nua conectado. Entre 30 e 600. Padrão 60.";
            // 
            // textEdit_ERP_CHAT_ONLINE_SEGUNDOS
            // 
            this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.Name = "textEdit_ERP_CHAT_ONLINE_SEGUNDOS";
            this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.TabIndex = 5;
            this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.ToolTip = "Duplo clique para alterar. Sem sinal por esse tempo, o usuário aparece offline pa" +
    "ra os outros. Entre 60 e 3.600, e pelo menos o dobro do sinal de presença. Padrã" +
    "o 180.";
            // 
            // textEdit_ERP_CHAT_TEXTO_LIMITE
            // 
            this.textEdit_ERP_CHAT_TEXTO_LIMITE.Name = "textEdit_ERP_CHAT_TEXTO_LIMITE";
            this.textEdit_ERP_CHAT_TEXTO_LIMITE.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_TEXTO_LIMITE.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_TEXTO_LIMITE.TabIndex = 6;
            this.textEdit_ERP_CHAT_TEXTO_LIMITE.ToolTip = "Duplo clique para alterar. Entre 100 e 20.000. Padrão 4.000.";
            // 
            // textEdit_ERP_CHAT_EDICAO_MINUTOS
            // 
            this.textEdit_ERP_CHAT_EDICAO_MINUTOS.Name = "textEdit_ERP_CHAT_EDICAO_MINUTOS";
            this.textEdit_ERP_CHAT_EDICAO_MINUTOS.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_EDICAO_MINUTOS.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_EDICAO_MINUTOS.TabIndex = 7;
            this.textEdit_ERP_CHAT_EDICAO_MINUTOS.ToolTip = "Duplo clique para alterar. Passado o prazo, a mensagem fica como está. Zero não d" +
    "eixa editar nem apagar. Entre 0 e 1.440. Padrão 15.";
            // 
            // textEdit_ERP_CHAT_EVENTO_DIAS
            // 
            this.textEdit_ERP_CHAT_EVENTO_DIAS.Name = "textEdit_ERP_CHAT_EVENTO_DIAS";
            this.textEdit_ERP_CHAT_EVENTO_DIAS.Size = new System.Drawing.Size(120, 20);
            this.textEdit_ERP_CHAT_EVENTO_DIAS.StyleController = this.layoutControl_Chat;
            this.textEdit_ERP_CHAT_EVENTO_DIAS.TabIndex = 8;
            this.textEdit_ERP_CHAT_EVENTO_DIAS.ToolTip = "Duplo clique para alterar. Os avisos internos que levam as mensagens até cada usu" +
    "ário são apagados depois desse prazo. O histórico das conversas nunca é apagado." +
    " Entre 1 e 90. Padrão 7.";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Liberacao,
            this.layoutControlGroup_Entrega,
            this.layoutControlGroup_Presenca,
            this.layoutControlGroup_Mensagens,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(716, 451);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Liberacao
            // 
            this.layoutControlGroup_Liberacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_CHAT_ATIVO,
            this.layoutControlItem_Ativo_Observacao});
            this.layoutControlGroup_Liberacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Liberacao.Name = "layoutControlGroup_Liberacao";
            this.layoutControlGroup_Liberacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Liberacao.Size = new System.Drawing.Size(712, 72);
            this.layoutControlGroup_Liberacao.Text = "Liberação";
            // 
            // layoutControlGroup_Entrega
            // 
            this.layoutControlGroup_Entrega.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO,
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO});
            this.layoutControlGroup_Entrega.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
            this.layoutControlGroup_Entrega.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Entrega.Size = new System.Drawing.Size(712, 79);
            this.layoutControlGroup_Entrega.Text = "Entrega das Mensagens";
            // 
            // layoutControlGroup_Presenca
            // 
            this.layoutControlGroup_Presenca.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA,
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS});
            this.layoutControlGroup_Presenca.Location = new System.Drawing.Point(0, 151);
            this.layoutControlGroup_Presenca.Name = "layoutControlGroup_Presenca";
            this.layoutControlGroup_Presenca.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Presenca.Size = new System.Drawing.Size(712, 79);
            this.layoutControlGroup_Presenca.Text = "Presença dos Usuários";
            // 
            // layoutControlGroup_Mensagens
            // 
            this.layoutControlGroup_Mensagens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE,
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS,
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS});
            this.layoutControlGroup_Mensagens.Location = new System.Drawing.Point(0, 230);
            this.layoutControlGroup_Mensagens.Name = "layoutControlGroup_Mensagens";
            this.layoutControlGroup_Mensagens.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Mensagens.Size = new System.Drawing.Size(712, 103);
            this.layoutControlGroup_Mensagens.Text = "Mensagens";
            // 
            // layoutControlItem_ERP_CHAT_ATIVO
            // 
            this.layoutControlItem_ERP_CHAT_ATIVO.Control = this.checkEdit_ERP_CHAT_ATIVO;
            this.layoutControlItem_ERP_CHAT_ATIVO.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_CHAT_ATIVO.Name = "layoutControlItem_ERP_CHAT_ATIVO";
            this.layoutControlItem_ERP_CHAT_ATIVO.Size = new System.Drawing.Size(702, 24);
            this.layoutControlItem_ERP_CHAT_ATIVO.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ERP_CHAT_ATIVO.TextVisible = false;
            // 
            // layoutControlItem_Ativo_Observacao
            // 
            this.layoutControlItem_Ativo_Observacao.Control = this.labelControl_Ativo_Observacao;
            this.layoutControlItem_Ativo_Observacao.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Ativo_Observacao.Name = "layoutControlItem_Ativo_Observacao";
            this.layoutControlItem_Ativo_Observacao.Size = new System.Drawing.Size(702, 17);
            this.layoutControlItem_Ativo_Observacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Ativo_Observacao.TextVisible = false;
            // 
            // layoutControlItem_ERP_CHAT_INTERVALO_ATIVO
            // 
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.Control = this.textEdit_ERP_CHAT_INTERVALO_ATIVO;
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.Name = "layoutControlItem_ERP_CHAT_INTERVALO_ATIVO";
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.Text = "Intervalo com o Chat em uso (segundos):";
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO.TextSize = new System.Drawing.Size(320, 13);
            // 
            // layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO
            // 
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.Control = this.textEdit_ERP_CHAT_INTERVALO_OCIOSO;
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.Name = "layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO";
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.Text = "Intervalo com o sistema ocioso ou minimizado (segundos):";
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO.TextSize = new System.Drawing.Size(320, 13);
            // 
            // layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA
            // 
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.Control = this.textEdit_ERP_CHAT_INTERVALO_PRESENCA;
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.Name = "layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA";
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.Text = "Intervalo do sinal de presença (segundos):";
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA.TextSize = new System.Drawing.Size(320, 13);
            // 
            // layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS
            // 
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.Control = this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS;
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.Name = "layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS";
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.Text = "Tempo sem sinal para ficar offline (segundos):";
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS.TextSize = new System.Drawing.Size(320, 13);
            // 
            // layoutControlItem_ERP_CHAT_TEXTO_LIMITE
            // 
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.Control = this.textEdit_ERP_CHAT_TEXTO_LIMITE;
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.Name = "layoutControlItem_ERP_CHAT_TEXTO_LIMITE";
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.Text = "Limite de caracteres por mensagem:";
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE.TextSize = new System.Drawing.Size(320, 13);
            // 
            // layoutControlItem_ERP_CHAT_EDICAO_MINUTOS
            // 
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.Control = this.textEdit_ERP_CHAT_EDICAO_MINUTOS;
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.Name = "layoutControlItem_ERP_CHAT_EDICAO_MINUTOS";
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.Text = "Prazo para editar e apagar a própria mensagem (minutos):";
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS.TextSize = new System.Drawing.Size(320, 13);
            // 
            // layoutControlItem_ERP_CHAT_EVENTO_DIAS
            // 
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.Control = this.textEdit_ERP_CHAT_EVENTO_DIAS;
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.MaxSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.MinSize = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.Name = "layoutControlItem_ERP_CHAT_EVENTO_DIAS";
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.Size = new System.Drawing.Size(450, 24);
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.Text = "Dias de guarda dos avisos de entrega:";
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_ERP_CHAT_EVENTO_DIAS.TextSize = new System.Drawing.Size(320, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 333);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(712, 114);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // uscGeral_Chat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Chat);
            this.Name = "uscGeral_Chat";
            this.Size = new System.Drawing.Size(716, 451);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Chat)).EndInit();
            this.layoutControl_Chat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CHAT_ATIVO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_INTERVALO_ATIVO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_INTERVALO_OCIOSO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_INTERVALO_PRESENCA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_ONLINE_SEGUNDOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_TEXTO_LIMITE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_EDICAO_MINUTOS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ERP_CHAT_EVENTO_DIAS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Liberacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Presenca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Mensagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_ATIVO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_INTERVALO_ATIVO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_TEXTO_LIMITE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_EDICAO_MINUTOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_CHAT_EVENTO_DIAS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;
        private LayoutControl layoutControl_Chat;
        private CheckEdit checkEdit_ERP_CHAT_ATIVO;
        private LabelControl labelControl_Ativo_Observacao;
        /// <summary>
        /// The seven TextEdit fields below are the ones yielded by Campos_Numericos. Each has its
        /// parameter name in Tag and an entry in myFaixas.
        /// </summary>
        private TextEdit textEdit_ERP_CHAT_INTERVALO_ATIVO;
        private TextEdit textEdit_ERP_CHAT_INTERVALO_OCIOSO;
        private TextEdit textEdit_ERP_CHAT_INTERVALO_PRESENCA;
        private TextEdit textEdit_ERP_CHAT_ONLINE_SEGUNDOS;
        private TextEdit textEdit_ERP_CHAT_TEXTO_LIMITE;
        private TextEdit textEdit_ERP_CHAT_EDICAO_MINUTOS;
        private TextEdit textEdit_ERP_CHAT_EVENTO_DIAS;
        private LayoutControlGroup Root;
        private LayoutControlGroup layoutControlGroup_Liberacao;
        private LayoutControlGroup layoutControlGroup_Entrega;
        private LayoutControlGroup layoutControlGroup_Presenca;
        private LayoutControlGroup layoutControlGroup_Mensagens;
        private LayoutControlItem layoutControlItem_ERP_CHAT_ATIVO;
        private LayoutControlItem layoutControlItem_Ativo_Observacao;
        private LayoutControlItem layoutControlItem_ERP_CHAT_INTERVALO_ATIVO;
        private LayoutControlItem layoutControlItem_ERP_CHAT_INTERVALO_OCIOSO;
        private LayoutControlItem layoutControlItem_ERP_CHAT_INTERVALO_PRESENCA;
        private LayoutControlItem layoutControlItem_ERP_CHAT_ONLINE_SEGUNDOS;
        private LayoutControlItem layoutControlItem_ERP_CHAT_TEXTO_LIMITE;
        private LayoutControlItem layoutControlItem_ERP_CHAT_EDICAO_MINUTOS;
        private LayoutControlItem layoutControlItem_ERP_CHAT_EVENTO_DIAS;
        private EmptySpaceItem emptySpaceItem1;
    }
}
