// Written from its callers (uscGerador_ZALVEREN_Transporte_01, frmGerador_ZALVEREN); see uscGerador_ZALVEREN_Transporte_Corte.
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Transporte_02 : uscGerador_ZALVEREN_Transporte_Corte
    {
        private Util_Gerador.Definicao_Transporte myDef_Transporte;

        public Util_Gerador.Definicao_Transporte Def_Transporte
        {
            get { return myDef_Transporte; }
            // Setting the definition reloads the raw-material list at once through Carregar_MP, so
            // it must be set after construction and before the page is used; Materias_Prima reads
            // straight from it.
            set { myDef_Transporte = value; Carregar_MP(); }
        }

        public uscGerador_ZALVEREN_Transporte_02(UserControl anterior) : base(anterior)
        {
        }

        protected override List<Util_Gerador.Util_MP_Item> Materias_Prima { get { return myDef_Transporte.Materias_Prima; } }

        /// <summary>
        /// The closing type and the manufacturing notes go into the shared definition, not into
        /// this page.
        /// </summary>
        protected override void Definir_Fechamento(string sTipo_Fechamento_ID, string sObservacoes_Fabricacao)
        {
            myDef_Transporte.Tipo_Fechamento_ID = sTipo_Fechamento_ID;
            myDef_Transporte.Observacoes_Fabricacao = sObservacoes_Fabricacao;
        }

        /// <summary>
        /// The next page gets the same definition object, so the lines it adds land in the list
        /// this page shows.
        /// </summary>
        protected override UserControl Criar_Proximo()
        {
            uscGerador_ZALVEREN_Transporte_03_Guia_01 myProximo = new uscGerador_ZALVEREN_Transporte_03_Guia_01(this);
            myProximo.Def_Transporte = myDef_Transporte;
            return myProximo;
        }
    }
}
