// Written from its callers (uscGerador_ZALVEREN_Transporte_04_Sanfona_01/_02, frmGerador_ZALVEREN); see
// uscGerador_ZALVEREN_Acessorio_01. The slat's pattern is one of ZALVEREN_Padrao_Talisca (bkpdtl_id,
// bkpdtl_nome, as Definicao_Transporte.Pegar_Descricao_Tecnica reads it). Without the slat the
// conveyor belt is generated here.
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Collects whether a slat goes on the conveyor belt and, if so, which application pattern it
    /// uses, then either generates the belt or opens the slat measures page. Setting Def_Transporte
    /// loads the pattern list, so the definition must be assigned before the page is used.
    /// Excluir_Item, Incluir_Item and Seguir are the overrides the accessory base page works
    /// through, and all of them act on the one definition object passed along from the earlier
    /// pages.
    /// </summary>
    public class uscGerador_ZALVEREN_Transporte_05_Talisca_01 : uscGerador_ZALVEREN_Acessorio_01
    {
        private Util_Gerador.Definicao_Transporte myDef_Transporte;

        public Util_Gerador.Definicao_Transporte Def_Transporte
        {
            get { return myDef_Transporte; }
            // The pattern list is reloaded from the database each time a definition is assigned,
            // not only the first time.
            set { myDef_Transporte = value; Carregar_Padroes(); }
        }

        private ComboBoxEdit comboBoxEdit_Padrao;

        public uscGerador_ZALVEREN_Transporte_05_Talisca_01(UserControl anterior) : base(anterior, "Talisca")
        {
            comboBoxEdit_Padrao = Adicionar("Padrão de aplicação:", new ComboBoxEdit());
            comboBoxEdit_Padrao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Padrao, "");
        }

        private void Carregar_Padroes()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // bkpdtl_id becomes each item's key and bkpdtl_nome its displayed text, ordered by
            // name.
            DataSet ds = objConexao.Carregar_DataSet("SELECT bkpdtl_id, bkpdtl_nome FROM ZALVEREN_Padrao_Talisca ORDER BY bkpdtl_nome");
            objConexao.Fechar();

            // Clearing first stops a second assignment of Def_Transporte from listing every
            // pattern twice.
            comboBoxEdit_Padrao.Properties.Items.Clear();
            foreach (DataRow row in ds.Tables[0].Rows)
                comboBoxEdit_Padrao.CALTARIX_Adicionar_Item(row["bkpdtl_id"].ToString(), row["bkpdtl_nome"].ToString());
        }

        protected override void Excluir_Item() { myDef_Transporte.Excluir_MP_Talisca(); }

        protected override void Incluir_Item(Util_Gerador.Util_MP_Item item)
        {
            item.Eh_Talisca = true;
            // The item keeps only the chosen pattern's key (bkpdtl_id), not its name.
            item.Padrao_ID = comboBoxEdit_Padrao.CALTARIX_Pegar_Item().Chave;
            myDef_Transporte.Materias_Prima.Add(item);
        }

        protected override Util_Gerador.Util_Retorno Seguir(bool bAplicado)
        {
            // When no slat is applied, the belt is generated from the definition as it stands, and
            // the measures page is skipped.
            if (!bAplicado)
                return Gerar_Transporte(myDef_Transporte);

            // The next page gets the same definition instance, so the measures it writes land on
            // the slat item added in Incluir_Item.
            uscGerador_ZALVEREN_Transporte_05_Talisca_02 myProximo = new uscGerador_ZALVEREN_Transporte_05_Talisca_02(this);
            myProximo.Def_Transporte = myDef_Transporte;
            return Avancar(myProximo);
        }
    }
}
