/*
 * Builds a step progress bar with one item per attribute of the Gerador, in attribute order. An
 * attribute whose ID matches an entry in Preenchimento is marked active and shows its filled value
 * as the description, and commercial attributes get italic captions. The index of the last matched
 * attribute is tracked so that the step after it is also marked active as the next one to fill.
 * All of this runs once from the constructor, so the bar shows the generator state at creation
 * time.
 */
using System.Linq;
using System.Windows.Forms;
using BriveVan.Negocios.Gerador_Produto;

namespace BriveVan.Utilitario.Gerador_Produto
{
    public partial class uscProgresso_Step : UserControl
    {
        #region Inicialização
        private Gerador myGerador;

        public uscProgresso_Step(Gerador gerador)
        {
            // Seleciona o Gerador.
            myGerador = gerador;

            // Inicializa o formulário.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Preenche a barra de passos.
            stepProgressBar.Items.Clear();
            // Index of the last filled step, with -1 meaning none, which makes step 0 the next
            // one. For example, with 5 attributes and matches at 0, 1 and 2, this ends at 2 and
            // step 3 is also activated. If the last attribute is filled, this plus one equals the
            // item count and no extra step is activated.
            int passo_ativo = -1;
            for (int i=0;i< myGerador.Atributos.Count; i++)
            {
                var item = new DevExpress.XtraEditors.StepProgressBarItem();
                item.ContentBlock2.Caption = myGerador.Atributos[i].Item.Nome;
                // Bold is applied to the active description only, so filled values stand out.
                item.ContentBlock2.Appearance.DescriptionActive.Font = new System.Drawing.Font(item.ContentBlock2.Appearance.DescriptionActive.Font, System.Drawing.FontStyle.Bold);
                if (myGerador.Atributos[i].Item.Eh_Comercial)
                {
                    var vet = item.ContentBlock2.Appearance;
                    vet.Caption.Font = new System.Drawing.Font(vet.Caption.Font, System.Drawing.FontStyle.Italic);
                    vet.CaptionActive.Font = new System.Drawing.Font(vet.CaptionActive.Font, System.Drawing.FontStyle.Italic);
                    vet.CaptionInactive.Font = new System.Drawing.Font(vet.CaptionInactive.Font, System.Drawing.FontStyle.Italic);
                }
                item.State = DevExpress.XtraEditors.StepProgressBarItemState.Inactive;
                
                if (myGerador.Preenchimento.Count > 0)
                {
                    // Entries with a null Atributo are skipped, and if several match only the
                    // first is used.
                    var pre = myGerador.Preenchimento.FirstOrDefault(p => (p.Atributo != null && p.Atributo.ID == myGerador.Atributos[i].Item.ID));
                    if (pre != null)
                    {
                        item.State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
                        passo_ativo = i;
                        // Text attributes show only the literal value, and other types show it as
                        // "TAG | value".
                        if (pre.Atributo.Tipo_Valor == Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Texto) item.ContentBlock2.Description = pre.Valor_Literal;
                        else item.ContentBlock2.Description = pre.TAG + " | " + pre.Valor_Literal;
                    }
                }
                stepProgressBar.Items.Add(item);
                // Scrolling follows each active item, so the view ends on the last filled step.
                if (item.State == DevExpress.XtraEditors.StepProgressBarItemState.Active) stepProgressBar.ScrollToItem(item);
            }

            // Seleciona o próximo passo.
            if ((passo_ativo + 1) <= stepProgressBar.Items.Count - 1) stepProgressBar.Items[passo_ativo + 1].State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
        }
        #endregion
    }
}
