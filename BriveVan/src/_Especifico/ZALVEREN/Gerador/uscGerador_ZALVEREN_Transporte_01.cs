// Written from its caller frmGerador_ZALVEREN (first page of the conveyor belt); see uscGerador_ZALVEREN_MP_01.
// The definition it starts holds the base belt as Materias_Prima[0], as Util_Gerador reads it.
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Transporte_01 : uscGerador_ZALVEREN_MP_01
    {
        public uscGerador_ZALVEREN_Transporte_01() : base("Transporte") { }

        protected override UserControl Criar_Proximo(clsProduto objMP_Produto, string sPadrao_Codigo, string sPadrao_Descricao)
        {
            Util_Gerador.Definicao_Transporte def = new Util_Gerador.Definicao_Transporte();
            def.Codigo = sPadrao_Codigo;
            def.Descricao = sPadrao_Descricao;
            def.Materias_Prima.Add(new Util_Gerador.Util_MP_Item { Produto = objMP_Produto });

            uscGerador_ZALVEREN_Transporte_02 myProximo = new uscGerador_ZALVEREN_Transporte_02(this);
            myProximo.Def_Transporte = def;
            return myProximo;
        }
    }
}
