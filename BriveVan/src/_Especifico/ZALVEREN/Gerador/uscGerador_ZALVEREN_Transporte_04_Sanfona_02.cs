/*
 * A wizard step that shows the base raw material and the sanfona item taken from a transport
 * definition. It lets the user tick the left and/or right side and enter a setback for each, then
 * writes those choices back into the same definition before building the next step. The hosting
 * navigator calls Anterior and Proximo, which return a Util_Retorno naming the control to show; a
 * null from Proximo means stay on this step. Def_Transporte must be assigned before Proximo or the
 * summary button runs, since both read myDef_Transporte.
 */
using CALTARIX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public partial class uscGerador_ZALVEREN_Transporte_04_Sanfona_02 : UserControl
    {
        private UserControl myUserControl_Anterior;
        public Util_Gerador.Definicao_Transporte Def_Transporte
        {
            get { return this.myDef_Transporte; }
            // Assigning fills the read-only fields from the first entry of Materias_Prima and from
            // the item Pegar_MP_Sanfona returns; an empty Materias_Prima list makes the [0] index
            // throw.
            set
            {
                myDef_Transporte = value;

                //*** CARREGAR MP
                this.textEdit_MP_Codigo.Text = myDef_Transporte.Materias_Prima[0].Produto.Codigo;
                this.textEdit_MP_Descricao.Text = myDef_Transporte.Materias_Prima[0].Produto.Descricao;
                this.textEdit_MP_UN.Text = myDef_Transporte.Materias_Prima[0].Produto.Unidade_Medida.ID;

                //*** CARREGAR SANFONA
                Util_Gerador.Util_MP_Item myMP_Sanfona = myDef_Transporte.Pegar_MP_Sanfona();
                this.textEdit_Sanfona_Codigo.Text = myMP_Sanfona.Produto.Codigo;
                this.textEdit_Sanfona_Descricao.Text = myMP_Sanfona.Produto.Descricao;
                this.textEdit_Sanfona_UN.Text = myMP_Sanfona.Produto.Unidade_Medida.ID;
            }
        }
        public Util_Gerador.Definicao_Transporte myDef_Transporte = null;
        public uscGerador_ZALVEREN_Transporte_04_Sanfona_02(UserControl anterior)
        {
            // The previous step is kept so Anterior can hand the same instance back without
            // rebuilding it.
            myUserControl_Anterior = anterior;
            InitializeComponent();
            // Runs after InitializeComponent because it uses the editors that call creates.
            Inicializar_Componentes();

            // Both boxes share one handler that re-evaluates both sides, so toggling either keeps
            // the two setback fields consistent.
            this.checkEdit_Esquerdo.CheckedChanged += (s,e) => { Ajustar_Recuos(); };
            this.checkEdit_Direito.CheckedChanged += (s,e) => { Ajustar_Recuos(); };

            this.simpleButton_Resumo.Click += (s, e) => {
                // The summary is built from the current definition, so changes made on this step
                // show only after Proximo has written them.
                frmGerador_ZALVEREN_Resumo frmResumo = new frmGerador_ZALVEREN_Resumo();
                frmResumo.Carregar(myDef_Transporte, false);
                frmResumo.ShowDialog();
            };
        }
        private void Inicializar_Componentes ()
        {
            this.pictureBox_Imagem.Image = CALTARIX.Resources.Icones_Diversos.No_Image_01;

            Util_Gerador.Ajustar_Campos_Numericos(this.textEdit_Recuo_Esquerdo, true, "#,###,###,##0");
            Util_Gerador.Ajustar_Campos_Numericos(this.textEdit_Recuo_Direito, true, "#,###,###,##0");
        }
        /// <summary>
        /// An unticked side is locked and reset to "0", so Proximo stores 0 for it; for example,
        /// entering 15 on the left and then unticking it saves Sanfona_Esquerda false with recuo 0.
        /// </summary>
        private void Ajustar_Recuos ()
        {
            if (checkEdit_Esquerdo.Checked)
                this.textEdit_Recuo_Esquerdo.ReadOnly = false;
            else
            {
                this.textEdit_Recuo_Esquerdo.ReadOnly = true;
                this.textEdit_Recuo_Esquerdo.Text = "0";
            }

            if (checkEdit_Direito.Checked)
                this.textEdit_Recuo_Direito.ReadOnly = false;
            else
            {
                this.textEdit_Recuo_Direito.ReadOnly = true;
                this.textEdit_Recuo_Direito.Text = "0";
            }
        }
        public Util_Gerador.Util_Retorno Anterior()
        {
            // Going back runs no validation and writes nothing into the definition, so edits on
            // this step are not kept.
            Util_Gerador.Util_Retorno retorno = new Util_Gerador.Util_Retorno();
            retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder;


            retorno.UserControl = myUserControl_Anterior;
            retorno.Botao_Anterior_Visivel = true;
            retorno.Botao_Proximo_Visivel = true;
            retorno.Botao_Proximo_Text = "Próximo";

            return retorno;
        }
        public Util_Gerador.Util_Retorno Proximo()
        {
            //*** VALIDAR CAMPOS
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao()) return null;
            // At least one side must be chosen before the definition is touched.
            if (!checkEdit_Esquerdo.Checked && !checkEdit_Direito.Checked)
            {
                Util.Mensagem.Exibir_Aviso("É necessário selecionar ao menos 1 posição de sanfona");
                return null;
            }

            //*** PREENCHER DEFINIÇÃO
            Util_Gerador.Util_MP_Item myMP_Sanfona = myDef_Transporte.Pegar_MP_Sanfona();
            myMP_Sanfona.Sanfona_Direita = checkEdit_Direito.Checked;
            myMP_Sanfona.Sanfona_Direita_Recuo = Convert.ToDecimal(this.textEdit_Recuo_Direito.Text);
            myMP_Sanfona.Sanfona_Esquerda = checkEdit_Esquerdo.Checked;
            myMP_Sanfona.Sanfona_Esquerda_Recuo = Convert.ToDecimal(this.textEdit_Recuo_Esquerdo.Text);

            //*** MONTAR ARQUIVO
            uscGerador_ZALVEREN_Transporte_05_Talisca_01 myProximo = new uscGerador_ZALVEREN_Transporte_05_Talisca_01(this);
            myProximo.Def_Transporte = myDef_Transporte;
            myProximo.Dock = DockStyle.Fill;

            Util_Gerador.Util_Retorno retorno = new Util_Gerador.Util_Retorno();
            retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder;
            retorno.UserControl = myProximo;
            retorno.Botao_Anterior_Visivel = true;
            retorno.Botao_Proximo_Visivel = true;
            retorno.Botao_Proximo_Text = "Próximo";

            return retorno;
        }
    }
}
