// Written from its callers (uscGerador_ZALVEREN_Transporte_Borracha_01, frmGerador_ZALVEREN); see uscGerador_ZALVEREN_Transporte_Corte.
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Binds the shared cut step to a rubber-belt definition and then opens the bellows page. Every
    /// read and write the base class makes goes through the overrides here, so the definition must
    /// be assigned before the user can press Proximo.
    /// </summary>
    public class uscGerador_ZALVEREN_Transporte_Borracha_02 : uscGerador_ZALVEREN_Transporte_Corte
    {
        private Util_Gerador.Definicao_Transporte_Borracha myDef_Transporte_Borracha;

        public Util_Gerador.Definicao_Transporte_Borracha Def_Transporte_Borracha
        {
            get { return myDef_Transporte_Borracha; }
            // The setter calls Carregar_MP, which reads Materias_Prima[0]. The assigned definition
            // must therefore already hold the base belt at index 0.
            set { myDef_Transporte_Borracha = value; Carregar_MP(); }
        }

        public uscGerador_ZALVEREN_Transporte_Borracha_02(UserControl anterior) : base(anterior)
        {
        }

        /// <summary>
        /// This returns the definition's own list rather than a copy, so the base class's RemoveAll
        /// and Add change the definition directly.
        /// </summary>
        protected override List<Util_Gerador.Util_MP_Item> Materias_Prima { get { return myDef_Transporte_Borracha.Materias_Prima; } }

        protected override void Definir_Fechamento(string sTipo_Fechamento_ID, string sObservacoes_Fabricacao)
        {
            myDef_Transporte_Borracha.Tipo_Fechamento_ID = sTipo_Fechamento_ID;
            myDef_Transporte_Borracha.Observacoes_Fabricacao = sObservacoes_Fabricacao;
        }

        protected override UserControl Criar_Proximo()
        {
            // The bellows page receives the same definition instance, which already carries the
            // cut measures and closure.
            uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01 myProximo = new uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01(this);
            myProximo.Def_Transporte_Borracha = myDef_Transporte_Borracha;
            return myProximo;
        }
    }
}
