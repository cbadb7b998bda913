/*
 * A modal dialog asks whether the marked orders or requests are invoiced together in one Nota
 * Fiscal or separately, one each, and exposes the choice through Modo. The constructor picks
 * singular and plural labels, and the designer's placeholder texts are then filled with them. Each
 * check-button change rewrites the explanation label. Salvar sets DialogResult.OK only once a
 * button is checked, so a caller reading Modo after OK gets Agrupar or Separar.
 */
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    public partial class frmModo_Faturamento : XtraForm
    {
        public enum eModo
        {
            Cancelar,
            Agrupar,
            Separar
        }

        private int myCount;

        private bool myModo_Solicitacao;

        private string myLabel_Singular = string.Empty;

        private string myLabel_Plural = string.Empty;

        /// <summary>
        /// Read live from the check buttons. It is Cancelar when neither button is checked, for
        /// example when the dialog is closed without saving.
        /// </summary>
        public eModo Modo
        {
            get
            {
                if (checkButton_Agrupar.Checked)
                {
                    return eModo.Agrupar;
                }
                else if (checkButton_Separar.Checked)
                {
                    return eModo.Separar;
                }
                else
                {
                    return eModo.Cancelar;
                }
            }
        }

        public frmModo_Faturamento(bool bSolicitacao, int iCount)
        {
            // The labels must be set before Inicializar_Componentes, which formats the designer
            // texts with them.
            myModo_Solicitacao = bSolicitacao;
            myCount = iCount;

            if (bSolicitacao)
            {
                myLabel_Singular = "solicitação";
                myLabel_Plural = "solicitações";
            }
            else
            {
                myLabel_Singular = "pedido";
                myLabel_Plural = "pedidos";
            }

            InitializeComponent();

            Inicializar_Componentes();

            checkButton_Agrupar.CheckedChanged += (s, e) => Ajustar_Info();
            checkButton_Separar.CheckedChanged += (s, e) => Ajustar_Info();
        }

        private void Inicializar_Componentes()
        {
            // Hooks Salvar into the form's save action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            // Example: bSolicitacao false with iCount 3 gives the title "Modo de Faturamento |
            // pedidos 3 marcados". This runs once only, because formatting consumes the {0}
            // placeholders.
            Text = string.Format(Text, myLabel_Plural, myCount);
            checkButton_Agrupar.Text = string.Format(checkButton_Agrupar.Text, myLabel_Plural);
            checkButton_Separar.Text = string.Format(checkButton_Separar.Text, myLabel_Singular);
        }

        private void Ajustar_Info()
        {
            string sInstrucao;
            if (myModo_Solicitacao) sInstrucao = "As solicitações serão faturadas";
            else sInstrucao = "Os Pedidos de Venda serão faturados";

            // If neither button is checked, the label keeps its previous text.
            if (checkButton_Agrupar.Checked)
            {
                labelControl_Info.Text = $"{sInstrucao} de forma consolidada em uma única Nota Fiscal, desde que atendam aos critérios de validação estabelecidos, como o pertencimento ao mesmo cliente.";
            }
            else if (checkButton_Separar.Checked)
            {
                labelControl_Info.Text = $"{sInstrucao} individualmente, com a emissão de uma Nota Fiscal distinta para cada {myLabel_Singular}.";
            }
        }

        private void Salvar()
        {
            // Leaves DialogResult unset, so the dialog stays open until one mode is chosen.
            if (checkButton_Agrupar.Checked == false && checkButton_Separar.Checked == false)
            {
                Mensagem.Exibir_Aviso("Selecione uma opção antes de continuar.");
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
