/*
 * Shows a vertical step bar with one step per selected item, under a label that joins their
 * partial tags. Inicializar must run first: it stores the list and rebuilds the steps, and
 * Atualizar_Indicadores reads that same list by index.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
	public partial class uscProgresso_Vertical : UserControl
	{
		private List<UtilStepItem> listItensSelecionados;
		public uscProgresso_Vertical()
		{
			InitializeComponent();
		}

		public void Inicializar(List<UtilStepItem> listItensSelecionados)
		{
			this.listItensSelecionados = listItensSelecionados;
			labelControl_TAG.Text = string.Empty;

			// Reiniciar Steps
			stepProgressBar.Items.Clear();
			// Each item becomes an inactive step captioned with its name, and only the first is
			// then activated, so an empty list leaves no steps.
			for (int i = 0; i < this.listItensSelecionados.Count; i++)
			{
				DevExpress.XtraEditors.StepProgressBarItem stepItem = new DevExpress.XtraEditors.StepProgressBarItem();
				stepItem.ContentBlock2.Caption = this.listItensSelecionados[i].Selecionado_scatr_nome;
				stepItem.ContentBlock2.Appearance.DescriptionActive.Font = new Font(stepItem.ContentBlock2.Appearance.DescriptionActive.Font, FontStyle.Bold);
				stepItem.State = DevExpress.XtraEditors.StepProgressBarItemState.Inactive;

				stepProgressBar.Items.Add(stepItem);
			}
			if (stepProgressBar.Items.Count > 0)
				stepProgressBar.Items[0].State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
		}

		public void Atualizar_Indicadores(int iPassoAtual)
		{
			labelControl_TAG.Text = string.Empty;

			// Steps 0 through iPassoAtual become active; for example, iPassoAtual 1 with four
			// items activates the first two.
			for (int i = 0; i < listItensSelecionados.Count; i++)
			{
				// Colocando como ativo ou desativado
				if (i <= iPassoAtual)
					stepProgressBar.Items[i].State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
				else
					stepProgressBar.Items[i].State = DevExpress.XtraEditors.StepProgressBarItemState.Inactive;

				// Ponto selecionado
				if (!listItensSelecionados[i].Selecionado_scatv_nome.IsNullOrWhiteSpace())
				{
					stepProgressBar.Items[i].ContentBlock2.Description = listItensSelecionados[i].Selecionado_scatv_tag_parcial + " | " + listItensSelecionados[i].Selecionado_scatv_nome;
					// The label starts empty on each call and gets tags appended in list order
					// with no separator.
					labelControl_TAG.Text += listItensSelecionados[i].Selecionado_scatv_tag_parcial;
				}
				else
					stepProgressBar.Items[i].ContentBlock2.Description = string.Empty;
			}
		}
	}
}
